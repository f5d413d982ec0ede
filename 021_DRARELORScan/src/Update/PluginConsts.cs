/*
 * Holds the names of the client, the updater and related modules. It also holds full paths to
 * their files, built from Paths at type initialization: the updater inside the SelfUpdate folder,
 * the others in the base folder.
 */
using System.IO;

namespace DRARELOR.Scan.Update
{
    public class PluginConsts
    {
        public const string UpdateFullName = "DRARELOR.Scan.Update";
        public const string MainFullName = "DRARELOR.Scan.Client";
        public const string BarCodeFullName = "DRARELORBarCode";
        public const string CheckVersion = "CheckVersion";

        public static readonly string UpdatePath = Path.Combine(Paths.UpdateDirectory, @"DRARELOR.Scan.Update.exe");
        public static readonly string MainPath = Path.Combine(Paths.BaseDirectory, "DRARELOR.Scan.Client.exe");
        public static readonly string CheckVersionPath= Path.Combine(Paths.BaseDirectory, "CheckVersion.dll");
    }
}
