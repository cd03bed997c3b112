// Stand-in for Heyzap's rewarded video: none is available until a test's Fill says one is and
// how it will end; Show plays it, and End tells that ending to the listener set at that time.
namespace Heyzap
{
	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string state, string tag);

		static string filled, playing;
		static AdDisplayListener listener;
		public static int fetches { get; private set; }
		public static int shows { get; private set; }

		public static void Fill(string endState)
		{
			filled = endState;
		}

		public static void End()
		{
			string state = playing;
			playing = null;
			if (state != null && listener != null)
				listener(state, "default");
		}

		internal static void Clear()
		{
			filled = playing = null;
			listener = null;
			fetches = shows = 0;
		}

		public static void Fetch()
		{
			fetches++;
		}

		public static bool isAvailable()
		{
			return filled != null;
		}

		public static void Show()
		{
			if (filled == null)
				return;
			shows++;
			playing = filled;
			filled = null;
		}

		public static void SetDisplayListener(AdDisplayListener displayListener)
		{
			listener = displayListener;
		}
	}
}
