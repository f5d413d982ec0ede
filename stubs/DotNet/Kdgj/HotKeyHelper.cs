// Stand-in for DotNet.Utilities.HotKeyHelper, written from this code's calls: global hot keys are the host's
// (user32); as with DotNet.ScreenShot.HotKey here, none is held, so there is nothing to release.

namespace DotNet.Utilities
{
    public static class HotKeyHelper
    {
        public static void UnregisterAll()
        {
        }
    }
}
