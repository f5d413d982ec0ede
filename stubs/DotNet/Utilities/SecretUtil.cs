// Stand-in for DotNet.Utilities.SecretUtil, written from this code's calls: symmetric encryption (DES with the
// security key), MD5, Base64 in a named encoding and SQL-literal escaping.
using System;
using System.Security.Cryptography;
using System.Text;

namespace DotNet.Utilities
{
    public static class SecretUtil
    {
        public static string Key = "DotNet";

        private static byte[] KeyBytes(string key)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(key) ? Key : key));
            byte[] result = new byte[8];
            Array.Copy(hash, result, 8);
            return result;
        }

        public static string Encrypt(string text)
        {
            return Encrypt(text, Key);
        }

        public static string Encrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text)) return text;
            using (var des = DES.Create())
            {
                des.Key = KeyBytes(key);
                des.IV = KeyBytes(key);
                byte[] data = Encoding.UTF8.GetBytes(text);
                byte[] encrypted = des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                var builder = new StringBuilder();
                foreach (byte b in encrypted) builder.Append(b.ToString("X2"));
                return builder.ToString();
            }
        }

        public static string Decrypt(string text)
        {
            return Decrypt(text, Key);
        }

        public static string Decrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text)) return text;
            using (var des = DES.Create())
            {
                des.Key = KeyBytes(key);
                des.IV = KeyBytes(key);
                byte[] data = new byte[text.Length / 2];
                for (int i = 0; i < data.Length; i++) data[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
                byte[] decrypted = des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(decrypted);
            }
        }

        public static string md5(string text)
        {
            return md5(text, 32);
        }

        /// <summary>Upper-case hex MD5 of the UTF-8 text; length 16 gives the middle 16 characters.</summary>
        public static string md5(string text, int length)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
            var builder = new StringBuilder();
            foreach (byte b in hash) builder.Append(b.ToString("X2"));
            string result = builder.ToString();
            return length == 16 ? result.Substring(8, 16) : result;
        }

        public static string EncodeBase64(string text)
        {
            return EncodeBase64("UTF-8", text);
        }

        public static string EncodeBase64(string codeName, string text)
        {
            if (text == null) return string.Empty;
            return Convert.ToBase64String(GetEncoding(codeName).GetBytes(text));
        }

        public static string DecodeBase64(string text)
        {
            return DecodeBase64("UTF-8", text);
        }

        public static string DecodeBase64(string codeName, string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            try
            {
                return GetEncoding(codeName).GetString(Convert.FromBase64String(text));
            }
            catch (FormatException)
            {
                return text;
            }
        }

        private static Encoding GetEncoding(string codeName)
        {
            if (string.IsNullOrEmpty(codeName) || codeName.Replace("-", string.Empty).Equals("UTF8", StringComparison.OrdinalIgnoreCase))
            {
                return Encoding.UTF8;
            }
            try { return Encoding.GetEncoding(codeName); } catch (Exception) { return Encoding.UTF8; }
        }

        /// <summary>Escapes a value for a quoted SQL literal.</summary>
        public static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
