/*
 * Binds AbsApiResponse to a page of messages and adds no members of its own.
 */
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtMessageWaitedResponse : AbsApiResponse<ZtMessageListResponseItem>
    {
    }
}
