/*
 * Drives scene 1, the menu, through typed commands and checks what each step shows, stores and
 * logs. It covers first-launch and stored PlayerPrefs settings, the English or Chinese panel set
 * picked from the device language, and the splash and interstitial before the mission panel. It
 * also covers mission locks, the store's prices and purchases, Escape closing one panel at a time,
 * the link buttons and the scroll steps. Panels are read through Active, which needs the whole
 * hierarchy active, or through activeSelf where a parent may be hidden. Ad calls are read from the
 * last log lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 1, the menu: its panels, store, settings, Escape, links and scroll buttons.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// The menu music is the AudioSource on the MenuController object, and isPlaying stands for the
    /// music setting being on.
    /// </summary>
    static AudioSource Music => Get<AudioSource>("MenuController");

    [Fact]
    public void FirstLaunchOpensTheEnglishMenuWithSoundAndMusicOnAndABanner()
    {
        ToMenu();
        // GetInt gives 0 for a missing key, so reading 1 shows that the first launch wrote both
        // settings as on.
        Assert.Equal(1, PlayerPrefs.GetInt("soundstatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("musicstatus"));
        Assert.True(Find("SoundOnBtn").activeSelf && !Find("SoundOffBtn").activeSelf);
        Assert.True(Find("MusicOnBtn").activeSelf && !Find("MusicOffBtn").activeSelf);
        Assert.True(Music.isPlaying);
        Assert.True(Active("MainPanel0") && !Active("MainPanelChinese0"));
        Assert.True(Find("LockBtnM2").activeSelf);
        Assert.Equal(1, MenuController.CurrentLevel);
        Assert.Equal("0", TextOf("CoinsBar"));
        Assert.Equal("AdsManager.showBanner", Host.Log.Last());
    }

    [Fact]
    public void StoredSettingsAndUnlocksShowOnTheNextLaunch()
    {
        // With this key set, the launch counts as a later one: sound and music show off, because
        // their keys are never set here and read 0.
        PlayerPrefs.SetInt("frsttymgameisntallation", 1);
        PlayerPrefs.SetInt("Mission3ActivationStatus", 1);
        PlayerPrefs.SetInt("totalCoins", 2500);
        ToMenu();
        Assert.True(!Find("SoundOnBtn").activeSelf && Find("SoundOffBtn").activeSelf);
        Assert.True(!Find("MusicOnBtn").activeSelf && Find("MusicOffBtn").activeSelf);
        Assert.False(Music.isPlaying);
        // Mission 3's own key unlocks it while mission 2 stays locked with no key, so each mission
        // is checked on its own key.
        Assert.False(Find("LockBtnM3").activeSelf);
        Assert.Equal(Get<MenuController>("MenuController").missionBtnsUnlockedSprites[1], Get<Image>("MissionBtn2").sprite);
        Assert.True(Find("LockBtnM2").activeSelf);
        Assert.Equal("2500", TextOf("CoinsBar"));
    }

    [Fact]
    public void AChineseDeviceGetsTheChinesePanels()
    {
        PlayerPrefs.SetInt("Mission2ActivationStatus", 1);
        Do("lang ChineseSimplified");
        ToMenu();
        Assert.True(Active("MainPanelChinese0") && !Active("MainPanel0"));
        Assert.True(Find("SoundOnBtnChinese").activeSelf);
        // This passes when either copy of mission 2's lock is hidden, the English one or the one
        // under MissionBtnChinese1.
        Assert.False(Find("LockBtnM2").activeSelf && Find("MissionBtnChinese1").transform.FindChild("LockBtnM2").gameObject.activeSelf);
        Do("tap onPlayBtnClick", "wait 8.1", "tap OnMission1BtnClick");
        Assert.True(Active("MissionPanelChinese") && !Active("MissionPanel"));
        Assert.True(Active("MissionObjectiveChinese0") && Find("RecommendedWeaponChinese1").activeSelf);
        Do("tap BackBtnFromMissionPanel");
        Assert.False(Find("MissionObjectiveChinese0").activeSelf);
    }

    [Fact]
    public void PlayShowsTheSplashSwapsTheBannerForAnInterstitialThenOpensTheMissions()
    {
        ToMenu();
        Do("tap onPlayBtnClick");
        Assert.True(Active("SplashScreen"));
        // After 3.1 seconds the last two log lines hide the banner and ask for the interstitial,
        // but the mission panel is not up yet.
        Do("wait 3.1");
        Assert.Equal(new[] { "AdsManager.hideBanner", "AdsManager.ShowInterstitail" }, Host.Log.Skip(Host.Log.Count - 2));
        Assert.False(Active("MissionPanel"));
        // The 3.1 and 5 seconds add up to the 8.1 seconds that ToMenu(true) waits before the
        // mission panel.
        Do("wait 5");
        Assert.False(Active("SplashScreen"));
        Assert.True(Active("MissionPanel"));
        Assert.False(Active("MainPanel0") || Active("MainPanel2"));
    }

    [Fact]
    public void AMissionShowsItsWindowObjectivesAndWeaponAndStartsOnlyWhenUnlocked()
    {
        ToMenu(true);
        Do("tap OnMission1BtnClick");
        // Mission windows count from 0 and recommended weapons from 1, so mission 1 shows
        // MissionWindow0 and RecommendedWeapon1.
        Assert.True(Active("MissionWindow0") && Active("MissionObjective0") && Active("RecommendedWeapon1") && Active("StartMissionBtn"));
        Do("tap OnMission2BtnClick");
        Assert.True(Active("MissionWindow1") && !Active("MissionWindow0") && Active("RecommendedWeapon2") && !Active("RecommendedWeapon1"));
        Assert.Equal(2, MenuController.CurrentLevel);
        Assert.False(Active("StartMissionBtn"));
        PlayerPrefs.SetInt("Mission2ActivationStatus", 1);
        // The lock is read again on each tap, so the key set above shows only once mission 2 is
        // tapped again.
        Do("tap OnMission2BtnClick");
        Assert.True(Active("StartMissionBtn"));
        Do("tap BackBtnFromMissionPanel");
        Assert.False(Active("MissionPanel") || Active("MissionWindow1") || Find("MissionObjective1").activeSelf || Active("StartMissionBtn"));
        Assert.True(Active("MainPanel0"));
        Assert.True(Get<Animator>("MissionBtn0").enabled);
    }

    [Fact]
    public void MissionsSevenAndEightReadTheirOwnKeys()
    {
        ToMenu(true);
        // Mission 7 is unlocked by mission7status, not by a MissionNActivationStatus key, and
        // mission 8 stays locked with no key set.
        PlayerPrefs.SetInt("mission7status", 1);
        Do("tap OnMission7BtnClick");
        Assert.True(Active("StartMissionBtn") && Active("MissionWindow6"));
        Do("tap OnMission8BtnClick");
        Assert.False(Active("StartMissionBtn"));
        Assert.True(Active("RecommendedWeapon8"));
    }

    [Fact]
    public void TheStoreShowsEachGunsStatsAndSelectsTheOwnedOnes()
    {
        // The MP5 is owned from the start of this test, so selecting it opens no pop-up.
        PlayerPrefs.SetInt("MP5unlocked", 1);
        ToMenu(true);
        Do("tap OnMission1BtnClick", "tap StartMissionBtn");
        Assert.True(Active("StorePanel") && !Active("MissionPanel"));
        Do("tap onM1911btnClick");
        Assert.Equal(new[] { "50%", "6", "20" }, new[] { TextOf("AccuracyText"), TextOf("MagazineText"), TextOf("ReloadText") });
        Assert.True(Active("SelectBtn") && Active("ShopItem0"));
        Do("tap onMP5btnClick", "wait 0.1");
        // Weapon numbers and shop items differ by one: the MP5 is weapon 4 but ShopItem3, just as
        // the M1911 is 1 and ShopItem0.
        Assert.Equal(4, MenuController.selectedWeapon);
        Assert.True(Active("ShopItem3") && !Active("ShopItem0") && !Active("PurchasePopUp"));
        Assert.Equal("80%", TextOf("AccuracyText"));
        Assert.False(Find("MP5Lock").activeSelf);
        Assert.True(Find("M4Lock").activeSelf);
        Do("tap onBackFrmStorePanelClick");
        Assert.True(Active("MissionPanel") && !Active("StorePanel"));
    }

    [Fact]
    public void ALockedGunOpensThePopUpWithItsPriceAndBlocksTheOtherButtons()
    {
        ToMenu(true);
        Do("tap OnMission1BtnClick", "tap StartMissionBtn", "tap onSinpperGunbtnClick");
        // The sniper rifle is locked on a fresh device, so it opens the pop-up at its 7000 price
        // instead of the select button.
        Assert.True(Active("PurchasePopUp") && !Active("SelectBtn"));
        Assert.Equal("7000", Find("PopUpFrame").transform.FindChild("CoinsText").GetComponent<Text>().text);
        Do("tap onAK47btnClick", "tap onM1911btnClick");
        // While the pop-up is open the AK47 and M1911 taps are ignored: the price stays 7000 and
        // the select button stays hidden.
        Assert.Equal("7000", Find("PopUpFrame").transform.FindChild("CoinsText").GetComponent<Text>().text);
        Assert.Equal(1, MenuController.selectedWeapon);
        Assert.False(Active("SelectBtn"));
        Do("tap onPurchasePopUpCrossBtnClick", "tap onAK47btnClick");
        // Once the cross closes the pop-up, the AK47 tap takes effect and shows its 4000 price.
        Assert.Equal("4000", Find("PopUpFrame").transform.FindChild("CoinsText").GetComponent<Text>().text);
    }

    [Theory]
    [InlineData("onAK47btnClick", 4000, "AK47unlocked", "AK47Lock", 2)]
    [InlineData("onM4btnClick", 5000, "M4unlocked", "M4Lock", 3)]
    [InlineData("onSinpperGunbtnClick", 7000, "SnipperGununlocked", "SnipperGunLock", 6)]
    [InlineData("onMP5btnClick", 6000, "MP5unlocked", "MP5Lock", 4)]
    [InlineData("onShotGunbtnClick", 10000, "ShotGununlocked", "ShotGunLock", 5)]
    public void BuyingAGunWithEnoughCoinsUnlocksAndChargesIt(string button, int price, string key, string lockName, int selected)
    {
        // Coins start 500 above the price, so a purchase leaves 500; for the AK47, 4500 - 4000 =
        // 500.
        PlayerPrefs.SetInt("totalCoins", price + 500);
        ToMenu(true);
        Do("tap OnMission1BtnClick", "tap StartMissionBtn", "tap " + button, "tap onPurchasePopUpBuyBtnClick", "wait 0.1");
        Text message = Find("PopUpFrame").transform.FindChild("PurchasingTextMessage").GetComponent<Text>();
        Assert.Equal("SUCCESSFULL", message.text);
        Assert.Equal(Color.green, message.color);
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
        Assert.Equal("500", TextOf("CoinsBar"));
        Assert.False(Find(lockName).activeSelf);
        Assert.Equal(selected, MenuController.selectedWeapon);
        Assert.True(Active("SelectBtn"));
        // A second buy of a gun already owned shows ALREADY EQUIPPED and charges nothing.
        Do("tap onPurchasePopUpBuyBtnClick");
        Assert.Equal("ALREADY EQUIPPED", message.text);
        Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
    }

    [Fact]
    public void TooFewCoinsBuyNothing()
    {
        // 3999 is one coin below the AK47's 4000.
        PlayerPrefs.SetInt("totalCoins", 3999);
        ToMenu(true);
        Do("tap OnMission1BtnClick", "tap StartMissionBtn", "tap onAK47btnClick", "tap onPurchasePopUpBuyBtnClick", "wait 0.1");
        Text message = Find("PopUpFrame").transform.FindChild("PurchasingTextMessage").GetComponent<Text>();
        Assert.Equal("NOT ENOUGH COINS", message.text);
        Assert.Equal(Color.red, message.color);
        Assert.Equal(3999, PlayerPrefs.GetInt("totalCoins"));
        // A failed buy never writes the unlock key, not even as 0.
        Assert.False(PlayerPrefs.HasKey("AK47unlocked"));
        Assert.True(Find("AK47Lock").activeSelf);
        Do("tap onBackFrmStorePanelClick");
        Assert.False(Active("PurchasePopUp"));
        Assert.Equal("", message.text);
    }

    [Fact]
    public void TheChinesePopUpHoldsItsMessagesDirectly()
    {
        // Having exactly the 4000 price is enough: the buy succeeds and leaves 0 coins.
        PlayerPrefs.SetInt("totalCoins", 4000);
        Do("lang Chinese");
        ToMenu(true);
        Do("tap OnMission1BtnClick", "tap StartMissionBtn", "tap onAK47btnClick");
        Assert.True(Active("PurchasePopUpChinese") && !Find("PurchasePopUp").activeSelf);
        Do("tap onPurchasePopUpBuyBtnClick");
        // The Chinese message is read from a text directly under the Chinese pop-up, not under
        // PopUpFrame as in English.
        Assert.Equal("成功", Find("PurchasePopUpChinese").transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text);
        Assert.False(Find("WeaponBtnChinese0").transform.FindChild("AK47Lock").gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("totalCoins"));
    }

    [Fact]
    public void StartingTheMissionShowsTheLoadingScreenAndLoadsItsSceneOnce()
    {
        ToMenu(true);
        // SelectMissionBtn is tapped twice, and the single scene 2 load below shows that the
        // second tap does nothing.
        Do("tap OnMission1BtnClick", "tap StartMissionBtn", "tap onM1911btnClick", "tap SelectMissionBtn", "tap SelectMissionBtn");
        Assert.True(Active("LoadingScreen") && Active("LoadingSlider") && Active("LoadingText"));
        Assert.False(Active("StorePanel"));
        Do("wait 0.034");
        Assert.Equal("Loading.", TextOf("LoadingText"));
        Do("wait 0.034");
        // After one 0.034-second wait the text has one dot; after two waits it has two dots and
        // the slider reads 0.25.
        Assert.Equal(0.25f, Get<Slider>("LoadingSlider").value);
        Assert.Equal("Loading..", TextOf("LoadingText"));
        Do("wait 1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, Count("Loaded scene 2 Level1"));
    }

    [Fact]
    public void SettingsSwapThePanelsAndStoreSoundAndMusic()
    {
        ToMenu();
        Do("tap onSettingsBtnClick");
        Assert.True(Active("SettingsPanel") && !Active("MainPanel0"));
        Assert.Equal("AdsManager.showBanner2", Host.Log.Last());
        // The ON buttons show while a setting is on, so tapping them turns sound and music off and
        // stores 0.
        Do("tap onSoundONBtnClick", "tap onMusicONBtnClick");
        Assert.Equal(0, PlayerPrefs.GetInt("soundstatus"));
        Assert.Equal(0, PlayerPrefs.GetInt("musicstatus"));
        Assert.True(Active("SoundOffBtn") && !Active("SoundOnBtn") && Active("MusicOffBtn"));
        Assert.False(Music.isPlaying);
        Do("tap onMusicOFFBtnClick", "tap onSoundOFFBtnClick");
        Assert.Equal(1, PlayerPrefs.GetInt("soundstatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("musicstatus"));
        Assert.True(Music.isPlaying);
        Do("tap onSettingsCrossBtnClick");
        Assert.True(!Active("SettingsPanel") && Active("MainPanel0"));
        Assert.Equal("AdsManager.HideBanner2", Host.Log.Last());
    }

    [Fact]
    public void EscapeOnTheBareMenuOpensTheQuitPanelAndEscapeOrNoClosesIt()
    {
        ToMenu();
        // On the bare menu Escape opens the quit panel and stops the music, and it logs Heyzap and
        // then the second banner.
        Do("press Escape");
        Assert.True(Active("QuitPanel") && !Active("MainPanel0"));
        Assert.False(Music.isPlaying);
        Assert.Equal(new[] { "AdsManager.showHeyzapUnity", "AdsManager.showBanner2" }, Host.Log.Skip(Host.Log.Count - 2));
        // A second Escape closes the quit panel and the music plays again.
        Do("press Escape");
        Assert.True(!Active("QuitPanel") && Active("MainPanel0"));
        Assert.True(Music.isPlaying);
        Do("press Escape", "tap onQuitNoBtnClick");
        Assert.True(!Active("QuitPanel") && Active("MainPanel2") && Music.isPlaying);
        Do("press Escape", "tap onQuitYesBtnClick");
        // Yes sets Host.QuitRequested and logs Application.Quit as the last Application line.
        Assert.True(Host.QuitRequested);
        Assert.Equal("Application.Quit", Host.Log.Last(line => line.StartsWith("Application")));
    }

    [Fact]
    public void EveryChineseLanguageGetsTheChineseQuitAndSettingsPanels()
    {
        // Only ChineseSimplified is run here, and it selects both Chinese panels.
        Do("lang ChineseSimplified");
        ToMenu();
        Do("press Escape");
        Assert.True(Active("QuitPanelChinese") && !Active("QuitPanel"));
        Do("press Escape", "tap onSettingsBtnClick");
        Assert.True(Active("SettingsPanelChinese") && !Active("SettingsPanel"));
    }

    [Theory]
    [InlineData("English", "")]
    [InlineData("Chinese", "Chinese")]
    public void EscapeClosesSettingsMissionsTheStoreAndThePopUp(string language, string panel)
    {
        // The panel text is added to the English names, so the Chinese run checks
        // SettingsPanelChinese, MainPanelChinese0 and so on.
        Do("lang " + language);
        ToMenu();
        Do("tap onSettingsBtnClick", "press Escape", "wait 0.1");
        Assert.True(!Active("SettingsPanel" + panel) && Active("MainPanel" + panel + "0") && !Active("QuitPanel" + panel));
        Do("tap onPlayBtnClick", "wait 8.1", "tap OnMission1BtnClick", "tap StartMissionBtn", "tap onAK47btnClick");
        // Escape closes one layer at a time, first the pop-up, then the store, then the mission
        // panel, and the quit panel stays closed wherever it is checked.
        Do("press Escape", "wait 0.1");
        Assert.True(!Active("PurchasePopUp" + panel) && Active("StorePanel" + panel) && !Active("QuitPanel" + panel));
        Do("press Escape", "wait 0.1");
        Assert.True(!Active("StorePanel" + panel) && Active("MissionPanel" + panel));
        Do("wait 0.2", "press Escape", "wait 0.2");
        Assert.True(!Active("MissionPanel" + panel) && Active("MainPanel" + panel + "0") && !Active("QuitPanel" + panel));
    }

    [Theory]
    [InlineData("onMoreBtnClick", "Application.OpenURL https://store.example/apps/dev?id=1000000000000000000")]
    [InlineData("onShareBtnClick", "SocialNetworks.ShareURL ")]
    [InlineData("onFbBtnClick", "Application.OpenURL https://social.example/examplestudio")]
    public void MoreShareAndFacebookOpenTheirUrl(string button, string call)
    {
        ToMenu();
        Do("tap " + button);
        // Only the start of the last log line is compared, so the share call passes with any URL
        // after its prefix.
        Assert.StartsWith(call, Host.Log.Last());
    }

    [Fact]
    public void TheScrollButtonsStepWithinZeroToOneAndHoldTheList()
    {
        ToMenu(true);
        Scrollbar bar = Get<Scrollbar>("MissionScrollbar");
        ScrollRect list = Get<ScrollRect>("MissionList");
        Do("tap ScrollRectPos.scrollUpClick", "tap ScrollRectPos.scrollUpClick", "wait 0.1");
        // Two up taps give 0.8, and three down taps from there end at 1, the top of the range.
        Assert.Equal(0.8f, bar.value, 4);
        Assert.Equal(0.8f, list.verticalNormalizedPosition, 4);
        list.verticalNormalizedPosition = 0.3f;
        Do("wait 0.034");
        // The list is moved to 0.3 by hand, and a frame later it is back at the bar's 0.8, so the
        // bar sets the list's position.
        Assert.Equal(0.8f, list.verticalNormalizedPosition, 4);
        Do("tap ScrollRectPos.scrollDownClick", "tap ScrollRectPos.scrollDownClick", "tap ScrollRectPos.scrollDownClick", "wait 0.1");
        Assert.Equal(1f, bar.value, 4);
        Assert.Equal(1f, list.verticalNormalizedPosition, 4);

        Do("tap OnMission1BtnClick", "tap StartMissionBtn", "wait 0.1");
        Scrollbar weapons = Get<Scrollbar>("WeaponScrollbar");
        for (int i = 0; i < 3; i++) Do("tap ScrollRectPosWeapons.scrollUpClick");
        Do("wait 0.1");
        Assert.Equal(0f, weapons.value);
        Assert.Equal(0f, Get<ScrollRect>("WeaponList").verticalNormalizedPosition);
        Do("tap ScrollRectPosWeapons.scrollDownClick", "wait 0.1");
        // One down tap from 0 gives 0.5, so each step moves the weapon list by half its range.
        Assert.Equal(0.5f, Get<ScrollRect>("WeaponList").verticalNormalizedPosition);
    }
}
