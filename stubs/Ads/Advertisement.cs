// Stand-in for Unity Ads: no ad is ready until a test's Fill says one is and how it will end;
// the game id and the placements shown are kept for the test to read.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static readonly Queue<ShowResult> ready = new Queue<ShowResult>();
		public static string gameId { get; private set; }
		public static readonly List<string> shown = new List<string>();

		public static void Fill(ShowResult result)
		{
			ready.Enqueue(result);
		}

		internal static void Clear()
		{
			ready.Clear();
			shown.Clear();
			gameId = null;
		}

		public static void Initialize(string appId, bool testMode)
		{
			gameId = appId;
		}

		public static bool IsReady()
		{
			return ready.Count > 0;
		}

		public static void Show()
		{
			Show(null, new ShowOptions());
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			if (!IsReady())
				return;
			shown.Add(placementId);
			ShowResult result = ready.Dequeue();
			if (showOptions.resultCallback != null)
				showOptions.resultCallback(result);
		}
	}
}
