using System;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 异常处理：写入日志
    /// </summary>
    public static class ExceptionHandler
    {
        public static void HandleException(Exception ex)
        {
            if (ex != null)
            {
                LogUtil.WriteException(ex);
            }
        }
    }
}
