/*
 * Builds the main menu scene in code: one root Canvas holding the MenuController object and every
 * panel and button the controller is given, with English and Chinese copies side by side. The main
 * panels and coin bars start active, and most other panels start inactive. Mission and weapon
 * buttons come from MissionButtons and the shared WeaponButtons. Each scroll list is a ScrollRect
 * plus a position script whose scrollingObj is a scrollbar in the same panel.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Scene 1: the main menu, its English and Chinese panels, the store and the lists.</summary>
    static void Menu()
    {
        GameObject canvas = Obj("Canvas");
        GameObject controller = Obj("MenuController", canvas);
        MenuController menu = controller.AddComponent<MenuController>();
        controller.AddComponent<AudioSource>();
        menu.btnClickSound = new AudioClip();
        menu.splashScreen = Obj("SplashScreen", canvas, false);
        // Three active panels named MainPanel0 to MainPanel2.
        menu.MainPanel = Objs("MainPanel", 3, canvas);
        menu.MainPanelChinese = Objs("MainPanelChinese", 3, canvas);
        menu.coinsBarText = Add<Text>("CoinsBar", canvas).gameObject;
        menu.coinsBarTextChinese = Add<Text>("CoinsBarChinese", canvas).gameObject;

        menu.SettingsPanel = Obj("SettingsPanel", canvas, false);
        menu.soundONbtn = Obj("SoundOnBtn", menu.SettingsPanel);
        menu.soundOFFbtn = Obj("SoundOffBtn", menu.SettingsPanel);
        menu.musicONbtn = Obj("MusicOnBtn", menu.SettingsPanel);
        menu.musicOFFbtn = Obj("MusicOffBtn", menu.SettingsPanel);
        menu.SettingsPanelChinese = Obj("SettingsPanelChinese", canvas, false);
        menu.soundONbtnChinese = Obj("SoundOnBtnChinese", menu.SettingsPanelChinese);
        menu.soundOFFbtnChinese = Obj("SoundOffBtnChinese", menu.SettingsPanelChinese);
        menu.musicONbtnChinese = Obj("MusicOnBtnChinese", menu.SettingsPanelChinese);
        menu.musicOFFbtnChinese = Obj("MusicOffBtnChinese", menu.SettingsPanelChinese);
        menu.QuitPanel = Obj("QuitPanel", canvas, false);
        menu.QuitPanelChinese = Obj("QuitPanelChinese", canvas, false);

        menu.MissionPanel = Obj("MissionPanel", canvas, false);
        menu.MissionPanelChinese = Obj("MissionPanelChinese", canvas, false);
        menu.missionBtns = MissionButtons("MissionBtn", menu.MissionPanel);
        menu.missionBtnsChinese = MissionButtons("MissionBtnChinese", menu.MissionPanelChinese);
        menu.missionBtnsUnlockedSprites = Sprites(5);
        // Eight windows, one per mission button.
        menu.missionWindows = Objs("MissionWindow", 8, canvas, false);
        menu.missionObjectives = Objs("MissionObjective", 8, menu.MissionPanel, false);
        menu.missionObjectivesChinese = Objs("MissionObjectiveChinese", 8, menu.MissionPanelChinese, false);
        menu.recommendedWeapon = Objs("RecommendedWeapon", 9, menu.MissionPanel, false);
        menu.recommendedWeaponChinese = Objs("RecommendedWeaponChinese", 9, menu.MissionPanelChinese, false);
        menu.startMissionBtn = Obj("StartMissionBtn", canvas, false);
        // The scrollbar is a sibling of the list under MissionPanel, and its GameObject, not the
        // Scrollbar component, is handed to the script.
        ScrollList<ScrollRectPos>("MissionList", menu.MissionPanel).scrollingObj = Add<Scrollbar>("MissionScrollbar", menu.MissionPanel).gameObject;

        menu.StorePanel = Obj("StorePanel", canvas, false);
        menu.StorePanelChinese = Obj("StorePanelChinese", canvas, false);
        menu.weaponBtns = WeaponButtons("WeaponBtn", menu.StorePanel);
        menu.weaponBtnsChinese = WeaponButtons("WeaponBtnChinese", menu.StorePanelChinese);
        // Unlike the level's store, the shop items and stat texts sit directly on the canvas, not
        // inside the store panel.
        menu.shopItems = Objs("ShopItem", 6, canvas, false);
        menu.accuracyGunsText = Add<Text>("AccuracyText", canvas);
        menu.magzineGunsText = Add<Text>("MagazineText", canvas);
        menu.relaodGunsText = Add<Text>("ReloadText", canvas);
        menu.selectBtn = Obj("SelectBtn", canvas, false);
        menu.purchasePopUp = Obj("PurchasePopUp", menu.StorePanel, false);
        // In the English pop-up, the texts sit under a PopUpFrame child; in the Chinese one, they
        // sit directly on the pop-up, one level higher.
        GameObject frame = Obj("PopUpFrame", menu.purchasePopUp);
        Add<Text>("PurchasingTextMessage", frame);
        Add<Text>("CoinsText", frame);
        menu.purchasePopUpChinese = Obj("PurchasePopUpChinese", menu.StorePanelChinese, false);
        Add<Text>("PurchasingTextMessage", menu.purchasePopUpChinese);
        Add<Text>("CoinsText", menu.purchasePopUpChinese);
        ScrollList<ScrollRectPosWeapons>("WeaponList", menu.StorePanel).scrollingObj = Add<Scrollbar>("WeaponScrollbar", menu.StorePanel).gameObject;

        menu.loadingscreen = Obj("LoadingScreen", canvas, false);
        // The slider and text start inactive themselves, inside a loading screen that also starts
        // inactive.
        menu.loadingWindowSlider = Add<Slider>("LoadingSlider", menu.loadingscreen, false);
        menu.loadingText = Add<Text>("LoadingText", menu.loadingscreen, false);
        menu.loadingscreenChinese = Obj("LoadingScreenChinese", canvas, false);
        menu.loadingWindowSliderChinese = Add<Slider>("LoadingSliderChinese", menu.loadingscreenChinese, false);
        menu.selectControlScreen = Obj("SelectControlScreen", canvas, false);
        menu.sorryscreen = Obj("SorryScreen", canvas, false);
        menu.sorryscreenChinese = Obj("SorryScreenChinese", canvas, false);
    }

    /// <summary>Missions 1 to 8; missions 2 to 6 carry their lock, the first one an Animator.</summary>
    static GameObject[] MissionButtons(string name, GameObject parent)
    {
        // Eight buttons, each given an Image.
        GameObject[] buttons = Objs(name, 8, parent);
        foreach (GameObject button in buttons) button.AddComponent<Image>();
        // Only the first mission button gets an Animator.
        buttons[0].AddComponent<Animator>();
        // i runs from 1 to 5, so buttons[1] to buttons[5] get LockBtnM2 to LockBtnM6, and buttons
        // 0, 6 and 7 have no lock.
        for (int i = 1; i <= 5; i++) Obj("LockBtnM" + (i + 1), buttons[i]);
        return buttons;
    }

    /// <summary>
    /// The ScrollRect is added before T, so it is already on the object when T's component is
    /// created.
    /// </summary>
    static T ScrollList<T>(string name, GameObject parent) where T : Component, new()
    {
        GameObject list = Obj(name, parent);
        list.AddComponent<ScrollRect>();
        return list.AddComponent<T>();
    }
}
