using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    /// <summary>
    /// 分拨流程 动抬臂显示的换向码类型
    /// </summary>
    public enum SplitPluginProtocolEnum
    {
        /// <summary>
        /// plc连的塑封线、动抬臂（换向码为内部格口号）
        /// </summary>
        [Description("PLC")]
        PLC=10,
        /// <summary>
        /// 串口连的塑封线、动抬臂（换向码为内部格口号）
        /// </summary>
        [Description("串口")]
        SerialPort=20,
        /// <summary>
        /// 动抬臂展示的换向码为原始格口号（厂家对接计费分拨线）
        /// </summary>
        [Description("原始格口")]
        OriginalMouthNum=30,
        /// <summary>
        /// None is 90, leaving room after the other codes, which are spaced by tens.
        /// </summary>
        [Description("无动作")]
        None = 90,
    }
}
