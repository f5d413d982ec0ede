/*
 * Holds the logon part of a user-add call: a required password and an optional creator ID that
 * must be at least 1 when given. Range skips a null value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class UserLogOnAddDto
    {
       
        /// <summary>
        /// 用户密码
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string UserPassword { get; set; }
        
        
        /// <summary> 
        /// 创建人主键
        /// </summary>
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? CreateUserId { get; set; }
    }
}
