/*
 * Holds one row of the waybill print-count log and fills itself from a data row. The class is
 * split in two: this part keeps the values, and the other part holds the table and column names
 * that GetFrom uses as keys. GetFrom runs the expansion hook first, then converts six columns into
 * typed properties.
 */
using System;
using System.Data.SqlClient;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 打印单号记录表
    /// </summary>
    [Serializable]
    public partial class DRARELOR_ENTER_BILL_LOGEntity : BaseEntity
    {
    	#region  Public Properties

        /// <summary>
        /// ID
        /// </summary>
        public decimal ID { get; set; }
        /// <summary>
        /// 打印个数
        /// </summary>
        public decimal ENTER_COUNT { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime ENTER_DATE { get; set; }
        /// <summary>
        /// 操作人站点
        /// </summary>
        public string CREATESITE { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateOn { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string CREATEUSERNAME { get; set; }
        #endregion
        #region construct
        /// <summary>
        /// 构造函数
        /// </summary>
        public DRARELOR_ENTER_BILL_LOGEntity()
        {
            
            // Only the two string properties are set here, so a new entity has empty text rather
            // than null, while the decimals stay 0 and the dates stay DateTime.MinValue.
            CREATEUSERNAME = string.Empty;
            CREATESITE = string.Empty;
        }
        
        #endregion
        #region GetFrom
        /// <summary>
        /// 初始化填充
        /// </summary>
		protected override BaseEntity GetFrom(IDataRow dr)
        {
            // The hook runs before the column assignments below, so any of these six properties it
            // sets gets overwritten by the row's values.
            this.GetFromExpand(dr);
            ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldID]);
            ENTER_COUNT = BaseBusinessLogic.ConvertToDecimal(dr[FieldENTER_COUNT]);
            ENTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldENTER_DATE]);
            CREATESITE = BaseBusinessLogic.ConvertToString(dr[FieldCREATESITE]);
            CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
            // Returns this same instance, now filled, and not a new entity.
            return this;
        }
		#endregion
    }
}
