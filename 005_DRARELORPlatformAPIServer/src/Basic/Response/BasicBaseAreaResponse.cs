/*
 * Declares the area record used as gateway response data and binds it as the payload type of both
 * a single-result response and a plural NetGatewayResponses form. The types hold no logic. Both
 * response classes take BasicBaseAreaItem as their type argument, so adding, renaming or retyping
 * one of its properties changes both at once. Every value-type property is Nullable, so a field
 * that is never assigned stays null rather than taking 0 or false.
 */
using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;


namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseAreaItem
    {

        public Nullable<long> ID { get; set; }
        public Nullable<long> ParentID { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }
        public Nullable<long> DeletionStateCode { get; set; }
        public Nullable<long> SortCode { get; set; }
        public string Description { get; set; }
        public Nullable<DateTime> CreateOn { get; set; }
        public Nullable<long> CreateUserID { get; set; }
        public string CreateBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public Nullable<long> ModifiedUserID { get; set; }
        public string ModifiedBy { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        /// <summary>
        /// Enabled is a nullable bool, while AllowEdit, AllowDelete, IsPublic and the other
        /// switch-like fields here are nullable long, so each kind needs its own test, such as
        /// Enabled == true versus a numeric comparison on AllowEdit.
        /// </summary>
        public Nullable<bool> Enabled { get; set; }
        public Nullable<long> AllowEdit { get; set; }
        public Nullable<long> AllowDelete { get; set; }
        public Nullable<long> IsPublic { get; set; }
        /// <summary>
        /// Longitude and Latitude are strings, so numeric use needs a parse that copes with null
        /// and unparsable text.
        /// </summary>
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string PostalCode { get; set; }
        public string QuickQuery { get; set; }
        public string SimpleSpelling { get; set; }
        public string Shortname { get; set; }
        public Nullable<long> Layer { get; set; }
        public Nullable<long> Networkorders { get; set; }
        public Nullable<long> ManageCompanyID { get; set; }
        public Nullable<long> AllowTopay { get; set; }
        public Nullable<long> MaxToPayment { get; set; }
        public Nullable<long> AllowGoodsPay { get; set; }
        public Nullable<long> MaxGoodsPayment { get; set; }
        public Nullable<long> Whole { get; set; }
        public Nullable<long> Receive { get; set; }
        public Nullable<long> Send { get; set; }
        public string Mark { get; set; }
        public Nullable<long> OutOfRange { get; set; }
        public string ManageCompany { get; set; }
        public string ManageCompanyCode { get; set; }
        public Nullable<long> Opening { get; set; }
        public string PrintMark { get; set; }
        public Nullable<long> DelayDay { get; set; }
        public Nullable<long> Statistics { get; set; }
    }


    public class BasicBaseAreaResponse : NetGatewayResponse<BasicBaseAreaItem>
    {
    }


    public class BasicBaseAreaResponses : NetGatewayResponses<BasicBaseAreaItem>
    {
    }
}
