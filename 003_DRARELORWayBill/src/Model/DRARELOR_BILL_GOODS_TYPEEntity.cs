/*
 * Maps one row of the DRARELOR_BILL_GOODS_TYPE table onto an entity holding a decimal sequence
 * number and an item name. GetFrom runs the base expansion hook first, then reads each column by
 * its name constant and converts it through BaseBusinessLogic. It fills and returns the same
 * instance.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
    #region DRARELOR_BILL_GOODS_TYPEEntity
    /// <summary>
    /// DRARELOR_BILL_GOODS_TYPE:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DRARELOR_BILL_GOODS_TYPEEntity : BaseEntity
    {
        #region 属性映射
        /// <summary>
        /// 数据库表名称
        /// </summary>
        public static string TableName = "DRARELOR_BILL_GOODS_TYPE";
        /// <summary>
        /// Column names used as keys into the data row in GetFrom; they must match the
        /// DRARELOR_BILL_GOODS_TYPE columns exactly.
        /// </summary>
        public static string FieldGOODS_NO = "GOODS_NO";
        public static string FieldGOODS_NAME = "GOODS_NAME";
        #endregion

        #region 属性声明
        private decimal m_GOODS_NO;
        /// <summary>
        /// 序号
        /// </summary>
        public decimal GOODS_NO
        {
            get
            {
                return m_GOODS_NO;
            }
            set
            {
                m_GOODS_NO = value;
            }
        }
        private string m_GOODS_NAME;
        /// <summary>
        /// 物品名称
        /// </summary>
        public string GOODS_NAME
        {
            get
            {
                return m_GOODS_NAME;
            }
            set
            {
                m_GOODS_NAME = value;
            }
        }
        #endregion

        #region GetFrom
        /// <summary>
        /// 从数据表中读取数据
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // The expansion hook runs first, so if it sets GOODS_NO or GOODS_NAME, the two
            // assignments below overwrite those values.
            GetFromExpand(dr);
            GOODS_NO = BaseBusinessLogic.ConvertToDecimal(dr[FieldGOODS_NO]);
            GOODS_NAME = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_NAME]);
            // This returns the current object rather than a new one, so the entity it was called
            // on is the one that gets filled.
            return this;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// DRARELOR_BILL_GOODS_TYPEEntity
        /// </summary>
        public DRARELOR_BILL_GOODS_TYPEEntity()
        {
            // The name starts as an empty string rather than null, and GOODS_NO keeps its default
            // of 0, until GetFrom loads a row.
            m_GOODS_NAME = string.Empty;
        }
        #endregion
    }
    #endregion
}
