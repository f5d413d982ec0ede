/*
 * Carries the parameters of a customer record query as plain properties with no logic: a required
 * time range and site code, optional name and enabled filters, sorting fields, and paging values.
 * The DataAnnotations attributes mark three members as required and set their display names, but
 * they take effect only when a caller runs validation, for example through model binding.
 * RecordCount sits beside the inputs, so one object can carry both the request and the total
 * count.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 客户档案查询参数
    /// </summary>
    public class BasecustomercrmEntitySearch
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        [Required(ErrorMessage = "需要创建时间")]
        [DataType(DataType.DateTime)]
        [Display(Name = "创建时间")]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [Required(ErrorMessage = "需要结束时间")]
        [DataType(DataType.DateTime)]
        [Display(Name = "结束时间")]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 有效性
        /// </summary>
        public Nullable<int> Enabled { get; set; }

        /// <summary>
        /// 网点编号
        /// </summary>
        [DataType(DataType.Text)]
        [Required(ErrorMessage = "需要网点编号")]
        [Display(Name = "网点编号")]
        public string SiteCode { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [Display(Name = "客户名称")]
        public string CustomerName { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        [Display(Name = "排序")]
        public string Order { get; set; }

        /// <summary>
        /// Held as a string rather than a bool, so no set of values is enforced here; the code that
        /// reads this object decides how it is interpreted.
        /// </summary>
        [Display(Name = "是否全部查询")]
        public string IsAll { get; set; }

        /// <summary>
        /// 排序规则
        /// </summary>
        [Display(Name = "排序规则")]
        public string Desc { get; set; }

        /// <summary>
        /// 每页显示的行数
        /// </summary>
        [Display(Name = "每页显示的行数")]
        public int PageSize { get; set; }

        /// <summary>
        /// 当前页号
        /// </summary>
        [Display(Name = "当前页号")]
        public int PageNo { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        [Display(Name = "总数量")]
        public int RecordCount { get; set; }
    }
}
