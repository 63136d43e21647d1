// Stand-ins for the game's ad, share and notification plug-ins: they log each call and hold the state their callers read.
using System.Collections.Generic;
using UnityEngine;

/// <summary>The ad networks' front: each call is logged, no ad is shown.</summary>
public class AdsManager
{
    static AdsManager instance;
    public static AdsManager Instance => instance ?? (instance = new AdsManager());
    public static bool BannerAtTop;

    static void Call(string call) => Debug.Log("AdsManager." + call);

    public void initAdmobInterstitial(string id) => Call($"initAdmobInterstitial {id}");
    public void initAdmobBanner(string id) => Call($"initAdmobBanner {id} top={BannerAtTop}");
    public void InitUnityadd(string id) => Call($"InitUnityadd {id}");
    public void InitHeyzap(string id) => Call($"InitHeyzap {id}");
    public void RequestRewardBasedVideo(string id) => Call($"RequestRewardBasedVideo {id}");
    public void ShowRewardBasedVideo() => Call("ShowRewardBasedVideo");
    public void hideLargeNativeAd() => Call("hideLargeNativeAd");
    public void hideSmallNativeAd() => Call("hideSmallNativeAd");
    public void hideMediumNativeAd() => Call("hideMediumNativeAd");
    public void showNativeAds(string size) => Call($"showNativeAds {size}");
    public void showBanner() => Call("showBanner");
    public void hideBanner() => Call("hideBanner");
    public void showBanner2() => Call("showBanner2");
    public void HideBanner2() => Call("HideBanner2");
    public void ShowInterstitail() => Call("ShowInterstitail");
    public void ShowRewardedUnityADS() => Call("ShowRewardedUnityADS");
    public void ShowAppLovin() => Call("ShowAppLovin");
    public void LoadAppLovin() => Call("LoadAppLovin");
    public void ShowApLovinRewardedVideo() => Call("ShowApLovinRewardedVideo");
    public void heyzapShow() => Call("heyzapShow");
    public void showHeyzapUnity() => Call("showHeyzapUnity");
    public void showTestSuite() => Call("showTestSuite");
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Has no members here; the Google Mobile Ads AdPosition names positions such as Top and
    /// Bottom.
    /// </summary>
    public enum AdPosition { }
}

namespace Immersv
{
    /// <summary>No ad network is reachable here: never initialised, no ad ready.</summary>
    public static class ImmersvSDK
    {
        public static bool IsInit => false;

        public static class Ads
        {
            public static bool IsAdReady => false;
        }
    }
}

public class ImmersiveAds
{
    public static readonly ImmersiveAds ImmersvAdsInstance = new ImmersiveAds();
    public void showAd() => Debug.Log("ImmersiveAds.showAd");
}

public static class InterstitialVideoTest
{
    /// <summary>No interstitial video loads here.</summary>
    public static bool isInterstitialLoaded => false;
}

public static class InterstitialAdData
{
    public static string ReturnScene;
}

/// <summary>The reward-ad cube's settings: the objects it hides while it shows.</summary>
public class CubeSettings : MonoBehaviour
{
    public List<GameObject> objectsToHide = new List<GameObject>();
}

public class AdManager : MonoBehaviour
{
    public string productName;
    public string productUrl;
}

public static class NativeUtils
{
    public static void SendNotification(string title, string url) => Debug.Log($"NativeUtils.SendNotification {title} {url}");
}

public static class SocialNetworks
{
    public static void ShareURL(string text, string url) => Debug.Log($"SocialNetworks.ShareURL {text} {url}");
}
