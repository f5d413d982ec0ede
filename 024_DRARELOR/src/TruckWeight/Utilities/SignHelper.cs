using System;
using System.Text;
using System.Security.Cryptography;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// 类名：SignHelper
    /// 功能：MD5签名处理
    /// </summary>
    public class SignHelper
    {
        /// <summary>
        /// 签名字符串
        /// </summary>
        /// <param name="content">需要签名的字符串</param>
        /// <param name="charset">编码:UTF-8,GBK,GB2312</param>
        /// <param name="key">密钥</param>
        /// <returns>签名结果</returns>
        public static string doSign(string content, string charset, string key)
        {
            content += key;
            //通过MD5直接加密
            var m = new MD5CryptoServiceProvider();
            return Convert.ToBase64String(m.ComputeHash(Encoding.GetEncoding(charset).GetBytes(content))).Trim();
        }
    }
}
