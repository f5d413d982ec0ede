// Stand-in for the DotNet.Business sign-in helpers (ServiceUtil, LogOnUtilities, Utilities), written from this code's
// calls. Signing in is a sign-in service: a plain stand-in. The log-on form signs the user's data (Signature, an MD5 over
// the user's fields and the security key) and gives an OpenId; these helpers check them.
using System;
using System.Net;
using DotNet.Utilities;

namespace DotNet.Business
{
    public static class ServiceUtil
    {
        public static string Sign(BaseUserInfo userInfo)
        {
            return SecretUtil.md5(string.Join("|", userInfo.Id, userInfo.Code, userInfo.UserName, userInfo.CompanyId, userInfo.OpenId, BaseSystemInfo.SecurityKey));
        }

        /// <summary>True when the user's data still carries the signature the log-on gave it.</summary>
        public static bool VerifySignature(BaseUserInfo userInfo)
        {
            return userInfo != null && !string.IsNullOrEmpty(userInfo.Signature) && userInfo.Signature == Sign(userInfo);
        }
    }

    public static class LogOnUtilities
    {
        /// <summary>An authorisation code for the signed-in user and system (Status false when the user's data was changed).</summary>
        public static BaseResult GetAuthorizationCode(BaseUserInfo userInfo, string systemCode)
        {
            var result = new BaseResult();
            result.Status = ServiceUtil.VerifySignature(userInfo);
            if (result.Status)
            {
                result.ResultValue = SecretUtil.md5(userInfo.OpenId + "|" + systemCode + "|" + DateTime.Now.ToString("yyyyMMddHH"));
                result.StatusCode = "OK";
            }
            else
            {
                result.StatusCode = "SignatureError";
                result.StatusMessage = "用户数据签名不正确";
            }
            return result;
        }

        /// <summary>True when openId is the one the log-on gave this user.</summary>
        public static bool ValidateOpenId(BaseUserInfo userInfo, string systemCode, string userId, string openId)
        {
            return userInfo != null && ServiceUtil.VerifySignature(userInfo) && userInfo.Id == userId && !string.IsNullOrEmpty(openId) && userInfo.OpenId == openId;
        }
    }

    public static class Utilities
    {
        /// <summary>This machine's IP address (the first IPv4 one; loopback when there is none).</summary>
        public static string GetIPAddress(bool single)
        {
            return MachineInfo.GetIPAddress();
        }

        /// <summary>The body of a GET of the address (UTF-8); empty when the request fails.</summary>
        public static string GetResponse(string url)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (Exception exception)
            {
                LogUtil.WriteException(exception);
                return string.Empty;
            }
        }

        public static string GetIPAddress()
        {
            return MachineInfo.GetIPAddress();
        }
    }
}

namespace DotNet.Utilities
{
    /// <summary>Result of a service call: Status, a code, a message and a value.</summary>
    [Serializable]
    public class BaseResult
    {
        public bool Status { get; set; }
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
        public string ResultValue { get; set; }
    }
}
