/*
 * Common envelope fields for split-flow messages; TraceParent captures the trace span current when
 * the object is constructed, or an empty string when there is none.
 */
using NewLife.Log;

namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    public class SplitFlowBaseModel
    {
        public string action { get; set; }
        public int sequence { get; set; }

        /// <summary>
        /// 等于0为正确
        /// </summary>
        public int code { get; set; }

        public string message { get; set; }

        public string TraceParent { get; set; } = DefaultSpan.Current?.ToString() ?? "";
    }
}
