// Zips files and folders into one archive (SharpZipLib), written from its caller (FrmOtherBill packs the cut
// pictures twenty to an archive).
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace DRARELOR.WayBill.Utilities
{
    public class ZipHelper
    {
        /// <summary>
        /// Packs each file, and each folder with everything under it, into zipFile; a password, when given, encrypts
        /// the entries. Returns false when nothing could be written.
        /// </summary>
        public bool ZipManyFilesOrDictorys(IEnumerable<string> folderOrFileList, string zipFile, string password)
        {
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipFile)))
            {
                zipStream.SetLevel(6);
                if (!string.IsNullOrEmpty(password))
                {
                    zipStream.Password = password;
                }
                bool written = false;
                foreach (string path in folderOrFileList)
                {
                    if (Directory.Exists(path))
                    {
                        string root = Path.GetDirectoryName(path.TrimEnd('\\', '/')) ?? string.Empty;
                        foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                        {
                            AddFile(zipStream, file, file.Substring(root.Length).TrimStart('\\', '/'));
                            written = true;
                        }
                    }
                    else if (File.Exists(path))
                    {
                        AddFile(zipStream, path, Path.GetFileName(path));
                        written = true;
                    }
                }
                zipStream.Finish();
                return written;
            }
        }

        private static void AddFile(ZipOutputStream zipStream, string file, string entryName)
        {
            ZipEntry entry = new ZipEntry(ZipEntry.CleanName(entryName));
            entry.DateTime = File.GetLastWriteTime(file);
            zipStream.PutNextEntry(entry);
            using (FileStream stream = File.OpenRead(file))
            {
                stream.CopyTo(zipStream);
            }
            zipStream.CloseEntry();
        }
    }
}
