using System;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>Error log of the waybill client: one entry per error, with the module and kind it came from.</summary>
    public static class LogHub
    {
        public static void WriteErrorLog(string module, string kind, Exception ex)
        {
            LogUtil.WriteLog(module + " " + kind + ": " + ex);
        }
    }
}
