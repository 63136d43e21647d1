/*
 * Drives scenes 2 to 7 through simulated input, waits and taps, then reads HUD text, static game
 * flags, component states and saved PlayerPrefs to check how a mission plays out. Each test seeds
 * PlayerPrefs before StartLevel, since unlocks, coins and the forced-gun flag are read when the
 * level starts. Level n runs in scene n+1, so StartLevel(1) leaves scene 2 loaded. Timings come
 * from chained "wait" steps, so a check placed between two waits pins an event to a window, such
 * as the first wave at exactly three seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scenes 2 to 7, a mission: its start, enemies, waves, pause, outcomes, store, ammo and gyro.</summary>
public class MissionTests : GameTest
{
    /// <summary>
    /// Looked up again on each use, so they follow objects that a scene reload replaces.
    /// </summary>
    static FPSPlayer Player => Get<FPSPlayer>("PlayerBody");
    static PlayerWeapons Weapons => Get<PlayerWeapons>("FPSWeapons");
    /// <summary>
    /// Resolves a weapon slot through the order list on PlayerWeapons; slot 2 is the M1911 pistol
    /// in these tests.
    /// </summary>
    static WeaponBehavior Gun(int slot) => Weapons.weaponOrder[slot].GetComponent<WeaponBehavior>();

    [Fact]
    public void AMissionStartsWithItsHudTheChosenGunAndTheFirstWaveAtThreeSeconds()
    {
        // Seeded so the coins HUD can be checked against a known value, which should read "300".
        PlayerPrefs.SetInt("totalCoins", 300);
        StartLevel(1);
        Assert.Equal(2, Application.loadedLevel);
        // The HUD reads level "1", kills remaining out of the level's twelve, magazine over
        // reserve for the pistol (10 over 50), and the seeded coins.
        Assert.Equal(new[] { "1", "12 / 12", "10 / 50", "300" }, new[] { TextOf("LevelText0"), TextOf("KillsText0"), TextOf("BulletsText0"), TextOf("CoinsText0") });
        Assert.Equal("12 / 12", TextOf("KillsText1"));
        Assert.True(Active("M1911") && Gun(2).haveWeapon);
        Assert.Equal(2, Weapons.currentWeapon);
        Assert.True(Active("HealthBar0") && Active("Crosshair"));
        // The two waits bracket the wave: it is still hidden at 2.6 seconds and shown at 2.6 + 0.4
        // = 3 seconds.
        Do("wait 2.6");
        Assert.False(Active("EnemiesWave1"));
        Do("wait 0.4");
        Assert.True(Active("EnemiesWave1") && Active("Wave1Enemy0"));
        // Ground enemies stay hidden until the first kill activates them.
        Assert.False(Active("GroundEnemy0"));
    }

    [Theory]
    [InlineData(2, 15, 6, 2)]
    [InlineData(3, 20, 5, 4)]
    [InlineData(4, 22, 3, 3)]
    [InlineData(5, 30, 3, 3)]
    [InlineData(6, 35, 4, 5)]
    public void AfterAFinishedMissionTheLevelForcesItsGun(int level, int total, int slot, int selected)
    {
        PlayerPrefs.SetInt("missionsWeapon", 1);
        StartLevel(level);
        Assert.Equal($"{total} / {total}", TextOf("KillsText0"));
        Assert.Equal(selected, MenuController.selectedWeapon);
        Assert.Equal(slot, Weapons.currentWeapon);
        Assert.True(Active(Weapons.weaponOrder[slot].name) && !Active("M1911"));
        Assert.Equal(0, PlayerPrefs.GetInt("missionsWeapon"));
    }

    [Fact]
    public void MissionSixIsWonWithTheShotgunItForces()
    {
        PlayerPrefs.SetInt("missionsWeapon", 1);
        StartLevel(6);
        // ClearLevel shows the win is reached while the forced shotgun (slot 4) stays equipped.
        ClearLevel();
        Do("wait 0.1");
        Assert.Equal("WELLDONE", TextOf("MessageText0"));
        Assert.Equal(4, Weapons.currentWeapon);
    }

    [Fact]
    public void TheGunChosenInTheMenuIsEquipped()
    {
        // The store button only equips an unlocked gun, so the unlock is saved first.
        PlayerPrefs.SetInt("ShotGununlocked", 1);
        StartLevel(1, "onShotGunbtnClick");
        Assert.Equal(4, Weapons.currentWeapon);
        Assert.True(Active("ShotGun") && !Active("M1911"));
        // The shotgun's HUD shows a magazine of 6 and a reserve of 90.
        Assert.Equal("6 / 90", TextOf("BulletsText0"));
    }

    [Fact]
    public void ShootingAnEnemyKillsItOnceAndBringsTheNextGroundEnemy()
    {
        StartLevel(1);
        Do("wait 3");
        Assert.Equal(3, Get<EnemiesDeath>("Wave1Enemy0").enemyhealth);
        // One hit takes health from 3 to 2 and the magazine from 10 to 9.
        Do("look Wave1Enemy0", "press Fire1");
        Assert.Equal(2, Get<EnemiesDeath>("Wave1Enemy0").enemyhealth);
        Assert.Equal(9, Gun(2).bulletsLeft);
        // Kill is expected to report 2, which with the one earlier hit makes 3, the enemy's
        // starting health against the pistol.
        Assert.Equal(3, Kill("Wave1Enemy0") + 1);
        Do("wait 0.1");
        // The kills text counts down, so one kill turns "12 / 12" into "11 / 12".
        Assert.Equal("11 / 12", TextOf("KillsText0"));
        Assert.Equal(1, WeaponBehavior.enemiesKillCounter);
        // GroundEnemiesIndex starts below zero and the first kill brings it to 0, activating
        // GroundEnemy0.
        Assert.Equal(0, GroundEnemiesActivation.GroundEnemiesIndex);
        Assert.True(Active("GroundEnemy0"));
        GameObject body = Find("Wave1Enemy0");
        Assert.False(body.GetComponent<EnemyAI>().enabled || body.GetComponent<CapsuleCollider>().enabled);
        Assert.True(body.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal((RigidbodyConstraints)126, body.GetComponent<Rigidbody>().constraints);
        Assert.True(body.GetComponent<Animator>().GetBool("Death"));
        // Shooting the dead body must not raise the kill counter again, so it stays at 1.
        Do("look Wave1Enemy0", "press Fire1", "wait 1");
        Assert.Equal(1, WeaponBehavior.enemiesKillCounter);
        Do("wait 1");
        // After about 2.1 seconds from the kill, the body has been removed from the scene.
        Assert.DoesNotContain(Host.Objects, o => o.name == "Wave1Enemy0");
    }

    [Theory]
    [InlineData("onAK47btnClick", "AK47unlocked", 2)]
    [InlineData("onSinpperGunbtnClick", "SnipperGununlocked", 1)]
    [InlineData("onMP5btnClick", "MP5unlocked", 2)]
    public void EnemiesStartWithLessHealthAgainstStrongerGuns(string button, string key, int health)
    {
        // Sniper, AK47 and MP5 need unlocking first; the assertions expect them to lower starting
        // health from the pistol's 3 to 1 or 2.
        PlayerPrefs.SetInt(key, 1);
        StartLevel(1, button);
        Do("wait 3");
        Assert.Equal(health, Get<EnemiesDeath>("Wave1Enemy0").enemyhealth);
        Assert.Equal(health, Kill("Wave1Enemy0"));
    }

    [Fact]
    public void EnemiesWalkToTheirPointAttackThenMoveToTheSecondPointAndBack()
    {
        StartLevel(1);
        // By five seconds in, the enemy has reached its first point and switched to attacking.
        Do("wait 5");
        GameObject enemy = Find("Wave1Enemy0");
        Assert.InRange(Vector3.Distance(enemy.transform.position, Find("Wave1Enemy0Point1").transform.position), 0f, 0.5f);
        Assert.True(enemy.GetComponent<Animator>().GetBool("Attack"));
        float health = Player.hitPoints;
        int sounds = enemy.GetComponent<AudioSource>().oneShots;
        Do("wait 1");
        Assert.Equal(health - 14f, Player.hitPoints);
        Assert.Equal(sounds + 2, enemy.GetComponent<AudioSource>().oneShots);
        Vector3 toPlayer = Camera.main.transform.position - enemy.transform.position;
        // The height difference is dropped, so a dot product near 1 means the enemy faces the
        // player on the ground plane.
        Assert.InRange(Vector3.Dot(enemy.transform.forward, new Vector3(toPlayer.x, 0f, toPlayer.z).normalized), 0.999f, 1.001f);
        // The patrol reaches the second point within 4.5 seconds and the first point again within
        // 6 more.
        Do("wait 4.5");
        Assert.InRange(Vector3.Distance(enemy.transform.position, Find("Wave1Enemy0Point2").transform.position), 0f, 0.5f);
        Do("wait 6");
        Assert.InRange(Vector3.Distance(enemy.transform.position, Find("Wave1Enemy0Point1").transform.position), 0f, 0.5f);
        Kill("Wave1Enemy0");
        health = Player.hitPoints;
        Do("wait 1");
        // A killed enemy does no further damage.
        Assert.Equal(health, Player.hitPoints);
    }

    [Theory]
    [InlineData(1, 7f)]
    [InlineData(2, 8f)]
    [InlineData(3, 8.5f)]
    [InlineData(4, 7f)]
    [InlineData(5, 7.5f)]
    [InlineData(6, 10f)]
    public void EachLevelsShotsDoItsDamage(int level, float damage)
    {
        StartLevel(level);
        // Waits up to ten seconds for the first hit and compares the health that is left with one
        // hit of the level's damage taken from 1000.
        Assert.True(WaitFor(() => Player.hitPoints < 1000f, 10f));
        Assert.Equal(1000f - damage, Player.hitPoints);
    }

    [Fact]
    public void EnemyShotsAreSilentWithSoundOff()
    {
        // The test expects this key, set to 1, to keep enemy shots from playing any one-shot
        // sounds while they still deal damage.
        PlayerPrefs.SetInt("frsttymgameisntallation", 1);
        StartLevel(1);
        Do("wait 5");
        Assert.True(Player.hitPoints < 1000f);
        Assert.Equal(0, Get<AudioSource>("Wave1Enemy0").oneShots);
    }

    [Theory]
    [InlineData(1, 0f)]
    [InlineData(3, 179.9f)]
    public void AtTheLevelsKillCountTheCameraMovesToTheSecondWave(int level, float yaw)
    {
        StartLevel(level);
        // Clearing wave 1 locks the controls and hides the crosshair while the camera travels to
        // the second wave.
        ClearWave(1);
        Do("wait 0.1");
        Assert.True(InputControl.lockControls);
        Assert.False(Active("Crosshair"));
        Assert.False(Get<SmoothMouseLook>("Main Camera").enabled || Get<VRCamera>("PlayerRig").enabled);
        // Level 3 turns the rig to 180 degrees for the transition; compared to three decimal
        // places.
        if (level == 3) Assert.Equal(180f, Find("PlayerRig").transform.eulerAngles.y, 3);
        Do("wait 3");
        Assert.True(Get<CamMovement>("Main Camera").enabled);
        Do("wait 1");
        Assert.True(Get<EnemyPatrol>("Main Camera").enabled && !Get<CamMovement>("Main Camera").enabled);
        // Samples 150 × 0.034 = 5.1 seconds, recording whether CamMovement ever takes over again
        // and whether the camera ever faces NextPointView; both are expected on level 1 and
        // neither on level 3.
        bool handedOver = false, turned = false;
        for (int i = 0; i < 150; i++)
        {
            Do("wait 0.034");
            handedOver |= Get<CamMovement>("Main Camera").enabled;
            turned |= Vector3.Dot(Camera.main.transform.forward, Find("NextPointView").transform.forward) > 0.95f;
        }
        Assert.Equal(level == 1, handedOver);
        Assert.Equal(level == 1, turned);
        // Whatever the route, the camera ends within half a unit of WayPoint.
        Assert.InRange(Vector3.Distance(Camera.main.transform.position, Find("WayPoint").transform.position), 0f, 0.5f);
        Do("wait 2.5");
        Assert.False(InputControl.lockControls);
        Assert.True(Active("Crosshair") && Get<VRCamera>("PlayerRig").enabled && Get<SmoothMouseLook>("Main Camera").enabled && !Get<EnemyPatrol>("Main Camera").enabled);
        Assert.False(Active("NextPosEnemy"));
        // The second-wave opener appears three seconds after control returns; the rig's yaw is
        // then compared to two decimal places.
        Do("wait 3");
        Assert.True(Active("NextPosEnemy0") && PlayerMovement.isEnemyScndWave);
        Assert.Equal(yaw, Find("PlayerRig").transform.eulerAngles.y, 2);
        Kill("NextPosEnemy0");
        Do("wait 0.1");
        // Killing the opener starts the wave-2 ground index at 0.
        Assert.Equal(0, GroundEnemiesActivation.GroundEnemiesIndexwave2);
        Assert.True(Active("Wave2Enemy0"));
    }

    [Fact]
    public void EscapePausesWithAdsAndSlowTimeAndEscapeResumes()
    {
        StartLevel(1);
        Do("wait 3.5", "look Wave1Enemy0", "press Escape", "wait 0.2");
        Assert.True(Active("PausePanel0") && Active("PausePanel1") && !Active("MainPanel0"));
        Transform dialogs = Find("GuiDialogs").transform;
        // The dialog root is placed at the camera and faces the way it looks.
        Assert.Equal(Camera.main.transform.position, dialogs.position);
        Assert.Equal(Camera.main.transform.forward, dialogs.forward);
        Assert.True(GamePlayManager.isGamePause && AnimationController.isPause && InputControl.lockControls);
        // Pausing slows time to 0.1 instead of stopping it, so the checks below show input and
        // enemies halted by the pause flags.
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(Active("CursorCanvas") && !Active("FPSWeapons") && !Active("Crosshair"));
        Assert.False(Get<VRCamera>("PlayerRig").enabled || Get<Animator>("Wave1Enemy0").enabled);
        Assert.Equal(1, Count("AdsManager.showHeyzapUnity"));
        float health = Player.hitPoints;
        Vector3 enemy = Find("Wave1Enemy0").transform.position;
        // Fire and three seconds of waiting change nothing: health, enemy position and the
        // ten-round magazine stay as they were.
        Do("press Fire1", "wait 3");
        Assert.Equal(health, Player.hitPoints);
        Assert.Equal(enemy, Find("Wave1Enemy0").transform.position);
        Assert.Equal(10, Gun(2).bulletsLeft);
        Do("press Escape", "wait 0.1");
        Assert.True(!Active("PausePanel0") && Active("MainPanel0") && Active("FPSWeapons") && Active("Crosshair"));
        Assert.False(GamePlayManager.isGamePause || AnimationController.isPause || InputControl.lockControls);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Get<Animator>("Wave1Enemy0").enabled);
        // Resuming shows no second ad, so the count stays at 1.
        Assert.Equal(1, Count("AdsManager.showHeyzapUnity"));
    }

    [Fact]
    public void ThePauseAndResumeButtons()
    {
        // With Chinese chosen, the pause panels come from the Chinese set, also when Escape opens
        // them later.
        Do("lang Chinese");
        StartLevel(1);
        Do("tap onPauseBtnClick", "wait 0.1");
        Assert.True(Active("PausePanelChinese0") && !Active("PausePanel0") && !Active("MainPanel1"));
        Assert.True(GamePlayManager.isGamePause && InputControl.lockControls && AnimationController.isPause);
        Do("tap onResumeBtnClick", "wait 0.1");
        Assert.True(!Active("PausePanelChinese0") && !Active("PausePanelChinese1") && Active("MainPanel1"));
        Assert.False(GamePlayManager.isGamePause || InputControl.lockControls || AnimationController.isPause);
        Do("press Escape", "wait 0.1");
        Assert.True(Active("PausePanelChinese0") && !Active("PausePanel0"));
    }

    [Fact]
    public void KillingAllEnemiesCompletesTheMissionOnceAndLoadsTheAdScene()
    {
        // The win pays 2000, so 100 seeded coins become 2100.
        PlayerPrefs.SetInt("totalCoins", 100);
        StartLevel(1);
        ClearWave(1);
        Assert.Equal(4, GroundEnemiesActivation.GroundEnemiesIndex);
        // After wave 1 the wave-1 index has reached 4 and the wave-2 index is still -1.
        Assert.Equal(-1, GroundEnemiesActivation.GroundEnemiesIndexwave2);
        ClearWave(2);
        Do("wait 0.1");
        Assert.Equal(4, GroundEnemiesActivation.GroundEnemiesIndexwave2);
        Assert.Equal("WELLDONE", TextOf("MessageText0"));
        Assert.True(Active("MessageText1") && InputControl.lockControls);
        Do("wait 2");
        // The fade starts near transparent black two seconds after the win and reaches about 0.1
        // alpha half a second later.
        LevelLoadFade fade = Get<LevelLoadFade>("LevelLoadFade(Clone)");
        Assert.Equal(Color.black.r, fade.coverColor.r);
        Assert.InRange(fade.coverColor.a, 0f, 0.05f);
        Do("wait 0.5");
        Assert.InRange(fade.coverColor.a, 0.08f, 0.12f);
        Do("wait 0.4");
        Assert.True(Active("MissionCompletePanel") && !Active("MainPanel0"));
        // Rewards, the next mission and the AK47 unlock are saved when the complete panel shows.
        Assert.Equal(2100, PlayerPrefs.GetInt("totalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Mission2ActivationStatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("AK47unlocked"));
        Assert.Equal(1, PlayerPrefs.GetInt("missionsWeapon"));
        Assert.True(GamePlayManager.isNextMission && GamePlayManager.mymission_comp);
        Assert.Equal(2, MenuController.selectedWeapon);
        Do("wait 1");
        // The coins are unchanged after the ad scene loads and that load is logged once, so the
        // reward is paid only once.
        Assert.Equal(8, Application.loadedLevel);
        Assert.Equal(2100, PlayerPrefs.GetInt("totalCoins"));
        Assert.Equal(1, Count("Loaded scene 8 "));
    }

    [Theory]
    [InlineData(2, 4, 5, 3000, "Mission3ActivationStatus", "MP5unlocked")]
    [InlineData(3, 8, 8, 5000, "Mission4ActivationStatus", "M4unlocked")]
    [InlineData(4, 10, 8, 6000, "Mission5ActivationStatus", "M4unlocked")]
    [InlineData(5, 13, 13, 7000, "Mission6ActivationStatus", "ShotGununlocked")]
    [InlineData(6, 15, 16, 8000, null, null)]
    public void EachLevelsWavesStopAtTheirCapsAndItsWinPaysAndUnlocks(int level, int cap1, int cap2, int reward, string mission, string gun)
    {
        PlayerPrefs.SetInt("SnipperGununlocked", 1);
        // Every level in this theory is played with the sniper; the first wave's index must not
        // move while the second wave is cleared.
        StartLevel(level, "onSinpperGunbtnClick");
        ClearWave(1);
        Assert.Equal(cap1, GroundEnemiesActivation.GroundEnemiesIndex);
        ClearWave(2);
        Do("wait 0.1");
        Assert.Equal(cap1, GroundEnemiesActivation.GroundEnemiesIndex);
        Assert.Equal(cap2, GroundEnemiesActivation.GroundEnemiesIndexwave2);
        Assert.Equal("WELLDONE", TextOf("MessageText0"));
        Do("wait 4");
        Assert.Equal(reward, PlayerPrefs.GetInt("totalCoins"));
        if (mission != null) Assert.Equal(1, PlayerPrefs.GetInt(mission));
        if (gun != null) Assert.Equal(1, PlayerPrefs.GetInt(gun));
        // Level 6 returns to the menu scene (1) instead of the ad scene (8) and saves no further
        // mission or gun.
        Assert.Equal(level == 6 ? 1 : 8, Application.loadedLevel);
    }

    [Fact]
    public void DyingFailsTheMissionAndLoadsTheAdScene()
    {
        StartLevel(1);
        // Standing still lets the enemies kill the player within 150 seconds.
        Assert.True(WaitFor(() => Player.hitPoints <= 0f, 150f));
        Do("wait 0.5");
        Assert.Equal("YOU DIED", TextOf("MessageText0"));
        Assert.False(Active("HealthBar0") || Active("FPSWeapons"));
        Assert.True(InputControl.lockControls);
        Assert.True(WaitFor(() => Active("MissionFailedPanel") && GamePlayManager.mymission_fail));
        // A failed mission leaves the forced-gun flag set.
        Assert.Equal(1, PlayerPrefs.GetInt("missionsWeapon"));
        Do("wait 1");
        Assert.Equal(8, Application.loadedLevel);
        Assert.Equal(1, Count("Loaded scene 8 "));
    }

    [Fact]
    public void ReviveRestores900HealthAndTheControls()
    {
        StartLevel(1);
        Assert.True(WaitFor(() => Player.hitPoints <= 0f, 150f));
        Do("wait 0.5");
        Do("tap revive");
        // Reviving sets health to 900, so the HUD shows sprite 9 of the health sprites.
        Assert.Equal(900f, Player.hitPoints);
        Assert.False(InputControl.lockControls);
        Assert.True(Active("HealthBar0") && Active("FPSWeapons"));
        Assert.Equal("", TextOf("MessageText0"));
        Assert.Equal(Get<GamePlayManager>("GamePlayManager").playerHealthSprites[9], Get<Image>("Health0").sprite);
        Do("wait 3");
        // Three seconds after reviving, no failure or level fade has started and the level is
        // still loaded.
        Assert.False(GamePlayManager.isMissionFailed || Active("MissionFailedPanel") || Active("LevelLoadFade(Clone)"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void TheInGameStoreLocksTheControlsAndSells()
    {
        // 6000 coins cover the M4 at 5000, and the 1000 left do not cover the AK47.
        PlayerPrefs.SetInt("totalCoins", 6000);
        StartLevel(1);
        Do("tap OnShopBtnClick");
        Assert.True(Active("StorePanel") && InputControl.lockControls && GamePlayManager.isStore);
        Do("press Fire1");
        // Fire pressed while the store is open leaves the magazine at 10.
        Assert.Equal(10, Gun(2).bulletsLeft);
        Do("tap onM4btnClick");
        Assert.True(Active("PurchasePopUp"));
        Assert.Equal("5000", Find("PurchasePopUp").transform.FindChild("CoinsText").GetComponent<Text>().text);
        Do("tap onPurchasePopUpBuyBtnClick", "wait 0.1");
        Assert.Equal("SUCCESSFULL", Find("PurchasePopUp").transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text);
        Assert.Equal(1000, PlayerPrefs.GetInt("totalCoins"));
        Assert.False(Find("M4Lock").activeSelf);
        Do("tap onPurchasePopUpCrossBtnClick", "tap onAK47btnClick", "tap onPurchasePopUpBuyBtnClick");
        Assert.Equal("NOT ENOUGH COINS", Find("PurchasePopUp").transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text);
        Do("tap onPurchasePopUpCrossBtnClick", "tap onM4btnClick", "tap OnselectBtnClick", "wait 0.1");
        Assert.True(!Active("StorePanel") && !InputControl.lockControls && !GamePlayManager.isStore);
        Assert.Equal(3, MenuController.selectedWeapon);
        // Selecting the bought M4 gives slot 3 and sets the selected weapon to 3, while slot 6
        // (the AK47) stays unowned.
        Assert.True(Gun(3).haveWeapon && !Gun(6).haveWeapon);
        Do("tap OnShopBtnClick", "tap backFromStorePanel");
        Assert.True(!Active("StorePanel") && !InputControl.lockControls);
        Assert.Equal("30 / 90", TextOf("BulletsText0"));
        // The M4 shows 30 over 90 and, once emptied, play falls back to the pistol's 10 over 50.
        EmptyGun();
        Do("wait 0.1");
        Assert.Equal("10 / 50", TextOf("BulletsText0"));
    }

    [Theory]
    [InlineData("English", "")]
    [InlineData("Chinese", "Chinese")]
    public void EscapeInTheStoreClosesThePopUpFirstThenTheStore(string language, string panel)
    {
        // The panel suffix is empty for English and "Chinese" for the Chinese panels.
        Do("lang " + language);
        StartLevel(1);
        // The first Escape closes only the purchase pop-up; the second closes the store and
        // unlocks the controls.
        Do("tap OnShopBtnClick", "tap onSinpperGunbtnClick", "press Escape");
        Assert.True(Active("StorePanel" + panel) && !Active("PurchasePopUp" + panel));
        Do("press Escape");
        Assert.False(Active("StorePanel" + panel) || InputControl.lockControls || GamePlayManager.isGamePause);
    }

    [Fact]
    public void HealthCosts1000CoinsAndItsMessageHidesAfterFourSeconds()
    {
        // One health purchase at 1000 leaves 500, too little for a second.
        PlayerPrefs.SetInt("totalCoins", 1500);
        StartLevel(1);
        Do("wait 6");
        Assert.True(Player.hitPoints < 1000f);
        Do("tap onBuyHealthBtnClick");
        Assert.Equal(1000f, Player.hitPoints);
        Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
        Assert.Equal("HEALTH RESTORED", TextOf("BuyHealthText0"));
        Assert.True(Active("BuyHealthText1") && Active("CoinsDeducted0"));
        // The message shows for four seconds: it is still visible at 3.9 and gone at 4.1.
        Do("wait 3.9");
        Assert.True(Active("BuyHealthText0"));
        Do("wait 0.2");
        Assert.False(Active("BuyHealthText0") || Active("CoinsDeducted0"));
        Do("tap onBuyHealthBtnClick");
        Assert.Equal("NOT ENOUGH COINS", TextOf("BuyHealthText0"));
        Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
        // A failed purchase keeps the coins and shows no deduction.
        Assert.False(Active("CoinsDeducted0"));
    }

    [Fact]
    public void AnEmptyMagazineReloadsFromAmmo()
    {
        StartLevel(1);
        // Aiming at an empty view makes each shot miss, so the ten shots only drain the magazine.
        Do("look NextPointView");
        for (int i = 0; i < 10; i++) Do("press Fire1");
        Assert.Equal(0, Gun(2).bulletsLeft);
        Do("wait 0.1");
        Assert.True(Get<Ironsights>("FPSWeapons").reloading);
        Assert.False(Find("M1911").transform.FindChild("Aim").gameObject.activeSelf);
        Do("wait 1");
        Assert.False(Get<Ironsights>("FPSWeapons").reloading);
        // Reloading takes about a second and moves ten rounds from reserve: 50 − 10 = 40.
        Assert.Equal("10 / 40", TextOf("BulletsText0"));
        Assert.True(Find("M1911").transform.FindChild("Aim").gameObject.activeSelf);
    }

    [Fact]
    public void AnEmptyGunFallsBackToThePistolAndAnEmptyPistolFailsTheMission()
    {
        PlayerPrefs.SetInt("AK47unlocked", 1);
        StartLevel(1, "onAK47btnClick");
        // The AK47 is slot 6; emptying it switches to the pistol (selected weapon 1, slot 2) with
        // no message.
        Assert.Equal(6, Weapons.currentWeapon);
        EmptyGun();
        Do("wait 0.1");
        Assert.Equal(1, MenuController.selectedWeapon);
        Assert.Equal(2, Weapons.currentWeapon);
        Assert.True(Active("M1911") && !Active("AK47"));
        Assert.False(Active("MessageText0"));
        EmptyGun();
        Do("wait 0.1");
        // Emptying the pistol too shows "OUT OF AMMO" and fails the mission.
        Assert.Equal("OUT OF AMMO", TextOf("MessageText0"));
        Assert.True(WaitFor(() => Active("MissionFailedPanel") && GamePlayManager.mymission_fail));
    }

    [Fact]
    public void MenuLeavesTheMissionWithItsStaticsClearedOnce()
    {
        StartLevel(1);
        Kill("Wave1Enemy0");
        // Menu is tapped twice; the statics are expected back at their start values (0 kills,
        // index -1) and the pause and lock cleared.
        Do("tap onPauseBtnClick", "tap onMenuBtnClick", "tap onMenuBtnClick");
        Assert.Equal(0, WeaponBehavior.enemiesKillCounter);
        Assert.Equal(-1, GroundEnemiesActivation.GroundEnemiesIndex);
        Assert.False(GamePlayManager.isGamePause || InputControl.lockControls);
        Do("wait 0.3");
        Assert.Equal(1, Application.loadedLevel);
        Do("wait 1");
        // The log is expected to hold two scene-1 load lines in total.
        Assert.Equal(2, Count("Loaded scene 1 "));
    }

    [Fact]
    public void NextClearsTheMissionAndSetsTheNextMissionFlagOnceWithoutALoad()
    {
        StartLevel(1);
        Kill("Wave1Enemy0");
        // Next resets the kill counter without loading a scene.
        Do("wait 0.1", "tap onNextBtnClick", "wait 1");
        Assert.True(GamePlayManager.isNextMission);
        Assert.Equal(0, WeaponBehavior.enemiesKillCounter);
        Assert.Equal(2, Application.loadedLevel);
        Kill("GroundEnemy0");
        Do("tap onNextBtnClick");
        // A second Next leaves the new kill counted, so the reset happens only once.
        Assert.Equal(1, WeaponBehavior.enemiesKillCounter);
    }

    [Fact]
    public void RestartReloadsTheLevelWhilePausedOnce()
    {
        StartLevel(2);
        // A double tap is checked to log the level's scene, 3 for level 2, twice in all, with time
        // back at full speed.
        Do("tap onPauseBtnClick", "tap onRestartBtnClick", "tap onRestartBtnClick", "wait 1");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(2, Count("Loaded scene 3 "));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GamePlayManager.isGamePause);
    }

    [Fact]
    public void TheGyroFollowsThePause()
    {
        StartLevel(1);
        // The gyro is enabled during play, disabled by pause and re-enabled on resume.
        Assert.True(Get<GyroController1>("Main Camera").enabled);
        Do("tap onPauseBtnClick", "wait 0.1");
        Assert.False(Get<GyroController1>("Main Camera").enabled);
        Do("tap onResumeBtnClick", "wait 0.1");
        Assert.True(Get<GyroController1>("Main Camera").enabled);
    }
}
