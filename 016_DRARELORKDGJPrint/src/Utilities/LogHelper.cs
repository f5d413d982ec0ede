using System;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 窗体事件出错时写日志
    /// </summary>
    public static class LogHelper
    {
        public static void WriteMyFile(string formName, string methodName, Exception ex)
        {
            LogUtil.Error(formName + "." + methodName + ": " + ex);
        }

        public static void LogError(string message)
        {
            LogUtil.Error(message);
        }
    }
}
