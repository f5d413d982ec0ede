using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Map audit record for a site.
    /// </summary>
    public class BasicBaseOrganizeGisAuditItem
    {
        public Nullable<long> ID { get; set; }
        public Nullable<DateTime> CreateOn { get; set; }
        public string CreateUserId { get; set; }
        public string CreateBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public string ModifiedUserId { get; set; }
        public string ModifiedBy { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public string Longitude { get; set; }


        /// <summary>
        /// 纬度
        /// </summary>
        public string Latitude { get; set; }

        /// <summary>
        /// 业务联系电话
        /// </summary>
        public string BusinessPhone { get; set; }

        /// <summary>
        /// 地址说明
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 是否可以接单
        /// </summary>
        public Nullable<bool> IsReceive { get; set; }

        /// <summary>
        /// 是否可以派送
        /// </summary>
        public Nullable<bool> IsDispatch { get; set; }

        /// <summary>
        /// 审核状态(0=未审核，1=审核通过，-1=审核不通过)
        /// </summary>
        public Nullable<int> AuditStatus { get; set; }

        /// <summary>
        /// 省份id
        /// </summary>
        public Nullable<long> ProvinceId { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 市id
        /// </summary>
        public Nullable<long> CityId { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 区(县）id
        /// </summary>
        public Nullable<long> DistrictId { get; set; }

        /// <summary>
        /// 区(县）
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 网点编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 网点全称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 审核说明
        /// </summary>
        public string AuditIdea { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string OuterPhone { get; set; }
        /// <summary>
        /// The second coordinate pair is also held as strings, beside the main Longitude and
        /// Latitude.
        /// </summary>
        public string GaodeLongitude { get; set; }
        public string GaodeLatitude { get; set; }
        public string BaiduName { get; set; }
        public string GaodeName { get; set; }
    }
    /// <summary>
    /// Only a list wrapper exists for audit records.
    /// </summary>
    public class BasicBaseOrganizeGisAuditResponses : NetGatewayResponses<BasicBaseOrganizeGisAuditItem>
    {
    }
}
