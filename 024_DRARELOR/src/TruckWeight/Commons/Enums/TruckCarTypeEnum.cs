/*
 * Numbers two vehicle parts as 1 and 2, each carrying a display text through DescriptionAttribute.
 */
using System.ComponentModel;

namespace DRARELOR.TruckWeight.Commons.Enums
{
    /// <summary>
    /// 车辆类型
    /// </summary>
    public enum TruckCarTypeEnum
    {
        [Description("车头")]
        CheTou = 1,
        [Description("挂厢")]
        GuaXiang = 2
    }
}
