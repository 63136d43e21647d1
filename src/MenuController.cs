/*
 * Runs the main menu of a Unity scene. It shows and hides the main, settings, quit, mission,
 * store, purchase-popup and loading panels, and each exists twice: one set is used when the system
 * language is Chinese, ChineseSimplified or ChineseTraditional, the other in all other cases.
 * Persistent state lives in PlayerPrefs: the sound and music flags, per-mission activation flags,
 * weapon unlock keys and totalCoins. Start rebuilds the UI from that state, and Update polls
 * Escape every frame to close the topmost panel, refreshes the coin label and padlocks, and
 * animates loading. A run goes Play, then a mission button (sets CurrentLevel), then
 * StartMissionBtn (opens the store), then a weapon button (sets selectedWeapon or opens the
 * purchase popup), then SelectMissionBtn, which loads the level scene asynchronously.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Net.NetworkInformation;


public class MenuController : MonoBehaviour {

    /// <summary>
    /// Every English panel here has a Chinese twin declared further down. Handlers usually hide
    /// both twins, or show only the one that matches the system language, so a language change
    /// never leaves both visible.
    /// </summary>
    public GameObject SettingsPanel;
    public GameObject QuitPanel;
    public GameObject MissionPanel;
    public GameObject StorePanel;
    /// <summary>
    /// Activated by SelectMissionBtn while the level scene loads asynchronously. Start hides it and
    /// its Chinese twin so a returning menu scene never opens on a stale loading view.
    /// </summary>
    public GameObject loadingscreen;
    public GameObject selectControlScreen;
    /// <summary>
    /// StartMissionBtn hides this and its Chinese twin every time the store is opened from the
    /// mission panel.
    /// </summary>
    public GameObject sorryscreen;
    public GameObject loadingscreenChinese;
    public GameObject sorryscreenChinese;
    
    /// <summary>
    /// Objects that make up the top-level menu. Start's loops index MainPanel and MainPanelChinese
    /// with the same counter, so the two arrays must have equal lengths or the shorter one throws.
    /// </summary>
    public GameObject[] MainPanel;
    /// <summary>
    /// Exactly one of each on/off pair is active at a time, mirroring the stored soundstatus (or
    /// musicstatus) of 1 for on and 0 for off.
    /// </summary>
    public GameObject soundONbtn;
    public GameObject soundOFFbtn;
    public GameObject musicONbtn;
    public GameObject musicOFFbtn;
    /// <summary>
    /// Index k is the button for mission k + 1. Entries 1 to 5 must have children named LockBtnM2
    /// to LockBtnM6, which Start hides once unlocked. Entry 0 carries an Animator that
    /// BackBtnFromMissionPanel re-enables.
    /// </summary>
    public GameObject[] missionBtns;
    /// <summary>
    /// missionWindows, missionObjectives and missionObjectivesChinese are parallel arrays indexed
    /// by mission number minus one. Loops run to missionWindows.Length and index all three, so the
    /// objective arrays must be at least as long.
    /// </summary>
    public GameObject[] missionWindows;
    public GameObject[] missionObjectives;
    /// <summary>
    /// One preview object per weapon; each weapon handler activates exactly one of them. The
    /// indices are M1911 0, AK47 1, M4 2, MP5 3, shotgun 4 and sniper 5.
    /// </summary>
    public GameObject[] shopItems;

    /// <summary>
    /// Index 0 is AK47, 1 is M4, 2 is MP5, 3 is the shotgun and 4 is the sniper. Each button needs
    /// a child named after its unlock key with "Lock" in place of "unlocked" (for example
    /// AK47Lock), which is hidden once the weapon is owned.
    /// </summary>
    public GameObject[] weaponBtns;
    public GameObject[] weaponBtnsChinese;
    /// <summary>
    /// Indexed by level number: the mission handlers loop i from 1 to 8, so both recommendation
    /// arrays need at least nine entries, and entry 0 is never touched.
    /// </summary>
    public GameObject[] recommendedWeapon;
    /// <summary>
    /// Entry k replaces the sprite of mission button k + 1, that is mission k + 2, once it unlocks.
    /// For example, Mission4ActivationStatus == 1 puts entry 2 on missionBtns[3].
    /// </summary>
    public Sprite[] missionBtnsUnlockedSprites;

    public GameObject startMissionBtn;
    /// <summary>
    /// Static, so it keeps its value when the menu scene is reloaded and other classes can read it.
    /// The mission handlers set it to 1 through 8. Start advances it by one after a completed
    /// mission, and SelectMissionBtn turns it into a scene build index.
    /// </summary>
    public static int CurrentLevel;
    public Text relaodGunsText;
    public Text magzineGunsText;
    public Text accuracyGunsText;
    /// <summary>
    /// Weapon id handed to gameplay: 1 M1911, 2 AK47, 3 M4, 4 MP5, 5 shotgun, 6 sniper. This
    /// numbering differs from weaponIndex, so keep the two straight when adding weapons.
    /// </summary>
    public static int selectedWeapon=1;
    public GameObject selectBtn;
    public AudioClip btnClickSound;
    public Slider loadingWindowSlider;
    public Slider loadingWindowSliderChinese;
    /// <summary>
    /// Stays null until SelectMissionBtn starts a load. Update only drives the sliders and the
    /// animated text while it is set.
    /// </summary>
    AsyncOperation asyncLoadingOperation;
    public Text loadingText;
    /// <summary>
    /// Five animation frames. Update steps loadingIndex through 0, 1, 2, 3, 4 and back to 0, one
    /// step per frame, and shows the matching string.
    /// </summary>
    private string[] loadingTextArr = {"Loading","Loading.","Loading..","Loading...","Loading...."};
    /// <summary>
    /// Set in Start right after scheduling startAD, so the schedule happens only once per component
    /// instance.
    /// </summary>
    private bool isStartUpAd;
    public GameObject purchasePopUp;
    /// <summary>
    /// Tells onPurchasePopUpBuyBtnClick which weapon the open popup is selling: 1 AK47, 2 M4, 3
    /// sniper, 4 MP5, 5 shotgun. 0 (M1911) matches no purchase branch.
    /// </summary>
    private int weaponIndex;
    public GameObject coinsBarText;
    public GameObject coinsBarTextChinese;
    /// <summary>
    /// True while a purchase popup is open. Every weapon handler starts with a check of this flag,
    /// so further weapon taps are ignored until onPurchasePopUpCrossBtnClick clears it.
    /// </summary>
    private bool isWeaponBtnsLock;
    /// <summary>
    /// Makes Start open the store for GamePlayManager.isShop only once per component instance.
    /// </summary>
    private bool isshopmenu;
    /// <summary>
    /// Makes SelectMissionBtn act once per scene load. Start resets it, and nothing else in the
    /// class clears it.
    /// </summary>
    private bool isSelectBtnPress;
    /// <summary>
    /// SelectMissionBtn sets isGyroSelect to true before every level load. The field is static so
    /// the gameplay scene can read it.
    /// </summary>
    public static bool isGyroSelect, isSwipeSelect;
    private bool ismenu;
    private bool ismissions;
    /// <summary>
    /// Set by StartMissionBtn when the store is reached from the mission panel. Escape closes the
    /// store only while this is true, and the quit-panel Escape branch only runs while it is false.
    /// It is cleared by MissionPanelHide and by the delayed isgunsfalse call.
    /// </summary>
    private bool isGuns;
    private AdsManager manager;
    private int loadingIndex;
    public GameObject SettingsPanelChinese;
    public GameObject QuitPanelChinese;
    public GameObject MissionPanelChinese;
    public GameObject StorePanelChinese;
    public GameObject purchasePopUpChinese;
    public GameObject[] MainPanelChinese;
    public GameObject[] missionObjectivesChinese;
    public GameObject[] recommendedWeaponChinese;
    public GameObject[] missionBtnsChinese;
    public GameObject soundONbtnChinese;
    public GameObject soundOFFbtnChinese;
    public GameObject musicONbtnChinese;
    public GameObject musicOFFbtnChinese;
    public GameObject splashScreen;
    void Start () {
        // WaitForSeconds in playEnum and every Invoke delay in this class run on scaled time, so a
        // timeScale of 0 carried over from a paused scene would freeze them.
        Time.timeScale = 1f;
        // Disables the screen-dim timeout while the menu is running.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        isSelectBtnPress = false;
        // Each MissionNActivationStatus of 1 unlocks button N - 1 by hiding its LockBtnMN child
        // and swapping in sprite N - 2. An absent key reads as 0, so a fresh install shows
        // missions 2 to 6 locked. The same pattern repeats for missions 3 to 6 below.
        if(PlayerPrefs.GetInt("Mission2ActivationStatus") == 1){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                missionBtnsChinese[1].transform.FindChild("LockBtnM2").gameObject.SetActive(false);
                missionBtnsChinese[1].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[0];
            }else{
                missionBtns[1].transform.FindChild("LockBtnM2").gameObject.SetActive(false);
                missionBtns[1].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[0];
            }
        }

        if(PlayerPrefs.GetInt("Mission3ActivationStatus") == 1){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                missionBtnsChinese[2].transform.FindChild("LockBtnM3").gameObject.SetActive(false);
                missionBtnsChinese[2].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[1];
            }else{
                missionBtns[2].transform.FindChild("LockBtnM3").gameObject.SetActive(false);
                missionBtns[2].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[1];    
            }
        }

        if(PlayerPrefs.GetInt("Mission4ActivationStatus") == 1){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                missionBtnsChinese[3].transform.FindChild("LockBtnM4").gameObject.SetActive(false);
                missionBtnsChinese[3].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[2];
            }else{
                missionBtns[3].transform.FindChild("LockBtnM4").gameObject.SetActive(false);
                missionBtns[3].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[2];
            }
        }

        if(PlayerPrefs.GetInt("Mission5ActivationStatus") == 1){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                missionBtnsChinese[4].transform.FindChild("LockBtnM5").gameObject.SetActive(false);
                missionBtnsChinese[4].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[3];
            }else{
                missionBtns[4].transform.FindChild("LockBtnM5").gameObject.SetActive(false);
                missionBtns[4].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[3];
            }
        }

        if(PlayerPrefs.GetInt("Mission6ActivationStatus") == 1){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                missionBtnsChinese[5].transform.FindChild("LockBtnM6").gameObject.SetActive(false);
                missionBtnsChinese[5].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[4];
            }else{
                missionBtns[5].transform.FindChild("LockBtnM6").gameObject.SetActive(false);
                missionBtns[5].GetComponent<Image>().sprite = missionBtnsUnlockedSprites[4];
            }
        }
       
        // On the first run the key is absent, so GetInt returns 0. Sound and music are then turned
        // on once, and the marker is set so later user choices survive every restart.
        if(PlayerPrefs.GetInt("frsttymgameisntallation")==0){
                 PlayerPrefs.SetInt("soundstatus",1);
                 PlayerPrefs.SetInt("musicstatus",1);
                 PlayerPrefs.SetInt("frsttymgameisntallation",1);
        }
        
        loadingscreen.SetActive(false);
        loadingscreenChinese.SetActive(false);
        // The pistol (id 1) is the default weapon each time the menu loads, until a weapon button
        // or purchase changes it.
        selectedWeapon = 1;

	    // Only the pair for the active language is toggled. The other language's pair keeps
	    // whatever state the scene was saved with, which is harmless because its panel is hidden.
	    if(PlayerPrefs.GetInt("soundstatus")==1){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                    soundONbtnChinese.SetActive(true);
                    soundOFFbtnChinese.SetActive(false);
            }else{
                    soundONbtn.SetActive(true);
                    soundOFFbtn.SetActive(false);
            }   
	    }else{
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                    soundONbtnChinese.SetActive(false);
                    soundOFFbtnChinese.SetActive(true);
            }else{
                    soundONbtn.SetActive(false);
                    soundOFFbtn.SetActive(true);
            }   
	    }

	    // The AudioSource on this object plays the looping music and also every button click
	    // through PlayOneShot. Music is started only if it is not already playing, so a source
	    // playing on awake is not restarted from the beginning.
	    if(PlayerPrefs.GetInt("musicstatus")==1){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                    musicONbtnChinese.SetActive(true);
                    musicOFFbtnChinese.SetActive(false);    
			}else{
                    musicONbtn.SetActive(true);
                    musicOFFbtn.SetActive(false);
			}
            if(!this.GetComponent<AudioSource>().isPlaying){
                this.GetComponent<AudioSource>().Play();
                	}	
	    }else{
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                    musicONbtnChinese.SetActive(false);
                    musicOFFbtnChinese.SetActive(true);
            }else{
                    musicONbtn.SetActive(false);
                    musicOFFbtn.SetActive(true);
            }
            // With music off the source is stopped. Click sounds still work later, because
            // PlayOneShot plays even on a stopped source.
            this.GetComponent<AudioSource>().Stop();    
	    }

		// Coming back from a finished mission, the next level is preselected. For example,
		// CurrentLevel 3 becomes 4, OnMission4BtnClick shows window 3, and the start button
		// depends on Mission4ActivationStatus. A value above 6 after the increment matches no
		// branch and leaves the panel without a selected window.
		if(GamePlayManager.isNextMission)
        {
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                    MissionPanelChinese.SetActive(true);
            }else{
			        MissionPanel.SetActive(true);
            }
            CurrentLevel++;
		 	if(CurrentLevel == 2){
		 		OnMission2BtnClick();	
		 	}else if(CurrentLevel == 3){
		 		OnMission3BtnClick();	
		 	}else if(CurrentLevel == 4){
		 		OnMission4BtnClick();	
		 	}else if(CurrentLevel == 5){
		 		OnMission5BtnClick();	
		 	}else if(CurrentLevel == 6){
		 		OnMission6BtnClick();	
		 	}
			
		}else if(!GamePlayManager.isShop){
			CurrentLevel = 1;
		}

	 	// A return with isShop set opens the store directly. Both mission panels are hidden
	 	// because the isNextMission branch above may have just opened one of them.
	 	if(GamePlayManager.isShop && !isshopmenu)
        {
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                    StorePanelChinese.SetActive(true);
            }else{
		 		    StorePanel.SetActive(true);
            }
            MissionPanel.SetActive(false);
            MissionPanelChinese.SetActive(false);
	        isshopmenu = true;
	    }
        
        if(!isStartUpAd){
            Invoke("startAD",0f);
            isStartUpAd = true;
        }
        
        // Shows the main-panel set for the current language and hides the other. Both arrays are
        // indexed by the same counter, as noted on MainPanel.
        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
            for (int i = 0; i < MainPanelChinese.Length; i++)
            {
                MainPanelChinese[i].SetActive(true);
                MainPanel[i].SetActive(false);
            }    
        }else{
            for (int i = 0; i < MainPanel.Length; i++)
            {
                MainPanel[i].SetActive(true);
                MainPanelChinese[i].SetActive(false);
            }   
        }


        AdsManager.Instance.showBanner();
	}
    
   
    
    void Update () {
        
        // Runs every frame, so a padlock disappears as soon as its key exists, including right
        // after a purchase. HasKey is used, so any stored value, even 0, counts as unlocked here.
        if(PlayerPrefs.HasKey("AK47unlocked")){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                weaponBtnsChinese[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
            }else{
                weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
            }   
        }
        if(PlayerPrefs.HasKey("M4unlocked")){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                weaponBtnsChinese[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
            }else{
                weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
            }   
        }
        if(PlayerPrefs.HasKey("SnipperGununlocked")){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                weaponBtnsChinese[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
            }else{
                weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
            }    
        }
        if(PlayerPrefs.HasKey("MP5unlocked")){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                weaponBtnsChinese[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
            }else{
                weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
            }
        }
        if(PlayerPrefs.HasKey("ShotGununlocked")){
            if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                weaponBtnsChinese[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
            }else{
                weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
            }
        }

        // The coin label is rebuilt from PlayerPrefs every frame. A purchase that deducts coins is
        // therefore reflected on the next frame without further code.
        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
            coinsBarTextChinese.GetComponent<Text>().text = ""+PlayerPrefs.GetInt("totalCoins");
        }else{
            coinsBarText.GetComponent<Text>().text = ""+PlayerPrefs.GetInt("totalCoins");
        }
		
		// Both sliders show the load progress (0 to 1). The text advances one frame per Update:
		// index 4 wraps to 0, otherwise it increments. Only the English loadingText is animated.
		if(asyncLoadingOperation != null){
			loadingWindowSlider.value = asyncLoadingOperation.progress;
            loadingWindowSliderChinese.value = asyncLoadingOperation.progress;
			if(loadingIndex != 4){
				loadingIndex++;
				loadingText.text = loadingTextArr[loadingIndex];
			}else{
				loadingIndex = 0;
				loadingText.text = loadingTextArr[loadingIndex];
			}

		}

        // The Escape checks below are separate ifs, not else-ifs, so their order matters: a single
        // press can reach more than one of them in the same frame. Hiding is done with Invoke, so
        // these panels stay active for the rest of this Update.
        if(SettingsPanel.activeInHierarchy || SettingsPanelChinese.activeInHierarchy)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Invoke("SettingsPanelHide",0f);

            }

        }
		// Escape on the mission panel returns to the main menu. ismissions is cleared 0.1 s after
		// the panel is hidden.
		if(MissionPanel.activeInHierarchy || MissionPanelChinese.activeInHierarchy)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Invoke("MissionPanelHide",0f);
				Invoke("ismissionsfalse",0.1f);

            }

        }
		// With the purchase popup open this block does nothing, and the popup block below closes
		// only the popup. One Escape press therefore removes one layer. Without isGuns the store
		// ignores Escape.
		if(StorePanel.activeInHierarchy || StorePanelChinese.activeInHierarchy)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
				if (!purchasePopUp.activeInHierarchy && !purchasePopUpChinese.activeInHierarchy && isGuns)
                {
                    Invoke("gunspanelhide",0f);
					Invoke("isgunsfalse",0.1f);
				}
            }

        }
		// Closing through the cross handler also clears the popup message and releases
		// isWeaponBtnsLock, so the weapon buttons respond again.
		if(purchasePopUp.activeInHierarchy || purchasePopUpChinese.activeInHierarchy)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
              onPurchasePopUpCrossBtnClick();

            }

        }

        // When no panel is open, Escape opens the quit panel. Outside the editor it first calls
        // two AdsManager display methods, then pauses the music, which the close path later
        // resumes.
        if(!SettingsPanel.activeInHierarchy && !SettingsPanelChinese.activeInHierarchy && !QuitPanel.activeInHierarchy && !QuitPanelChinese.activeInHierarchy  && !MissionPanel.activeInHierarchy && !MissionPanelChinese.activeInHierarchy && !StorePanel.activeInHierarchy && !StorePanelChinese.activeInHierarchy && !selectControlScreen.activeInHierarchy)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {

                if(!Application.isEditor){
                    AdsManager.Instance.showHeyzapUnity();
                    AdsManager.Instance.showBanner2();
                }
              
                this.GetComponent<AudioSource>().Pause();
                
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                    QuitPanelChinese.SetActive(true);
                }else{
                    QuitPanel.SetActive(true);   
                }
                
                // The loop runs one step past the array and returns from Update at i == Length.
                // That return is required: otherwise the quit-close block below would see the
                // panel just opened and the same Escape press, and close it again in this frame.
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        for (int i = 0; i <= MainPanelChinese.Length; i++)
                        {
                            if(i == MainPanelChinese.Length){
                                return;
                            }
                            MainPanelChinese[i].SetActive(false);
                        }
                }else{
                        for (int i = 0; i <= MainPanel.Length; i++)
                        {
                            if(i == MainPanel.Length){
                                return;
                            }
                            MainPanel[i].SetActive(false);
                        }
                }
            }
        }
        
        // Escape while the quit panel is up (and no store or settings panel) dismisses it. This
        // repeats onQuitNoBtnClick without the click sound.
        if(!SettingsPanel.activeInHierarchy && !SettingsPanelChinese.activeInHierarchy && !MissionPanel.activeInHierarchy)
        {
            if(!StorePanel.activeInHierarchy && !StorePanelChinese.activeInHierarchy)
            {
                if(QuitPanel.activeInHierarchy || QuitPanelChinese.activeInHierarchy)
                {
                    if(Input.GetKeyDown(KeyCode.Escape)&& !selectControlScreen.activeInHierarchy)
                    {
						if (!isGuns)
                        {
                        Time.timeScale = 1;
                        QuitPanel.SetActive(false);
                        QuitPanelChinese.SetActive(false);
						// Music resumes only if the user has it on and it is not already playing.
						// The pause above kept its position, so Play continues from there.
						if(PlayerPrefs.GetInt("musicstatus") == 1 && !this.GetComponent<AudioSource>().isPlaying)
							this.GetComponent<AudioSource>().Play();

                        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                                for (int i = 0; i < MainPanelChinese.Length; i++)
                                {
                                    MainPanelChinese[i].SetActive(true);

                                }
                        }else{
                                for (int i = 0; i < MainPanel.Length; i++)
                                {
                                    MainPanel[i].SetActive(true);
                                }
                        }
		              
                        AdsManager.Instance.HideBanner2();
						}
                    }

                }
            }
        }



    }
	
	/// <summary>
	/// Invoked by Escape on the settings panel. It does the same as onSettingsCrossBtnClick, but
	/// without the click sound.
	/// </summary>
	void SettingsPanelHide(){
		SettingsPanel.SetActive(false);
        SettingsPanelChinese.SetActive(false);
        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                for (int i = 0; i < MainPanelChinese.Length; i++)
                {
                    MainPanelChinese[i].SetActive(true);
                }
        }else{
                for (int i = 0; i < MainPanel.Length; i++)
                {
                    MainPanel[i].SetActive(true);
                }
        }
        AdsManager.Instance.HideBanner2();
	}
	/// <summary>
	/// Called through Invoke 0.1 s after the store is closed with Escape, so isGuns becomes false
	/// only after gunspanelhide has run.
	/// </summary>
	void isgunsfalse(){
		isGuns = false;
	}
	void ismissionsfalse(){
		ismissions = false;
	}
	/// <summary>
	/// Besides closing the mission panel, this drops the store-flow flag and shows the first banner
	/// again, which playEnum hid before the interstitial.
	/// </summary>
	void MissionPanelHide(){
		isGuns = false;
		MissionPanel.SetActive(false);
        MissionPanelChinese.SetActive(false);

        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                for (int i = 0; i < MainPanelChinese.Length; i++)
                {
                    MainPanelChinese[i].SetActive(true);
                }
        }else{
                for (int i = 0; i < MainPanel.Length; i++)
                {
                    MainPanel[i].SetActive(true);
                }
        }
        AdsManager.Instance.showBanner();
	}
	/// <summary>
	/// Escape from the store goes back one step to the mission panel, not to the main menu, so the
	/// MainPanel entries are kept hidden.
	/// </summary>
	void gunspanelhide(){
		StorePanel.SetActive(false);
        StorePanelChinese.SetActive(false);
		if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                MissionPanelChinese.SetActive(true);
        }else{
			MissionPanel.SetActive(true);
        }
		for (int i = 0; i < MainPanel.Length; i++)
        {
			MainPanel[i].SetActive(false);
        }
	}
    void startAD()
    {
    }

    /// <summary>
    /// The back button goes from the store to the mission panel. Calling the cross handler at the
    /// end closes any open purchase popup and releases the weapon-button lock, so the store reopens
    /// in a usable state.
    /// </summary>
    public void onBackFrmStorePanelClick(){
        StorePanel.SetActive(false);
        StorePanelChinese.SetActive(false);
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}

		if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
            MissionPanelChinese.SetActive(true);
		}else{
		    MissionPanel.SetActive(true);
		}
        
        onPurchasePopUpCrossBtnClick();
	}

    /// <summary>
    /// Opening settings hides the main-panel set of the current language and requests the second
    /// banner. onSettingsCrossBtnClick and SettingsPanelHide undo this.
    /// </summary>
    public void onSettingsBtnClick(){

        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
            SettingsPanelChinese.SetActive(true);
        }else{
            SettingsPanel.SetActive(true);
        }
        
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
	    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                for (int i = 0; i < MainPanelChinese.Length; i++)
                {
                    MainPanelChinese[i].SetActive(false);
                    
                }
            }else{
                for (int i = 0; i < MainPanel.Length; i++)
                {
                    MainPanel[i].SetActive(false);
                    
                }
            }
        AdsManager.Instance.showBanner2();

    }
    /// <summary>
    /// Closes settings from its cross button: both language variants are hidden, the main panel
    /// returns and the second banner is hidden.
    /// </summary>
    public void onSettingsCrossBtnClick(){
      SettingsPanel.SetActive(false);
      SettingsPanelChinese.SetActive(false);
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                for (int i = 0; i < MainPanelChinese.Length; i++)
                {
                    MainPanelChinese[i].SetActive(true);

                }
        }else{
                for (int i = 0; i < MainPanel.Length; i++)
                {
                    MainPanel[i].SetActive(true);
                }
        }
        AdsManager.Instance.HideBanner2();
    }
    /// <summary>
    /// The coroutine is started by its string name, so renaming playEnum requires changing this
    /// string too, or the call finds nothing to start.
    /// </summary>
    public void onPlayBtnClick()
    {
         StartCoroutine("playEnum");
    }

    /// <summary>
    /// Shows the splash for 3 s of scaled time. Outside the editor it then hides the first banner
    /// and requests an interstitial, waits 5 s more (8 s in total with timeScale 1), and only then
    /// opens the mission panel.
    /// </summary>
    IEnumerator playEnum()
    {
        splashScreen.SetActive(true);
        yield return new WaitForSeconds(3);
        if(!Application.isEditor)
        {
           AdsManager.Instance.hideBanner();
           AdsManager.Instance.ShowInterstitail();
        }
        yield return new WaitForSeconds(5);
        splashScreen.SetActive(false);

        // Marks that the mission panel was opened from Play. Escape and ismissionsfalse clear this
        // flag.
        ismissions = true;
        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
            MissionPanelChinese.SetActive(true); //Mission Panel
        }else{
            MissionPanel.SetActive(true);
        }
        
        if(PlayerPrefs.GetInt("soundstatus")==1){
            GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
        }
       
     // The main menu is hidden after the mission panel appears, so the splash and the wait above
     // never show an empty screen.
     if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                for (int i = 0; i < MainPanelChinese.Length; i++)
                {
                    MainPanelChinese[i].SetActive(false);
                    
                }
        }else{
                for (int i = 0; i < MainPanel.Length; i++)
                {
                    MainPanel[i].SetActive(false);
                    
                }
        }
    }
	
	 /// <summary>
	 /// Opens an external page through the OS. The click sound is queued after OpenURL returns.
	 /// </summary>
	 public void onMoreBtnClick(){
		Application.OpenURL("https://store.example/apps/dev?id=1000000000000000000");
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
	}
	
	 /// <summary>
	 /// Passes a fixed title and store link to SocialNetworks.ShareURL, then plays the click if
	 /// sound is on.
	 /// </summary>
	 public void onShareBtnClick(){
			SocialNetworks.ShareURL("VR Urban Commando Free","https://play.google.com/store/apps/details?id=com.vr.urban.commando.shooting.free");
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}

	}

	/// <summary>
	/// Opens an external page with Application.OpenURL, like onMoreBtnClick.
	/// </summary>
	public void onFbBtnClick(){
		Application.OpenURL("https://social.example/examplestudio");
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
	}

    /// <summary>
    /// Bound to the visible "on" button, so tapping it turns sound off: the "off" button is shown
    /// and 0 is stored. No click plays, because sound is now off.
    /// </summary>
    public void onSoundONBtnClick()
    {

		if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                soundONbtnChinese.SetActive(false);
                soundOFFbtnChinese.SetActive(true);
		}else{
                soundONbtn.SetActive(false);
                soundOFFbtn.SetActive(true);
		}
        
        PlayerPrefs.SetInt("soundstatus",0);
    }
    /// <summary>
    /// Tapping the "off" button turns sound back on. The click plays without checking soundstatus,
    /// because 1 was just stored.
    /// </summary>
    public void onSoundOFFBtnClick()
    {
		if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                soundONbtnChinese.SetActive(true);
                soundOFFbtnChinese.SetActive(false);
		}else{
                soundONbtn.SetActive(true);
                soundOFFbtn.SetActive(false);
		}
        
        PlayerPrefs.SetInt("soundstatus",1);
		GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
    }
    /// <summary>
    /// Turning music off stores 0 and stops the shared AudioSource immediately. Start and the
    /// quit-close paths read the stored value, so music stays off on later visits.
    /// </summary>
    public void onMusicONBtnClick()
    {
		if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                musicONbtnChinese.SetActive(false);
                musicOFFbtnChinese.SetActive(true);
		}else{
                    musicONbtn.SetActive(false);
                    musicOFFbtn.SetActive(true);
		}
        PlayerPrefs.SetInt("musicstatus",0);
		this.GetComponent<AudioSource>().Stop();
    }
    /// <summary>
    /// Turning music on stores 1 and starts the loop only if it is not already playing. The click
    /// sound still follows the separate soundstatus flag.
    /// </summary>
    public void onMusicOFFBtnClick()
    {
           if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                    musicONbtnChinese.SetActive(true);
                    musicOFFbtnChinese.SetActive(false);
			}else{
                    musicONbtn.SetActive(true);
                    musicOFFbtn.SetActive(false);
			}
        PlayerPrefs.SetInt("musicstatus",1);
		if(!this.GetComponent<AudioSource>().isPlaying)
			this.GetComponent<AudioSource>().Play();
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}

    }

    /// <summary>
    /// Application.Quit has no effect in the editor, so there the click sound below still plays and
    /// the app keeps running.
    /// </summary>
    public void onQuitYesBtnClick()
    {
        Application.Quit();
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
    }
    /// <summary>
    /// Closes the quit panel. It restores timeScale to 1, resumes music only when musicstatus is 1
    /// and it is not already playing, shows the main-panel set, and hides the second banner that
    /// the Escape branch requested.
    /// </summary>
    public void onQuitNoBtnClick()
    {
        Time.timeScale = 1;
        QuitPanel.SetActive(false);
        QuitPanelChinese.SetActive(false);
		if(PlayerPrefs.GetInt("musicstatus")==1)
		{
			if(!this.GetComponent<AudioSource>().isPlaying)
				this.GetComponent<AudioSource>().Play();
		}


	    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                for (int i = 0; i < MainPanelChinese.Length; i++)
                {
                    MainPanelChinese[i].SetActive(true);

                }
        }else{
                for (int i = 0; i < MainPanel.Length; i++)
                {
                    MainPanel[i].SetActive(true);
                }
        }

		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        AdsManager.Instance.HideBanner2();
    }
    /// <summary>
    /// Leaving the mission panel resets its selection state. All mission windows and both objective
    /// sets are hidden, and the start button disappears, so the panel reopens with nothing chosen.
    /// </summary>
    public void BackBtnFromMissionPanel(){

        MissionPanel.SetActive(false);
        MissionPanelChinese.SetActive(false);
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                for (int i = 0; i < MainPanelChinese.Length; i++)
                {
                    MainPanelChinese[i].SetActive(true);

                }
        }else{
                for (int i = 0; i < MainPanel.Length; i++)
                {
                    MainPanel[i].SetActive(true);
                }
        }
        
        for (int i = 0; i < missionWindows.Length; i++)
        {
			missionWindows[i].SetActive(false);
			missionObjectives[i].SetActive(false);
			missionObjectivesChinese[i].SetActive(false);
	    }
		startMissionBtn.SetActive(false);
		// Re-enables the Animator on the first mission button whenever the player backs out of the
		// mission panel.
		missionBtns[0].GetComponent<Animator>().enabled = true;
        AdsManager.Instance.showBanner();

    }

    /// <summary>
    /// Guarded by isSelectBtnPress, so repeated taps cannot start a second async load. The guard is
    /// set at the end of the first call and stays set until Start runs in a new scene instance.
    /// </summary>
    public void SelectMissionBtn()
    {
        if (!isSelectBtnPress)
        {
			GamePlayManager.reviveCounter=0;
            // Reset on every launch of a mission, together with the revive counter above.
            isGyroSelect = true;
            // The loading screen appears only when the store was not reached through isShop. For
            // the English set, the animated text and slider are also activated, because Update
            // writes to them every frame.
            if (!GamePlayManager.isShop)
            {
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){

                    loadingscreenChinese.SetActive(true);
                     loadingWindowSliderChinese.gameObject.SetActive(true);
                }else{
                
                     loadingscreen.SetActive(true);
                     loadingText.gameObject.SetActive(true);
                     loadingWindowSlider.gameObject.SetActive(true);
                }
                
               

            }
            StorePanel.SetActive(false);
            StorePanelChinese.SetActive(false);


		// The scene build index is CurrentLevel + 1: level 1 loads scene 2 and level 6 loads scene
		// 7. CurrentLevel 7 or 8 matches no branch, so asyncLoadingOperation keeps its previous
		// value.
		if(CurrentLevel == 1)
		{
			asyncLoadingOperation = SceneManager.LoadSceneAsync(2);
		}
		else if(CurrentLevel == 2)
		{
			asyncLoadingOperation = SceneManager.LoadSceneAsync(3);
		}
		else if(CurrentLevel == 3)
		{
			asyncLoadingOperation = SceneManager.LoadSceneAsync(4);
		}
		else if(CurrentLevel == 4)
		{
			asyncLoadingOperation =  SceneManager.LoadSceneAsync(5);
		}
		else if(CurrentLevel == 5)
		{
			asyncLoadingOperation =  SceneManager.LoadSceneAsync(6);
		}
		else if(CurrentLevel == 6)
		{
			asyncLoadingOperation =  SceneManager.LoadSceneAsync(7);
		}
            if(PlayerPrefs.GetInt("soundstatus")==1){
            GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
            }
			isSelectBtnPress = true;
        }

    }
    /// <summary>
    /// Moves from the mission panel into the store. Setting isGuns here is what makes Escape in the
    /// store go back to the mission panel.
    /// </summary>
    public void StartMissionBtn(){
		isGuns = true;
        sorryscreen.SetActive(false);
        sorryscreenChinese.SetActive(false);

        if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                StorePanelChinese.SetActive(true);
                MissionPanelChinese.SetActive(false);
        }else{
            StorePanel.SetActive(true);
            MissionPanel.SetActive(false);
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
				GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}		
    }

    /// <summary>
    /// Mission 1 needs no activation flag, so its start button is always shown. The first loop
    /// shows only the recommendation for level 1 in the current language and hides every other
    /// level's in both languages.
    /// </summary>
    public void OnMission1BtnClick()
    {
		
        startMissionBtn.SetActive(true);
        CurrentLevel = 1;
        for (int i = 1; i <= 8; i++)
        {
            if(i == CurrentLevel){
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        recommendedWeaponChinese[i].SetActive(true);
                }else{
                        recommendedWeapon[i].SetActive(true);   
                }
            }else{
                 recommendedWeapon[i].SetActive(false);
                 recommendedWeaponChinese[i].SetActive(false);
            }
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        // Only window 0 and its objective stay visible. The other language's objective for index 0
        // is not touched here; BackBtnFromMissionPanel and Start's language choice keep it hidden.
        for (int i = 0; i < missionWindows.Length; i++)
        {
            if (i == 0)
            {
                missionWindows[0].SetActive(true);
                 if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[0].SetActive(true); 
                 }else{
                        missionObjectives[0].SetActive(true); 
                 }
            }
            else
            {
                missionWindows[i].SetActive(false);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[i].SetActive(false);
                }else{
                        missionObjectives[i].SetActive(false); 
                }
            }
        }

    }
	/// <summary>
	/// Same pattern as mission 1, except that the start button appears only when
	/// Mission2ActivationStatus is 1. An absent key reads as 0, so the mission can be viewed but
	/// not started.
	/// </summary>
	public void OnMission2BtnClick(){
		CurrentLevel = 2;
		if(PlayerPrefs.GetInt("Mission2ActivationStatus") == 1){
            startMissionBtn.SetActive(true);
        }else{
            startMissionBtn.SetActive(false);
        }


		for (int i = 1; i <= 8; i++)
        {
            if(i == CurrentLevel){
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        recommendedWeaponChinese[i].SetActive(true);
                }else{
                        recommendedWeapon[i].SetActive(true);   
                }
            }else{
                 recommendedWeapon[i].SetActive(false);
                recommendedWeaponChinese[i].SetActive(false); 
            }
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}

		// Shows window 1 and its objective for the current language, and hides the rest.
		for (int i = 0; i < missionWindows.Length; i++)
        {
            if (i == 1)
            {
                missionWindows[1].SetActive(true);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[1].SetActive(true); 
                }else{
                        missionObjectives[1].SetActive(true); 
                }
              
            }
            else
            {
                missionWindows[i].SetActive(false);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[i].SetActive(false); 
                }else{
                        missionObjectives[i].SetActive(false); 
                }
            }
        }

	}
    /// <summary>
    /// Level 3: shows the recommendation for index 3, gates the start button on
    /// Mission3ActivationStatus and shows window 2.
    /// </summary>
    public void OnMission3BtnClick()
    {

        CurrentLevel = 3;

        for (int i = 1; i <= 8; i++)
        {
            if(i == CurrentLevel){
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        recommendedWeaponChinese[i].SetActive(true);
                }else{
                        recommendedWeapon[i].SetActive(true); 
                }
            }else{
                recommendedWeapon[i].SetActive(false);
                recommendedWeaponChinese[i].SetActive(false); 
            }

        }
        if (PlayerPrefs.GetInt("Mission3ActivationStatus") == 1)
        {
            startMissionBtn.SetActive(true);
        }
        else
        {
            startMissionBtn.SetActive(false);
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        for (int i = 0; i < missionWindows.Length; i++)
        {
            if (i == 2)
            {
                missionWindows[2].SetActive(true);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[2].SetActive(true);
                }else{
                        missionObjectives[2].SetActive(true);
                }
            }
            else
            {
                missionWindows[i].SetActive(false);
                 if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[i].SetActive(false);
                 }else{
                        missionObjectives[i].SetActive(false);
                 }
            }
        }

    }
    /// <summary>
    /// Level 4: shows the recommendation for index 4, gates on Mission4ActivationStatus and shows
    /// window 3. Start calls this when CurrentLevel goes from 3 to 4 after a finished mission.
    /// </summary>
    public void OnMission4BtnClick()
    {
        
        CurrentLevel = 4;

        for (int i = 1; i <= 8; i++)
        {
            if(i == CurrentLevel){
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        recommendedWeaponChinese[i].SetActive(true);
                }else{
                        recommendedWeapon[i].SetActive(true);
                }
            }else{
                 recommendedWeapon[i].SetActive(false);
                recommendedWeaponChinese[i].SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Mission4ActivationStatus") == 1)
        {
            startMissionBtn.SetActive(true);
        }
        else
        {
            startMissionBtn.SetActive(false);
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        for (int i = 0; i < missionWindows.Length; i++)
        {
            if (i == 3)
            {
                missionWindows[3].SetActive(true);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[3].SetActive(true);
                }else{
                        missionObjectives[3].SetActive(true);
                }
            }
            else
            {
                missionWindows[i].SetActive(false);
                 if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[i].SetActive(false);
                 }else{
                        missionObjectives[i].SetActive(false);
                 }
            }
        }

    }
    /// <summary>
    /// Level 5: shows the recommendation for index 5, gates on Mission5ActivationStatus and shows
    /// window 4.
    /// </summary>
    public void OnMission5BtnClick()
    {

        CurrentLevel = 5;

        for (int i = 1; i <= 8; i++)
        {
            if(i == CurrentLevel){
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        recommendedWeaponChinese[i].SetActive(true);
                }else{
                        recommendedWeapon[i].SetActive(true);
                }
            }else{
                 recommendedWeapon[i].SetActive(false);
                recommendedWeaponChinese[i].SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Mission5ActivationStatus") == 1)
        {
            startMissionBtn.SetActive(true);
        }
        else
        {
            startMissionBtn.SetActive(false);
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        for (int i = 0; i < missionWindows.Length; i++)
        {
            if (i == 4)
            {
                missionWindows[4].SetActive(true);
                if(Application.systemLanguage == SystemLanguage.Chinese ||  Application.systemLanguage == SystemLanguage.ChineseSimplified ||  Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[4].SetActive(true);
                }else{
                        missionObjectives[4].SetActive(true);
                }
            }
            else
            {
                missionWindows[i].SetActive(false);
                 if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[i].SetActive(false);
                 }else{
                        missionObjectives[i].SetActive(false);
                 }
            }
        }

    }
    /// <summary>
    /// Level 6: shows the recommendation for index 6, gates on Mission6ActivationStatus and shows
    /// window 5. This is the highest level that SelectMissionBtn maps to a scene.
    /// </summary>
    public void OnMission6BtnClick()
    {

        CurrentLevel = 6;

        for (int i = 1; i <= 8; i++)
        {
            if(i == CurrentLevel){
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        recommendedWeaponChinese[i].SetActive(true);
                }else{
                        recommendedWeapon[i].SetActive(true);
                }
            }else{
                 recommendedWeapon[i].SetActive(false);
                recommendedWeaponChinese[i].SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Mission6ActivationStatus") == 1)
        {
            startMissionBtn.SetActive(true);
        }
        else
        {
            startMissionBtn.SetActive(false);
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        for (int i = 0; i < missionWindows.Length; i++)
        {
            if (i == 5)
            {
                missionWindows[5].SetActive(true);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[5].SetActive(true);
                }else{
                        missionObjectives[5].SetActive(true);
                }
            }
            else
            {
                missionWindows[i].SetActive(false);
                 if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[i].SetActive(false);
                 }else{
                        missionObjectives[i].SetActive(false);
                 }
            }
        }

    }
    /// <summary>
    /// Level 7 follows the same pattern, but its start button is gated on the key mission7status
    /// rather than a MissionNActivationStatus key. It shows window 6, so missionWindows needs at
    /// least seven entries for this window to appear.
    /// </summary>
    public void OnMission7BtnClick()
    {

      CurrentLevel = 7;

        for (int i = 1; i <= 8; i++)
        {
            if(i == CurrentLevel){
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        recommendedWeaponChinese[i].SetActive(true);
                }else{
                        recommendedWeapon[i].SetActive(true);
                }
            }else{
                 recommendedWeapon[i].SetActive(false);
                recommendedWeaponChinese[i].SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("mission7status") == 1)
        {
            startMissionBtn.SetActive(true);
        }
        else
        {
            startMissionBtn.SetActive(false);
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        for (int i = 0; i < missionWindows.Length; i++)
        {
            if (i == 6)
            {
                missionWindows[6].SetActive(true);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[6].SetActive(true);
                }else{
                        missionObjectives[6].SetActive(true);
                }
            }
            else
            {
                missionWindows[i].SetActive(false);
                 if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                         missionObjectivesChinese[i].SetActive(false);
                 }else{
                         missionObjectives[i].SetActive(false);
                 }
            }


        }

    }
    /// <summary>
    /// Level 8 is gated on mission8status and shows window 7, so missionWindows needs at least
    /// eight entries for this window to appear.
    /// </summary>
    public void OnMission8BtnClick()
    {

        CurrentLevel = 8;

        for (int i = 1; i <= 8; i++)
        {
            if(i == CurrentLevel){
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        recommendedWeaponChinese[i].SetActive(true);
                }else{
                        recommendedWeapon[i].SetActive(true);
                }
            }else{
                 recommendedWeapon[i].SetActive(false);
                recommendedWeaponChinese[i].SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("mission8status") == 1)
        {
            startMissionBtn.SetActive(true);
        }
        else
        {
            startMissionBtn.SetActive(false);
        }
		if(PlayerPrefs.GetInt("soundstatus")==1){
			GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
		}
        for (int i = 0; i < missionWindows.Length; i++)
        {
            if (i == 7)
            {
                missionWindows[7].SetActive(true);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        missionObjectivesChinese[7].SetActive(true);
                }else{
                        missionObjectives[7].SetActive(true);
                }
            }
            else
            {
                missionWindows[i].SetActive(false);
                 if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                         missionObjectivesChinese[i].SetActive(false);
                 }else{
                         missionObjectives[i].SetActive(false);
                 }
            }


        }

    }

    /// <summary>
    /// The M1911 is always owned: it never opens the popup, always shows the select button and
    /// resets selectedWeapon to 1. weaponIndex 0 makes a later buy press match no branch.
    /// </summary>
    public void onM1911btnClick(){
        if(!isWeaponBtnsLock){

            selectedWeapon = 1;
            weaponIndex = 0;
            if(PlayerPrefs.GetInt("soundstatus")==1){
                    GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
            }
            for (int i = 0; i < shopItems.Length; i++)
            {
                if(i == 0){
                    shopItems[i].SetActive(true);
                }else{
                    shopItems[i].SetActive(false);
                }
            }

            // The stat labels are fixed strings per weapon. Every weapon handler overwrites all
            // three, so no value from the previous weapon is left behind.
            accuracyGunsText.text = "50%";
            magzineGunsText.text = "6";
            relaodGunsText.text = "20";
            selectBtn.SetActive(true);

        }
    }
    /// <summary>
    /// Clears any message left from an earlier purchase attempt. The English popup keeps its labels
    /// under its first child, while the Chinese popup keeps them directly under its root, and both
    /// paths must exist or FindChild returns null.
    /// </summary>
    public void onAK47btnClick(){

        if(!isWeaponBtnsLock){
            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            weaponIndex = 1;

            // An owned AK47 becomes the selection (id 2). Otherwise the weapon buttons are locked
            // and the popup opens with a price of 4000, which must match the threshold used in
            // onPurchasePopUpBuyBtnClick.
            if(PlayerPrefs.GetInt("AK47unlocked") == 1){
                selectBtn.SetActive(true);
                selectedWeapon = 2;
            }else{
                isWeaponBtnsLock = true;
                selectBtn.SetActive(false);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        purchasePopUpChinese.SetActive(true);
                }else{
                        purchasePopUp.SetActive(true);
                }
                
                purchasePopUp.transform.GetChild(0).FindChild("CoinsText").GetComponent<Text>().text = "4000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "4000";

            }
             if(PlayerPrefs.GetInt("soundstatus")==1){
                    GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
             }
            // The preview and stats switch to the AK47 even while it is locked, so the player sees
            // what they would buy.
            for (int i = 0; i < shopItems.Length; i++)
            {
                if(i == 1){
                    shopItems[i].SetActive(true);
                }else{
                    shopItems[i].SetActive(false);
                }
            }

            accuracyGunsText.text = "60%";
            magzineGunsText.text = "5";
            relaodGunsText.text = "30";
        }

    }
    /// <summary>
    /// MP5: weaponIndex 4, selection id 4, price 6000, preview 3. The lock-and-popup path is the
    /// same as for the AK47.
    /// </summary>
    public void onMP5btnClick(){

        if(!isWeaponBtnsLock){
            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
           
            weaponIndex = 4;
            if(PlayerPrefs.GetInt("MP5unlocked") == 1){
                selectBtn.SetActive(true);
                selectedWeapon = 4;
            }else{
                isWeaponBtnsLock = true;
                selectBtn.SetActive(false);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        purchasePopUpChinese.SetActive(true);
                }else{
                        purchasePopUp.SetActive(true);
                }
                
                purchasePopUp.transform.GetChild(0).FindChild("CoinsText").GetComponent<Text>().text = "6000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "6000";
            }
             if(PlayerPrefs.GetInt("soundstatus")==1){
                    GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
             }
           
            for (int i = 0; i < shopItems.Length; i++)
            {
                if(i == 3){
                    shopItems[i].SetActive(true);
                }else{
                    shopItems[i].SetActive(false);
                }
            }

            accuracyGunsText.text = "80%";
            magzineGunsText.text = "5";
            relaodGunsText.text = "30";
        }

    }
     /// <summary>
     /// Shotgun: weaponIndex 5, selection id 5, price 10000, preview 4.
     /// </summary>
     public void onShotGunbtnClick(){

         if(!isWeaponBtnsLock){
            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
             purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            weaponIndex = 5;
             if(PlayerPrefs.GetInt("ShotGununlocked") == 1){
                selectBtn.SetActive(true);
                selectedWeapon = 5;
            }else{
                isWeaponBtnsLock = true;
                selectBtn.SetActive(false);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        purchasePopUpChinese.SetActive(true);
                }else{
                        purchasePopUp.SetActive(true);
                }
                
                purchasePopUp.transform.GetChild(0).FindChild("CoinsText").GetComponent<Text>().text = "10000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "10000";
            }

            if(PlayerPrefs.GetInt("soundstatus")==1){
                    GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
                    }
           
            for (int i = 0; i < shopItems.Length; i++)
            {
                if(i == 4){
                    shopItems[i].SetActive(true);
                }else{
                    shopItems[i].SetActive(false);
                }
            }

            accuracyGunsText.text = "90%";
            magzineGunsText.text = "10";
            relaodGunsText.text = "6";
        }

    }
    /// <summary>
    /// Sniper: weaponIndex 3, selection id 6, price 7000, preview 5. These ids differ from the
    /// other weapons, so check both tables when editing.
    /// </summary>
    public void onSinpperGunbtnClick(){

         if(!isWeaponBtnsLock){
             purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
             purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            weaponIndex = 3;
             if(PlayerPrefs.GetInt("SnipperGununlocked") == 1){
                selectBtn.SetActive(true);
                selectedWeapon = 6;
            }else{
                isWeaponBtnsLock = true;
                selectBtn.SetActive(false);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        purchasePopUpChinese.SetActive(true);
                }else{
                        purchasePopUp.SetActive(true);
                }
                
                purchasePopUp.transform.GetChild(0).FindChild("CoinsText").GetComponent<Text>().text = "7000";
                purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "7000";
            }


           if(PlayerPrefs.GetInt("soundstatus")==1){
                    GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
           }
            for (int i = 0; i < shopItems.Length; i++)
            {
                if(i == 5){
                    shopItems[i].SetActive(true);
                }else{
                    shopItems[i].SetActive(false);
                }
            }

            accuracyGunsText.text = "100%";
            magzineGunsText.text = "10";
            relaodGunsText.text = "10";
        }

    }
    /// <summary>
    /// M4: weaponIndex 2, selection id 3, price 5000, preview 2. Here the button lock is set after
    /// the popup opens rather than before; the result is the same.
    /// </summary>
    public void onM4btnClick(){

        if(!isWeaponBtnsLock){
             weaponIndex = 2;
             purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
             purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
            if(PlayerPrefs.GetInt("M4unlocked") == 1){
                selectBtn.SetActive(true);
                selectedWeapon = 3;
            }else{
                
                selectBtn.SetActive(false);
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        purchasePopUpChinese.SetActive(true);
                }else{
                        purchasePopUp.SetActive(true);
                }
                
                purchasePopUp.transform.GetChild(0).FindChild("CoinsText").GetComponent<Text>().text = "5000";
                 purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "5000";
                isWeaponBtnsLock = true;
            }

           if(PlayerPrefs.GetInt("soundstatus")==1){
			    GetComponent<AudioSource>().PlayOneShot(btnClickSound, 2.0F);
                        }
            for (int i = 0; i < shopItems.Length; i++)
            {
                if(i == 2){
                    shopItems[i].SetActive(true);
                }else{
                    shopItems[i].SetActive(false);
                }
            }

            accuracyGunsText.text = "70%";
            magzineGunsText.text = "5";
            relaodGunsText.text = "30";

        }
    }

    /// <summary>
    /// Hides both popups and clears their message texts. Releasing isWeaponBtnsLock is the only way
    /// the weapon handlers respond again after a locked weapon was tapped.
    /// </summary>
    public void onPurchasePopUpCrossBtnClick(){
        purchasePopUp.SetActive(false);
        purchasePopUpChinese.SetActive(false);
        purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
        purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "";
        isWeaponBtnsLock = false;
    }
    /// <summary>
    /// Dispatches on the weapon the popup was opened for. A weapon whose key is absent and whose
    /// price is covered is bought: the padlock is hidden, the key is saved, the weapon is selected,
    /// and the price is deducted. Too few coins only shows a red message, and an existing key shows
    /// a white one. The popup stays open in every case.
    /// </summary>
    public void onPurchasePopUpBuyBtnClick(){
    
        if(weaponIndex == 1){
            if(!PlayerPrefs.HasKey("AK47unlocked")){
                // The price is compared with >=, so an exact balance is enough. For example, 4000
                // coins buys the AK47 and leaves 0, while 3999 leaves everything unchanged.
                if(PlayerPrefs.GetInt("totalCoins") >= 4000)
                {
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            weaponBtnsChinese[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
                    }else{
                            weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
                    }
                     
                    // The key is saved before the coins are deducted. Update then hides the
                    // padlock from the key and shows the new balance on the next frame.
                    PlayerPrefs.SetInt("AK47unlocked",1);
                    selectBtn.SetActive(true);
                    selectedWeapon = 2;
                    // The balance is read again at deduction time. With 4500 coins this stores
                    // 500.
                    PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-4000);
                }
                else
                {
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                }
            }else{
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                    }
            }

        }else if(weaponIndex == 2){
            // M4 purchase: same steps, with key M4unlocked, weaponBtns index 1, selection id 3 and
            // a price of 5000.
            if(!PlayerPrefs.HasKey("M4unlocked")){
                if(PlayerPrefs.GetInt("totalCoins") >= 5000)
                {
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                    }
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            weaponBtnsChinese[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
                    }else{
                            weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
                    }
                    
                    PlayerPrefs.SetInt("M4unlocked",1);
                    selectBtn.SetActive(true);
                    selectedWeapon = 3;
                    PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-5000);
                }
                else
                {
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                }
            }else{
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                    }
            }

        }else if(weaponIndex == 3){
            // Sniper purchase (weaponIndex 3): key SnipperGununlocked, weaponBtns index 4,
            // selection id 6, price 7000.
            if(!PlayerPrefs.HasKey("SnipperGununlocked")){
                if(PlayerPrefs.GetInt("totalCoins") >= 7000)
                {
                     if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                     }else{
                        purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                        purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                     }
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        weaponBtnsChinese[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
                    }else{
                        weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
                    }
                    
                    PlayerPrefs.SetInt("SnipperGununlocked",1);
                    selectBtn.SetActive(true);
                    selectedWeapon = 6;
                    PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-7000);
                }
                else
                {
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                            
                    }
                }
            }else{
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                    }
            }

        }else if(weaponIndex == 4){
            // MP5 purchase (weaponIndex 4): key MP5unlocked, weaponBtns index 2, selection id 4,
            // price 6000.
            if(!PlayerPrefs.HasKey("MP5unlocked")){
                if(PlayerPrefs.GetInt("totalCoins") >= 6000)
                {
                     if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                     }else{
                        purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                        purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                     }
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        weaponBtnsChinese[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
                    }else{
                        weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
                    }
                    
                    PlayerPrefs.SetInt("MP5unlocked",1);
                    selectBtn.SetActive(true);
                    selectedWeapon = 4;
                    PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-6000);
                }
                else
                {
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }else{
                        
                         purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                        purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                          
                    }
                }
            }else{
                if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                }
            }

        }
        else if(weaponIndex == 5){
            // Shotgun purchase (weaponIndex 5): key ShotGununlocked, weaponBtns index 3, selection
            // id 5, price 10000. For example, 12000 coins leaves 2000.
            if(!PlayerPrefs.HasKey("ShotGununlocked")){
                if(PlayerPrefs.GetInt("totalCoins") >= 10000)
                {
                     if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                     }else{
                        purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
                        purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
                     }
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                        weaponBtnsChinese[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
                    }else{
                        weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
                    }
                    
                    PlayerPrefs.SetInt("ShotGununlocked",1);
                    selectBtn.SetActive(true);
                    selectedWeapon = 5;
                    PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-10000);
                }
                else
                {
                    if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
                    }
                }
            }else{
                     if(Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional){
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
                            purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                     }else{
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
                            purchasePopUp.transform.GetChild(0).FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
                     }
            }

        }
    }
}
