using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models.VO
{
    /// <summary>
    /// Result of a car-to-truck load check. loadAssess is a public field, not a property, so
    /// serializers and binding that only see properties may skip it.
    /// </summary>
    public class CarTruckAssessmentVO
    {
        /// <summary>
        /// 小车唯一标识
        /// </summary>
        public string carSign { get; set; }

        /// <summary>
        /// 弹窗提示
        /// </summary>
        public List<string> dialogMessages { get; set; }

        /// <summary>
        /// 文本提示
        /// </summary>
        public List<string> messages { get; set; }

        /// <summary>
        /// 是否超重
        /// </summary>
        public bool overLoad { get; set; }

        /// <summary>
        /// 是否允许装车
        /// </summary>
        public bool loadAssess;
    }
}
