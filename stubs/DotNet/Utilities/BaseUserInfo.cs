// Stand-in for DotNet.Utilities.BaseUserInfo, written from this code's calls: the signed-in user.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Xml.Serialization;

namespace DotNet.Utilities
{
    [Serializable]
    public class BaseUserInfo
    {
        public string Id { get; set; } = string.Empty;
        public string Code { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string RealName { get; set; } = string.Empty;
        public string NickName { get; set; } = string.Empty;
        public string Account { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string OpenId { get; set; } = string.Empty;
        public string CompanyId { get; set; } = string.Empty;
        public string CompanyCode { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string DepartmentId { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
        public string IPAddress { get; set; } = string.Empty;
        public string MACAddress { get; set; } = string.Empty;
        public string SystemCode { get; set; } = string.Empty;
        public bool IsAdministrator { get; set; }
        /// <summary>Set by the log-on (DotNet.Business.ServiceUtil.Sign).</summary>
        public string Signature { get; set; } = string.Empty;

        public string UserId { get { return Id; } set { Id = value; } }
        public string UserCode { get { return Code; } set { Code = value; } }
        public string SiteCode { get { return CompanyCode; } set { CompanyCode = value; } }
        /// <summary>Failed log-on attempts in this session.</summary>
        public int FaultCount { get; set; }

        /// <summary>Fills the user's tokens in a web address; an address that names no token and no OpenId of its own gets
        /// the user's OpenId added, and the authorization code when one is given.</summary>
        public string GetUserParameter(string url, string authorizationCode)
        {
            string result = FillTokens(url, authorizationCode);
            if (string.IsNullOrEmpty(url) || url.Contains("{") || url.IndexOf("OpenId=", StringComparison.OrdinalIgnoreCase) >= 0
                || url.IndexOf("/OpenId/", StringComparison.OrdinalIgnoreCase) >= 0) return result;
            if (!string.IsNullOrEmpty(OpenId)) result += (result.Contains("?") ? "&" : "?") + "OpenId=" + Uri.EscapeDataString(OpenId);
            if (!string.IsNullOrEmpty(authorizationCode)) result += (result.Contains("?") ? "&" : "?") + "AuthorizationCode=" + Uri.EscapeDataString(authorizationCode);
            return result;
        }

        /// <summary>Fills the user's tokens in a web address: {OpenId}, {Id}, {UserId}, {Code}, {UserName}, {RealName},
        /// {CompanyId}, {CompanyCode}, {AuthorizationCode}.</summary>
        private string FillTokens(string url, string authorizationCode)
        {
            if (string.IsNullOrEmpty(url)) return url;
            return url.Replace("{OpenId}", Uri.EscapeDataString(OpenId ?? string.Empty))
                .Replace("{Id}", Uri.EscapeDataString(Id ?? string.Empty))
                .Replace("{UserId}", Uri.EscapeDataString(Id ?? string.Empty))
                .Replace("{Code}", Uri.EscapeDataString(Code ?? string.Empty))
                .Replace("{UserName}", Uri.EscapeDataString(UserName ?? string.Empty))
                .Replace("{RealName}", Uri.EscapeDataString(RealName ?? string.Empty))
                .Replace("{CompanyId}", Uri.EscapeDataString(CompanyId ?? string.Empty))
                .Replace("{CompanyCode}", Uri.EscapeDataString(CompanyCode ?? string.Empty))
                .Replace("{AuthorizationCode}", Uri.EscapeDataString(authorizationCode ?? string.Empty));
        }

        /// <summary>A module's web address with the user's tokens filled; withOpenId also appends the user's OpenId
        /// when the address names no token and no OpenId of its own.</summary>
        public string GetUrl(string url, bool withOpenId)
        {
            return withOpenId ? GetUserParameter(url, string.Empty) : FillTokens(url, string.Empty);
        }

        /// <summary>The user for this machine before sign-in: the machine's IP and MAC filled, no user yet.</summary>
        public static BaseUserInfo CreateBaseUserInfo()
        {
            var userInfo = new BaseUserInfo();
            userInfo.SystemCode = BaseSystemInfo.SystemCode;
            try
            {
                userInfo.MACAddress = MachineInfo.GetMacAddress();
                userInfo.IPAddress = MachineInfo.GetIPAddress();
            }
            catch (Exception) { }
            return userInfo;
        }

        /// <summary>The user as XML text.</summary>
        public string Serialize()
        {
            var serializer = new XmlSerializer(typeof(BaseUserInfo));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public static BaseUserInfo Deserialize(string text)
        {
            var serializer = new XmlSerializer(typeof(BaseUserInfo));
            using (var reader = new StringReader(text))
            {
                return (BaseUserInfo)serializer.Deserialize(reader);
            }
        }
    }
}
