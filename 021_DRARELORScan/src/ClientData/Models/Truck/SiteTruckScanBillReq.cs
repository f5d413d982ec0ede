namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 站点扫描运单入参.
    /// </summary>
    public class SiteTruckScanBillReq
    {
        /// <summary>
        /// Gets or sets 花筐号.
        /// </summary>
        public string truckCode { get; set; }
    }
}
