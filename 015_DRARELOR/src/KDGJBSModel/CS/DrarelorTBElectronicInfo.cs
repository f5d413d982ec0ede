namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 获取淘宝电子面单
    /// </summary>
    public class DrarelorTBElectronicInfo
    {
        /// <summary>
        /// 电子面单
        /// </summary>
        public string BillCode { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 大头笔
        /// </summary>
        public string BigPen { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Outcome flag of the waybill request; read it together with Message, which carries the
        /// description.
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// 集包地名称(站点名称)
        /// </summary>
        public string ConsolidationName { get; set; }
        /// <summary>
        /// 始发网点编码
        /// </summary>
        public string OriginCode { get; set; }

        /// <summary>
        /// 大头笔
        /// </summary>
        public string getBig()
        {
            return BigPen;
        }
    }
}
