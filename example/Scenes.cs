/*
 * Registers every scene with Host by name in a fixed order, Splash first, and holds the helpers
 * the scene builders share. Obj makes a named object, parents it at the parent's origin and sets
 * its active state. Objs, Add, Adds and WithAnimator build numbered sets and components on top of
 * Obj. The four ad SDK scene names get empty builders, so they exist but contain nothing.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The build list that the scripts name, each scene built in code with the objects, components,
/// tags and references that the scripts read. Art is a blank placeholder.
/// </summary>
public static partial class Scenes
{
    static bool registered;

    public static void Register()
    {
        // The flag keeps a second call from adding every scene again.
        if (registered) return;
        registered = true;
        Host.AddScene("Splash", Splash);
        Host.AddScene("UrbanCommandoMenu", Menu);
        for (int level = 1; level <= 6; level++)
        {
            // A C# for-loop variable is shared across iterations, so capturing level would make
            // every lambda run Level(7) after the loop. Copying it into n gives each scene its own
            // value.
            int n = level;
            Host.AddScene("Level" + n, () => Level(n));
        }
        Host.AddScene("AdScene", AdScene);
        Host.AddScene("CubeDemoScene", CubeDemoScene);
        // Empty builders reserve these names and their places in the list.
        foreach (string adSdkScene in new[] { "InterstitialScene", "RewardDemoScene", "Standard_sample", "GVR Ad Scene" })
            Host.AddScene(adSdkScene, () => { });
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            // Setting the parent keeps the world position; the next line moves the object to the
            // parent's origin.
            go.transform.parent = parent.transform;
            go.transform.localPosition = Vector3.zero;
        }
        // An object set active under an inactive parent stays inactive in the hierarchy until that
        // parent is switched on.
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The names get an index suffix: Objs("ShopItem", 6, p) makes ShopItem0 to ShopItem5.
    /// </summary>
    static GameObject[] Objs(string name, int count, GameObject parent, bool active = true) =>
        Enumerable.Range(0, count).Select(i => Obj(name + i, parent, active)).ToArray();

    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component, new() =>
        Obj(name, parent, active).AddComponent<T>();

    /// <summary>
    /// One object per parent, named with that parent's index.
    /// </summary>
    static T[] Adds<T>(string name, GameObject[] parents, bool active = true) where T : Component, new() =>
        parents.Select((p, i) => Add<T>(name + i, p, active)).ToArray();

    static GameObject[] WithAnimator(GameObject[] objects)
    {
        foreach (GameObject go in objects) go.AddComponent<Animator>();
        return objects;
    }

    /// <summary>What the inspector sets in a private [SerializeField].</summary>
    static void Serialize(object component, string field, object value) =>
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);

    /// <summary>
    /// Each sprite is new and carries only a numbered name.
    /// </summary>
    static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = "Sprite" + i }).ToArray();

    /// <summary>The store's weapon buttons, AK47 to sniper, each with its lock.</summary>
    static GameObject[] WeaponButtons(string name, GameObject parent)
    {
        // The array order fixes the index: button 0 carries AK47Lock and button 4 carries
        // SnipperGunLock.
        string[] locks = { "AK47Lock", "M4Lock", "MP5Lock", "ShotGunLock", "SnipperGunLock" };
        return locks.Select((lockName, i) =>
        {
            GameObject button = Obj(name + i, parent);
            Obj(lockName, button);
            return button;
        }).ToArray();
    }

    /// <summary>Scene 0: the splash with its loading bar, and the ad set-up.</summary>
    static void Splash()
    {
        GameObject splash = Obj("Splash");
        Image bar = Add<Image>("LoadingBar", splash);
        // The bar starts empty.
        bar.fillAmount = 0f;
        splash.AddComponent<PluginTest>().loadingBar = bar;
        var ads = Obj("Ads").AddComponent<adInitialize>();
        Serialize(ads, "BannerId", "banner-test-id");
        Serialize(ads, "InterstitialId", "interstitial-test-id");
        Serialize(ads, "unityid", "unity-test-id");
        Serialize(ads, "heyzappid", "heyzap-test-id");
        Serialize(ads, "admobRewardedVideo", "rewarded-test-id");
    }

    /// <summary>Scene 8: the ad choice between missions.</summary>
    static void AdScene()
    {
        var ads = Obj("SwitchAds").AddComponent<SwitchAds>();
        ads.VSAds = Obj("VSAds", null, false);
        ads.immersv = Obj("immersv", null, false);
        Obj("ClickManager").AddComponent<clickManagr>();
    }

    /// <summary>The reward-ad demo: testCubeAD spawns the cube prefab, which hides the menu.</summary>
    static void CubeDemoScene()
    {
        GameObject cube = Obj("RewardAdCube");
        cube.AddComponent<CubeSettings>();
        AdManager product = cube.AddComponent<AdManager>();
        product.productName = "Sample product";
        product.productUrl = "https://store.example/apps/sample";
        cube.AddComponent<NotificationManager>();
        Host.MakePrefab(cube);
        // The demo receives the cube and a new root Menu object.
        var demo = Obj("CubeDemo").AddComponent<testCubeAD>();
        demo.rewardAd = cube;
        demo.menu = Obj("Menu");
    }
}
