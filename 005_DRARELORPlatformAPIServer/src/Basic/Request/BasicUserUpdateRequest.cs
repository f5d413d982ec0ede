using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 用户修改
    /// </summary>
    public class BasicUserUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Names the gateway operation that updates one user; the reply is the plain gateway
        /// response with no result body.
        /// </summary>
        protected override string ApiName()
        {
            // The update payload is nested in one object with basic info, logon info and contact
            // parts. Only the basic part is required, and inside it the ID and the modifying user
            // Id must both be at least 1. The logon and contact parts may be null.
            return "basic.user.update";
        }
        /// <summary>
        /// 用户修改
        /// </summary>
        public UserUpdateDto UserUpdateDto { get; set; }
    }

    /// <summary>
    /// 用户添加或修改
    /// </summary>
    public class UserUpdateDto
    {
        /// <summary>
        /// 用户基本信息
        /// </summary> 
        [Required(ErrorMessage = "{0}不能为空")]
        public BaseUserUpdateDto BaseUserUpdateDto { get; set; }

        /// <summary>
        /// 登录信息
        /// </summary>
        public UserLogOnUpdateDto UserLogOnUpdateDto { get; set; }


        /// <summary>
        /// 联系方式
        /// </summary>
        public UserContactUpdateDto UserContactUpdateDto { get; set; }

    }

    /// <summary>
    /// 基础用户信息请求参数
    /// </summary>
    public class BaseUserUpdateDto
    {
        /// <summary>
        /// 主键
        /// </summary> 
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long ID { get; set; }


        /// <summary>
        /// 用户编码
        /// </summary> 
        public string Code { get; set; }

        /// <summary>
        /// 用户名称（登录帐号）
        /// </summary> 
        public string UserName { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary> 
        public string RealName { get; set; }

        /// <summary>
        /// 公司主键
        /// </summary> 
        public Nullable<long> CompanyID { get; set; }

        /// <summary>
        /// 部门主键
        /// </summary> 
        public Nullable<long> DepartmentID { get; set; }

        /// <summary>
        /// 职位、职务
        /// </summary> 
        public string Duty { get; set; }

        /// <summary>
        /// 成员类型、title
        /// </summary> 
        public string Title { get; set; }

        /// <summary>
        /// 性别
        /// </summary> 
        public string Gender { get; set; }

        /// <summary>
        /// 生日
        /// </summary> 
        public string Birthday { get; set; }

        /// <summary>
        /// 语言
        /// </summary> 
        public string Lang { get; set; }

        /// <summary>
        /// 家庭住址
        /// </summary> 
        public string Homeaddress { get; set; }

        /// <summary>
        /// 删除状态
        /// </summary> 
        public int? DeletionStateCode { get; set; }

        /// <summary>
        /// 人员状态
        /// </summary> 
        public bool? Enabled { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary> 
        public string AuditStatus { get; set; }

        /// <summary>
        /// 备注
        /// </summary> 
        public string Description { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary> 
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? ModifiedUserId { get; set; }

        /// <summary>
        /// 省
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
        /// 身份证
        /// </summary> 
        public string IdCard { get; set; }

        /// <summary>
        /// 直属主管ID
        /// </summary> 
        public long? ManagerId { get; set; }

        /// <summary>
        /// 直属主管审核状态
        /// </summary> 
        public string ManagerAuditStatus { get; set; }

        /// <summary>
        /// 直属主管审核时间
        /// </summary> 
        public DateTime? ManagerAuditDate { get; set; }

        /// <summary>
        /// IP
        /// </summary> 
        public string IP { get; set; }

    }

    /// <summary>
    /// 用户登录信息请求参数
    /// </summary>
    public class UserLogOnUpdateDto
    {
        /// <summary>
        /// 锁定开始日期
        /// </summary> 
        public DateTime? LockStartDate { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary> 
        public string UserPassword { get; set; }

        /// <summary>
        /// 验证码
        /// </summary> 
        public string VerificationCode { get; set; }
    }

    /// <summary>
    /// 联系方式请求参数
    /// </summary>
    public class UserContactUpdateDto
    {
        /// <summary>
        /// 手机号
        /// </summary> 
        public string Mobile { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary> 
        public string Telephone { get; set; }

        /// <summary>
        /// QQ
        /// </summary> 
        public string QQ { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary> 
        public string Email { get; set; }

        /// <summary>
        /// 易信
        /// </summary> 
        public string Yixin { get; set; }

        /// <summary>
        /// 手机是否已激活
        /// </summary> 
        public bool? MobileValiated { get; set; }

    }


}
