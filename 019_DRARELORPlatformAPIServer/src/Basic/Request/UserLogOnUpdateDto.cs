/*
 * Holds optional logon changes for a user update: a lock start date, a password and a verification
 * code, none of which is validated here.
 */
using System;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class UserLogOnUpdateDto
    {
        /// <summary>
        /// 用户密码锁定开始日期
        /// </summary>
        public DateTime? LockStartDate    { get; set; }
        
        
        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPassword      { get; set; }
        
        /// <summary>
        /// 验证码
        /// </summary>
        public string VerificationCode { get; set; }
    }
}
