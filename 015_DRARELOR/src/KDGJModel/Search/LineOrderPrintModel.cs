namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 线上预览订单查询参数model
    /// </summary>
    public class LineOrderPrintModel
    {
        //客户ID
        public string PartnerCode { get; set; }
    }
}
