/*
 * Posts device state to the server: ScanFrmStat takes the handler's scan status, converts it with
 * the open flag, and sends it through DeviceFeature; all errors are swallowed.
 */
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.Services
{
    public class StateService
    {
        public static void DeviceFeature(IServiceFactory fact, DeviceFeatureModel m)
        {
            try
            {
                // The task is not awaited, so the caller never waits for the post to finish.
                fact.GetClient().PostAsync<int>("State/DeviceFeature", m);
            }
            catch { }
        }
        public static void ScanFrmStat(IServiceFactory fact, bool isOpen, IScanStatHandler statFrm)
        {
            try
            {
                var stat = statFrm.ScanStat();
                if (stat != null)
                {
                    var dfm = stat.ToChild(isOpen);
                    DeviceFeature(fact, dfm);
                }
            }
            catch { }
        }
    }
}
