/*
 * Callback that carries one scanned code with its weight and image path.
 */
namespace DRARELOR.Scan.ClientData.Devices
{
    public delegate void SingleMessageHandler(string code, double weight, string imagepath);
}
