/*
 * Holds one picture record for a waybill, covering who uploaded it, from which site, when it was
 * scanned, where the image sits and its data state, and maps it to and from the
 * DRARELOR_BILL_PICTURE table. The static Field* strings name the columns, and those same strings
 * are what GetFrom uses to index each column. GetFrom runs GetFromExpand first, copies each column
 * into the matching property through a BaseBusinessLogic conversion, and then returns the same
 * instance. The `new` on TableName and FieldID hides the BaseEntity statics of the same names, so
 * code going through this class sees these values.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.Scan.Model
{
	/// <summary>
    /// DRARELOR_BILL_PICTURE
	/// 图片信息回写表
	/// </summary>
	[Serializable]
    public class DRARELOR_BILL_PICTUREEntity : BaseEntity
	{
		#region Model
        /// <summary>
        /// Most text fields start as empty strings, but RECORD_SITE_CODE, PICTURE_PATH and
        /// DATA_STATE start as null. The two decimal fields start at 0 and SCAN_DATE at
        /// DateTime.MinValue until they are set or loaded.
        /// </summary>
        private string iD = string.Empty;
        private string bILL_CODE = string.Empty;
        private string rECORD_MAN = string.Empty;
        private string rECORD_SITE = string.Empty;
        private decimal rECORD_SITE_ID;
        private string rECORD_SITE_CODE;
        private string rECORD_MAN_CODE = string.Empty;
        private DateTime sCAN_DATE;
        private string pICTURE_PATH;
        private string dATA_STATE;
        private decimal dATA_STATE_CODE;
		/// <summary>
		/// id
		/// </summary>
		public string ID
		{
			get{ return iD; }
			set{ iD = value; }
		}
		/// <summary>
		/// 运单号
		/// </summary>
		public string BILL_CODE
		{
			get{ return bILL_CODE; }
			set{ bILL_CODE = value; }
		}
		/// <summary>
		/// 上传员工姓名
		/// </summary>
		public string RECORD_MAN
		{
			get{ return rECORD_MAN; }
			set{ rECORD_MAN = value; }
		}
		/// <summary>
		/// 上传员工网点
		/// </summary>
		public string RECORD_SITE
		{
			get{ return rECORD_SITE; }
			set{ rECORD_SITE = value; }
		}
		/// <summary>
		/// 上传员工网点ID
		/// </summary>
		public decimal RECORD_SITE_ID
		{
			get{ return rECORD_SITE_ID; }
			set{ rECORD_SITE_ID = value; }
		}
        /// <summary>
		/// 上传员工网点编码
		/// </summary>
		public string RECORD_SITE_CODE
		{
            get { return rECORD_SITE_CODE; }
            set { rECORD_SITE_CODE = value; }
		}
		/// <summary>
		/// 上传员工工号
		/// </summary>
		public string RECORD_MAN_CODE
		{
			get{ return rECORD_MAN_CODE; }
			set{ rECORD_MAN_CODE = value; }
		}
		/// <summary>
		/// 扫描时间
		/// </summary>
		public DateTime SCAN_DATE
		{
			get{ return sCAN_DATE; }
			set{ sCAN_DATE = value; }
		}
		/// <summary>
		/// 图片地址
		/// </summary>
		public string PICTURE_PATH
		{
			get{ return pICTURE_PATH; }
			set{ pICTURE_PATH = value; }
		}
		/// <summary>
		/// 数据状态
		/// </summary>
		public string DATA_STATE
		{
			get{ return dATA_STATE; }
			set{ dATA_STATE = value; }
		}
		/// <summary>
		/// 数据状态编码
		/// </summary>
		public decimal DATA_STATE_CODE
		{
			get{ return dATA_STATE_CODE; }
			set{ dATA_STATE_CODE = value; }
		}
		#endregion

        #region 序列化表名,主键,创建人,创建时间
        /// <summary>
        /// 序列化表名,格式为表名
        /// </summary>
        public new static string TableName = "DRARELOR_BILL_PICTURE";
		/// <summary>
		/// 编号
		/// </summary>
        public new static string FieldID = "ID";
		/// <summary>
		/// 运单号
		/// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
		/// <summary>
		/// 上传员工姓名
		/// </summary>
        public static string FieldRECORD_MAN = "RECORD_MAN";
		/// <summary>
		/// 上传员工网点
		/// </summary>
        public static string FieldRECORD_SITE = "RECORD_SITE";
		/// <summary>
		/// 上传员工网点ID
		/// </summary>
        public static string FieldRECORD_SITE_ID = "RECORD_SITE_ID";
        /// <summary>
		/// 上传员工网点编码
		/// </summary>
        public static string FieldRECORD_SITE_CODE = "RECORD_SITE_CODE";
		/// <summary>
		/// 上传员工工号
		/// </summary>
        public static string FieldRECORD_MAN_CODE = "RECORD_MAN_CODE";
		/// <summary>
		/// 扫描时间
		/// </summary>
        public static string FieldSCAN_DATE = "SCAN_DATE";
		/// <summary>
		/// 图片地址
		/// </summary>
        public static string FieldPICTURE_PATH = "PICTURE_PATH";
		/// <summary>
		/// 数据状态
		/// </summary>
        public static string FieldDATA_STATE = "DATA_STATE";
		/// <summary>
		/// 数据状态编码
		/// </summary>
        public static string FieldDATA_STATE_CODE = "DATA_STATE_CODE";
        #endregion

        #region GetFrom(IDataRow dr)
        /// <summary>
        /// 把数据行转换为当前数据对象
        /// </summary>
        /// <param name="dr">数据行</param>        
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before any column is read. If it assigns any of the properties
            // below, the column values replace what it set.
            GetFromExpand(dr);
            
            // The row is indexed only through the Field* names, so renaming a column means
            // changing its Field* string, not this line.
            this.ID = BaseBusinessLogic.ConvertToString(dr[FieldID]);

            this.BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);

            this.RECORD_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_MAN]);

            this.RECORD_SITE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_SITE]);

            // ConvertToDecimal fills the two numeric properties and ConvertToDateTime fills the
            // scan time. Every other column goes through ConvertToString.
            this.RECORD_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECORD_SITE_ID]);

            this.RECORD_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_SITE_CODE]);

            this.RECORD_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_MAN_CODE]);

            this.SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);

            this.PICTURE_PATH = BaseBusinessLogic.ConvertToString(dr[FieldPICTURE_PATH]);

            this.DATA_STATE = BaseBusinessLogic.ConvertToString(dr[FieldDATA_STATE]);

            this.DATA_STATE_CODE = BaseBusinessLogic.ConvertToDecimal(dr[FieldDATA_STATE_CODE]);

            // Returning this hands back the filled entity as the BaseEntity that the override
            // signature requires.
            return this;
        }
        #endregion
	}
}
