namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 订单初再次查询
    /// </summary>
    public class DrarelorQueryDetailInfo
    {
        /// <summary>
        /// 运单号，可批量（标准快递）
        /// </summary>
        public string orderId
        {
            set;
            get;
        }

        /// <summary>
        /// 默认 billCode
        /// </summary>
        public string ORDERTYPE
        {
            // Per its summary this defaults to billCode, meaning orderId is read as waybill
            // numbers, possibly several in one request.
            set;
            get;
        }
    }
}
