using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Request for the service name "basic.area.add". Only Code and FullName carry [Required], and
    /// no Range rules apply, so every other member may be sent as null.
    /// </summary>
    public class BasicAreaAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// The returned string selects the remote operation, so changing it points the request at a
        /// different service name.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.area.add";
        }
        /// <summary>
        /// ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// ParentID
        /// </summary>
        public long? ParentID { get; set; }

        /// <summary>
        /// 地区编号
        /// </summary>
        [Required(ErrorMessage = "编号不能为空")]
        public string Code { get; set; }

        /// <summary>
        /// 全名
        /// </summary>
        [Required(ErrorMessage = "全名不能为空")]
        public string FullName { get; set; }

        /// <summary>
        /// DeletionStateCode
        /// </summary>
        public int? DeletionStateCode { get; set; }

        /// <summary>
        /// SortCode
        /// </summary>
        public long? SortCode { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// CreateOn
        /// </summary>
        public DateTime? CreateOn { get; set; }

        /// <summary>
        /// CreateUserID
        /// </summary>
        public long? CreateUserID { get; set; }

        /// <summary>
        /// CreateBy
        /// </summary>
        public string CreateBy { get; set; }

        /// <summary>
        /// Province
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// City
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// District
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// Enabled
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Allowedit
        /// </summary>
        public long? AllowEdit { get; set; }

        /// <summary>
        /// Allowdelete
        /// </summary>
        public long? AllowDelete { get; set; }

        /// <summary>
        /// Ispublic
        /// </summary>
        public long? IsPublic { get; set; }

        /// <summary>
        /// Longitude
        /// </summary>
        public string Longitude { get; set; }

        /// <summary>
        /// Latitude
        /// </summary>
        public string Latitude { get; set; }

        /// <summary>
        /// Postalcode
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// Quickquery
        /// </summary>
        public string QuickQuery { get; set; }

        /// <summary>
        /// Simplespelling
        /// </summary>
        public string SimpleSpelling { get; set; }

        /// <summary>
        /// Shortname
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// Layer
        /// </summary>
        public long? Layer { get; set; }

        /// <summary>
        /// Networkorders
        /// </summary>
        public long? NetworkOrders { get; set; }

        /// <summary>
        /// Managecompanyid
        /// </summary>
        public long? ManageCompanyID { get; set; }

        /// <summary>
        /// Allowtopay
        /// </summary>
        public long? AllowTopay { get; set; }

        /// <summary>
        /// Maxtopayment
        /// </summary>
        public long? MaxTopayment { get; set; }

        /// <summary>
        /// Allowgoodspay
        /// </summary>
        public long? AllowGoodspay { get; set; }

        /// <summary>
        /// Maxgoodspayment
        /// </summary>
        public long? MaxGoodspayment { get; set; }

        /// <summary>
        /// Whole
        /// </summary>
        public long? Whole { get; set; }

        /// <summary>
        /// Receive
        /// </summary>
        public long? Receive { get; set; }

        /// <summary>
        /// Send
        /// </summary>
        public long? Send { get; set; }

        /// <summary>
        /// Mark
        /// </summary>
        public string Mark { get; set; }

        /// <summary>
        /// Outofrange
        /// </summary>
        public long? OutOfRange { get; set; }

        /// <summary>
        /// Managecompany
        /// </summary>
        public string ManageCompany { get; set; }

        /// <summary>
        /// Managecompanycode
        /// </summary>
        public string ManageCompanyCode { get; set; }

        /// <summary>
        /// Opening
        /// </summary>
        public long? Opening { get; set; }

        /// <summary>
        /// Printmark
        /// </summary>
        public string Printmark { get; set; }

        /// <summary>
        /// Delayday
        /// </summary>
        public long? Delayday { get; set; }

        /// <summary>
        /// Statistics
        /// </summary>
        public long? Statistics { get; set; }

        /// <summary>
        /// SourceType
        /// </summary>
        public int? SourceType { get; set; }
    }
}
