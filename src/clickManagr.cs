/*
 * Button handlers that switch scenes. Demo buttons load named scenes, and the interstitial button
 * sets InterstitialAdData.ReturnScene first. The menu, restart and next buttons clear
 * GamePlayManager.reviveCounter and load by build index. Restart and next work out the target from
 * the static MenuController.CurrentLevel, and a once flag set in Start lets only one of their
 * loads go through per scene instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class clickManagr : MonoBehaviour
{
    /// <summary>
    /// The flag starts false and becomes true in Start, so restart or next called before Start
    /// loads nothing.
    /// </summary>
    bool once = false;
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        once = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
   
    public void interstitialAD()
    {
        // This is stored before InterstitialScene loads and names this demo scene.
        InterstitialAdData.ReturnScene = "GVR Ad Scene";
        SceneManager.LoadScene("InterstitialScene");
        print("inside click");
    }

    public void rewardedVideoFtn()
    {
        print("inside click");
        SceneManager.LoadScene("RewardDemoScene");
    }

    public void backToAdScene()
    {
        SceneManager.LoadScene("Standard_sample");
        print("inside click");
    }

    public void backToGVRScene()
    {
        SceneManager.LoadScene("GVR Ad Scene");
        print("inside click");
    }
    public void backToCubeDemo()
    {
        SceneManager.LoadScene("CubeDemoScene");
    }

    public void backToMenuFtn()
    {
        GamePlayManager.reviveCounter = 0;
        SceneManager.LoadScene(1);
    }
    public void restartFtn()
    {
        GamePlayManager.reviveCounter = 0;

        // Restart loads build index CurrentLevel + 1. For example, level 3 reloads index 4. Levels
        // outside 1–6 match no branch, so nothing loads and once stays true.
        if (MenuController.CurrentLevel == 1 && once)
        {
            SceneManager.LoadScene(2);
            // Clearing once makes any further restart or next click ignored while this scene stays
            // loaded.
            once = false;
        }
        else if (MenuController.CurrentLevel == 2 && once)
        {
            SceneManager.LoadScene(3);
            once = false;
        }
        else if (MenuController.CurrentLevel == 3 && once)
        {
            SceneManager.LoadScene(4);
            once = false;
        }
        else if (MenuController.CurrentLevel == 4 && once)
        {
            SceneManager.LoadScene(5);
            once = false;
        }
        else if (MenuController.CurrentLevel == 5 && once)
        {
            SceneManager.LoadScene(6);
            once = false;
        }
        else if (MenuController.CurrentLevel == 6 && once)
        {
            SceneManager.LoadScene(7);
            once = false;
        }
    }
    public void nextFtn()
    {
        GamePlayManager.reviveCounter = 0;

        // Next advances the level and loads index new level + 1. For example, level 1 becomes 2
        // and loads index 3, the same scene restartFtn loads for level 2. There is no branch for
        // level 6, so next does nothing there.
        if (MenuController.CurrentLevel == 1 && once)
        {
            MenuController.CurrentLevel = 2;
            SceneManager.LoadScene(3);
            once = false;
        }
        else if (MenuController.CurrentLevel == 2 && once)
        {
            MenuController.CurrentLevel = 3;
            SceneManager.LoadScene(4);
            once = false;
        }
        else if (MenuController.CurrentLevel == 3 && once)
        {
            MenuController.CurrentLevel = 4;
            SceneManager.LoadScene(5);
            once = false;
        }
        else if (MenuController.CurrentLevel == 4 && once)
        {
            MenuController.CurrentLevel = 5;
            SceneManager.LoadScene(6);
            once = false;
        }
        else if (MenuController.CurrentLevel == 5 && once)
        {
            MenuController.CurrentLevel = 6;
            SceneManager.LoadScene(7);
            once = false;
        }
    }
}
