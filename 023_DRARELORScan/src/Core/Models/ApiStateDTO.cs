using NewLife.Remoting;
using System.Collections.Generic;

namespace DRARELOR.Scan.Core.Models
{
    /// <summary>
    /// Flat form of ApiState for transfer. The error dictionary becomes a list of ErrorStatDTO, one
    /// entry per message with its count.
    /// </summary>
    public class ApiStateDTO
    {
        /// <summary>
        /// 地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// 成功数
        /// </summary>
        public int Success { get; set; }

        /// <summary>
        /// Starts as an empty list, so Error is never null unless a caller assigns null.
        /// </summary>
        private IList<ErrorStatDTO> _Error = new List<ErrorStatDTO>();
        /// <summary>
        /// 错误数
        /// </summary>
        public IList<ErrorStatDTO> Error { get => _Error; set => _Error = value; }

        /// <summary>
        /// 总耗时
        /// </summary>
        public int TotalCost { get; set; }

        /// <summary>
        /// 最大耗时
        /// </summary>
        public int MaxCost { get; set; }

        /// <summary>
        /// 最小耗时
        /// </summary>
        public int MinCost { get; set; }
    }

    /// <summary>
    /// One error message and how many times it was seen.
    /// </summary>
    public class ErrorStatDTO
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// 错误次数
        /// </summary>
        public int Count { get; set; }
    }
}
