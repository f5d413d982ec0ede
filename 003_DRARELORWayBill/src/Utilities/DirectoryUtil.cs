using System.IO;

namespace DRARELOR.Print.Utilities
{
    /// <summary>Folder checks of the picture cutting (CutImageHelper), written from its calls.</summary>
    public static class DirectoryUtil
    {
        public static bool IsExistDirectory(string directoryPath) { return Directory.Exists(directoryPath); }
        public static void CreateDirectory(string directoryPath) { Directory.CreateDirectory(directoryPath); }
    }
}
