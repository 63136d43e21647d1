/*
 * Checks the start scene: the splash must move to the menu six seconds after waking, with the
 * loading bar filling in quarter steps, and the ad set-up must log its first-wake initialisation
 * and pass each button to its AdsManager call. Results are read from the host log, whose
 * AdsManager and "Loaded scene" lines record each call.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 0: the splash and the ad set-up with its buttons.</summary>
public class StartTests : GameTest
{
    [Fact]
    public void SplashLoadsTheMenuSixSecondsAfterWakeAndTheBarFollowsTheLoad()
    {
        Image bar = Get<Image>("LoadingBar");
        Do("wait 5.9");
        Assert.Equal(0, Application.loadedLevel);
        var fills = new List<float>();
        // Samples every 0.034 seconds until the scene changes or seven seconds pass, keeping only
        // nonzero fills seen before the load.
        while (Application.loadedLevel == 0 && Time.time < 7f)
        {
            Do("wait 0.034");
            if (Application.loadedLevel == 0 && bar.fillAmount > 0f) fills.Add(bar.fillAmount);
        }
        Assert.Equal(1, Application.loadedLevel);
        // The menu loads between 6 and 6.3 seconds, after the fills 0.25, 0.5 and 0.75.
        Assert.InRange(Time.time, 6f, 6.3f);
        Assert.Equal(new[] { 0.25f, 0.5f, 0.75f }, fills);
        Assert.Equal(1, Count("Loaded scene 1 "));
    }

    [Fact]
    public void OnlyTheFirstWakeInitialisesTheAdsWithTheInspectorIds()
    {
        // The set-up log holds exactly these four initialisation lines, in this order, with the
        // inspector's test ids.
        string[] init =
        {
            "AdsManager.initAdmobInterstitial interstitial-test-id", "AdsManager.initAdmobBanner banner-test-id top=False",
            "AdsManager.InitUnityadd unity-test-id", "AdsManager.InitHeyzap heyzap-test-id"
        };
        Assert.Equal(init, Host.Log.Where(line => line.StartsWith("AdsManager.")));
        // Loading scene 0 again adds no initialisation lines.
        Do("load 0");
        Assert.Equal(init, Host.Log.Where(line => line.StartsWith("AdsManager.")));
    }

    [Theory]
    [InlineData("requestAdmobRewarded", "AdsManager.RequestRewardBasedVideo rewarded-test-id")]
    [InlineData("showAdmobRewarded", "AdsManager.ShowRewardBasedVideo")]
    [InlineData("hideLargeAd", "AdsManager.hideLargeNativeAd")]
    [InlineData("hideSmallNativeAd", "AdsManager.hideSmallNativeAd")]
    [InlineData("hideMediumNativeAd", "AdsManager.hideMediumNativeAd")]
    [InlineData("showSmallNativeAd", "AdsManager.showNativeAds small")]
    [InlineData("showmediumNativeAd", "AdsManager.showNativeAds medium")]
    [InlineData("showlargeNativeAd", "AdsManager.showNativeAds large")]
    [InlineData("showAdmobBanner", "AdsManager.showBanner")]
    [InlineData("hideAdmobBanner", "AdsManager.hideBanner")]
    [InlineData("showAdmobInterstitial", "AdsManager.ShowInterstitail")]
    [InlineData("showUnityAD", "AdsManager.ShowRewardedUnityADS")]
    [InlineData("showApplovin", "AdsManager.ShowAppLovin")]
    [InlineData("loadApplovin", "AdsManager.LoadAppLovin")]
    [InlineData("showRewardedApplovin", "AdsManager.ShowApLovinRewardedVideo")]
    [InlineData("showHeyzap", "AdsManager.heyzapShow")]
    [InlineData("showTestSuite", "AdsManager.showTestSuite")]
    public void EachAdButtonReachesItsAdsManagerCall(string button, string call)
    {
        // Each tap must leave its AdsManager call as the last log line.
        Do("tap adInitialize." + button);
        Assert.Equal(call, Host.Log.Last());
    }

    [Theory]
    [InlineData("gvrFtn", "Loaded scene 1 ")]
    [InlineData("VSAds", "Loaded scene 8 AdScene")]
    public void SceneButtonsLoadTheirScene(string button, string loaded)
    {
        // A short wait lets the load be logged once.
        Do("tap adInitialize." + button, "wait 0.1");
        Assert.Equal(1, Count(loaded));
    }
}
