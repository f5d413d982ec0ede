using System;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;

// Small helpers the entry forms call and no file held, written from their callers.
namespace DRARELOR.WayBill.Utilities
{
    /// <summary>Input method of the entry forms: typing goes to the fields as plain (half-width) text.</summary>
    public static class ImeHelper
    {
        public static void SetIme(Form form) { form.ImeMode = ImeMode.Off; }
    }
}

namespace DRARELOR.WayBill
{
    /// <summary>GET requests for the bill pictures (timeout in seconds).</summary>
    public static class HttpHelper
    {
        public static HttpWebResponse CreateGetHttpResponse(string url, int timeout, string userAgent, CookieCollection cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = timeout * 1000;
            if (!string.IsNullOrEmpty(userAgent)) request.UserAgent = userAgent;
            request.CookieContainer = new CookieContainer();
            if (cookies != null) request.CookieContainer.Add(cookies);
            return (HttpWebResponse)request.GetResponse();
        }
    }

    /// <summary>The logged-in user as the picture-service requests name it.</summary>
    public class RegisterLogin
    {
        public string PERSON { get; set; }
        public string ORG_CODE { get; set; }
    }

    public static class CommonMethod
    {
        public static void DrarelorAlertInfo(string text, string caption) { XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        public static RegisterLogin GetRegisterLogin() { return new RegisterLogin { PERSON = BaseSystemInfo.UserInfo.NickName, ORG_CODE = BaseSystemInfo.UserInfo.CompanyCode }; }
    }

    /// <summary>Logs a form's exception.</summary>
    public class CustomFault
    {
        public void HandleException(Exception ex) { LogUtil.WriteException(ex); }
    }

    public static class ErrorLog
    {
        public static void Record(Form form, Exception ex, System.Reflection.MethodBase method) { LogUtil.WriteException(ex); }
    }
}
