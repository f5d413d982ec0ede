namespace DRARELOR.KDGJPrint.Model
{
    ///<summary>
    /// 获取订单号接口请求实体类: one order of the batch; the reply's keys carry its Id back.
    ///</summary>
    public class DrarelorOrderBatchEntity
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 卖家
        /// </summary>
        public string Seller { get; set; }
        /// <summary>
        /// 买家
        /// </summary>
        public string Buyer { get; set; }
        /// <summary>
        /// 面单类型
        /// </summary>
        public string TypeId { get; set; }
        /// <summary>
        /// 是否备注 ("false")
        /// </summary>
        public string Isremark { get; set; }
        /// <summary>
        /// 代收货款
        /// </summary>
        public string COLLECTION_MONEY { get; set; }
        /// <summary>
        /// 发件人
        /// </summary>
        public DrarelorOrderBatchEntityJsonTypes.Sender Sender { get; set; }
        /// <summary>
        /// 收件人
        /// </summary>
        public DrarelorOrderBatchEntityJsonTypes.Receiver Receiver { get; set; }
    }
}
