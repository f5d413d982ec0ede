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
