// Stand-in for the minimap plug-in (a renderer, not rebuilt): it only holds the flags the scripts set.
using UnityEngine;

public class KGFMapSystem : MonoBehaviour
{
    public bool isPressed;
    public DataModuleMinimap itsDataModuleMinimap = new DataModuleMinimap();

    public class DataModuleMinimap
    {
        public GlobalSettings itsGlobalSettings = new GlobalSettings();
    }

    public class GlobalSettings
    {
        public bool itsHideGUI;
    }
}

namespace KGFUtils.Settings
{
    /// <summary>The plug-in's settings namespace: the scripts import it and use nothing in it.</summary>
    internal static class SettingsNamespace { }
}
