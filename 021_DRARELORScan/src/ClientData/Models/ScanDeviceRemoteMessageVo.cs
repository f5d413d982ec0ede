/*
 * Extends CommandModel with a message type plus a device code and device serial number, so one
 * object carries both the command fields and the device they concern.
 */
using DRARELOR.Scan.ClientData.Common.Enums;
 
using DRARELOR.Scan.Models;
namespace DRARELOR.Scan.ClientData.Models
{
    public class ScanDeviceRemoteMessageVo : CommandModel
    {
        /// <summary>
        /// 指令执行描述
        /// </summary>
        public RemoteMsgTypeEnum msgType { get; set; }
        /// <summary>
        /// 设备编码
        /// </summary>
        public string deviceCode { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string drarelorDeviceSn { get; set; }
    }
}
