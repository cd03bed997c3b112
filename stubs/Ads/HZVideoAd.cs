// Stand-in for Heyzap's video ad: the calls to show one are counted.
namespace Heyzap
{
	public static class HZVideoAd
	{
		public static int shows { get; internal set; }

		public static void Show()
		{
			shows++;
		}
	}
}
