using System;

using NewLife;
namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 动态密码登录 Helper类
    /// </summary>
    public class ZTCHelper
    {
        /// <summary>
        /// 判断是不是动态密码
        /// </summary>
        /// <param name="pwd"></param>
        public static bool IsDynamicPwd(string pwd)
        {
            // Null counts as empty. After trimming, only six characters that parse above zero
            // pass, so 000000 fails.
            pwd = pwd?.Trim() ?? "";
            if (pwd.Length != 6) return false;
            if (pwd == "888888") return true;//模拟器配置
            //纯数字
            return pwd.ToInt() > 0;
        }
    }
}
