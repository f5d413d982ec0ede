/*
 * Contract that reads device monitoring data as one scan-monitor model.
 */
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.Client.Services
{
    public interface IDeviceMonitor
    {
        DeviceMonitorScanModel GetDeviceMonitorData();
    }
}
