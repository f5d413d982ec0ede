/*
 * Declares a flat user record and a response type whose payload is an array of such records. Every
 * member is a public auto-property of a nullable value type or string, so an absent value stays
 * null rather than becoming 0, false or DateTime.MinValue, and the class holds no logic. The
 * response class adds no members to NetGatewayResponse and only fixes its type argument to
 * ZtSyncBaseUserDeletedItem[].
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    /// <summary>
    /// Has the same members, with the same types, as ZtSyncBaseUserItem except ISCHECKBALANCE,
    /// which only that class declares; keep the two in step when adding a shared field.
    /// </summary>
    public class ZtSyncBaseUserDeletedItem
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
        public int? SCORE { get; set; }
        public int? FANS { get; set; }
        public string HOMEADDRESS { get; set; }
        /// <summary>
        /// ISSTAFF, ISVISIBLE and ISADMINISTRATOR are bool?, so a test must compare against true or
        /// false explicitly; when the value is null, both ISSTAFF == true and ISSTAFF == false are
        /// false.
        /// </summary>
        public bool? ISSTAFF { get; set; }
        public bool? ISVISIBLE { get; set; }
        public int? DELETIONSTATECODE { get; set; }
        public int? ENABLED { get; set; }
        public string AUDITSTATUS { get; set; }
        public int? SORTCODE { get; set; }
        public string DESCRIPTION { get; set; }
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
        /// <summary>
        /// MANAGERID is int? while ID is long?, so assigning an ID to it needs an explicit cast.
        /// </summary>
        public int? MANAGERID { get; set; }
        public string DEPARTMENTCODE { get; set; }
        public string MANAGERAUDITSTATUS { get; set; }
        public System.DateTime? MANAGERAUDITDATE { get; set; }
        public bool? ISADMINISTRATOR { get; set; }
    }


    public class ZtSyncBaseUserDeletedResponse : NetGatewayResponse<ZtSyncBaseUserDeletedItem[]>
    {
    }
}
