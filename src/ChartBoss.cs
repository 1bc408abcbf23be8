/*
 * Shows Chartboost interstitials in three ways. Start shows one once. Update shows one whenever
 * another script sets the static ShowChartboost flag, then clears it. ShowAds shows one on demand
 * at a named location. Each path calls init, then caches, then shows.
 */
using UnityEngine;

public class ChartBoss : MonoBehaviour {
	public static bool ShowChartboost;
	// Use this for initialization
	void Start () {
		ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", true);
		ChartboostAndroid.cacheInterstitial(null);
		ChartboostAndroid.showInterstitial(null);
		ShowChartboost=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (ShowChartboost) {
			ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", true);
			ChartboostAndroid.cacheInterstitial(null);
			ChartboostAndroid.showInterstitial(null);
					ShowChartboost=false;
		}
		
	}

	
	public static 	void ShowAds()
	{
		ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", true);
		ChartboostAndroid.cacheInterstitial("splash-screen");
		ChartboostAndroid.showInterstitial("splash-screen");
	}
	
}
