/*
 * Batch-deletes item value ID from the table named by TableName and records ModifiedUserID. No
 * property is validated, so any of the three may be null.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量删除项值
    /// </summary>
    public class BasicItemsItemDetailsBatchDeleteRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsbatchdelete";
        }
        
        public string TableName { get; set; }
        public long? ID { get; set; }
        public long? ModifiedUserID { get; set; }
    }
}
