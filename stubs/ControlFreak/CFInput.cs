// Replacement for the touch-input plug-in: a button pressed by the host (or a test) reads as down
// for exactly the next frame, unless the scene's TouchController is disabled.
using System.Collections.Generic;
using UnityEngine;

public static class CFInput
{
    static readonly HashSet<string> pressed = new HashSet<string>();
    static HashSet<string> down = new HashSet<string>();

    /// <summary>Presses a touch button; GetButtonDown sees it in the next frame.</summary>
    public static void Press(string buttonName) { pressed.Add(buttonName); }

    public static bool GetButtonDown(string buttonName)
    {
        TouchController touch = Object.FindObjectOfType<TouchController>();
        if (touch != null && !touch.enabled) return false;
        return down.Contains(buttonName);
    }

    internal static void NextFrame()
    {
        down = new HashSet<string>(pressed);
        pressed.Clear();
    }

    internal static void Clear() { pressed.Clear(); down.Clear(); }
}
