// Stand-in for the Unity engine (not the engine itself): objects, game objects, components and the
// Transform hierarchy, with the engine's null rules (a destroyed object equals null).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        /// <summary>
        /// This stub compares references only, so a destroyed object is not Equal to null, unlike
        /// Unity, where Equals follows the same null rules as ==.
        /// </summary>
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            Engine.QueueDestroy(obj, Time.time + t);
        }
        /// <summary>
        /// Unity only accepts a root object or a component on one and warns otherwise; this stub
        /// instead moves the whole hierarchy of the object's root.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            go.transform.root.gameObject.SetScene(Engine.KeptScene);
        }
        public static T Instantiate<T>(T original) where T : Object { return Engine.Clone(original, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Engine.Clone(original, Tuple.Create(position, rotation));
        }
        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }
        /// <summary>Every component of that type on active objects in the loaded scenes.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Engine.LiveObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components) if (c is T && !c.destroyed) found.Add(c as T);
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal int scene;          // 0: an asset outside every scene; Engine.KeptScene: kept across loads
        bool selfActive = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            scene = Engine.NewObjectScene;
            Engine.Register(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return selfActive; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        internal bool InLoadedScene { get { return scene != 0 && !destroyed; } }

        internal void SetScene(int s)
        {
            scene = s;
            foreach (Transform c in transform.children) c.gameObject.SetScene(s);
        }

        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            bool was = activeInHierarchy;
            selfActive = value;
            // Deactivating calls nothing in this stub, unlike Unity, which calls OnDisable and
            // stops the object's coroutines.
            if (!was && activeInHierarchy) Engine.Wake(this);
        }

        public bool CompareTag(string t) { return tag == t; }

        /// <summary>
        /// The name is compared whole, so a path with slashes never matches in this stub, unlike
        /// Unity, which follows the path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.LiveObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject FindWithTag(string t) { return FindGameObjectWithTag(t); }
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string t)
        {
            foreach (GameObject go in Engine.LiveObjects())
                if (go.tag == t && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string t)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.LiveObjects())
                if (go.tag == t && go.activeInHierarchy) found.Add(go);
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour && activeInHierarchy && InLoadedScene && !Engine.Building) Engine.Wake(this);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T && !c.destroyed) return (T)(object)c;
            return default(T);
        }
        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components) if (c is T && !c.destroyed) found.Add((T)(object)c);
            return found.ToArray();
        }
        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(this, found, true);
            return found.ToArray();
        }
        static void Collect<T>(GameObject go, List<T> found, bool self)
        {
            if (!self && !go.activeInHierarchy) return;
            found.AddRange(go.GetComponents<T>());
            foreach (Transform c in go.transform.children) Collect(c.gameObject, found, false);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, false); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, true); }
        void SendMessage(string methodName, object value, bool withValue)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed && Engine.Call(c, methodName, withValue ? new[] { value } : null))
                    received = true;
            if (!received) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject gameObjectField;
        public GameObject gameObject { get { return gameObjectField; } internal set { gameObjectField = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public bool CompareTag(string t) { return gameObject.tag == t; }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
    }

    public class Behaviour : Component
    {
        bool enabledField = true;
        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                MonoBehaviour mb = this as MonoBehaviour;
                // Disabling calls nothing in this stub, unlike Unity, which calls OnDisable.
                if (value && mb != null && mb.awoken && gameObject.activeInHierarchy) Engine.Call(mb, "OnEnable", null);
            }
        }
        public bool isActiveAndEnabled { get { return enabledField && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;
        [NonSerialized] internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine(routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }
        public void StopAllCoroutines() { coroutines.Clear(); }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A running coroutine: a stack of iterators; resumes when its wait is over.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float resumeAt;
        internal int resumeFrame;
        internal bool done;
        internal Coroutine(IEnumerator e) { stack.Push(e); }

        internal void Step()
        {
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
                WaitForSeconds w = y as WaitForSeconds;
                // A yielded Coroutine resumes after one frame in this stub, unlike Unity, which
                // waits until that coroutine has finished.
                resumeAt = w != null ? Time.time + w.seconds : 0f;
                resumeFrame = Engine.Frame + 1;
                return;
            }
            done = true;
        }
        internal bool Ready { get { return Engine.Frame >= resumeFrame && Time.time >= resumeAt - 1e-5f; } }
    }

    public class Transform : Component
    {
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 scale = Vector3.one;
        [NonSerialized] Transform parentField;
        [NonSerialized] internal List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentField; }
            set { SetParent(value, true); }
        }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation;
            if (parentField != null) parentField.children.Remove(this);
            parentField = p;
            if (p != null) { p.children.Add(this); gameObject.SetScene(p.gameObject.scene); }
            if (worldPositionStays) { position = pos; rotation = rot; }
        }
        public Transform root { get { return parentField == null ? this : parentField.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// Only direct children are searched by whole name, unlike Unity, which also follows paths
        /// with slashes.
        /// </summary>
        public Transform Find(string n)
        {
            foreach (Transform c in children) if (c.name == n) return c;
            return null;
        }

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return scale; } set { scale = value; } }
        public Vector3 lossyScale { get { return parentField == null ? scale : Vector3.Scale(parentField.lossyScale, scale); } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Quaternion rotation
        {
            get { return parentField == null ? localRot : parentField.rotation * localRot; }
            set { localRot = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
        }
        public Vector3 position
        {
            get { return parentField == null ? localPos : parentField.TransformPoint(localPos); }
            set { localPos = parentField == null ? value : parentField.InverseTransformPoint(value); }
        }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }
    }
}
