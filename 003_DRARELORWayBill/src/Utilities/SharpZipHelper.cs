/*
 * Compresses byte arrays and strings in memory, and extracts zip files from disk. The format comes
 * from one fixed private selector, so the compress and decompress paths always build matching
 * streams. Strings become UTF-16 bytes before compression and Base64 text after it, and
 * DeCompress(string) undoes those steps in reverse order. UnZip extracts an archive next to a
 * target path, skips entries that would land outside that folder, and deletes the archive once it
 * succeeds.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.Text;
using DotNet.Utilities;
namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// ZLib库压缩与解压缩类
    /// 依赖DLL：ICSharpCode.SharpZipLib
    /// 添加引用：using ICSharpCode.SharpZipLib.Zip;
    /// </summary>
    public class SharpZipHelper
    {

        #region 压缩

        /// <summary>
        /// 压缩数据
        /// </summary>
        /// <param name="bytesToCompress">要压缩的数据</param>
        /// <returns>压缩后的数据</returns>
        public static byte[] Compress(byte[] bytesToCompress)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // With the Zip setting the returned stream already has an open entry, so the
                // payload is written straight into that entry.
                Stream s = GetCompressionStream(ms);
                s.Write(bytesToCompress, 0, bytesToCompress.Length);
                // Closing comes before ToArray so the compressor flushes its trailing data; a
                // MemoryStream still allows ToArray after it has been closed.
                s.Close();
                byte[] compressedBytes = ms.ToArray();

                return (compressedBytes);
            }
        }

        /// <summary>
        /// 压缩字符串为二进制，再转换为Base64字符串
        /// </summary>
        /// <param name="stringToCompress">要压缩的字符串</param>
        /// <returns>压缩后的字符串</returns>
        public static string Compress(string stringToCompress)
        {
            // The Base64 step makes the binary result safe to hold as text; DeCompress(string)
            // expects this exact form.
            return (Convert.ToBase64String(CompressToByte(stringToCompress)));
        }

        /// <summary>
        /// 压缩字符串为二进制
        /// </summary>
        /// <param name="stringToCompress">压缩字符串</param>
        /// <returns>压缩后的byte[]</returns>
        public static byte[] CompressToByte(string stringToCompress)
        {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per ordinary character, so "ab"
            // gives 4 bytes; decompression must decode with the same encoding.
            System.Text.Encoding encoding = System.Text.Encoding.Unicode;
            return (Compress(encoding.GetBytes(stringToCompress)));
        }

        #endregion

        #region 解压缩

        /// <summary>
        /// 解压缩一个Base64的字符串
        /// </summary>
        /// <param name="stringToDecompress">要解压缩的字符串</param>
        /// <returns>解压缩后的字符串</returns>
        public static string DeCompress(string stringToDecompress)
        {
            string outString = "";
            // Only null is rejected here; an empty or badly formed string reaches
            // Convert.FromBase64String instead.
            if (stringToDecompress == null)
            {
                throw new ArgumentNullException("stringToDecompress", "You tried to use an empty string");
            }

            try
            {
                // Trim drops surrounding whitespace, which Base64 decoding would otherwise have to
                // deal with.
                byte[] inputBytes = Convert.FromBase64String(stringToDecompress.Trim());

                // The decompressed UTF-16 bytes are turned back into the original string.
                outString = System.Text.Encoding.Unicode.GetString(DeCompress(inputBytes), 0, DeCompress(inputBytes).Length);
            }
            catch (System.NullReferenceException e)
            {
                // Only a NullReferenceException becomes a returned message string; other
                // exceptions, such as a FormatException from invalid Base64, reach the caller.
                return e.Message;
            }

            return outString;
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="bytesToDecompress">要解压缩的数据</param>
        /// <returns>解压缩后的数据</returns>
        public static byte[] DeCompress(byte[] bytesToDecompress)
        {
            byte[] writeData = null;
            Stream s = null;
            byte[] compressedBytes = null;
            int size = 0;

            // The input array is wrapped in a read-only view and handed to the decompressor that
            // matches the current format.
            s = GetDecompressionStream(new MemoryStream(bytesToDecompress));


            // Output is copied in chunks of up to 4096 bytes until Read returns 0, so the total
            // size need not be known in advance; 10000 bytes might arrive as 4096, 4096 and 1808.
            writeData = new byte[4096];
            MemoryStream outStream = new MemoryStream();
            while (true)
            {
                size = s.Read(writeData, 0, writeData.Length);
                if (size > 0)
                {
                    outStream.Write(writeData, 0, size);
                }
                else
                {
                    break;
                }
            }
            s.Close();
            compressedBytes = outStream.ToArray();
            outStream.Close();
            return compressedBytes;

        }

        #endregion

        #region Compression Stream Selector
        /// <summary>
        /// The explicit numbers 1 to 3 identify each format; the default branches below fall back
        /// to GZip for any other value.
        /// </summary>
        public enum ConvertType { BZip2 = 1, GZip = 2, Zip = 3 };

        /// <summary>
        /// Both selectors read this value, so changing it changes the format in both directions at
        /// once; data written under one setting cannot be read under another.
        /// </summary>
        private static readonly ConvertType compressionType = ConvertType.Zip;

        /// <summary>
        /// Compression selector
        /// </summary>
        /// <param name="baseStream"></param>
        /// <returns></returns>
        private static Stream GetCompressionStream(Object baseStream)
        {
            switch (compressionType)
            {
                case ConvertType.BZip2:
                    return new BZip2OutputStream((Stream)baseStream);
                case ConvertType.GZip:
                    return new GZipOutputStream((Stream)baseStream);
                case ConvertType.Zip:
                    ZipOutputStream zipOut = new ZipOutputStream((Stream)baseStream);
                    // An entry has to be opened before any data is written, and every payload goes
                    // into a single entry named "data".
                    zipOut.PutNextEntry(new ZipEntry("data"));
                    return zipOut;
                default:
                    return new GZipOutputStream((Stream)baseStream);
            }
        }

        /// <summary>
        /// Decompression selector
        /// </summary>
        /// <param name="baseStream"></param>
        /// <returns></returns>
        private static Stream GetDecompressionStream(Object baseStream)
        {
            switch (compressionType)
            {
                case ConvertType.BZip2:
                    return new BZip2InputStream((Stream)baseStream);
                case ConvertType.GZip:
                    return new GZipInputStream((Stream)baseStream);
                case ConvertType.Zip:
                    ZipInputStream zipIn = new ZipInputStream((Stream)baseStream);
                    // GetNextEntry positions the stream at the first entry's data, and only that
                    // entry is read back.
                    zipIn.GetNextEntry();
                    return zipIn;
                default:
                    return new GZipInputStream((Stream)baseStream);
            }
        }
        #endregion

        #region ZIP包
        /// <summary>
        /// 解包一个zip格式的文件
        /// </summary>
        /// <param name="zipfile">zip文件路径</param>
        /// <param name="unzipfile">解压路径</param>
        /// <returns>解压状态：0-成功；-1-文件不存在；-2-解压失败</returns>
        public static int UnZip(string zipfile, string unzipfile)
        {
            // The stream is declared outside the try block so the catch block can close a file
            // that was left half written.
            FileStream s = null;
            try
            {
                if (!File.Exists(zipfile))
                {
                    return -1;
                }

                byte[] writeData = new byte[2048];
                using (ZipInputStream s2 = new ZipInputStream(File.OpenRead(zipfile)))
                {
                    ZipEntry theEntry;
                    // Directory entries are not extracted themselves; folders are created as
                    // needed from the paths of file entries.
                    while ((theEntry = s2.GetNextEntry()) != null)
                    {
                        if (!theEntry.IsDirectory)
                        {
                            // The base folder is the directory that contains unzipfile, not
                            // unzipfile itself: for "C:\out\pkg" and entry "sub/a.txt" the file
                            // becomes "C:\out\sub\a.txt".
                            String directoryName = Path.Combine(Path.GetDirectoryName(unzipfile), Path.GetDirectoryName(theEntry.Name));
                            String fileName = Path.Combine(directoryName, Path.GetFileName(theEntry.Name));
                            // An entry whose full path resolves outside the base folder, such as
                            // "..\..\x.dll", is skipped silently.
                            if (!IsInsideFolder(Path.GetDirectoryName(unzipfile), fileName))
                            {
                                continue;
                            }
                            //创建目录
                            if (!Directory.Exists(directoryName))
                            {
                                Directory.CreateDirectory(directoryName);
                            }

                            using (s = File.Create(fileName))
                            {
                                int size;
                                while (true)
                                {
                                    size = s2.Read(writeData, 0, writeData.Length);
                                    if (size > 0)
                                    {
                                        s.Write(writeData, 0, size);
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
                //删除
                File.Delete(zipfile);

                // 0 is returned only after every entry has been processed and the archive file has
                // been deleted.
                return 0;
            }
            catch (Exception ex01)
            {
                // Any failure is logged, the open output file is closed, the path given as
                // unzipfile is deleted, and -2 is returned.
                LogUtil.WriteException(ex01);
                if (s != null)
                {
                    s.Close();
                }
                //删除
                File.Delete(unzipfile);
                return -2;
            }

        }

        /// <summary>
        /// Compares full paths, so relative segments such as ".." are resolved before the check; an
        /// empty base folder means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator stops a sibling folder from matching by prefix, so "C:\out"
            // does not accept "C:\output\a.txt".
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // The comparison ignores case, in line with case-insensitive Windows paths.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
