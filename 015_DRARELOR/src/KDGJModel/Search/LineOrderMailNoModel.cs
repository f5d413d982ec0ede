using System.ComponentModel.DataAnnotations;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 运单号或者订单号参数模型
    /// </summary>
    public class LineOrderMailNoModel
    {
        //客户ID
        [Display(Name = "客户ID")]
        [Required(ErrorMessage = "需要客户ID")]
        [DataType(DataType.Text)]
        public string CrmId { get; set; }
        //运单号/订单号
        [Display(Name = "运单号/订单号")]
        [DataType(DataType.Text)]
        public object MailNo { get; set; }
        //查询类型：0按条件查询1按订单编号查询2按运单编号查询
        [Display(Name = "查询类型(0按条件查询1按订单号查询2按运单号查询)")]
        [DataType(DataType.Text)]
        public int SearchType { get; set; }
    }
}
