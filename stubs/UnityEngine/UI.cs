// Stand-in for the Unity engine's UI (not the engine itself): texts, images and sliders keep their
// state; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour { }

    /// <summary>Setting value calls nothing; the host's click hands the value to the slider's handler.
    /// The value stays in the slider's range, 0..1 (the engine's default, which every slider here keeps).</summary>
    public class Slider : Behaviour
    {
        float current;
        public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
    }
}
