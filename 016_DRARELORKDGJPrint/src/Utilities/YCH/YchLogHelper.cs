namespace DRARELOR.KDGJPrint.Utilities.YCH
{
    /// <summary>
    /// 御城河日志：读取平台订单等动作报给账户安全库(written from its caller, FrmNewOnlineOrderPrintData.BindData.cs)
    /// </summary>
    public static class YchLogHelper
    {
        public static void SendLog(string appKey, string action)
        {
            YchClientHelp.Report(appKey, action);
        }
    }
}
