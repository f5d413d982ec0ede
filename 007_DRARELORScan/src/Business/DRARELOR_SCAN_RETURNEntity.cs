/*
 * Holds one row of the DRARELOR_SCAN_RETURN table as a typed object. GetFrom copies each mapped
 * column out of an IDataRow into the matching property and returns the same instance as a
 * BaseEntity. It finds each column through the static Field name strings at the bottom.
 * FACT_WEIGHT has no column name string and GetFrom does not read it, so it only changes when code
 * sets it.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// DRARELOR_SCAN_RETURN实体类
    /// </summary>
    public class DRARELOR_SCAN_RETURNEntity : BaseEntity
    {
        public DRARELOR_SCAN_RETURNEntity()
        {
        }
        #region 属性
	    /// <summary>
	    /// String fields start as string.Empty, so a new entity reports empty text rather than null
	    /// until GetFrom or a caller sets them.
	    /// </summary>
	    private string scanSiteCode = string.Empty;
	    public string ScanSiteCode
        {
            get { return scanSiteCode; }
            set { scanSiteCode = value; }
        }
	    /// <summary>
	    /// There is no initializer, so until it is set this holds default(DateTime), the smallest
	    /// DateTime value.
	    /// </summary>
	    private DateTime scanDate;
	    public DateTime ScanDate
        {
            get { return scanDate; }
            set { scanDate = value; }
        }
	    private decimal scanSiteId;
	    public decimal ScanSiteId
        {
            get { return scanSiteId; }
            set { scanSiteId = value; }
        }
	    private string scanSite = string.Empty;
	    public string ScanSite
        {
            get { return scanSite; }
            set { scanSite = value; }
        }
	    private string scanManCode = string.Empty;
	    public string ScanManCode
        {
            get { return scanManCode; }
            set { scanManCode = value; }
        }
	    private string scanMan = string.Empty;
	    public string ScanMan
        {
            get { return scanMan; }
            set { scanMan = value; }
        }
	    private string billCode = string.Empty;
	    public string BillCode
        {
            get { return billCode; }
            set { billCode = value; }
        }
	    /// <summary>
	    /// GetFrom does not touch this field, so an entity loaded from a row keeps zero here unless
	    /// code assigns it afterwards.
	    /// </summary>
	    private decimal fact_weight = default(decimal);
	    public decimal FACT_WEIGHT
        {
            get { return fact_weight; }
            set { fact_weight = value; }
        }
        /// <summary>
        /// The setter is internal, so only code in this assembly can fill it; there is no
        /// initializer, so it stays null until GetFrom or other code sets it.
        /// </summary>
        public string ON_ERROR_INFO { get; internal set; }
        #endregion

		#region Method

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            // Each column is looked up by the name held in its static Field string, so renaming a
            // column means changing only that string.
            ScanSiteCode = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_RETURNEntity.FieldScanSiteCode]);
            ScanDate = BaseBusinessLogic.ConvertToDateTime(dr[DRARELOR_SCAN_RETURNEntity.FieldScanDate]);
            ScanSiteId = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_SCAN_RETURNEntity.FieldScanSiteId]);
            ScanSite = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_RETURNEntity.FieldScanSite]);
            ScanManCode = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_RETURNEntity.FieldScanManCode]);
            ScanMan = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_RETURNEntity.FieldScanMan]);
            BillCode = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_RETURNEntity.FieldBillCode]);
            ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_RETURNEntity.FieldON_ERROR_INFO]);

            // The filled instance itself is returned, not a new object, so the caller's entity and
            // the result are the same reference.
            return this;
        }
		#endregion

        #region 数据列名

        /// <summary>
        /// 表名。
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_RETURN";
        /// <summary>
        /// 数据列名。SCAN_SITE_CODE
        /// </summary>
        public static string FieldScanSiteCode = "SCAN_SITE_CODE";
        /// <summary>
        /// 数据列名。SCAN_DATE
        /// </summary>
        public static string FieldScanDate = "SCAN_DATE";
        /// <summary>
        /// 数据列名。SCAN_SITE_ID
        /// </summary>
        public static string FieldScanSiteId = "SCAN_SITE_ID";
        /// <summary>
        /// 数据列名。SCAN_SITE
        /// </summary>
        public static string FieldScanSite = "SCAN_SITE";
        /// <summary>
        /// 数据列名。SCAN_MAN_CODE
        /// </summary>
        public static string FieldScanManCode = "SCAN_MAN_CODE";
        /// <summary>
        /// 数据列名。SCAN_MAN
        /// </summary>
        public static string FieldScanMan = "SCAN_MAN";
        /// <summary>
        /// 数据列名。BILL_CODE
        /// </summary>
        public static string FieldBillCode = "BILL_CODE";
        /// <summary>
        /// 数据列名。ON_ERROR_INFO
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";
        #endregion
	}
}
