/*
 * Handles downloaded update files. ProcessFile finds a downloaded file in the temporary folder,
 * and DoFile checks its hash and extracts it, then walks the temporary folder and moves each
 * extracted file to the matching place under the install root. Delete removes a file directly when
 * the Win32 _lopen test can open it. Otherwise it runs handle.exe to find and kill the processes
 * holding the file, then deletes it, and it sets SystemInfoHelper.IsInUse when the file survives.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace DRARELOR.Scan.Update.Helpers
{
    public class FileHelper
    {
        #region Dll

        /// <summary>
        /// _lopen returns -1 on failure, and the two flags ask for read-write access while denying
        /// no sharing.
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;

        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        #endregion

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool Exists(string fileName)
        {
            return File.Exists(fileName);
        }

        /// <summary>
        /// 绝对删除
        /// </summary>
        /// <param name="fileName"></param>
        public static void AbsoluteDelete(string fileName)
        {
            // handle.exe must be found by process lookup, since only a bare file name is given.
            // Its output is read to the end before WaitForExit, so a full output pipe cannot block
            // the wait.
            var handleProcess = new Process
            {
                StartInfo =
                    {
                        FileName = "handle.exe",
                        Arguments = "\"" + fileName + "\" /accepteula",
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                    }
            };
            handleProcess.Start();
            var outputText = handleProcess.StandardOutput.ReadToEnd();
            handleProcess.WaitForExit();

            // The pattern takes the digits after "pid:" and its spaces. For example, a line
            // "app.exe pid: 1234 type: File" yields 1234, and that process is killed before the
            // delete.
            var matchPattern = @"(?<=\s+pid:\s+)\b(\d+)\b(?=\s+)";
            foreach (Match match in Regex.Matches(outputText, matchPattern))
            {
                Process.GetProcessById(int.Parse(match.Value)).Kill();
            }
            File.Delete(fileName);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="fileName"></param>
        public static bool Delete(string fileName)
        {
            //判断文件是否被占用，然后删除文件
            if (!IsInUse(fileName))
            {
                File.Delete(fileName);
            }
            //如果被占用的话
            else
            {
                AbsoluteDelete(fileName);
                // The return value is true only when the file still exists after the forced
                // delete; a normal delete and a successful forced delete both return false.
                if (File.Exists(fileName))
                {
                    var temp = true;
                    SystemInfoHelper.IsInUse = temp;
                    return temp;
                }
            }

            return false;
        }

        /// <summary>
        /// 判断文件是否被引用
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsInUse(string fileName)
        {
            // Any failure to open counts as in use, including a missing file, so Delete sends
            // missing files to AbsoluteDelete.
            var vHandle = _lopen(fileName, OF_READWRITE | OF_SHARE_DENY_NONE);
            if (vHandle == HFILE_ERROR) return true;
            CloseHandle(vHandle);
            return false;
        }

        /// <summary>
        /// 处理下载的文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="hashCode"></param>
        public static void ProcessFile(string url, string hashCode)
        {
            // Only the file name of the URL or path is kept, and the file is looked up in the
            // temporary folder under that name.
            var fileName = Path.GetFileName(url);
            DoFile(SystemInfoHelper.TemporaryFolderPath + "\\" + fileName, hashCode); 
        }

        /// <summary>
        /// 处理文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="hashCode"></param>
        public static void DoFile(string filePath, string hashCode)
        {
            // Exceptions from extraction or copying are logged and swallowed, so callers learn of
            // failures only through the flags UnZipFile sets.
            try
            {
                SharpZipHelper.UnZipFile(filePath, hashCode);
                LogHelper.WriteMessage($"解压完成");
                CopyFiles(SystemInfoHelper.TemporaryFolderPath);
                LogHelper.WriteMessage($"拷贝文件完成");
            }
            catch (Exception fileEx)
            {
                LogHelper.WriteMessage($"处理解压缩之后的文件操作失败{fileEx}");
            }
        }

        /// <summary>
        /// 拷贝文件夹  递归
        /// </summary>
        /// <param name="tempFolderPath"></param>
        public static void CopyFiles(string tempFolderPath)
        {
            if (string.IsNullOrEmpty(tempFolderPath))
            {
                return;
            }

            // Files ending in .zip are left in place, and everything else at this level is moved
            // before subfolders are handled.
            var temporaryFilesNames = Directory.GetFiles(tempFolderPath);
            foreach (var item in temporaryFilesNames)
            {
                var fileName = Path.GetFileName(item);
                //如果文件已经存在，则删除存在的文件，然后赋值新的文件
                if (!fileName.EndsWith(".zip"))
                {
                    CopyFile(item, fileName);
                }
            }

            var tempFolderPaths = Directory.GetDirectories(tempFolderPath);
            foreach (var item in tempFolderPaths)
            {
                // The folder's last path segment is joined back onto the current path, so the
                // recursion walks the same tree that GetDirectories returned.
                var tempFolderNames = item.Split('\\', '/');
                var tempFolderName = tempFolderNames[tempFolderNames.Length - 1];
                CopyFiles(tempFolderPath + "\\" + tempFolderName);
            }
        }

        /// <summary>
        /// 拷贝过提取者文件，将其转入指定存放文件夹中
        /// </summary>
        /// <param name="item">原文件路径c:\Files\Temp\file</param>
        /// <param name="fileName">拷贝提取出来文件</param>
        public static void CopyFile(string item, string fileName)
        {
            // Null or empty arguments return without doing anything.
            if (string.IsNullOrEmpty(item) || string.IsNullOrEmpty(fileName))
            {
                return;
            }
            // .cache 缓存文件暂时忽略，然后下一个覆盖
            if (!fileName.EndsWith(".cache"))
            {
                // The target is found by cutting "\Update\TemporaryFolder" (or "/Update/TemporaryFolder" under
                // Mono) out of the path, so the
                // temporary folder must sit at exactly that location under the install root for
                // files to land in the right place.
                var copyToFilePath = Path.GetDirectoryName(item).Replace("\\Update\\TemporaryFolder", "").Replace("/Update/TemporaryFolder", "");
                if (!Directory.Exists(copyToFilePath))
                    Directory.CreateDirectory(copyToFilePath);
                // Deleting first lets File.Move succeed where an older copy exists, since Move
                // does not overwrite.
                File.Delete($"{copyToFilePath}\\{fileName}");
                File.Move(item, $"{copyToFilePath}\\{fileName}");
                File.Delete(item);
            }
        }
    }
}
