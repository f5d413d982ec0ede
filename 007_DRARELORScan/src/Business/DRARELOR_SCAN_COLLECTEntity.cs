/*
 * Holds one row of the DRARELOR_SCAN_COLLECT table as string properties and fills them from a data
 * row. Each public static Field string names a column. GetFrom first calls GetFromExpand for
 * extended properties, then reads each named column through BaseBusinessLogic.ConvertToString into
 * the matching property, and returns the same instance. Every backing field starts as
 * string.Empty, so a newly built entity holds empty strings. ON_ERROR_INFO is the exception: it is
 * an auto-property with an internal setter, so it stays null until GetFrom or code in the same
 * assembly sets it. The class is marked Serializable, and its TableName hides the one declared on
 * BaseEntity.
 */
using System;
using DotNet.Model;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.Scan.Business
{
	/// <summary>
	/// DRARELOR_SCAN_COLLECTEntity
	/// </summary>
	[Serializable]
	public class DRARELOR_SCAN_COLLECTEntity : BaseEntity
	{
        /// <summary>
        /// The constructor does nothing itself, because all defaults come from the field
        /// initializers, which run before this body.
        /// </summary>
        public DRARELOR_SCAN_COLLECTEntity()
		{
			
		}

        /// <summary>
        /// The new modifier hides BaseEntity's TableName, so code reading TableName through the
        /// BaseEntity type gets the base value, not "DRARELOR_SCAN_COLLECT".
        /// </summary>
        public static new string TableName = "DRARELOR_SCAN_COLLECT";
        /// <summary>
        /// These column names are static and not readonly, so assigning one changes the column
        /// GetFrom reads for every instance from then on.
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
        public static string FieldSCAN_TYPE = "SCAN_TYPE";
        public static string FieldSCAN_TYPE_NAME = "SCAN_TYPE_NAME";
        public static string FieldRECEIVE_MAN_ID = "RECEIVE_MAN_ID";
        public static string FieldRECEIVE_MAN = "RECEIVE_MAN";
        public static string FieldRECEIVE_MAN_NAME = "RECEIVE_MAN_NAME";
        public static string FieldDISP_MAN_ID = "DISP_MAN_ID";
        public static string FieldDISP_MAN = "DISP_MAN";
        public static string FieldDISP_MAN_NAME = "DISP_MAN_NAME";
        /// <summary>
        /// SCAN_DATE is read into a string property, so no date parsing happens in this class and
        /// the value keeps whatever text ConvertToString produces.
        /// </summary>
        public static string FieldSCAN_DATE = "SCAN_DATE";
        public static string FieldGOODS_TYPE = "GOODS_TYPE";
        public static string FieldGOODS_TYPE_NAME = "GOODS_TYPE_NAME";
        public static string FieldFAST_TYPE = "FAST_TYPE";
        public static string FieldFAST_TYPE_NAME = "FAST_TYPE_NAME";
        public static string FieldSCAN_MAN_ID = "SCAN_MAN_ID";
        public static string FieldSCAN_MAN = "SCAN_MAN";
        public static string FieldSCAN_MAN_NAME = "SCAN_MAN_NAME";
        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
        public static string FieldSCAN_SITE = "SCAN_SITE";
        public static string FieldSCAN_SITE_NAME = "SCAN_SITE_NAME";
        public static string FieldLAST_SITE_ID = "LAST_SITE_ID";
        public static string FieldLAST_SITE = "LAST_SITE";
        public static string FieldLAST_SITE_NAME = "LAST_SITE_NAME";
        public static string FieldNEXT_SITE_ID = "NEXT_SITE_ID";
        public static string FieldNEXT_SITE = "NEXT_SITE";
        public static string FieldNEXT_SITE_NAME = "NEXT_SITE_NAME";
        public static string FieldCLASS = "CLASS";
        public static string FieldCLASS_NAME = "CLASS_NAME";
        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
        public static string FieldOWNER_BILL_CODE = "OWNER_BILL_CODE";
        /// <summary>
        /// ON_ERROR_INFO has a column name like the others, and GetFrom fills it, but its property
        /// has no string.Empty default.
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";

        /// <summary>
        /// Starting from string.Empty means an entity never filled by GetFrom returns "" rather
        /// than null for this property.
        /// </summary>
        private string bILL_CODE = string.Empty;
        /// <summary>
		/// 单号
		/// </summary>
		/// <returns></returns>
		public string BILL_CODE
		{
            // The getter returns the stored value unchanged, and the setter stores any value
            // without a check, so assigning null replaces the empty default with null.
            get { return bILL_CODE; }
            set { bILL_CODE = value; }
		}
        private string sCAN_TYPE = string.Empty;
        /// <summary>
		/// 扫描类型
		/// </summary>
		/// <returns></returns>
		public string SCAN_TYPE
		{
            get { return sCAN_TYPE; }
            set { sCAN_TYPE = value; }
		}
        private string sCAN_TYPE_NAME = string.Empty;
        /// <summary>
		/// 扫描类型名称
		/// </summary>
		/// <returns></returns>
		public string SCAN_TYPE_NAME
		{
            get { return sCAN_TYPE_NAME; }
            set { sCAN_TYPE_NAME = value; }
		}
        private string rECEIVE_MAN_ID = string.Empty;
        /// <summary>
		/// 收件人ID
		/// </summary>
		/// <returns></returns>
		public string RECEIVE_MAN_ID
		{
            get { return rECEIVE_MAN_ID; }
            set { rECEIVE_MAN_ID = value; }
		}
        private string rECEIVE_MAN = string.Empty;
        /// <summary>
		/// 收件人
		/// </summary>
		/// <returns></returns>
		public string RECEIVE_MAN
		{
            get { return rECEIVE_MAN; }
            set { rECEIVE_MAN = value; }
		}
        private string rECEIVE_MAN_NAME = string.Empty;
        /// <summary>
		/// 收件人名称
		/// </summary>
		/// <returns></returns>
		public string RECEIVE_MAN_NAME
		{
            get { return rECEIVE_MAN_NAME; }
            set { rECEIVE_MAN_NAME = value; }
		}
        private string dISP_MAN_ID = string.Empty;
        /// <summary>
		/// 发件人ID
		/// </summary>
		/// <returns></returns>
		public string DISP_MAN_ID
		{
            get { return dISP_MAN_ID; }
            set { dISP_MAN_ID = value; }
		}
        private string dISP_MAN = string.Empty;
        /// <summary>
		/// 发件人
		/// </summary>
		/// <returns></returns>
		public string DISP_MAN
		{
            get { return dISP_MAN; }
            set { dISP_MAN = value; }
		}
        private string dISP_MAN_NAME = string.Empty;
        /// <summary>
		/// 发件人名称
		/// </summary>
		/// <returns></returns>
		public string DISP_MAN_NAME
		{
            get { return dISP_MAN_NAME; }
            set { dISP_MAN_NAME = value; }
		}
        private string sCAN_DATE = string.Empty;
        /// <summary>
		/// 扫描时间
		/// </summary>
		/// <returns></returns>
		public string SCAN_DATE
		{
            // The scan time is kept as text, so callers that need a DateTime must parse it
            // themselves.
            get { return sCAN_DATE; }
            set { sCAN_DATE = value; }
		}
        private string gOODS_TYPE = string.Empty;
        /// <summary>
		/// 物品类型
		/// </summary>
		/// <returns></returns>
		public string GOODS_TYPE
		{
            get { return gOODS_TYPE; }
            set { gOODS_TYPE = value; }
		}
        private string gOODS_TYPE_NAME = string.Empty;
        /// <summary>
		/// 物品类型名称
		/// </summary>
		/// <returns></returns>
		public string GOODS_TYPE_NAME
		{
            get { return gOODS_TYPE_NAME; }
            set { gOODS_TYPE_NAME = value; }
		}
        private string fAST_TYPE = string.Empty;
        /// <summary>
		/// 快递类型ID
		/// </summary>
		/// <returns></returns>
		public string FAST_TYPE
		{
            get { return fAST_TYPE; }
            set { fAST_TYPE = value; }
		}
        private string fAST_TYPE_NAME = string.Empty;
        /// <summary>
		/// 快递类型名称
		/// </summary>
		/// <returns></returns>
		public string FAST_TYPE_NAME
		{
            get { return fAST_TYPE_NAME; }
            set { fAST_TYPE_NAME = value; }
		}
        private string sCAN_MAN_ID = string.Empty;
        /// <summary>
		/// 扫描人
		/// </summary>
		/// <returns></returns>
		public string SCAN_MAN_ID
		{
            // SCAN_MAN_ID, SCAN_MAN and SCAN_MAN_NAME are three separate columns, and each is
            // filled on its own in GetFrom.
            get { return sCAN_MAN_ID; }
            set { sCAN_MAN_ID = value; }
		}
        private string sCAN_MAN = string.Empty;
        /// <summary>
		/// 扫描人
		/// </summary>
		/// <returns></returns>
		public string SCAN_MAN
		{
            get { return sCAN_MAN; }
            set { sCAN_MAN = value; }
		}
        private string sCAN_MAN_NAME = string.Empty;
        /// <summary>
		/// 扫描人名称
		/// </summary>
		/// <returns></returns>
		public string SCAN_MAN_NAME
		{
            get { return sCAN_MAN_NAME; }
            set { sCAN_MAN_NAME = value; }
		}
        private string sCAN_SITE_ID = string.Empty;
        /// <summary>
		/// 扫描网点ID
		/// </summary>
		/// <returns></returns>
		public string SCAN_SITE_ID
		{
            get { return sCAN_SITE_ID; }
            set { sCAN_SITE_ID = value; }
		}
        private string sCAN_SITE = string.Empty;
        /// <summary>
		/// 扫描网点
		/// </summary>
		/// <returns></returns>
		public string SCAN_SITE
		{
            get { return sCAN_SITE; }
            set { sCAN_SITE = value; }
		}
        private string sCAN_SITE_NAME = string.Empty;
        /// <summary>
		/// 扫描网点Name
		/// </summary>
		/// <returns></returns>
		public string SCAN_SITE_NAME
		{
            get { return sCAN_SITE_NAME; }
            set { sCAN_SITE_NAME = value; }
		}
        private string lAST_SITE_ID = string.Empty;
        /// <summary>
		/// 上一站ID
		/// </summary>
		/// <returns></returns>
		public string LAST_SITE_ID
		{
            // LAST_SITE_ID, LAST_SITE and LAST_SITE_NAME follow the same three-column ID, code and
            // name pattern as the scan and next-site fields.
            get { return lAST_SITE_ID; }
            set { lAST_SITE_ID = value; }
		}
        private string lAST_SITE = string.Empty;
        /// <summary>
		/// 上一站
		/// </summary>
		/// <returns></returns>
		public string LAST_SITE
		{
            get { return lAST_SITE; }
            set { lAST_SITE = value; }
		}
        private string lAST_SITE_NAME = string.Empty;
        /// <summary>
		/// 上一站名称
		/// </summary>
		/// <returns></returns>
		public string LAST_SITE_NAME
		{
            get { return lAST_SITE_NAME; }
            set { lAST_SITE_NAME = value; }
		}
        private string nEXT_SITE_ID = string.Empty;
        /// <summary>
		/// 下一站ID
		/// </summary>
		/// <returns></returns>
		public string NEXT_SITE_ID
		{
            get { return nEXT_SITE_ID; }
            set { nEXT_SITE_ID = value; }
		}
        private string nEXT_SITE = string.Empty;
        /// <summary>
		/// 下一站
		/// </summary>
		/// <returns></returns>
		public string NEXT_SITE
		{
            get { return nEXT_SITE; }
            set { nEXT_SITE = value; }
		}
        private string nEXT_SITE_NAME = string.Empty;
        /// <summary>
		/// 下一站名称
		/// </summary>
		/// <returns></returns>
		public string NEXT_SITE_NAME
		{
            get { return nEXT_SITE_NAME; }
            set { nEXT_SITE_NAME = value; }
		}
        private string cLASS = string.Empty;
        /// <summary>
		/// 操作快件的类别
		/// </summary>
		/// <returns></returns>
		public string CLASS
		{
            get { return cLASS; }
            set { cLASS = value; }
		}
        private string cLASS_NAME = string.Empty;
        /// <summary>
		/// 操作快件类别名称
		/// </summary>
		/// <returns></returns>
		public string CLASS_NAME
		{
            get { return cLASS_NAME; }
            set { cLASS_NAME = value; }
		}
        private string oWNER_BAG_NO = string.Empty;
        /// <summary>
		/// 大包号
		/// </summary>
		/// <returns></returns>
		public string OWNER_BAG_NO
		{
            // This is an ordinary read-write string, so its empty default survives until GetFrom
            // runs or a caller sets it.
            get { return oWNER_BAG_NO; }
            set { oWNER_BAG_NO = value; }
		}
        private string oWNER_BILL_CODE = string.Empty;
        /// <summary>
		/// 大件号
		/// </summary>
		/// <returns></returns>
		public string OWNER_BILL_CODE
		{
            get { return oWNER_BILL_CODE; }
            set { oWNER_BILL_CODE = value; }
		}

        /// <summary>
        /// The internal setter lets code outside this assembly read the value but not assign it.
        /// Until it is set, the value is null rather than string.Empty.
        /// </summary>
        public string ON_ERROR_INFO { get; internal set; }

        /// <summary>
		/// 得到类型
		/// </summary>
		/// <param name="dr">实体数据行</param>
		/// <returns>实体</returns>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
			//扩展属性
			GetFromExpand(dr);
			// Each property is read by the column name held in its Field constant, so renaming a
			// constant changes which row column feeds that property.
			this.BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			this.SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
			this.SCAN_TYPE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE_NAME]);
			this.RECEIVE_MAN_ID = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_MAN_ID]);
			this.RECEIVE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_MAN]);
			this.RECEIVE_MAN_NAME = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_MAN_NAME]);
			this.DISP_MAN_ID = BaseBusinessLogic.ConvertToString(dr[FieldDISP_MAN_ID]);
			this.DISP_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISP_MAN]);
			this.DISP_MAN_NAME = BaseBusinessLogic.ConvertToString(dr[FieldDISP_MAN_NAME]);
			// ConvertToString turns the row's scan-date cell into text, and nothing in this class
			// checks or reformats it.
			this.SCAN_DATE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_DATE]);
			this.GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
			this.GOODS_TYPE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_NAME]);
			this.FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
			this.FAST_TYPE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_NAME]);
			this.SCAN_MAN_ID = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_ID]);
			this.SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
			this.SCAN_MAN_NAME = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_NAME]);
			this.SCAN_SITE_ID = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_ID]);
			this.SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
			this.SCAN_SITE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_NAME]);
			this.LAST_SITE_ID = BaseBusinessLogic.ConvertToString(dr[FieldLAST_SITE_ID]);
			this.LAST_SITE = BaseBusinessLogic.ConvertToString(dr[FieldLAST_SITE]);
			this.LAST_SITE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldLAST_SITE_NAME]);
			this.NEXT_SITE_ID = BaseBusinessLogic.ConvertToString(dr[FieldNEXT_SITE_ID]);
			this.NEXT_SITE = BaseBusinessLogic.ConvertToString(dr[FieldNEXT_SITE]);
			this.NEXT_SITE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldNEXT_SITE_NAME]);
			this.CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
			this.CLASS_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_NAME]);
			this.OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
            // OWNER_BILL_CODE is read from its own column, separate from BILL_CODE and
            // OWNER_BAG_NO.
            this.OWNER_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BILL_CODE]);
            // This assignment is inside the entity's own class, so the internal setter allows it,
            // and the value comes from the ON_ERROR_INFO column.
            this.ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            // The method returns the same instance it has just filled, typed as BaseEntity, so
            // callers cast it back to DRARELOR_SCAN_COLLECTEntity if they need the specific type.
            return this;
		}
	}
}
