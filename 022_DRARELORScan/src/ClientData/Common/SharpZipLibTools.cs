/*
 * Extracts every entry of a zip file into a target directory using SharpZipLib. GetEntryPath first
 * resolves each entry name and rejects names that would land outside the target. Directory entries
 * are created; for file entries the parent folder is made first, then the data is copied in 800 KB
 * chunks. A file already at the same path is overwritten.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace DRARELOR.Scan.ClientData.Common
{
    public static class SharpZipLibTools
    {
        public static void UnZip(string sourcePath, string targetDirectory)
        {
            using (ZipFile zipFile = new ZipFile(sourcePath))
            {
                foreach (ZipEntry zipEntry in zipFile)
                {
                    string name = GetEntryPath(targetDirectory, zipEntry.Name);
                    // Entries that are neither a directory nor a file are skipped.
                    if (zipEntry.IsDirectory)
                    {
                        var directoryInfo = new DirectoryInfo(name);
                        if (!directoryInfo.Exists)
                        {
                            Directory.CreateDirectory(name);
                        }
                    }
                    else if (zipEntry.IsFile)
                    {
                        FileInfo fileInfo = new FileInfo(name);

                        if (!fileInfo.Directory.Exists)
                        {
                            fileInfo.Directory.Create();
                        }
                        byte[] bytes = new byte[800 * 1024];
                        using (var stream = zipFile.GetInputStream(zipEntry))
                        {
                            using (var fs = File.Create(name))
                            {
                                while (true)
                                {
                                    int count = stream.Read(bytes, 0, bytes.Length);
                                    if (count > 0)
                                    {
                                        fs.Write(bytes, 0, count);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: target C:\out with entry ..\a.txt resolves to C:\a.txt; with a backslash added,
        /// that does not start with C:\out\, so InvalidDataException is thrown. The trailing
        /// backslash on both sides keeps a sibling such as C:\out2 from matching, and lets an entry
        /// that resolves to the target itself pass.
        /// </summary>
        private static string GetEntryPath(string targetDirectory, string entryName)
        {
            string basePath = Path.GetFullPath(targetDirectory + "\\");
            string fullPath = Path.GetFullPath(targetDirectory + "\\" + entryName);
            if (!(fullPath + "\\").StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException($"压缩包条目路径超出目标目录:{entryName}");
            }
            return fullPath;
        }
    }
}
