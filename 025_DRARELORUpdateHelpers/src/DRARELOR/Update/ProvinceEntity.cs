using System;

namespace DRARELOR.Update
{
    /// <summary>
    /// 省份别
    /// </summary>
    public class ProvinceEntity
    {
        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 是否生效
        /// </summary>
        public bool Enable { get; set; }
    }
}
