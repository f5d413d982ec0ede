using Microsoft.Win32;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>Microsoft Word on this machine (needed by the Word exports).</summary>
    public static class WordHelper
    {
        /// <summary>True when Word is registered (HKEY_CLASSES_ROOT\Word.Application).</summary>
        public static bool IsWordInstalled()
        {
            try
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("Word.Application"))
                {
                    return key != null;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
