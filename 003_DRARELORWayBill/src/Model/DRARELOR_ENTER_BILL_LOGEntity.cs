using System;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    ///DRARELOR_ENTER_BILL_LOG 实体类。
    /// </summary>
    [Serializable]
    public partial class DRARELOR_ENTER_BILL_LOGEntity : BaseEntity
    {
        #region 构造函数和属性
        /// <summary>
        /// String fields start empty rather than null, so a new entity can be used before GetFrom
        /// fills it.
        /// </summary>
        public DRARELOR_ENTER_BILL_LOGEntity()
        {
            CREATESITE = string.Empty;
            CREATEUSERNAME = string.Empty;
        }
        
        /// <summary>
        /// Decimal, matching how the other numeric column, ENTER_COUNT, is read.
        /// </summary>
        public decimal ID { get; set; }
        
        public decimal ENTER_COUNT { get; set; }
        
        public DateTime ENTER_DATE { get; set; }
        
        /// <summary>
        ///网点编号
        ///</summary>
        public string CREATESITE { get; set; }
        
        public DateTime CreateOn { get; set; }
        
        public string CREATEUSERNAME { get; set; }
        #endregion
        
        #region 数据库字段
        /// <summary>
        /// 表名
        /// </summary>
        public static string TableName = "DRARELOR_ENTER_BILL_LOG";
        /// <summary>
        /// ID
        /// </summary>
        public static string FieldID = "ID";
        /// <summary>
        /// 每次模拟生产数量
        /// </summary>
        public static string FieldENTER_COUNT = "ENTER_COUNT";
        /// <summary>
        /// 模拟时间
        /// </summary>
        public static string FieldENTER_DATE = "ENTER_DATE";
        /// <summary>
        /// 网点编号
        /// </summary>
        public static string FieldCREATESITE = "CREATESITE";
        /// <summary>
        /// Same casing as the column name in the table, unlike the upper-case names around it.
        /// </summary>
        public static string FieldCreateOn = "CreateOn";
        public static string FieldCREATEUSERNAME = "CREATEUSERNAME";
        #endregion
        
        #region 方法
        /// <summary>
        /// 从DataRow中获取值
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Each column is looked up by the Field constants below, so renaming a column means
            // changing only its constant; the Convert helpers turn each raw cell into the
            // property's type.
            ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldID]);
            ENTER_COUNT = BaseBusinessLogic.ConvertToDecimal(dr[FieldENTER_COUNT]);
            ENTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldENTER_DATE]);
            CREATESITE = BaseBusinessLogic.ConvertToString(dr[FieldCREATESITE]);
            CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
            // Runs after the generated columns are read, so any field it sets overwrites the value
            // read above.
            this.GetFromExpand(dr);
            return this;
        }
        #endregion
    }
}
