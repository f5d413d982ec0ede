namespace DRARELOR.TruckWeight.Commons.Enums
{
    /// <summary>
    /// 功能描述：重量补录（类型）
    /// </summary>
    public enum InsertTypeEnum
    {
        /// <summary>
        /// 出门
        /// </summary>
        Out = 0,

        /// <summary>
        /// 进门
        /// </summary>
        In = 1
    }
}
