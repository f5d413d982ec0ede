/*
 * Creates and removes SystemInfoHelper.TemporaryFolderPath, the staging folder for downloaded
 * archives.
 */
using System.IO;

namespace DRARELOR.Scan.Update.Helpers
{
    public class DirectoryHelper
    {
        /// <summary>
        /// 创建临时文件夹
        /// </summary>
        public static void CreateTemporaryFolder()
        {
            if (!Directory.Exists(SystemInfoHelper.TemporaryFolderPath))
                Directory.CreateDirectory(SystemInfoHelper.TemporaryFolderPath);
        }

        /// <summary>
        /// 删除临时文件夹
        /// </summary>
        public static void DeleteTemporaryFolder()
        {
            // The recursive delete removes everything the folder still holds.
            if (Directory.Exists(SystemInfoHelper.TemporaryFolderPath))
                Directory.Delete(SystemInfoHelper.TemporaryFolderPath, true);
        }
    }
}
