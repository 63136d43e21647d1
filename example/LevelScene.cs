/*
 * Builds one mission level in code: the player rig with its camera scripts, the guns, and the HUD,
 * store and dialog objects handed to GamePlayManager and PlayerMovement. It then places two waves
 * of enemies from the level's row of EnemyCounts. Gun turns each Guns entry into one weaponOrder
 * slot. Soldier places each enemy and its two target points on a bearing from its wave's origin:
 * the first wave around the start, the second around WayPoint.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Per level: enemieswave1, ground enemies of the first wave, nextPosEnemy, ground enemies of the second wave.</summary>
    static readonly int[][] EnemyCounts =
    {
        new[] { 1, 5, 1, 5 }, new[] { 2, 5, 2, 6 }, new[] { 1, 9, 1, 9 },
        new[] { 1, 11, 1, 9 }, new[] { 1, 14, 1, 14 }, new[] { 1, 16, 1, 17 }
    };

    /// <summary>The guns by weaponOrder slot: magazine, ammo in reserve, reload seconds; slots 0, 1 and 7 stay empty.</summary>
    static readonly (string name, int clip, int ammo, float reload)[] Guns =
    {
        ("EmptySlot0", 0, 0, 0f), ("EmptySlot1", 0, 0, 0f), ("M1911", 10, 50, 1f), ("M4", 30, 90, 2f), ("ShotGun", 6, 90, 2f),
        ("MP5", 30, 90, 2f), ("AK47", 30, 90, 2f), ("EmptySlot7", 0, 0, 0f), ("Sniper", 10, 30, 2f)
    };

    /// <summary>Where the camera moves between the waves; the second wave stands around it.</summary>
    static readonly Vector3 WayPoint = new Vector3(0f, 1.6f, 8f);

    /// <summary>Scenes 2 to 7: a mission, its player rig, HUD, store, dialogs and both waves of enemies.</summary>
    static void Level(int level)
    {
        GameObject rig = Obj("PlayerRig");
        rig.AddComponent<VRCamera>();
        PlayerMovement movement = rig.AddComponent<PlayerMovement>();
        GameObject cam = Obj("Main Camera", rig);
        cam.tag = "MainCamera";
        cam.transform.localPosition = new Vector3(0f, 1.6f, 0f);
        cam.AddComponent<Camera>();
        cam.AddComponent<SmoothMouseLook>();
        // EnemyPatrol and CamMovement start disabled. PlayerMovement keeps references to them so
        // that it can switch them on later.
        movement.ep = cam.AddComponent<EnemyPatrol>();
        movement.ep.enabled = false;
        // The single way point has no parent, so its position is set in world space.
        movement.ep.wayPoints = new[] { Obj("WayPoint") };
        movement.ep.wayPoints[0].transform.position = WayPoint;
        movement.camRot = cam.AddComponent<CamMovement>();
        movement.camRot.enabled = false;
        // After the move between the waves the camera turns toward the first of the second wave, at bearing -60.
        Transform nextPointView = Obj("NextPointView").transform;
        nextPointView.rotation = Quaternion.Euler(new Vector3(0f, -60f, 0f));
        // CamMovement reads this transform through TransformNextPoint on its own object, so both
        // components must sit on the camera.
        cam.AddComponent<TransformNextPoint>().transfrmRotationAfterNextPt = nextPointView;
        cam.AddComponent<GyroController1>();
        cam.AddComponent<gyroactive>();
        movement.fpsCam = cam;
        // The Player-tagged collider is a child of the camera, so it moves with the view;
        // FPSPlayer is added to it further down.
        GameObject body = Obj("PlayerBody", cam);
        body.tag = "Player";
        body.AddComponent<CapsuleCollider>().height = 1.8f;
        GameObject weapons = Obj("FPSWeapons", rig);
        PlayerWeapons pw = weapons.AddComponent<PlayerWeapons>();
        Ironsights sights = weapons.AddComponent<Ironsights>();
        // Every gun object starts inactive. PlayerWeapons.SelectWeapon switches a slot's object on
        // only once that gun's haveWeapon is set.
        pw.weaponOrder = Guns.Select(gun => Gun(gun, weapons, sights)).ToArray();
        pw.currentWeapon = 2;

        GameObject hud = Obj("HUD");
        // Both entries are the same HUD, so Adds puts Name0 and Name1 side by side under one
        // parent.
        GameObject[] hudPair = { hud, hud };
        Obj("Crosshair", hud).tag = "crosshair";
        GameObject manager = Obj("GamePlayManager");
        GamePlayManager game = manager.AddComponent<GamePlayManager>();
        manager.AddComponent<AudioSource>();
        game.soundManager = Add<AudioSource>("SoundManager", null);
        game.btnClickSound = new AudioClip();
        game.playerWeaponsScript = pw;
        game.fpsp = body.AddComponent<FPSPlayer>();
        game.iss = sights;
        game.fpsWeapons = weapons;
        // Objs with a count of 2 makes MainPanel0 and MainPanel1; the Adds calls below put one
        // child in each, so index i of every text array sits under panel i.
        game.mainPanel = Objs("MainPanel", 2, hud);
        game.currentlevelText = Adds<Text>("LevelText", game.mainPanel).Select(t => t.gameObject).ToArray();
        game.enemiesKilledText = Adds<Text>("KillsText", game.mainPanel).Select(t => t.gameObject).ToArray();
        game.bulletsLefttext = Adds<Text>("BulletsText", game.mainPanel);
        game.currentCoins = Adds<Text>("CoinsText", game.mainPanel);
        game.healthbar = Objs("HealthBar", 2, hud);
        game.currenthealth = Adds<Image>("Health", game.healthbar).Select(i => i.gameObject).ToArray();
        game.playerHealthSprites = Sprites(10);
        // WithAnimator adds an Animator to each object and returns the same array.
        game.healthpurchaseBtn = WithAnimator(Objs("BuyHealthBtn", 2, hud));
        game.healthpurhaseText = Adds<Text>("BuyHealthText", hudPair, false).Select(t => t.gameObject).ToArray();
        game.coinsDeducted = Objs("CoinsDeducted", 2, hud, false);
        game.textOutOfAmmo = Adds<Text>("MessageText", hudPair, false).Select(t => t.gameObject).ToArray();
        // The chained assignment hands the same array to GamePlayManager and PlayerMovement, so
        // both act on the same objects.
        game.guiControls = movement.guiControls = WithAnimator(Objs("Controls", 2, hud));
        game.guiControlsbtns = movement.guiControlsbtns = Add<Animator>("ControlButtons", hud).gameObject;
        movement.mainpanel = game.mainPanel[0];
        game.shopBtn = Add<Animator>("ShopBtn", hud).gameObject;
        game.coinsBarText = Add<Text>("CoinsBar", hud).gameObject;
        game.coinsBarTextChinese = Add<Text>("CoinsBarChinese", hud).gameObject;
        game.cursorCanvas = Obj("CursorCanvas", hud, false);

        game.storePanel = Obj("StorePanel", hud, false);
        game.storePanelChinese = Obj("StorePanelChinese", hud, false);
        game.weaponBtns = WeaponButtons("WeaponBtn", game.storePanel);
        game.weaponBtnsChinese = WeaponButtons("WeaponBtnChinese", game.storePanelChinese);
        game.shopItems = Objs("ShopItem", 6, game.storePanel, false);
        game.accuracyGunsText = Add<Text>("AccuracyText", game.storePanel);
        game.magzineGunsText = Add<Text>("MagazineText", game.storePanel);
        game.relaodGunsText = Add<Text>("ReloadText", game.storePanel);
        game.selectBtn = Obj("SelectBtn", game.storePanel, false);
        game.purchasePopUp = Obj("PurchasePopUp", game.storePanel, false);
        game.purchasePopUpChinese = Obj("PurchasePopUpChinese", game.storePanelChinese, false);
        // Both pop-ups get the same two text children by name.
        foreach (GameObject popUp in new[] { game.purchasePopUp, game.purchasePopUpChinese })
        {
            Add<Text>("PurchasingTextMessage", popUp);
            Add<Text>("CoinsText", popUp);
        }

        game.guiDialogs = Obj("GuiDialogs", hud);
        game.guiDialogs.AddComponent<FollowCameraTransform>().enabled = false;
        game.pausePaneleng = Objs("PausePanel", 2, game.guiDialogs, false);
        game.pausePanelch = Objs("PausePanelChinese", 2, game.guiDialogs, false);
        game.pausePanel = Obj("PauseMenu", game.guiDialogs, false);
        game.pausePanelChinese = Obj("PauseMenuChinese", game.guiDialogs, false);
        game.missionCompletePanel = Obj("MissionCompletePanel", game.guiDialogs, false);
        game.missionCompletePanelChinese = Obj("MissionCompletePanelChinese", game.guiDialogs, false);
        game.missionFailedPanel = Obj("MissionFailedPanel", game.guiDialogs, false);
        game.missionFailedPanelChinese = Obj("MissionFailedPanelChinese", game.guiDialogs, false);
        // Index 0 is the slider in the English panel and index 1 the one in the Chinese panel.
        game.loadingWindowSlider = Adds<Slider>("CompleteSlider", new[] { game.missionCompletePanel, game.missionCompletePanelChinese });
        game.loadingsliderMissionFailed = Adds<Slider>("FailedSlider", new[] { game.missionFailedPanel, game.missionFailedPanelChinese });
        game.fbBanners = Objs("FbBanner", 6, game.guiDialogs, false);
        game.llf = Obj("LevelLoadFade");
        game.llf.AddComponent<LevelLoadFade>();
        Host.MakePrefab(game.llf);

        // level must be 1 to 6; any other value throws IndexOutOfRangeException here.
        int[] counts = EnemyCounts[level - 1];
        GameObject points = Obj("EnemyPoints");
        Vector3 firstWave = new Vector3(0f, 1f, 0f), secondWave = new Vector3(WayPoint.x, 1f, WayPoint.z);
        // Spreads a wave evenly from -60 to +60 degrees. For level 1, the first wave has 6
        // enemies, so the step is 120/5 = 24 and slots 0 to 5 sit at -60, -36, -12, 12, 36 and 60.
        // Math.Max avoids a division by zero when a wave holds a single enemy, which then sits at
        // -60.
        GameObject Enemy(string name, GameObject parent, bool active, Vector3 origin, int slot, int of) =>
            Soldier(name, parent, active, origin, -60f + 120f * slot / Math.Max(1, of - 1), points, cam.transform, pw);
        GameObject ground = Obj("GroundEnemies");
        GroundEnemiesActivation activation = ground.AddComponent<GroundEnemiesActivation>();
        game.enemieswave1 = Obj("EnemiesWave1", null, false);
        // Ground enemies continue the slot numbering after the active ones (counts[0] + i), so
        // both kinds share one fan of bearings.
        int first = counts[0] + counts[1], second = counts[2] + counts[3];
        // These are active themselves but sit under an inactive parent, so they appear only once
        // EnemiesWave1 is switched on.
        for (int i = 0; i < counts[0]; i++) Enemy("Wave1Enemy" + i, game.enemieswave1, true, firstWave, i, first);
        // Ground enemies start inactive; GroundEnemiesActivation switches them on one index at a
        // time.
        activation.groundEnemies = Enumerable.Range(0, counts[1])
            .Select(i => Enemy("GroundEnemy" + i, ground, false, firstWave, counts[0] + i, first)).ToArray();
        movement.nextPosEnemy = Obj("NextPosEnemy", null, false);
        for (int i = 0; i < counts[2]; i++) Enemy("NextPosEnemy" + i, movement.nextPosEnemy, true, secondWave, i, second);
        activation.groundEnemiesWave2 = Enumerable.Range(0, counts[3])
            .Select(i => Enemy("Wave2Enemy" + i, ground, false, secondWave, counts[2] + i, second)).ToArray();
    }

    static GameObject Gun((string name, int clip, int ammo, float reload) gun, GameObject parent, Ironsights sights)
    {
        GameObject go = Obj(gun.name, parent, false);
        WeaponBehavior weapon = go.AddComponent<WeaponBehavior>();
        // The magazine starts full, and the reserve is held separately in ammo.
        weapon.bulletsLeft = weapon.bulletsPerClip = gun.clip;
        weapon.ammo = gun.ammo;
        weapon.reloadTime = gun.reload;
        weapon.ironsights = sights;
        // Only real guns get an Aim child; the empty slots have a magazine of 0.
        if (gun.clip > 0) Obj("Aim", go);
        return go;
    }

    /// <summary>An enemy 20 units out from origin at the given bearing; its points lie on the same bearing at 12 and 15.</summary>
    static GameObject Soldier(string name, GameObject parent, bool active, Vector3 origin, float bearing, GameObject points, Transform player, PlayerWeapons pw)
    {
        // Bearing 0 points along +z and 90 along +x, because Out uses the sine for x and the
        // cosine for z.
        double radians = bearing * Math.PI / 180.0;
        Vector3 Out(float distance) => origin + new Vector3((float)Math.Sin(radians), 0f, (float)Math.Cos(radians)) * distance;
        GameObject enemy = Obj(name, parent, active);
        // For example, bearing -60 from the origin (0, 1, 0) gives sin = -0.866 and cos = 0.5, so
        // the enemy stands at (-17.32, 1, 10).
        enemy.transform.position = Out(20f);
        EnemyAI ai = enemy.AddComponent<EnemyAI>();
        enemy.AddComponent<EnemiesDeath>().pw = pw;
        enemy.AddComponent<AnimationController>();
        enemy.AddComponent<Animator>();
        enemy.AddComponent<Rigidbody>();
        CapsuleCollider body = enemy.AddComponent<CapsuleCollider>();
        body.radius = 0.4f;
        body.height = 1.8f;
        enemy.AddComponent<AudioSource>();
        ai.Enemy = enemy.transform;
        ai.Player = player;
        ai.hideDistance = 0.5f;
        ai.enemyFireSnd = new AudioClip();
        ai.muzzelFlash = Obj(name + "Flash", enemy, false);
        ai.muzzelFlashPosition = Obj(name + "Muzzle", enemy);
        // The flash and its muzzle point share one local offset, slightly up and in front of the
        // enemy.
        ai.muzzelFlash.transform.localPosition = ai.muzzelFlashPosition.transform.localPosition = new Vector3(0f, 0.4f, 0.6f);
        // The target points are collected under EnemyPoints; setting their world position after
        // parenting puts them 12 and 15 units out on the enemy's bearing.
        ai.EnemyTargetPoint1 = Obj(name + "Point1", points).transform;
        ai.EnemyTargetPoint1.position = Out(12f);
        ai.EnemyTargetPoint2 = Obj(name + "Point2", points).transform;
        ai.EnemyTargetPoint2.position = Out(15f);
        return enemy;
    }
}
