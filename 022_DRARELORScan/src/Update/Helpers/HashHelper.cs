/*
 * Computes a file's MD5 as lowercase hex and compares it with an expected hash, ignoring case.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DRARELOR.Scan.Update.Helpers
{
    public class HashHelper
    {
        public static bool ValidateHash(string fileFullPath, string remoteHash)
        {
            // A missing file yields an empty hash, which matches only an empty remoteHash; a null
            // remoteHash throws.
            string fileHash = ComputeMD5(fileFullPath) ?? string.Empty;
            return remoteHash.Equals(fileHash, StringComparison.OrdinalIgnoreCase);
        }

        public static string ComputeMD5(string fileName)
        {
            string hashString = string.Empty;
            if (File.Exists(fileName))
            {
                using (var hashStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    MD5 md5 = MD5.Create();
                    byte[] hash = md5.ComputeHash(hashStream);
                    md5.Clear();
                    //将哈希值转换为字符串
                    StringBuilder checksumBuilder = new StringBuilder();
                    for (int i = 0; i < hash.Length; i++)
                    {
                        // Each byte becomes two lowercase hex digits, so the 16-byte MD5 gives a
                        // 32-character string.
                        checksumBuilder.Append(hash[i].ToString("x2"));
                    }
                    hashString = checksumBuilder.ToString();
                }
            }
            return hashString;
        }
    }
}
