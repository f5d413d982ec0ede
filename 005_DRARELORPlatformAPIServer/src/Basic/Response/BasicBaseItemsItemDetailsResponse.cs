/*
 * Declares the detail entry record and binds it as the payload of single and plural gateway
 * responses. Both response types add no members, so all their behaviour comes from
 * NetGatewayResponse and NetGatewayResponses.
 */
using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseItemsItemDetailsItem
    {
        public Nullable<long> ID { get; set; }
        public Nullable<long> ParentID { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemValue { get; set; }
        /// <summary>
        /// AllowEdit, AllowDelete, IsPublic and Enabled are nullable int here, unlike the nullable
        /// bool Enabled of the area and department records, so shared code cannot test Enabled the
        /// same way across these types.
        /// </summary>
        public Nullable<int> AllowEdit { get; set; }
        public Nullable<int> AllowDelete { get; set; }
        public Nullable<int> IsPublic { get; set; }
        public Nullable<int> Enabled { get; set; }
        public Nullable<int> DeletionStateCode { get; set; }
        public Nullable<long> SortCode { get; set; }
        public string Description { get; set; }
        public Nullable<DateTime> CreateOn { get; set; }
        public Nullable<long> CreateUserID { get; set; }
        public string CreateBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public Nullable<long> ModifiedUserID { get; set; }
        public string ModifiedBy { get; set; }
    }


    public class BasicBaseItemsItemDetailsResponse : NetGatewayResponse<BasicBaseItemsItemDetailsItem>
    {

    }


    public class BasicBaseItemsItemDetailsResponses : NetGatewayResponses<BasicBaseItemsItemDetailsItem>
    {
        
    }
}
