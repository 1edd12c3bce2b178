// Stand-ins for the ad, analytics, sign-in and Facebook plug-ins: each call prints one line and sends nothing.
using System;
using UnityEngine;

public enum AdMobAndroidAd { SmartBannerPortrait }
public enum AdMobAdPlacement { BottomCenter }
public enum GPGToastPlacement { BOTTOM }

public static class AdMobAndroid
{
	public static void init(string adUnitId) => Console.WriteLine("AdMobAndroid.init " + adUnitId);
	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) => Console.WriteLine($"AdMobAndroid.createBanner {adUnitId} {type} {placement}");
	public static void hideBanner(bool hide) => Console.WriteLine("AdMobAndroid.hideBanner " + hide);
}

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;
	public GoogleAnalytics() { instance = this; }
	public void LogScreen(string title) => Console.WriteLine("GoogleAnalytics.LogScreen " + title);
}

public static class PlayGameServices
{
	public static void setWelcomeBackToastSettings(GPGToastPlacement placement, int offset) => Console.WriteLine($"PlayGameServices.setWelcomeBackToastSettings {placement} {offset}");
	public static void setAchievementToastSettings(GPGToastPlacement placement, int offset) => Console.WriteLine($"PlayGameServices.setAchievementToastSettings {placement} {offset}");
	public static void authenticate() => Console.WriteLine("PlayGameServices.authenticate");
	public static void unlockAchievement(string achievementId, bool showsToast) => Console.WriteLine($"PlayGameServices.unlockAchievement {achievementId} {showsToast}");
}

public static class FacebookAndroid
{
	public static void init(bool printDebug) => Console.WriteLine("FacebookAndroid.init " + printDebug);
}
