using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Dto;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 新增用户信息
    /// </summary>
    public class BasicUserAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Adds one user; the nested UserAddDto is sent as one object.
        /// </summary>
        protected override string ApiName()
        {
            // Operation name the gateway uses to route this request.
            return "basic.user.add";
        }
        
        /// <summary>
        /// Validation attributes sit on the nested classes, so they only apply if the validator
        /// walks into this object.
        /// </summary>
        public UserAddDto UserAddDto { get; set; }

    }

   

    /// <summary>
    /// Groups the three parts of a new user; only the base part is marked Required, so login and
    /// contact parts may be null.
    /// </summary>
    public class UserAddDto
    {
        /// <summary>
        /// 用户基本信息
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public BaseUserAddDto BaseUserAddDto { get; set; }

        /// <summary>
        /// 用户登录信息
        /// </summary>
        public UserLogOnAddDto UserLogOnAddDto { get; set; }

        /// <summary>
        /// 用户联系信息
        /// </summary>
        public UserContactAddDto UserContactAddDto { get; set; }
    }

    /// <summary>
    /// Base user data. Required string fields reject both null and empty strings.
    /// </summary>
    public class BaseUserAddDto
    {
        /// <summary>
        /// IP
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Ip { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Code { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string NickName { get; set; }

        /// <summary>
        /// 用户简拼
        /// </summary>
        public string QuickQuery { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Required(ErrorMessage = "添加系统用户时公司ID不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? CompanyID { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 二级公司ID
        /// </summary>
        public long? SubCompanyID { get; set; }

        /// <summary>
        /// 二级公司名称
        /// </summary>
        public string SubCompanyName { get; set; }

        /// <summary>
        /// 部门ID
        /// </summary>
        public long? DepartmentID { get; set; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 工作组ID
        /// </summary>
        public string WorkGroupId { get; set; }

        /// <summary>
        /// 工作组名称
        /// </summary>
        public string WorkGroupName { get; set; }

        /// <summary>
        /// 工作类别
        /// </summary>
        public string WorkCategory { get; set; }

        /// <summary>
        /// 安全级别
        /// </summary>
        public long? SecurityLevel { get; set; }

        /// <summary>
        /// 个性签名
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// 职位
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
        /// 页面风格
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
        /// 家庭地址
        /// </summary>
        public string HomeAddress { get; set; }

        /// <summary>
        /// 是否是内部员工
        /// </summary>
        public bool? IsStaff { get; set; }

        /// <summary>
        /// 是否显示员工基本信息
        /// </summary>
        public bool? IsVisible { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        public long? DeletionStateCode { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        public string AuditStatus { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public long? SortCode { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createon { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? CreateUserID { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public string SubDepartmentId { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public string SubDepartmentName { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public string UserFrom { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public string SimpleSpelling { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 经理人ID
        /// </summary>
        public long? ManagerId { get; set; }

        /// <summary>
        /// 部门编码
        /// </summary>
        public string DepartmentCode { get; set; }

        /// <summary>
        /// 管理员审核状态
        /// </summary>
        public string ManagerAuditStatus { get; set; }

        /// <summary>
        /// 管理员审核时间
        /// </summary>
        public DateTime? ManagerAuditDate { get; set; }
    }

    /// <summary>
    /// Login data for a new user. CreateUserId may be null, because Range skips null, but a value
    /// of 0 or less is rejected.
    /// </summary>
    public class UserLogOnAddDto
    {
        /// <summary>
        /// 密码
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string UserPassword { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? CreateUserId { get; set; }
    }

    /// <summary>
    /// Contact data for a new user. Nothing here is required, and CreateUserId is a string here but
    /// a long? in the other parts.
    /// </summary>
    public class UserContactAddDto
    {
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 电子邮箱是否验证
        /// </summary>
        public bool? EmailValiated { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 手机是否验证
        /// </summary>
        public bool? MobileValiated { get; set; }

        /// <summary>
        /// 座机
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string Qq { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public string Ww { get; set; }

        /// <summary>
        /// 微信
        /// </summary>
        public string Wechat { get; set; }

        /// <summary>
        /// 微信是否验证
        /// </summary>
        public bool? WechatValiated { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public string Yixin { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public bool? YiXinValiated { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createon { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public string CreateUserId { get; set; }

        /// <summary>
        /// 短号
        /// </summary>
        public string ShortNumber { get; set; }

        /// <summary>
        /// 分机
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// 是否显示手机号
        /// </summary>
        public bool? ShowMobile { get; set; }

        /// <summary>
        /// 手机验证时间
        /// </summary>
        public DateTime? MobileVerificationDate { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// 公司邮箱
        /// </summary>
        public string CompanyMail { get; set; }

        /// <summary>
        /// 紧急联系人
        /// </summary>
        public string EmergencyContact { get; set; }

        /// <summary>
        /// 作废
        /// </summary>
        public string YY { get; set; }
        
        /// <summary>
        /// 微信标识
        /// </summary>
        public string WeChatOpenId { get; set; }
    }
}
