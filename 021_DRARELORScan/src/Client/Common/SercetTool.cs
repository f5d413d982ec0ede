/*
 * Static helpers that turn strings and byte arrays into hashes, ciphertext or Base64: MD5 digests
 * in hex, Base64 or raw form, RC4 keyed by the machine name, RSA through a named CSP key
 * container, and DES for files and buffers. No method keeps state. The DES methods share one key
 * derivation, so bytes from EncryptFile or EncrypDES come back through DecryptDES given the same
 * key string. RsaDesEncrypt reverses RsaEncrypt on a machine whose container holds the same key
 * pair.
 */
using System.Text;
using System.Security.Cryptography;
using System;
using System.IO;
using NewLife;
namespace DRARELOR.Scan.Client.Common
{
    /// <summary>
    /// 文件加密解密帮助类
    /// </summary>
    public class SercetTool
    {
        /// <summary>
        /// 给字符串加密
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static string Encrypt(string pwd)
        {
            // The machine name serves as the RC4 key, so the Base64 result depends on the host:
            // the same password encrypted on a machine with another name gives a different string.
            return SecurityHelper.RC4(pwd.GetBytes(Encoding.UTF8), System.Environment.MachineName.GetBytes(Encoding.UTF8)).ToBase64();
        }
        /// <summary>
        /// 给一个字符串进行MD5加密
        /// </summary>
        /// <param name="sourceStr">待加密字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string Md5Encrypt(string sourceStr)
        {
            // Produces the 16-byte digest as 32 lowercase hex characters, two per byte via the x2
            // format; Md5Encrypt3 returns the same digest as raw bytes, and ToMd5Only(s, 32)
            // returns the same string.
            var md5 = new MD5CryptoServiceProvider();
            var sourceBytes = Encoding.UTF8.GetBytes(sourceStr);
            var md5Bytes = md5.ComputeHash(sourceBytes);
            var sb = new StringBuilder();
            for (var i = 0; i < md5Bytes.Length; i++)
            {
                //把每一个byte类型的数据转化成十六进制
                sb.Append(md5Bytes[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 用 MD5 加密字符串
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Md5Base64(string input)
        {
            // A CryptographicException raised while creating or running the hash is rethrown as
            // InvalidOperationException, with the original kept as the inner exception.
            try
            {
                using (var md5 = MD5.Create())
                {
                    var t = Encoding.UTF8.GetBytes(input);
                    // The 16-byte digest encodes to 24 Base64 characters, the last two being '='
                    // padding.
                    return Convert.ToBase64String(md5.ComputeHash(t));
                }
            }
            catch (CryptographicException ex)
            {
                throw new InvalidOperationException("Failed to hash.", ex);
            }
        }
        /// <summary>
        /// 给一个字符串进行MD5加密
        /// </summary>
        /// <param name="sourceStr">待加密字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string Md5Encrypt2(string sourceStr)
        {
            var md5 = new MD5CryptoServiceProvider();
            // Unlike Md5Encrypt, both the input bytes and the returned text use the system default
            // encoding, so the raw digest bytes are decoded as characters rather than written as
            // hex.
            var sourceBytes = Encoding.Default.GetBytes(sourceStr);
            var md5Bytes = md5.ComputeHash(sourceBytes);
            return Encoding.Default.GetString(md5Bytes);
        }
        public static byte[] Md5Encrypt3(string sourceStr)
        {
            var md5 = new MD5CryptoServiceProvider();
            var sourceBytes = Encoding.UTF8.GetBytes(sourceStr);
            return md5.ComputeHash(sourceBytes);
        }
        public static string ToMd5Only(string password, int bit = 32)
        {
            var md5 = new MD5CryptoServiceProvider();
            var encoding = Encoding.GetEncoding("utf-8");
            var result = md5.ComputeHash(encoding.GetBytes(password));
            var strBuilder = new StringBuilder();
            foreach (var t in result)
            {
                strBuilder.Append(t.ToString("x2"));
            }
            // For 16, the middle of the 32-character hex string is kept: Substring(8, 16) takes
            // characters 8 to 23, which are digest bytes 4 to 11. Any bit value other than 16 or
            // 32 returns an empty string.
            if (bit == 16)
            {
                return strBuilder.ToString().Substring(8, 16);
            }
            if (bit == 32)
            {
                return strBuilder.ToString();
            }
            return string.Empty;
        }

        public static string RsaEncrypt(string sourceStr)
        {
            // Both RSA methods open the same named key container, so the key pair is kept in the
            // CSP store between calls, and a string encrypted here decrypts only where that
            // container holds the same key.
            var par = new CspParameters {
                KeyContainerName = "runTimeKey"
            };
            using (var rsa = new RSACryptoServiceProvider(par))
            {
                var res = Encoding.Default.GetBytes(sourceStr);
                // false selects PKCS#1 v1.5 padding, which limits the input to the key size in
                // bytes minus 11.
                var bEncrypt = rsa.Encrypt(res, false);//将加密后的字节数据转换为新的加密字符串
                return Convert.ToBase64String(bEncrypt);
            }
        }

        public static string RsaDesEncrypt(string codingStr)
        {
            var par = new CspParameters() { KeyContainerName = "runTimeKey" };
            using (var rsa = new RSACryptoServiceProvider(par))
            {
                // The input must be the Base64 text produced by RsaEncrypt; the decrypted bytes
                // are read back with the same default encoding that RsaEncrypt used.
                var res = Convert.FromBase64String(codingStr);
                var bDecrypt = rsa.Decrypt(res, false);
                return Encoding.Default.GetString(bDecrypt);
            }
        }


        /// <summary>
        ///加密文件
        /// </summary>
        /// <param name="filePath">文件的完全路径名称</param>
        /// <param name="savePath">加密文件后保存到的路径</param>
        /// <param name="strKey">密钥</param>
        public static bool EncryptFile(string filePath, string savePath, string strKey)
        {
            FileStream filestream = null;
            MemoryStream ms = null;
            try
            {
                // A missing source file, like any exception thrown below, makes the method return
                // false rather than throw.
                if (!File.Exists(filePath)) return false;
                var des = new DESCryptoServiceProvider();
                //读文件
                filestream = File.OpenRead(filePath);
                // The whole file is read into memory before any encryption starts.
                var filebyte = new byte[filestream.Length];
                filestream.Read(filebyte, 0, (int)filestream.Length);
                filestream.Close();
                //生成密钥
                var bKey = Encoding.Default.GetBytes(strKey);
                var sha = new SHA1Managed();
                // SHA-1 gives 20 bytes from the key string: bytes 0 to 7 become the DES key and
                // bytes 8 to 15 the IV, while bytes 16 to 19 go unused. EncrypDES and DecryptDES
                // derive them the same way, which is what lets DecryptDES read this output.
                var bkey2 = sha.ComputeHash(bKey);
                //截取密钥长度
                var key = new byte[8];
                for (var i = 0; i < 8; i++)
                {
                    key[i] = bkey2[i];
                }
                //截取向量长度
                var iv = new byte[8];
                for (var i = 8; i < 16; i++)
                {
                    iv[i - 8] = bkey2[i];
                }
                //赋值密钥向量
                des.Key = key;
                des.IV = iv;

                //加密到内存
                ms = new MemoryStream();
                CryptoStream encstream = null;
                encstream = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
                encstream.Write(filebyte, 0, filebyte.Length);
                // FlushFinalBlock writes the padded last block. With the default PKCS7 padding, a
                // 13-byte file becomes 16 bytes and a 16-byte file becomes 24, so the output is
                // always longer than the input.
                encstream.FlushFinalBlock();

                //将加密完成的数据保存到硬盘
                filestream = File.Create(savePath);
                foreach (var b in ms.ToArray())
                {
                    filestream.WriteByte(b);
                }
                if (encstream != null) encstream.Close();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The finally block closes the output file and the memory stream on both success
                // and failure; the source file was already closed after reading.
                if (filestream != null)
                    filestream.Close();
                if (ms != null)
                    ms.Close();
            }

        }

        public static byte[] EncrypDES(byte[] inputByteArray, string strKey)
        {
            var des = new DESCryptoServiceProvider();
            //生成密钥
            var bKey = Encoding.Default.GetBytes(strKey);
            var sha = new SHA1Managed();
            // Uses the same key and IV derivation as EncryptFile: the first 8 bytes of the SHA-1
            // hash of the default-encoded key string form the key, and the next 8 form the IV.
            var bkey2 = sha.ComputeHash(bKey);
            //截取密钥长度
            var key = new byte[8];
            for (var i = 0; i < 8; i++)
            {
                key[i] = bkey2[i];
            }
            //截取向量长度
            var iv = new byte[8];
            for (var i = 8; i < 16; i++)
            {
                iv[i - 8] = bkey2[i];
            }
            //赋值密钥向量
            des.Key = key;
            des.IV = iv;
            using (var ms = new MemoryStream())
            {
                using (var encStream = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    encStream.Write(inputByteArray, 0, inputByteArray.Length);
                    encStream.FlushFinalBlock();
                    if (encStream != null) encStream.Close();
                }
                // ToArray is read after the CryptoStream has closed ms, which still works because
                // MemoryStream allows ToArray once closed.
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Reverses EncrypDES when given the same key string; a different key string yields a
        /// different key and IV, and the padding check in FlushFinalBlock then usually throws.
        /// </summary>
        public static byte[] DecryptDES(byte[] inputByteArray, string strKey)
        {
            var des = new DESCryptoServiceProvider();
            //生成密钥
            var bKey = Encoding.Default.GetBytes(strKey);
            var sha = new SHA1Managed();
            var bkey2 = sha.ComputeHash(bKey);
            //截取密钥长度
            var key = new byte[8];
            for (var i = 0; i < 8; i++)
            {
                key[i] = bkey2[i];
            }
            //截取向量长度
            var iv = new byte[8];
            for (var i = 8; i < 16; i++)
            {
                iv[i - 8] = bkey2[i];
            }
            //赋值密钥向量
            des.Key = key;
            des.IV = iv;
            using (var ms = new MemoryStream())
            {
                using (var cvtStream = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cvtStream.Write(inputByteArray, 0, inputByteArray.Length);
                    // FlushFinalBlock decrypts the last block and strips its padding, so the
                    // result has the original plaintext length.
                    cvtStream.FlushFinalBlock();
                    if (cvtStream != null) cvtStream.Close();
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Uses whatever Key, IV, mode and padding the caller has already set on des; nothing is
        /// derived here.
        /// </summary>
        public static byte[] DecryptDES(byte[] inputByteArray, DESCryptoServiceProvider des)
        {
            using (var ms = new MemoryStream())
            {
                using (var cvtStream = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cvtStream.Write(inputByteArray, 0, inputByteArray.Length);
                    cvtStream.FlushFinalBlock();
                    if (cvtStream != null) cvtStream.Close();
                }
                return ms.ToArray();
            }
        }
        public static string ToBase64(string str)
        {
            // Encodes with the system default code page rather than UTF-8, so non-ASCII text can
            // give different Base64 on systems with different defaults.
            return Convert.ToBase64String(Encoding.Default.GetBytes(str));
        }
    }
}
