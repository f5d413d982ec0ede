/*
 * Wraps a native library's encryption and decryption routines, with a 32-bit and a 64-bit build,
 * and adds DES decryption of whole files. The two internal helper classes only declare the native
 * entry points, one per library. The public classes expose the same operations through
 * IZTImgScanAndEnc, each forwarding to one helper. In-memory calls return the native integer
 * result as is, while the file calls turn paths into NUL-terminated UTF-8 bytes and report success
 * as a bool. DES decryption reads the whole source file into memory and derives its key and IV
 * from a SHA-1 hash of the key string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace DRARELOR.Scan.ClientData.Services.ImgEnc
{
    /// <summary>
    /// 32位外壳类
    /// </summary>
    internal class ZTImgEnc32Helper
    {
        /// <summary>
        /// Entry points in the 32-bit library, taking a source buffer, its length and a destination
        /// buffer the caller supplies; the native code sets how much of destination it fills.
        /// </summary>
        [DllImport("libztofile_32.dll", EntryPoint = "EncDrarelorData")]
        public static extern int EncDrarelorData(byte[] srcfile, int srcLength, byte[] destfile);
        [DllImport("libztofile_32.dll", EntryPoint = "DecDrarelorData")]
        public static extern int DecDrarelorData(byte[] srcfile, int srcLength, byte[] destfile);


        /// <summary>
        /// The file variants receive the source and destination paths as raw byte strings, not .NET
        /// strings.
        /// </summary>
        [DllImport("libztofile_32.dll", EntryPoint = "EncDrarelorFile")]
        public static extern int EncDrarelorFile(byte[] srcfile, byte[] destfile);
        [DllImport("libztofile_32.dll", EntryPoint = "DecDrarelorFile")]
        public static extern int DecDrarelorFile(byte[] srcfile, byte[] destfile);
    }

    /// <summary>
    /// 64位外壳类
    /// </summary>
    internal class ZTImgEnc64Helper
    {
        [DllImport("libztofile_64.dll", EntryPoint = "EncDrarelorData")]
        public static extern int EncDrarelorData(byte[] srcfile, int srcLength, byte[] destfile);
        [DllImport("libztofile_64.dll", EntryPoint = "DecDrarelorData")]
        public static extern int DecDrarelorData(byte[] srcfile, int srcLength, byte[] destfile);


        [DllImport("libztofile_64.dll", EntryPoint = "EncDrarelorFile")]
        public static extern int EncDrarelorFile(byte[] srcfile, byte[] destfile);
        [DllImport("libztofile_64.dll", EntryPoint = "DecDrarelorFile")]
        public static extern int DecDrarelorFile(byte[] srcfile, byte[] destfile);
    }

    /// <summary>
    /// 加密操作类
    /// </summary>
    public class ZTImgScanAndEnc32: IZTImgScanAndEnc
    {
        /// <summary>
        /// Pure pass-through to the 32-bit native call; the return code is handed back without
        /// interpretation.
        /// </summary>
        public int EncDrarelorData(byte[] srcfile, int srcLength, byte[] destfile)
        {
            return Services.ImgEnc.ZTImgEnc32Helper.EncDrarelorData(srcfile, srcLength, destfile);
        }

        public int DecDrarelorData(byte[] srcfile, int srcLength, byte[] destfile)
        {
            return Services.ImgEnc.ZTImgEnc32Helper.DecDrarelorData(srcfile, srcLength, destfile);
        }

        public bool EncDrarelorFile(string srcfilePath, string destfilePath)
        {
            // The appended "\0" gives the native code a C-style terminated string, since a byte[]
            // carries no terminator; a path like "a.jpg" becomes six bytes, the last one zero.
            byte[] srcfile = System.Text.Encoding.UTF8.GetBytes(srcfilePath + "\0");
            byte[] destfile = System.Text.Encoding.UTF8.GetBytes(destfilePath + "\0");
            // A native result of 0 is treated as success; any other value, whatever it means,
            // becomes false.
            return 0 == Services.ImgEnc.ZTImgEnc32Helper.EncDrarelorFile(srcfile, destfile);
        }

        public bool DecDrarelorFile(string srcfilePath, string destfilePath)
        {
            byte[] srcfile = System.Text.Encoding.UTF8.GetBytes(srcfilePath + "\0");
            byte[] destfile = System.Text.Encoding.UTF8.GetBytes(destfilePath + "\0");
            return 0 == Services.ImgEnc.ZTImgEnc32Helper.DecDrarelorFile(srcfile, destfile);
        }

        /// <summary>
        /// Maps a key string to a DES provider, looked up in DecDesFile; this class only reads from
        /// it.
        /// </summary>
        Dictionary<string, System.Security.Cryptography.DESCryptoServiceProvider> DesServiceDict = new Dictionary<string, System.Security.Cryptography.DESCryptoServiceProvider>();

        public byte[] DecDesFile(string srcFilePath, String key)
        {
            // The whole file is loaded at once, so memory use grows with file size, and a missing
            // file throws before any key work.
            var desBase = System.IO.File.ReadAllBytes(srcFilePath);
            System.Security.Cryptography.DESCryptoServiceProvider desCrypto = null;
            // When no provider is found for this key, a new one is built from the key's hash.
            if (!DesServiceDict.TryGetValue(key, out desCrypto))
            {
                desCrypto = new System.Security.Cryptography.DESCryptoServiceProvider();
                // Encoding.Default makes the key bytes, and so the derived key and IV, depend on
                // the platform's default encoding for any non-ASCII key.
                var dessha = System.Text.Encoding.Default.GetBytes(key);

                var sha1 = new System.Security.Cryptography.SHA1Managed();
                // SHA-1 yields 20 bytes: bytes 0–7 become the DES key, bytes 8–15 the IV, and
                // bytes 16–19 go unused.
                var sha1Dess = sha1.ComputeHash(dessha);
                var dessha1 = new byte[8];
                var dessha2 = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    dessha1[i] = sha1Dess[i];
                }
                for (int i = 8; i < 16; i++)
                {
                    dessha2[i - 8] = sha1Dess[i];
                }

                // DES needs exactly 8 bytes for both Key and IV, which is why each slice is 8
                // long.
                desCrypto.Key = dessha1;
                desCrypto.IV = dessha2;
            }
            // Decryption is delegated with the prepared provider; the result is returned as a byte
            // array, not written back to disk.
            return DRARELOR.Scan.Client.Common.SercetTool.DecryptDES(desBase, desCrypto);
        }

        /// <summary>
        /// 文件des 加密
        /// </summary>
        /// <param name="srcfilePath"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public byte[] EncDesFile(string srcfilePath, String key)
        {
            // Unlike DecDesFile, no key or IV is derived here; the key string goes as is to
            // EncrypDES.
            var desBase = System.IO.File.ReadAllBytes(srcfilePath);
            var desData = DRARELOR.Scan.Client.Common.SercetTool.EncrypDES(desBase, key);
            return desData;
        }
    }



    /// <summary>
    /// Same members and behaviour as ZTImgScanAndEnc32, but every native call goes to the 64-bit
    /// helper, so the caller must pick the class matching the process bitness.
    /// </summary>
    public class ZTImgScanAndEnc64: IZTImgScanAndEnc
    {
        public int EncDrarelorData(byte[] srcfile, int srcLength, byte[] destfile)
        {
            return DRARELOR.Scan.ClientData.Services.ImgEnc.ZTImgEnc64Helper.EncDrarelorData(srcfile, srcLength, destfile);
        }

        public int DecDrarelorData(byte[] srcfile, int srcLength, byte[] destfile)
        {
            return DRARELOR.Scan.ClientData.Services.ImgEnc.ZTImgEnc64Helper.DecDrarelorData(srcfile, srcLength, destfile);
        }

        public bool EncDrarelorFile(string srcfilePath, string destfilePath)
        {
            // Paths are NUL-terminated UTF-8 bytes for the native 64-bit call, as in the 32-bit
            // class.
            byte[] srcfile = System.Text.Encoding.UTF8.GetBytes(srcfilePath + "\0");
            byte[] destfile = System.Text.Encoding.UTF8.GetBytes(destfilePath + "\0");
            return 0 == DRARELOR.Scan.ClientData.Services.ImgEnc.ZTImgEnc64Helper.EncDrarelorFile(srcfile, destfile);
        }

        public bool DecDrarelorFile(string srcfilePath, string destfilePath)
        {
            byte[] srcfile = System.Text.Encoding.UTF8.GetBytes(srcfilePath + "\0");
            byte[] destfile = System.Text.Encoding.UTF8.GetBytes(destfilePath + "\0");
            return 0 == DRARELOR.Scan.ClientData.Services.ImgEnc.ZTImgEnc64Helper.DecDrarelorFile(srcfile, destfile);
        }

        /// <summary>
        /// Per-instance map from key string to provider, read by DecDesFile below.
        /// </summary>
        Dictionary<string, System.Security.Cryptography.DESCryptoServiceProvider> DesServiceDict = new Dictionary<string, System.Security.Cryptography.DESCryptoServiceProvider>();

        public byte[] DecDesFile(string srcFilePath, String key)
        {
            var desBase = System.IO.File.ReadAllBytes(srcFilePath);
            System.Security.Cryptography.DESCryptoServiceProvider desCrypto = null;
            if (!DesServiceDict.TryGetValue(key, out desCrypto))
            {
                desCrypto = new System.Security.Cryptography.DESCryptoServiceProvider();
                // Key bytes come from Encoding.Default, then are hashed with SHA-1 and split into
                // an 8-byte key (bytes 0–7) and an 8-byte IV (bytes 8–15).
                var dessha = System.Text.Encoding.Default.GetBytes(key);

                var sha1 = new System.Security.Cryptography.SHA1Managed();
                var sha1Dess = sha1.ComputeHash(dessha);
                var dessha1 = new byte[8];
                var dessha2 = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    dessha1[i] = sha1Dess[i];
                }
                for (int i = 8; i < 16; i++)
                {
                    dessha2[i - 8] = sha1Dess[i];
                }

                desCrypto.Key = dessha1;
                desCrypto.IV = dessha2;
            }
            return DRARELOR.Scan.Client.Common.SercetTool.DecryptDES(desBase, desCrypto);
        }

        /// <summary>
        /// 文件des 加密
        /// </summary>
        /// <param name="srcfilePath"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public byte[] EncDesFile(string srcfilePath, String key)
        {
            // Reads the entire file and passes the raw key string to EncrypDES, returning the
            // encrypted bytes without writing a file.
            var desBase = System.IO.File.ReadAllBytes(srcfilePath);
            var desData = DRARELOR.Scan.Client.Common.SercetTool.EncrypDES(desBase, key);
            return desData;
        }
    }


}
