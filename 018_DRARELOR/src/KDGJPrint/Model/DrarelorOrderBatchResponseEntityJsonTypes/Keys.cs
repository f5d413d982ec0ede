namespace DRARELOR.KDGJPrint.Model.DrarelorOrderBatchResponseEntityJsonTypes
{
    /// <summary>
    /// One order of the batch reply: the order Id that was sent and the bill number, mark and site given to it.
    /// </summary>
    public class Keys
    {
        /// <summary>
        /// 订单号 (the Id sent in the batch)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        public string Mailno { get; set; }
        /// <summary>
        /// 大头笔
        /// </summary>
        public string Mark { get; set; }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string Sitename { get; set; }
        /// <summary>
        /// 站点编码
        /// </summary>
        public string Sitecode { get; set; }
        /// <summary>
        /// 隐私号码
        /// </summary>
        public elecSafeBillPhone SafeBillPhone { get; set; }
        /// <summary>
        /// 失败时的错误代码
        /// </summary>
        public string keys { get; set; }
        /// <summary>
        /// 失败说明
        /// </summary>
        public string Remark { get; set; }
    }
}
