/*
 * Holds the condition-only form of the online order search: customer ID, order-time range,
 * recipient name and phone, and paging, with no number list or search type. The integer paging
 * fields carry no Required or Range rule, so an unset value stays 0 and passes validation.
 */
using System.ComponentModel.DataAnnotations;
namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 线上预览订单查询参数model
    /// </summary>
    public class LineOrderSearchPageModel
    { //客户ID
        /// <summary>
        /// A missing or blank value here, in StartTime or in EndTime fails validation with the
        /// given message.
        /// </summary>
        [Display(Name = "客户ID")]
        [Required(ErrorMessage="需要客户ID")]
        [DataType(DataType.Text)]
        public string CrmId { get; set; }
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
    }
}
