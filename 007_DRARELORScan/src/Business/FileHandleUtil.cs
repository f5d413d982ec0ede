/*
 * Static file-system helpers: a recursive directory copy, a reader that returns a text file's
 * lines, and a move that copies each file into a target folder and then deletes the source. All
 * paths are split on backslashes, so the helpers expect Windows-style separators. Only MoveFile
 * catches errors; the other two let System.IO exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using DotNet.Utilities;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// 文件操作类
    /// </summary>
    class FileHandleUtil
    {
        /// <summary>
        /// 复制文件夹
        /// </summary>
        /// <param name="srcdir">copy源文件夹路径</param>
        /// <param name="desdir">要复制的目的文件夹路径</param>
        public static void CopyDirectory(string srcdir, string desdir)
        {
            // The last path segment of srcdir becomes the folder name under desdir. For srcdir
            // C:\a\data and desdir D:\bak, or D:\bak\ with a trailing backslash, the target is
            // D:\bak\data.
            string folderName = srcdir.Substring(srcdir.LastIndexOf("\\") + 1);

            string desfolderdir = desdir + "\\" + folderName;

            if (desdir.LastIndexOf("\\") == (desdir.Length - 1))
            {
                desfolderdir = desdir + folderName;
            }
            string[] filenames = Directory.GetFileSystemEntries(srcdir);

            foreach (string file in filenames)// 遍历所有的文件和目录
            {
                if (Directory.Exists(file))// 先当作目录处理如果存在这个目录就递归Copy该目录下面的文件
                {

                    // The matching subfolder is created before recursing so that empty source
                    // subfolders still appear. The recursive call gets desfolderdir as its desdir
                    // and rebuilds this same path from the subfolder's name.
                    string currentdir = desfolderdir + "\\" + file.Substring(file.LastIndexOf("\\") + 1);
                    if (!Directory.Exists(currentdir))
                    {
                        Directory.CreateDirectory(currentdir);
                    }

                    CopyDirectory(file, desfolderdir);
                }

                else // 否则直接copy文件
                {
                    string srcfileName = file.Substring(file.LastIndexOf("\\") + 1);

                    srcfileName = desfolderdir + "\\" + srcfileName;


                    // The target folder is created lazily. A source directory with no entries at
                    // all therefore produces no target folder.
                    if (!Directory.Exists(desfolderdir))
                    {
                        Directory.CreateDirectory(desfolderdir);
                    }

                    // Copy with overwrite replaces a target file that already exists, so a repeated
                    // copy runs through.
                    File.Copy(file, srcfileName, true);
                }

            }//foreach
        }


        /// <summary>
        /// 读取文件夹中文本文件
        /// </summary>
        /// <param name="path">文本文件路径</param>
        /// <returns></returns>
        public static List<string> ReadTextInFolder(string path)
        {
            List<string> list = new List<string>();
            // Reads the file at path, not a folder, with Encoding.Default. Each returned entry is
            // one line without its terminator, and an empty file gives an empty list.
            StreamReader reader = new StreamReader(path, Encoding.Default);
            string lineValue;
            while ((lineValue = reader.ReadLine()) != null)
            {
                list.Add(lineValue);
            }
            reader.Close();
            reader.Dispose();
            return list;
        }

        /// <summary>
        /// 移动文件到指定目录
        /// </summary>
        /// <param name="srcFiles">源文件</param>
        /// <param name="desFolder">目标文件夹</param>
        public static void MoveFile(string[] srcFiles, string desFolder)
        {
            // Files are handled in array order. An exception stops the loop, leaving earlier files
            // moved and later ones in place, and is handed to LogUtil.WriteException instead of
            // reaching the caller.
            try
            {
                if (!Directory.Exists(desFolder))
                {
                    Directory.CreateDirectory(desFolder);
                }
                string srcFileName = string.Empty;
                for (int i = 0; i < srcFiles.Length; i++)
                {
                    srcFileName = srcFiles[i];
                    string desFileName = desFolder + "\\" + srcFileName.Substring(srcFileName.LastIndexOf("\\") + 1);
                    if (System.IO.File.Exists(desFileName))
                    {
                        System.IO.File.Delete(desFileName);
                    }

                    System.IO.File.Copy(srcFileName, desFileName,true);
                    // The source is deleted only after the copy returns, so a failed copy leaves
                    // the original where it was.
                    System.IO.File.Delete(srcFileName);

                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
        }
    }
}
