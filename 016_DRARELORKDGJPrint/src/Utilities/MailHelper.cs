/*
 * Sends one HTML, UTF-8 message through an SMTP server over SSL, logging in with the sender's
 * account and password. Each address in the recipient array goes into the To list, and each path
 * in the optional array is added as a file attachment. The method returns true only when
 * SmtpClient.Send returns without throwing. Any exception is caught and turned into false with no
 * detail, whether it comes from a null title, message or recipient array, a malformed address, a
 * missing attachment file or a server or login failure. The client and the message are both
 * disposed by their using blocks.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 邮箱发送邮件辅助类
    /// </summary>
    public class MailHelper
    {
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="fromUserEmailAccount">发送方的邮箱</param>
        /// <param name="fromUserEmailPassword">邮箱密码</param>
        /// <param name="fromUserDisplayName">发送方姓名</param>
        /// <param name="toUserEmailAccounts">接收方的邮箱,支持群发邮件</param>
        /// <param name="title">邮件的标题</param>
        /// <param name="message">邮件的内容</param>
        /// <param name="attachmentNames">(可选)邮件的附件,可以发送多个附件(string[] dt={"D:/1.txt","D:/2.txt"})</param>
        /// <param name="host">(可选)smtp服务器,默认为smtp.qq.com</param>
        /// <param name="port">(可选)smtp端口号,默认为587</param>
        /// <returns>返回发送是否成功</returns>
        public static bool SendMail(string fromUserEmailAccount, string fromUserEmailPassword, string fromUserDisplayName, string[] toUserEmailAccounts, string title, string message, string[] attachmentNames = null, string host = "smtp.qq.com", int port = 587)
        {
            // 是否发送完毕
            bool isSend;

            // 邮件发送:
            // 1、发送方/发送人邮箱("fromUserEmailAccount")
            // 2、发送方/发送人登录密码("fromUserEmailPassword")
            // 3、发送方/发送人姓名("fromUserDisplayName")
            // 4、接收方/接收人邮箱("toUserEmailAccounts"):支持单个/群发
            // 5、邮件的标题("title")
            // 6、邮件的内容("message")
            // 7、邮件的附件("attachmentNames")
            try
            {
                // smtp服务器("host"):smtp.qq.com/smtp.139.com
                // 端口号("port"):587/25

                // 邮箱的服务对象
                using (SmtpClient smtpClient = new SmtpClient())
                {

                // 【第一个坑】smtp服务器
                smtpClient.Host = host;

                // 【第二个坑】端口号("139邮箱":25/465;"QQ企业邮箱":465/587)
                smtpClient.Port = port;

                // 是否启用加密连接
                smtpClient.EnableSsl = true;

                // 登录邮箱服务(邮箱账号/邮箱密码)
                smtpClient.Credentials = new NetworkCredential(fromUserEmailAccount, fromUserEmailPassword);

                // 邮件对象
                using (MailMessage mailMessage = new MailMessage())
                {

                // 【第三个坑】发送方出现小红色警告块:设置邮件的优先级
                mailMessage.Priority = MailPriority.High;

                // 编码格式
                var dataEncoding = Encoding.UTF8;

                // 【第四个坑】兼容性:指定给定名称和显示名称的邮件地址
                mailMessage.From = new MailAddress(fromUserEmailAccount, fromUserDisplayName, dataEncoding);

                // 邮件内容是否支持html代码
                mailMessage.IsBodyHtml = true;

                // 【第五个 坑】临时解决乱码问题:设置为UTF-8即可
                mailMessage.BodyEncoding = dataEncoding; // 编码格式

                // 邮件标题
                mailMessage.Subject = title.Trim();

                // 【第六个坑】编码格式:邮件标题编码
                mailMessage.SubjectEncoding = dataEncoding;

                // 邮件内容
                mailMessage.Body = message.Trim();

                // 接收人数量
                var toUser = toUserEmailAccounts.Length;

                // A null recipient array throws here, which the catch turns into false. An empty
                // array adds no recipients, and Send then throws because a message needs at least
                // one.
                for (var i = 0; i < toUserEmailAccounts.Length; i++)
                {
                    if (toUser != 0)
                    {
                        // MailAddressCollection.Add(string) also accepts a comma-separated list. A
                        // badly formed address throws a FormatException, which the catch turns
                        // into false.
                        mailMessage.To.Add(toUserEmailAccounts[i]);
                    }
                    else
                    {
                        break;
                    }
                }

                // 附件
                if (attachmentNames != null)
                {
                    // 附件数量
                    int hasAttachment = attachmentNames.Length;

                    for (var i = 0; i < attachmentNames.Length; i++)
                    {
                        if (hasAttachment != 0)
                        {
                            // The Attachment constructor opens the file at this path, so a missing
                            // or unreadable file fails the whole send before anything goes out.
                            mailMessage.Attachments.Add(new Attachment(attachmentNames[i])); //附件
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // 发送邮件
                smtpClient.Send(mailMessage);

                // 成功
                isSend = true;
                }
                }
            }
            catch (Exception)
            {
                // 失败
                isSend = false;
            }

            // isSend is set on both the success path and the catch path, so it is always assigned
            // here.
            return isSend;
        }
    }
}
