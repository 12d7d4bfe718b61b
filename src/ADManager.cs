using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ads and store links. A level load raises showInterstitial; the next back press, pause,
/// fail or clear shows one interstitial and lowers it, so each load earns at most one.
/// </summary>
public static class ADManager {

	public static bool showInterstitial;
	const string StorePage = "https://play.google.com/store/apps/details?id=com.example.parking.game";

	public static void ShowBanner(int position)
	{
		Advertisement.ShowBanner(position);
	}

	public static void HideBanner()
	{
		Advertisement.HideBanner();
	}

	public static void BackPress()
	{
		ShowInterstitialOnce();
	}

	public static void Paused()
	{
		ShowInterstitialOnce();
	}

	public static void Failed()
	{
		ShowInterstitialOnce();
	}

	public static void Cleared()
	{
		ShowInterstitialOnce();
	}

	static void ShowInterstitialOnce()
	{
		if (showInterstitial) { showInterstitial = false; Advertisement.Show(); }
	}

	public static void RateUS()
	{
		Application.OpenURL(StorePage);
	}

	public static void ShareURL()
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + System.Uri.EscapeDataString(StorePage));
	}
}
