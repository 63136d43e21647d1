// Stand-in for Unity: the host's handle (not Unity API), the build list, the frame loop, input and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal sealed class Invocation
        {
            internal readonly MonoBehaviour target;
            internal readonly string method;
            internal readonly float repeat;
            internal float due;

            internal Invocation(MonoBehaviour target, string method, float due, float repeat)
            {
                this.target = target;
                this.method = method;
                this.due = due;
                this.repeat = repeat;
            }
        }

        static readonly List<(string name, Action build)> buildList = new List<(string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static readonly HashSet<string> keysDown = new HashSet<string>();
        static readonly HashSet<string> pressed = new HashSet<string>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static int loadedLevel = -1;
        static int frameCount;
        static bool building;

        /// <summary>Every line of the log: Debug.Log, print, stand-in calls, scene loads and exceptions.</summary>
        public static readonly List<string> Log = new List<string>();
        public static event Action<string> Logged;
        public static bool QuitRequested { get; internal set; }

        /// <summary>The objects of the loaded scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        public static SystemLanguage Language
        {
            get => Application.systemLanguage;
            set => Application.systemLanguage = value;
        }

        /// <summary>Adds a scene to the build list under the next index; build makes its objects.</summary>
        public static void AddScene(string name, Action build) => buildList.Add((name, build));

        public static int IndexOf(string name) => buildList.FindIndex(s => s.name == name);

        /// <summary>Opens a scene at once, as the editor does.</summary>
        public static void Load(int index) => LoadNow(index);

        /// <summary>Takes the object out of the scene: it stays as a prefab for Instantiate.</summary>
        public static void MakePrefab(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (Transform child in prefab.transform.children) MakePrefab(child.gameObject);
        }

        /// <summary>The key (a KeyCode name) or button is down during the next frame.</summary>
        public static void Press(string keyOrButton) => pressed.Add(keyOrButton);

        public static void SendPause(bool paused)
        {
            foreach (MonoBehaviour mb in Behaviours().Where(mb => mb.awoken))
                Call(mb, "OnApplicationPause", new object[] { paused }, false);
        }

        /// <summary>Runs frames of 1/30 s for the given seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 30f); i++) Frame(1f / 30f);
        }

        public static void Frame(float dt)
        {
            frameCount++;
            Time.realtimeSinceStartup += dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            keysDown.Clear();
            keysDown.UnionWith(pressed);
            pressed.Clear();
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (!Live(mb)) continue;
                // Start and Update run behaviour by behaviour, so a later behaviour's first Start
                // comes after earlier behaviours' Update in the same frame; Unity calls every
                // pending Start before any Update.
                if (!mb.started)
                {
                    mb.started = true;
                    // A Start written as an IEnumerator only returns an iterator that nothing
                    // steps here, so its body never runs; Unity runs such a Start as a coroutine.
                    Call(mb, "Start", null, false);
                    if (!Live(mb)) continue;
                }
                Call(mb, "Update", null, false);
            }
            foreach (Invocation invocation in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToArray())
            {
                if (invocation.repeat >= 0f) invocation.due += invocation.repeat;
                else invokes.Remove(invocation);
                if (invocation.target) Call(invocation.target, invocation.method);
                else invokes.Remove(invocation);
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.owner || !coroutine.owner.gameObject.activeInHierarchy) coroutines.Remove(coroutine);
                else if (Ready(coroutine)) Step(coroutine);
            }
            foreach (var destroy in destroys.Where(d => d.due <= Time.time).ToArray())
            {
                destroys.Remove(destroy);
                DestroyNow(destroy.obj);
            }
            if (loads.Count > 0)
            {
                AsyncOperation load = loads[0];
                // An async load's progress rises by 0.25 per frame until it reaches 1, and the
                // scene opens on the frame after that; Unity's progress follows the actual loading
                // work.
                if (load.isAsync && load.progress < 1f) load.progress += 0.25f;
                else
                {
                    loads.RemoveAt(0);
                    load.isDone = true;
                    LoadNow(load.sceneIndex);
                }
            }
        }

        /// <summary>A new device: an empty scene, PlayerPrefs cleared, clocks at zero. The build list stays.</summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            loads.Clear();
            keysDown.Clear();
            pressed.Clear();
            PlayerPrefs.DeleteAll();
            Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0f;
            Time.timeScale = 1f;
            Screen.sleepTimeout = 0;
            Application.systemLanguage = SystemLanguage.English;
            loadedLevel = -1;
            frameCount = 0;
            Log.Clear();
            QuitRequested = false;
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            Logged?.Invoke(line);
        }

        internal static AsyncOperation Request(int index, bool isAsync)
        {
            if (index < 0 || index >= buildList.Count)
            {
                Debug.LogError("Scene couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            var load = new AsyncOperation(index, isAsync);
            loads.Add(load);
            return load;
        }

        static void LoadNow(int index)
        {
            foreach (GameObject root in objects.Where(o => o.transform.parent is null).ToArray()) DestroyNow(root);
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            loadedLevel = index;
            Write($"Loaded scene {index} {buildList[index].name}");
            building = true;
            try
            {
                buildList[index].build();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject root in objects.Where(o => o.transform.parent is null).ToArray()) Awaken(root);
        }

        static MonoBehaviour[] Behaviours() => objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

        static bool Live(MonoBehaviour mb) => mb && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;

        /// <summary>Awake for each behaviour of an active scene object, and its children, that has not had it.</summary>
        internal static void Awaken(GameObject go)
        {
            if (building || !go.activeInHierarchy || !objects.Contains(go)) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (mb.awoken) continue;
                mb.awoken = true;
                Call(mb, "Awake", null, false);
            }
            foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
        }

        static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is Component component)
            {
                // A destroyed component is only dropped from its object, with no OnDestroy even
                // for a behaviour that had Awake; Unity calls OnDestroy on it.
                component.gameObject.components.Remove(component);
                component.destroyed = true;
                return;
            }
            var go = (GameObject)obj;
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().Where(mb => mb.awoken))
                Call(mb, "OnDestroy", null, false);
            go.transform.parent?.children.Remove(go.transform);
            objects.Remove(go);
            foreach (Component c in go.components) c.destroyed = true;
            go.destroyed = true;
        }

        /// <summary>
        /// Any yielded value other than WaitForSeconds or an AsyncOperation resumes on the next
        /// frame, so yielding a Coroutine does not wait for it to end as it does in Unity.
        /// </summary>
        static bool Ready(Coroutine c) => frameCount >= c.resumeFrame && (c.waitingFor switch
        {
            WaitForSeconds _ => Time.time >= c.resumeTime,
            AsyncOperation load => load.isDone,
            _ => true
        });

        internal static void Step(Coroutine c)
        {
            bool more = false;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Write($"Exception: {e.GetType().Name}: {e.Message}\n{e.StackTrace}");
            }
            if (!more)
            {
                coroutines.Remove(c);
                return;
            }
            c.waitingFor = c.routine.Current;
            c.resumeFrame = frameCount + 1;
            if (c.waitingFor is WaitForSeconds wait) c.resumeTime = Time.time + wait.seconds;
            if (!coroutines.Contains(c)) coroutines.Add(c);
        }

        /// <summary>Calls a method by name, as Unity calls messages; what it throws is logged and the frame goes on.</summary>
        internal static object Call(MonoBehaviour target, string method, object[] args = null, bool required = true)
        {
            args = args ?? Array.Empty<object>();
            var key = (target.GetType(), method, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo info))
            {
                for (Type t = target.GetType(); info == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    info = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                methods[key] = info;
            }
            if (info == null)
            {
                if (required) Debug.LogError($"Trying to Invoke method: {target.GetType().Name}.{method} couldn't be called.");
                return null;
            }
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                Write($"Exception: {inner.GetType().Name}: {inner.Message} ({target.GetType().Name}.{method})\n{inner.StackTrace}");
                return null;
            }
        }

        /// <summary>Copies an object with its components and children; references within the copy point into the copy.</summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(original, null, map);
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)).ToArray()) Remap(c, map);
            return copy;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, active = source.active };
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private and unserialized ones too, and Remap
                // renews only Object references, arrays and generic lists, so other reference
                // fields, such as a dictionary, stay shared with the original; Unity's Instantiate
                // copies serialized fields only.
                Component copy = c.Copy();
                copy.gameObject = go;
                if (copy is MonoBehaviour mb) mb.awoken = mb.started = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static void Remap(Component target, Dictionary<Object, Object> map)
        {
            Object Mapped(object value) => value is Object o && map.TryGetValue(o, out Object m) ? m : null;
            for (Type t = target.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(target);
                    if (Mapped(value) is Object mapped) f.SetValue(target, mapped);
                    else if (value is Array array)
                    {
                        var copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++) copy.SetValue(Mapped(copy.GetValue(i)) ?? copy.GetValue(i), i);
                        f.SetValue(target, copy);
                    }
                    else if (value is IList list && f.FieldType.IsGenericType)
                    {
                        var copy = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (object item in list) copy.Add(Mapped(item) ?? item);
                        f.SetValue(target, copy);
                    }
                }
            }
        }
    }
}
