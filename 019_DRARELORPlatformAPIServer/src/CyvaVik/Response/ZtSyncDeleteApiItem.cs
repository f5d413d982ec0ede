/*
 * Holds a single string Id as a one-field record and declares no response type.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDeleteApiItem
    {
        public string Id { get; set; }
    }

}
