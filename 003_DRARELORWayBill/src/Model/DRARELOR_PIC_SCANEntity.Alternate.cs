/*
 * Holds one row of the DRARELOR_PIC_SCAN table as a serializable entity: a scanned picture record
 * with site, bill number, employee, lock and signature values, picture type, phone, dates and a
 * storage path. A static constructor fills the public static Field* strings with the column names
 * once for the type. GetFrom then uses those same strings to pull each column out of an IDataRow
 * and store it through the matching property. A new instance starts with empty strings, null
 * nullable numbers and dates, a zero PIC_TYPE and a DateTime.MinValue REGISTER_DATE until GetFrom
 * fills it.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;


namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 实体类ZTO_PIC_SCAN 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
     [Serializable()]
    public class DRARELOR_PIC_SCANEntity : BaseEntity
    {

        /// <summary>
        /// Only the string fields are reset to empty here. computerId, blLock, blSign, scanSiteId,
        /// lockDate and scanDate stay null, picType stays 0 and registerDate stays
        /// DateTime.MinValue, so a caller that never runs GetFrom sees those defaults.
        /// </summary>
        public DRARELOR_PIC_SCANEntity()
        {
                                                                                                                id = string.Empty;
                                                                                            scanSite = string.Empty;
                                                customerName = string.Empty;
                                                                                                                            man = string.Empty;
                                                            manCode = string.Empty;
                                                            billCode = string.Empty;
                                lockUser = string.Empty;
                                                                                // Goes through the PDA_CODE property rather than the
                                                                                // pdaCode field; the setter only stores the value,
                                                                                // so the effect is the same as the field assignments
                                                                                // around it.
                                                                                PDA_CODE = string.Empty;
                                                                                                                                        dataFrom = string.Empty;
                                                            phone = string.Empty;
    savePos = string.Empty;
        }

        #region Model

                            /// <summary>
                            /// Runs once, before the first instance is created or any static member
                            /// is used, so every Field* name is set before a GetFrom call can index
                            /// the row with it.
                            /// </summary>
                            static DRARELOR_PIC_SCANEntity()
        {
            // TableName is public and writable, so an assignment anywhere changes it for every
            // instance of this type.
            TableName =  "DRARELOR_PIC_SCAN";
                    FieldID = "ID";
                                FieldCOMPUTER_ID = "COMPUTER_ID";
                                                            FieldSCAN_SITE = "SCAN_SITE";
                                                                                        FieldCUSTOMER_NAME = "CUSTOMER_NAME";
                                                                                                                FieldBL_LOCK = "BL_LOCK";
                                                            FieldMAN = "MAN";
                                FieldLOCK_DATE = "LOCK_DATE";
                                                            FieldMAN_CODE = "MAN_CODE";
                                                            FieldBILL_CODE = "BILL_CODE";
                                                            FieldLOCK_USER = "LOCK_USER";
                                                            FieldBL_SIGN = "BL_SIGN";
                                FieldPDA_CODE = "PDA_CODE";
                                                            FieldSCAN_DATE = "SCAN_DATE";
                                                            FieldSCAN_SITE_ID = "SCAN_SITE_ID";
                                FieldDATA_FROM = "DATA_FROM";
                                                FieldPIC_TYPE = "PIC_TYPE";
                            FieldPHONE = "PHONE";
                            FieldREGISTER_DATE = "REGISTER_DATE";
                                FieldSAVE_POS = "SAVE_POS";
                
        }

                                        /// <summary>
        /// 
        /// </summary>
                    public static string TableName;
                /// <summary>
        /// ID
        /// </summary>		
        private string id;
                        /// <summary>
		/// ID
        /// </summary>
        public string ID
        {
            // Every accessor in this class only reads or writes its backing field, with no
            // validation, trimming or change notification.
            get { return id; }
            set {  id=value;
                 }
        }
        /// <summary>
        /// Each Field* string is the column name GetFrom looks up in the row; because these are
        /// public static values, changing one makes GetFrom read a different column for all
        /// instances.
        /// </summary>
        public static string FieldID;
                /// <summary>
        /// 用户编号
        /// </summary>		
        private decimal? computerId;
                        /// <summary>
		/// 用户编号
        /// </summary>
        public decimal? COMPUTER_ID
        {
            get { return computerId; }
            set {  computerId=value;
                 }
        }
        public static string FieldCOMPUTER_ID;
                /// <summary>
        /// 网点名称
        /// </summary>		
        private string scanSite;
                        /// <summary>
		/// 网点名称
        /// </summary>
        public string SCAN_SITE
        {
            get { return scanSite; }
            set {  scanSite=value;
                 }
        }
        public static string FieldSCAN_SITE;
                /// <summary>
        /// 客户名称
        /// </summary>		
        private string customerName;
                        /// <summary>
        /// 客户名称
        /// </summary>
        public string CUSTOMER_NAME
        {
            get { return customerName; }
            set {  customerName=value;
                 }
        }
        public static string FieldCUSTOMER_NAME;
                /// <summary>
        /// 锁定状态
        /// </summary>		
        private decimal? blLock;
                        /// <summary>
		/// 锁定状态
        /// </summary>
        public decimal? BL_LOCK
        {
            get { return blLock; }
            set {  blLock=value;
                 }
        }
        public static string FieldBL_LOCK;
                /// <summary>
        /// 业务员
        /// </summary>		
        private string man;
                        /// <summary>
		/// 业务员
        /// </summary>
        public string MAN
        {
            get { return man; }
            set {  man=value;
                 }
        }
        public static string FieldMAN;
                /// <summary>
        /// 锁定时间
        /// </summary>		
        private DateTime? lockDate;
                        /// <summary>
		/// 锁定时间
        /// </summary>
        public DateTime? LOCK_DATE
        {
            // Nothing in this class ties LOCK_DATE to BL_LOCK or LOCK_USER; the three lock values
            // are set independently and can disagree.
            get { return lockDate; }
            set {  lockDate=value;
                 }
        }
        public static string FieldLOCK_DATE;
                /// <summary>
        /// 业务员
        /// </summary>		
        private string manCode;
                        /// <summary>
		/// 业务员
        /// </summary>
        public string MAN_CODE
        {
            get { return manCode; }
            set {  manCode=value;
                 }
        }
        public static string FieldMAN_CODE;
                /// <summary>
        /// 运单编号
        /// </summary>		
        private string billCode;
                        /// <summary>
		/// 运单编号
        /// </summary>
        public string BILL_CODE
        {
            get { return billCode; }
            set {  billCode=value;
                 }
        }
        public static string FieldBILL_CODE;
                /// <summary>
        /// 锁定工号
        /// </summary>		
        private string lockUser;
                        /// <summary>
		/// 锁定工号
        /// </summary>
        public string LOCK_USER
        {
            get { return lockUser; }
            set {  lockUser=value;
                 }
        }
        public static string FieldLOCK_USER;
                /// <summary>
        /// 是否是签单
        /// </summary>		
        private decimal? blSign;
                        /// <summary>
		/// 是否是签单
        /// </summary>
        public decimal? BL_SIGN
        {
            get { return blSign; }
            set {  blSign=value;
                 }
        }
        public static string FieldBL_SIGN;
                /// <summary>
        /// 员工编号
        /// </summary>		
        private string pdaCode;
                        /// <summary>
		/// 员工编号
        /// </summary>
        public string PDA_CODE
        {
            get { return pdaCode; }
            set {  pdaCode=value;
                 }
        }
        public static string FieldPDA_CODE;
                /// <summary>
        /// 扫描日期
        /// </summary>		
        private DateTime? scanDate;
                        /// <summary>
		/// 扫描日期
        /// </summary>
        public DateTime? SCAN_DATE
        {
            get { return scanDate; }
            set {  scanDate=value;
                 }
        }
        public static string FieldSCAN_DATE;
                /// <summary>
        /// 网点编号
        /// </summary>		
        private decimal? scanSiteId;
                        /// <summary>
		/// 网点编号
        /// </summary>
        public decimal? SCAN_SITE_ID
        {
            get { return scanSiteId; }
            set {  scanSiteId=value;
                 }
        }
        public static string FieldSCAN_SITE_ID;
                /// <summary>
        /// 图片来源
        /// </summary>		
        private string dataFrom;
                        /// <summary>
		/// 图片来源
        /// </summary>
        public string DATA_FROM
        {
            get { return dataFrom; }
            set {  dataFrom=value;
                 }
        }
        public static string FieldDATA_FROM;
                /// <summary>
        /// 3：上传签条
        /// </summary>		
        private decimal picType;
                        /// <summary>
		/// 3：上传签条
        /// </summary>
        public decimal PIC_TYPE
        {
            get { return picType; }
            set {  picType=value;
                 }
        }
        public static string FieldPIC_TYPE;
                /// <summary>
        /// 手机号
        /// </summary>		
        private string phone;
                        /// <summary>
		/// 手机号
        /// </summary>
        public string PHONE
        {
            get { return phone; }
            set {  phone=value;
                 }
        }
        public static string FieldPHONE;
                /// <summary>
        /// 登记时间
        /// </summary>		
        private DateTime registerDate;
                        /// <summary>
		/// 登记时间
        /// </summary>
        public DateTime REGISTER_DATE
        {
            get { return registerDate; }
            set {  registerDate=value;
                 }
        }
        public static string FieldREGISTER_DATE;
                /// <summary>
        /// 保存路径
        /// </summary>		
        private string savePos;
                        /// <summary>
		/// 保存路径
        /// </summary>
        public string SAVE_POS
        {
            get { return savePos; }
            set {  savePos=value;
                 }
        }
        public static string FieldSAVE_POS;
                #endregion
        #region 扩展操作

                        /// <summary>
        /// 获取当前实体
        /// </summary>
        /// <param name="dr">IDataRecorder</param>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // The base class's GetFromExpand runs on the same row before any column of this table
            // is read.
            base.GetFromExpand(dr);
            
               // Each column is looked up by its Field* name and passed to the BaseBusinessLogic
               // conversion that matches the property's type. The setters only store values, so
               // the order of these assignments has no effect on the result.
               SCAN_SITE = (string)(BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]));
               DATA_FROM = (string)(BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]));
                               // COMPUTER_ID, SCAN_SITE_ID, BL_LOCK and BL_SIGN all go through
                               // ConvertToNullableDecimal, so that their nullable properties can
                               // hold null.
                               COMPUTER_ID = (BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCOMPUTER_ID]));
                MAN = (string)(BaseBusinessLogic.ConvertToString(dr[FieldMAN]));
                                SCAN_SITE_ID = (BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSCAN_SITE_ID]));
                ID = (string)(BaseBusinessLogic.ConvertToString(dr[FieldID]));
                               BL_LOCK = (BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_LOCK]));
                // PIC_TYPE and REGISTER_DATE use the non-nullable conversions to match their
                // non-nullable properties.
                PIC_TYPE = (BaseBusinessLogic.ConvertToDecimal(dr[FieldPIC_TYPE]));
                MAN_CODE = (string)(BaseBusinessLogic.ConvertToString(dr[FieldMAN_CODE]));
                PDA_CODE = (string)(BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]));
                REGISTER_DATE = (BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]));
                                                CUSTOMER_NAME = (string)(BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]));
                // SCAN_DATE and LOCK_DATE use the nullable conversion, so these two dates can stay
                // null after loading.
                SCAN_DATE = (BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSCAN_DATE]));
                LOCK_DATE = (BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldLOCK_DATE]));
                                PHONE = (string)(BaseBusinessLogic.ConvertToString(dr[FieldPHONE]));
                                LOCK_USER = (string)(BaseBusinessLogic.ConvertToString(dr[FieldLOCK_USER]));
                BILL_CODE = (string)(BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]));
                                SAVE_POS = (string)(BaseBusinessLogic.ConvertToString(dr[FieldSAVE_POS]));
                                BL_SIGN = (BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_SIGN]));
                                            // Returns this same instance, now filled, typed as
                                            // BaseEntity; no new object is created.
                                            return this;
        }
        
        #endregion
    }
}
