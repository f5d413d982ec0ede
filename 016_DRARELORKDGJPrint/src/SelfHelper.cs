/*
 * Replaces the updater executable with a copy staged in TemporaryFolder, then calls
 * ProcessHelper.Start and, unless type is 1, kills the DRARELOR.KDGJPrint process; any exception
 * is logged, not rethrown.
 */
using DotNet.Utilities;
using System;

using System.Windows.Forms;
using System.IO;

namespace DRARELOR.KDGJPrint
{
    public class SelfHelper
    {
        public static void SelfUpdate(int type = 0)
        {
            // The updater is stopped first so its executable is not in use when deleted or
            // overwritten below.
            ProcessHelper.Kill("DRARELOR.CyvaVik.Update");
            try
            {
                string temporaryFolder = @Application.StartupPath + @"//TemporaryFolder";
                bool hg = File.Exists(@Application.StartupPath + @"//DRARELOR.Update.exe");
                if (hg)
                {
                    File.Delete(@Application.StartupPath + @"//DRARELOR.Update.exe");
                }
                if (Directory.Exists(temporaryFolder))
                {
                    // The temporary folder is deleted only when the staged updater exists;
                    // otherwise it stays.
                    if (File.Exists(@Application.StartupPath + @"//TemporaryFolder/DRARELOR.CyvaVik.Update.exe"))
                    {
                        if (File.Exists(@Application.StartupPath + @"//DRARELOR.CyvaVik.Update.exe"))
                        {
                            File.Delete(@Application.StartupPath + @"//DRARELOR.CyvaVik.Update.exe");
                        }
                        File.Copy(@Application.StartupPath + @"//TemporaryFolder/DRARELOR.CyvaVik.Update.exe", @Application.StartupPath + @"//DRARELOR.CyvaVik.Update.exe");
                        Directory.Delete(temporaryFolder, true);
                    }
                }
                ProcessHelper.Start();
                // Type 1 skips the kill; any other value, including the default 0, performs it.
                if (type != 1)
                {
                    ProcessHelper.Kill("DRARELOR.KDGJPrint");
                }
            }
            catch (Exception ex)
            {
                DotNet.Utilities.LogUtil.WriteException(ex);
            }
        }
    }
}
