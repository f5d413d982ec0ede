/*
 * Holds paths built from the application's startup folder for the Old folder, the temporary folder
 * and LocalUpdate.xml. It also holds static status flags, the main form and the updater name,
 * which the whole program reads and writes.
 */
using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    public class SystemInfo
    {
        /// <summary>
        /// Static readonly fields are set once, when the type is first used, so they keep the
        /// startup folder as it was then.
        /// </summary>
        public static readonly string ExecutePath = Application.StartupPath;

        public static readonly string OldFoderPath = Application.StartupPath + "\\Old";

        public static readonly string TemporaryFolderPath = Application.StartupPath + "\\TemporaryFolder";

        public static readonly string LocalConfigPath = Application.StartupPath + "\\LocalUpdate.xml";

        public static bool IsInUse { get; set; }
        public static bool IsFileValidated { get; set; }
        public static bool IsFileFault { get; set; }
        public static FrmMain MainForm { get; set; }
        public static bool NetworkError { get; set; }

        /// <summary>
        /// 通过自动更新器
        /// </summary>
        public static bool IsAutoUpate = false;

        public static string AppUpdate = "DRARELOR.CyvaVik.Update";
    }
}
