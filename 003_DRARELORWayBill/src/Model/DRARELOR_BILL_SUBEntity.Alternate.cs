/*
 * Holds one link between a sub-waybill code and its main waybill and site, filled from a row of
 * the DRARELOR_BILL_SUB table. Each property has a static Field column name and one matching line in
 * GetFrom.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// DRARELOR_BILL_SUB
    /// </summary>
    [Serializable]
    public partial class DRARELOR_BILL_SUBEntity : BaseEntity
    {
        /// <summary>
        /// 构造函数
        /// </summary>		
        public DRARELOR_BILL_SUBEntity()
        {
            // All three strings start empty before AfterConstruct. CREATE_DATE and SITE_ID keep
            // DateTime.MinValue and 0 until GetFrom sets them.
            BILL_CODE = string.Empty;
            SITE_NAME = string.Empty;
            SUB_CODE = string.Empty;
            this.AfterConstruct();
        }
        
        #region 属性
        public string BILL_CODE{get;set;}
        public string SITE_NAME{get;set;}
        public DateTime CREATE_DATE{get;set;}
        public decimal SITE_ID{get;set;}
        public string SUB_CODE{get;set;}
		
		#endregion
		
		#region 方法

		/// <summary>
		/// 从IDataRow中获取实体对象
		/// </summary>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
            // This runs before the column reads, so any values GetFromExpand puts in these five
            // properties are overwritten.
            this.GetFromExpand(dr);
			BILL_CODE= BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			SITE_NAME= BaseBusinessLogic.ConvertToString(dr[FieldSITE_NAME]);
			CREATE_DATE= BaseBusinessLogic.ConvertToDateTime(dr[FieldCREATE_DATE]);
			SITE_ID= BaseBusinessLogic.ConvertToDecimal(dr[FieldSITE_ID]);
			SUB_CODE= BaseBusinessLogic.ConvertToString(dr[FieldSUB_CODE]);
			return this;
		}
		
		#endregion
		
		#region 静态属性
		
		/// <summary>
		/// 字段名
		/// </summary>
		public static string TableName="DRARELOR_BILL_SUB";
        /// <summary>
        /// These are the keys for GetFrom's row lookups, so changing an entry here changes which
        /// column that property is read from.
        /// </summary>
        public static string FieldBILL_CODE="BILL_CODE";
        public static string FieldSITE_NAME="SITE_NAME";
        public static string FieldCREATE_DATE="CREATE_DATE";
        public static string FieldSITE_ID="SITE_ID";
        public static string FieldSUB_CODE="SUB_CODE";
		#endregion /静态属性
	} // end class
}
