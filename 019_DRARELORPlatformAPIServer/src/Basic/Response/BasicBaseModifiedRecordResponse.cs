/*
 * Gateway response typed to an array of BasicBaseModifiedRecordItem entries.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseModifiedRecordResponse : NetGatewayResponse<BasicBaseModifiedRecordItem[]>
    {
    }

}
