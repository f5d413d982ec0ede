using System;
using System.Diagnostics;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// QQ在线客服 (the customer-service chat the help items open).
    /// </summary>
    public class QQHelper
    {
        /// <summary>Customer-service group the help item joins.</summary>
        private const string ServiceGroupKey = "100000001";

        /// <summary>
        /// 打开与客服QQ号的会话 through the QQ client; false when the client can't be started
        /// (the caller then offers the web chat). showError shows the failure itself.
        /// </summary>
        public static bool ChatQQ(string qq, bool showError)
        {
            try
            {
                Process.Start("tencent://message/?uin=" + qq + "&Site=&Menu=yes");
                return true;
            }
            catch (Exception ex)
            {
                if (showError)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                return false;
            }
        }

        /// <summary>Opens the web chat with the QQ number in the browser; false when no browser starts.</summary>
        public static bool ChatQQForWeb(string qq)
        {
            try
            {
                Process.Start("http://wpa.qq.com/msgrd?v=3&uin=" + qq + "&site=qq&menu=yes");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Opens the customer-service group in the QQ client.</summary>
        public static void JoinQQGroup()
        {
            try
            {
                Process.Start("tencent://groupwpa/?subcmd=all&param=" + ServiceGroupKey);
            }
            catch (Exception)
            {
            }
        }
    }
}
