/*
 * Callback that receives a device's serial code, model and manufacturer strings.
 */
namespace DRARELOR.Scan.ClientData.Devices
{
    public delegate void DeviceAuthorizationHandler(string sncode, string model, string manufacturer);
}
