/*
 * Has the same properties and types as BasicItemsItemDetailsAddRequest, since Int64? is the same
 * type as long?, and differs only in the operation name. Both requests can therefore be filled
 * from the same values. No property is validated.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量添加项值
    /// </summary>
    public class BasicItemsItemDetailsBatchAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsbatchadd";
        }

        public string TableName { get; set; }
        public Int64? ID { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public int? AllowEdit { get; set; }
        public int? AllowDelete { get; set; }
        public int? IsPublic { get; set; }
        public int? Enabled { get; set; }
        public long? CreateUserID { get; set; }
    }
}
