using DotNet.Utilities;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 服务器地址(打印数据"在线"按钮显示)
    /// </summary>
    internal static class ServerIp
    {
        internal static string XUCUO()
        {
            return BaseSystemInfo.WebApiUrl;
        }
    }
}
