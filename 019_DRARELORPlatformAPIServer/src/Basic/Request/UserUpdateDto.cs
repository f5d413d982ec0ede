using System;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Holds the three parts of an update. Only BaseUserUpdateDto is Required. A null login or
    /// contact part passes validation.
    /// </summary>
    public class UserUpdateDto
    {
        /// <summary>
        /// Inside BaseUserUpdateDto, ID and ModifiedUserId must both be at least 1. ID is
        /// non-nullable, so an unset 0 fails only through its Range.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public BaseUserUpdateDto BaseUserUpdateDto { get; set; }
        public UserLogOnUpdateDto UserLogOnUpdateDto { get; set; }
        public UserContactUpdateDto UserContactUpdateDto { get; set; }
    }

    /// <summary>
    /// 基类表#BaseUser
    /// </summary>
    public class BaseUserUpdateDto
    {
        
        /// <summary>
        /// ID
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long ID { get; set; }
        
        
        /// <summary>
        /// 编码，类似WMS系统中操作员代码,用于记录日志及操作员跟踪
        /// </summary>
        public string Code { get; set; }
        
        
        /// <summary>
        /// 登录名， 相当于Email
        /// </summary>
        public string UserName { get; set; }
        
        
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName { get; set; }
       
        /// <summary>
        /// CompanyID 
        /// </summary>
        
        public long? CompanyID { get; set; }
        
        
        /// <summary>
        /// DepartmentID
        /// </summary>
        public long? DepartmentID { get; set; }
        
        
        /// <summary>
        /// 职务
        /// </summary>
        public string Duty { get; set; }
        
        
        /// <summary>
        /// 职称
        /// </summary>
        public string Title { get; set; }
       
        /// <summary>
        /// 性别【男、女】
        /// </summary>
        public string Gender { get; set; }
        
        
        /// <summary>
        /// 生日
        /// </summary>
        public string Birthday { get; set; }
        
        
        /// <summary>
        /// WorkingLang
        /// </summary>
        public string Lang { get; set; }
        
        
        /// <summary>
        /// 家庭住址
        /// </summary>
        public string Homeaddress { get; set; }
        
        
        /// <summary>
        /// 是否被删除
        /// </summary>
        public Int32? DeletionStateCode   { get; set; }
        
        
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool? Enabled { get; set; }
        
        
        /// <summary>
        /// 审核状态【审核中、审核失败、正常】
        /// </summary>
        public string AuditStatus { get; set; }
        
        
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
        
        /// <summary> 修改用户主键
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? ModifiedUserId { get; set; }
        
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
        /// 身份证
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 经理ID
        /// </summary>
        public long? ManagerId { get; set; }
        
        /// <summary>
        /// 经理审核状态
        /// </summary>
        public string ManagerAuditStatus { get; set; }
        
        /// <summary>
        /// 经理审核时间
        /// </summary>
        public DateTime? ManagerAuditDate { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string IP { get; set; }
    }
}
