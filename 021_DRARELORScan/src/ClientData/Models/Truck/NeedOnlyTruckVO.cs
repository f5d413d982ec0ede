namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 是否开启单车配货的线路.
    /// </summary>
    /// <remarks>添加原因：是否开启单车配货的线路.</remarks>
    public class NeedOnlyTruckVO
    {
        /// <summary>
        /// Gets or sets 线路编码.
        /// </summary>
        public string lineNumber { get; set; }
    }
}
