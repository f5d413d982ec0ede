/*
 * Starts VenusService.HeaderAsync on a thread-pool task without waiting for it, logging any
 * exception thrown while starting the call, so the caller returns at once.
 */
using System;
using System.Threading.Tasks;

namespace DRARELOR.GatewayAgent.Services
{
    public class ProgramService
    {
        /// <summary>启动异步加载所有基本配置</summary>
        public static void LoadAsync()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    VenusService.HeaderAsync();
                }
                catch (Exception ex)
                {
                    XLogHelper.LogError(ex);
                }
            });
        }
    }
}
