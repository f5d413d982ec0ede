/*
 * Contract for the service factory: asynchronous and synchronous initialisation, accessors for the
 * two HTTP clients and for the gateway and web service lists, and a readiness flag with status
 * text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRARELOR.Scan.Interface;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;

namespace DRARELOR.Scan.Client.Services
{
    public interface IServiceFactory
    {
        Boolean Ready { get; set; }

        String StatusText { get; set; }

        Task InitAsync();

        void InitServices();

        ScanHttpClient GetClient();

        ScanCoreHttpClient GetCoreClient();

        void SetStatus(Boolean ready, String status);

        IList<ServiceItem> GetGateway();

        IList<ServiceItem> GetWeb();
    }
}
