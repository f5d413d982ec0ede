using System;

namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 网关代理及扫描上传的日志，写入 XLogHelper 的日志文件
    /// </summary>
    public class LogUtil
    {
        public static void WriteInfo(string message)
        {
            XLogHelper.LogInfo(message);
        }

        public static void WriteException(Exception ex)
        {
            XLogHelper.LogError(ex);
        }
    }
}
