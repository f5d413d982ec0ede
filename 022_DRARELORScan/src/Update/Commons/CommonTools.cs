/*
 * Finds the updater's own run directory and the directory one level above it, which UpgradeTools
 * uses as the scan client's directory.
 */
using System;

namespace DRARELOR.Scan.Update.Commons
{
    public class CommonTools
    {
        public static string GetRunDir()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static System.IO.DirectoryInfo GetScanClientRunDir()
        {
            var parentPath = AppDomain.CurrentDomain.BaseDirectory;
            var parentDir = new System.IO.DirectoryInfo(parentPath);
            return parentDir.Parent;
        }
    }
}
