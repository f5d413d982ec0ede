/*
 * Holds the scan and device handlers, device info, key, mandate flag, image path and UDP server,
 * and starts plugins singly or all at once, and starts or stops the DLL.
 */
using System;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Devices.Models;

namespace DRARELOR.Scan.ClientData.Devices
{
    public interface IDeviceManager
    {
        IScanHandler ScanHandler { get; set; }

        IDeviceHandler DeviceHandler { get; set; }

        InfoResponse Info { get; set; }

        String DeviceKey { get; set; }

        Boolean Mandate { get; set; }

        String ImagePath { get; set; }

        DeviceServer DeviceUdpServer { get; set; }

        void Start();

        void StartPlugin(String plugin);

        void StartDll();

        void StopDll();

        void StartAllPlugin();
    }
}
