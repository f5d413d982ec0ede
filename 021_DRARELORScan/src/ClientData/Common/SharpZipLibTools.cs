/*
 * Extracts every entry of a zip file under a target directory. Directories are created as needed,
 * and each file is streamed in 819,200-byte chunks. An entry is skipped when its resolved full
 * path does not start with the target's full path, which keeps names with ".." segments from
 * landing outside the target. No exceptions are caught, so open, read or write failures reach the
 * caller.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace DRARELOR.Scan.ClientData.Common
{
    public static class SharpZipLibTools
    {
        public static void UnZip(string sourcePath, string targetDirectory)
        {
            using (ZipFile zf = new ZipFile(sourcePath))
            {
                // Built with the same suffix that each entry path uses, so the prefix comparison
                // works on matching forms.
                string baseFullPath = System.IO.Path.GetFullPath(targetDirectory + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1234203343 ^ 1234205035));
                foreach (ZipEntry ze in zf)
                {
                    string filePathName = targetDirectory + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1234203343 ^ 1234205035) + ze.Name;
                    string entryFullPath = System.IO.Path.GetFullPath(filePathName);
                    // The comparison ignores case.
                    if (!entryFullPath.StartsWith(baseFullPath, System.StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    if (ze.IsDirectory)
                    {
                        if (!new System.IO.DirectoryInfo(filePathName).Exists)
                        {
                            System.IO.Directory.CreateDirectory(filePathName);
                        }
                    }
                    else if (ze.IsFile)
                    {
                        // A new buffer is allocated for each file entry.
                        int bufferSize = 819200;
                        byte[] buffer = new byte[bufferSize];

                        System.IO.FileInfo fi = new System.IO.FileInfo(filePathName);
                        // Creates the parent folder for files whose directory entry comes later in
                        // the archive or is absent.
                        if (!fi.Directory.Exists)
                        {
                            fi.Directory.Create();
                        }
                        using (System.IO.Stream inputStream = zf.GetInputStream(ze))
                        {
                            // File.Create overwrites an existing file with the same name.
                            using (System.IO.FileStream outputStream = System.IO.File.Create(filePathName))
                            {
                                while (true)
                                {
                                    int count = inputStream.Read(buffer, 0, buffer.Length);
                                    // Read returns 0 at the end of the entry's stream.
                                    if (count <= 0)
                                    {
                                        break;
                                    }

                                    outputStream.Write(buffer, 0, count);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
