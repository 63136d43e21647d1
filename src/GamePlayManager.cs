/*
 * Runs one mission scene. Every frame it copies the current weapon's ammo, the player's health,
 * coins, kills and load progress into two matching HUD copies, makes MenuController.selectedWeapon
 * decide which weapon slot the player owns, and watches for the level's kill target, death or an
 * empty weapon. Reaching the target schedules missionComplete, whose flag Update turns into a fade
 * and MissionCompleteDialog; that method pays coins, unlocks the next mission and a weapon in
 * PlayerPrefs, and starts the next load. Death or running dry schedules missionfailed, which leads
 * to MissionFailedDialog and an automatic restart. Escape and the UI buttons pause, resume, open
 * the weapon store and spend the totalCoins pref, with English or Chinese panels picked from
 * Application.systemLanguage. Static flags are shared with other classes and outlive scene loads,
 * so Start and the navigation handlers reset them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Most inspector arrays here are index 0 and index 1 pairs, and the shown methods write both
/// entries side by side. Both entries must be assigned, or the per-frame updates throw on the
/// missing one.
/// </summary>
public class GamePlayManager : MonoBehaviour {

    /// <summary>
    /// Both resume paths enable this source again when the soundstatus pref is 1.
    /// </summary>
    public AudioSource soundManager;
    /// <summary>
    /// Each array is a pair that is shown or hidden together. mainPanel is the HUD: it is hidden on
    /// pause, mission end or failure, and shown again on resume unless the reload prompt is up.
    /// onRestartBtnClick checks whether both entries of a pause pair are active to decide which
    /// scene to load.
    /// </summary>
    public GameObject[] mainPanel, pausePaneleng, pausePanelch;
    /// <summary>
    /// The shown code only deactivates the two single pause panels. The complete and failed panels
    /// are activated by the dialog methods, in the variant that matches the system language.
    /// </summary>
    public GameObject pausePanel,pausePanelChinese, missionCompletePanel, missionCompletePanelChinese, missionFailedPanel, missionFailedPanelChinese;
    /// <summary>
    /// Static, so the values survive scene loads, and Start resets them. isMissionComplete acts as
    /// a one-frame trigger: missionComplete sets it and Update consumes and clears it.
    /// isMissionFailed stays set until onMenuBtnClick, onNextBtnClick or onRestartBtnClick clears
    /// it.
    /// </summary>
    public static bool isGamePause = false, isMissionFailed, isMissionComplete;
    /// <summary>
    /// Cleared while paused and once a mission ends. Both resume paths set it again.
    /// </summary>
    public bool isGameRunningStatus = true;
    public GameObject[] healthbar;
    public bool areControlsAllowedd;
    public static int NoOfEnemiesLeft;
    /// <summary>
    /// Only Start sets this, together with NoOfEnemiesLeft. Update uses it as the denominator of
    /// the kill text.
    /// </summary>
    private int TotalNoOfEnemies;
    /// <summary>
    /// Prefab cloned for the end-of-mission fade. The clone's LevelLoadFade component is told to
    /// fade to black over 5 seconds.
    /// </summary>
    public GameObject llf;
    /// <summary>
    /// Makes sure each ending creates only one fade clone. revive clears it, so a later death fades
    /// again.
    /// </summary>
    private bool isFadeIn;
    /// <summary>
    /// Holds the current fade clone so that the dialogs and revive can destroy it.
    /// </summary>
    private GameObject fadeIn;
    /// <summary>
    /// These rects are set as fractions of the screen, and Start converts them to pixels once.
    /// </summary>
    public Rect pauseRect = new Rect(0f, 0f, 0.09f, 0.11f)
    , healthRect = new Rect(0.112f, 0f, 0.05f, 0.11f),
    pauseRect1 = new Rect(0f, 0f, 0.09f, 0.11f)
    , healthRect1 = new Rect(0.112f, 0f, 0.05f, 0.11f),
    shopRect = new Rect(0.112f, 0f, 0.05f, 0.11f),
    shopRect1 = new Rect(0.112f, 0f, 0.05f, 0.11f);
    /// <summary>
    /// A pair of centre-screen messages, reused for the kill-target, out-of-ammo and death texts.
    /// revive empties them.
    /// </summary>
    public  GameObject[] textOutOfAmmo;
    /// <summary>
    /// Shows "left / total", for example "12 / 12" at the start of a level.
    /// </summary>
    public GameObject[] enemiesKilledText;
    public GameObject zoomBtn;
    /// <summary>
    /// The shown code touches weaponOrder slots 2, 3, 4, 5, 6 and 8, so the array needs at least
    /// nine entries.
    /// </summary>
    public PlayerWeapons playerWeaponsScript;
    /// <summary>
    /// Update reads hitPoints every frame. revive and onBuyHealthBtnClick write it.
    /// </summary>
    public FPSPlayer fpsp;
    /// <summary>
    /// Static. Start clears it and activezoomBtn sets it.
    /// </summary>
    public static bool zoomActive;
    /// <summary>
    /// Once set, it keeps Update in the failure branch of the health check on every later frame.
    /// </summary>
    private bool outOfAmmos;
    public static bool isReloadGun;
    private bool isWeaponSelection = true;
    /// <summary>
    /// isPauseAds limits the pause ads to one request per pause. Both resume paths clear it.
    /// </summary>
    private bool isPauseAds, isDeathAds, isCompleteAds;
    public GameObject callUnityAdScript;
    private bool testingFpsScript;
    /// <summary>
    /// A pair showing the current weapon as "bulletsLeft / ammo".
    /// </summary>
    public Text[] bulletsLefttext;
	/// <summary>
	/// Indexed by whole hundreds of health, so health from 0 to 900 needs entries 0 to 9.
	/// </summary>
	public Sprite[] playerHealthSprites;
	public GameObject[] weaponsBtns;
	/// <summary>
	/// A pair of Images whose sprite is swapped from playerHealthSprites.
	/// </summary>
	public GameObject[] currenthealth;
	/// <summary>
	/// A copy of hitPoints, refreshed at the start of the health check in every Update. The
	/// low-health button check reads it too.
	/// </summary>
	private float health;
    /// <summary>
    /// A pair of texts holding the current level number, set once in Start.
    /// </summary>
    public  GameObject[] currentlevelText;
    public GameObject reloadGunText;
    public GameObject enemieswave1;
    public AudioClip btnClickSound;
    /// <summary>
    /// guiControls and guiControlsbtns are animators driven by the conrolsactive and
    /// btnControlsActv bools. fbBanners holds three pairs, 0/1, 2/3 and 4/5, one pair for each
    /// banner method.
    /// </summary>
    public GameObject[]guiControls,fbBanners;
    public GameObject guiControlsbtns;
    /// <summary>
    /// Real-time stamps of each pair's last banner swap.
    /// </summary>
    private float tempTimeForBannerPause, tempTimeForBannerComplete, tempTimeForBannerFailed;
    /// <summary>
    /// Lets each opening of a dialog or pause panel trigger the FollowCameraTransform rotation snap
    /// only once. Both resume paths re-arm it.
    /// </summary>
    private bool checkforRotationTransform = true;
    public GameObject[]crouchBtns;



    // GAME POPUP DETAILS
    private bool once = true;
    /// <summary>
    /// Static. onNextBtnClick sets it and Start clears it.
    /// </summary>
    public static bool isNextMission;
    public static bool isShop;
    /// <summary>
    /// Start replaces the inspector value with the object tagged "crosshair".
    /// </summary>
    public GameObject crossHair,shopBtn;
    public GameObject purchasePopUpChinese;
    /// <summary>
    /// healthpurchaseBtn animators are enabled while health is 200 or less. healthpurhaseText is
    /// the purchase result message. coinsDeducted is shown only when a purchase succeeds.
    /// </summary>
    public GameObject[] healthpurchaseBtn, healthpurhaseText, coinsDeducted;
    /// <summary>
    /// Makes sure the mission reward is added to totalCoins once per scene instance.
    /// </summary>
    private bool isAddCash;
    public Text[] currentCoins;
    /// <summary>
    /// Lock icons sit on these buttons: index 0 AK47Lock, 1 M4Lock, 2 MP5Lock, 3 ShotGunLock, 4
    /// SnipperGunLock.
    /// </summary>
    public GameObject[] weaponBtns, weaponBtnsChinese;
    /// <summary>
    /// Stat texts for the gun being viewed in the store, filled by the weapon buttons.
    /// </summary>
    public Text relaodGunsText, magzineGunsText, accuracyGunsText;
    /// <summary>
    /// selectBtn is shown for an owned weapon. purchasePopUp is the English popup offered for a
    /// locked weapon.
    /// </summary>
    public GameObject selectBtn,purchasePopUp;
    /// <summary>
    /// Remembers which store button was pressed last, for the buy button: 0 M1911, 1 AK47, 2 M4, 3
    /// SnipperGun, 4 MP5, 5 ShotGun.
    /// </summary>
    private int weaponIndex;
    public GameObject coinsBarText,coinsBarTextChinese;
    /// <summary>
    /// Set while the purchase popup is open. It blocks every weapon button until
    /// onPurchasePopUpCrossBtnClick clears it.
    /// </summary>
    private bool isWeaponBtnsLock;
    /// <summary>
    /// Preview objects, with one active at a time: 0 M1911, 1 AK47, 2 M4, 3 MP5, 4 ShotGun, 5
    /// SnipperGun.
    /// </summary>
    public GameObject[] shopItems;
    /// <summary>
    /// Only the English storePanel blocks the Escape pause and resume checks. Either panel triggers
    /// the Escape back-from-store check.
    /// </summary>
    public GameObject storePanel,storePanelChinese;
    public static bool isStore;
    /// <summary>
    /// A one-shot guard, so each dialog performs its automatic navigation call only once, even when
    /// it is invoked many times.
    /// </summary>
    private bool isnextbtn;
    /// <summary>
    /// Set by every scene load started here. While it is non-null, Update mirrors its progress into
    /// the loading sliders.
    /// </summary>
    AsyncOperation asyncLoadingOperation;
    /// <summary>
    /// Two pairs of sliders, all set to the same progress value.
    /// </summary>
    public Slider[] loadingWindowSlider,loadingsliderMissionFailed;
    /// <summary>
    /// Lets the kill-target block queue missionComplete only once, even though the block runs on
    /// every frame while the target holds.
    /// </summary>
    private bool isMissionCompleteOccured;
    private bool ischeckforweapon;
    /// <summary>
    /// The root of fpsWeapons carries the VRCamera that is toggled on pause. guiDialogs carries the
    /// FollowCameraTransform that is enabled while a dialog shows.
    /// </summary>
    public  GameObject cursorCanvas,fpsWeapons, guiDialogs;
    /// <summary>
    /// Its reloading flag hides every weapon's Aim child.
    /// </summary>
    public  Ironsights iss;
    /// <summary>
    /// Static copies of the end state. They are set with the matching flag and cleared only in
    /// Start.
    /// </summary>
    public static bool mymission_comp, mymission_fail;
    public GameObject cam1, cam2;
    private AdsManager manager;
    public GameObject gameParent, rewardedAdParent;
    /// <summary>
    /// Static. The menu and restart handlers set it back to 0.
    /// </summary>
    public static int reviveCounter;
    /// <summary>
    /// Starts each mission scene. It resets the per-scene and static state, then chooses the
    /// level's kill target and starting weapon, and schedules the first enemy wave.
    /// </summary>
    private void Start()
    {
        // Arms missionfailed so that it can fire once in this scene.
        once = true;
        // Time.timeScale is global and outlives scene loads, so this undoes the 0.1 slowdown that
        // the dialogs and pause leave behind.
        Time.timeScale = 1.0f;
        // Re-arms the guard shared by the navigation handlers for this scene instance.
        isbtnclicked = false;
        // The music follows the musicstatus pref: 1 plays, any other value, including a missing
        // key read as 0, stops.
        if (PlayerPrefs.GetInt("musicstatus") == 1)
        {
            GetComponent<AudioSource>().Play();
        }           

        else
        {
            GetComponent<AudioSource>().Stop();
        }
        isMissionCompleteOccured = false;
        isWeaponSelection = true;
        isStore = false;
        // Converts fractions to pixels. For example, on a 1920 by 1080 screen pauseRect (0, 0,
        // 0.09, 0.11) becomes (0, 0, 172.8, 118.8). Start runs once per component, so the scaling
        // is not applied twice.
        pauseRect = new Rect(pauseRect.x * Screen.width, pauseRect.y * Screen.height, pauseRect.width * Screen.width, pauseRect.height * Screen.height);
        healthRect = new Rect(healthRect.x * Screen.width, healthRect.y * Screen.height, healthRect.width * Screen.width, healthRect.height * Screen.height);
        pauseRect1 = new Rect(pauseRect1.x * Screen.width, pauseRect1.y * Screen.height, pauseRect1.width * Screen.width, pauseRect1.height * Screen.height);
        healthRect1 = new Rect(healthRect1.x * Screen.width, healthRect1.y * Screen.height, healthRect1.width * Screen.width, healthRect1.height * Screen.height);
        shopRect = new Rect(shopRect.x * Screen.width, shopRect.y * Screen.height, shopRect.width * Screen.width, shopRect.height * Screen.height);
        shopRect1 = new Rect(shopRect1.x * Screen.width, shopRect1.y * Screen.height, shopRect1.width * Screen.width, shopRect1.height * Screen.height);
        // These statics keep their values from the previous scene, so every flag the end and pause
        // logic reads is set back to its starting value.
        isGamePause = false;
        isDeathAds = false;
        isCompleteAds = false;
        isFadeIn = false;
        isGameRunningStatus = true;
        isMissionComplete = false;
        isMissionFailed = false;
        isPauseAds = false;
        isAddCash = false;
        isnextbtn = false;
        mymission_comp = false;
        mymission_fail = false;
        // -1 is the value the navigation handlers also write before a new mission.
        GroundEnemiesActivation.GroundEnemiesIndex = -1;
        GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
        isNextMission = false;
        isShop = false;
        InputControl.lockControls = false;
       
        // NoOfEnemiesLeft starts equal to the total. The HUD shows it as "NoOfEnemiesLeft /
        // TotalNoOfEnemies", so for example level 1 starts at "12 / 12". Levels outside 1 to 6
        // leave both values at their previous value.
        if (MenuController.CurrentLevel == 1)
        {
            NoOfEnemiesLeft = GameConstants.TARGET_KILLS_MISSION_LEVEL_1;
            TotalNoOfEnemies = GameConstants.TARGET_KILLS_MISSION_LEVEL_1;
        }
        else if (MenuController.CurrentLevel == 2)
        {
            NoOfEnemiesLeft = GameConstants.TARGET_KILLS_MISSION_LEVEL_2;
            TotalNoOfEnemies = GameConstants.TARGET_KILLS_MISSION_LEVEL_2;
            // missionsWeapon is set to 1 by both dialog methods before the next load. It is
            // consumed here and set back to 0, so it acts on the first load after a mission ends.
            // Per level it picks selectedWeapon: level 2 gives 2, level 3 gives 4, level 4 gives
            // 3, level 5 gives 3, level 6 gives 5. Level 1 keeps the current value.
            if (PlayerPrefs.GetInt("missionsWeapon") == 1)
            {
                // Takes the base weapon in slot 2 away before the level's own weapon is chosen
                // below.
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
                MenuController.selectedWeapon = 2;
                PlayerPrefs.SetInt("missionsWeapon", 0);
            }
        }
        else if (MenuController.CurrentLevel == 3)
        {
            NoOfEnemiesLeft =GameConstants.TARGET_KILLS_MISSION_LEVEL_3;
            TotalNoOfEnemies = GameConstants.TARGET_KILLS_MISSION_LEVEL_3;
            if (PlayerPrefs.GetInt("missionsWeapon") == 1)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
                MenuController.selectedWeapon = 4;
                PlayerPrefs.SetInt("missionsWeapon", 0);
            }
        }
        else if (MenuController.CurrentLevel == 4)
        {
            NoOfEnemiesLeft = GameConstants.TARGET_KILLS_MISSION_LEVEL_4;
            TotalNoOfEnemies = GameConstants.TARGET_KILLS_MISSION_LEVEL_4;
            if (PlayerPrefs.GetInt("missionsWeapon") == 1)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
                MenuController.selectedWeapon =3;
                PlayerPrefs.SetInt("missionsWeapon", 0);
            }
        }
        else if (MenuController.CurrentLevel == 5)
        {
            NoOfEnemiesLeft = GameConstants.TARGET_KILLS_MISSION_LEVEL_5;
            TotalNoOfEnemies = GameConstants.TARGET_KILLS_MISSION_LEVEL_5;
            if (PlayerPrefs.GetInt("missionsWeapon") == 1)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
                MenuController.selectedWeapon = 3;
                PlayerPrefs.SetInt("missionsWeapon", 0);
            }

        }
        else if (MenuController.CurrentLevel == 6)
        {
             NoOfEnemiesLeft = GameConstants.TARGET_KILLS_MISSION_LEVEL_6;
            TotalNoOfEnemies = GameConstants.TARGET_KILLS_MISSION_LEVEL_6;
            if(PlayerPrefs.GetInt("missionsWeapon") == 1)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            MenuController.selectedWeapon = 5;
                PlayerPrefs.SetInt("missionsWeapon", 0);
            }
        }
        // Maps the selection code to a weaponOrder slot: 1 to 2, 2 to 6, 3 to 3, 4 to 5, 5 to 4, 6
        // to 8. Update uses the same mapping. The SelectWeapon coroutines run on this component.
        if (MenuController.selectedWeapon == 2)
        {

            playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            StartCoroutine(playerWeaponsScript.SelectWeapon(6));
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", true);
        }
        else if (MenuController.selectedWeapon == 3)
        {
            playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            StartCoroutine(playerWeaponsScript.SelectWeapon(3));
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", true);
        }
        else if (MenuController.selectedWeapon == 4)
        {
            // Code 4 does not set the shop button bool in this branch, but the bool is set for
            // every case after the chain.
            playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            StartCoroutine(playerWeaponsScript.SelectWeapon(5));
        }
        else if (MenuController.selectedWeapon ==5)
        {
            playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            StartCoroutine(playerWeaponsScript.SelectWeapon(4));
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", true);
        }
        else if (MenuController.selectedWeapon == 6)
        {
            playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            StartCoroutine(playerWeaponsScript.SelectWeapon(8));
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", true);
        }
        else if (MenuController.selectedWeapon == 1)
        {
            playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            StartCoroutine(playerWeaponsScript.SelectWeapon(2));

        }
        // Invoke counts scaled time, so the wave appears after 3 seconds at the timeScale of 1 set
        // above.
        Invoke("enemieswave1act", 3.0f);
        currentlevelText[0].GetComponent<Text>().text = ""+MenuController.CurrentLevel;
        currentlevelText[1].GetComponent<Text>().text = "" + MenuController.CurrentLevel;
        zoomActive = false;
        outOfAmmos = false;
        // Static flag owned by PlayerMovement, cleared so that the second wave state does not
        // carry over from the last scene.
        PlayerMovement.isEnemyScndWave = false;
        // Set for every selection, including code 4 and values outside 1 to 6.
        shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", true);
        // Replaces the inspector reference with the object tagged "crosshair", which the pause and
        // end paths then hide and show.
        crossHair = GameObject.FindGameObjectWithTag("crosshair");
        // Both banners stay hidden during play. Only the pause path requests them.
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideBanner2();
    }
    void weaponcheck()
    {
        ischeckforweapon = true;
    }
    /// <summary>
    /// Runs the whole per-frame cycle. In order, it updates load progress and the HUD texts,
    /// enforces weapon ownership, handles Escape, checks ammo, the kill target, completion and
    /// health or failure, then the pause ads, the low-health button and the aim. The completion
    /// block clears isMissionComplete before the health check reads it.
    /// </summary>
    private void Update()
    {
        // AsyncOperation.progress runs from 0 towards 1 while the scene loads, and all four
        // sliders show that one value.
        if(asyncLoadingOperation!=null)
        {
           loadingWindowSlider[1].value = loadingWindowSlider[0].value = loadingsliderMissionFailed[1].value = loadingsliderMissionFailed[0].value = asyncLoadingOperation.progress;
           
        }
        // Rewritten every frame, so a purchase or reward shows up on the next frame without any
        // other refresh.
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            coinsBarTextChinese.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("totalCoins");
        }
        else
        {
            coinsBarText.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("totalCoins");
        }
      
        // Applied every frame: the selected weapon's slot gets haveWeapon true and the other four
        // special slots false. For codes 2 to 6, slot 2 is not touched. A value outside 1 to 6
        // changes nothing.
        if (MenuController.selectedWeapon == 2)
        {
            playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;

        }
        else if (MenuController.selectedWeapon == 3)
        {
            playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
        }
        else if (MenuController.selectedWeapon == 4)
        {
            playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;

        }
        else if (MenuController.selectedWeapon ==5)
        {
            playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;

        }
        else if (MenuController.selectedWeapon == 6)
        {
            playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
            playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
        }
        else if (MenuController.selectedWeapon == 1)
        {
            // Code 1 is the base weapon: all special slots are cleared and slot 2 is given back.
            playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;

        }
        // Reads whichever slot PlayerWeapons reports as current. For example, 7 rounds loaded and
        // 30 in reserve show as "7 / 30".
        bulletsLefttext[0].GetComponent<Text>().text =playerWeaponsScript.weaponOrder[playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + " / "+playerWeaponsScript.weaponOrder[playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior>().ammo;
        bulletsLefttext[1].GetComponent<Text>().text = playerWeaponsScript.weaponOrder[playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + " / " + playerWeaponsScript.weaponOrder[playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior>().ammo;


        // HasKey counts any stored value as unlocked. Only the lock icon on the visible language's
        // button is hidden, and this is repeated every frame.
        if (PlayerPrefs.HasKey("AK47unlocked"))
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                weaponBtnsChinese[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
            }
            else
            {
                weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
            }
        }
        if (PlayerPrefs.HasKey("M4unlocked"))
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                weaponBtnsChinese[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
            }
            else
            {
                weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
            }
        }
        if (PlayerPrefs.HasKey("SnipperGununlocked"))
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                weaponBtnsChinese[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
            }
            else
            {
                weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
            }
        }
        if (PlayerPrefs.HasKey("MP5unlocked"))
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                weaponBtnsChinese[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
            }
            else
            {
                weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
            }
        }
        if (PlayerPrefs.HasKey("ShotGununlocked"))
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                weaponBtnsChinese[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
            }
            else
            {
                weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
            }
        }
        // Both coin texts read the totalCoins pref directly, so they match the store and buy
        // logic.
        currentCoins[0].GetComponent<Text>().text = "" + PlayerPrefs.GetInt("totalCoins");
        currentCoins[1].GetComponent<Text>().text = "" + PlayerPrefs.GetInt("totalCoins");
        // This class never changes NoOfEnemiesLeft after Start, so during play the text shows
        // whatever other code writes to the static.
        enemiesKilledText[0].GetComponent<Text>().text = "" + NoOfEnemiesLeft+" / "+TotalNoOfEnemies;
        enemiesKilledText[1].GetComponent<Text>().text = "" + NoOfEnemiesLeft + " / " + TotalNoOfEnemies;

 
        
        // PLAYER WEAPONS CONDITIONS
        if (!isMissionFailed && !isMissionComplete)
        {
            // Pause by Escape only while the English store is closed and the controls are
            // unlocked. The kill target and death both lock the controls, and the paused state
            // keeps them locked every frame, so a second press cannot pause twice.
            if (Input.GetKeyDown(KeyCode.Escape) && !isGamePause && !storePanel.activeInHierarchy && !InputControl.lockControls)
            {
                // The dialog follows the camera while paused. The rotation snap is turned on for
                // 0.1 seconds once per opening and re-armed on resume.
                guiDialogs.GetComponent<FollowCameraTransform>().enabled = true;
                if (checkforRotationTransform)
                {
                    guiDialogs.GetComponent<FollowCameraTransform>().isTransformRotation = true;
                    Invoke("roationTransformEnd", 0.1f);
                    checkforRotationTransform = false;
                }
                if (Application.systemLanguage == SystemLanguage.Chinese|| Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    pausePanelch[0].SetActive(true);
                    pausePanelch[1].SetActive(true);
                }
                else
                {
                    pausePaneleng[0].SetActive(true);
                    pausePaneleng[1].SetActive(true);
                }
                // Hides the HUD and stops its animators, so the HUD is frozen while the pause
                // panel shows.
                mainPanel[0].SetActive(false);
                mainPanel[1].SetActive(false);
                isGameRunningStatus = false;
                isGamePause = true;
                GetComponent<AudioSource>().Pause();
                guiControls[0].GetComponent<Animator>().enabled =  false;
                guiControls[1].GetComponent<Animator>().enabled = false;
                guiControlsbtns.GetComponent<Animator>().enabled = false;
                // The cursor canvas replaces the weapon view. The weapons object is turned off
                // until resume.
                cursorCanvas.SetActive(true);
                fpsWeapons.SetActive(false);
                AnimationController.isPause = true;
                 
                print("m in");
                // Disables the VRCamera on the root of the weapons object, so the view stays still
                // while paused.
                fpsWeapons.transform.root.GetComponent<VRCamera>().enabled = false;
                // Slows time to 0.1 after 0.15 seconds instead of stopping it. Invoke delays
                // scheduled after that take ten times longer in real time.
                Invoke("timescale", 0.15f);
                crossHair.SetActive(false);
            }


            else if (Input.GetKeyDown(KeyCode.Escape) && isGamePause && !storePanel.activeInHierarchy)
            {

                // The resume branch does not check lockControls, because the paused state itself
                // keeps the controls locked.
                Time.timeScale = 1.0f;
                cursorCanvas.SetActive(false);
                fpsWeapons.SetActive(true);
                pausePanel.SetActive(false);
                pausePanelch[0].SetActive(false);
                pausePanelch[1].SetActive(false);
                pausePaneleng[0].SetActive(false);
                pausePaneleng[1].SetActive(false);
                checkforRotationTransform = true;
                pausePanelChinese.SetActive(false);
                // While the reload prompt is up, the HUD stays hidden and the controls stay
                // locked. The pause flags are still cleared below.
                if (!PlayerMovement.isReloadGunText)
                {
                    mainPanel[0].SetActive(true);
                    mainPanel[1].SetActive(true);
                    InputControl.lockControls = false;
                }
                else
                {
                    mainPanel[0].SetActive(false);
                    mainPanel[1].SetActive(false);
                }

                isGamePause = false;
                isGameRunningStatus = true;
                isPauseAds = false;
                AnimationController.isPause = false;
                
                print("m out");
                // Hides the banners that the pause ads block requested.
                AdsManager.Instance.hideBanner();
                AdsManager.Instance.HideBanner2();
                fpsWeapons.transform.root.GetComponent<VRCamera>().enabled = true;
                guiDialogs.GetComponent<FollowCameraTransform>().enabled = false;
                if (PlayerPrefs.GetInt("musicstatus") == 1)
                {
                    GetComponent<AudioSource>().Play();
                }
                // Re-enables the sound source when sound is on. The shown code never disables it.
                if (PlayerPrefs.GetInt("soundstatus") == 1)
                {
                    soundManager.enabled = true;
                }
                crossHair.SetActive(true);
            }
            // Leaving the store by Escape works only when no purchase popup is open. A single
            // press therefore closes the popup first, and a second press closes the store.
            if (Input.GetKeyDown(KeyCode.Escape) && (storePanel.activeInHierarchy || storePanelChinese.activeInHierarchy) && !purchasePopUp.activeInHierarchy && !purchasePopUpChinese.activeInHierarchy)
            {
                backFromStorePanel();
                InputControl.lockControls = false;
            }
            // Runs in the same frame as the store check above, but that check has already seen the
            // popup open, so one press closes only the popup.
            if (Input.GetKeyDown(KeyCode.Escape) && (purchasePopUp.activeInHierarchy || purchasePopUpChinese.activeInHierarchy))
            {
                onPurchasePopUpCrossBtnClick();
            }





        }
        // For codes 2 to 6, a slot with no bullets loaded and none in reserve falls back to code 1
        // and selects slot 2. For example, an empty code-3 slot 3 switches to slot 2 in that
        // frame. From the next frame the final else-if decides out-of-ammo from slot 2 alone.
        if (MenuController.selectedWeapon == 2)
        {
            if (playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().ammo == 0)
            {
                MenuController.selectedWeapon = 1;
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
                StartCoroutine(playerWeaponsScript.SelectWeapon(2));
            }
            else if (playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[6].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
            {
                outOfAmmos = true;
            }
        }
        else if (MenuController.selectedWeapon == 3)
        {
            if ((playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().ammo == 0))
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
                MenuController.selectedWeapon = 1;
                StartCoroutine(playerWeaponsScript.SelectWeapon(2));
            }
            else if (playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[3].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
            {
                outOfAmmos = true;
            }

        }
        else if (MenuController.selectedWeapon == 4)
        {
            if ((playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().ammo == 0))
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
                MenuController.selectedWeapon = 1;
                StartCoroutine(playerWeaponsScript.SelectWeapon(2));
            }
            else if (playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[5].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
            {
                outOfAmmos = true;
            }
        }
        else if (MenuController.selectedWeapon == 5)
        {
            if ((playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().ammo == 0))
            {
                MenuController.selectedWeapon = 1;
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
                StartCoroutine(playerWeaponsScript.SelectWeapon(2));
            }
            else if (playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[4].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
            {
                outOfAmmos = true;
            }
        }
        else if (MenuController.selectedWeapon == 6)
        {
            if (playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().ammo == 0)
            {
                MenuController.selectedWeapon = 1;
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
                StartCoroutine(playerWeaponsScript.SelectWeapon(2));
            }
            else if (playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().ammo + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[8].gameObject.GetComponent<WeaponBehavior>().bulletsLeft + playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
            {
                outOfAmmos = true;
            }
        }
        else if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().ammo == 0 && playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().bulletsLeft == 0)
        {
            // Reached for code 1 or any value outside 2 to 6. The player counts as out of ammo
            // only when slot 2 has nothing loaded and nothing in reserve.
            outOfAmmos = true;
        }
        // The block runs on every frame while the shared kill counter equals this level's target.
        // It shows the message, queues missionComplete once, raises the control animators and
        // locks input.
        if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_1 && MenuController.CurrentLevel == 1)
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "做得好";
                textOutOfAmmo[1].GetComponent<Text>().text = "做得好";

            }
            else
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "WELLDONE";
                textOutOfAmmo[1].GetComponent<Text>().text = "WELLDONE";
            }
            textOutOfAmmo[0].SetActive(true);
            textOutOfAmmo[1].SetActive(true);
            // Without this guard a new missionComplete would be queued on each frame during the
            // 2-second delay.
            if (!isMissionCompleteOccured)
            {
                Invoke("missionComplete", 2.0f);
                isMissionCompleteOccured = true;
            }
           
            // A zero-delay Invoke runs animatorcontrols once, re-enabling the animators in case a
            // pause had disabled them, so the bools set next take effect.
            Invoke("animatorcontrols", 0.0f);
            guiControls[0].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControls[1].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv", true);
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", false);
            // Locking input here also blocks the Escape pause for the rest of the mission.
            InputControl.lockControls = true;

        }
        // Levels 2 to 6 are chained here, separate from the level 1 check above. Only one level
        // can match, because the check also requires CurrentLevel.
        if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_2 && MenuController.CurrentLevel == 2)
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "做得好";
                textOutOfAmmo[1].GetComponent<Text>().text = "做得好";

            }
            else
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "WELLDONE";
                textOutOfAmmo[1].GetComponent<Text>().text = "WELLDONE";
            }
            textOutOfAmmo[0].SetActive(true);
            textOutOfAmmo[1].SetActive(true);
            if (!isMissionCompleteOccured)
            {
                Invoke("missionComplete", 2.0f);
                isMissionCompleteOccured = true;
            }
            Invoke("animatorcontrols", 0.0f);
            guiControls[1].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControls[0].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv", true);
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", false);
            InputControl.lockControls = true;
        }
        else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_3 && MenuController.CurrentLevel == 3)
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "做得好";
                textOutOfAmmo[1].GetComponent<Text>().text = "做得好";

            }
            else
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "WELLDONE";
                textOutOfAmmo[1].GetComponent<Text>().text = "WELLDONE";
            }
            textOutOfAmmo[0].SetActive(true);
            textOutOfAmmo[1].SetActive(true);
            if (!isMissionCompleteOccured)
            {
                Invoke("missionComplete", 2.0f);
                isMissionCompleteOccured = true;
            }
            Invoke("animatorcontrols", 0.0f);
            guiControls[0].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControls[1].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv", true);
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", false);
            InputControl.lockControls = true;
        }
        else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_4 && MenuController.CurrentLevel == 4)
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "做得好";
                textOutOfAmmo[1].GetComponent<Text>().text = "做得好";

            }
            else
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "WELLDONE";
                textOutOfAmmo[1].GetComponent<Text>().text = "WELLDONE";
            }
            textOutOfAmmo[0].SetActive(true);
            textOutOfAmmo[1].SetActive(true);
            if (!isMissionCompleteOccured)
            {
                Invoke("missionComplete", 2.0f);
                isMissionCompleteOccured = true;
            }
            Invoke("animatorcontrols", 0.0f);
            guiControls[1].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControls[0].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv", true);
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", false);
            InputControl.lockControls = true;
        }
        else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_5 && MenuController.CurrentLevel == 5)
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "做得好";
                textOutOfAmmo[1].GetComponent<Text>().text = "做得好";

            }
            else
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "WELLDONE";
                textOutOfAmmo[1].GetComponent<Text>().text = "WELLDONE";
            }
            textOutOfAmmo[0].SetActive(true);
            textOutOfAmmo[1].SetActive(true);
            if (!isMissionCompleteOccured)
            {
                Invoke("missionComplete", 2.0f);
                isMissionCompleteOccured = true;
            }
            // Levels 5 and 6 neither schedule animatorcontrols nor clear the shop button bool,
            // unlike levels 1 to 4.
            guiControls[1].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControls[0].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv", true);
            InputControl.lockControls = true;
        }
        else if(WeaponBehavior.enemiesKillCounter==GameConstants.TARGET_KILLS_MISSION_LEVEL_6 && MenuController.CurrentLevel==6)
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "做得好";
                textOutOfAmmo[1].GetComponent<Text>().text = "做得好";

            }
            else
            {
                textOutOfAmmo[0].GetComponent<Text>().text = "WELLDONE";
                textOutOfAmmo[1].GetComponent<Text>().text = "WELLDONE";
            }
            textOutOfAmmo[0].SetActive(true);
            textOutOfAmmo[1].SetActive(true);
            if (!isMissionCompleteOccured)
            {
                Invoke("missionComplete", 2.0f);
                isMissionCompleteOccured = true;
            }

            guiControls[0].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControls[1].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv", true);
            InputControl.lockControls = true;
        }





        // CHECK FOR MISSION COMPLETE
        if (isMissionComplete)
        {
            // Creates one fade clone per completion, fading to black over 5 seconds, and destroys
            // it after 1 second. MissionCompleteDialog destroys it as well.
            if (!isFadeIn)
            {

                isFadeIn =true;
                fadeIn = Instantiate(llf, transform.position, transform.rotation);
               fadeIn.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 5.0f, false);
                Destroy(fadeIn, 1);
            }
            // Queued only once, because the flag is cleared right after. At a timeScale of 1 the
            // dialog appears 0.85 seconds later.
            Invoke("MissionCompleteDialog", 0.85f);
            isMissionComplete = false;
            mainPanel[0].SetActive(false);
            mainPanel[1].SetActive(false);
            GetComponent<AudioSource>().Pause();
            isGameRunningStatus = false;
        }

        // HEALTH BAR DETAILS
        health = fpsp.GetComponent<FPSPlayer>().hitPoints;
        // While the player is alive and has ammo, the health sprite tracks hitPoints. Otherwise
        // the failure branch below runs.
        if (health > 0 && !outOfAmmos && !isMissionComplete)
        {
			// (int)health / 100 picks the sprite. For example, 450 gives index 4, 900 gives 9 and
			// 99 gives 0. Above 900, such as the 1000 set by a health purchase, the sprite is left
			// unchanged until health drops to 900.
			if (health <= 900.0f) 
			{
					currenthealth[0].GetComponent<Image> ().sprite = playerHealthSprites [(int)health / 100];
                    currenthealth[1].GetComponent<Image>().sprite = playerHealthSprites[(int)health / 100];
			}
		}
        else
        {
			// Runs on every frame while dead or out of ammo. The message chosen depends on whether
			// outOfAmmos is set.
			healthbar [0].SetActive (false);
			healthbar [1].SetActive (false);
            if (outOfAmmos)
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    textOutOfAmmo[0].GetComponent<Text>().text = "弹尽粮绝";
                    textOutOfAmmo[1].GetComponent<Text>().text = "弹尽粮绝";
                }
                else
                {
                    textOutOfAmmo[0].GetComponent<Text>().text = "OUT OF AMMO";
                    textOutOfAmmo[1].GetComponent<Text>().text = "OUT OF AMMO";
                }

            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    textOutOfAmmo[0].GetComponent<Text>().text = "你死了";
                    textOutOfAmmo[1].GetComponent<Text>().text = "你死了";
                }
                else
                {
                    textOutOfAmmo[0].GetComponent<Text>().text = "YOU DIED";
                    textOutOfAmmo[1].GetComponent<Text>().text = "YOU DIED";
                }
            }
            textOutOfAmmo[0].SetActive(true);
            textOutOfAmmo[1].SetActive(true);
            // A new missionfailed is queued on each of these frames. The once flag in
            // missionfailed makes only the first one act, and revive cancels those still pending.
            Invoke("missionfailed", 2.0f);
            // Turns off the weapons object, so no weapon can be used after death or after running
            // out.
            playerWeaponsScript.gameObject.SetActive(false);
            Invoke("animatorcontrols", 0.0f);
            
            guiControls[0].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControls[1].GetComponent<Animator>().SetBool("conrolsactive", true);
            guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv", true);
            shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", false);
            InputControl.lockControls = true;
            // Only the first failure frame creates a fade clone. Unlike the completion fade, it
            // has no timed destroy; MissionFailedDialog or revive destroys it.
            if (!isFadeIn)
            {
                fadeIn = Instantiate(llf, transform.position, transform.rotation);
                fadeIn.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 5.0f, false);
                isFadeIn = true;

            }
        }
        // DIALOG BOX OPTIONS
        if (isMissionFailed)
        {
            // Repeats on every frame while the flag is set. onRestartBtnClick clears the flag when
            // MissionFailedDialog first runs.
            mainPanel[0].SetActive(false);
            mainPanel[1].SetActive(false);
            GetComponent<AudioSource>().Pause();
            isGameRunningStatus = false;
            // Queued again on each frame until the flag clears. The later queued calls still run,
            // but isnextbtn keeps them from restarting a second time.
            Invoke("MissionFailedDialog", 0.85f);
        }
        // ADS WHILE PAUSE
        if (isGamePause && !isMissionFailed && !isMissionComplete)
        {
            // Keeps the controls locked for the whole pause. The ad requests go out once per pause
            // and are re-armed by resume.
            InputControl.lockControls = true;
            if (!isPauseAds)
            {
                isPauseAds = true;
               
                    AdsManager.Instance.showBanner();
					AdsManager.Instance.showHeyzapUnity();
                    AdsManager.Instance.showBanner2();
            }
        }
        // Starts the health purchase button animators at 200 or less, including 0, and stops them
        // above that.
        if (health <= 200)
        {
            healthpurchaseBtn[0].GetComponent<Animator>().enabled = true;
            healthpurchaseBtn[1].GetComponent<Animator>().enabled = true;
        }

        else
        {
            healthpurchaseBtn[0].GetComponent<Animator>().enabled = false;
            healthpurchaseBtn[1].GetComponent<Animator>().enabled = false;

        }
        // The Aim child of each of the six used slots is hidden during the reload prompt, at
        // mission end or failure, and while reloading. Otherwise all six are shown.
        if (PlayerMovement.isReloadGunText || isMissionComplete || isMissionFailed)
        {

            playerWeaponsScript.weaponOrder[2].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);

            playerWeaponsScript.weaponOrder[3].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);

            playerWeaponsScript.weaponOrder[4].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);
            playerWeaponsScript.weaponOrder[5].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);
            playerWeaponsScript.weaponOrder[6].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);

            playerWeaponsScript.weaponOrder[8].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);
        }
        else if (iss.reloading)
        {
            playerWeaponsScript.weaponOrder[2].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);

            playerWeaponsScript.weaponOrder[3].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);

            playerWeaponsScript.weaponOrder[4].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);
            playerWeaponsScript.weaponOrder[5].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);
            playerWeaponsScript.weaponOrder[6].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);

            playerWeaponsScript.weaponOrder[8].gameObject.transform.FindChild("Aim").gameObject.SetActive(false);
        }
        else
        {
            playerWeaponsScript.weaponOrder[2].gameObject.transform.FindChild("Aim").gameObject.SetActive(true);

            playerWeaponsScript.weaponOrder[3].gameObject.transform.FindChild("Aim").gameObject.SetActive(true);

            playerWeaponsScript.weaponOrder[4].gameObject.transform.FindChild("Aim").gameObject.SetActive(true);
            playerWeaponsScript.weaponOrder[5].gameObject.transform.FindChild("Aim").gameObject.SetActive(true);
            playerWeaponsScript.weaponOrder[6].gameObject.transform.FindChild("Aim").gameObject.SetActive(true);

            playerWeaponsScript.weaponOrder[8].gameObject.transform.FindChild("Aim").gameObject.SetActive(true);
        }
    }



    /// <summary>
    /// Ends the rotation snap started when a dialog or the pause panel opened.
    /// </summary>
    void roationTransformEnd()
    {
        guiDialogs.GetComponent<FollowCameraTransform>().isTransformRotation = false;
    }
    /// <summary>
    /// Turns the three control animators back on. The pause path turns them off.
    /// </summary>
    void animatorcontrols()
    {
        guiControls[0].GetComponent<Animator>().enabled = true;
        guiControls[1].GetComponent<Animator>().enabled = true;
        guiControlsbtns.GetComponent<Animator>().enabled = true;
    } 

 

   
        
    /// <summary>
    /// Each zero-second wait resumes on a later frame, so the loop lasts about 25 frames and
    /// changes no state.
    /// </summary>
    IEnumerator delayads()
    {
        int i = 0;
        while (i < 25)
        {

            yield return new WaitForSeconds(0.0f);
            i++;
        }
    }
    /// <summary>
    /// Alternates banners 0 and 1 at most once per second of real time, so a 0.1 timeScale does not
    /// slow it. After a swap at 10.0 seconds, calls before 11.0 change nothing.
    /// </summary>
    void bannerChangePause()
    {
        if (!fbBanners[0].activeInHierarchy && tempTimeForBannerPause + 1.0f < Time.realtimeSinceStartup)
        {
            fbBanners[1].SetActive(false);
            fbBanners[0].SetActive(true);
            tempTimeForBannerPause = Time.realtimeSinceStartup;
        }
        // The first check has just refreshed the stamp, so only one of the two swaps can happen
        // per call.
        if (!fbBanners[1].activeInHierarchy && tempTimeForBannerPause + 1.0f < Time.realtimeSinceStartup)
        {
            fbBanners[0].SetActive(false);
            fbBanners[1].SetActive(true);
            tempTimeForBannerPause = Time.realtimeSinceStartup;
        }
    }
    /// <summary>
    /// The same one-second real-time alternation as the pause banners, applied to banners 2 and 3.
    /// </summary>
    void bannerChangeComplete()
    {
        if (!fbBanners[2].activeInHierarchy && tempTimeForBannerComplete + 1.0f < Time.realtimeSinceStartup)
        {
            fbBanners[3].SetActive(false);
            fbBanners[2].SetActive(true);
            tempTimeForBannerComplete = Time.realtimeSinceStartup;
        }
        if (!fbBanners[3].activeInHierarchy && tempTimeForBannerComplete + 1.0f < Time.realtimeSinceStartup)
        {
            fbBanners[2].SetActive(false);
            fbBanners[3].SetActive(true);
            tempTimeForBannerComplete = Time.realtimeSinceStartup;
        }
    }
    /// <summary>
    /// The same one-second real-time alternation, applied to banners 4 and 5.
    /// </summary>
    void bannerChangeFailed()
    {
        if (!fbBanners[4].activeInHierarchy && tempTimeForBannerFailed + 1.0f < Time.realtimeSinceStartup)
        {
            fbBanners[5].SetActive(false);
            fbBanners[4].SetActive(true);
            tempTimeForBannerFailed = Time.realtimeSinceStartup;
        }
        if (!fbBanners[5].activeInHierarchy && tempTimeForBannerFailed + 1.0f < Time.realtimeSinceStartup)
        {
            fbBanners[4].SetActive(false);
            fbBanners[5].SetActive(true);
            tempTimeForBannerFailed = Time.realtimeSinceStartup;
        }
    }
    /// <summary>
    /// Opens a fixed external page in the browser through Application.OpenURL.
    /// </summary>
    public void onFbBtnClick()
    {
        Application.OpenURL("https://www.facebook.com/samplestudio");
    }
    /// <summary>
    /// Invoked by Start 3 seconds after the scene begins.
    /// </summary>
    void enemieswave1act() {
        enemieswave1.SetActive(true);
    }
    /// <summary>
    /// Sets the pause flag only, with no panels. Update then locks the controls and requests the
    /// pause ads.
    /// </summary>
    void gamepause()
    {
        isGamePause = true;
    }
    /// <summary>
    /// Invoked 2 seconds after the kill target is reached. Update consumes the flag on its next
    /// frame.
    /// </summary>
    void missionComplete()
    {
        isMissionComplete = true;
        mymission_comp = true;
    }
   
    /// <summary>
    /// Sets the static zoomActive flag, which Start clears.
    /// </summary>
    void activezoomBtn()
    {
        zoomActive = true;
    }

    /// <summary>
    /// Shows the completion panel and pays the level's reward. It then moves on by itself:
    /// onNextBtnClick for levels 1 to 5 or onMenuBtnClick for level 6, followed by the weapon
    /// unlock and the load of build index 8 for levels 1 to 5.
    /// </summary>
    void MissionCompleteDialog()
    {
        fpsWeapons.SetActive(false);
        guiDialogs.GetComponent<FollowCameraTransform>().enabled = true;
        // Turns the dialog's rotation snap on for 0.1 seconds, once per opening.
        if (checkforRotationTransform)
        {
            guiDialogs.GetComponent<FollowCameraTransform>().isTransformRotation = true;
            Invoke("roationTransformEnd", 0.1f);
            checkforRotationTransform = false;
        }
        // Removes the fade clone now, before its 1-second timer, so the panel is not covered.
        Destroy(fadeIn, 0.0f);
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            missionCompletePanelChinese.SetActive(true);
        }
        else
        {
            missionCompletePanel.SetActive(true);
        }
        // A reward is paid only when the scene's build index is the level number plus one. For
        // example, level 3 in build index 4 adds 5000. isAddCash keeps it to once per scene
        // instance.
        if (MenuController.CurrentLevel == 1 && Application.loadedLevel == 2)
        {
            if (!isAddCash)
            {
                PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins")+2000);
                isAddCash = true;
            }
            // Writes the flag that unlocks the next mission, and skips the write if it is already
            // 1.
            if (PlayerPrefs.GetInt("Mission2ActivationStatus") != 1)
            {
                PlayerPrefs.SetInt("Mission2ActivationStatus", 1);
            }
            // The automatic navigation call resets the statics. isnextbtn and the handler's own
            // guard keep it to one call.
            if (!isnextbtn)
            {
                onNextBtnClick();
                isnextbtn = true;
            }
        }
        else if (MenuController.CurrentLevel == 2 && Application.loadedLevel == 3)
        {
            if (!isAddCash)
            {
                PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + 3000);
                isAddCash = true;
            }
            if (PlayerPrefs.GetInt("Mission3ActivationStatus") != 1)
            {
                PlayerPrefs.SetInt("Mission3ActivationStatus", 1);
            }
            if (!isnextbtn)
            {
                onNextBtnClick();
                isnextbtn = true;
            }
        }
        else if (MenuController.CurrentLevel == 3 && Application.loadedLevel == 4)
        {
            if (!isAddCash)
            {
                PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + 5000);
                isAddCash = true;
            }
            if (PlayerPrefs.GetInt("Mission4ActivationStatus") != 1)
            {
                PlayerPrefs.SetInt("Mission4ActivationStatus", 1);
            }
            if (!isnextbtn)
            {
                onNextBtnClick();
                isnextbtn = true;
            }
        }
        else if (MenuController.CurrentLevel == 4 && Application.loadedLevel == 5)
        {
            if (!isAddCash)
            {
                PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + 6000);
                isAddCash = true;
            }
            if (!isnextbtn)
            {
                onNextBtnClick();
                isnextbtn = true;
            }
            if (PlayerPrefs.GetInt("Mission5ActivationStatus") != 1)
            {
                PlayerPrefs.SetInt("Mission5ActivationStatus", 1);
            }
        }
        else if (MenuController.CurrentLevel == 5 && Application.loadedLevel == 6)
        {
            if (!isAddCash)
            {
                PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + 7000);
                isAddCash = true;
            }
            if (!isnextbtn)
            {
                onNextBtnClick();
                isnextbtn = true;
            }
            if (PlayerPrefs.GetInt("Mission6ActivationStatus") != 1)
            {
                PlayerPrefs.SetInt("Mission6ActivationStatus", 1);
            }

        }
        else if(MenuController.CurrentLevel == 6 && Application.loadedLevel==7)
        {
            if (!isAddCash)
            {
                PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + 8000);
                isAddCash = true;
            }
            // Level 6 has no next mission here: it pays 8000 and returns to the menu at build
            // index 1. The weapon chain below has no level 6 case.
            if (!isnextbtn)
            {
                onMenuBtnClick();
                isnextbtn = true;
            }
        }


       
        // Tells the next Start to apply the per-level starting weapon once.
        PlayerPrefs.SetInt("missionsWeapon", 1);
        // Levels 1 to 5 start loading build index 8, set the next selection and unlock key, and
        // take slot 2 away. Level 1 gives AK47 with code 2, level 2 MP5 with code 3, level 3 M4
        // with code 4, level 4 M4 with code 3, level 5 ShotGun with code 5.
        if (MenuController.CurrentLevel == 1)
        {

            asyncLoadingOperation = SceneManager.LoadSceneAsync(8);
            MenuController.selectedWeapon = 2;
            PlayerPrefs.SetInt("AK47unlocked", 1);
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        else if (MenuController.CurrentLevel ==2)
        {
            asyncLoadingOperation = SceneManager.LoadSceneAsync(8);
            PlayerPrefs.SetInt("MP5unlocked", 1);
            MenuController.selectedWeapon = 3;
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        else if (MenuController.CurrentLevel == 3)
        {
            asyncLoadingOperation = SceneManager.LoadSceneAsync(8);
            PlayerPrefs.SetInt("M4unlocked", 1);
            MenuController.selectedWeapon = 4;
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        else if (MenuController.CurrentLevel == 4)
        {
            MenuController.selectedWeapon = 3;
            asyncLoadingOperation = SceneManager.LoadSceneAsync(8);
            PlayerPrefs.SetInt("M4unlocked", 1);
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        else if (MenuController.CurrentLevel == 5)
        {
            asyncLoadingOperation = SceneManager.LoadSceneAsync(8);
            PlayerPrefs.SetInt("ShotGununlocked", 1);
            MenuController.selectedWeapon = 5;
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        // Slows time to 0.1 behind the dialog. The per-level Start resets it to 1.
        Invoke("timescale", 0.15f);
        crossHair.SetActive(false);

    }
    /// <summary>
    /// Queued on every failure frame. The once flag makes only the first call set the failed flags
    /// until revive re-arms it.
    /// </summary>
    void missionfailed()
    {
        if (once)
        {
            once = false;

            isMissionFailed = true;
            mymission_fail = true;
        }
    }
    /// <summary>
    /// Brings the player back: health is set to 900, the weapons and health bars return, the
    /// messages clear, the controls unlock and the music follows its pref. The pending failure
    /// calls and the fade are cleared, so a later death runs the full failure path again.
    /// </summary>
    public void revive()
    {
        // 900 is the highest value the sprite check accepts. (int)900 / 100 picks sprite index 9.
        fpsp.hitPoints =900f;
        playerWeaponsScript.gameObject.SetActive(true);
        guiControls[0].GetComponent<Animator>().SetBool("conrolsactive", false);
        guiControls[1].GetComponent<Animator>().SetBool("conrolsactive", false);
        guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv", false);
        shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", true);
        health = fpsp.GetComponent<FPSPlayer>().hitPoints;
        print("sprite value: " + ((int)health / 100));
        currenthealth[0].GetComponent<Image>().sprite = playerHealthSprites[(int)health / 100];
        currenthealth[1].GetComponent<Image>().sprite = playerHealthSprites[(int)health / 100];
        healthbar[0].SetActive(true);
        healthbar[1].SetActive(true);
        textOutOfAmmo[0].GetComponent<Text>().text = "";
        textOutOfAmmo[1].GetComponent<Text>().text = "";
        InputControl.lockControls = false;
        if (PlayerPrefs.GetInt("musicstatus") == 1)
        {
            GetComponent<AudioSource>().Play();
        }

        else
        {
            GetComponent<AudioSource>().Stop();
        }
        // Re-arms missionfailed for a later death.
        once = true;
        // Drops the failure calls queued since the death and its fade, so a later death fades and fails again.
        CancelInvoke("missionfailed");
        // isFadeIn is cleared after the destroy, so the next death creates a fresh fade clone.
        Destroy(fadeIn, 0.0f);
        isFadeIn = false;
    }
    /// <summary>
    /// Shows the failure panel and restarts by itself through onRestartBtnClick. That call reloads
    /// the current scene if both entries of a pause pair are active, and loads build index 8
    /// otherwise. The statics it resets end the per-frame failure handling.
    /// </summary>
    void MissionFailedDialog()
    {
        fpsWeapons.SetActive(false);
        guiDialogs.GetComponent<FollowCameraTransform>().enabled = true;
        if (checkforRotationTransform)
        {
            guiDialogs.GetComponent<FollowCameraTransform>().isTransformRotation = true;
            Invoke("roationTransformEnd", 0.1f);
            checkforRotationTransform = false;
        }
        // Makes the next Start apply the per-level starting weapon, as on completion.
        PlayerPrefs.SetInt("missionsWeapon", 1);
        Destroy(fadeIn, 0.0f);
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            missionFailedPanelChinese.SetActive(true);
        }
        else
        {
            missionFailedPanel.SetActive(true);
        }
        if (!isnextbtn)
        {
            onRestartBtnClick();
            isnextbtn = true;
        }
        // Sets the selection kept for the next attempt: level 2 gives 2, level 3 gives 3, level 4
        // gives 4, level 5 gives 4, level 6 gives 5. Level 1 keeps the current value. Slot 2 is
        // taken away in each case.
        if (MenuController.CurrentLevel == 2)
        {
            MenuController.selectedWeapon = 2;
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        if (MenuController.CurrentLevel == 3)
        {
            MenuController.selectedWeapon = 3;
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        if (MenuController.CurrentLevel == 4)
        {
            MenuController.selectedWeapon = 4;
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        if (MenuController.CurrentLevel == 5)
        {
            MenuController.selectedWeapon = 4;
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        if (MenuController.CurrentLevel == 6)
        {
            MenuController.selectedWeapon = 5;
            if (playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon)
            {
                playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            }
        }
        // Slows time to 0.1 after 0.15 seconds, behind the failure panel.
        Invoke("timescale", 0.15f);
        crossHair.SetActive(false);


    }
    /// <summary>
    /// Invoked with a delay by the pause, completion and failure paths. Start and the resume and
    /// navigation handlers set the scale back to 1.
    /// </summary>
    void timescale()
    {
        Time.timeScale = 0.1f;
    }

    /// <summary>
    /// Sets the only flag this method touches.
    /// </summary>
    public void ActivateButtons()
    {
        areControlsAllowedd = true;
    }

    /// <summary>
    /// The button pause shows the pause panels of the device's language but does not schedule the
    /// time slowdown or lock the weapon camera the way the Escape pause does. The ads and control lock are still
    /// applied by Update, because isGamePause is set.
    /// </summary>
    public void onPauseBtnClick()
    {
        mainPanel[0].SetActive(false);
        mainPanel[1].SetActive(false);
        isGamePause = true;
        isGameRunningStatus = false;
        if (PlayerPrefs.GetInt("soundstatus") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
        }
        GetComponent<AudioSource>().Pause();
        if (Application.systemLanguage == SystemLanguage.Chinese|| Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            pausePanelch[0].SetActive(true);
            pausePanelch[1].SetActive(true);
        }
        else
        {
            pausePaneleng[0].SetActive(true);
            pausePaneleng[1].SetActive(true);
        }
        // Pauses the animation state through the static AnimationController flag.
        AnimationController.isPause = true;
        crossHair.SetActive(false);


    }
    /// <summary>
    /// Shared guard for onMenuBtnClick, onNextBtnClick and onRestartBtnClick. The first of them to
    /// run sets it, and the others do nothing until Start clears it in the next scene, so a double
    /// tap or a button press after an automatic call cannot run the reset and load twice.
    /// </summary>
    bool isbtnclicked;

    /// <summary>
    /// Starts loading build index 1 and clears the statics the mission logic reads.
    /// </summary>
    public void onMenuBtnClick()
    {
        if (!isbtnclicked) 
        {
            reviveCounter = 0;
            // Application.LoadLevelAsync loads by build index. The returned operation drives the
            // loading sliders in Update.
            asyncLoadingOperation = Application.LoadLevelAsync(1);
            WeaponBehavior.enemiesKillCounter = 0;
            isGamePause = false;
            isMissionFailed = false;
            isMissionComplete = false;
            outOfAmmos = false;
            PlayerMovement.isEnemyScndWave = false;
            GroundEnemiesActivation.GroundEnemiesIndex = -1;
            GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
            if (PlayerPrefs.GetInt("soundstatus") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
            }
            InputControl.lockControls = false;
            isbtnclicked = true;
            crossHair.SetActive(true);
            AdsManager.Instance.hideBanner();
            AdsManager.Instance.HideBanner2();
        }
    }
    /// <summary>
    /// Like the Escape resume, this button hides the pause panels of both languages.
    /// </summary>
    public void onResumeBtnClick()
    {
       
        // Hides the pause banners first, then undoes every step of the pause.
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideBanner2();
        // Sets normal time again, ending the 0.1 slowdown that the pause scheduled.
        Time.timeScale = 1.0f;
        cursorCanvas.SetActive(false);
        fpsWeapons.SetActive(true);
        pausePanel.SetActive(false);
        pausePanelChinese.SetActive(false);
        pausePanelch[0].SetActive(false);
        pausePanelch[1].SetActive(false);
        pausePaneleng[0].SetActive(false);
        pausePaneleng[1].SetActive(false);
        guiDialogs.GetComponent<FollowCameraTransform>().enabled = false;
        checkforRotationTransform = true;
        // With the reload prompt up, the main panel is left hidden and lockControls stays set.
        if (!PlayerMovement.isReloadGunText)
        {
            mainPanel[0].SetActive(true);
            mainPanel[1].SetActive(true);
            InputControl.lockControls = false;
        }

        isGamePause = false;
        isGameRunningStatus = true;
        isPauseAds = false;
        AnimationController.isPause = false;
        print(AnimationController.isPause);
        // Re-enables the VRCamera that the Escape pause disabled.
        fpsWeapons.transform.root.GetComponent<VRCamera>().enabled = true;
        print("before hide");
        print("before shop");
        // Unlike the Escape resume, this path also sets the shop button bool.
        shopBtn.GetComponent<Animator>().SetBool("GunChangerBtnActive", true);
        print("before musicstatus");
        if (PlayerPrefs.GetInt("musicstatus") == 1)
        {
            GetComponent<AudioSource>().Play();
        }
        print("before soundstatus");
        if (PlayerPrefs.GetInt("soundstatus") == 1)
        {
            soundManager.enabled = true;
        }
        print("before soundstatus 2");
        // The click sound plays after the music restarts, on the same AudioSource.
        if (PlayerPrefs.GetInt("soundstatus") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
        }
        crossHair.SetActive(true);

    }
    /// <summary>
    /// Clears the mission statics and takes away slot 2, but starts no load itself. In
    /// MissionCompleteDialog the load of build index 8 follows this call.
    /// </summary>
    public void onNextBtnClick()
    {
        if (!isbtnclicked)
        {
            // Sets normal time. MissionCompleteDialog still schedules the 0.1 slowdown afterwards.
            Time.timeScale = 1.0f;
            playerWeaponsScript.weaponOrder[2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
            WeaponBehavior.enemiesKillCounter = 0;
            isGamePause = false;
            isMissionFailed = false;
            isMissionComplete = false;
            PlayerMovement.isEnemyScndWave = false;
            InputControl.lockControls = false;
            GroundEnemiesActivation.GroundEnemiesIndex = -1;
            GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
            // Set for other classes to read. The next Start clears it.
            isNextMission = true;
            isbtnclicked = true;
            crossHair.SetActive(true);
        }

    }

    /// <summary>
    /// Restarts the mission. With both entries of a pause pair active, the current build index
    /// reloads. Otherwise, as from the failure dialog, build index 8 loads.
    /// </summary>
    public void onRestartBtnClick()
    {
        if (!isbtnclicked)
        {
            reviveCounter = 0;
            Time.timeScale = 1.0f;
            // The check needs both entries of a pair active, so a single active entry counts as
            // not paused.
            if ((pausePaneleng[0].activeInHierarchy && pausePaneleng[1].activeInHierarchy) ||( pausePanelch[0].activeInHierarchy && pausePanelch[1].activeInHierarchy))
            {
                asyncLoadingOperation = Application.LoadLevelAsync(Application.loadedLevel);
            }
            else
            {
                asyncLoadingOperation = SceneManager.LoadSceneAsync(8);
            }
            WeaponBehavior.enemiesKillCounter = 0;
            isGamePause = false;
            isMissionFailed = false;
            isMissionComplete = false;
            outOfAmmos = false;
            PlayerMovement.isEnemyScndWave = false;
            InputControl.lockControls = false;
            GroundEnemiesActivation.GroundEnemiesIndex = -1;
            GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
            isbtnclicked = true;
            if (PlayerPrefs.GetInt("soundstatus") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
            }
            crossHair.SetActive(true);
            AdsManager.Instance.HideBanner2();
        }
    }
    /// <summary>
    /// Costs 1000 coins and sets hitPoints to 1000. With exactly 1000 coins the purchase works and
    /// leaves 0, and 2500 leaves 1500. With too few coins only the red message shows and nothing is
    /// deducted.
    /// </summary>
    public void onBuyHealthBtnClick()
    {
        if (PlayerPrefs.GetInt("totalCoins") >= 1000)
        {
            PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 1000);
            // 1000 is above the 900 limit of the sprite check, so the health sprite stays as it
            // was until health drops back.
            fpsp.GetComponent<FPSPlayer>().hitPoints = 1000;
            healthpurhaseText[0].SetActive(true);
            healthpurhaseText[1].SetActive(true);
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                healthpurhaseText[0].GetComponent<Text>().text = "健康恢复";
                healthpurhaseText[0].GetComponent<Text>().color=Color.green;
                healthpurhaseText[1].GetComponent<Text>().text = "健康恢复";
                healthpurhaseText[1].GetComponent<Text>().color = Color.green;
            }
            else
            {
                healthpurhaseText[0].GetComponent<Text>().text = "HEALTH RESTORED";
                healthpurhaseText[0].GetComponent<Text>().color = Color.green;
                healthpurhaseText[1].GetComponent<Text>().text = "HEALTH RESTORED";
                healthpurhaseText[1].GetComponent<Text>().color = Color.green;
            }
            coinsDeducted[0].SetActive(true);
            coinsDeducted[1].SetActive(true);
            // The messages hide after 4 seconds of scaled time. Each click queues its own hide
            // call.
            Invoke("healthhidetext", 4.0f);
        }
        else
        {
            healthpurhaseText[0].SetActive(true);
            healthpurhaseText[1].SetActive(true);
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                healthpurhaseText[0].GetComponent<Text>().text = "不足够的硬币";
                healthpurhaseText[0].GetComponent<Text>().color = Color.red;
                healthpurhaseText[1].GetComponent<Text>().text = "不足够的硬币";
                healthpurhaseText[1].GetComponent<Text>().color = Color.red;
            }
            else
            {
                healthpurhaseText[0].GetComponent<Text>().text = "NOT ENOUGH COINS";
                healthpurhaseText[0].GetComponent<Text>().color = Color.red;
                healthpurhaseText[1].GetComponent<Text>().text = "NOT ENOUGH COINS";
                healthpurhaseText[1].GetComponent<Text>().color = Color.red;
            }
            Invoke("healthhidetext", 4.0f);
        }
    }
    /// <summary>
    /// Hides both the message pair and the deduction pair. On a failed purchase the deduction pair
    /// is already hidden.
    /// </summary>
    void healthhidetext()
    {
        healthpurhaseText[0].SetActive(false);
        healthpurhaseText[1].SetActive(false);
        coinsDeducted[0].SetActive(false);
        coinsDeducted[1].SetActive(false);
    }
    /// <summary>
    /// Opens the store for the system language and locks the controls. The Escape handling then
    /// lets it be closed with backFromStorePanel.
    /// </summary>
    public void OnShopBtnClick()
    {
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            storePanelChinese.SetActive(true);
        }
        else
        {
            storePanel.SetActive(true);
        }
        
        if (PlayerPrefs.GetInt("soundstatus") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
        }
        isStore = true;
        // The lock also blocks the Escape pause while the store is open.
        InputControl.lockControls = true;
        
    }
    /// <summary>
    /// Closes both language variants and unlocks the controls.
    /// </summary>
    public void backFromStorePanel()
    {
        storePanel.SetActive(false);
        storePanelChinese.SetActive(false);
        isStore = false;
        InputControl.lockControls = false;
    }
    public void testingfpsBtn()
    {
    }


    
    /// <summary>
    /// Closes the store with the selection already made. Update then applies haveWeapon for the new
    /// code on its next frame.
    /// </summary>
    public void OnselectBtnClick()
    {
        storePanel.SetActive(false);
        storePanelChinese.SetActive(false);
        isWeaponSelection = false;
        isStore = false;
        InputControl.lockControls = false;
    }
  
    /// <summary>
    /// M1911 needs no unlock: it always sets code 1 and shows the select button.
    /// </summary>
    public void onM1911btnClick()
    {
        if (!isWeaponBtnsLock)
        {
            MenuController.selectedWeapon = 1;
            weaponIndex = 0;
            if (PlayerPrefs.GetInt("soundstatus") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
            }
            // Shows only preview 0, the M1911, and hides the rest.
            for (int i = 0; i < shopItems.Length; i++)
            {
                if (i == 0)
                {
                    shopItems[i].SetActive(true);
                }
                else
                {
                    shopItems[i].SetActive(false);
                }
            }
            accuracyGunsText.text = "50%";
            magzineGunsText.text = "10";
            relaodGunsText.text = "10";
            selectBtn.SetActive(true);
        }
    }
    /// <summary>
    /// If unlocked, selects code 2 at once. Otherwise it opens the purchase popup with the price
    /// 4000 and locks the other weapon buttons. In both cases the AK47 preview and stats are shown.
    /// </summary>
    public void onAK47btnClick()
    {
        if (!isWeaponBtnsLock)
        {
            // Clears the previous purchase result in both popups before showing this weapon.
            purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            weaponIndex = 1;
            // This check needs the value 1, while the buy button and the lock icons only check
            // that the key exists.
            if (PlayerPrefs.GetInt("AK47unlocked") == 1)
            {
                selectBtn.SetActive(true);
                MenuController.selectedWeapon = 2;

            }
            else
            {
                // Set before the popup opens. Until the cross button clears it, every weapon
                // button, this one included, does nothing.
                isWeaponBtnsLock = true;
                selectBtn.SetActive(false);
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.SetActive(true);
                }
                else
                {
                    purchasePopUp.SetActive(true);
                }
                // Both popups get the price text, although only the one for the system language is
                // shown.
                purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "4000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "4000";
            }
            if (PlayerPrefs.GetInt("soundstatus") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
            }
            for (int i = 0; i < shopItems.Length; i++)
            {
                if (i == 1)
                {
                    shopItems[i].SetActive(true);
                }
                else
                {
                    shopItems[i].SetActive(false);
                }
            }
            accuracyGunsText.text = "60%";
            magzineGunsText.text = "6";
            relaodGunsText.text = "15";

           
        }
        
    }
    /// <summary>
    /// MP5 is weaponIndex 4 with selection code 4 and price 6000. Its preview is shopItems index 3.
    /// </summary>
    public void onMP5btnClick()
    {
        if (!isWeaponBtnsLock)
        {
            purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            weaponIndex = 4;
            if (PlayerPrefs.GetInt("MP5unlocked") == 1)
            {
                selectBtn.SetActive(true);
                MenuController.selectedWeapon = 4;

            }
            else
            {
                isWeaponBtnsLock = true;
                selectBtn.SetActive(false);
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.SetActive(true);
                }
                else
                {
                    purchasePopUp.SetActive(true);
                }
                purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "6000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "6000";
            }
            if (PlayerPrefs.GetInt("soundstatus") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
            }
            for (int i = 0; i < shopItems.Length; i++)
            {
                if (i == 3)
                {
                    shopItems[i].SetActive(true);
                }
                else
                {
                    shopItems[i].SetActive(false);
                }
            }
            accuracyGunsText.text = "80%";
            magzineGunsText.text = "10";
            relaodGunsText.text = "10";
            
        }
    }
    /// <summary>
    /// ShotGun is weaponIndex 5 with selection code 5 and price 10000. Its preview is shopItems
    /// index 4.
    /// </summary>
    public void onShotGunbtnClick()
    {
        if (!isWeaponBtnsLock)
        {
            purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            weaponIndex = 5;
            if (PlayerPrefs.GetInt("ShotGununlocked") == 1)
            {
                selectBtn.SetActive(true);
                MenuController.selectedWeapon = 5;

            }
            else
            {
                isWeaponBtnsLock = true;
                selectBtn.SetActive(false);
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.SetActive(true);
                }
                else
                {
                    purchasePopUp.SetActive(true);
                }
                purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "10000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "10000";
            }
            if (PlayerPrefs.GetInt("soundstatus") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
            }
            for (int i = 0; i < shopItems.Length; i++)
            {
                if (i == 4)
                {
                    shopItems[i].SetActive(true);
                }
                else
                {
                    shopItems[i].SetActive(false);
                }
            }
            accuracyGunsText.text = "90%";
            magzineGunsText.text = "10";
            relaodGunsText.text = "6";
            
        }
    }
    /// <summary>
    /// SnipperGun is weaponIndex 3 with selection code 6 and price 7000. Its preview is shopItems
    /// index 5.
    /// </summary>
    public void onSinpperGunbtnClick()
    {
        if (!isWeaponBtnsLock)
        {
            purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            weaponIndex = 3;
            if (PlayerPrefs.GetInt("SnipperGununlocked") == 1)
            {
                selectBtn.SetActive(true);
                MenuController.selectedWeapon = 6;

            }
            else
            {
                isWeaponBtnsLock = true;
                selectBtn.SetActive(false);
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.SetActive(true);
                }
                else
                {
                    purchasePopUp.SetActive(true);
                }
                purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "7000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "7000";
            }
            if (PlayerPrefs.GetInt("soundstatus") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
            }
            for (int i = 0; i < shopItems.Length; i++)
            {
                if (i == 5)
                {
                    shopItems[i].SetActive(true);
                }
                else
                {
                    shopItems[i].SetActive(false);
                }
            }
            accuracyGunsText.text = "100%";
            magzineGunsText.text = "10";
            relaodGunsText.text = "10";
            
        }
    }
    /// <summary>
    /// M4 is weaponIndex 2 with selection code 3 and price 5000. Its preview is shopItems index 2.
    /// The button lock is set after the popup opens, with the same result as the other buttons.
    /// </summary>
    public void onM4btnClick()
    {
        if (!isWeaponBtnsLock)
        {
            weaponIndex = 2;
            purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            if (PlayerPrefs.GetInt("M4unlocked") == 1)
            {
                selectBtn.SetActive(true);
                MenuController.selectedWeapon = 3;

            }
            else
            {
                selectBtn.SetActive(false);
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.SetActive(true);
                }
                else
                {
                    purchasePopUp.SetActive(true);
                }
                purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "5000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "5000";
                isWeaponBtnsLock = true;
            }
            if (PlayerPrefs.GetInt("soundstatus") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2);
            }
            for (int i = 0; i < shopItems.Length; i++)
            {
                if (i == 2)
                {
                    shopItems[i].SetActive(true);
                }
                else
                {
                    shopItems[i].SetActive(false);
                }
            }
            accuracyGunsText.text = "70%";
            magzineGunsText.text = "10";
            relaodGunsText.text = "10";
           
        }
    }
    /// <summary>
    /// Closes both popups and frees the weapon buttons. Only the English message text is cleared
    /// here; the weapon buttons clear both.
    /// </summary>
    public void onPurchasePopUpCrossBtnClick()
    {
        purchasePopUp.SetActive(false);
        purchasePopUpChinese.SetActive(false);
        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
        isWeaponBtnsLock = false;
    }
    /// <summary>
    /// Buys the weapon picked last by weaponIndex. weaponIndex 0, the M1911, matches no branch. A
    /// purchase happens only when the unlock key is absent and the coins cover the price. The popup
    /// stays open afterwards, showing the result.
    /// </summary>
    public void onPurchasePopUpBuyBtnClick()
    {
      
        if (weaponIndex == 1)
        {
            // An existing key with any value counts as owned, and then only the already-equipped
            // message is shown.
            if (!PlayerPrefs.HasKey("AK47unlocked"))
            {
                // For example, 4500 coins pay for the AK47 at 4000 and leave 500, while 3999 coins
                // show the not-enough-coins message and change nothing.
                if (PlayerPrefs.GetInt("totalCoins") >= 4000)
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }
                    

                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        weaponBtnsChinese[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
                    }
                    else
                    {
                        weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
                    }
                    // Saving the key unlocks the weapon for good. The selection code set below
                    // makes Update give the player slot 6 on the next frame.
                    PlayerPrefs.SetInt("AK47unlocked", 1);
                    selectBtn.SetActive(true);
                    MenuController.selectedWeapon = 2;
                    PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 4000);
                }
                else
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                }
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
                else
                {
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
                
            }
        }
        else if (weaponIndex == 2)
        {
            if (!PlayerPrefs.HasKey("M4unlocked"))
            {
                if (PlayerPrefs.GetInt("totalCoins") >= 5000)
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }


                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        weaponBtnsChinese[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
                    }
                    else
                    {
                        weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
                    }
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    PlayerPrefs.SetInt("M4unlocked", 1);
                    selectBtn.SetActive(true);
                    MenuController.selectedWeapon = 3;
                    PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 5000);
                }
                else
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                }
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
                else
                {
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
                
            }
        }
        else if (weaponIndex == 3)
        {
            if (!PlayerPrefs.HasKey("SnipperGununlocked"))
            {
                if (PlayerPrefs.GetInt("totalCoins") >= 7000)
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }


                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        weaponBtnsChinese[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
                    }
                    else
                    {
                        weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("SnipperGununlocked", 1);
                    selectBtn.SetActive(true);
                    MenuController.selectedWeapon = 6;
                    PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 7000);
                }
                else
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                }
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
                else
                {
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
                

            }
        }
        else if (weaponIndex == 4)
        {
            if (!PlayerPrefs.HasKey("MP5unlocked"))
            {
                if (PlayerPrefs.GetInt("totalCoins") >= 6000)
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }


                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        weaponBtnsChinese[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
                    }
                    else
                    {
                        weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("MP5unlocked", 1);
                    selectBtn.SetActive(true);
                    MenuController.selectedWeapon = 4;
                    PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 6000);
                }
                else
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                }
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
                else
                {
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
               
            }
        }
        else if (weaponIndex == 5)
        {
            if (!PlayerPrefs.HasKey("ShotGununlocked"))
            {
                if (PlayerPrefs.GetInt("totalCoins") >= 10000)
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }


                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        weaponBtnsChinese[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
                    }
                    else
                    {
                        weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
                    }
                    PlayerPrefs.SetInt("ShotGununlocked", 1);
                    selectBtn.SetActive(true);
                    MenuController.selectedWeapon = 5;
                    PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 10000);
                }
                else
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                    else
                    {
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                        purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                }
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                    purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
                else
                {
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                    purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
               
            }
        }

    }


}
