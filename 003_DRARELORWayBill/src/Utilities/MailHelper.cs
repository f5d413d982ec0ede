using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using DotNet.Utilities;
using DRARELOR.WayBill.WinFormUtil;
using System.Collections.Generic;

namespace DRARELOR.WayBill.Utilities
{
    public class MailHelper
    {
        private const string MailSender = "exception@mail.example";//快件日常操作发件人
        private const string MailPassWord = "<MAIL_PASSWORD>";//快件日常操作发件人密码

        private const string EncryptedSendEmail = "<ENCRYPTED_SEND_EMAIL>";//加密的发件人邮箱
        private const string EncryptedSendEmailPwd = "<ENCRYPTED_SEND_EMAIL_PASSWORD>";//加密的发件人邮箱密码
        private const string DesKey = "<DES_KEY>";//8位解密密钥

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="fromUserEmailAccount">发件人邮箱</param>
        /// <param name="fromUserEmailPassword">发件人邮箱密码</param>
        /// <param name="fromUserDisplayName">发件人名称</param>
        /// <param name="toUserEmailAccounts">要发送给的人的邮箱数组</param>
        /// <param name="title">邮件主题</param>
        /// <param name="message">邮件内容</param>
        /// <param name="attachmentNames">附件</param>
        /// <param name="host">发件人邮箱所用的Host：默认是：qq邮箱：smtp.qq.com</param>
        /// <param name="port">Host的端口：默认是:25</param>
        /// <returns></returns>
        public static bool SendMail(string fromUserEmailAccount, string fromUserEmailPassword, string fromUserDisplayName,
                            string[] toUserEmailAccounts, string title, string message, IList<LinkedAttachementInfo> attachmentNames = null, string host = "smtp.qq.com",
                            int port = 25)
        {

            // Every failure is logged and reported as false, and callers only ever see the boolean
            // result.
            SmtpClient smtp = null;
            MailMessage mailMessage = null;
            try
            {
                //实例化发送类:创建使用指定的smtp服务器的电子邮件客户端 
                smtp = new SmtpClient
                {
                    Host = host,
                    Port = port,
                    //指定是哪个邮件账号发送
                    Credentials = new NetworkCredential(fromUserEmailAccount, fromUserEmailPassword)
                };

                //实例化邮件主体类
                mailMessage = new MailMessage
                {
                    //设置优先级
                    Priority = MailPriority.High,
                    From = new MailAddress(fromUserEmailAccount, fromUserDisplayName, Encoding.UTF8)
                };
                //循环添加收件人
                if (toUserEmailAccounts.Length > 0)
                {
                    // Each entry must be a valid address, since MailAddressCollection.Add throws
                    // on a malformed string and aborts the whole send.
                    foreach (string item in toUserEmailAccounts)
                    {
                        mailMessage.To.Add(item);
                    }
                }
                // Trim throws NullReferenceException on a null title or message; the catch turns
                // that into a false return.
                mailMessage.Subject = title.Trim(); //邮件标题
                mailMessage.SubjectEncoding = Encoding.UTF8;//标题编码
                mailMessage.Body = message.Trim();//邮件内容
                // The body is sent as HTML, so plain-text content with markup characters may
                // render differently.
                mailMessage.IsBodyHtml = true; //是html格式
                mailMessage.BodyEncoding = Encoding.UTF8;//正文编码

                if (attachmentNames != null && attachmentNames.Count > 0)
                {
                    foreach (LinkedAttachementInfo item in attachmentNames)
                    {
                        // The stream is read only when Send runs, so it must stay open and
                        // positioned until then; ContentId here becomes the attachment name.
                        Attachment att = new Attachment(item.Stream, item.ContentId);

                        mailMessage.Attachments.Add(att);//添加附件
                    }
                }
                // Send is synchronous and blocks the calling thread until the server answers.
                smtp.Send(mailMessage);
                return true;

            }
            catch (Exception e)
            {
                //写日志
                LogUtil.WriteException(e);
                return false;
            }
            finally
            {
                if (mailMessage != null)
                {
                    mailMessage.Dispose();
                }
                if (smtp != null)
                {
                    smtp.Dispose();
                }
            }

        }

        /// <summary>
        /// 快件日常操作
        /// </summary>
        /// <param name="content"></param>
        /// <param name="title"></param>
        public static void QuickSendMail(String content, string title)
        {
        }

