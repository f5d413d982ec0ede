using System.ComponentModel.DataAnnotations;

namespace DRARELOR.KDGJBSModel.CS.Search.TBOrder
{
    /// <summary>
    /// 查询基类
    /// </summary>
    public class TBSerachBase
    {
        /// <summary>
        /// 店铺编号
        /// </summary>
        [Required(ErrorMessage = "需要店铺ID")]
        [DataType(DataType.Text)]
        [Display(Name = "店铺ID")]
        public string StoreId { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        [Required(ErrorMessage = "需要客户ID")]
        [DataType(DataType.Text)]
        [Display(Name = "客户ID")]
        public string CrmId { get; set; }

        /// <summary>
        /// 客户Ip
        /// </summary>
        [Required(ErrorMessage = "客户请求Ip不能为空")]
        [DataType(DataType.Text)]
        public string UserIp { get; set; }

        /// <summary>
        /// 客户描述信息
        /// </summary>
        [Required(ErrorMessage = "客户请求描述不能为空")]
        [DataType(DataType.Text)]
        public string Ati { get; set; }

        /// <summary>
        /// 平台
        /// </summary>
        [Required(ErrorMessage = "平台编号不能为空")]
        [DataType(DataType.Text)]
        public string Platform { get; set; }

        /// <summary>
        /// 操作员登录用户名
        /// </summary>
        [Required(ErrorMessage = "客户登录用户名不能为空")]
        public string UserNick { get; set; }

    }
}
