/*
 * Gateway response typed to a paged BasicBaseDepartmentsItem of departments.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseDepartmentCIdResponse : NetGatewayResponse<BasicBaseDepartmentsItem>
    {

    }
}
