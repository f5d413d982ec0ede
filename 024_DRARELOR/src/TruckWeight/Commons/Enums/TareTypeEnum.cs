namespace DRARELOR.TruckWeight.Commons.Enums
{
    /// <summary>
    /// 皮重方式
    /// </summary>
    public enum TareTypeEnum
    {
        /// <summary>
        /// 空车回皮
        /// </summary>
        KongCheHuiPi = 0,
        /// <summary>
        /// 过路板车
        /// </summary>
        GuoLuBanChe = 1,
    }
}
