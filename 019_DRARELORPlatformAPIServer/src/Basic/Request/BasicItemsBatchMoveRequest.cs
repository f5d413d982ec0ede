/*
 * Batch-moves dictionary entry ID under ParentID within AppID and records ModifiedUserID. No
 * attribute guards any of the four properties, so this class does not reject null values.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量移动字典
    /// </summary>
    public class BasicItemsBatchMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.batchmove";
        }

        public string AppID { get; set; }
        public long? ID { get; set; }
        public long? ParentID { get; set; }
        public long? ModifiedUserID { get; set; }
    }
}
