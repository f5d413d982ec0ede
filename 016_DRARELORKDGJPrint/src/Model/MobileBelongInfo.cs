namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 根据手机号归属地对象
    /// </summary>
    public class MobileBelongInfo
    {
        /// <summary>
        /// 查询结果：true成功
        /// </summary>
        public bool QueryResult { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 区号
        /// </summary>
        public string AreaCode { get; set; }
        /// <summary>
        /// 邮编
        /// </summary>
        public string PostCode { get; set; }
        /// <summary>
        /// 代理运营商
        /// </summary>
        public string Corp { get; set; }
        /// <summary>
        /// APP卡类型及描述
        /// </summary>
        public string Card { get; set; }
    }
}
