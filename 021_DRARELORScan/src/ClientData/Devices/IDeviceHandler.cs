/*
 * Device callbacks: connect with an info model, read config by name, write a config model, receive
 * images.
 */
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Devices.Models;

namespace DRARELOR.Scan.ClientData.Devices
{
    public interface IDeviceHandler
    {
        bool OnDeviceConnect(InfoModel model);

        string OnDeviceGetConfig(string Name);

        bool OnDeviceSetConfig(ConfigModel Model);

        void OnReceiveImage(ImageReceiveModel imageReceive);
    }
}
