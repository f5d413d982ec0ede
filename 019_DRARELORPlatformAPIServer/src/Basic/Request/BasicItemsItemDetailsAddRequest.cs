/*
 * Adds one item value to the dictionary table named by TableName, with ItemCode and ItemName as
 * its content. Nothing is validated, so TableName may be null. AllowEdit, AllowDelete, IsPublic
 * and Enabled are nullable ints, as in BasicItemsAddRequest.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 添加项值
    /// </summary>
    public class BasicItemsItemDetailsAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsadd";
        }
        public string TableName { get; set; }
        public long? ID { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public int? AllowEdit { get; set; }
        public int? AllowDelete { get; set; }
        public int? IsPublic { get; set; }
        public int? Enabled { get; set; }
        public long? CreateUserID { get; set; }
    }
}
