using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public static class PubConstant
    {
        /// <summary>
        /// 本地打印数据的单据来源：列表按 CREATEUSERNAME 取当前用户的单据(与导出当前查询、清空所用的用户编号相同)
        /// </summary>
        public static string BillSourceNameZL
        {
            get { return BaseSystemInfo.UserInfo.Code; }
        }
    }
}
