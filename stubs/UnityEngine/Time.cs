// Stand-in for Unity's Time: the frame's scaled time, set by Engine.Frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}
}
