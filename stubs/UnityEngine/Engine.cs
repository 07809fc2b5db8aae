// Stand-in for the Unity engine (not the engine itself): the frame loop, script messages, coroutines,
// Destroy and Instantiate, scene loading from registered builders, Resources from registered assets,
// Time and PlayerPrefs. The host (host/) registers the scenes and assets and runs the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The engine's loop, driven by the host and the tests.</summary>
    public static class Engine
    {
        /// <summary>
        /// Every frame advances by exactly this much times timeScale, unlike Unity, where deltaTime
        /// follows the measured length of each frame.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        internal const int KeptScene = -1;
        internal static int NewObjectScene = 1;
        internal static bool Building;
        public static int Frame { get; private set; }
        /// <summary>Exceptions thrown by scripts: logged and kept, as the engine logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        static readonly List<GameObject> all = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<Object>> assetBuilders = new Dictionary<string, Func<Object>>();
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<AsyncOperation> asyncLoads = new List<AsyncOperation>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static string pendingScene;
        internal static int ActiveScene = 1;
        internal static string ActiveSceneName = "";

        public static void RegisterScene(string name, Action build) { sceneBuilders[name] = build; }
        public static void RegisterAsset(string path, Func<Object> build) { assetBuilders[path] = build; }

        /// <summary>Empties the world: no objects, time 0, scale 1; the prefs are read again from their file.</summary>
        public static void Reset()
        {
            foreach (GameObject go in all) MarkDestroyed(go);
            all.Clear(); destroyQueue.Clear(); assets.Clear(); asyncLoads.Clear(); Errors.Clear();
            pendingScene = null; ActiveScene = 1; ActiveSceneName = ""; NewObjectScene = 1; Building = false; Frame = 0;
            Time.time = 0; Time.timeScale = 1; Time.deltaTime = 0;
            PlayerPrefs.Reload();
            CFInput.Clear();
            AudioSource.playedAtPoint.Clear();
            Physics2D.ignored.Clear();
        }

        internal static void Register(GameObject go) { all.Add(go); }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            for (int i = 0; i < all.Count; i++)
                if (all[i].scene != 0 && !all[i].destroyed) yield return all[i];
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in LiveObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour && !c.destroyed && ((MonoBehaviour)c).awoken) list.Add((MonoBehaviour)c);
            return list;
        }
        static bool Live(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

        /// <summary>One frame: Start, FixedUpdate, Update, coroutines, LateUpdate, then the end of the frame.</summary>
        public static void Step()
        {
            Frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            CFInput.NextFrame();
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour m in scripts)
                if (!m.started && Live(m)) { m.started = true; Call(m, "Start", null); }
            // FixedUpdate runs exactly once per frame, just before Update, unlike Unity, which
            // runs it on its own fixed step zero or more times a frame.
            foreach (string message in new[] { "FixedUpdate", "Update" })
                foreach (MonoBehaviour m in scripts)
                    if (m.started && Live(m)) Call(m, message, null);
            foreach (MonoBehaviour m in Scripts())
                foreach (Coroutine co in m.coroutines.ToArray())
                {
                    if (m.destroyed || !m.gameObject.activeInHierarchy) break;
                    if (!co.done && co.Ready) RunCaught(m, co.Step);
                    if (co.done) m.coroutines.Remove(co);
                }
            foreach (MonoBehaviour m in scripts)
                if (m.started && Live(m)) Call(m, "LateUpdate", null);
            EndOfFrame();
        }

        /// <summary>Runs frames for that many seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames; i++) Step();
        }

        /// <summary>The program quits: OnApplicationQuit on every script, and the prefs are written.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour m in Scripts()) Call(m, "OnApplicationQuit", null);
            PlayerPrefs.Save();
        }

        static void EndOfFrame()
        {
            FlushDestroys();
            // An async load completes at the end of the first frame in which its
            // allowSceneActivation is true, unlike Unity, which loads the scene over several
            // frames.
            AsyncOperation ready = asyncLoads.FirstOrDefault(a => a.allowSceneActivation);
            if (ready != null) { asyncLoads.Clear(); pendingScene = ready.sceneName; ready.isDone = true; }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        static void FlushDestroys()
        {
            foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
                if (d.Value <= Time.time + 1e-5f) { destroyQueue.Remove(d); DestroyNow(d.Key); }
            all.RemoveAll(g => g.destroyed);
        }

        internal static void QueueDestroy(Object obj, float at) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, at)); }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (go != null)
            {
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                MarkDestroyed(go);
            }
            else if (c != null && !(c is Transform)) { c.destroyed = true; c.gameObject.components.Remove(c); }
            else obj.destroyed = true;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform t in go.transform.children) MarkDestroyed(t.gameObject);
        }

        internal static void RequestLoad(string name)
        {
            if (!sceneBuilders.ContainsKey(name))
            {
                Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            pendingScene = name;
        }

        internal static AsyncOperation RequestLoadAsync(string name)
        {
            AsyncOperation op = new AsyncOperation { sceneName = name };
            if (!sceneBuilders.ContainsKey(name)) Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            else asyncLoads.Add(op);
            return op;
        }

        /// <summary>Removes the active scene's objects (not the kept ones) and builds the named scene.</summary>
        static void Load(string name)
        {
            foreach (GameObject go in all)
                if (go.scene == ActiveScene && go.transform.parent == null) MarkDestroyed(go);
            all.RemoveAll(g => g.destroyed);
            ActiveScene++;
            ActiveSceneName = name;
            NewObjectScene = ActiveScene;
            int first = all.Count;
            Building = true;
            try { sceneBuilders[name](); }
            finally { Building = false; }
            foreach (GameObject go in all.Skip(first).ToArray())
                if (go.transform.parent == null) Wake(go);
            FlushDestroys();
        }

        internal static Object LoadAsset(string path)
        {
            Object asset;
            if (assets.TryGetValue(path, out asset)) return asset;
            Func<Object> build;
            if (!assetBuilders.TryGetValue(path, out build)) return null;
            int saved = NewObjectScene;
            bool building = Building;
            NewObjectScene = 0; Building = true;
            try { asset = build(); }
            finally { NewObjectScene = saved; Building = building; }
            assets[path] = asset;
            return asset;
        }

        /// <summary>Awake and OnEnable for the scripts of an object and its children that are now active.</summary>
        internal static void Wake(GameObject go)
        {
            if (!go.InLoadedScene || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour m = c as MonoBehaviour;
                if (m == null || m.destroyed) continue;
                if (!m.awoken) { m.awoken = true; Call(m, "Awake", null); }
                if (m.enabled && !m.destroyed && go.activeInHierarchy) Call(m, "OnEnable", null);
            }
            foreach (Transform t in go.transform.children.ToArray()) Wake(t.gameObject);
        }

        /// <summary>Calls a script's method by name, whatever its access; false when it has none.</summary>
        internal static bool Call(Component target, string name, object[] args)
        {
            int count = args == null ? 0 : args.Length;
            string key = target.GetType().FullName + "." + name + "/" + count;
            MethodInfo mi;
            if (!methods.TryGetValue(key, out mi))
            {
                for (Type t = target.GetType(); t != null && mi == null; t = t.BaseType)
                    mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                          .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
                methods[key] = mi;
            }
            if (mi == null) return false;
            RunCaught(target, () =>
            {
                object result = mi.Invoke(target, args);
                if (result is System.Collections.IEnumerator && target is MonoBehaviour)
                    ((MonoBehaviour)target).StartCoroutine((System.Collections.IEnumerator)result);
            });
            return true;
        }

        static void RunCaught(Component target, Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Errors.Add(inner);
                Console.Error.WriteLine(inner.GetType().Name + ": " + inner.Message + " (" + target.GetType().Name + " on " + target.name + ")\n" + inner.StackTrace);
            }
        }

        /// <summary>Instantiate: a deep copy of the object and its children; references into the copy point at the copy.</summary>
        internal static T Clone<T>(T original, Tuple<Vector3, Quaternion> at) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            int saved = NewObjectScene;
            NewObjectScene = ActiveScene;
            GameObject copy;
            try { copy = CopyTree(source, map); }
            finally { NewObjectScene = saved; }
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
                if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (at != null) { copy.transform.position = at.Item1; copy.transform.rotation = at.Item2; }
            else if (source.transform.parent != null) { copy.transform.position = source.transform.position; copy.transform.rotation = source.transform.rotation; }
            if (!Building) Wake(copy);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            if (!source.activeSelf) copy.SetActive(false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly) continue;
                    if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if (!ReferenceEquals(o, null) && map.TryGetValue(o, out mapped)) return mapped;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                if (typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            // Values that are neither engine objects nor arrays, such as a List or a serializable
            // class, end up shared by the original and the copy, unlike Unity, which gives the
            // copy its own instances.
            return value;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Resources
    {
        /// <summary>The asset registered under that path, or null (as for a missing asset).</summary>
        public static Object Load(string path) { return Engine.LoadAsset(path); }
    }

    /// <summary>Int, float and string keys kept in a file (PLAYERPREFS_FILE, else under the user's home).</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        /// <summary>
        /// Prefs are kept in a plain tab-separated text file, unlike Unity, which keeps them in a
        /// per-platform store such as the Windows registry.
        /// </summary>
        static string FilePath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                return string.IsNullOrEmpty(p)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".doodle-platformer", "playerprefs.txt")
                    : p;
            }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length != 3) continue;
                        if (parts[0] == "i") values[parts[1]] = int.Parse(parts[2]);
                        else if (parts[0] == "f") values[parts[1]] = float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture);
                        else values[parts[1]] = parts[2];
                    }
                return values;
            }
        }

        internal static void Reload() { values = null; }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
        public static void SetString(string key, string value) { Values[key] = value; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); }

        public static void Save()
        {
            string path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, Values.Select(kv =>
                (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + kv.Key + "\t" +
                (kv.Value is float ? ((float)kv.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString())));
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;
        public bool allowSceneActivation { get; set; } = true;
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>At the end of the frame, the active scene gives way to the named one.</summary>
        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.RequestLoadAsync(sceneName); }
        public static Scene GetActiveScene() { return new Scene { name = Engine.ActiveSceneName }; }
    }
}
