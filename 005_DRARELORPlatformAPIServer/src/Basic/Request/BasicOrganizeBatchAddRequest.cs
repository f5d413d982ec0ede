/*
 * Describes the payload for the basic.organize.batchadd call: a flat set of organization fields,
 * with NetGatewayResponse as the base type's response argument. Validation comes only from the
 * DataAnnotations attributes on Code, FullName, ContainChildNodes, WeightRatio and
 * IsInnerOrganize; the class holds no logic beyond its API name. Every value-type property is
 * nullable, so an unset field stays null and can be told apart from an explicit 0 or false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeBatchAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Returns a fixed name, and each request class in this set returns a different one; it is
        /// the only member here that is not a data property.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.organize.batchadd";
        }

        /// <summary>
        /// Carries no validation attribute, so it may be left null on an add.
        /// </summary>
        public long? Id { get; set; }

        public long? ParentId { get; set; }

        /// <summary>
        /// Required on a string rejects null, empty and whitespace-only values by default.
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string Code { get; set; }

        public string ShortName { get; set; }

        [Required(ErrorMessage = "名称不能为空")]
        public string FullName { get; set; }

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

        public DateTime? CreateOn { get; set; }

        public long? CreateUserId { get; set; }

        public string ParentName { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string CompanyName { get; set; }

        public string Area { get; set; }

        public string CostCenter { get; set; }

        public string JoiningMethods { get; set; }

        /// <summary>
        /// Required on a nullable int only rejects null; with no Range, any number, including 0 or
        /// a negative, passes.
        /// </summary>
        [Required(ErrorMessage = "是否包含下属节点不能为空")]
        public int? ContainChildNodes { get; set; }

        public string QuickQuery { get; set; }

        public string SimpleSpelling { get; set; }

        public string StandardName { get; set; }

        public string StandardCode { get; set; }

        public long? CompanyId { get; set; }

        public string CompanyCode { get; set; }

        public string FinancialCenter { get; set; }

        public string Longitude { get; set; }

        public string Latitude { get; set; }

        public long? ProvinceId { get; set; }

        public long? CityId { get; set; }

        /// <summary>
        /// Spelled Districtid, unlike the other Id suffixes; a case-sensitive name-based mapping
        /// must use it exactly as written.
        /// </summary>
        public long? Districtid { get; set; }

        public string Street { get; set; }

        public long? StreetId { get; set; }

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

        /// <summary>
        /// Same null-only check as ContainChildNodes, so a WeightRatio of 0 passes.
        /// </summary>
        [Required(ErrorMessage = "体积重比率不能为空")]
        public long? WeightRatio { get; set; }

        public long? CostCenterId { get; set; }

        public long? FinancialCenterId { get; set; }

        public long? ManageId { get; set; }

        public string ManageName { get; set; }

        public long? IsCheckBalance { get; set; }

        /// <summary>
        /// The {0} placeholder is filled with the member's display name, which is the property name
        /// IsInnerOrganize because no Display attribute is set.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public int? IsInnerOrganize { get; set; }
    }
}
