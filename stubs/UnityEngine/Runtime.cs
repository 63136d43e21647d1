// Stand-in for Unity: Time, Input, Screen, PlayerPrefs, Application, Debug and scene loading.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get; internal set; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.keysDown.Contains(key.ToString());
        /// <summary>
        /// Any unknown button name gives false in this stub, unlike Unity, which throws for a
        /// button that is not set up in the Input Manager.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => Host.keysDown.Contains(buttonName);
    }

    public static class Screen
    {
        /// <summary>
        /// This stub fixes the size at 1920 by 1080, unlike Unity, which gives the real screen
        /// size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    /// <summary>Kept in memory; Host.Reset clears it, as a new device would have it.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static void DeleteAll() => ints.Clear();
    }

    public enum SystemLanguage { English, Chinese, ChineseSimplified, ChineseTraditional }

    public enum RuntimePlatform { Android, IPhonePlayer }

    public static class Application
    {
        public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;
        /// <summary>
        /// This stub always reports Android and never the editor, unlike Unity, which reports where
        /// it runs.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isEditor => false;
        public static int loadedLevel => Host.loadedLevel;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(int index) => SceneManagement.SceneManager.LoadSceneAsync(index);
        public static AsyncOperation LoadLevelAsync(string name) => SceneManagement.SceneManager.LoadSceneAsync(name);
        public static void OpenURL(string url) => Host.Write("Application.OpenURL " + url);

        public static void Quit()
        {
            Host.QuitRequested = true;
            Host.Write("Application.Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Write(message?.ToString() ?? "Null");
        public static void LogError(object message) => Host.Write("Error: " + message);
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    /// <summary>A scene load; an async one's progress rises over a few frames before the scene loads.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal readonly int sceneIndex;
        internal readonly bool isAsync;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }

        internal AsyncOperation(int sceneIndex, bool isAsync)
        {
            this.sceneIndex = sceneIndex;
            this.isAsync = isAsync;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Loads happen at the end of the frame, in the order asked; a name not in the build list loads nothing.</summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Host.Request(sceneBuildIndex, false);
        public static void LoadScene(string sceneName) => Host.Request(Host.IndexOf(sceneName), false);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Host.Request(sceneBuildIndex, true);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Host.Request(Host.IndexOf(sceneName), true);
    }
}
