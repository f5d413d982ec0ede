/*
 * Declares a flat user record and a response type carrying an array of them. Each property is a
 * nullable value type or string, so a field with no value stays null instead of 0, false or
 * DateTime.MinValue. ZtSyncBaseUserResponse adds nothing to NetGatewayResponse beyond fixing its
 * type argument to ZtSyncBaseUserItem[].
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncBaseUserItem
    {
        public long? ID { get; set; }
        public string CODE { get; set; }
        public string USERNAME { get; set; }
        public string REALNAME { get; set; }
        public string NICKNAME { get; set; }
        public string QUICKQUERY { get; set; }
        public long? COMPANYID { get; set; }
        public string COMPANYNAME { get; set; }
        public string SUBCOMPANYID { get; set; }
        public string SUBCOMPANYNAME { get; set; }
        public long? DEPARTMENTID { get; set; }
        public string DEPARTMENTNAME { get; set; }
        public string WORKGROUPID { get; set; }
        public string WORKGROUPNAME { get; set; }
        public string WORKCATEGORY { get; set; }
        public int? SECURITYLEVEL { get; set; }
        public string SIGNATURE { get; set; }
        public string DUTY { get; set; }
        public string TITLE { get; set; }
        public string GENDER { get; set; }
        public string BIRTHDAY { get; set; }
        public string LANG { get; set; }
        public string THEME { get; set; }
        /// <summary>
        /// SCORE and FANS are int?, so lifted arithmetic propagates null: with SCORE null, SCORE +
        /// 1 is null, not 1.
        /// </summary>
        public int? SCORE { get; set; }
        public int? FANS { get; set; }
        public string HOMEADDRESS { get; set; }
        public bool? ISSTAFF { get; set; }
        public bool? ISVISIBLE { get; set; }
        public int? DELETIONSTATECODE { get; set; }
        public int? ENABLED { get; set; }
        public string AUDITSTATUS { get; set; }
        public int? SORTCODE { get; set; }
        public string DESCRIPTION { get; set; }
        /// <summary>
        /// CREATEON and MODIFIEDON are DateTime? rather than DateTimeOffset?, so no UTC offset
        /// travels with the value.
        /// </summary>
        public System.DateTime? CREATEON { get; set; }
        public long? CREATEUSERID { get; set; }
        public string CREATEBY { get; set; }
        public System.DateTime? MODIFIEDON { get; set; }
        public long? MODIFIEDUSERID { get; set; }
        public string MODIFIEDBY { get; set; }
        public string SUBDEPARTMENTID { get; set; }
        public string SUBDEPARTMENTNAME { get; set; }
        public string PROVINCE { get; set; }
        public string CITY { get; set; }
        public string DISTRICT { get; set; }
        public string USERFROM { get; set; }
        public string SIMPLESPELLING { get; set; }
        public string IDCARD { get; set; }
        public int? MANAGERID { get; set; }
        public string DEPARTMENTCODE { get; set; }
        public string MANAGERAUDITSTATUS { get; set; }
        public System.DateTime? MANAGERAUDITDATE { get; set; }
        public bool? ISADMINISTRATOR { get; set; }
        /// <summary>
        /// Only this class declares ISCHECKBALANCE; ZtSyncBaseUserDeletedItem otherwise has the
        /// same members with the same types, so copying into that class drops this field.
        /// </summary>
        public bool? ISCHECKBALANCE { get; set; }
    }


    public class ZtSyncBaseUserResponse : NetGatewayResponse<ZtSyncBaseUserItem[]>
    {
    }
}
