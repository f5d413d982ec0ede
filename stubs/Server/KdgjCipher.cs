// Part of the KDGJ web API stand-in (KdgjRoute.cs): the text cipher DRARELOR.KDGJPrint's log-on uses on the wire
// (string.DESEncrypt() / string.Decrypt() of the DotNet framework stand-in: DES, key and IV from the MD5 of
// the security key "DotNet", upper-case hex text). Text that is not such a cipher is taken as it is.
using System;
using System.Security.Cryptography;
using System.Text;

namespace StubServer
{
    public static class KdgjCipher
    {
        private const string SecurityKey = "DotNet";

        private static byte[] KeyBytes()
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(SecurityKey));
            byte[] key = new byte[8];
            Array.Copy(hash, key, 8);
            return key;
        }

        public static string Encrypt(string text)
        {
            using (var des = DES.Create())
            {
                des.Key = KeyBytes();
                des.IV = KeyBytes();
                byte[] data = Encoding.UTF8.GetBytes(text);
                byte[] encrypted = des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                var builder = new StringBuilder();
                foreach (byte b in encrypted) builder.Append(b.ToString("X2"));
                return builder.ToString();
            }
        }

        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            try
            {
                using (var des = DES.Create())
                {
                    des.Key = KeyBytes();
                    des.IV = KeyBytes();
                    byte[] data = new byte[text.Length / 2];
                    for (int i = 0; i < data.Length; i++) data[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
                    byte[] decrypted = des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                    return Encoding.UTF8.GetString(decrypted);
                }
            }
            catch (FormatException)
            {
                return text;
            }
            catch (CryptographicException)
            {
                return text;
            }
        }
    }
}
