// Stand-in for Heyzap's interstitial: none is available until a test's Fill; shows are counted.
namespace Heyzap
{
	public static class HZInterstitialAd
	{
		static bool filled;
		public static int shows { get; private set; }

		public static void Fill()
		{
			filled = true;
		}

		internal static void Clear()
		{
			filled = false;
			shows = 0;
		}

		public static bool IsAvailable()
		{
			return filled;
		}

		public static void Show()
		{
			if (!filled)
				return;
			filled = false;
			shows++;
		}
	}
}
