using System;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 网页(用户中心)登录校验码
    /// </summary>
    public class ZBaseSystemInfo
    {
        /// <summary>
        /// 由当前令牌和时间戳生成的校验码(Base64)，每次调用重新生成
        /// </summary>
        public static string GetCheckCode()
        {
            string code = BaseSystemInfo.Token + "|" + DateTime.Now.ToString("yyyyMMddHHmmss");
            return Uri.EscapeDataString(SecretUtil.EncodeBase64("UTF-8", code));
        }
    }

    /// <summary>
    /// 全局静态对象
    /// </summary>
    public class GlobalStaticObj
    {
        /// <summary>
        /// 网页登录校验码
        /// </summary>
        public static string CheckCode
        {
            get { return ZBaseSystemInfo.GetCheckCode(); }
        }
    }
}
