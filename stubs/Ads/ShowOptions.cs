// Stand-in for Unity Ads' ShowOptions: who is told how the ad ended.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}
}
