/*
 * Holds one transfer-center record. BasicBaseDrarelorTransferCenterResponse wraps these items
 * through the plural NetGatewayResponses base.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseDrarelorTransferCenterItem
    {
        public string TransferNo { get; set; }

        public string provname { get; set; }

        public string CenterName { get; set; }

        public string TransferName { get; set; }
        public string Remark { get; set; }

        /// <summary>
        /// CreateDate, like ModifiedOn below, is a nullable DateTime, so a record without it holds
        /// null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        public long? TransferId { get; set; }

        /// <summary>
        /// StartTime and EndTime are plain strings, as are OneDispDate and TwoDispDate, so no time
        /// format is checked or parsed here.
        /// </summary>
        public string StartTime { get; set; }

        public string EndTime { get; set; }

        public string CreateBy { get; set; }

        public long? CreateUserId { get; set; }

        public string ModifiedBy { get; set; }

        public long? ModifiedUserId { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// ProvinceId and CenterId are the numeric ids that sit alongside the provname and
        /// CenterName text.
        /// </summary>
        public long? ProvinceId { get; set; }

        public long? CenterId { get; set; }

        /// <summary>
        /// 有效性
        /// </summary>			
        public bool? Enabled { get; set; }

        public string OneDispDate { get; set; }

        public string TwoDispDate { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>			
        public int? DeletionStateCode { get; set; }
    }
    /// <summary>
    /// This response is typed on BasicBaseDrarelorTransferCenterItem above,
    /// so deserialising through it yields transfer-center items.
    /// </summary>
    public class BasicBaseDrarelorTransferCenterResponse : NetGatewayResponses<BasicBaseDrarelorTransferCenterItem>
    {
    }
}
