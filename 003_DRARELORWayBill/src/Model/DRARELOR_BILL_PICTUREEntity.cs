using System;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;

namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// DRARELOR_BILL_PICTURE:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class DRARELOR_BILL_PICTUREEntity:BaseEntity
	{
		private string id;
		private string billCode;
		private string recordMan;
		private string recordSite;
		/// <summary>
		/// Kept as decimal to match the numeric column type read in GetFrom.
		/// </summary>
		private decimal recordSiteId;
		private string recordSiteCode;
		private string recordManCode;
		private DateTime scanDate;
		private string picturePath;
		private string dataState;
		private decimal dataStateCode;

        #region 字段名、字段标题定义
        /// <summary>
        /// 数据库表名
        /// </summary>
        public static string TableName = "DRARELOR_BILL_PICTURE";
        /// <summary>
        /// ID
        /// </summary>
        public static string FieldID="ID";
        /// <summary>
        /// 面单号码
        /// </summary>
        public static string FieldBILL_CODE="BILL_CODE";
        /// <summary>
        /// 录入人
        /// </summary>
        public static string FieldRECORD_MAN="RECORD_MAN";
        /// <summary>
        /// 录入部门
        /// </summary>
        public static string FieldRECORD_SITE="RECORD_SITE";
        /// <summary>
        /// 录入部门ID
        /// </summary>
        public static string FieldRECORD_SITE_ID="RECORD_SITE_ID";
        /// <summary>
        /// 录入部门编码
        /// </summary>
        public static string FieldRECORD_SITE_CODE="RECORD_SITE_CODE";
        /// <summary>
        /// 录入人编号
        /// </summary>
        public static string FieldRECORD_MAN_CODE="RECORD_MAN_CODE";
        /// <summary>
        /// 扫描时间
        /// </summary>
        public static string FieldSCAN_DATE="SCAN_DATE";
        /// <summary>
        /// 照片路径
        /// </summary>
        public static string FieldPICTURE_PATH="PICTURE_PATH";
        /// <summary>
        /// 数据状态
        /// </summary>
        public static string FieldDATA_STATE="DATA_STATE";
        /// <summary>
        /// 数据状态编码
        /// </summary>
        public static string FieldDATA_STATE_CODE="DATA_STATE_CODE";
        #endregion

        #region 属性定义
        /// <summary>
		/// ID
        /// </summary>
		public string ID
		{
			get {return id;}
			set {id=value;}
		}
		/// <summary>
		/// 面单号码
        /// </summary>
		public string BILL_CODE
		{
			get {return billCode;}
			set {billCode=value;}
		}
		/// <summary>
		/// 录入人
        /// </summary>
		public string RECORD_MAN
		{
			get {return recordMan;}
			set {recordMan=value;}
		}
		/// <summary>
		/// 录入部门
        /// </summary>
		public string RECORD_SITE
		{
			get {return recordSite;}
			set {recordSite=value;}
		}
		/// <summary>
		/// 录入部门ID
        /// </summary>
		public decimal RECORD_SITE_ID
		{
			get {return recordSiteId;}
			set {recordSiteId=value;}
		}
		/// <summary>
		/// 录入部门编码
        /// </summary>
		public string RECORD_SITE_CODE
		{
			get {return recordSiteCode;}
			set {recordSiteCode=value;}
		}
		/// <summary>
		/// 录入人编号
        /// </summary>
		public string RECORD_MAN_CODE
		{
			get {return recordManCode;}
			set {recordManCode=value;}
		}
		/// <summary>
		/// 扫描时间
        /// </summary>
		public DateTime SCAN_DATE
		{
			get {return scanDate;}
			set {scanDate=value;}
		}
		/// <summary>
		/// 照片路径
        /// </summary>
		public string PICTURE_PATH
		{
			get {return picturePath;}
			set {picturePath=value;}
		}
		/// <summary>
		/// 数据状态
        /// </summary>
		public string DATA_STATE
		{
			get {return dataState;}
			set {dataState=value;}
		}
		/// <summary>
		/// 数据状态编码
        /// </summary>
		public decimal DATA_STATE_CODE
		{
			get {return dataStateCode;}
			set {dataStateCode=value;}
		}
		#endregion

		#region IDataRow 赋值
		/// <summary>
		/// 从IDataRow中读取分配给属性或字段的数值
		/// </summary>
		/// <param name="dr"></param>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
			// Runs before the column reads below, so any of these properties it sets from the row
			// is overwritten by the typed reads that follow.
			GetFromExpand(dr);
			// Each column is looked up by the names in the Field constants above; renaming a
			// database column means changing its constant, or this lookup will no longer match it.
			ID = BaseBusinessLogic.ConvertToString(dr[FieldID]);
			BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			RECORD_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_MAN]);
			RECORD_SITE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_SITE]);
			// Site and state ids are decimal, not int, so numeric columns load without narrowing;
			// a new instance holds 0 until a row is read.
			RECORD_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECORD_SITE_ID]);
			RECORD_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_SITE_CODE]);
			RECORD_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_MAN_CODE]);
			// SCAN_DATE is a non-nullable DateTime, so whatever the converter yields for an empty
			// column is what gets stored here; DateTime.MinValue is also what a new instance holds
			// before any row is read.
			SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
			PICTURE_PATH = BaseBusinessLogic.ConvertToString(dr[FieldPICTURE_PATH]);
			DATA_STATE = BaseBusinessLogic.ConvertToString(dr[FieldDATA_STATE]);
			DATA_STATE_CODE = BaseBusinessLogic.ConvertToDecimal(dr[FieldDATA_STATE_CODE]);
			return this;
		}
		#endregion

		#region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
		public DRARELOR_BILL_PICTUREEntity()
		{
			// Only these five strings start as empty; recordSiteCode, picturePath and dataState
			// stay null until a row is loaded or they are set.
			id = String.Empty;
			billCode = String.Empty;
			recordMan = String.Empty;
			recordSite = String.Empty;
			recordManCode = String.Empty;
			// Runs after the defaults above, so anything it assigns to these fields takes
			// precedence over String.Empty.
			InitExpand();
		}
		#endregion
	}
}
