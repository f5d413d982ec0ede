/*
 * Auth reply envelope: the shared action, sequence, code and message fields, plus a data object
 * naming the device, user account, site and scanner device.
 */
namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    public class SplitFlowAuthModel : SplitFlowBaseModel
    {
        public SplitFlowAuthResponseModelDetail data { get; set; }
    }
    public class SplitFlowAuthResponseModelDetail
    {
        public string DeviceCode { get; set; }

        public string UserCode { get; set; }

        public string SiteCode { get; set; }

        public int SiteID { get; set; }

        /// <summary>
        /// 扫描机设备号
        /// </summary>
        public string ScanDeviceCode { get; set; }
    }
}
