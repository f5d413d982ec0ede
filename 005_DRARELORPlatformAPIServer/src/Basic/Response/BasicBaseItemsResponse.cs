/*
 * Declares the item record and binds it as the payload type of single and plural gateway
 * responses. The same record is reused as the element type of the paged list in
 * BasicBaseItemsListItem.
 */
using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseItemsItem
    {
        public Nullable<long> ID { get; set; }
        public Nullable<long> ParentID { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }
        public string TargetTable { get; set; }
        /// <summary>
        /// IsTree, AllowEdit, AllowDelete, DeletionStateCode and Enabled are nullable int rather
        /// than bool, so tests compare numbers and must allow for null.
        /// </summary>
        public Nullable<int> IsTree { get; set; }
        public string UseItemCode { get; set; }
        public string UseItemName { get; set; }
        public string UserItemValue { get; set; }
        public Nullable<int> AllowEdit { get; set; }
        public Nullable<int> AllowDelete { get; set; }
        public Nullable<int> DeletionStateCode { get; set; }
        public string Descroiption { get; set; }
        public Nullable<int> Enabled { get; set; }
        public Nullable<long> SortCode { get; set; }
        public Nullable<DateTime> CreateOn { get; set; }
        public Nullable<long> CreateUserID { get; set; }
        public string CreateBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public Nullable<long> ModifiedUserID { get; set; }
        public string ModifiedBy { get; set; }
    }


    public class BasicBaseItemsResponse : NetGatewayResponse<BasicBaseItemsItem>
    {

    }


    public class BasicBaseItemsResponses : NetGatewayResponses<BasicBaseItemsItem>
    {
       
    }
}
