using System.Xml.Serialization;

namespace DRARELOR.Scan.Core.Models
{
    /// <summary>
    /// singlesignon/login调用返回用户信息实体类
    /// 网关使用增加信息RoleName Status
    /// </summary>
    public class SSOUserInfoModel
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [XmlElement("user_id")]
        public int UserID { get; set; }
        /// <summary>
        /// 用户工号
        /// </summary>
        [XmlElement("user_code")]
        public string UserCode { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        [XmlElement("nickname")]
        public string NickName { get; set; }
        /// <summary>
        /// 网点编码
        /// </summary>
        [XmlElement("node_code")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 网点ID
        /// </summary>
        [XmlElement("node_id")]
        public int SiteID { get; set; }
        /// <summary>
        /// 网点名称
        /// </summary>
        [XmlElement("node_name")]
        public string SiteName { get; set; }
        /// <summary>
        /// 省份ID
        /// </summary>
        public int ProvinceID { get; set; }
        /// <summary>
        /// 省份名称
        /// </summary>
        public string ProvinceName { get; set; }
        /// <summary>
        /// 城市ID
        /// </summary>
        public int CityID { get; set; }
        /// <summary>
        /// 城市名称
        /// </summary>
        public string CityName { get; set; }
        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 加密后的密码
        /// </summary>
        public string Pwd { get; set; }
        /// <summary>
        /// SSO返回状态 true or false
        /// </summary>
        public bool Status { get; set; } = true;
        /// <summary>
        /// 错误信息（网关使用增加）
        /// </summary>
        public string ErrMsg { get; set; }
    }
}
