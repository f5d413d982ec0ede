/*
 * Holds three lists of basic data entries, each initialised empty so callers can enumerate or add
 * without null checks.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.Models.DTO
{
    public class BasicDTO
    {
        // 货物属性
        public IList<BasicDataDTO> Goods { get; set; } = new List<BasicDataDTO> { };
        // 快件标签
        public IList<BasicDataDTO> Classes { get; set; } = new List<BasicDataDTO> { };
        // 预警保温箱
        public IList<BasicDataDTO> WarmLayerTypes { get; set; } = new List<BasicDataDTO> { };
    }
}
