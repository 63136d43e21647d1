/*
 * Acts as a front end for the AdsManager singleton. Awake sets up the interstitial, a bottom
 * banner, Unity Ads and Heyzap once per run, using IDs set in the Inspector. The public methods
 * are small handlers for UI events that pass show, hide, load or request calls on to AdsManager.
 * Two of the handlers load scenes instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
public class adInitialize : MonoBehaviour
{
    [SerializeField]
    private string BannerId, InterstitialId, unityid, starapptid, heyzappid, admobRewardedVideo;

    [SerializeField]
    private string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";

    /// <summary>
    /// No code in this class reads these native ad IDs, sizes or positions.
    /// </summary>
    public string smallNativeID;
    public int smallheight, smallwidth;

    public string mediumNativeID;
    public int mediumheight, mediumwidth;

    public string largeNativeID;
    public int largeheight, largewidth;

    public AdPosition smallNativePosition;
    public AdPosition mediumNativePosition;
    public AdPosition largeNativePosition;

    /// <summary>
    /// The flag is static, so it survives scene loads. After the first Awake clears it, later
    /// instances in any scene skip the provider setup.
    /// </summary>
    public static bool initializeOnce = true;
    void Awake()
    {
        // Time scale is reset on every Awake, even when the setup is skipped, so time runs at
        // normal speed even if an earlier scene changed it.
        Time.timeScale = 1;
        if (initializeOnce)
        {
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);

            // The banner is set to the bottom placement before the banner init call.
            AdsManager.BannerAtTop = false;
            AdsManager.Instance.initAdmobBanner(BannerId);

            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);

            initializeOnce = false;
        }

    }

    void Start()
    {

    }

    public void requestAdmobRewarded()
    {
        // Only the request call passes the rewarded-video ID from the Inspector. showAdmobRewarded
        // takes no ID.
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }

    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }



    public void hideNativeAd()
    {
    }

    public void hideLargeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
    }
    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }
    public void showSmallNativeAd()
    {
        // The three native show methods differ only in the size key they pass: "small", "medium"
        // or "large".
        AdsManager.Instance.showNativeAds("small");
    }
    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");
    }
    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }

    //admob
    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }
    public void gvrFtn()
    {
        // Loads build index 1 through the older Application.LoadLevel API. VSAds uses the same API
        // but loads a scene by name.
        Application.LoadLevel(1);
    }
    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }
    public void loadAdmobInterstitial()
    {
    }
    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }
    //Admob End

    //Unity ADS
    public void showUnityAD()
    {
        AdsManager.Instance.ShowRewardedUnityADS();
    }
    //Unity ADS End

    //StartApp
    public void showStartApp()
    {
    }
    //Startapp End

    //ApplovinAds
    public void showApplovin()
    {
        AdsManager.Instance.ShowAppLovin();
    }
    public void loadApplovin()
    {
        AdsManager.Instance.LoadAppLovin();
    }
    public void showRewardedApplovin()
    {
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }
    //Applovin Ads End

    //Heyzap

    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }
    //Heyzap End

    //Test Suite

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }
    //Test Suite End

    // VS ADS 

    public void VSAds()
    {
        Application.LoadLevel("AdScene");
    }

    //Airpush

    public void initAirpush()
    {
    }
    //Airpush smartWall AD
    public void airpushsmartWallAD()
    {
    }
    //Airpush Icon AD
    public void airpushShowAD()
    {
    }
    //Airpush End

}
