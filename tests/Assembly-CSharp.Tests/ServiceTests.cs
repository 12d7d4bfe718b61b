/*
 * Checks the services that outlive scenes: the single Music object kept across loads, the ad
 * manager's interstitial flag and banner log lines, and the rate button's store link.
 */
using UnityEngine;
using Xunit;

public class ServiceTests : Play {

	[Fact]
	public void OneMusicObjectSurvivesSceneLoadsAndASecondCopyRemovesItself () {
		Open ("Loading");
		GameObject music = GameObject.FindGameObjectsWithTag ("Music")[0];
		Open ("MainMenu");
		Assert.Equal (new[] { music }, GameObject.FindGameObjectsWithTag ("Music"));
		Open ("Loading");
		// The second Loading brings another Music copy, gone a frame later, leaving the first.
		Wait (0.02f);
		Assert.Equal (new[] { music }, GameObject.FindGameObjectsWithTag ("Music"));
	}

	[Fact]
	public void EachRaisedFlagEarnsOneInterstitialAndBannersShowAndHide () {
		ADManager.showInterstitial = true;
		ADManager.Paused ();
		ADManager.Failed ();
		ADManager.Cleared ();
		ADManager.BackPress ();
		// Four calls on one raised flag log a single interstitial, so each show uses the flag up.
		Assert.Equal (new[] { "ads: interstitial shown" }, Engine.Log);
		ADManager.showInterstitial = true;
		ADManager.BackPress ();
		ADManager.ShowBanner (8);
		ADManager.HideBanner ();
		Assert.Equal (new[] { "ads: interstitial shown", "ads: interstitial shown", "ads: banner shown at position 8", "ads: banner hidden" }, Engine.Log);
	}

	[Fact]
	public void MainMenuRateOpensTheStorePage () {
		Open ("MainMenu");
		Tap ("RateUS");
		Assert.Contains ("open url: https://play.google.com/store/apps/details?id=com.example.parking.game", Engine.Log);
	}
}
