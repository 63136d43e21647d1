using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh device at build index 0: PlayerPrefs cleared, the game's statics
/// as at a new start of the program. It drives the example's scenes with the example's commands,
/// and no exception may reach the log.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly List<(FieldInfo field, object value)> StartValues = Snapshot();

    static List<(FieldInfo, object)> Snapshot()
    {
        Scenes.Register();
        Type[] types = new[] { typeof(MenuController).Assembly, typeof(AdsManager).Assembly }
            .SelectMany(a => a.GetTypes())
            .Where(t => !t.IsGenericTypeDefinition && t.Namespace?.StartsWith("UnityEngine") != true).ToArray();
        foreach (Type t in types) RuntimeHelpers.RunClassConstructor(t.TypeHandle);
        return types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .Select(f => (f, f.GetValue(null))).ToList();
    }

    protected GameTest()
    {
        foreach (var (field, value) in StartValues) field.SetValue(null, value);
        Host.Reset();
        Host.Load(0);
    }

    public void Dispose() => Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception") || line.StartsWith("Error"));

    /// <summary>Runs the example's typed commands, one a line; returns what they print.</summary>
    protected static string Do(params string[] commands) =>
        string.Join("\n", commands.Select(Commands.Run).Where(output => output.Length > 0));

    protected static GameObject Find(string name) => Host.Objects.First(o => o.name == name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    protected static int Count(string logLineStart) => Host.Log.Count(line => line.StartsWith(logLineStart));

    protected static string TextOf(string name) => Get<UnityEngine.UI.Text>(name).text;

    protected static bool Active(string name) => Host.Objects.Any(o => o.name == name && o.activeInHierarchy);

    /// <summary>From the splash to the menu; with play pressed, on to the mission panel.</summary>
    protected static void ToMenu(bool play = false)
    {
        Do("wait 6.5");
        if (play) Do("tap onPlayBtnClick", "wait 8.1");
    }

    /// <summary>As a player starts a mission: play, the mission, the store, a gun, start; the level is then running.</summary>
    protected static void StartLevel(int level, string gunButton = "onM1911btnClick")
    {
        if (level > 1) PlayerPrefs.SetInt("Mission" + level + "ActivationStatus", 1);
        ToMenu(true);
        Do("tap OnMission" + level + "BtnClick", "tap StartMissionBtn", "tap " + gunButton, "tap SelectMissionBtn", "wait 0.3");
    }

    /// <summary>Waits for the enemy to come on, then looks at it and fires until it dies; returns the shots.</summary>
    protected static int Kill(string enemy)
    {
        Assert.True(WaitFor(() => Active(enemy), 40f), enemy + " never came on");
        Do("wait 0.1");
        EnemiesDeath target = Get<EnemiesDeath>(enemy);
        Ironsights sights = Get<Ironsights>("FPSWeapons");
        int shots = 0;
        for (int i = 0; i < 40 && target.enemyhealth > 0; i++)
        {
            if (sights.reloading) Do("wait 0.5");
            else
            {
                Do("look " + enemy, "press Fire1");
                shots++;
            }
        }
        return shots;
    }

    /// <summary>Kills the enemies of a wave of the running level (1 or 2), as they come.</summary>
    protected static void ClearWave(int wave)
    {
        GroundEnemiesActivation ground = Get<GroundEnemiesActivation>("GroundEnemies");
        foreach (Transform enemy in Find(wave == 1 ? "EnemiesWave1" : "NextPosEnemy").transform.Children()) Kill(enemy.name);
        foreach (GameObject enemy in wave == 1 ? ground.groundEnemies : ground.groundEnemiesWave2) Kill(enemy.name);
    }

    protected static void ClearLevel()
    {
        ClearWave(1);
        ClearWave(2);
    }

    /// <summary>Fires the gun in hand at the ground until it is empty.</summary>
    protected static void EmptyGun()
    {
        PlayerWeapons weapons = Get<PlayerWeapons>("FPSWeapons");
        WeaponBehavior gun = weapons.weaponOrder[weapons.currentWeapon].GetComponent<WeaponBehavior>();
        Do("look NextPointView");
        for (int i = 0; i < 400 && gun.bulletsLeft + gun.ammo > 0; i++) Do("press Fire1", "wait 0.1");
    }

    /// <summary>Runs frames until the condition holds, for at most the given seconds; says whether it came.</summary>
    protected static bool WaitFor(Func<bool> condition, float seconds = 5f)
    {
        for (float end = Time.realtimeSinceStartup + seconds; !condition(); Do("wait 0.034"))
            if (Time.realtimeSinceStartup > end) return false;
        return true;
    }
}

static class TransformExtensions
{
    public static IEnumerable<Transform> Children(this Transform t) => Enumerable.Range(0, t.childCount).Select(t.GetChild).ToArray();
}
