// The host's tools for making scene and prefab objects in code, as the engine's asset files would.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class Build
    {
        /// <summary>A new object, under parent when one is given, with the components named.</summary>
        public static GameObject Make(string name, Transform parent, params Type[] components)
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            foreach (Type t in components) go.AddComponent(t);
            return go;
        }

        public static GameObject Make(string name, params Type[] components) { return Make(name, null, components); }

        public static GameObject Tagged(this GameObject go, string tag) { go.tag = tag; return go; }

        public static GameObject At(this GameObject go, float x, float y) { go.transform.localPosition = new Vector3(x, y, 0); return go; }

        /// <summary>A UI text with its starting words.</summary>
        public static Text Label(string name, Transform parent, string text)
        {
            Text t = Make(name, parent, typeof(Text)).GetComponent<Text>();
            t.text = text;
            return t;
        }

        /// <summary>A blank sound.</summary>
        public static AudioClip Clip(string path)
        {
            return new AudioClip(path.Substring(path.LastIndexOf('/') + 1));
        }
    }
}
