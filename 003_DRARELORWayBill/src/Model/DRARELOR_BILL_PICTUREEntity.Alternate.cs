/*
 * Holds one waybill photo record and fills it from a row of the DRARELOR_BILL_PICTURE table. The
 * constructor gives the string properties a starting value before AfterConstruct runs, and GetFrom
 * later overwrites all eleven properties from the row. GetFrom finds each column through the
 * static Field names, so a property, its Field entry and its GetFrom line must be changed
 * together.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// DRARELOR_BILL_PICTURE
    /// </summary>
    [Serializable]
    public partial class DRARELOR_BILL_PICTUREEntity : BaseEntity
    {
        /// <summary>
        /// 构造函数
        /// </summary>		
        public DRARELOR_BILL_PICTUREEntity()
        {
            // Only five strings start empty here: RECORD_SITE_CODE, PICTURE_PATH and DATA_STATE
            // stay null until GetFrom runs, and the decimal and DateTime properties start at 0 and
            // DateTime.MinValue.
            ID = string.Empty;
            BILL_CODE = string.Empty;
            RECORD_MAN = string.Empty;
            RECORD_SITE = string.Empty;
            RECORD_MAN_CODE = string.Empty;
            this.AfterConstruct();
        }
        
        #region 属性
        public string ID{get;set;}
        public string BILL_CODE{get;set;}
        public string RECORD_MAN{get;set;}
        public string RECORD_SITE{get;set;}
        public decimal RECORD_SITE_ID{get;set;}
        public string RECORD_SITE_CODE{get;set;}
        public string RECORD_MAN_CODE{get;set;}
        public DateTime SCAN_DATE{get;set;}
        public string PICTURE_PATH{get;set;}
        public string DATA_STATE{get;set;}
        public decimal DATA_STATE_CODE{get;set;}
		
		#endregion
		
		#region 方法

		/// <summary>
		/// 从IDataRow中获取实体对象
		/// </summary>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
            // GetFromExpand runs first, so anything it assigns to these properties is replaced by
            // the row values read below.
            this.GetFromExpand(dr);
			ID= BaseBusinessLogic.ConvertToString(dr[FieldID]);
			BILL_CODE= BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			RECORD_MAN= BaseBusinessLogic.ConvertToString(dr[FieldRECORD_MAN]);
			RECORD_SITE= BaseBusinessLogic.ConvertToString(dr[FieldRECORD_SITE]);
			RECORD_SITE_ID= BaseBusinessLogic.ConvertToDecimal(dr[FieldRECORD_SITE_ID]);
			RECORD_SITE_CODE= BaseBusinessLogic.ConvertToString(dr[FieldRECORD_SITE_CODE]);
			RECORD_MAN_CODE= BaseBusinessLogic.ConvertToString(dr[FieldRECORD_MAN_CODE]);
			SCAN_DATE= BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
			PICTURE_PATH= BaseBusinessLogic.ConvertToString(dr[FieldPICTURE_PATH]);
			DATA_STATE= BaseBusinessLogic.ConvertToString(dr[FieldDATA_STATE]);
			DATA_STATE_CODE= BaseBusinessLogic.ConvertToDecimal(dr[FieldDATA_STATE_CODE]);
			// Returns this same instance, so a caller can fill and use the entity in one
			// expression.
			return this;
		}
		
		#endregion
		
		#region 静态属性
		
		/// <summary>
		/// 字段名
		/// </summary>
		public static string TableName="DRARELOR_BILL_PICTURE";
        /// <summary>
        /// Each value is the column key GetFrom passes to the row indexer; these are writable
        /// statics, so reassigning one changes the column that every instance reads.
        /// </summary>
        public static string FieldID="ID";
        public static string FieldBILL_CODE="BILL_CODE";
        public static string FieldRECORD_MAN="RECORD_MAN";
        public static string FieldRECORD_SITE="RECORD_SITE";
        public static string FieldRECORD_SITE_ID="RECORD_SITE_ID";
        public static string FieldRECORD_SITE_CODE="RECORD_SITE_CODE";
        public static string FieldRECORD_MAN_CODE="RECORD_MAN_CODE";
        public static string FieldSCAN_DATE="SCAN_DATE";
        public static string FieldPICTURE_PATH="PICTURE_PATH";
        public static string FieldDATA_STATE="DATA_STATE";
        public static string FieldDATA_STATE_CODE="DATA_STATE_CODE";
		#endregion /静态属性
	} // end class
}
