namespace DRARELOR.Scan.ClientData.Utilities
{
    /// <summary>
    /// 水单照片和面单照片ftp服务配置对象
    /// </summary>
    public class PictureBarCodeFtpVO
    {
        /// <summary>
        /// ftp地址
        /// </summary>
        public string FtpAddress { get; set; }

        /// <summary>
        /// ftp端口
        /// </summary>
        public string FtpPort { get; set; }

        /// <summary>
        /// ftp路径
        /// </summary>
        public string FtpPath { get; set; }
        
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord { get; set; }
    }
}
