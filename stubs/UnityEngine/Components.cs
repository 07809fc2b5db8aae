// Stand-in for the Unity engine (not the engine itself): the built-in components the scripts use.
// Nothing is simulated or drawn: bodies, animators, sounds and renderers keep the state set on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force = 0, Impulse = 1 }

    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float gravityScale = 1f;
        public float mass = 1f;
        public Vector2 force;
        public float torque;

        public void AddForce(Vector2 f) { AddForce(f, ForceMode2D.Force); }
        public void AddForce(Vector2 f, ForceMode2D mode)
        {
            if (mode == ForceMode2D.Impulse) velocity = velocity + f / mass;
            else force = force + f;
        }
        public void AddForceAtPosition(Vector2 f, Vector2 position) { force = force + f; }
        public void AddTorque(float t) { torque += t; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    /// <summary>A contact, handed to OnCollisionEnter2D by the host or a test.</summary>
    public class Collision2D
    {
        readonly Collider2D other;
        public Collision2D(Collider2D other) { this.other = other; }
        public Collider2D collider { get { return other; } }
        public GameObject gameObject { get { return other.gameObject; } }
        public Transform transform { get { return other.transform; } }
    }

    /// <summary>No physics runs; contacts are delivered by the host or a test through Contact.</summary>
    public static class Physics2D
    {
        internal static readonly HashSet<Tuple<Collider2D, Collider2D>> ignored = new HashSet<Tuple<Collider2D, Collider2D>>();

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) { IgnoreCollision(collider1, collider2, true); }
        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore)
        {
            if (ignore) { ignored.Add(Tuple.Create(collider1, collider2)); ignored.Add(Tuple.Create(collider2, collider1)); }
            else { ignored.Remove(Tuple.Create(collider1, collider2)); ignored.Remove(Tuple.Create(collider2, collider1)); }
        }
        public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2) { return ignored.Contains(Tuple.Create(collider1, collider2)); }

        /// <summary>Sends a trigger message (OnTriggerEnter2D, Stay2D, Exit2D) to self about other, unless the pair is ignored.</summary>
        public static void Trigger(Collider2D self, Collider2D other, string message)
        {
            if (!GetIgnoreCollision(self, other) && self.enabled && other.enabled) self.gameObject.SendMessage(message, other);
        }
        /// <summary>Sends OnCollisionEnter2D to self about other, unless the pair is ignored or either is a
        /// trigger (a trigger gets only trigger messages).</summary>
        public static void Collide(Collider2D self, Collider2D other)
        {
            if (!GetIgnoreCollision(self, other) && self.enabled && other.enabled && !self.isTrigger && !other.isTrigger)
                self.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other));
        }
    }

    public sealed class AudioClip : Object
    {
        public float length;
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class AudioSource : Behaviour
    {
        internal static readonly List<AudioClip> playedAtPoint = new List<AudioClip>();
        public float volume = 1f;
        public bool loop;
        public AudioClip clip;
        /// <summary>Every clip this source was asked to play, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play() { if (clip != null) played.Add(clip); }
        public void PlayOneShot(AudioClip c) { if (c != null) played.Add(c); }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { if (c != null) playedAtPoint.Add(c); }
        /// <summary>The clips played with PlayClipAtPoint since the last reset.</summary>
        public static IList<AudioClip> PlayedAtPoint { get { return playedAtPoint; } }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        /// <summary>A trigger is a bool that stays set until something consumes it; nothing does here.</summary>
        public void SetTrigger(string name) { bools[name] = true; }
        public void ResetTrigger(string name) { bools[name] = false; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
    }

    public sealed class Animation : Behaviour
    {
        string playing;
        public void CrossFade(string animation, float fadeLength) { playing = animation; }
        public void CrossFade(string animation) { playing = animation; }
        public bool IsPlaying(string name) { return playing == name; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        [NonSerialized] Material instance;
        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material
        {
            get { return instance ?? (instance = new Material { name = name + " (Instance)" }); }
            set { instance = value; }
        }
    }

    public sealed class SpriteRenderer : Renderer { }
    public sealed class ParticleSystem : Component { }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        /// <summary>The first active, enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }
    }

    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    /// <summary>The device: there is none here, so nothing vibrates.</summary>
    public static class Handheld
    {
        public static void Vibrate() { }
    }

    /// <summary>The engine's social platform: nobody is signed in, so every report fails.</summary>
    public static class Social
    {
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(false); }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }
}

namespace UnityEngine.EventSystems
{
    /// <summary>The UI event system: a namespace the scripts import; nothing in it is used.</summary>
    internal static class EventSystemNamespace { }
}
