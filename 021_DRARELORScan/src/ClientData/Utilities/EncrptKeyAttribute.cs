using System;

namespace DRARELOR.Scan.ClientData.Utilities
{
    /// <summary>
    /// 加密标记
    /// </summary>
    public class EncrptKeyAttribute : Attribute
    {
        /// <summary>
        /// 密钥。加解密账号密码时使用DESKEY;加解密cookie时使用COOKIEDESKEY
        /// </summary>
        public string Key { get; set; }
    }
}
