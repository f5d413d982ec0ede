using System;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// User core data for the add operation. Ip, Code, NickName, CompanyID and CreateUserID are
    /// Required. CompanyID and CreateUserID must also fall within 1..Int64.MaxValue, so 0 and
    /// negative ids are rejected while null is caught by Required. UserName and RealName are
    /// optional here, though the staff update request requires them.
    /// </summary>
    public class BaseUserAddDto
    {
        /// <summary>
        /// Ip
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Ip { get; set; }
        /// <summary>
        /// ID is optional and has no range check, so a caller may leave it null on add.
        /// </summary>
        public long? ID { get; set; }
        [Required(ErrorMessage = "{0}不能为空")]
        public string Code { get; set; }
        
        public string UserName { get; set; }
        
        public string RealName { get; set; }
        
        /// <summary>
        /// NickName is required on add. BasicUserIsNickNameExistRequest can be used to look up
        /// whether a nickname is already taken before adding.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string NickName { get; set; }
        
        /// <summary>
        /// 快速查询
        /// </summary>
        public string QuickQuery { get; set; }
        
        /// <summary> 
        /// 公司主键
        /// </summary>
        [Required(ErrorMessage = "添加系统用户时公司ID不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? CompanyID { get; set; }
        
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        
        /// <summary> 
        /// 公司主键
        /// </summary>
        public long? SubCompanyID { get; set; }
        
        /// <summary>
        /// 公司名称
        /// </summary>
        public string SubCompanyName { get; set; }
        
        /// <summary> 
        /// 部门主键
        /// </summary>
        public long? DepartmentID { get; set; }
        
        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }
        
        /// <summary>
        /// 工作组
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
        /// 生日
        /// </summary>
        public string Birthday { get; set; }
        
        /// <summary>
        /// 语言
        /// </summary>
        public string Lang { get; set; }
        
        /// <summary>
        /// 主题
        /// </summary>
        public string Theme { get; set; }
        
        /// <summary> 
        /// 积分
        /// </summary>
        public long? Score { get; set; }
        
        /// <summary> 
        /// 粉丝
        /// </summary>
        public long? Fans { get; set; }
        
        /// <summary>
        /// 家庭住址
        /// </summary>
        public string HomeAddress { get; set; }
        
        /// <summary> 
        /// 是否是员工
        /// </summary>
        public bool? IsStaff { get; set; }
        
        /// <summary> 
        /// 是否在通讯录显示
        /// </summary>
        public bool? IsVisible { get; set; }
        
        /// <summary> 
        /// 删除标记
        /// </summary>
        public long? DeletionStateCode { get; set; }
        
        /// <summary> 
        /// 是否启用
        /// </summary>
        public bool? Enabled { get; set; }
        
        /// <summary>
        /// 审核状态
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
        public DateTime? Createon { get; set; }
        
        /// <summary> 
        /// 创建人主键
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? CreateUserID { get; set; }
        
        /// <summary>
        /// 子公司ID
        /// </summary>
        public string SubDepartmentId { get; set; }
        
        /// <summary>
        /// 子公司名称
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
        /// 区域
        /// </summary>
        public string District { get; set; }
        
        /// <summary>
        /// 用户来自
        /// </summary>
        public string UserFrom { get; set; }
        
        /// <summary>
        /// 拼音
        /// </summary>
        public string SimpleSpelling { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        public string IdCard { get; set; }
        
        /// <summary>
        /// 经理
        /// </summary>
        public long? ManagerId { get; set; }
        
        /// <summary>
        /// 经理所属部门编号
        /// </summary>
        public string DepartmentCode { get; set; }
        
        /// <summary>
        /// 经理审核状态
        /// </summary>
        public string ManagerAuditStatus { get; set; }
        
        /// <summary>
        /// 经理审核时间
        /// </summary>
        public DateTime? ManagerAuditDate { get; set; }
    }
}
