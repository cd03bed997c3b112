// Stand-in for Unity's Application: a level asked for is recorded for the host, which does the
// loading; Quit ends the host's run.
namespace UnityEngine
{
	public static class Application
	{
		internal static object levelAsked;
		internal static bool quitAsked;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void Quit()
		{
			quitAsked = true;
		}

		public static void LoadLevel(int index)
		{
			levelAsked = index;
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			levelAsked = levelName;
			return new AsyncOperation();
		}
	}
}
