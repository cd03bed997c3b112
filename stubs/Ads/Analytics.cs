// Stand-in for Unity Analytics: custom events are kept for the test to read, not sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static readonly List<KeyValuePair<string, IDictionary<string, object>>> sent = new List<KeyValuePair<string, IDictionary<string, object>>>();

		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			sent.Add(new KeyValuePair<string, IDictionary<string, object>>(customEventName, eventData));
		}
	}
}
