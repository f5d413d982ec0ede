/*
 * Declares the request that adds an organisation node under method "basic.organize.add", answered
 * with NetGatewayResponse. Five members carry Required. Code, IsInnerOrganize, ContainChildNodes
 * and WeightRatio are long?, so only null fails them and any number passes. Fullname, a string,
 * also fails when empty or whitespace-only. The other members, including ID, Parentid and the fee,
 * centre and address fields, carry no attribute and are strings, nullable numbers or a bool.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.organize.add";
        }



        /// <summary>
        /// ID is a string with no attribute, while Parentid is long?, so the two cannot be assigned
        /// to each other without conversion.
        /// </summary>
        public string ID { get; set; }

        [Required(ErrorMessage = "编号Code不能为空")]
        public long? Code { get; set; }

        [Required(ErrorMessage = "名称Fullname不能为空")]
        public string Fullname { get; set; }

        [Required(ErrorMessage = "内部网点标志IsInnerOrganize不能为空")]
        public long? IsInnerOrganize { get; set; }

        [Required(ErrorMessage = "包含子节点标记ContainChildNodes不能为空")]
        public long? ContainChildNodes { get; set; }

        [Required(ErrorMessage = "重量比WeightRatio不能为空")]
        public long? WeightRatio { get; set; }

        public long? Parentid { get; set; }

        public string ParentName { get; set; }

        public string ShortName { get; set; }

        public string CategoryCode { get; set; }

        /// <summary>
        /// Enabled is a plain bool, so an unset value is false rather than null.
        /// </summary>
        public bool Enabled { get; set; }

        public string DeletionStatCode { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string CompanyName { get; set; }

        public string CompanyID { get; set; }

        public string CompanyCode { get; set; }

        public string Area { get; set; }

        public string CostCenter { get; set; }

        public string FinancialCenter { get; set; }

        public string CostcenterID { get; set; }

        public string FinancialCenterID { get; set; }

        public string ProvinceID { get; set; }

        public string CityID { get; set; }

        public string DistrictID { get; set; }

        public string Street { get; set; }

        public string StreetID { get; set; }

        public string BillsubsiDy { get; set; }

        public string Sendfee { get; set; }

        public string LevelTwotransferFee { get; set; }

        public string BillbalanceSite { get; set; }

        public string Leveltwotransfercenter { get; set; }

        public string ProvinceSite { get; set; }

        public string Bigarea { get; set; }

        public string IscheckBalance { get; set; }

        /// <summary>
        /// ModifiedOn is a string, not a DateTime, so no date format is enforced by its type.
        /// </summary>
        public string ModifiedOn { get; set; }
    }
}
