/*
 * Describes the payload for basic.organize.update: the organization ID, the modifying user and a
 * flat set of optional organization fields, with NetGatewayResponse as the base type's response
 * argument. It mirrors the batch add request's fields but drops FullName, CreateOn and
 * CreateUserId, adds ModifiedOn, ModifiedUserID and IP, and validates only ID and ModifiedUserID.
 * Every value-type field is nullable, so an unset field stays null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.organize.update";
        }

        /// <summary>
        /// Required rejects only a null ID; with no Range, 0 passes.
        /// </summary>
        [Required(ErrorMessage = "网点Id不能为空")]
        public long? ID { get; set; }

        public long? ParentID { get; set; }

        /// <summary>
        /// Code has no Required here, unlike in the add request, so it may be left null.
        /// </summary>
        public string Code { get; set; }

        public string ShortName { get; set; }

        public string CategoryCode { get; set; }

        public long? Layer { get; set; }

        public string OuterPhone { get; set; }

        public string InnerPhone { get; set; }

        public string Fax { get; set; }

        public string PostalCode { get; set; }

        public string Address { get; set; }

        public string Web { get; set; }

        public string Bank { get; set; }

        public string BankAccount { get; set; }

        public int? DeletionStateCode { get; set; }

        public bool? Enabled { get; set; }

        public long? SortCode { get; set; }

        public string Description { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Both checks are needed: Required rejects null, and Range, which treats null as valid,
        /// rejects 0 and negatives, so a value of 0 passes Required but fails Range.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? ModifiedUserID { get; set; }

        public string ParentName { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string CompanyName { get; set; }

        public string Area { get; set; }

        public string CostCenter { get; set; }

        public string JoiningMethods { get; set; }

        public int? ContainChildNodes { get; set; }

        public string QuickQuery { get; set; }

        public string SimpleSpelling { get; set; }

        public string StandardName { get; set; }

        public string StandardCode { get; set; }

        /// <summary>
        /// Keeps the Id casing of the add request, while ProvinceID, CityID, DistrictID, StreetID
        /// and the other id fields here use ID.
        /// </summary>
        public long? CompanyId { get; set; }

        public string CompanyCode { get; set; }

        public string FinancialCenter { get; set; }

        public string Longitude { get; set; }

        public string Latitude { get; set; }

        /// <summary>
        /// The add request names these ProvinceId, CityId and Districtid, so a case-sensitive
        /// name-based copy between the two types would not match them.
        /// </summary>
        public long? ProvinceID { get; set; }

        public long? CityID { get; set; }

        public long? DistrictID { get; set; }

        public string Street { get; set; }

        public long? StreetID { get; set; }

        public long? Sendair { get; set; }

        public long? CalculateComeFee { get; set; }

        public long? CalculateReceiveFee { get; set; }

        public string StatisticalName { get; set; }

        public decimal? BillSubsidy { get; set; }

        public decimal? SendFee { get; set; }

        public decimal? LevelTwoTransferFee { get; set; }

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

        public long? WeightRatio { get; set; }

        public long? CostCenterID { get; set; }

        public long? FinancialCenterID { get; set; }

        public long? ManageID { get; set; }

        public string ManageName { get; set; }

        public long? IsCheckBalance { get; set; }

        /// <summary>
        /// This field is not required here, unlike in the add request, and it is an int? while the
        /// list request uses a bool?.
        /// </summary>
        public int? IsInnerOrganize { get; set; }

        /// <summary>
        /// Optional, and no attribute checks its format.
        /// </summary>
        public string IP { get; set; }
    }
}
