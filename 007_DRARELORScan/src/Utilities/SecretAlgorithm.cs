/*
 * Static helpers that hash strings with MD5 and encrypt or decrypt them with RSA, returning the
 * bytes as Base64, lowercase hex or text. Most methods get bytes through Encoding.Default, which
 * depends on platform and system settings, while ToMd5Only uses GB2312, so the same input can hash
 * differently across methods. RsaEncrypt and RsaDesEncrypt open the same named key container,
 * which keeps the key pair between calls so that one method's output can be read back by the
 * other.
 */
using System.Security.Cryptography;
using System.Text;
namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 此类用于密码加密
    /// </summary>
    public class SecretAlgorithm
    {
        #region Md5加密

        //用于计算指定的数组字节的 MD5 哈希值  
        public static string Md5Encrypt(string sourceStr)
        {
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                byte[] bytes = Encoding.Default.GetBytes(sourceStr);
                byte[] result = md5.ComputeHash(bytes);

                // The 16-byte digest becomes 24 Base64 characters.
                return System.Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// 得到加密后字符串
        /// </summary>
        /// <param name="sourceStr">要加密的字符</param>
        /// <returns>加密后的字符</returns>
        public static string Md5Encrypt2(string sourceStr)
        {
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                byte[] bytes = Encoding.Default.GetBytes(sourceStr);
                byte[] result = md5.ComputeHash(bytes);

                return Encoding.Default.GetString(result);
            }
        }
        #endregion
                
        #region md5 加密
        /// <summary>
        /// md5 加密
        /// </summary>
        /// <param name="password">原密码</param>
        /// <returns>返回加密后的密码</returns>
        public static string ToMd5Only(string password, int bit = 32)
        {
            byte[] hashdPass;
            using (MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider())
            {
                hashdPass = provider.ComputeHash(Encoding.GetEncoding("gb2312").GetBytes(password));
            }
            StringBuilder str = new StringBuilder();
            foreach (byte b in hashdPass)
            {
                str.Append(b.ToString("x2"));
            }
            // With x2 each byte gives two lowercase hex digits, 32 characters in all. bit 16
            // returns characters 8 through 23 of that string, and any bit other than 16 or 32
            // returns an empty string.
            if (bit == 16)
                return str.ToString().Substring(8, 16);
            else if (bit == 32)
                return str.ToString();
            else
                return string.Empty;
        }
 
        #endregion

        #region RSA加密算法
        //rsa加密
        public static string RsaEncrypt(string sourceStr)
        {
            CspParameters param = new CspParameters();
            param.KeyContainerName = "Navis";//密钥容器名称，保存密钥  
            //建立密钥对，并返回给密钥容器  
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(param))
            {
                byte[] bytes = Encoding.Default.GetBytes(sourceStr);
                // false selects PKCS#1 v1.5 padding. Input longer than the key size in bytes minus
                // 11 makes Encrypt throw, and nothing here catches it.
                byte[] codedBytes = rsa.Encrypt(bytes, false);
                return System.Convert.ToBase64String(codedBytes);
            }
        }

        //rsa解密
        public static string RsaDesEncrypt(string codingStr)
        {
            CspParameters param = new CspParameters();
            param.KeyContainerName = "Navis";//密钥容器名称，保存密钥  
            //建立密钥对，并返回给密钥容器  
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(param))
            {
                byte[] codedBytes = System.Convert.FromBase64String(codingStr);
                // Decryption needs the private key in the same container, so only text encrypted
                // with that container's key pair decrypts. Malformed Base64 throws FormatException
                // before Decrypt is reached.
                byte[] decode = rsa.Decrypt(codedBytes, false);
                return Encoding.Default.GetString(decode);
            }
        }
        #endregion
        //字符串转Base64编码
        public static string ToBase64(string str)
        {
            byte[] bytes = Encoding.Default.GetBytes(str);
            return System.Convert.ToBase64String(bytes);
        }

    }
}
