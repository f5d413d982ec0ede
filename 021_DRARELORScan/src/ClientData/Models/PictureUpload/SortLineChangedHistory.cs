using System;

namespace DRARELOR.Scan.ClientData.Models.PictureUpload
{
    /// <summary>
    /// 分拣线改变历史
    /// </summary>
    public class SortLineChangedHistory
    {
        /// <summary>
        /// 分拣线名称
        /// </summary>
        [CsvColumnLabel(Order = 0, Title = "sortLine")]
        public string sortLine { get; set; }

        /// <summary>
        /// 分拣线监控开始时间
        /// </summary>
        [CsvColumnLabel(Order = 1, Title = "open")]
        public DateTime open { get; set; }

        /// <summary>
        /// 分拣线监控结束时间
        /// </summary>
        [CsvColumnLabel(Order = 2, Title = "close")]
        public DateTime close { get; set; }
	}
}
