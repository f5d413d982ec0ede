// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary) the shortcut helper uses, written from
// ShortcutHelper's calls. Desktop shortcuts are the Windows host's: under Mono, Save writes nothing.
namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        string Hotkey { get; set; }
        string Arguments { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new Shortcut();
        }

        private sealed class Shortcut : IWshShortcut
        {
            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }
            public int WindowStyle { get; set; }
            public string Description { get; set; }
            public string IconLocation { get; set; }
            public string Hotkey { get; set; }
            public string Arguments { get; set; }

            public void Save()
            {
            }
        }
    }
}
