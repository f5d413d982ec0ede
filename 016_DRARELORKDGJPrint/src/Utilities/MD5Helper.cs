/*
 * Turns a string into a Guid that both hashes it and carries a random byte, then checks a string
 * against such a Guid. ToRandomMD5 appends a noise byte (0 to 255) to the input as decimal text,
 * hashes the UTF-8 bytes with MD5 and overwrites the first hash byte with that noise.
 * EqualsRandomMD5 reads the noise back from byte 0, repeats the same append-and-hash and compares
 * bytes 1 to 15. The same input can give different Guids that all still match it.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// MD5相关操作
    /// </summary>
    public class MD5Helper
    {
        /// <summary>
        /// 通过MD5变换将源字符串转换为RandomMD5
        /// </summary>
        /// <param name="input">源字符串</param>
        /// <returns>MD5结果</returns>
        public static Guid ToRandomMD5(string input)
        {
            using (MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider())
            {
                // 噪声
                Byte noise = (Byte)(Math.Abs(new object().GetHashCode() % 256));

                // 将噪声附加到 input 后
                input += noise;

                // A null input ends up as just the noise digits, since string concatenation treats
                // null as empty; "abc" with noise 7 hashes "abc7".
                Byte[] data = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(input));

                // 将第一个字节替换为噪声
                data[0] = noise;

                // MD5 yields exactly the 16 bytes this constructor needs.
                return new Guid(data);
            }
        }

        /// <summary>
        /// 判断Guid值是否满足MD5的结果要求
        /// </summary>
        /// <param name="input">等比较资料</param>
        /// <param name="rmd5">所判断的guid值</param>
        /// <returns>bool</returns>
        public static bool EqualsRandomMD5(string input, Guid rmd5)
        {
            Byte[] data;
            Byte[] target_data = rmd5.ToByteArray();
            // ToByteArray returns bytes in the order the Guid constructor took them, so byte 0 is
            // the noise written by ToRandomMD5.
            Byte noise = target_data[0];

            using (MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider())
            {
                input += noise;

                data = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(input));

                // 所求的结果
                bool result = true;
                // Index 0 is skipped because it holds the noise, not hash output, so only 15 of
                // the 16 bytes are compared.
                for (int i = 1; i < 16; i++)
                {
                    if (data[i] != target_data[i])
                    {
                        result = false;
                        break;
                    }
                }

                return result;
            }
        }
    }
}
