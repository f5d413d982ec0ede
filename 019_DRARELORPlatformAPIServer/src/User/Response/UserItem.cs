using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DRARELOR.Platform.API.Gateway.Gw_AP.Attribute;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.User.Response
{
    /// <summary>
    /// A user record shared by the user lookup responses. Almost every field is nullable, so
    /// callers must handle missing values.
    /// </summary>
    public class UserItem
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 用户编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 查询字符，通常为登录名首字母
        /// </summary>
        public string QuickQuery { get; set; }

        /// <summary>
        /// 隶属公司ID
        /// </summary>
        public long? CompanyID { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 二级公司ID
        /// </summary>
        public string SubCompanyID { get; set; }

        /// <summary>
        /// 二级公司名称
        /// </summary>
        public string SubCompanyName { get; set; }

        /// <summary>
        /// 隶属部门ID
        /// </summary>
        public long? DepartmentID { get; set; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 隶属工作组ID
        /// </summary>
        public string WorkgroupId { get; set; }

        /// <summary>
        /// 工作组名称
        /// </summary>
        public string WorkgroupName { get; set; }

        /// <summary>
        /// 工种
        /// </summary>
        public string WorkCategory { get; set; }

        /// <summary>
        /// 安全级别
        /// </summary>
        public long? SecurityLevel { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// 职务
        /// </summary>
        public string Duty { get; set; }

        /// <summary>
        /// 职称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        public string Birthday { get; set; }

        /// <summary>
        /// 语言
        /// </summary>
        public string Lang { get; set; }

        /// <summary>
        /// 主题皮肤
        /// </summary>
        public string Theme { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public long? Score { get; set; }

        /// <summary>
        /// 粉丝数量
        /// </summary>
        public long? Fans { get; set; }

        /// <summary>
        /// 家庭住址
        /// </summary>
        public string Homeaddress { get; set; }

        /// <summary>
        /// A null here means the value was not sent, which is not the same as false.
        /// </summary>
        public bool? IsStaff { get; set; }

        public bool? IsVisible { get; set; }

        /// <summary>
        /// 删除状态码
        /// </summary>
        public long? DeletionStateCode { get; set; }

        /// <summary>
        /// Null means the value was not sent, so it should not be read as disabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// （稽核状态）审核状态
        /// </summary>
        public string AuditStatus { get; set; }

        /// <summary>
        /// 排序码
        /// </summary>
        public long? SortCode { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonConverter(typeof(TimestampConverter))]
        public DateTime? Createon { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public long? CreateUserID { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateBy { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonConverter(typeof(TimestampConverter))]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary>
        public long? ModifiedUserId { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifiedBy { get; set; }

        /// <summary>
        /// 隶属二级部门ID
        /// </summary>
        public string SubDepartmentId { get; set; }

        /// <summary>
        /// 二级部门名称
        /// </summary>
        public string SubDepartmentName { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 用户来源地
        /// </summary>
        public string UserFrom { get; set; }

        /// <summary>
        /// 简拼
        /// </summary>
        public string SimpleSpelling { get; set; }

        /// <summary>
        /// 证件号
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 隶属部门班长ID
        /// </summary>
        public long? ManagerId { get; set; }

        /// <summary>
        /// 隶属部门编码
        /// </summary>
        public string DepartmentCode { get; set; }

        /// <summary>
        /// 班长审核状态
        /// </summary>
        public string ManagerAuditStatus { get; set; }

        /// <summary>
        /// 班长审核时间
        /// </summary>
        [JsonConverter(typeof(TimestampConverter))]
        public DateTime? ManagerAuditDate { get; set; }

        /// <summary>
        /// 是否网点管理员
        /// </summary>
        public bool? IsAdministrator { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        public string Mobile { get; set; }
    }
}
