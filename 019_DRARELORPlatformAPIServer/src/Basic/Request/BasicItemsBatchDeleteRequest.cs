/*
 * Batch-deletes a dictionary entry identified by AppID and ID and records ModifiedUserID. None of
 * the three properties is validated, so any of them can be null.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量删除字典
    /// </summary>
    public class BasicItemsBatchDeleteRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.batchdelete";
        }

        public string AppID { get; set; }
        public long?  ID { get; set; }
        public long? ModifiedUserID { get; set; }
    }
}
