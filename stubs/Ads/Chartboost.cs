// Stand-in for the Chartboost ad network: the locations cached are kept for the test to read.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static readonly List<CBLocation> cached = new List<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
		}
	}
}
