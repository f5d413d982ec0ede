/*
 * Truck loading states, implicitly numbered 0 to 3 from Default through CanStartTruck and StartEd
 * to Ended.
 */
using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// 装车状态
    /// </summary>
    public enum LoadTruckStatus
    {
        [Description("默认")]
        Default,
        [Description("可执行开始")]
        CanStartTruck,
        [Description("开始")]
        StartEd,
        [Description("结束")]
        Ended
    }
}
