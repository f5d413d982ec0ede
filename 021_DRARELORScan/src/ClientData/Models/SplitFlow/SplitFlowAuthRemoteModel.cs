/*
 * Remote auth envelope: the shared base fields, plus a data object holding a mouth source and a
 * device code rather than the auth reply's user and site details.
 */
namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    public class SplitFlowRemoteAuthModel : SplitFlowBaseModel
    {
        public SplitFlowAuthModelDetail data { get; set; }
    }
    public class SplitFlowAuthModelDetail
    {
        /// <summary>
        /// 口源
        /// </summary>
        public string MouthSource { get; set; }

        /// <summary>
        /// 设备编码
        /// </summary>
        public string DeviceCode { get; set; }
    }
}
