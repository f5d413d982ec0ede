using System.ComponentModel.DataAnnotations;
using DRARELOR.KDGJBSModel.CS.Search.TBOrder;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 大头笔数据库实体
    /// </summary>
    public class OrderBigPenModel : TBSerachBase
    {
            
            /// <summary>
            /// 订单号
            /// </summary>
            [Display(Name = "订单号")]
            [Required(ErrorMessage = "需要订单号")]
            [DataType(DataType.Text)]
            public string OrderCode { get; set; }

            /// <summary>
            /// 大头笔
            /// </summary>
            [Display(Name = "大头笔")]
            [DataType(DataType.Text)]
            public string BigPen { get; set; }

            /// <summary>
            /// 发件省
            /// </summary>
            [Display(Name = "发件省")]
            [DataType(DataType.Text)]
            public string SendProvince { get; set; }

            /// <summary>
            /// 发件市
            /// </summary>
            [Display(Name = "发件市")]
            [DataType(DataType.Text)]
            public string SendCity { get; set; }

            /// <summary>
            /// 发件区
            /// </summary>
            [DataType(DataType.Text)]
            [Display(Name = "发件区")]
            public string SendCounty { get; set; }

            /// <summary>
            /// 发件详细地址
            /// </summary>
            [DataType(DataType.Text)]
            [Display(Name = "发件详细地址")]
            public string SendAddress { get; set; }
            /// <summary>
            /// 发件人
            /// </summary>
            [DataType(DataType.Text)]
            [Display(Name = "发件人")]
            public string SendMan { get; set; }

            /// <summary>
            /// 发件电话
            /// </summary>
            [Display(Name = "发件电话")]
            [DataType(DataType.Text)]
            public string SendPhone { get; set; }

            /// <summary>
            /// 客户登录名
            /// </summary>
            [Required(ErrorMessage = "客户登录用户名不能为空")]
            public string UserNick { get; set; }
    }
}
