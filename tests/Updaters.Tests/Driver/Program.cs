using System;
using DRARELOR.Update.Helpers;

namespace UpdaterDriver
{
    /// <summary>
    /// The CyvaVik updater's silent check with the update button pressed at once: exit code as UpdateManager.CheckUpdate
    /// (1 updated, 2 no update, 3 province not open, -1 failure).
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main()
        {
            SystemInfoHelper.IsAutoUpate = true;
            LocalConfig.GetLocalConfig();
            int result = UpdateManager.CheckUpdate();
            if (result == 1)
            {
                UnitOfWork.StartUpdate();
            }
            return result;
        }
    }
}
