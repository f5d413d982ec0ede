/*
 * Builds and sends HTML e-mail over SMTP. SendMail is the one path that QuickSendMailBillPicture
 * and every QuickSendMail variant feed into, each supplying a fixed sender, recipients, subject
 * and host. Senders come either from the SimulationMap and SimulationLink constants or from the
 * encrypted constants, which DesDecrypt turns into plain strings before the send. SendMail catches
 * every exception, logs it through LogUtil and reports the result only as a bool.
 */
using System;
using System.Net.Mail;
using System.Text;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// Stateless static helper; the only shared data are the private constants read by the
    /// convenience senders.
    /// </summary>
    public class MailHelper
    {
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="fromUserEmailAccount">发件人邮箱账户</param>
        /// <param name="fromUserEmailPassword">发件人邮箱密码</param>
        /// <param name="fromUserDisplayName">发件人账号显示</param>
        /// <param name="toUserEmailAccounts">收件人邮箱地址</param>
        /// <param name="title">邮件标题</param>
        /// <param name="message">邮件正文</param>
        /// <param name="attachmentNames">附件文件名集合</param>
        /// <param name="host">SMTP服务器</param>
        /// <param name="port">SMTP服务器端口</param>
        /// <returns>发送成功返回true</returns>
        public static bool SendMail(string fromUserEmailAccount, string fromUserEmailPassword, string fromUserDisplayName, string[] toUserEmailAccounts, string title, string message, System.Collections.Generic.IList<LinkedAttachementInfo> attachmentNames = null, string host = "smtp.qq.com", int port = 25)
        {
            // Everything from client setup to Send sits in one try, so a null recipient array, a
            // null title or message (Trim), an unreachable host or rejected credentials all end in
            // the catch, are logged and give false.
            try
            {
                //实例化一个SmtpClient
                using (SmtpClient client = new SmtpClient())
                {

                //设置SMTP服务器局域
                client.Host = host;

                //设置端口
                client.Port = port;

                //设置发送邮件账户验证信息 
                client.Credentials = new System.Net.NetworkCredential(fromUserEmailAccount, fromUserEmailPassword);

                //实例化一个邮件类
                using (MailMessage mailMessage = new MailMessage())
                {

                //设置邮件优先级
                mailMessage.Priority = MailPriority.High;

                //设置发送人地址和显示名称
                mailMessage.From = new MailAddress(fromUserEmailAccount, fromUserDisplayName, Encoding.UTF8);

                //设置收件人地址(可以多个)
                if (toUserEmailAccounts.Length > 0)
                {
                    // An empty array adds no recipient, and Send then throws
                    // InvalidOperationException into the catch.
                    foreach (string email in toUserEmailAccounts)
                    {
                        // Add parses the string, so a malformed address throws FormatException and
                        // aborts the whole send.
                        mailMessage.To.Add(email);
                    }
                }

                //设置邮件主题
                mailMessage.Subject = title.Trim();

                //设置主题编码
                mailMessage.SubjectEncoding = Encoding.UTF8;

                //设置邮件正文
                mailMessage.Body = message.Trim();

                //设置是HTML格式
                mailMessage.IsBodyHtml = true;

                //设置正文编码
                mailMessage.BodyEncoding = Encoding.UTF8;
                //设置附件
                if (attachmentNames != null && attachmentNames.Count > 0)
                {
                    foreach (LinkedAttachementInfo item in attachmentNames)
                    {
                        // The ContentId is passed as the attachment name, so it becomes the file
                        // name the recipient sees.
                        mailMessage.Attachments.Add(new System.Net.Mail.Attachment(item.Stream, item.ContentId));
                    }
                }
                
                //发送邮件
                client.Send(mailMessage);

                return true;//邮件发送成功
                }
                }
            }
            catch (Exception ex)
            {
                //写日志
                DotNet.Utilities.LogUtil.WriteException(ex);

                return false;//邮件发送失败
            }
        }

        public static void QuickSendMail(string content, string title)
        {
        }

        public static bool QuickSendMail(string[] toUserAccount, string content, string title, System.Collections.Generic.IList<LinkedAttachementInfo> attachmentNames)
        {
            // Both branches reach SendMail the same way for a null or empty list, since SendMail
            // skips attachments in either case.
            if (attachmentNames != null && attachmentNames.Count > 0)
            {
                // The display name is built from the current user's company name and user name in
                // BaseSystemInfo.
                return SendMail(SimulationMap, SimulationLink, string.Format("{0}网点（{1}用户）反馈建议", DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyName, DotNet.Utilities.BaseSystemInfo.UserInfo.UserName), toUserAccount, title, content, attachmentNames, "mail.example", 25);
            }
            else
            {
                return SendMail(SimulationMap, SimulationLink, string.Format("{0}网点（{1}用户）反馈建议", DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyName, DotNet.Utilities.BaseSystemInfo.UserInfo.UserName), toUserAccount, title, content, null, "mail.example", 25);
            }
        }

        /// <summary>
        /// Plain sender account and password for the feedback and picture-monitoring sends to the
        /// mail.example host.
        /// </summary>
        private const string SimulationMap = "exception.report@mail.example";
        private const string SimulationLink = "<SMTP_PASSWORD>";

        /// <summary>
        /// Hex text of DES ciphertext, decrypted on every call by DesDecrypt for the test and
        /// error-log sends.
        /// </summary>
        private const string EncryptedEmailAccount = "<ENCRYPTED_EMAIL_ACCOUNT>";
        private const string EncryptedEmailPassword = "<ENCRYPTED_EMAIL_PASSWORD>";
        /// <summary>
        /// Its ASCII bytes serve as both key and IV, so it must be exactly 8 ASCII characters, or
        /// the DES setters throw.
        /// </summary>
        private const string DecryptKey = "<DES_KEY>";

        public static void QuickSendMailBillPicture(string content, string title)
        {
            try
            {
                // The title is wrapped between two copies of the same marker text, and the bool
                // result is dropped, so a failed send shows only in the log.
                SendMail(SimulationMap, SimulationLink, "上传录单图片信息监控", new string[] { "picture.monitor@mail.example" }, "录单图片监控" + title + "录单图片监控", content, null, "mail.example", 25);
            }
            catch (Exception ex)
            {
                DotNet.Utilities.LogUtil.WriteException(ex);
            }
        }

        public static void QuickSendMail(string content)
        {
            // Decryption runs outside any try, so bad hex or a wrong key throws to the caller,
            // unlike failures inside SendMail.
            string emailAccount = DesDecrypt(EncryptedEmailAccount, DecryptKey);
            string emailPassword = DesDecrypt(EncryptedEmailPassword, DecryptKey);
            SendMail(emailAccount, emailPassword, "运单测试", new string[] { DrarelorContactUtil.BillManagerEmail }, "运单测试", content, null, "smtp.qq.com", 25);
        }

        public static bool QuickSendMail(System.Collections.Generic.IList<LinkedAttachementInfo> attachmentNames)
        {
            string emailAccount = DesDecrypt(EncryptedEmailAccount, DecryptKey);
            string emailPassword = DesDecrypt(EncryptedEmailPassword, DecryptKey);

            // The body is this generated line, which names company, real name, user code and the
            // current time in BaseSystemInfo.DateTimeFormat. The fixed text goes into the subject.
            string title = string.Format("{0}网点{1}（{2}）{3}提交错误日志", DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyName, DotNet.Utilities.BaseSystemInfo.UserInfo.RealName, DotNet.Utilities.BaseSystemInfo.UserInfo.Code, DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateTimeFormat));
            return SendMail(emailAccount, emailPassword, DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyName + "运单Bug反馈", new string[] { DrarelorContactUtil.BillManagerEmail }, "运单错误日志", title, attachmentNames, "smtp.qq.com", 25);
        }

        /// <summary>
        /// Reads strText as two hex digits per byte, so "0A1F" gives bytes 10 and 31. The integer
        /// division drops an odd trailing character, and a non-hex pair throws FormatException.
        /// </summary>
        public static string DesDecrypt(string strText, string strKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            byte[] inputByteArray = new byte[strText.Length / 2];
            for (int x = 0; x < strText.Length / 2; x++)
            {
                int i = (Convert.ToInt32(strText.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            des.Key = Encoding.ASCII.GetBytes(strKey);
            des.IV = Encoding.ASCII.GetBytes(strKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Uses the default CBC mode with PKCS7 padding. FlushFinalBlock must run before
            // ToArray so the last block is decrypted and its padding removed; corrupt padding
            // throws CryptographicException.
            cs.FlushFinalBlock();
            // Encoding.Default is the machine's ANSI code page, so the decoded text depends on the
            // system locale.
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }
    }
}
