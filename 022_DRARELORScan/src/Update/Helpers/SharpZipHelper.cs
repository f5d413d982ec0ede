/*
 * Wraps SharpZipLib for two jobs. UnZipFile checks a downloaded archive's hash and extracts it
 * into the temporary folder, skipping any entry that would land outside that folder. The Compress
 * and DeCompress overloads turn bytes or strings into compressed data and back. They pick the
 * stream type from the static CompressionProvider, which is Zip, so data goes in and out of a
 * single entry named "data". A string is UTF-16 encoded, compressed, then Base64 encoded, and
 * decoded in the reverse order. ConvertXMLToDataSet loads XML text into a DataSet.
 */
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace DRARELOR.Scan.Update.Helpers
{
    /// <summary>
    /// Selects the compression format used by OutputStream and InputStream; any value not listed
    /// falls back to GZip.
    /// </summary>
    public enum ConvertType
    {
        GZip,
        BZip2,
        Zip,
    }

    /// <summary>
    /// 解压类
    /// </summary>
    public class SharpZipHelper
    {
        #region 压缩
        /// <summary>
        /// 字节数组压缩
        /// </summary>
        /// <param name="bytesToCompress"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] bytesToCompress)
        {
            // Closing the compressing stream writes its trailing data, so ToArray is called only
            // after Close.
            using (var memoryStream = new MemoryStream())
            {
                var compressedMemoryStream = OutputStream(memoryStream);
                compressedMemoryStream.Write(bytesToCompress, 0, bytesToCompress.Length);
                compressedMemoryStream.Close();
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// 字符串压缩
        /// </summary>
        /// <param name="stringToCompress"></param>
        /// <returns></returns>
        public static string Compress(string stringToCompress)
        {
            // Example: a string becomes UTF-16 bytes, then compressed bytes, then Base64 text, and
            // DeCompress(string) reverses each step.
            return Convert.ToBase64String(CompressToByte(stringToCompress));
        }

        /// <summary>
        /// 字符串压缩
        /// </summary>
        /// <param name="stringToCompress">字符串</param>
        /// <returns>压缩后的字节流</returns>
        public static byte[] CompressToByte(string stringToCompress)
        {
            return Compress(System.Text.Encoding.Unicode.GetBytes(stringToCompress));
        }
        #endregion

        #region 解压

        /// <summary>
        /// 字符串解压
        /// </summary>
        /// <param name="stringToDecompress"></param>
        /// <returns></returns>
        public static string DeCompress(string stringToDecompress)
        {
            var result = string.Empty;
            // A null string throws ArgumentNullException; an empty or invalid Base64 string fails
            // in FromBase64String, which the catch below does not handle.
            if (stringToDecompress == null)
            {
                throw new ArgumentNullException(nameof(stringToDecompress), "You tried to use an empty string");
            }

            try
            {
                var bytesToDecompress = Convert.FromBase64String(stringToDecompress.Trim());
                // The byte array is decompressed twice, once for the data and once for its length,
                // and both calls give the same result.
                result = Encoding.Unicode.GetString(DeCompress(bytesToDecompress), 0, DeCompress(bytesToDecompress).Length);
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException is not rethrown: its message text becomes the return
                // value.
                return ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 字节数组解压
        /// </summary>
        /// <param name="bytesToDecompress"></param>
        /// <returns></returns>
        public static byte[] DeCompress(byte[] bytesToDecompress)
        {
            // Reads 4 KB at a time until the stream reports no more data, collecting the output in
            // memory.
            var writeData = new byte[4096];
            var compressedMemoryStream = InputStream(new MemoryStream(bytesToDecompress));
            var outMemoryStream = new MemoryStream();
            while (true)
            {
                var size = compressedMemoryStream.Read(writeData, 0, writeData.Length);
                if (size <= 0)
                {
                    break;
                }
                outMemoryStream.Write(writeData, 0, size);
            }
            compressedMemoryStream.Close();
            var outArr = outMemoryStream.ToArray();
            outMemoryStream.Close();
            return outArr;
        }

        #endregion
    
        /// <summary>
        /// 文件解压
        /// </summary>
        /// <param name="filePath"></param>
        public static void UnZipFile(string filePath, string hashCode)
        {
            // Does nothing while a network error is flagged or when the path does not end in .zip.
            if (SystemInfoHelper.NetworkError)
            {
                return;
            }
            if (filePath.EndsWith(".zip"))
            {
                // A hash mismatch, or any nonzero result from UnZip, sets IsFileValidated to true;
                // that flag means failure, and it blocks the success message.
                if (HashHelper.ValidateHash(filePath, hashCode))
                {
                    // When called this way, unzipfile is the archive's own path inside the
                    // temporary folder, so entries are extracted next to it.
                    if (UnZip(filePath, SystemInfoHelper.TemporaryFolderPath + "/" + Path.GetFileName(filePath)) != 0)
                    {
                        SystemInfoHelper.IsFileValidated = true;
                    }
                }
                else
                {
                    SystemInfoHelper.IsFileValidated = true;
                }
            }
        }

        /// <summary>
        /// Returns -1 when the archive is missing, 0 after extracting and deleting it, and -2 after
        /// any exception.
        /// </summary>
        public static int UnZip(string zipfile, string unzipfile)
        {
            FileStream fs = null;
            try
            {
                if (!File.Exists(zipfile))
                {
                    return -1;
                }

                ZipEntry zipEntry = null;
                var data = new byte[2048];
                using (var zipStream = new ZipInputStream(File.OpenRead(zipfile)))
                {
                    while ((zipEntry = zipStream.GetNextEntry()) != null)
                    {
                        if (!zipEntry.IsDirectory)
                        {
                            // Entry paths are kept under the folder of unzipfile. For example, an
                            // entry "bin/app.dll" becomes that folder's bin subfolder plus
                            // app.dll.
                            var unZipPath = Path.Combine(Path.GetDirectoryName(unzipfile), Path.GetDirectoryName(zipEntry.Name));
                            var unZipFullName = Path.Combine(unZipPath, Path.GetFileName(zipEntry.Name));
                            // Entries whose full path resolves outside the extraction folder, such
                            // as "../x.dll", are logged and skipped.
                            if (!IsInsideFolder(Path.GetDirectoryName(unzipfile), unZipFullName))
                            {
                                LogHelper.WriteMessage($"跳过解压目录之外的条目{zipEntry.Name}");
                                continue;
                            }
                            if (!Directory.Exists(unZipPath))
                            {
                                Directory.CreateDirectory(unZipPath);
                            }

                            using (fs = File.Create(unZipFullName))
                            {
                                int count = 0;
                                while ((count = zipStream.Read(data, 0, data.Length)) > 0)
                                {
                                    fs.Write(data, 0, count);
                                }
                            }
                        }
                    }
                }

                // The archive is removed only after every entry has been read, so a failed
                // extraction leaves it to the catch below.
                File.Delete(zipfile);
                return 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteMessage($"解压文件异常{ex}");
                if (fs != null)
                    fs.Close();
                // As called from UnZipFile, unzipfile is the archive itself, so a failed
                // extraction also deletes the downloaded archive.
                File.Delete(unzipfile);
                return -2;
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // The trailing separator keeps a sibling such as "Temp2" from matching root "Temp";
            // the prefix test ignores case, and an empty folder means the current directory.
            var root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Compress and DeCompress both read this field, so data is only read back correctly while
        /// the same value is in use for both.
        /// </summary>
        private static ConvertType CompressionProvider = ConvertType.Zip;

        /// <summary>
        /// 输出流压缩
        /// </summary>
        /// <param name="inputStream"></param>
        /// <returns>Stream</returns>
        private static Stream OutputStream(Stream inputStream)
        {
            switch (CompressionProvider)
            {
                case ConvertType.BZip2:
                    return new BZip2OutputStream(inputStream);
                case ConvertType.GZip:
                    return new GZipOutputStream(inputStream);
                case ConvertType.Zip:
                    var zipOutputStream = new ZipOutputStream(inputStream);
                    // The Zip format needs an entry before any data can be written, so all data
                    // goes into one entry named "data".
                    zipOutputStream.PutNextEntry(new ZipEntry("data"));
                    return zipOutputStream;
                default:
                    return new GZipOutputStream(inputStream);
            }
        }

        /// <summary>
        /// 输入流解压
        /// </summary>
        /// <param name="inputStream"></param>
        /// <returns>Stream</returns>
        private static Stream InputStream(Stream inputStream)
        {
            switch (CompressionProvider)
            {
                case ConvertType.BZip2:
                    return new BZip2InputStream(inputStream);
                case ConvertType.GZip:
                    return new GZipInputStream(inputStream);
                case ConvertType.Zip:
                    var zipInputStream = new ZipInputStream(inputStream);
                    // The reader is moved to the first entry so that Read returns that entry's
                    // content.
                    zipInputStream.GetNextEntry();
                    return zipInputStream;
                default:
                    return new GZipInputStream(inputStream);
            }
        }

        /// <summary>
        /// 解析XML
        /// </summary>
        /// <param name="xmlData"></param>
        /// <returns></returns>
        public static DataSet ConvertXMLToDataSet(string xmlData)
        {
            XmlTextReader xmlReader = null;
            DataSet xmlDS = null;
            try
            {
                xmlDS = new DataSet();
                var stringReader = new StringReader(xmlData);
                xmlReader = new XmlTextReader(stringReader);
                // With no resolver, the reader does not fetch external resources named in the XML.
                xmlReader.XmlResolver = null;
                xmlDS.ReadXml(xmlReader);
                return xmlDS;
            }
            catch (Exception)
            {
            }
            finally
            {
                xmlReader?.Close();
            }
            // Parse errors are swallowed, and the DataSet created before reading is returned with
            // whatever it read.
            return xmlDS;
        }
    }
}
