/*
 * Holds a search key and a site code as plain strings.
 */
namespace DRARELOR.Scan.ClientData.Devices
{
    public class DeviceSearchVO
    {
        public string searchKey { get; set; }
        public string siteCode { get; set; }
    }
}
