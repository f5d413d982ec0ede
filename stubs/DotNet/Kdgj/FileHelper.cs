// Stand-in for DotNet.Utilities.FileHelper, written from this code's calls: whether a file exists, and the
// record of an operation (a line "time operation key" appended to Log/Operate.log beside the program).
using System;
using System.IO;

namespace DotNet.Utilities
{
    public static class FileHelper
    {
        public static bool FileExists(string fileName)
        {
            return File.Exists(fileName);
        }

        public static void OperateFile(string key, string operation)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "Operate.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + operation + " " + key + Environment.NewLine);
        }
    }
}
