// Stand-in for the ad service (not the ad SDK): no ads can be shown here, so each request is only
// printed, e.g. "[ads] interstitial".
using System.Collections;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ImobileIconVIewSetting(bool show)
	{
		Engine.Log("[ads] icons " + (show ? "shown" : "hidden"));
	}

	IEnumerator IntersAdsShowt()
	{
		Engine.Log("[ads] interstitial");
		yield break;
	}
}
