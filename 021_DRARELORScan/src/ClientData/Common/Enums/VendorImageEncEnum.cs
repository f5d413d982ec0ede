/*
 * Image decryption sources: the Description attribute on values 1 to 3 lists the encrypted file
 * extensions each one matches, values 2 and 3 also carry a key through the EncrptKey attribute,
 * and Default, 4 and 5 carry neither attribute.
 */
using System.ComponentModel;
using DRARELOR.Scan.ClientData.Utilities;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// 解密供应商
    /// </summary>
    public enum VendorImageEncEnum
    {
        Default = 0,
        /// <summary>
        /// The Description holds four comma-separated extensions, all mapped to this one value.
        /// </summary>
        [Description(".jpgenc,.jpegenc,.pngenc,.bmpenc")]
        DrarelorOldSecurityImage = 1,
        [Description(".jpgkfenc")]
        [EncrptKey(Key = "YOUR_KEY_A")]
        KangWeiImage = 2,
        [Description(".jpgzwdenc")]
        [EncrptKey(Key = "YOUR_KEY_B")]
        ZhiWuDaImage = 3,
        /// <summary>
        /// 转换成特殊前缀的图片，但是没有做D2P
        /// </summary>
        SpecialPrefixFile = 4,
        /// <summary>
        /// 转换成特殊前缀
        /// </summary>
        ZKSpecialPrefixFile = 5
    }
}
