/*
 * Scan callbacks: a device's scanned bill returns a view, and weights arrive separately.
 */
using System;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Devices.Models;

namespace DRARELOR.Scan.ClientData.Devices
{
    public interface IScanHandler
    {
        BillView OnDeviceScan(String device, BillModel model);

        void OnReceiveWeight(WeightModel model);
    }
}
