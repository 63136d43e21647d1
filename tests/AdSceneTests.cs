/*
 * Drives the game with typed commands into the ad scene at build index 8, reached by losing a
 * level with an emptied gun or by winning level 1, and checks where its buttons lead. Replays and
 * next levels load once, with level n at build index n + 1, and the menu preselects the next
 * mission. It also opens the ad demo scenes from the VSAds button on scene 0, and checks when the
 * reward cube spawns and when Notify opens the product link. Each test starts from the fresh build
 * index 0 that GameTest sets up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 8 and the ad demo scenes: the ads between missions, the scene buttons, the reward-ad cube and its notification; and the score label.</summary>
public class AdSceneTests : GameTest
{
    /// <summary>
    /// Emptying the gun loses the level, and the test then allows up to 10 seconds of frames for
    /// the ad scene, build index 8, to load.
    /// </summary>
    static void LoseLevel(int level)
    {
        StartLevel(level);
        EmptyGun();
        Assert.True(WaitFor(() => Application.loadedLevel == 8, 10f));
    }

    static void WinLevel1()
    {
        StartLevel(1);
        ClearLevel();
        Assert.True(WaitFor(() => Application.loadedLevel == 8, 10f));
    }

    [Fact]
    public void AfterALossEachButtonWithNoAdReadyReplaysTheLevelOnce()
    {
        LoseLevel(1);
        Assert.True(Active("VSAds") && !Active("immersv"));
        // Both buttons are tapped with no ad ready, yet scene 2 counts twice below, once from
        // StartLevel and once from the replay, so the second tap loads nothing. The trailing space
        // in the count keeps indices 20 and above from matching.
        Do("tap VStoImmersv", "tap VSToGVRAds", "wait 0.1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, Count("Loaded scene 2 "));
        Assert.Equal(1, MenuController.CurrentLevel);
        Assert.Equal(1, Count("Loaded scene 8 "));
        // After one shot the bullets text reads 9 / 50, so the replay started with a refilled gun
        // and not the emptied one; Escape then pauses the game.
        Do("look NextPointView", "press Fire1", "press Escape");
        Assert.Equal("9 / 50", TextOf("BulletsText0"));
        Assert.True(GamePlayManager.isGamePause);
    }

    [Fact]
    public void AfterAWinTheAdSceneGoesOnToTheNextLevelWithItsGun()
    {
        WinLevel1();
        Do("tap VSToGVRAds", "wait 0.5");
        // Level 2 is build index 3, and it starts with the AK47 even though StartLevel picked the
        // M1911 for level 1.
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(2, MenuController.CurrentLevel);
        Assert.Equal("15 / 15", TextOf("KillsText0"));
        Assert.True(Active("AK47") && !Active("M1911"));
    }

    [Fact]
    public void WithNoImmersiveAdTheVirtualSkyAdStays()
    {
        LoseLevel(2);
        Do("tap GVRToImmersvToVSAds", "wait 0.5");
        Assert.Equal(8, Application.loadedLevel);
        Assert.True(Active("VSAds"));
        Assert.DoesNotContain("ImmersiveAds.showAd", Host.Log);
    }

    [Fact]
    public void AfterAWinTheMenuPreselectsTheNextMission()
    {
        WinLevel1();
        Do("tap backToMenuFtn", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
        // CurrentLevel 2 opens MissionWindow1, because the mission windows count from 0.
        Assert.Equal(2, MenuController.CurrentLevel);
        Assert.True(Active("MissionPanel") && Active("MissionWindow1") && Active("StartMissionBtn"));
    }

    [Fact]
    public void RestartAndNextButtonsLoadTheirLevelOnce()
    {
        StartLevel(2);
        Do("tap onRestartBtnClick", "wait 0.5");
        Assert.Equal(8, Application.loadedLevel);
        Do("tap restartFtn", "tap restartFtn", "tap nextFtn", "wait 0.5");
        Assert.Equal(3, Application.loadedLevel);
        // The first restartFtn reloads level 2 at build index 3. A count of 2, with StartLevel's
        // own load, shows that the second restart tap and the nextFtn tap loaded nothing.
        Assert.Equal(2, Count("Loaded scene 3 "));
        Assert.Equal(2, MenuController.CurrentLevel);
        // From a new ad scene, nextFtn moves from level 2 to level 3 at build index 4, and two
        // taps load it once.
        Do("tap onRestartBtnClick", "wait 0.5", "tap nextFtn", "tap nextFtn", "wait 0.5");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(3, MenuController.CurrentLevel);
        Assert.Equal(1, Count("Loaded scene 4 "));
    }

    [Theory]
    [InlineData("rewardedVideoFtn", "Loaded scene 11 RewardDemoScene")]
    [InlineData("backToAdScene", "Loaded scene 12 Standard_sample")]
    [InlineData("backToGVRScene", "Loaded scene 13 GVR Ad Scene")]
    [InlineData("backToCubeDemo", "Loaded scene 9 CubeDemoScene")]
    public void SceneButtonsOpenTheirScene(string button, string loaded)
    {
        // Each button in the demo opened by VSAds loads its named scene exactly once.
        Do("tap VSAds", "wait 0.1", "tap " + button, "wait 0.1");
        Assert.Equal(1, Count(loaded));
    }

    [Fact]
    public void TheInterstitialSceneGetsItsReturnScene()
    {
        Do("tap VSAds", "wait 0.1", "tap interstitialAD", "wait 0.1");
        Assert.Equal("GVR Ad Scene", InterstitialAdData.ReturnScene);
        Assert.Equal(1, Count("Loaded scene 10 InterstitialScene"));
    }

    [Fact]
    public void TheRewardCubeSpawnsAQuarterSecondAfterStartHidingTheMenu()
    {
        Do("load CubeDemoScene", "wait 0.2");
        Assert.DoesNotContain(Host.Objects, o => o.name == "RewardAdCube(Clone)");
        // The cube is missing at 0.2 seconds and present by 0.3, which brackets the quarter-second
        // delay.
        Do("wait 0.1");
        GameObject cube = Find("RewardAdCube(Clone)");
        Assert.Equal(new Vector3(0f, 0.6f, 1.627f), cube.transform.position);
        Assert.Equal(new[] { Find("Menu") }, cube.GetComponent<CubeSettings>().objectsToHide);
    }

    [Fact]
    public void GoingToTheBackgroundAfterNotifyOpensTheProductOnce()
    {
        Do("load CubeDemoScene", "wait 0.5", "background", "foreground");
        Assert.Equal(0, Count("Application.OpenURL"));
        Do("tap Notify", "foreground");
        Assert.Equal(0, Count("Application.OpenURL"));
        // Backgrounding before Notify opens nothing. After Notify the first background opens the
        // product, and a later background leaves it at one OpenURL line.
        Do("background", "foreground", "background");
        Assert.Equal(new[] { "Application.OpenURL https://store.example/apps/sample" }, Host.Log.Where(line => line.StartsWith("Application.OpenURL")));
    }

    [Fact]
    public void InDelayModeItSendsANotificationInstead()
    {
        Do("load CubeDemoScene", "wait 0.5");
        Get<NotificationManager>("RewardAdCube(Clone)").notificationMode = NotificationManager.NotificationMode.DELAY_NOTIFICATION;
        Do("tap Notify", "background");
        Assert.Equal(1, Count("NativeUtils.SendNotification Sample product https://store.example/apps/sample"));
        Assert.Equal(0, Count("Application.OpenURL"));
    }

    [Fact]
    public void DestroyingTheCubeAfterNotifyOpensTheProduct()
    {
        Do("load CubeDemoScene", "wait 0.5", "tap Notify", "load 0");
        Assert.Equal(1, Count("Application.OpenURL https://store.example/apps/sample"));
    }

    [Fact]
    public void TheScoreLabelRisesOneAndAHalfUnitsAFrame()
    {
        GameObject label = new GameObject("Score");
        label.AddComponent<EnemiesScore>();
        Do("wait 0.1");
        // A new GameObject starts at y 0, so 4.5 after 0.1 seconds means three frames of 1.5; the
        // 4 is the decimal precision.
        Assert.Equal(4.5f, label.transform.position.y, 4);
    }
}
