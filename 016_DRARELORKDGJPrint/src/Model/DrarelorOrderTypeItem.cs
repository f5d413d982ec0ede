namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 电子面单类型(服务端 GetDrarelorOrderType 返回的一项)
    /// </summary>
    public class DrarelorOrderTypeItem
    {
        /// <summary>
        /// 类型编号
        /// </summary>
        public string TypeId { get; set; }

        /// <summary>
        /// 类型名称，如 "电子面单"
        /// </summary>
        public string TypeName { get; set; }
    }
}
