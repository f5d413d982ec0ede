/*
 * Sends mail over SMTP and reports the outcome as a bool instead of throwing. SendMail builds a
 * client and a message per call, adds the recipients and file attachments, sends, and disposes
 * whatever it created in finally. QuickSendMail wraps it with fixed sender, recipient and server
 * settings and only sends when NetWorkHelper reports a connection.
 */
#region 命名空间引用

using System;
using System.Net;
using System.Net.Mail;
using System.Text;

#endregion

namespace DRARELOR.ReceiptEntry.Utilities
{
    public class MailHelper
    {
        ///<summary>
        ///发邮件
        ///</summary>
        /// <param name="fromUserEmailAccount">邮件发送者邮件账号(不用加@...)</param>
        /// <param name="fromUserEmailPassword">邮件发送者邮件账号的密码</param>
        /// <param name="fromUserDisplayName">邮件发送者显示的名称(建议用中文)</param>
        /// <param name="toUserEmailAccounts">邮件接收者邮件账户数组</param>
        /// <param name="attachmentNames">邮件附件地址数组</param>
        /// <param name="title">邮件标题</param>
        /// <param name="message">邮件内容</param>
        /// <param name="host">SMTP主机名称</param>
        /// <param name="port">端口</param>
        /// <returns>操作是否成功</returns>
        public static bool SendMail(string fromUserEmailAccount, string fromUserEmailPassword
            , string fromUserDisplayName, string[] toUserEmailAccounts, string title, string message
            , string[] attachmentNames = null, string host = "smtp.qq.com", int port = 25)
        {
            SmtpClient smtp = null;
            MailMessage msg = null;
            try
            {
                // Each call builds a new client, disposed when the call ends.
                smtp = new SmtpClient
                {
                    Host = host,
                    Port = port,
                    Credentials = new NetworkCredential(fromUserEmailAccount, fromUserEmailPassword)
                };

                // The sender address is fromUserEmailAccount used as given. MailAddress throws on
                // a malformed address, which ends in the catch and returns false.
                msg = new MailMessage
                {
                    Priority = MailPriority.High,
                    From = new MailAddress(fromUserEmailAccount, fromUserDisplayName, Encoding.UTF8)
                };

                //添加接收者邮箱
                if (toUserEmailAccounts.Length > 0)
                    foreach (string toUserEmailAccount in toUserEmailAccounts)
                        msg.To.Add(toUserEmailAccount);

                // Trim is called on both title and message, so a null for either throws and the
                // call returns false.
                msg.Subject = title.Trim();
                msg.SubjectEncoding = Encoding.UTF8;

                msg.Body = message.Trim();
                msg.IsBodyHtml = true;
                msg.BodyEncoding = Encoding.UTF8;

                //添加附件
                if (attachmentNames != null && attachmentNames.Length > 0)
                {
                    // Each attachment is opened from its path as it is added, so a missing file
                    // throws before anything is sent.
                    foreach (string attachmentName in attachmentNames)
                    {
                        msg.Attachments.Add(new Attachment(attachmentName));
                    }
                }

                smtp.Send(msg);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper logHelper = new LogHelper();

                logHelper.WriteLog(ex.Message);
                // Every failure is logged and reported as false, including a null recipient array,
                // a bad attachment or an SMTP error.
                return false;
            }
            finally
            {
                if (msg != null) msg.Dispose();
                if (smtp != null) smtp.Dispose();
            }
        }

        /// <summary>
        /// The subject wraps title between two copies of "签收监控". The SendMail result is discarded,
        /// so a caller cannot learn whether the alert went out.
        /// </summary>
        public static void QuickSendMail(string content, string title)
        {
            //发送监控邮件
            if (NetWorkHelper.IsConnectedInternet())
            {
                MailHelper.SendMail("alerts@company.example", "<SMTP_PASSWORD>", "上传签收信息监控",
                    new[] { "monitor@company.example" }, "签收监控" + title + "签收监控", content,
                    null, "mail.company.example", 25);
            }
        }

    }
}
