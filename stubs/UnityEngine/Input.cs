// Stand-in for Unity's Input: the touches and key releases of this frame, set by the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}
	}
}
