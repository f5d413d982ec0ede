/*
 * Computes the application's base folder, self-update folder and client exe path once, in the
 * static constructor, and exposes them read-only.
 */
using System;
using System.IO;
using NewLife;

namespace DRARELOR.Scan.Update
{
    public static class Paths
    {
        private static readonly string mainExe;
        private static readonly string _baseDirectory;
        private static readonly string _updateDirectory;
        private static readonly string _updateTemporaryDirectory;
        static Paths()
        {
            
            mainExe = "DRARELOR.Scan.Client.exe";
            // When the running process is the client exe, its own folder is the base. Otherwise
            // the parent folder is used, so a program running from base\SelfUpdate resolves the
            // same base. A root folder with no parent gives an empty string.
            if (AppDomain.CurrentDomain.FriendlyName.EndsWith(mainExe, StringComparison.OrdinalIgnoreCase))
            {
                _baseDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
            }
            else
            {
                
                _baseDirectory = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\'))?.FullName.TrimEnd('\\') ?? string.Empty;
                
            }
           
            _updateDirectory = Path.Combine(BaseDirectory, "SelfUpdate");
            _updateTemporaryDirectory = Path.Combine(BaseDirectory, "DRARELOR.Scan.Client.exe");
        }
        
        public static string BaseDirectory => _baseDirectory;

        public static string UpdateDirectory=> _updateDirectory;

        public static string UpdateTemporaryDirectory => _updateTemporaryDirectory;
    }
}
