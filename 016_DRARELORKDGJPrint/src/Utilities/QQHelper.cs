using System.Diagnostics;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// QQ在线客服
    /// </summary>
    public class QQHelper
    {
        /// <summary>
        /// 打开与客服QQ号的会话
        /// </summary>
        public static void ChatQQ(string qq)
        {
            Process.Start("tencent://message/?uin=" + qq + "&Site=&Menu=yes");
        }
    }

    /// <summary>
    /// 常用工具
    /// </summary>
    public partial class ToolHelper
    {
        /// <summary>
        /// 用默认浏览器打开网址
        /// </summary>
        public static void OpenBrowserUrl(string url)
        {
            Process.Start(url);
        }
    }
}
