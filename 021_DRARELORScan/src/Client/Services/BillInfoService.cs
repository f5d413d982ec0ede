/*
 * Sends bill deletion requests to the server, resolving its service factory from the global object
 * container in the constructor instead of receiving it as a parameter.
 */
using NewLife;
using NewLife.Log;
using NewLife.Model;
using System;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.Client.Services
{
    public class BillInfoService : IBillInfoService
    {
        private IServiceFactory _Factory;

        public BillInfoService()
        {
            IServiceProvider serviceProvider = ObjectContainerHelper.BuildServiceProvider(ObjectContainer.Current);

            _Factory = serviceProvider.GetRequiredService<IServiceFactory>();
        }

        public int DeleteBill(DeleteBillReqModel model)
        {
            // Posts the model as the body and returns the server's integer reply unchanged.
            return _Factory.GetClient().Post<int>("/api/ClientWaybillInfo/DeleteBill", model);
        }
    }
}
