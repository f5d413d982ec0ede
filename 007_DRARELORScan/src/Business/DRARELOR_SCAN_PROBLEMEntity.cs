/*
 * Holds one row of the DRARELOR_SCAN_PROBLEM table as a mutable BaseEntity, with one backing field
 * and one pass-through property for each column. GetFrom fills the object from an IDataRow in
 * three steps. It first runs GetFromExpand, then reads each column by the name held in the
 * matching public static Field string and converts it with the BaseBusinessLogic helper that fits
 * the property's type, and finally returns the same instance. In this class those static strings
 * are the only source of the column names GetFrom reads, so renaming a column means changing its
 * Field string. Until GetFrom or a setter runs, an instance carries the defaults from the field
 * initializers.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// DRARELOR_SCAN_PROBLEM:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class DRARELOR_SCAN_PROBLEMEntity : BaseEntity
    {
        /// <summary>
        /// The constructor does nothing itself; every starting value comes from the field
        /// initializers below. For example, a fresh instance has ID == "", SEND_SITE_ID == 0,
        /// BL_DEAL == null, REGISTER_DATE == default(DateTime) and ON_ERROR_INFO == null until
        /// GetFrom or a setter replaces them.
        /// </summary>
        public DRARELOR_SCAN_PROBLEMEntity()
        {
        }
        #region 属性
        /// <summary>
        /// The backing fields are declared in the same order in which GetFrom assigns their
        /// properties, which makes it easy to check that each column is read exactly once; keeping
        /// that order when adding a column keeps the check easy. String fields start as
        /// string.Empty rather than null, so a string property of a new entity reads as an empty
        /// string.
        /// </summary>
        private string iD = string.Empty;
        private string rEASON = string.Empty;
        private string pICURL = string.Empty;
        /// <summary>
        /// SEND_SITE_ID is one of four non-nullable decimals, together with DATA_FROM,
        /// REGISTER_SITE_ID and fact_weight. Without an initializer it still starts at 0, so a zero
        /// here cannot be told apart from a value that was never set.
        /// </summary>
        private decimal sEND_SITE_ID;
        private string rECEIVE_PROVINCE = string.Empty;
        private string mODIFIEDSITE = string.Empty;
        private string sERVICER_CODE = string.Empty;
        /// <summary>
        /// The nullable decimal and DateTime fields are set to null explicitly. That is the default
        /// a nullable field has anyway, so removing the initializer changes nothing, but it marks
        /// these members as ones that may hold no value.
        /// </summary>
        private decimal? bL_DEAL = null;
        private DateTime? modifiedOn = null;
        private string pDA_CODE = string.Empty;
        private decimal? sERVICER_ID = null;
        private string sERVICE_SITE_CODE = string.Empty;
        private decimal dATA_FROM;
        private decimal rEGISTER_SITE_ID;
        private string rECEIVE_PHONE = string.Empty;
        private DateTime? dEAL_DATE = null;
        private string tYPE_CODE = string.Empty;
        private string rEGISTER_SITE = string.Empty;
        private string rECEIVE_COUNTY = string.Empty;
        private string modifiedUserId = string.Empty;
        /// <summary>
        /// RECEIVE_PROVINCEID, RECEIVE_CITYID and RECEIVE_COUNTYID are nullable decimals, while the
        /// matching name fields RECEIVE_PROVINCE, RECEIVE_CITY and RECEIVE_COUNTY are strings that
        /// start empty. Nothing links a name to its id, so an entity can hold a name with no id or
        /// an id with an empty name.
        /// </summary>
        private decimal? rECEIVE_PROVINCEID = null;
        private string sERVICE_SITE = string.Empty;
        private decimal? iSREPLY = null;
        private string tAKE_MAN = string.Empty;
        private DateTime? sCAN_DATE = null;
        private string rEGISTER_SITE_CODE = string.Empty;
        private string modifiedBy = string.Empty;
        private string rECEIVE_CITY = string.Empty;
        private decimal? rEPLAY_NUM = null;
        private string rECEIVE_MAN = string.Empty;
        private decimal? iSDISCUSS = null;
        private decimal? rECEIVE_CITYID = null;
        private decimal? bL_OVER = null;
        private DateTime? cOMPLAIN_DATE = null;
        private string rECEIVE_ADDRESS = string.Empty;
        private DateTime? aLLOT_DATE = null;
        private string aLLOT_MAN = string.Empty;
        private string dISP_MAN = string.Empty;
        /// <summary>
        /// REGISTER_DATE is the only date field that is not nullable. With no initializer it starts
        /// at default(DateTime), which is DateTime.MinValue, and GetFrom reads it with
        /// ConvertToDateTime instead of the nullable converter it uses for the other dates.
        /// </summary>
        private DateTime rEGISTER_DATE;
        private decimal? rECEIVE_COUNTYID = null;
        private string tYPE_NAME = string.Empty;
        private string rEGISTER_MAN_CODE = string.Empty;
        private string sEND_SITE_CODE = string.Empty;
        private decimal? dELAL_LEVEL = null;
        private string bILL_CODE = string.Empty;
        private string aLLOT_MAN_CODE = string.Empty;
        private string sEND_SITE = string.Empty;
        private decimal? sERVICE_SITE_ID = null;
        private string sERVICER_NAME = string.Empty;
        private decimal? bL_ALLOT = null;
        private DateTime? oVER_DATE = null;
        private string rEGISTER_MAN = string.Empty;
        private decimal? bL_COMPLAIN = null;
        /// <summary>
        /// fact_weight is the only field named in lower snake case and the only non-nullable
        /// decimal given an explicit 0. Its property is FACT_WEIGHT, so a search for the property
        /// name will not find this field.
        /// </summary>
        private decimal fact_weight = 0;
        /// <summary>
        /// Every property with a backing field is a plain get/set with no validation, conversion or
        /// change notification, so any value can be stored, including null in the string
        /// properties. GetFrom writes each column through these setters.
        /// </summary>
        public string ID
        {
            get { return iD; }
            set { iD = value; }
        }
        public string REASON
        {
            get { return rEASON; }
            set { rEASON = value; }
        }
        public string PICURL
        {
            get { return pICURL; }
            set { pICURL = value; }
        }
        /// <summary>
        /// SEND_SITE_ID exposes a non-nullable decimal, so callers never see a missing value here.
        /// GetFrom must read it with ConvertToDecimal, because a decimal? result would not assign
        /// to this property without a cast.
        /// </summary>
        public decimal SEND_SITE_ID
        {
            get { return sEND_SITE_ID; }
            set { sEND_SITE_ID = value; }
        }
        public string RECEIVE_PROVINCE
        {
            get { return rECEIVE_PROVINCE; }
            set { rECEIVE_PROVINCE = value; }
        }
        public string MODIFIEDSITE
        {
            get { return mODIFIEDSITE; }
            set { mODIFIEDSITE = value; }
        }
        public string SERVICER_CODE
        {
            get { return sERVICER_CODE; }
            set { sERVICER_CODE = value; }
        }
        /// <summary>
        /// BL_DEAL is nullable, and its type must stay in step with the converter GetFrom uses for
        /// it, ConvertToNullableDecimal. The same holds for every other decimal? property in this
        /// class.
        /// </summary>
        public decimal? BL_DEAL
        {
            get { return bL_DEAL; }
            set { bL_DEAL = value; }
        }
        /// <summary>
        /// ModifiedOn, ModifiedUserId and ModifiedBy are declared here as ordinary properties
        /// alongside the table columns. GetFrom fills them from the row like any other column,
        /// under the names in FieldModifiedOn, FieldModifiedUserId and FieldModifiedBy.
        /// </summary>
        public DateTime? ModifiedOn
        {
            get { return modifiedOn; }
            set { modifiedOn = value; }
        }
        public string PDA_CODE
        {
            get { return pDA_CODE; }
            set { pDA_CODE = value; }
        }
        public decimal? SERVICER_ID
        {
            get { return sERVICER_ID; }
            set { sERVICER_ID = value; }
        }
        public string SERVICE_SITE_CODE
        {
            get { return sERVICE_SITE_CODE; }
            set { sERVICE_SITE_CODE = value; }
        }
        public decimal DATA_FROM
        {
            get { return dATA_FROM; }
            set { dATA_FROM = value; }
        }
        public decimal REGISTER_SITE_ID
        {
            get { return rEGISTER_SITE_ID; }
            set { rEGISTER_SITE_ID = value; }
        }
        public string RECEIVE_PHONE
        {
            get { return rECEIVE_PHONE; }
            set { rECEIVE_PHONE = value; }
        }
        public DateTime? DEAL_DATE
        {
            get { return dEAL_DATE; }
            set { dEAL_DATE = value; }
        }
        public string TYPE_CODE
        {
            get { return tYPE_CODE; }
            set { tYPE_CODE = value; }
        }
        public string REGISTER_SITE
        {
            get { return rEGISTER_SITE; }
            set { rEGISTER_SITE = value; }
        }
        public string RECEIVE_COUNTY
        {
            get { return rECEIVE_COUNTY; }
            set { rECEIVE_COUNTY = value; }
        }
        public string ModifiedUserId
        {
            get { return modifiedUserId; }
            set { modifiedUserId = value; }
        }
        public decimal? RECEIVE_PROVINCEID
        {
            get { return rECEIVE_PROVINCEID; }
            set { rECEIVE_PROVINCEID = value; }
        }
        public string SERVICE_SITE
        {
            get { return sERVICE_SITE; }
            set { sERVICE_SITE = value; }
        }
        public decimal? ISREPLY
        {
            get { return iSREPLY; }
            set { iSREPLY = value; }
        }
        public string TAKE_MAN
        {
            get { return tAKE_MAN; }
            set { tAKE_MAN = value; }
        }
        public DateTime? SCAN_DATE
        {
            get { return sCAN_DATE; }
            set { sCAN_DATE = value; }
        }
        public string REGISTER_SITE_CODE
        {
            get { return rEGISTER_SITE_CODE; }
            set { rEGISTER_SITE_CODE = value; }
        }
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }
        public string RECEIVE_CITY
        {
            get { return rECEIVE_CITY; }
            set { rECEIVE_CITY = value; }
        }
        public decimal? REPLAY_NUM
        {
            get { return rEPLAY_NUM; }
            set { rEPLAY_NUM = value; }
        }
        public string RECEIVE_MAN
        {
            get { return rECEIVE_MAN; }
            set { rECEIVE_MAN = value; }
        }
        public decimal? ISDISCUSS
        {
            get { return iSDISCUSS; }
            set { iSDISCUSS = value; }
        }
        public decimal? RECEIVE_CITYID
        {
            get { return rECEIVE_CITYID; }
            set { rECEIVE_CITYID = value; }
        }
        public decimal? BL_OVER
        {
            get { return bL_OVER; }
            set { bL_OVER = value; }
        }
        public DateTime? COMPLAIN_DATE
        {
            get { return cOMPLAIN_DATE; }
            set { cOMPLAIN_DATE = value; }
        }
        public string RECEIVE_ADDRESS
        {
            get { return rECEIVE_ADDRESS; }
            set { rECEIVE_ADDRESS = value; }
        }
        public DateTime? ALLOT_DATE
        {
            get { return aLLOT_DATE; }
            set { aLLOT_DATE = value; }
        }
        public string ALLOT_MAN
        {
            get { return aLLOT_MAN; }
            set { aLLOT_MAN = value; }
        }
        public string DISP_MAN
        {
            get { return dISP_MAN; }
            set { dISP_MAN = value; }
        }
        /// <summary>
        /// REGISTER_DATE always returns a DateTime value. Code that needs to know whether a
        /// registration date was ever set has to compare it with default(DateTime), since there is
        /// no null to test.
        /// </summary>
        public DateTime REGISTER_DATE
        {
            get { return rEGISTER_DATE; }
            set { rEGISTER_DATE = value; }
        }
        public decimal? RECEIVE_COUNTYID
        {
            get { return rECEIVE_COUNTYID; }
            set { rECEIVE_COUNTYID = value; }
        }
        public string TYPE_NAME
        {
            get { return tYPE_NAME; }
            set { tYPE_NAME = value; }
        }
        public string REGISTER_MAN_CODE
        {
            get { return rEGISTER_MAN_CODE; }
            set { rEGISTER_MAN_CODE = value; }
        }
        public string SEND_SITE_CODE
        {
            get { return sEND_SITE_CODE; }
            set { sEND_SITE_CODE = value; }
        }
        /// <summary>
        /// GetFrom looks this column up by the string in FieldDELAL_LEVEL, so renaming the property
        /// alone does not change which column fills it; the Field string must change with it.
        /// </summary>
        public decimal? DELAL_LEVEL
        {
            get { return dELAL_LEVEL; }
            set { dELAL_LEVEL = value; }
        }
        public string BILL_CODE
        {
            get { return bILL_CODE; }
            set { bILL_CODE = value; }
        }
        public string ALLOT_MAN_CODE
        {
            get { return aLLOT_MAN_CODE; }
            set { aLLOT_MAN_CODE = value; }
        }
        public string SEND_SITE
        {
            get { return sEND_SITE; }
            set { sEND_SITE = value; }
        }
        public decimal? SERVICE_SITE_ID
        {
            get { return sERVICE_SITE_ID; }
            set { sERVICE_SITE_ID = value; }
        }
        public string SERVICER_NAME
        {
            get { return sERVICER_NAME; }
            set { sERVICER_NAME = value; }
        }
        public decimal? BL_ALLOT
        {
            get { return bL_ALLOT; }
            set { bL_ALLOT = value; }
        }
        public DateTime? OVER_DATE
        {
            get { return oVER_DATE; }
            set { oVER_DATE = value; }
        }
        public string REGISTER_MAN
        {
            get { return rEGISTER_MAN; }
            set { rEGISTER_MAN = value; }
        }
        public decimal? BL_COMPLAIN
        {
            get { return bL_COMPLAIN; }
            set { bL_COMPLAIN = value; }
        }
        /// <summary>
        /// FACT_WEIGHT reads and writes fact_weight. It is the last property with a backing field
        /// and the last column GetFrom reads before ON_ERROR_INFO.
        /// </summary>
        public decimal FACT_WEIGHT
        {
            get { return fact_weight; }
            set { fact_weight = value; }
        }
        #endregion
        #region 拷贝构造函数
        /// <summary>
        /// 从数据行读取属性值
        /// </summary>
        /// <param name="dr">数据行。</param>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before any column is copied. If it assigns any property listed
            // below, the direct reads that follow overwrite that value, so only what it sets on
            // other members survives.
            GetFromExpand(dr);
            // Each line indexes the row by the column name held in a public static Field string,
            // so changing one of those strings at run time changes the column that every later
            // GetFrom call reads. The converter follows the property's type: ConvertToString for
            // strings, ConvertToDecimal or ConvertToNullableDecimal for decimals, and
            // ConvertToDateTime or ConvertToNullableDateTime for dates.
            ID = BaseBusinessLogic.ConvertToString(dr[FieldID]);
            REASON = BaseBusinessLogic.ConvertToString(dr[FieldREASON]);
            PICURL = BaseBusinessLogic.ConvertToString(dr[FieldPICURL]);
            // SEND_SITE_ID, DATA_FROM, REGISTER_SITE_ID and FACT_WEIGHT are the only columns read
            // with ConvertToDecimal. Switching one of them to the nullable converter would not
            // compile unless its property were also made nullable.
            SEND_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_SITE_ID]);
            RECEIVE_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PROVINCE]);
            MODIFIEDSITE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDSITE]);
            SERVICER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSERVICER_CODE]);
            // Whatever ConvertToNullableDecimal returns is stored as it is. The thirteen decimal?
            // properties, starting with BL_DEAL, can therefore hold null after GetFrom, while the
            // four non-nullable decimals cannot.
            BL_DEAL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_DEAL]);
            // Six dates are read as DateTime?: ModifiedOn, DEAL_DATE, SCAN_DATE, COMPLAIN_DATE,
            // ALLOT_DATE and OVER_DATE. Only REGISTER_DATE further down is read as a plain
            // DateTime.
            ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
            SERVICER_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSERVICER_ID]);
            SERVICE_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSERVICE_SITE_CODE]);
            DATA_FROM = BaseBusinessLogic.ConvertToDecimal(dr[FieldDATA_FROM]);
            REGISTER_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldREGISTER_SITE_ID]);
            RECEIVE_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PHONE]);
            DEAL_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldDEAL_DATE]);
            TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTYPE_CODE]);
            REGISTER_SITE = BaseBusinessLogic.ConvertToString(dr[FieldREGISTER_SITE]);
            RECEIVE_COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_COUNTY]);
            ModifiedUserId = BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserId]);
            RECEIVE_PROVINCEID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldRECEIVE_PROVINCEID]);
            SERVICE_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSERVICE_SITE]);
            ISREPLY = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldISREPLY]);
            TAKE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldTAKE_MAN]);
            SCAN_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSCAN_DATE]);
            REGISTER_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldREGISTER_SITE_CODE]);
            ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
            RECEIVE_CITY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_CITY]);
            REPLAY_NUM = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldREPLAY_NUM]);
            RECEIVE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_MAN]);
            ISDISCUSS = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldISDISCUSS]);
            RECEIVE_CITYID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldRECEIVE_CITYID]);
            BL_OVER = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_OVER]);
            COMPLAIN_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCOMPLAIN_DATE]);
            RECEIVE_ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_ADDRESS]);
            ALLOT_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldALLOT_DATE]);
            ALLOT_MAN = BaseBusinessLogic.ConvertToString(dr[FieldALLOT_MAN]);
            DISP_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISP_MAN]);
            // REGISTER_DATE goes through ConvertToDateTime because its property is non-nullable.
            // The result is stored unchecked, so after GetFrom this property cannot show that the
            // date is absent.
            REGISTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
            RECEIVE_COUNTYID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldRECEIVE_COUNTYID]);
            TYPE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldTYPE_NAME]);
            REGISTER_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldREGISTER_MAN_CODE]);
            SEND_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE_CODE]);
            DELAL_LEVEL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDELAL_LEVEL]);
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            ALLOT_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldALLOT_MAN_CODE]);
            SEND_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE]);
            SERVICE_SITE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSERVICE_SITE_ID]);
            SERVICER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldSERVICER_NAME]);
            BL_ALLOT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_ALLOT]);
            OVER_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldOVER_DATE]);
            REGISTER_MAN = BaseBusinessLogic.ConvertToString(dr[FieldREGISTER_MAN]);
            BL_COMPLAIN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_COMPLAIN]);
            // FACT_WEIGHT is described as a number column, unlike the decimal columns above, but
            // it is read with the same ConvertToDecimal as the other non-nullable decimals.
            FACT_WEIGHT = BaseBusinessLogic.ConvertToDecimal(dr[FieldFACT_WEIGHT]);
            // ON_ERROR_INFO is read last. Unlike the other string properties it has no backing
            // field and no empty-string initializer: it is null before GetFrom runs and afterwards
            // holds ConvertToString's result like the other string columns.
            ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            // Returning this instead of a new object gives the caller the same instance it called
            // GetFrom on, now filled in. The row itself is not stored, so later changes to it do
            // not reach the entity.
            return this;
        }
        #endregion 拷贝构造函数
        #region 字段名
        /// <summary>
        /// 表名
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_PROBLEM";
        /// <summary>
        /// 字段:ID, 数据类型:nvarchar
        /// </summary>
        public static string FieldID = "ID";
        /// <summary>
        /// 字段:REASON, 数据类型:nvarchar
        /// </summary>
        public static string FieldREASON = "REASON";
        /// <summary>
        /// 字段:PICURL, 数据类型:nvarchar
        /// </summary>
        public static string FieldPICURL = "PICURL";
        /// <summary>
        /// 字段:SEND_SITE_ID, 数据类型:decimal
        /// </summary>
        public static string FieldSEND_SITE_ID = "SEND_SITE_ID";
        /// <summary>
        /// 字段:RECEIVE_PROVINCE, 数据类型:nvarchar
        /// </summary>
        public static string FieldRECEIVE_PROVINCE = "RECEIVE_PROVINCE";
        /// <summary>
        /// 字段:MODIFIEDSITE, 数据类型:nvarchar
        /// </summary>
        public static string FieldMODIFIEDSITE = "MODIFIEDSITE";
        /// <summary>
        /// 字段:SERVICER_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldSERVICER_CODE = "SERVICER_CODE";
        /// <summary>
        /// 字段:BL_DEAL, 数据类型:decimal
        /// </summary>
        public static string FieldBL_DEAL = "BL_DEAL";
        /// <summary>
        /// 字段:ModifiedOn, 数据类型:datetime
        /// </summary>
        public static string FieldModifiedOn = "ModifiedOn";
        /// <summary>
        /// 字段:PDA_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldPDA_CODE = "PDA_CODE";
        /// <summary>
        /// 字段:SERVICER_ID, 数据类型:decimal
        /// </summary>
        public static string FieldSERVICER_ID = "SERVICER_ID";
        /// <summary>
        /// 字段:SERVICE_SITE_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldSERVICE_SITE_CODE = "SERVICE_SITE_CODE";
        /// <summary>
        /// 字段:DATA_FROM, 数据类型:decimal
        /// </summary>
        public static string FieldDATA_FROM = "DATA_FROM";
        /// <summary>
        /// 字段:REGISTER_SITE_ID, 数据类型:decimal
        /// </summary>
        public static string FieldREGISTER_SITE_ID = "REGISTER_SITE_ID";
        /// <summary>
        /// 字段:RECEIVE_PHONE, 数据类型:nvarchar
        /// </summary>
        public static string FieldRECEIVE_PHONE = "RECEIVE_PHONE";
        /// <summary>
        /// 字段:DEAL_DATE, 数据类型:datetime
        /// </summary>
        public static string FieldDEAL_DATE = "DEAL_DATE";
        /// <summary>
        /// 字段:TYPE_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldTYPE_CODE = "TYPE_CODE";
        /// <summary>
        /// 字段:REGISTER_SITE, 数据类型:nvarchar
        /// </summary>
        public static string FieldREGISTER_SITE = "REGISTER_SITE";
        /// <summary>
        /// 字段:RECEIVE_COUNTY, 数据类型:nvarchar
        /// </summary>
        public static string FieldRECEIVE_COUNTY = "RECEIVE_COUNTY";
        /// <summary>
        /// 字段:ModifiedUserId, 数据类型:nvarchar
        /// </summary>
        public static string FieldModifiedUserId = "ModifiedUserId";
        /// <summary>
        /// 字段:RECEIVE_PROVINCEID, 数据类型:decimal
        /// </summary>
        public static string FieldRECEIVE_PROVINCEID = "RECEIVE_PROVINCEID";
        /// <summary>
        /// 字段:SERVICE_SITE, 数据类型:nvarchar
        /// </summary>
        public static string FieldSERVICE_SITE = "SERVICE_SITE";
        /// <summary>
        /// 字段:ISREPLY, 数据类型:decimal
        /// </summary>
        public static string FieldISREPLY = "ISREPLY";
        /// <summary>
        /// 字段:TAKE_MAN, 数据类型:nvarchar
        /// </summary>
        public static string FieldTAKE_MAN = "TAKE_MAN";
        /// <summary>
        /// 字段:SCAN_DATE, 数据类型:datetime
        /// </summary>
        public static string FieldSCAN_DATE = "SCAN_DATE";
        /// <summary>
        /// 字段:REGISTER_SITE_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldREGISTER_SITE_CODE = "REGISTER_SITE_CODE";
        /// <summary>
        /// 字段:ModifiedBy, 数据类型:nvarchar
        /// </summary>
        public static string FieldModifiedBy = "ModifiedBy";
        /// <summary>
        /// 字段:RECEIVE_CITY, 数据类型:nvarchar
        /// </summary>
        public static string FieldRECEIVE_CITY = "RECEIVE_CITY";
        /// <summary>
        /// 字段:REPLAY_NUM, 数据类型:decimal
        /// </summary>
        public static string FieldREPLAY_NUM = "REPLAY_NUM";
        /// <summary>
        /// 字段:RECEIVE_MAN, 数据类型:nvarchar
        /// </summary>
        public static string FieldRECEIVE_MAN = "RECEIVE_MAN";
        /// <summary>
        /// 字段:ISDISCUSS, 数据类型:decimal
        /// </summary>
        public static string FieldISDISCUSS = "ISDISCUSS";
        /// <summary>
        /// 字段:RECEIVE_CITYID, 数据类型:decimal
        /// </summary>
        public static string FieldRECEIVE_CITYID = "RECEIVE_CITYID";
        /// <summary>
        /// 字段:BL_OVER, 数据类型:decimal
        /// </summary>
        public static string FieldBL_OVER = "BL_OVER";
        /// <summary>
        /// 字段:COMPLAIN_DATE, 数据类型:datetime
        /// </summary>
        public static string FieldCOMPLAIN_DATE = "COMPLAIN_DATE";
        /// <summary>
        /// 字段:RECEIVE_ADDRESS, 数据类型:nvarchar
        /// </summary>
        public static string FieldRECEIVE_ADDRESS = "RECEIVE_ADDRESS";
        /// <summary>
        /// 字段:ALLOT_DATE, 数据类型:datetime
        /// </summary>
        public static string FieldALLOT_DATE = "ALLOT_DATE";
        /// <summary>
        /// 字段:ALLOT_MAN, 数据类型:nvarchar
        /// </summary>
        public static string FieldALLOT_MAN = "ALLOT_MAN";
        /// <summary>
        /// 字段:DISP_MAN, 数据类型:nvarchar
        /// </summary>
        public static string FieldDISP_MAN = "DISP_MAN";
        /// <summary>
        /// 字段:REGISTER_DATE, 数据类型:datetime
        /// </summary>
        public static string FieldREGISTER_DATE = "REGISTER_DATE";
        /// <summary>
        /// 字段:RECEIVE_COUNTYID, 数据类型:decimal
        /// </summary>
        public static string FieldRECEIVE_COUNTYID = "RECEIVE_COUNTYID";
        /// <summary>
        /// 字段:TYPE_NAME, 数据类型:nvarchar
        /// </summary>
        public static string FieldTYPE_NAME = "TYPE_NAME";
        /// <summary>
        /// 字段:REGISTER_MAN_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldREGISTER_MAN_CODE = "REGISTER_MAN_CODE";
        /// <summary>
        /// 字段:SEND_SITE_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldSEND_SITE_CODE = "SEND_SITE_CODE";
        /// <summary>
        /// 字段:DELAL_LEVEL, 数据类型:decimal
        /// </summary>
        public static string FieldDELAL_LEVEL = "DELAL_LEVEL";
        /// <summary>
        /// 字段:BILL_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
        /// <summary>
        /// 字段:ALLOT_MAN_CODE, 数据类型:nvarchar
        /// </summary>
        public static string FieldALLOT_MAN_CODE = "ALLOT_MAN_CODE";
        /// <summary>
        /// 字段:SEND_SITE, 数据类型:nvarchar
        /// </summary>
        public static string FieldSEND_SITE = "SEND_SITE";
        /// <summary>
        /// 字段:SERVICE_SITE_ID, 数据类型:decimal
        /// </summary>
        public static string FieldSERVICE_SITE_ID = "SERVICE_SITE_ID";
        /// <summary>
        /// 字段:SERVICER_NAME, 数据类型:nvarchar
        /// </summary>
        public static string FieldSERVICER_NAME = "SERVICER_NAME";
        /// <summary>
        /// 字段:BL_ALLOT, 数据类型:decimal
        /// </summary>
        public static string FieldBL_ALLOT = "BL_ALLOT";
        /// <summary>
        /// 字段:OVER_DATE, 数据类型:datetime
        /// </summary>
        public static string FieldOVER_DATE = "OVER_DATE";
        /// <summary>
        /// 字段:REGISTER_MAN, 数据类型:nvarchar
        /// </summary>
        public static string FieldREGISTER_MAN = "REGISTER_MAN";
        /// <summary>
        /// 字段:BL_COMPLAIN, 数据类型:decimal
        /// </summary>
        public static string FieldBL_COMPLAIN = "BL_COMPLAIN";
        /// <summary>
        /// 字段:FACT_WEIGHT, 数据类型:number
        /// </summary>
        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
        /// <summary>
        /// 字段:ON_ERROR_INFO
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";
        /// <summary>
        /// ON_ERROR_INFO is an auto-property declared among the column-name strings.
        /// FieldON_ERROR_INFO just above supplies the column name GetFrom reads for it, and its
        /// type must stay string to match the ConvertToString call there. A new entity reports null
        /// here, while every other string property reports an empty string.
        /// </summary>
        public string ON_ERROR_INFO { get; set; }
        #endregion
    }
}
