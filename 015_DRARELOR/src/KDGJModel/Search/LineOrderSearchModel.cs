/*
 * Carries the parameters of an online order search: customer ID, a list of waybill or order
 * numbers, an order-time range, recipient name and phone, paging and a search type, whose display
 * name maps 0 to search by conditions, 1 to by order number and 2 to by waybill number. Only the
 * customer ID and both times are marked required.
 */
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 线上预览订单查询参数model
    /// </summary>
    public class LineOrderSearchModel
    { //客户ID
        /// <summary>
        /// By default Required rejects null, empty or whitespace-only strings, while DataType.Text
        /// is only a hint and checks nothing.
        /// </summary>
        [Display(Name = "客户ID")]
        [Required(ErrorMessage="需要客户ID")]
        [DataType(DataType.Text)]
        public string CrmId { get; set; }
        //运单号/订单号
        [Display(Name = "运单号/订单号")]
        [DataType(DataType.Text)]
        public object[] MailNo { get; set; }
        //下单起始时间
        [Display(Name = "下单开始时间")]
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "需要下单开始时间")]
        public string StartTime { get; set; }
        //下单结束时间
        [Display(Name = "下单结束时间")]
        [Required(ErrorMessage="需要下单结束时间")]
        [DataType(DataType.Text)]
        public string EndTime { get; set; }
        //收收人姓名
        [Display(Name = "收件人名称")]
        [DataType(DataType.Text)]
        public string RecName { get; set; }
        //收件人电话
        [Display(Name = "收件人电话")]
        [DataType(DataType.Text)]
        public string RecPhone { get; set; }
        //每页显示多少数据
        [Display(Name = "每页显示多少数据")]
        [DataType(DataType.Text)]
        public int PageSize { get; set; }
        //当前页数
        [Display(Name = "当前页数")]
        [DataType(DataType.Text)]
        public int PageIndex { get; set; }
        //1按订单编号查询2按运单编号查询
        [Display(Name = "查询类型(0按条件查询1按订单号查询2按运单号查询)")]
        [DataType(DataType.Text)]
        public int SearchType { get; set; }
    }
}
