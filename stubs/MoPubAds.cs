// Plain stand-in for the MoPub ad service (not the service): interstitials load and show once,
// the banner is created, shown and hidden; showing is logged. Nothing shows once the player has
// bought "remove_add" in the main menu.
using UnityEngine;

public enum MoPubAdPosition
{
	TopLeft,
}

public static class MoPubAds
{
	public static string _interstitialOnExit = "interstitial-on-exit";
	public static string _interstitialOnGpEndId = "interstitial-on-gameplay-end";
	public static string _interstitialOnSelectionId = "interstitial-on-selection";
	public static string _bannerAdUnitId = "banner";

	static readonly System.Collections.Generic.HashSet<string> loaded = new System.Collections.Generic.HashSet<string>();
	public static bool bannerCreated;
	public static bool bannerShown;
	public static string lastShown;

	public static void loadAd(string adUnitId)
	{
		loaded.Add(adUnitId);
	}

	public static void showAd(string adUnitId)
	{
		if (PlayerPrefs.GetInt("remove_add") >= 1 || !loaded.Remove(adUnitId)) return;
		lastShown = adUnitId;
		Debug.Log("Ad shown: " + adUnitId);
	}

	public static void initBanner(string adUnitId, MoPubAdPosition position)
	{
		bannerCreated = true;
	}

	public static void showBanner()
	{
		bannerShown = bannerCreated && PlayerPrefs.GetInt("remove_add") < 1;
	}

	public static void hideBanner()
	{
		bannerShown = false;
	}
}
