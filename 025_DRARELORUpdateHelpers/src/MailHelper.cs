// Stand-in for the updater's error-report mail (SendDetailMail), written from this code's calls: the mail
// server and its account are not in the repo and no mail leaves this machine, so the report that would be
// mailed is written to Log/Update/Mail<date>.txt beside the program instead.
using System;
using System.Text;

namespace DRARELOR.Update.Helpers
{
    public class MailHelper
    {
        /// <summary>
        /// 发送详细错误邮件：机器、用户、省份、本地版本和错误信息
        /// </summary>
        public static void SendDetailMail(string message)
        {
            var body = new StringBuilder();
            body.AppendLine("机器：" + Environment.MachineName);
            body.AppendLine("版本：" + LocalConfig.Version);
            try
            {
                body.AppendLine("省份：" + ProvinceConfigHelper.GetProvince());
                body.AppendLine("用户：" + ProvinceConfigHelper.GetName());
            }
            catch (Exception)
            {
            }
            body.AppendLine("错误：" + message);
            LogHelper.WriteMessage(body.ToString(), System.IO.Path.Combine(SystemInfoHelper.ExecutePath, "Log/Update/Mail" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"));
        }
    }
}
