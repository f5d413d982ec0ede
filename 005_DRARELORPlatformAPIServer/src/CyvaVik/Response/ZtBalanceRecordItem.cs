/*
 * Flat data shape for one balance record inside a ZtBalanceRecordListResponseItem page, with
 * paired pay-side and receive-side province, site and city fields.
 */
using System;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtBalanceRecordItem
    {
        public string BalanceNo { get; set; }
        public string BalanceCode { get; set; }
        public System.Int64 BalaTypeID { get; set; }
        public string BalanceType { get; set; }
        public System.Int64 PayProvID { get; set; }
        public System.Int64 PaySiteID { get; set; }
        public string PaySiteCode { get; set; }
        public string PaySiteName { get; set; }
        public System.Int64 RecProvID { get; set; }
        public System.Int64 RecSiteID { get; set; }
        public string RecSiteCode { get; set; }
        public string RecSiteName { get; set; }
        public decimal BalanceMoney { get; set; }
        /// <summary>
        /// The nullable members are these three amounts plus BalanceDate, BlBalaType and the two
        /// city IDs, so a missing value among them stays null instead of becoming 0.
        /// </summary>
        public decimal? RecFee { get; set; }
        public decimal? PayFee { get; set; }
        public decimal? ExtMoney { get; set; }
        public int OperaType { get; set; }
        public string SourceType { get; set; }
        /// <summary>
        /// The non-nullable dates read DateTime.MinValue on a new instance until they are assigned.
        /// </summary>
        public DateTime OrginalDate { get; set; }
        public int BlCalc { get; set; }
        public System.DateTime CalcDate { get; set; }
        public BalanceRecordBlBalanceEnum BlBalance { get; set; }
        public System.DateTime? BalanceDate { get; set; }
        public int ModelNo { get; set; }
        public System.DateTime CreateDate { get; set; }
        public int ModTypeNo { get; set; }
        public System.Int64? PayCityID { get; set; }
        public System.Int64? RecCityID { get; set; }
        public string Remark { get; set; }
        public int? BlBalaType { get; set; }
        public System.Int32 BlMess { get; set; }
        /// <summary>
        /// ID is a string here, while the other ID fields in this class are Int64 or Int64?.
        /// </summary>
        public string ID { get; set; }
        public long LineNum { get; set; }
        public string SourceSite { get; set; }
        public string SourceMan { get; set; }
        public string SourceCode { get; set; }
        public long IsSum { get; set; }
        public string UniCode { get; set; }
        /// <summary>
        /// Held as an Int32 next to the nullable BalanceDate; nothing in this class keeps the two
        /// in step.
        /// </summary>
        public Int32 BalanceDateExt { get; set; }
    }
}
