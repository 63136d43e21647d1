/*
 * Decides which advertisement to show between game levels and then moves on to the next scene. The
 * VSAds and immersv objects are switched on and off so that only one ad surface is visible. An
 * Immersv ad is played through ImmersiveAds, and a loaded interstitial is shown by loading
 * "InterstitialScene". When no ad is ready, loadGame picks the next scene from
 * MenuController.CurrentLevel and the GamePlayManager mission flags, and the once flag set in
 * Awake lets it start at most one scene load per instance.
 */
using UnityEngine;

public class SwitchAds : MonoBehaviour
{
    public GameObject VSAds, immersv;

    /// <summary>
    /// Static, so the count carries over between scene loads and changeAds keeps alternating across
    /// the session.
    /// </summary>
    public static int adCounter;
    public bool VSAdsAtFirst; 

    public static SwitchAds instance;
    private void Awake()
    {
        // Sets time back to normal speed, so the scene runs even if time was paused before it
        // loaded.
        Time.timeScale = 1;
        once = true;
        instance = this;
        VSAds.SetActive(true);
       
    }
    bool once = true;
    public bool inAdScene = false;

    /// <summary>
    /// Shows the interstitial scene when one is loaded, and otherwise shows the VSAds surface
    /// again.
    /// </summary>
    private void gvrAtFirstftn()
    {
        if (InterstitialVideoTest.isInterstitialLoaded)
        {
            print("2nd interstitial ready");
            Application.LoadLevel("InterstitialScene");
        } else
        {
            print("3rd virtual sky");
            VSAds.SetActive(true);
        }
    }

     public void VStoImmersv()
    {
        // The SDK's initialization is checked before IsAdReady is read. If either check fails, the
        // player goes straight to the next level without an ad.
        if (Immersv.ImmersvSDK.IsInit)
        {
            if (Immersv.ImmersvSDK.Ads.IsAdReady)
            {
                // Sets time to normal speed before the ad plays, then hides VSAds so only the
                // Immersv surface is visible.
                Time.timeScale = 1;
                VSAds.SetActive(false);
                immersv.SetActive(true);
                print("first immersv ready");
                ImmersiveAds.ImmersvAdsInstance.showAd();
            }
            else
            {
                loadGame();
            }
        }
        else
        {
            loadGame();
        }
    }

    void changeAds()
    {
        adCounter++;
        print("in start: " + adCounter);
        // Even counts try Immersv, then the interstitial, then VSAds. Odd counts try the
        // interstitial first. For example, the first call raises the count from 0 to 1, which is
        // odd, so the interstitial is tried first; the second call gives 2, so Immersv is tried
        // first.
        if (adCounter % 2 == 0)
        {
            if (Immersv.ImmersvSDK.Ads.IsAdReady)
            {
                // immersv
                Time.timeScale = 1;
                VSAds.SetActive(false);
                immersv.SetActive(true);
                print("first immersv ready");
                ImmersiveAds.ImmersvAdsInstance.showAd();

            }
            else
            {
                immersv.SetActive(false);
                if (InterstitialVideoTest.isInterstitialLoaded)
                {
                    print("2nd interstitial ready");
                    Application.LoadLevel("InterstitialScene");
                }
                else
                {
                    print("3rd virtual sky");
                    VSAds.SetActive(true);
                }
            }
        }
        else
        {

            if (InterstitialVideoTest.isInterstitialLoaded)
            {
                Application.LoadLevel("InterstitialScene");
            }
            else if (Immersv.ImmersvSDK.Ads.IsAdReady)
            {
                VSAds.SetActive(false);
                immersv.SetActive(true);
                Time.timeScale = 1;
                ImmersiveAds.ImmersvAdsInstance.showAd();
            }
            else
            {
                VSAds.SetActive(true);
            }
        }
    }
   
    public void VSToGVRAds()
    {
        // Shows the interstitial if it is loaded, and otherwise goes straight to the next level.
        if (InterstitialVideoTest.isInterstitialLoaded)
        {
            Application.LoadLevel("InterstitialScene");
        }
        else
        {
            loadGame();
        }
    }
    public void loadGame()
    {
        // Clears the revive count before leaving the current level.
        GamePlayManager.reviveCounter = 0;
        print(GamePlayManager.mymission_comp);
        print(MenuController.CurrentLevel);
        // On completion, CurrentLevel goes up by one and scene CurrentLevel+1 loads. For example,
        // finishing level 3 sets it to 4 and loads scene 5. Levels above 5 load nothing.
        if (GamePlayManager.mymission_comp == true)
        {
            if (MenuController.CurrentLevel == 1 && once == true)
            {
                MenuController.CurrentLevel = 2;

                UnityEngine.SceneManagement.SceneManager.LoadScene(3);
                // Clearing once makes any later call on this instance do nothing, so CurrentLevel
                // cannot be advanced twice.
                once = false;

            }
            else if (MenuController.CurrentLevel == 2 && once == true)
            {
                MenuController.CurrentLevel = 3;

                UnityEngine.SceneManagement.SceneManager.LoadScene(4);
                once = false;
            }
            else if (MenuController.CurrentLevel == 3 && once == true)
            {
                MenuController.CurrentLevel = 4;

                UnityEngine.SceneManagement.SceneManager.LoadScene(5);
                once = false;
            }
            else if (MenuController.CurrentLevel == 4 && once == true)
            {
                MenuController.CurrentLevel = 5;

                UnityEngine.SceneManagement.SceneManager.LoadScene(6);
                once = false;
            }
            else if (MenuController.CurrentLevel == 5 && once == true)
            {
                MenuController.CurrentLevel = 6;

                UnityEngine.SceneManagement.SceneManager.LoadScene(7);
                once = false;
            }
        }
        else if (GamePlayManager.mymission_fail == true)
        {
            // On failure, the level number stays the same and its own scene, CurrentLevel+1, is
            // loaded again. For example, failing level 3 reloads scene 4. If neither mission flag
            // is set, nothing loads.
            if (MenuController.CurrentLevel == 1 && once == true)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                once = false;

            }
            else if (MenuController.CurrentLevel == 2 && once == true)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene(3);
                once = false;
            }
            else if (MenuController.CurrentLevel == 3 && once == true)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene(4);
                once = false;
            }
            else if (MenuController.CurrentLevel == 4 && once == true)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene(5);
                once = false;
            }
            else if (MenuController.CurrentLevel == 5 && once == true)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene(6);
                once = false;
            }
            else if (MenuController.CurrentLevel == 6 && once == true)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene(7);
                once = false;
            }
        }
    }

    public void GVRToImmersvToVSAds()
    {
        // Unlike VStoImmersv, this does not check SDK initialization and does not switch the
        // immersv object on.
        if (Immersv.ImmersvSDK.Ads.IsAdReady)
        {
            Time.timeScale = 1;
            ImmersiveAds.ImmersvAdsInstance.showAd();
        }
        else
        {
            VSAds.SetActive(true);
        }
    }
}
