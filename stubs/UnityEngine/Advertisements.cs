// Stand-in for the engine's ad service (not the service itself): no ad is ever ready, and Show does nothing.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() { return false; }
        public static void Show() { }
    }
}
