/*
 * Holds the client ID, device serial and site code for binding a device; siteCode may be left
 * null.
 */
namespace DRARELOR.Scan.ClientData.Models.Device {
    public class DeviceBindParam {
        // 客户端ID
        public string deviceCode {
            get;
            set;
        }
        // 设备唯一编码
        public string deviceSn {
            get;
            set;
        }
        // 站点编码，没有不传
        public string siteCode {
            get;
            set;
        }
    }
}
