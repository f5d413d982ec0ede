namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Contact fields for the update, with no validation. Mobile is a string here, unlike the long
    /// in BasicUserContactUpdateRequest.
    /// </summary>
    public class UserContactUpdateDto
    {
        
        /// <summary>
        /// 移动电话
        /// </summary>
        public string Mobile { get; set; }
        
        
        /// <summary>
        /// 办公室电话
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }
        
        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email { get; set; }
        
        /// <summary>
        /// 易信
        /// </summary>
        public string Yixin { get; set; }
        
        
        /// <summary>
        /// 是否验证电话
        /// </summary>
        public bool? MobileValiated { get; set; }
    }
}
