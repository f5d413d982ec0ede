/*
 * Declares a truck record with owner center, owner site and driver contact fields, and a response
 * type carrying an array of them.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDrarelorTruckItem
    {
        /// <summary>
        /// ID is long?, but CREATE_USER_ID is a string while MODIFIED_USER_ID is long?, so the two
        /// user IDs cannot be compared without converting one.
        /// </summary>
        public long? ID { get; set; }
        public string TRUCK_NAME { get; set; }
        public string TRUCK_BARCODE { get; set; }
        public string TRUCK_NUMBER { get; set; }
        public long? OWNER_CENTER_ID { get; set; }
        public string OWNER_CENTER { get; set; }
        public long? OWNER_SITE_ID { get; set; }
        public string OWNER_SITE { get; set; }
        /// <summary>
        /// TRUCK_BEGIN_DATE and TRUCK_END_DATE are separate DateTime? values; nothing here keeps
        /// the begin date before the end date.
        /// </summary>
        public System.DateTime? TRUCK_BEGIN_DATE { get; set; }
        public System.DateTime? TRUCK_END_DATE { get; set; }
        public int? TRUCK_TYPE { get; set; }
        /// <summary>
        /// 车箱标识
        /// </summary>
        public int? TEMP_MARKING { get; set; }
        /// <summary>
        /// 中心标识
        /// </summary>
        public int? CENTER_MARKING { get; set; }
        /// <summary>
        /// 空车载重
        /// </summary>
        public double? TARE_WEIGHT { get; set; }
        public int? ENABLED { get; set; }
        public string CREATE_BY { get; set; }
        public string CREATE_USER_ID { get; set; }
        public System.DateTime? CREATE_ON { get; set; }
        public long? MODIFIED_USER_ID { get; set; }
        public string MODIFIED_BY { get; set; }
        /// <summary>
        /// Unlike CREATE_ON and the other fields, MODIFIEDON has no underscore; keep the name as it
        /// stands, since any name-based mapping depends on it.
        /// </summary>
        public System.DateTime? MODIFIEDON { get; set; }
        public int? DELETION_STATE_CODE { get; set; }
        public string DRIVER { get; set; }
        public string PHONE { get; set; }
        public string ADDRESS { get; set; }
        public string IDENTITY_CARD { get; set; }
    }


    /// <summary>
    /// Adds no members; only fixes NetGatewayResponse's type argument to ZtSyncDrarelorTruckItem[].
    /// </summary>
    public class ZtSyncDrarelorTruckResponse : NetGatewayResponse<ZtSyncDrarelorTruckItem[]>
    {
    }
}
