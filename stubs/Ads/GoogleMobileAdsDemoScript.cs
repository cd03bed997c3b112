// Stand-in for the AdMob plug-in's GoogleMobileAdsDemoScript component: no ad network is
// reached; the requests and shows are counted for the test to read.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public int bannerRequests, interstitialRequests, interstitialShows;

	public void RequestBanner()
	{
		bannerRequests++;
	}

	public void RequestInterstitial()
	{
		interstitialRequests++;
	}

	public void ShowInterstitial()
	{
		interstitialShows++;
	}
}
