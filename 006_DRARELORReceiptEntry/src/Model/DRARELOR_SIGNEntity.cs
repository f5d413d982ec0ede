/*
 * Maps one row of the DRARELOR_SIGN table, a signed-for shipment record, onto a typed object with
 * string, decimal and DateTime properties. The public static Field strings carry the column names,
 * and GetFrom uses them to read each column from an IDataRow, converting it through
 * BaseBusinessLogic into the property's type. Each property is a plain get/set over a private
 * field with no validation. Loading happens in place: GetFrom first runs GetFromExpand, then
 * overwrites the properties column by column, and returns the same instance.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.ReceiptEntry.Model
{
    /// <summary>
    /// One signed-for shipment row in the DRARELOR_SIGN table. The static Field names must match the
    /// column names exactly, since GetFrom reads each column by these names.
    /// </summary>
    public class DRARELOR_SIGNEntity : BaseEntity
    {
        /// <summary>
        /// 表名
        /// </summary>
        public static string TableName = "DRARELOR_SIGN";
        /// <summary>
        /// ID
        /// </summary>
        public static string FieldID = "ID";
        /// <summary>
        /// 单号
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
        /// <summary>
        /// 揽件员
        /// </summary>
        public static string FieldRECORD_MAN = "RECORD_MAN";
        /// <summary>
        /// 签收人
        /// </summary>
        public static string FieldSIGN_MAN = "SIGN_MAN";
        /// <summary>
        /// 录入部门
        /// </summary>
        public static string FieldRECORD_SITE = "RECORD_SITE";
        /// <summary>
        /// 录入部门ID
        /// </summary>
        public static string FieldRECORD_SITE_ID = "RECORD_SITE_ID";
        /// <summary>
        /// 录入部门Code
        /// </summary>
        public static string FieldRECORD_SITE_CODE = "RECORD_SITE_CODE";
        /// <summary>
        /// 录入人Code
        /// </summary>
        public static string FieldRECORD_MAN_CODE = "RECORD_MAN_CODE";
        /// <summary>
        /// 签收时间
        /// </summary>
        public static string FieldSIGN_DATE = "SIGN_DATE";
        /// <summary>
        /// 签收形式
        /// </summary>
        public static string FieldSIGN_TYPE = "SIGN_TYPE";
        /// <summary>
        /// 图片路径
        /// </summary>
        public static string FieldPICTURE_PATH = "PICTURE_PATH";
        /// <summary>
        /// 状态
        /// </summary>
        public static string FieldDATA_STATE = "DATA_STATE";
        /// <summary>
        /// 状态
        /// </summary>
        public static string FieldDATA_STATE_CODE = "DATA_STATE_CODE";

        /// <summary>
        /// ID
        /// </summary>
        private string iD = string.Empty;
        /// <summary>
        /// 单号
        /// </summary>
        private string bILL_CODE = string.Empty;
        /// <summary>
        /// 揽件员
        /// </summary>
        private string rECORD_MAN = string.Empty;
        /// <summary>
        /// 签收人
        /// </summary>
        private string sIGN_MAN = string.Empty;
        /// <summary>
        /// 录入部门
        /// </summary>
        private string rECORD_SITE = string.Empty;
        /// <summary>
        /// 录入部门ID
        /// </summary>
        private decimal rECORD_SITE_ID;
        /// <summary>
        /// 录入部门Code
        /// </summary>
        private string rECORD_SITE_CODE;
        /// <summary>
        /// 录入人Code
        /// </summary>
        private string rECORD_MAN_CODE = string.Empty;
        /// <summary>
        /// 签收时间
        /// </summary>
        private DateTime sIGN_DATE;
        /// <summary>
        /// 签收形式
        /// </summary>
        private string sIGN_TYPE;
        /// <summary>
        /// 图片路径
        /// </summary>
        private string pICTURE_PATH;
        /// <summary>
        /// 状态
        /// </summary>
        private string dATA_STATE;
        /// <summary>
        /// 状态
        /// </summary>
        private decimal dATA_STATE_CODE;

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            // Returns the stored ID string. It starts as string.Empty, not null, until set or
            // loaded.
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
            }
        }
        /// <summary>
        /// 单号
        /// </summary>
        public string BILL_CODE
        {
            get
            {
                return this.bILL_CODE;
            }
            set
            {
                // Stores the value exactly as given, with no trimming or check, so null is
                // accepted here even though the field starts empty.
                this.bILL_CODE = value;
            }
        }
        /// <summary>
        /// 揽件员
        /// </summary>
        public string RECORD_MAN
        {
            get
            {
                return this.rECORD_MAN;
            }
            set
            {
                this.rECORD_MAN = value;
            }
        }
        /// <summary>
        /// 签收人
        /// </summary>
        public string SIGN_MAN
        {
            get
            {
                return this.sIGN_MAN;
            }
            set
            {
                this.sIGN_MAN = value;
            }
        }
        /// <summary>
        /// 录入部门
        /// </summary>
        public string RECORD_SITE
        {
            get
            {
                return this.rECORD_SITE;
            }
            set
            {
                this.rECORD_SITE = value;
            }
        }
        /// <summary>
        /// 录入部门ID
        /// </summary>
        public decimal RECORD_SITE_ID
        {
            get
            {
                // The decimal field has no initializer, so this reads 0 until the row is loaded or
                // a value is set.
                return this.rECORD_SITE_ID;
            }
            set
            {
                this.rECORD_SITE_ID = value;
            }
        }
        /// <summary>
        /// 录入部门Code
        /// </summary>
        public string RECORD_SITE_CODE
        {
            get
            {
                // Unlike ID, BILL_CODE and the other fields that start as string.Empty, this
                // backing field has no initializer, so it reads null before assignment.
                return rECORD_SITE_CODE;
            }
            set
            {
                rECORD_SITE_CODE = value;
            }
        }
        /// <summary>
        /// 录入人Code
        /// </summary>
        public string RECORD_MAN_CODE
        {
            get
            {
                return this.rECORD_MAN_CODE;
            }
            set
            {
                this.rECORD_MAN_CODE = value;
            }
        }
        /// <summary>
        /// 签收时间
        /// </summary>
        public DateTime SIGN_DATE
        {
            get
            {
                // An unset DateTime field holds DateTime.MinValue, so a fresh entity reports that
                // value until SIGN_DATE is loaded or assigned.
                return this.sIGN_DATE;
            }
            set
            {
                this.sIGN_DATE = value;
            }
        }
        /// <summary>
        /// 签收形式
        /// </summary>
        public string SIGN_TYPE
        {
            get
            {
                // This field also has no initializer and reads null before assignment.
                return this.sIGN_TYPE;
            }
            set
            {
                this.sIGN_TYPE = value;
            }
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string PICTURE_PATH
        {
            get
            {
                // This field also has no initializer and reads null before assignment.
                return this.pICTURE_PATH;
            }
            set
            {
                this.pICTURE_PATH = value;
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string DATA_STATE
        {
            get
            {
                // This field also has no initializer and reads null before assignment. It is
                // separate from DATA_STATE_CODE, and each is filled from its own column.
                return this.dATA_STATE;
            }
            set
            {
                this.dATA_STATE = value;
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public decimal DATA_STATE_CODE
        {
            get
            {
                // This decimal reads 0 until loaded or set. GetFrom fills it from the
                // DATA_STATE_CODE column, independently of the string DATA_STATE.
                return this.dATA_STATE_CODE;
            }
            set
            {
                this.dATA_STATE_CODE = value;
            }
        }

        #region DataRow GetFrom(DataRow dr)
        /// <summary>
        /// 给实体赋值
        /// </summary>
        /// <param name="dr">IDataRow</param>
        /// <returns>实体</returns>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Runs before any column is read, so if this hook sets any of the properties below,
            // the column values assigned afterwards replace what it set.
            this.GetFromExpand(dr);
            // Every column is looked up by its static Field string. If a column is renamed in the
            // table, the matching Field constant must change too, or this lookup no longer finds
            // it.
            this.ID = BaseBusinessLogic.ConvertToString(dr[FieldID]);
            this.BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            this.RECORD_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_MAN]);
            this.SIGN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSIGN_MAN]);
            this.RECORD_SITE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_SITE]);
            // RECORD_SITE_ID is converted to decimal to match its field. Apart from this,
            // DATA_STATE_CODE and SIGN_DATE, every column is read as a string.
            this.RECORD_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECORD_SITE_ID]);
            this.RECORD_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_SITE_CODE]);
            this.RECORD_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRECORD_MAN_CODE]);
            // SIGN_DATE is the only column converted to DateTime.
            this.SIGN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSIGN_DATE]);
            this.SIGN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSIGN_TYPE]);
            this.PICTURE_PATH = BaseBusinessLogic.ConvertToString(dr[FieldPICTURE_PATH]);
            this.DATA_STATE = BaseBusinessLogic.ConvertToString(dr[FieldDATA_STATE]);
            this.DATA_STATE_CODE = BaseBusinessLogic.ConvertToDecimal(dr[FieldDATA_STATE_CODE]);
            // Returns the same instance it filled, not a new object, so the caller's reference and
            // the returned one are identical.
            return this;
        }
        #endregion
    }
}
