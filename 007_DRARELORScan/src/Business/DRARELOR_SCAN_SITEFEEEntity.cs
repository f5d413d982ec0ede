/*
 * Holds one row of the DRARELOR_SCAN_SITEFEE table as a typed object and fills it from a data row.
 * Public static strings give the column name for each property. GetFrom uses those names to index
 * an IDataRow and converts each value with a BaseBusinessLogic helper that matches the property's
 * type. The properties are plain wrappers around private fields, which start as empty strings,
 * zero decimals, null for nullable decimals and the default DateTime for dates. GetFrom runs
 * GetFromExpand on the same row before it assigns any column, so its own assignments replace
 * anything that call set on these properties.
 */
using System;
using DotNet.Model;
using DotNet.Business;
using DotNet.Utilities;


namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// DRARELOR_SCAN_SITEFEE
    /// </summary>
    public class DRARELOR_SCAN_SITEFEEEntity : BaseEntity
    {

        #region 表Field定义

        /// <summary>
        /// Table name for this entity. Like the column names below, it is a writable static field
        /// rather than a const, so all instances and callers share one value, read at the moment it
        /// is used.
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_SITEFEE";
        /// <summary>
        /// Each Field string is the exact column name that GetFrom passes to the row indexer, and
        /// each is spelled like the property it feeds. For example, FieldSCAN_COST_ID is
        /// "SCAN_COST_ID" for SCAN_COST_ID. Renaming a database column means changing the string
        /// here, not the property.
        /// </summary>
        public static string FieldSCAN_COST_ID = "SCAN_COST_ID";
        public static string FieldPRE_STATION_ID = "PRE_STATION_ID";
        public static string FieldDISP_PROVINCE_ID = "DISP_PROVINCE_ID";
        public static string FieldGOODS_LWH = "GOODS_LWH";
        public static string FieldPAIJIAN_FEE = "PAIJIAN_FEE";
        public static string FieldDISPATCH_SITE_ID = "DISPATCH_SITE_ID";
        public static string FieldBILL_SUN_CODE = "BILL_SUN_CODE";
        public static string FieldTRANSFER_FEE = "TRANSFER_FEE";
        public static string FieldUPLOAD_DATE = "UPLOAD_DATE";
        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
        public static string FieldPIECE = "PIECE";
        public static string FieldDATA_FROM = "DATA_FROM";
        public static string FieldPRE_STATION = "PRE_STATION";
        public static string FieldSCAN_EQUIPMENT_CODE = "SCAN_EQUIPMENT_CODE";
        public static string FieldFAST_TYPE = "FAST_TYPE";
        public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
        public static string FieldPRE_PROVINCE_ID = "PRE_PROVINCE_ID";
        /// <summary>
        /// The RECVICE spelling in these three column names is the one GetFrom looks up, so the
        /// strings must keep matching the real column names exactly as spelled.
        /// </summary>
        public static string FieldRECVICE_MAN_ID = "RECVICE_MAN_ID";
        public static string FieldRECVICE_MAN_CODE = "RECVICE_MAN_CODE";
        public static string FieldRECVICE_MAN = "RECVICE_MAN";
        public static string FieldWEIGHT = "WEIGHT";
        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
        public static string FieldCLASS = "CLASS";
        public static string FieldSCAN_SITE = "SCAN_SITE";
        public static string FieldCUSTOMER_ID = "CUSTOMER_ID";
        public static string FieldCUSTOMER_CODE = "CUSTOMER_CODE";
        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
        public static string FieldSCAN_FEE = "SCAN_FEE";
        public static string FieldSCAN_TYPE = "SCAN_TYPE";
        public static string FieldGOODS_TYPE = "GOODS_TYPE";
        public static string FieldBILL_CODE = "BILL_CODE";
        public static string FieldREMARK = "REMARK";
        public static string FieldOTHER_FEE = "OTHER_FEE";
        public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
        public static string FieldSCAN_DATE = "SCAN_DATE";
        public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
        public static string FieldSCAN_MAN = "SCAN_MAN";
        public static string FieldPRE_STATION_CODE = "PRE_STATION_CODE";
        public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
        public static string FieldDISPATCH_SITE_CODE = "DISPATCH_SITE_CODE";
        public static string FieldCLASS_CODE = "CLASS_CODE";
        public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
        public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
        public static string FieldON_INTERNET = "ON_INTERNET";
        public static string FieldIS_INSUREVALUEBILL = "IS_INSUREVALUEBILL";
        public static string FieldREAL_NAME_STATUS = "REAL_NAME_STATUS";
        public static string FieldRFID = "RFID";
        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";

        /// <summary>
        /// Non-nullable, so GetFrom reads it with ConvertToDecimal, and whatever that helper
        /// returns for an empty column is stored as a plain decimal. PRE_STATION_ID below, by
        /// contrast, can keep null apart from zero.
        /// </summary>
        private decimal sCAN_COST_ID = default(decimal);
        /// <summary>
        /// 站部收费日志化表
        /// </summary>
        public decimal SCAN_COST_ID
        {
            get { return sCAN_COST_ID; }
            set { sCAN_COST_ID = value; }
        }

        /// <summary>
        /// GetFrom pairs every decimal? property with ConvertToNullableDecimal and every decimal
        /// property with ConvertToDecimal. If a property becomes non-nullable, its nullable
        /// conversion no longer compiles. If it becomes nullable, the old ConvertToDecimal call
        /// still compiles but can never produce null, so the converter must be changed along with
        /// the type.
        /// </summary>
        private decimal? pRE_STATION_ID = default(decimal?);
        /// <summary>
        /// 上一站部
        /// </summary>
        public decimal? PRE_STATION_ID
        {
            get { return pRE_STATION_ID; }
            set { pRE_STATION_ID = value; }
        }

        private decimal? dISP_PROVINCE_ID = default(decimal?);
        /// <summary>
        /// 目的地省份
        /// </summary>
        public decimal? DISP_PROVINCE_ID
        {
            get { return dISP_PROVINCE_ID; }
            set { dISP_PROVINCE_ID = value; }
        }

            /// <summary>
            /// Kept as a string and read with ConvertToString, so the column's content is passed
            /// through without any numeric parsing. It is the only property in this region without
            /// a summary.
            /// </summary>
            private string gOODS_LWH = string.Empty;
        public string GOODS_LWH
        {
            get { return gOODS_LWH; }
            set { gOODS_LWH = value; }
        }

        /// <summary>
        /// PAIJIAN_FEE, TRANSFER_FEE, OTHER_FEE and SCAN_FEE are all non-nullable decimals that
        /// start at 0. An entity built without GetFrom therefore reports zero charges, not unknown
        /// ones.
        /// </summary>
        private decimal pAIJIAN_FEE = default(decimal);
        /// <summary>
        /// 派件货物收费-仅派件站部有
        /// </summary>
        public decimal PAIJIAN_FEE
        {
            get { return pAIJIAN_FEE; }
            set { pAIJIAN_FEE = value; }
        }

        private decimal? dISPATCH_SITE_ID = default(decimal?);
        /// <summary>
        /// 派件站部
        /// </summary>
        public decimal? DISPATCH_SITE_ID
        {
            get { return dISPATCH_SITE_ID; }
            set { dISPATCH_SITE_ID = value; }
        }

        private string bILL_SUN_CODE = string.Empty;
        /// <summary>
        /// 子运单号
        /// </summary>
        public string BILL_SUN_CODE
        {
            get { return bILL_SUN_CODE; }
            set { bILL_SUN_CODE = value; }
        }

        private decimal tRANSFER_FEE = default(decimal);
        /// <summary>
        /// 中转费
        /// </summary>
        public decimal TRANSFER_FEE
        {
            get { return tRANSFER_FEE; }
            set { tRANSFER_FEE = value; }
        }

        /// <summary>
        /// No initializer, so until GetFrom or a caller sets it, this holds default(DateTime), that
        /// is DateTime.MinValue. SCAN_DATE below behaves the same way.
        /// </summary>
        private DateTime uPLOAD_DATE;
        /// <summary>
        /// 上传日期
        /// </summary>
        public DateTime UPLOAD_DATE
        {
            get { return uPLOAD_DATE; }
            set { uPLOAD_DATE = value; }
        }

        /// <summary>
        /// Unlike PRE_STATION_ID and DISPATCH_SITE_ID, the scanning site id is non-nullable, so it
        /// always holds a decimal. The id, SCAN_SITE and SCAN_SITE_CODE are separate columns, and
        /// GetFrom loads each on its own without checking that they agree.
        /// </summary>
        private decimal sCAN_SITE_ID = default(decimal);
        /// <summary>
        /// 扫描站部
        /// </summary>
        public decimal SCAN_SITE_ID
        {
            get { return sCAN_SITE_ID; }
            set { sCAN_SITE_ID = value; }
        }

        /// <summary>
        /// The count is held as a decimal to match the other numeric columns read through
        /// ConvertToDecimal, so the type itself does not limit it to whole numbers.
        /// </summary>
        private decimal pIECE = default(decimal);
        /// <summary>
        /// 件数
        /// </summary>
        public decimal PIECE
        {
            get { return pIECE; }
            set { pIECE = value; }
        }

        private string dATA_FROM = string.Empty;
        /// <summary>
        /// 数据来源
        /// </summary>
        public string DATA_FROM
        {
            get { return dATA_FROM; }
            set { dATA_FROM = value; }
        }

        private string pRE_STATION = string.Empty;
        /// <summary>
        /// 上一站部
        /// </summary>
        public string PRE_STATION
        {
            get { return pRE_STATION; }
            set { pRE_STATION = value; }
        }

        private string sCAN_EQUIPMENT_CODE = string.Empty;
        /// <summary>
        /// 扫描设备编码
        /// </summary>
        public string SCAN_EQUIPMENT_CODE
        {
            get { return sCAN_EQUIPMENT_CODE; }
            set { sCAN_EQUIPMENT_CODE = value; }
        }

        private string fAST_TYPE = string.Empty;
        /// <summary>
        /// 快件类型
        /// </summary>
        public string FAST_TYPE
        {
            get { return fAST_TYPE; }
            set { fAST_TYPE = value; }
        }

        /// <summary>
        /// Unlike WEIGHT and FACT_WEIGHT, this is a string read with ConvertToString, so any
        /// arithmetic with it needs a parse first.
        /// </summary>
        private string vOLUME_WEIGHT = string.Empty;
        /// <summary>
        /// 体积重量
        /// </summary>
        public string VOLUME_WEIGHT
        {
            get { return vOLUME_WEIGHT; }
            set { vOLUME_WEIGHT = value; }
        }

        private string dISPATCH_SITE = string.Empty;
        /// <summary>
        /// 派件站部
        /// </summary>
        public string DISPATCH_SITE
        {
            get { return dISPATCH_SITE; }
            set { dISPATCH_SITE = value; }
        }

        private decimal? pRE_PROVINCE_ID = default(decimal?);
        /// <summary>
        /// 上一货物始发地省份
        /// </summary>
        public decimal? PRE_PROVINCE_ID
        {
            get { return pRE_PROVINCE_ID; }
            set { pRE_PROVINCE_ID = value; }
        }

        /// <summary>
        /// This property is declared nullable, and GetFrom assigns it through the nullable
        /// decimal conversion.
        /// </summary>
        private decimal? rECVICE_MAN_ID = default(decimal?);
        /// <summary>
        /// 揽件员ID
        /// </summary>
        public decimal? RECVICE_MAN_ID
        {
            get { return rECVICE_MAN_ID; }
            set { rECVICE_MAN_ID = value; }
        }

        private string rECVICE_MAN_CODE = string.Empty;
        /// <summary>
        /// 揽件员编码
        /// </summary>
        public string RECVICE_MAN_CODE
        {
            get { return rECVICE_MAN_CODE; }
            set { rECVICE_MAN_CODE = value; }
        }

        private string rECVICE_MAN = string.Empty;
        /// <summary>
        /// 揽件员
        /// </summary>
        public string RECVICE_MAN
        {
            get { return rECVICE_MAN; }
            set { rECVICE_MAN = value; }
        }

        private decimal wEIGHT = default(decimal);
        /// <summary>
        /// 重量
        /// </summary>
        public decimal WEIGHT
        {
            get { return wEIGHT; }
            set { wEIGHT = value; }
        }

        /// <summary>
        /// Bag number, stored as text, so leading zeros or letters in the column are kept as they
        /// are.
        /// </summary>
        private string oWNER_BAG_NO = string.Empty;
        /// <summary>
        /// 包号
        /// </summary>
        public string OWNER_BAG_NO
        {
            get { return oWNER_BAG_NO; }
            set { oWNER_BAG_NO = value; }
        }

        private string cLASS = string.Empty;
        /// <summary>
        /// 类别
        /// </summary>
        public string CLASS
        {
            get { return cLASS; }
            set { cLASS = value; }
        }

        private string sCAN_SITE = string.Empty;
        /// <summary>
        /// 扫描站部
        /// </summary>
        public string SCAN_SITE
        {
            get { return sCAN_SITE; }
            set { sCAN_SITE = value; }
        }

        private decimal? cUSTOMER_ID = default(decimal?);
        /// <summary>
        /// 客户ID
        /// </summary>
        public decimal? CUSTOMER_ID
        {
            get { return cUSTOMER_ID; }
            set { cUSTOMER_ID = value; }
        }

        private string cUSTOMER_CODE = string.Empty;
        /// <summary>
        /// 客户编码
        /// </summary>
        public string CUSTOMER_CODE
        {
            get { return cUSTOMER_CODE; }
            set { cUSTOMER_CODE = value; }
        }

        private string cUSTOMER_NAME = string.Empty;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CUSTOMER_NAME
        {
            get { return cUSTOMER_NAME; }
            set { cUSTOMER_NAME = value; }
        }

        private decimal sCAN_FEE = default(decimal);
        /// <summary>
        /// 扫描收费
        /// </summary>
        public decimal SCAN_FEE
        {
            get { return sCAN_FEE; }
            set { sCAN_FEE = value; }
        }

        private string sCAN_TYPE = string.Empty;
        /// <summary>
        /// 扫描类型
        /// </summary>
        public string SCAN_TYPE
        {
            get { return sCAN_TYPE; }
            set { sCAN_TYPE = value; }
        }

        private string gOODS_TYPE = string.Empty;
        /// <summary>
        /// 类型
        /// </summary>
        public string GOODS_TYPE
        {
            get { return gOODS_TYPE; }
            set { gOODS_TYPE = value; }
        }

        /// <summary>
        /// BILL_CODE and BILL_SUN_CODE are separate columns. GetFrom loads both, and this class
        /// enforces no link between them.
        /// </summary>
        private string bILL_CODE = string.Empty;
        /// <summary>
        /// 运单编号
        /// </summary>
        public string BILL_CODE
        {
            get { return bILL_CODE; }
            set { bILL_CODE = value; }
        }

        private string rEMARK = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get { return rEMARK; }
            set { rEMARK = value; }
        }

        private decimal oTHER_FEE = default(decimal);
        /// <summary>
        /// 其他费
        /// </summary>
        public decimal OTHER_FEE
        {
            get { return oTHER_FEE; }
            set { oTHER_FEE = value; }
        }

        /// <summary>
        /// Of the three province ids, only this one is non-nullable. DISP_PROVINCE_ID and
        /// PRE_PROVINCE_ID can stay null when no value is read.
        /// </summary>
        private decimal sCAN_PROVINCE_ID = default(decimal);
        /// <summary>
        /// 运单始发地省份
        /// </summary>
        public decimal SCAN_PROVINCE_ID
        {
            get { return sCAN_PROVINCE_ID; }
            set { sCAN_PROVINCE_ID = value; }
        }

        /// <summary>
        /// SCAN_DATE and UPLOAD_DATE are stored separately, and nothing here orders or compares the
        /// two.
        /// </summary>
        private DateTime sCAN_DATE;
        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime SCAN_DATE
        {
            get { return sCAN_DATE; }
            set { sCAN_DATE = value; }
        }

        private string sCAN_MAN_CODE = string.Empty;
        /// <summary>
        /// 扫描员编码
        /// </summary>
        public string SCAN_MAN_CODE
        {
            get { return sCAN_MAN_CODE; }
            set { sCAN_MAN_CODE = value; }
        }

        private string sCAN_MAN = string.Empty;
        /// <summary>
        /// 扫描员姓名
        /// </summary>
        public string SCAN_MAN
        {
            get { return sCAN_MAN; }
            set { sCAN_MAN = value; }
        }

        private string pRE_STATION_CODE = string.Empty;
        /// <summary>
        /// 上一站部编码
        /// </summary>
        public string PRE_STATION_CODE
        {
            get { return pRE_STATION_CODE; }
            set { pRE_STATION_CODE = value; }
        }

        private string sCAN_SITE_CODE = string.Empty;
        /// <summary>
        /// 扫描站部编码
        /// </summary>
        public string SCAN_SITE_CODE
        {
            get { return sCAN_SITE_CODE; }
            set { sCAN_SITE_CODE = value; }
        }

        private string dISPATCH_SITE_CODE = string.Empty;
        /// <summary>
        /// 派件站部编码
        /// </summary>
        public string DISPATCH_SITE_CODE
        {
            get { return dISPATCH_SITE_CODE; }
            set { dISPATCH_SITE_CODE = value; }
        }

        private string cLASS_CODE = string.Empty;
        /// <summary>
        /// 类别编码
        /// </summary>
        public string CLASS_CODE
        {
            get { return cLASS_CODE; }
            set { cLASS_CODE = value; }
        }

        private string gOODS_TYPE_CODE = string.Empty;
        /// <summary>
        /// 货物类型编码
        /// </summary>
        public string GOODS_TYPE_CODE
        {
            get { return gOODS_TYPE_CODE; }
            set { gOODS_TYPE_CODE = value; }
        }

        private string fAST_TYPE_CODE = string.Empty;
        /// <summary>
        /// 快件类型编码
        /// </summary>
        public string FAST_TYPE_CODE
        {
            get { return fAST_TYPE_CODE; }
            set { fAST_TYPE_CODE = value; }
        }

        /// <summary>
        /// This flag and IS_INSUREVALUEBILL are held as decimal? rather than bool, so callers
        /// compare numeric values and must also handle null.
        /// </summary>
        private decimal? oN_INTERNET = default(decimal?);
        /// <summary>
        /// 是否上网
        /// </summary>
        public decimal? ON_INTERNET
        {
            get { return oN_INTERNET; }
            set { oN_INTERNET = value; }
        }

        private decimal? iS_INSUREVALUEBILL = default(decimal?);
        /// <summary>
        /// 保价标识
        /// </summary>
        public decimal? IS_INSUREVALUEBILL
        {
            get { return iS_INSUREVALUEBILL; }
            set { iS_INSUREVALUEBILL = value; }
        }

        private string rEAL_NAME_STATUS = string.Empty;
        /// <summary>
        /// 实名制状态
        /// </summary>
        public string REAL_NAME_STATUS
        {
            get { return rEAL_NAME_STATUS; }
            set { rEAL_NAME_STATUS = value; }
        }

        /// <summary>
        /// Read as a string like the other codes. It is separate from SCAN_EQUIPMENT_CODE, and the
        /// two are loaded independently.
        /// </summary>
        private string rFID = string.Empty;
        /// <summary>
        /// 扫描枪编码
        /// </summary>
        public string RFID
        {
            get { return rFID; }
            set { rFID = value; }
        }

        /// <summary>
        /// A third weight value next to WEIGHT and VOLUME_WEIGHT. It is loaded from its own column,
        /// and nothing here derives one weight from another.
        /// </summary>
        private decimal fact_weight = default(decimal);
        /// <summary>
        /// 第三次称重值
        /// </summary>
        public decimal FACT_WEIGHT
        {
            get { return fact_weight; }
            set { fact_weight = value; }
        }

        /// <summary>
        /// Auto-property with no initializer, so it starts as null, not string.Empty like the other
        /// string properties. After GetFrom it holds whatever ConvertToString returns for the
        /// ON_ERROR_INFO column.
        /// </summary>
        public string ON_ERROR_INFO { get; set; }

        #endregion


        #region 扩展操作
        /// <summary>
        /// Overrides the base loader. It fills every property of this instance from the column
        /// named by its Field string and returns the same instance typed as BaseEntity, so callers
        /// that need the concrete type must cast it back. It expects the row to supply each of
        /// these columns, because every one is looked up unconditionally.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Runs first on the same row, so the assignments that follow overwrite any of these
            // properties it sets. A value meant to override a column has to be set after this
            // block, not inside the expand step.
            this.GetFromExpand(dr);
            // Each line looks up the column by its Field string and converts it with the helper
            // that fits the property type: ConvertToDecimal, ConvertToNullableDecimal,
            // ConvertToString or ConvertToDateTime. Mixing these up either fails to compile or
            // silently drops nulls.
            this.SCAN_COST_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_COST_ID]);
            this.PRE_STATION_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_STATION_ID]);
            this.DISP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISP_PROVINCE_ID]);
            this.GOODS_LWH = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_LWH]);
            this.PAIJIAN_FEE = BaseBusinessLogic.ConvertToDecimal(dr[FieldPAIJIAN_FEE]);
            this.DISPATCH_SITE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_SITE_ID]);
            this.BILL_SUN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_SUN_CODE]);
            this.TRANSFER_FEE = BaseBusinessLogic.ConvertToDecimal(dr[FieldTRANSFER_FEE]);
            // Dates go through ConvertToDateTime into a non-nullable DateTime, so a missing date
            // cannot be recorded as null. Whatever the helper returns for an empty column is
            // stored as is, and SCAN_DATE below is handled the same way.
            this.UPLOAD_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldUPLOAD_DATE]);
            this.SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            this.PIECE = BaseBusinessLogic.ConvertToDecimal(dr[FieldPIECE]);
            this.DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
            this.PRE_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_STATION]);
            this.SCAN_EQUIPMENT_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_EQUIPMENT_CODE]);
            this.FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
            // Read as a string even though WEIGHT on a later line is numeric, so the column's text
            // format survives unchanged.
            this.VOLUME_WEIGHT = BaseBusinessLogic.ConvertToString(dr[FieldVOLUME_WEIGHT]);
            this.DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            this.PRE_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_PROVINCE_ID]);
            this.RECVICE_MAN_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldRECVICE_MAN_ID]);
            this.RECVICE_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRECVICE_MAN_CODE]);
            this.RECVICE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECVICE_MAN]);
            this.WEIGHT = BaseBusinessLogic.ConvertToDecimal(dr[FieldWEIGHT]);
            this.OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
            this.CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
            this.SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
            this.CUSTOMER_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_ID]);
            this.CUSTOMER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CODE]);
            this.CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
            this.SCAN_FEE = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_FEE]);
            this.SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
            this.GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
            this.BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            this.REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            this.OTHER_FEE = BaseBusinessLogic.ConvertToDecimal(dr[FieldOTHER_FEE]);
            // Read with the non-nullable converter, matching SCAN_PROVINCE_ID's decimal type,
            // unlike the two other province ids read above as nullable.
            this.SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            this.SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            this.SCAN_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
            this.SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
            this.PRE_STATION_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_STATION_CODE]);
            this.SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
            this.DISPATCH_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE_CODE]);
            this.CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
            this.GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
            this.FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
            // These two flags use the nullable converter, so whether an empty column gives null or
            // a number depends only on what ConvertToNullableDecimal returns.
            this.ON_INTERNET = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldON_INTERNET]);
            this.IS_INSUREVALUEBILL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldIS_INSUREVALUEBILL]);
            this.REAL_NAME_STATUS = BaseBusinessLogic.ConvertToString(dr[FieldREAL_NAME_STATUS]);
            this.RFID = BaseBusinessLogic.ConvertToString(dr[FieldRFID]);
            this.FACT_WEIGHT = BaseBusinessLogic.ConvertToDecimal(dr[FieldFACT_WEIGHT]);
            // Loaded the same way as the backed string properties, so after GetFrom the
            // auto-property's initial null is replaced by the helper's result for this column.
            this.ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            // Returns this rather than a new object, so the caller's instance is changed in place
            // and the return value is that same reference.
            return this;
        }

        #endregion

    }
}
