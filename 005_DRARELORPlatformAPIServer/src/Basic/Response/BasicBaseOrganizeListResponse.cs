/*
 * Declares the organization record, a page wrapper that lists organizations with paging numbers,
 * and three gateway responses. One response takes the page as its payload, one carries a single
 * organization, and the third is the plural form. Every value-type field of the record is
 * Nullable, so an unassigned field stays null. The paging numbers in the wrapper are plain int, so
 * an unset wrapper reports PageSize, PageIndex and RecordCount as 0.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    // <summary>
    /// 返回给具体客户端的数据实体类
    /// </summary>
    public  class BasicBaseOrganizeItem
    {
        /// <summary>
        /// Identifiers here use the Id casing, such as Id, ParentId and CreateUserId, while the
        /// area and department records use ID. Code that maps between these records by name must
        /// account for that.
        /// </summary>
        public Nullable<long> Id { get; set; }
        public Nullable<long> ParentId { get; set; }
        public string Code { get; set; }
        public string ShortName { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// CategoryCode is a string here but a nullable long on the department record.
        /// </summary>
        public string CategoryCode { get; set; }
        public Nullable<long> Layer { get; set; }
        public string OuterPhone { get; set; }
        public string InnerPhone { get; set; }
        public string Fax { get; set; }
        public string PostalCode { get; set; }
        public string Address { get; set; }
        public string Web { get; set; }
        public string Bank { get; set; }
        public string BankAccount { get; set; }
        public Nullable<long> DeletionStateCode { get; set; }
        public Nullable<bool> Enabled { get; set; }
        public Nullable<long> SortCode { get; set; }
        public string Description { get; set; }
        public Nullable<DateTime> CreateOn { get; set; }
        public Nullable<long> CreateUserId { get; set; }
        public string CreateBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public Nullable<long> ModifiedUserId { get; set; }
        public string ModifiedBy { get; set; }
        public string ParentName { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string CompanyName { get; set; }
        public string Area { get; set; }
        public string CostCenter { get; set; }
        public string JoiningMethods { get; set; }
        public Nullable<long> ContainChildNodes { get; set; }


        public string QuickQuery { get; set; }
        public string SimpleSpelling { get; set; }
        public string StandardName { get; set; }
        public string StandardCode { get; set; }
        /// <summary>
        /// CompanyId is a nullable long and CompanyCode a string, the opposite of the department
        /// record's string CompanyID and long CompanyCode.
        /// </summary>
        public Nullable<long> CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public string FinancialCenter { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public Nullable<long> ProvinceId { get; set; }
        public Nullable<long> CityId { get; set; }
        /// <summary>
        /// Districtid keeps this casing, unlike ProvinceId, CityId and StreetId, so reflection or
        /// name lookups must match it exactly.
        /// </summary>
        public Nullable<long> Districtid { get; set; }
        public string Street { get; set; }
        public Nullable<long> StreetId { get; set; }
        public Nullable<long> Sendair { get; set; }
        public Nullable<long> CalculateComeFee { get; set; }
        public Nullable<long> CalculateReceiveFee { get; set; }
        public string StatisticalName { get; set; }
        /// <summary>
        /// BillSubsidy, SendFee and LevelTwoTransferFee are nullable double, so summing them needs
        /// null handling: for example, 2.5 + null yields null under C# lifted arithmetic.
        /// </summary>
        public Nullable<double> BillSubsidy { get; set; }
        public Nullable<double> SendFee { get; set; }
        public Nullable<double> LevelTwoTransferFee { get; set; }
        public string BillBalanceSite { get; set; }
        public string Leveltwotransfercenter { get; set; }
        public string ProvinceSite { get; set; }
        public string BigArea { get; set; }
        public string Master { get; set; }
        public string MasterMobile { get; set; }
        public string MasterQQ { get; set; }
        public string EmergencyCall { get; set; }
        public string BusinessPhone { get; set; }
        public string Manager { get; set; }
        public string ManagerMobile { get; set; }
        public string ManagerQQ { get; set; }
        public Nullable<long> WeightRatio { get; set; }
        public Nullable<long> CostCenterId { get; set; }
        public Nullable<long> FinancialCenterId { get; set; }
        public Nullable<long> ManageId { get; set; }
        public string ManageName { get; set; }
        public Nullable<long> IsCheckBalance { get; set; }
        public Nullable<long> IsInnerOrganize { get; set; }
    }


    public class BasicBaseOrganizeListItem
    {
        /// <summary>
        /// The list property is named BaseOrganize, not Items as in BasicBaseItemsListItem, and it
        /// is null when unset.
        /// </summary>
        public List<BasicBaseOrganizeItem> BaseOrganize { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int RecordCount { get; set; }
    }


    /// <summary>
    /// The payload is the page wrapper, so organizations are read through its BaseOrganize list.
    /// </summary>
    public class BasicBaseOrganizeListResponse : NetGatewayResponse<BasicBaseOrganizeListItem>
    {
        
    }


    public class BasicBaseOrganizeResponse : NetGatewayResponse<BasicBaseOrganizeItem>
    {
        
    }


    public class BasicBaseOrganizeResponses : NetGatewayResponses<BasicBaseOrganizeItem>
    {
        
    }
}
