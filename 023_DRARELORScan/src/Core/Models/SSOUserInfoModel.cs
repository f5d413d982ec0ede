using System.Xml.Serialization;
using DRARELOR.Scan.Interface;

namespace DRARELOR.Scan.Core.Models
{
    /// <summary>
    /// With XmlSerializer, only the first seven properties map to the snake_case names given in
    /// XmlElement. The others use their own names. Status defaults to true, so a new instance reads
    /// as a successful login until it is set to false.
    /// </summary>
    public class SSOUserInfoModel : IUserInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [XmlElement("user_id")]
        public int UserID { get; set; }

        /// <summary>
        /// 账号
        /// </summary>
        [XmlElement("user_code")]
        public string UserCode { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [XmlElement("username")]
        public string Name { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        [XmlElement("nickname")]
        public string NickName { get; set; }

        /// <summary>
        /// 站点编号，传给应用的就是网点编号
        /// </summary>
        [XmlElement("node_code")]
        public string SiteCode { get; set; }

        /// <summary>
        /// 网点ID
        /// </summary>
        [XmlElement("node_id")]
        public int SiteID { get; set; }

        /// <summary>
        /// 站点名称
        /// </summary>
        [XmlElement("node_name")]
        public string SiteName { get; set; }

        /// <summary>
        /// 省ID
        /// </summary>
        public int ProvinceID { get; set; }

        /// <summary>
        /// 省名称
        /// </summary>
        public string ProvinceName { get; set; }

        /// <summary>
        /// 市ID
        /// </summary>
        public int CityID { get; set; }

        /// <summary>
        /// 市名称
        /// </summary>
        public string CityName { get; set; }

        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 登录的应用密码
        /// </summary>
        public string Pwd { get; set; }

        /// <summary>
        /// 登录是否成功
        /// </summary>
        public bool Status { get; set; } = true;

        /// <summary>
        /// 登录失败原因
        /// </summary>
        public string ErrMsg { get; set; }

        /// <summary>
        /// json字符串
        /// </summary>
        public string Json { get; set; }

        /// <summary>
        ///服务器时间
        /// </summary>
        public string ServerTime { get; set; }

        /// <summary>
        /// 分拨中心ID
        /// </summary>
        public int CenterId { get; set; }

        /// <summary>
        /// RefreshToken
        /// </summary> 
        public string RefreshToken { get; set; }

        /// <summary>
        /// 是否绑定设备
        /// </summary>
        public bool bindDevice { get; set; }

        /// <summary>
        /// 中转加密
        /// </summary>
        public string drarelorDeviceSn { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string assetCode { get; set; }

        /// <summary>
        /// This has no XmlElement attribute, so it is read and written under the element name
        /// Avatar.
        /// </summary>
        public string Avatar { get; set; }
    }
}
