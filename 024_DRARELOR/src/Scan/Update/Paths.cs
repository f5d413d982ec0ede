/*
 * Works out, once per process, the application root and the Update and NewUpdate folders beneath
 * it. When the running executable's name ends with the main exe name, its own folder is the root.
 * Otherwise, as for the updater inside Update, the parent folder is used.
 */
using System;
using System.IO;
namespace DRARELOR.Scan.Update
{
    public static class Paths
    {
        public static string BaseDirectory { get; }
        public static string UpdateDirectory { get; }

        public static string UpdateTemporaryDirectory { get; }

        private static readonly string mainExe;

        private const string UpdatePath = "Update";
        private const string UpdateTemporaryPath = "NewUpdate";

        static Paths()
        {
            mainExe = ".jalsazoloadometer.exe";
            // Both sides are lower case, so "DRARELOR.JalsaZoLoadometer.exe" matches
            // ".jalsazoloadometer.exe".
            if (AppDomain.CurrentDomain.FriendlyName.ToLower().EndsWith(mainExe))
            {
                BaseDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
            }
            else
            {
                // Trimming the trailing backslash first makes C:\App\Update\ give C:\App. At a
                // drive root the parent is null, so the root becomes an empty string.
                BaseDirectory = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\')) ?.FullName.TrimEnd('\\')??string.Empty;
            }

            UpdateDirectory = Path.Combine(BaseDirectory, UpdatePath);
            UpdateTemporaryDirectory = Path.Combine(BaseDirectory, UpdateTemporaryPath);
        }
    }
}
