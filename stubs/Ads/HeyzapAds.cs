// Stand-in for the Heyzap ad network's start-up call: the publisher id is kept.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static string publisherId { get; private set; }

		public static void Start(string publisher_id, int options)
		{
			publisherId = publisher_id;
		}

		internal static void Clear()
		{
			publisherId = null;
			HZIncentivizedAd.Clear();
			HZInterstitialAd.Clear();
			HZVideoAd.shows = 0;
		}
	}
}
