/*
 * Gives each PDA device kind a fixed integer: 0 to 2 form one group, and 100 and 101 sit apart.
 */
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Common.Core.Enums
{
    /// <summary>
    /// PDA类型
    /// </summary>
    public enum DeviceTypeEnum
    {
        Default = 0,
        Crazy = 1,
        Fast = 2,

        // 扫描界面（021）用到的取值
        ScanAndWeighter = 100,
        Scaner = 101,
    }
}