        /// <summary>
        /// 快件日常操作
        /// </summary>
        /// <param name="toUserAccount">收件人</param>
        /// <param name="content"></param>
        /// <param name="title"></param>
        /// <param name="attachmentNames"></param>
        public static bool QuickSendMail(string[] toUserAccount, String content, string title, IList<LinkedAttachementInfo> attachmentNames)
        {
            // Both branches send the same mail; an empty list just becomes null, and SendMail
            // treats null the same as an empty list.
            if (attachmentNames != null && attachmentNames.Count > 0)
            {
                // The display name comes from the current user's company and user name, so
                // BaseSystemInfo.UserInfo must be set before this is called.
                return SendMail(MailSender, MailPassWord, string.Format("{0}网点（{1}用户）反馈建议", BaseSystemInfo.UserInfo.CompanyName, BaseSystemInfo.UserInfo.UserName), toUserAccount, title, content, attachmentNames,
                         "mail.example", 25);
            }
            else
            {
                return SendMail(MailSender, MailPassWord, string.Format("{0}网点（{1}用户）反馈建议", BaseSystemInfo.UserInfo.CompanyName, BaseSystemInfo.UserInfo.UserName), toUserAccount, title, content, null,
                         "mail.example", 25);
            }

        }

        /// <summary>
        ///  发送录单图片邮件
        /// </summary>
        /// <param name="content"></param>
        /// <param name="title"></param>
        public static void QuickSendMailBillPicture(String content, string title)
        {
            // SendMail already catches its own errors, so this catch only covers exceptions from
            // building the arguments, and the false result is ignored.
            try
            {
                // The title is wrapped in the same marker text on both sides.
                SendMail(MailSender, MailPassWord, "上传录单图片信息监控", new[] { "monitor@mail.example" }, "录单图片监控" + title + "录单图片监控", content, null,
                                "mail.example", 25);
            }
            catch (Exception e)
            {
                LogUtil.WriteException(e);
            }


        }
        /// <summary>
        /// 快件日常操作
        /// </summary>
        /// <param name="content"></param>
        public static void QuickSendMail(String content)
        {
            #region email def
            // Both values are decrypted on every call, and any decryption error here propagates to
            // the caller because it happens outside SendMail's try block.
            var emailSend = DesDecrypt(EncryptedSendEmail, DesKey);
            var emailPwd = DesDecrypt(EncryptedSendEmailPwd, DesKey);
            #endregion

            SendMail(emailSend, emailPwd, "运单测试", new[] { DrarelorContactUtil.BillManagerEmail }, "运单测试", content, null, "smtp.qq.com", 25);
        }

        /// <summary>
        /// 发送提交的bug(Email)附件
        /// </summary>
        /// <param name="attachmentNames"></param>
        public static bool QuickSendMail(IList<LinkedAttachementInfo> attachmentNames)
        {
            #region email def
            // Decryption runs before the try in SendMail, so a bad key or ciphertext throws here
            // instead of returning false.
            string emailSend = DesDecrypt(EncryptedSendEmail, DesKey);
            string emailPwd = DesDecrypt(EncryptedSendEmailPwd, DesKey);
            #endregion

            // Timestamp formatting uses BaseSystemInfo.DateTimeFormat, so a null or invalid format
            // changes the text or throws.
            string content = string.Format("{0}网点{1}（{2}）{3}提交错误日志", BaseSystemInfo.UserInfo.CompanyName, BaseSystemInfo.UserInfo.RealName, BaseSystemInfo.UserInfo.Code,
                  DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));//邮件内容
            return SendMail(emailSend, emailPwd, BaseSystemInfo.UserInfo.CompanyName + "运单Bug反馈", new[] { DrarelorContactUtil.BillManagerEmail }, "运单错误日志", content,
                    attachmentNames, "smtp.qq.com",
                    25);
        }

        /// <summary> 
        /// Des解密,要求密钥为8位 
        /// </summary> 
        /// <param name="strText">待解密密文</param> 
        /// <param name="strKey">8位密钥</param> 
        /// <returns>字符串解密结果</returns> 
        public static string DesDecrypt(string strText, string strKey)
        {
            var des = new DESCryptoServiceProvider();
            // Each pair of hex characters becomes one byte, so "0AFF" gives two bytes {0x0A,
            // 0xFF}; an odd trailing character is dropped, and a non-hex pair throws
            // FormatException.
            var inputByteArray = new byte[strText.Length / 2];
            for (var x = 0; x < strText.Length / 2; x++)
            {
                var i = Convert.ToInt32(strText.Substring(x * 2, 2), 16);
                inputByteArray[x] = (byte)i;
            }
            des.Key = Encoding.ASCII.GetBytes(strKey);
            // The key bytes are used as the IV too, so the key must be exactly 8 ASCII characters
            // or the DES Key/IV setters throw.
            des.IV = Encoding.ASCII.GetBytes(strKey);
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock removes the padding, and it throws CryptographicException when the
            // key does not match the ciphertext.
            cs.FlushFinalBlock();
            // The plaintext is decoded with the machine's ANSI code page, so the result depends on
            // the system locale.
            return Encoding.Default.GetString(ms.ToArray());
        }

    }
}
