using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 运单类
    /// </summary>
    public class TBOrderDetailModel : DRARELOR.KDGJBSModel.CS.Search.TBOrder.TBSerachBase
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        [Required(ErrorMessage = "需要OrderCode")]
        [DataType(DataType.Text)]
        [Display(Name = "OrderCode")]
        public string OrderCode { get; set; }
    }
}
