/*
 * Holds one shipping-bill row as a serializable entity. Each column has a private backing field
 * and a pass-through property. A GetFrom override fills the properties from an IDataRow, and a
 * public static string per column gives the name GetFrom looks up. The constructor gives every
 * text property an empty string. Nullable numbers and dates start null, and the four non-nullable
 * values start at their type defaults. GetFrom first hands the row to GetFromExpand, then
 * overwrites each property from its column with a converter matched to the property's type, and
 * returns the same instance; no property computes, checks or links to another, so totals, party
 * details and status codes hold exactly what the row or a caller put there.
 */
using System;
using DotNet.Model;
namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 实体类TAB_TAOBAO_BILLEntity。
    /// </summary>	
    [Serializable]
    public partial class TAB_TAOBAO_BILLEntity : BaseEntity
    {
        /// <summary>
        /// Only the string properties are given a value here. Every decimal? and DateTime? property
        /// stays null, BL_DISPART, STATUS and BL_CANCEL stay 0m, and CREATE_DATE stays
        /// DateTime.MinValue, because C# fields start at their type's default. So a new instance
        /// reads NAME as an empty string but TOTAL_WEIGHT as null.
        /// </summary>
        public TAB_TAOBAO_BILLEntity()
        {
            // The empty strings let callers concatenate or call string methods on a fresh entity's
            // text without a null check. The setters below accept null, so this holds only until a
            // setter is given null.
            PACKAGE_SERVICE = string.Empty;
            MOBILE = string.Empty;
            CANCEL_SITE = string.Empty;
            COUNTY = string.Empty;
            ORDER_FLAG = string.Empty;
            TRADE_NO = string.Empty;
            NAME = string.Empty;
            PROMOTION = string.Empty;
            PAY_TYPE = string.Empty;
            PREPARE_SITE = string.Empty;
            MESSAGE = string.Empty;
            CITY = string.Empty;
            WMSADDRESS = string.Empty;
            PHONE = string.Empty;
            CUSTOMER_ID = string.Empty;
            LOGISTIC_COMPANY_ID = string.Empty;
            OTHER10 = string.Empty;
            ITEM_NAME = string.Empty;
            POST_CODE = string.Empty;
            ECCOMPANYID = string.Empty;
            // Sender and receiver details sit in separate pairs, such as SEND_CITY and CITY or
            // SEND_PHONE and PHONE. Each gets its own empty default here and is read from its own
            // column in GetFrom, and nothing copies one side to the other.
            SEND_NAME = string.Empty;
            ADDRESS = string.Empty;
            SEND_COUNTY = string.Empty;
            GUID = string.Empty;
            TMS_SERVICE_CODE = string.Empty;
            REC_BILL_MAN = string.Empty;
            TYPE = string.Empty;
            SEND_PROV = string.Empty;
            OTHER8 = string.Empty;
            PROV = string.Empty;
            TX_LOGISTIC_ID = string.Empty;
            SEND_MAN = string.Empty;
            MEMBER_TYPE = string.Empty;
            REC_SITE = string.Empty;
            REC_GOODS_MAN = string.Empty;
            SEND_MOBILE = string.Empty;
            LOGISTYPE = string.Empty;
            OPT_MAN = string.Empty;
            SEND_CITY = string.Empty;
            SEND_PHONE = string.Empty;
            CANCEL_DESC = string.Empty;
            SEND_POST_CODE = string.Empty;
            COMPANYNAME = string.Empty;
            BUSINESS_NETWORK_NO = string.Empty;
            OTHER9 = string.Empty;
            BILL_CODE = string.Empty;
            CANCEL_MAN = string.Empty;
            REMARK = string.Empty;
            SEND_COMPANYNAME = string.Empty;
            SEND_SITE = string.Empty;
            SEND_ADDRESS = string.Empty;
            REC_MAN = string.Empty;
            // A string property added to the class starts null rather than empty unless a matching
            // line is added to this list.
            LOGISTICPROVIDERID = string.Empty;
        }
        #region Model
        /// <summary>
        /// These backing fields are the whole instance state. Because the class is marked
        /// Serializable, the standard runtime serializers write these private instance fields,
        /// while the static Field names and TableName further down are not part of an instance's
        /// serialized data. Renaming or retyping a field therefore changes the serialized shape.
        /// </summary>
        private string _PACKAGE_SERVICE;
        private string _MOBILE;
        /// <summary>
        /// Dates that may be absent use DateTime?, so null means nothing was stored or set. Code
        /// reading them must check HasValue or use GetValueOrDefault, which returns
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _SEND_START_TIME;
        private DateTime? _CANCEL_DATE;
        private DateTime? _OPT_DATE;
        private string _CANCEL_SITE;
        /// <summary>
        /// Money, counts and codes use decimal?, so null stays distinct from zero. An ITEMS_VALUE
        /// of null and an ITEMS_VALUE of 0m are different states, and GetValueOrDefault() collapses
        /// both to 0m.
        /// </summary>
        private decimal? _ITEMS_VALUE;
        private string _COUNTY;
        private string _ORDER_FLAG;
        private string _TRADE_NO;
        private string _NAME;
        private string _PROMOTION;
        private decimal? _PIECE;
        private string _PAY_TYPE;
        private decimal? _GOODS_VALUE;
        private string _PREPARE_SITE;
        private decimal? _OTHER_PRICE;
        private string _MESSAGE;
        private string _CITY;
        private string _WMSADDRESS;
        private string _PHONE;
        private string _CUSTOMER_ID;
        /// <summary>
        /// CREATE_DATE is the only non-nullable date, so it can never be null. Until GetFrom or a
        /// setter runs it holds DateTime.MinValue, and that value is the only sign that nothing was
        /// assigned.
        /// </summary>
        private DateTime _CREATE_DATE;
        private string _LOGISTIC_COMPANY_ID;
        private string _OTHER10;
        private string _ITEM_NAME;
        private string _POST_CODE;
        private string _ECCOMPANYID;
        /// <summary>
        /// BL_DISPART, STATUS and BL_CANCEL are plain decimal, so unlike the nullable numbers they
        /// start at 0m and cannot represent a missing value. A stored 0 and an unassigned field
        /// look the same.
        /// </summary>
        private decimal _BL_DISPART;
        /// <summary>
        /// Nothing in this class derives TOTAL_PRICE from TRANSPORT_PRICE, INSURANCE_PRICE,
        /// OTHER_PRICE or the fee fields. It holds whatever GetFrom read or a caller set, so
        /// keeping it consistent with them is the caller's job.
        /// </summary>
        private decimal? _TOTAL_PRICE;
        private decimal? _SPECIAL;
        private decimal? _TRANSPORT_PRICE;
        private string _SEND_NAME;
        private string _ADDRESS;
        private decimal? _SERVICETYPE;
        /// <summary>
        /// OTHER7 is a nullable decimal while OTHER8, OTHER9 and OTHER10 are strings, and GetFrom
        /// reads each with the matching converter. Changing one of these types means changing both
        /// the field and its GetFrom line.
        /// </summary>
        private decimal? _OTHER7;
        private string _SEND_COUNTY;
        private decimal _STATUS;
        /// <summary>
        /// GUID is held as text rather than System.Guid. No format check happens here, and any
        /// string is accepted, including the constructor's empty one.
        /// </summary>
        private string _GUID;
        /// <summary>
        /// GMT_UPDATED and GMT_COMMIT are plain DateTime? values. Their DateTime Kind is whatever
        /// the converter or caller supplies, and no time-zone conversion happens in this class.
        /// </summary>
        private DateTime? _GMT_UPDATED;
        private string _TMS_SERVICE_CODE;
        private string _REC_BILL_MAN;
        private string _TYPE;
        private string _SEND_PROV;
        private string _OTHER8;
        private string _PROV;
        private decimal? _SCHEDULE_TYPE;
        private string _TX_LOGISTIC_ID;
        private decimal? _ORDERTYPE;
        private string _SEND_MAN;
        private DateTime? _ACCEPT_DATE;
        private decimal? _TOTAL_VOLUME;
        private string _MEMBER_TYPE;
        private string _REC_SITE;
        /// <summary>
        /// PACKAGE_OR_NOT is a nullable decimal rather than a bool, so readers compare numbers and
        /// must also handle null.
        /// </summary>
        private decimal? _PACKAGE_OR_NOT;
        private string _REC_GOODS_MAN;
        private decimal _BL_CANCEL;
        private DateTime? _GMT_COMMIT;
        /// <summary>
        /// INSURANCE_VALUE and INSURANCE_PRICE are separate nullable decimals. Nothing here
        /// computes one from the other or from GOODS_VALUE or ITEMS_VALUE.
        /// </summary>
        private decimal? _INSURANCE_VALUE;
        private DateTime? _SEND_DATE;
        private decimal? _BUY_SERVICE_FEE;
        private DateTime? _REC_DATE;
        private string _SEND_MOBILE;
        private string _LOGISTYPE;
        private string _OPT_MAN;
        private string _SEND_CITY;
        private string _SEND_PHONE;
        private string _CANCEL_DESC;
        private string _SEND_POST_CODE;
        private decimal? _COD_SPLIT_FEE;
        private string _COMPANYNAME;
        private string _BUSINESS_NETWORK_NO;
        private string _OTHER9;
        /// <summary>
        /// TOTAL_WEIGHT and TOTAL_VOLUME carry no unit in this class and are not checked for sign,
        /// so a zero or negative value is held as given.
        /// </summary>
        private decimal? _TOTAL_WEIGHT;
        private decimal? _INSURANCE_PRICE;
        private string _BILL_CODE;
        private string _CANCEL_MAN;
        private string _REMARK;
        private decimal? _TOTAL_SERVICE_FEE;
        private string _SEND_COMPANYNAME;
        private string _SEND_SITE;
        private string _SEND_ADDRESS;
        private DateTime? _SEND_END_TIME;
        private string _REC_MAN;
        private string _LOGISTICPROVIDERID;
        private decimal? _PACKAGE_SERVICE_PRICE;
        private decimal? _FLAG;
        /// <summary>
        /// Every property is a bare get and set over its field, with no validation, change
        /// notification or side effect. Setting one never alters another, so the order in which
        /// GetFrom assigns them does not matter.
        /// </summary>
        public string PACKAGE_SERVICE
        {
            get { return _PACKAGE_SERVICE; }
            set { _PACKAGE_SERVICE = value; }
        }
        public string MOBILE
        {
            get { return _MOBILE; }
            set { _MOBILE = value; }
        }
        /// <summary>
        /// SEND_START_TIME and SEND_END_TIME are independent, and nothing checks that the start
        /// comes first. With C# lifted comparison, SEND_START_TIME &lt; SEND_END_TIME is false
        /// whenever either is null, so a check written that way quietly fails for a missing time.
        /// </summary>
        public DateTime? SEND_START_TIME
        {
            get { return _SEND_START_TIME; }
            set { _SEND_START_TIME = value; }
        }
        public DateTime? CANCEL_DATE
        {
            get { return _CANCEL_DATE; }
            set { _CANCEL_DATE = value; }
        }
        public DateTime? OPT_DATE
        {
            get { return _OPT_DATE; }
            set { _OPT_DATE = value; }
        }
        public string CANCEL_SITE
        {
            get { return _CANCEL_SITE; }
            set { _CANCEL_SITE = value; }
        }
        /// <summary>
        /// Arithmetic on these nullable values propagates null. If ITEMS_VALUE is 100m and
        /// GOODS_VALUE is null, ITEMS_VALUE + GOODS_VALUE is null, not 100m. Summing them into a
        /// number needs GetValueOrDefault() on each operand.
        /// </summary>
        public decimal? ITEMS_VALUE
        {
            get { return _ITEMS_VALUE; }
            set { _ITEMS_VALUE = value; }
        }
        public string COUNTY
        {
            get { return _COUNTY; }
            set { _COUNTY = value; }
        }
        public string ORDER_FLAG
        {
            get { return _ORDER_FLAG; }
            set { _ORDER_FLAG = value; }
        }
        public string TRADE_NO
        {
            get { return _TRADE_NO; }
            set { _TRADE_NO = value; }
        }
        public string NAME
        {
            get { return _NAME; }
            set { _NAME = value; }
        }
        public string PROMOTION
        {
            get { return _PROMOTION; }
            set { _PROMOTION = value; }
        }
        /// <summary>
        /// PIECE is a decimal?, so a fractional count such as 1.5m can be held, and nothing here
        /// rounds or rejects it.
        /// </summary>
        public decimal? PIECE
        {
            get { return _PIECE; }
            set { _PIECE = value; }
        }
        public string PAY_TYPE
        {
            get { return _PAY_TYPE; }
            set { _PAY_TYPE = value; }
        }
        public decimal? GOODS_VALUE
        {
            get { return _GOODS_VALUE; }
            set { _GOODS_VALUE = value; }
        }
        public string PREPARE_SITE
        {
            get { return _PREPARE_SITE; }
            set { _PREPARE_SITE = value; }
        }
        public decimal? OTHER_PRICE
        {
            get { return _OTHER_PRICE; }
            set { _OTHER_PRICE = value; }
        }
        public string MESSAGE
        {
            get { return _MESSAGE; }
            set { _MESSAGE = value; }
        }
        public string CITY
        {
            get { return _CITY; }
            set { _CITY = value; }
        }
        public string WMSADDRESS
        {
            get { return _WMSADDRESS; }
            set { _WMSADDRESS = value; }
        }
        public string PHONE
        {
            get { return _PHONE; }
            set { _PHONE = value; }
        }
        /// <summary>
        /// CUSTOMER_ID, ECCOMPANYID, LOGISTIC_COMPANY_ID and LOGISTICPROVIDERID are free text. No
        /// lookup or reference check against other data happens in this class.
        /// </summary>
        public string CUSTOMER_ID
        {
            get { return _CUSTOMER_ID; }
            set { _CUSTOMER_ID = value; }
        }
        /// <summary>
        /// This is the one non-nullable date property. GetFrom fills it through ConvertToDateTime
        /// rather than the nullable converter, so it cannot report an absent creation time.
        /// </summary>
        public DateTime CREATE_DATE
        {
            get { return _CREATE_DATE; }
            set { _CREATE_DATE = value; }
        }
        public string LOGISTIC_COMPANY_ID
        {
            get { return _LOGISTIC_COMPANY_ID; }
            set { _LOGISTIC_COMPANY_ID = value; }
        }
        public string OTHER10
        {
            get { return _OTHER10; }
            set { _OTHER10 = value; }
        }
        public string ITEM_NAME
        {
            get { return _ITEM_NAME; }
            set { _ITEM_NAME = value; }
        }
        /// <summary>
        /// Postal codes and phone numbers are strings, so leading zeros survive. A code written
        /// 010000 keeps all six digits, where a numeric type would reduce it to 10000.
        /// </summary>
        public string POST_CODE
        {
            get { return _POST_CODE; }
            set { _POST_CODE = value; }
        }
        public string ECCOMPANYID
        {
            get { return _ECCOMPANYID; }
            set { _ECCOMPANYID = value; }
        }
        public decimal BL_DISPART
        {
            get { return _BL_DISPART; }
            set { _BL_DISPART = value; }
        }
        public decimal? TOTAL_PRICE
        {
            get { return _TOTAL_PRICE; }
            set { _TOTAL_PRICE = value; }
        }
        public decimal? SPECIAL
        {
            get { return _SPECIAL; }
            set { _SPECIAL = value; }
        }
        public decimal? TRANSPORT_PRICE
        {
            get { return _TRANSPORT_PRICE; }
            set { _TRANSPORT_PRICE = value; }
        }
        public string SEND_NAME
        {
            get { return _SEND_NAME; }
            set { _SEND_NAME = value; }
        }
        public string ADDRESS
        {
            get { return _ADDRESS; }
            set { _ADDRESS = value; }
        }
        public decimal? SERVICETYPE
        {
            get { return _SERVICETYPE; }
            set { _SERVICETYPE = value; }
        }
        public decimal? OTHER7
        {
            get { return _OTHER7; }
            set { _OTHER7 = value; }
        }
        public string SEND_COUNTY
        {
            get { return _SEND_COUNTY; }
            set { _SEND_COUNTY = value; }
        }
        /// <summary>
        /// The meaning of STATUS codes is not defined in this class. A fresh instance reads 0m,
        /// identical to a row whose STATUS column holds 0.
        /// </summary>
        public decimal STATUS
        {
            get { return _STATUS; }
            set { _STATUS = value; }
        }
        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }
        public DateTime? GMT_UPDATED
        {
            get { return _GMT_UPDATED; }
            set { _GMT_UPDATED = value; }
        }
        public string TMS_SERVICE_CODE
        {
            get { return _TMS_SERVICE_CODE; }
            set { _TMS_SERVICE_CODE = value; }
        }
        public string REC_BILL_MAN
        {
            get { return _REC_BILL_MAN; }
            set { _REC_BILL_MAN = value; }
        }
        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }
        public string SEND_PROV
        {
            get { return _SEND_PROV; }
            set { _SEND_PROV = value; }
        }
        public string OTHER8
        {
            get { return _OTHER8; }
            set { _OTHER8 = value; }
        }
        public string PROV
        {
            get { return _PROV; }
            set { _PROV = value; }
        }
        public decimal? SCHEDULE_TYPE
        {
            get { return _SCHEDULE_TYPE; }
            set { _SCHEDULE_TYPE = value; }
        }
        public string TX_LOGISTIC_ID
        {
            get { return _TX_LOGISTIC_ID; }
            set { _TX_LOGISTIC_ID = value; }
        }
        /// <summary>
        /// ORDERTYPE, SERVICETYPE and SCHEDULE_TYPE are nullable decimals, while TYPE, LOGISTYPE
        /// and MEMBER_TYPE are strings. Comparisons must use numeric or text equality to match the
        /// type, and no set of allowed values is enforced here.
        /// </summary>
        public decimal? ORDERTYPE
        {
            get { return _ORDERTYPE; }
            set { _ORDERTYPE = value; }
        }
        public string SEND_MAN
        {
            get { return _SEND_MAN; }
            set { _SEND_MAN = value; }
        }
        public DateTime? ACCEPT_DATE
        {
            get { return _ACCEPT_DATE; }
            set { _ACCEPT_DATE = value; }
        }
        public decimal? TOTAL_VOLUME
        {
            get { return _TOTAL_VOLUME; }
            set { _TOTAL_VOLUME = value; }
        }
        public string MEMBER_TYPE
        {
            get { return _MEMBER_TYPE; }
            set { _MEMBER_TYPE = value; }
        }
        public string REC_SITE
        {
            get { return _REC_SITE; }
            set { _REC_SITE = value; }
        }
        public decimal? PACKAGE_OR_NOT
        {
            get { return _PACKAGE_OR_NOT; }
            set { _PACKAGE_OR_NOT = value; }
        }
        public string REC_GOODS_MAN
        {
            get { return _REC_GOODS_MAN; }
            set { _REC_GOODS_MAN = value; }
        }
        /// <summary>
        /// BL_CANCEL, like BL_DISPART, is a non-nullable decimal. Nothing here ties it to
        /// CANCEL_DATE, CANCEL_MAN, CANCEL_SITE or CANCEL_DESC, so they can disagree unless callers
        /// set them together.
        /// </summary>
        public decimal BL_CANCEL
        {
            get { return _BL_CANCEL; }
            set { _BL_CANCEL = value; }
        }
        public DateTime? GMT_COMMIT
        {
            get { return _GMT_COMMIT; }
            set { _GMT_COMMIT = value; }
        }
        public decimal? INSURANCE_VALUE
        {
            get { return _INSURANCE_VALUE; }
            set { _INSURANCE_VALUE = value; }
        }
        /// <summary>
        /// SEND_DATE, ACCEPT_DATE, REC_DATE, OPT_DATE and CANCEL_DATE are held independently. No
        /// ordering between them is checked, so a REC_DATE earlier than SEND_DATE is stored as
        /// given.
        /// </summary>
        public DateTime? SEND_DATE
        {
            get { return _SEND_DATE; }
            set { _SEND_DATE = value; }
        }
        public decimal? BUY_SERVICE_FEE
        {
            get { return _BUY_SERVICE_FEE; }
            set { _BUY_SERVICE_FEE = value; }
        }
        public DateTime? REC_DATE
        {
            get { return _REC_DATE; }
            set { _REC_DATE = value; }
        }
        public string SEND_MOBILE
        {
            get { return _SEND_MOBILE; }
            set { _SEND_MOBILE = value; }
        }
        public string LOGISTYPE
        {
            get { return _LOGISTYPE; }
            set { _LOGISTYPE = value; }
        }
        public string OPT_MAN
        {
            get { return _OPT_MAN; }
            set { _OPT_MAN = value; }
        }
        public string SEND_CITY
        {
            get { return _SEND_CITY; }
            set { _SEND_CITY = value; }
        }
        public string SEND_PHONE
        {
            get { return _SEND_PHONE; }
            set { _SEND_PHONE = value; }
        }
        public string CANCEL_DESC
        {
            get { return _CANCEL_DESC; }
            set { _CANCEL_DESC = value; }
        }
        public string SEND_POST_CODE
        {
            get { return _SEND_POST_CODE; }
            set { _SEND_POST_CODE = value; }
        }
        public decimal? COD_SPLIT_FEE
        {
            get { return _COD_SPLIT_FEE; }
            set { _COD_SPLIT_FEE = value; }
        }
        public string COMPANYNAME
        {
            get { return _COMPANYNAME; }
            set { _COMPANYNAME = value; }
        }
        public string BUSINESS_NETWORK_NO
        {
            get { return _BUSINESS_NETWORK_NO; }
            set { _BUSINESS_NETWORK_NO = value; }
        }
        public string OTHER9
        {
            get { return _OTHER9; }
            set { _OTHER9 = value; }
        }
        public decimal? TOTAL_WEIGHT
        {
            get { return _TOTAL_WEIGHT; }
            set { _TOTAL_WEIGHT = value; }
        }
        public decimal? INSURANCE_PRICE
        {
            get { return _INSURANCE_PRICE; }
            set { _INSURANCE_PRICE = value; }
        }
        /// <summary>
        /// BILL_CODE, TRADE_NO and TX_LOGISTIC_ID are plain strings with no uniqueness or format
        /// rule enforced here; two entities may carry the same value.
        /// </summary>
        public string BILL_CODE
        {
            get { return _BILL_CODE; }
            set { _BILL_CODE = value; }
        }
        public string CANCEL_MAN
        {
            get { return _CANCEL_MAN; }
            set { _CANCEL_MAN = value; }
        }
        public string REMARK
        {
            get { return _REMARK; }
            set { _REMARK = value; }
        }
        public decimal? TOTAL_SERVICE_FEE
        {
            get { return _TOTAL_SERVICE_FEE; }
            set { _TOTAL_SERVICE_FEE = value; }
        }
        public string SEND_COMPANYNAME
        {
            get { return _SEND_COMPANYNAME; }
            set { _SEND_COMPANYNAME = value; }
        }
        public string SEND_SITE
        {
            get { return _SEND_SITE; }
            set { _SEND_SITE = value; }
        }
        public string SEND_ADDRESS
        {
            get { return _SEND_ADDRESS; }
            set { _SEND_ADDRESS = value; }
        }
        public DateTime? SEND_END_TIME
        {
            get { return _SEND_END_TIME; }
            set { _SEND_END_TIME = value; }
        }
        public string REC_MAN
        {
            get { return _REC_MAN; }
            set { _REC_MAN = value; }
        }
        public string LOGISTICPROVIDERID
        {
            get { return _LOGISTICPROVIDERID; }
            set { _LOGISTICPROVIDERID = value; }
        }
        public decimal? PACKAGE_SERVICE_PRICE
        {
            get { return _PACKAGE_SERVICE_PRICE; }
            set { _PACKAGE_SERVICE_PRICE = value; }
        }
        /// <summary>
        /// FLAG starts null, like the other nullable numeric codes, until GetFrom or a caller
        /// assigns it.
        /// </summary>
        public decimal? FLAG
        {
            get { return _FLAG; }
            set { _FLAG = value; }
        }
        #endregion Model

        #region IDataRow

        /// <summary>
        /// 从数据行读取实体类TAB_TAOBAO_BILLEntity的值。
        /// </summary>	
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before any named column is read. If it assigns any property
            // declared in this class, the matching line below overwrites that value with the
            // column's converted content.
            GetFromExpand(dr);
            // Each line converts one column, looked up by its Field name, with the converter that
            // fits the property. ConvertToString handles text, ConvertToNullableDecimal or
            // ConvertToDecimal handles numbers, and ConvertToNullableDateTime or ConvertToDateTime
            // handles dates. The lines follow no declared order, which is harmless because the
            // setters have no side effects.
            NAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldNAME]);
            // Non-nullable properties take the non-nullable converters. A property changed to
            // decimal? still compiles with ConvertToDecimal but then never receives null. A
            // property changed to decimal while keeping ConvertToNullableDecimal fails to compile,
            // so the two must be edited together.
            BL_DISPART = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldBL_DISPART]);
            TOTAL_VOLUME = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOTAL_VOLUME]);
            SEND_SITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE]);
            LOGISTIC_COMPANY_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldLOGISTIC_COMPANY_ID]);
            MEMBER_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldMEMBER_TYPE]);
            SEND_PHONE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_PHONE]);
            OTHER7 = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldOTHER7]);
            SEND_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_MAN]);
            GUID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldGUID]);
            REMARK = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            SEND_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSEND_DATE]);
            SPECIAL = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSPECIAL]);
            PROV = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPROV]);
            SEND_END_TIME = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSEND_END_TIME]);
            GMT_COMMIT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldGMT_COMMIT]);
            TRADE_NO = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldTRADE_NO]);
            PHONE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPHONE]);
            TOTAL_WEIGHT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOTAL_WEIGHT]);
            MESSAGE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldMESSAGE]);
            WMSADDRESS = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldWMSADDRESS]);
            OTHER8 = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldOTHER8]);
            // CREATE_DATE is the one date read with ConvertToDateTime, matching its non-nullable
            // type; every other date column goes through ConvertToNullableDateTime.
            CREATE_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[FieldCREATE_DATE]);
            SEND_COMPANYNAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_COMPANYNAME]);
            SEND_NAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_NAME]);
            MOBILE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldMOBILE]);
            SEND_POST_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_POST_CODE]);
            BUY_SERVICE_FEE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBUY_SERVICE_FEE]);
            OTHER_PRICE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldOTHER_PRICE]);
            OTHER9 = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldOTHER9]);
            ADDRESS = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldADDRESS]);
            COUNTY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCOUNTY]);
            SEND_PROV = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_PROV]);
            SERVICETYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSERVICETYPE]);
            ACCEPT_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldACCEPT_DATE]);
            OTHER10 = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldOTHER10]);
            TMS_SERVICE_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldTMS_SERVICE_CODE]);
            COD_SPLIT_FEE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCOD_SPLIT_FEE]);
            PAY_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPAY_TYPE]);
            ECCOMPANYID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldECCOMPANYID]);
            PREPARE_SITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPREPARE_SITE]);
            LOGISTYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldLOGISTYPE]);
            REC_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldREC_DATE]);
            SEND_MOBILE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_MOBILE]);
            CANCEL_SITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCANCEL_SITE]);
            ITEMS_VALUE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldITEMS_VALUE]);
            // STATUS uses ConvertToDecimal because the property cannot hold null, so an empty
            // column has to come back from the converter as some number.
            STATUS = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldSTATUS]);
            SEND_START_TIME = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSEND_START_TIME]);
            TOTAL_PRICE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOTAL_PRICE]);
            REC_GOODS_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldREC_GOODS_MAN]);
            TRANSPORT_PRICE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTRANSPORT_PRICE]);
            GMT_UPDATED = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldGMT_UPDATED]);
            PIECE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
            REC_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldREC_MAN]);
            CANCEL_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCANCEL_MAN]);
            INSURANCE_VALUE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldINSURANCE_VALUE]);
            PACKAGE_OR_NOT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPACKAGE_OR_NOT]);
            CUSTOMER_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_ID]);
            OPT_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldOPT_DATE]);
            CANCEL_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCANCEL_DATE]);
            SCHEDULE_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSCHEDULE_TYPE]);
            COMPANYNAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCOMPANYNAME]);
            TX_LOGISTIC_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldTX_LOGISTIC_ID]);
            ORDERTYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldORDERTYPE]);
            // BL_CANCEL is the third non-nullable decimal and follows the same rule as BL_DISPART
            // and STATUS.
            BL_CANCEL = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldBL_CANCEL]);
            ORDER_FLAG = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldORDER_FLAG]);
            PACKAGE_SERVICE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPACKAGE_SERVICE]);
            CITY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCITY]);
            REC_BILL_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldREC_BILL_MAN]);
            TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldTYPE]);
            BILL_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            SEND_CITY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_CITY]);
            CANCEL_DESC = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCANCEL_DESC]);
            OPT_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldOPT_MAN]);
            POST_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPOST_CODE]);
            SEND_COUNTY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_COUNTY]);
            REC_SITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldREC_SITE]);
            ITEM_NAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldITEM_NAME]);
            PROMOTION = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPROMOTION]);
            GOODS_VALUE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldGOODS_VALUE]);
            BUSINESS_NETWORK_NO = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldBUSINESS_NETWORK_NO]);
            INSURANCE_PRICE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldINSURANCE_PRICE]);
            SEND_ADDRESS = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_ADDRESS]);
            LOGISTICPROVIDERID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldLOGISTICPROVIDERID]);
            TOTAL_SERVICE_FEE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOTAL_SERVICE_FEE]);
            PACKAGE_SERVICE_PRICE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPACKAGE_SERVICE_PRICE]);
            // FLAG is the final column read. After this line, the constructor's empty strings and
            // any earlier values of the properties read above do not survive a GetFrom call.
            FLAG = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFLAG]);
            // Returns this same instance, typed as BaseEntity, so no new object is created. A
            // caller wanting these properties casts the result back to TAB_TAOBAO_BILLEntity.
            return this;
        }
        #endregion
        #region FieldName
        /// <summary>
        /// TableName and the Field strings are public static fields, not constants. They are shared
        /// by all instances, GetFrom reads them at call time, and they are not serialized with an
        /// instance.
        /// </summary>
        public static string TableName = "TAB_TAOBAO_BILL";
        /// <summary>
        /// Each value repeats its property's name and is the column key GetFrom passes to the row
        /// indexer. Renaming a database column means changing only the string here, while the
        /// property and the Field name can stay.
        /// </summary>
        public static string FieldPACKAGE_SERVICE = "PACKAGE_SERVICE";
        public static string FieldMOBILE = "MOBILE";
        public static string FieldSEND_START_TIME = "SEND_START_TIME";
        public static string FieldCANCEL_DATE = "CANCEL_DATE";
        public static string FieldOPT_DATE = "OPT_DATE";
        public static string FieldCANCEL_SITE = "CANCEL_SITE";
        public static string FieldITEMS_VALUE = "ITEMS_VALUE";
        public static string FieldCOUNTY = "COUNTY";
        public static string FieldORDER_FLAG = "ORDER_FLAG";
        public static string FieldTRADE_NO = "TRADE_NO";
        public static string FieldNAME = "NAME";
        public static string FieldPROMOTION = "PROMOTION";
        public static string FieldPIECE = "PIECE";
        public static string FieldPAY_TYPE = "PAY_TYPE";
        public static string FieldGOODS_VALUE = "GOODS_VALUE";
        public static string FieldPREPARE_SITE = "PREPARE_SITE";
        public static string FieldOTHER_PRICE = "OTHER_PRICE";
        public static string FieldMESSAGE = "MESSAGE";
        public static string FieldCITY = "CITY";
        public static string FieldWMSADDRESS = "WMSADDRESS";
        public static string FieldPHONE = "PHONE";
        public static string FieldCUSTOMER_ID = "CUSTOMER_ID";
        public static string FieldCREATE_DATE = "CREATE_DATE";
        public static string FieldLOGISTIC_COMPANY_ID = "LOGISTIC_COMPANY_ID";
        public static string FieldOTHER10 = "OTHER10";
        public static string FieldITEM_NAME = "ITEM_NAME";
        public static string FieldPOST_CODE = "POST_CODE";
        public static string FieldECCOMPANYID = "ECCOMPANYID";
        public static string FieldBL_DISPART = "BL_DISPART";
        public static string FieldTOTAL_PRICE = "TOTAL_PRICE";
        public static string FieldSPECIAL = "SPECIAL";
        public static string FieldTRANSPORT_PRICE = "TRANSPORT_PRICE";
        public static string FieldSEND_NAME = "SEND_NAME";
        public static string FieldADDRESS = "ADDRESS";
        public static string FieldSERVICETYPE = "SERVICETYPE";
        /// <summary>
        /// The Field strings follow the same order as the backing fields but not the order GetFrom
        /// reads them in. Order carries no meaning, since every lookup is by name.
        /// </summary>
        public static string FieldOTHER7 = "OTHER7";
        public static string FieldSEND_COUNTY = "SEND_COUNTY";
        public static string FieldSTATUS = "STATUS";
        public static string FieldGUID = "GUID";
        public static string FieldGMT_UPDATED = "GMT_UPDATED";
        public static string FieldTMS_SERVICE_CODE = "TMS_SERVICE_CODE";
        public static string FieldREC_BILL_MAN = "REC_BILL_MAN";
        public static string FieldTYPE = "TYPE";
        public static string FieldSEND_PROV = "SEND_PROV";
        public static string FieldOTHER8 = "OTHER8";
        public static string FieldPROV = "PROV";
        public static string FieldSCHEDULE_TYPE = "SCHEDULE_TYPE";
        public static string FieldTX_LOGISTIC_ID = "TX_LOGISTIC_ID";
        public static string FieldORDERTYPE = "ORDERTYPE";
        public static string FieldSEND_MAN = "SEND_MAN";
        public static string FieldACCEPT_DATE = "ACCEPT_DATE";
        public static string FieldTOTAL_VOLUME = "TOTAL_VOLUME";
        public static string FieldMEMBER_TYPE = "MEMBER_TYPE";
        public static string FieldREC_SITE = "REC_SITE";
        public static string FieldPACKAGE_OR_NOT = "PACKAGE_OR_NOT";
        public static string FieldREC_GOODS_MAN = "REC_GOODS_MAN";
        public static string FieldBL_CANCEL = "BL_CANCEL";
        public static string FieldGMT_COMMIT = "GMT_COMMIT";
        public static string FieldINSURANCE_VALUE = "INSURANCE_VALUE";
        public static string FieldSEND_DATE = "SEND_DATE";
        public static string FieldBUY_SERVICE_FEE = "BUY_SERVICE_FEE";
        public static string FieldREC_DATE = "REC_DATE";
        public static string FieldSEND_MOBILE = "SEND_MOBILE";
        public static string FieldLOGISTYPE = "LOGISTYPE";
        public static string FieldOPT_MAN = "OPT_MAN";
        public static string FieldSEND_CITY = "SEND_CITY";
        public static string FieldSEND_PHONE = "SEND_PHONE";
        public static string FieldCANCEL_DESC = "CANCEL_DESC";
        public static string FieldSEND_POST_CODE = "SEND_POST_CODE";
        public static string FieldCOD_SPLIT_FEE = "COD_SPLIT_FEE";
        public static string FieldCOMPANYNAME = "COMPANYNAME";
        public static string FieldBUSINESS_NETWORK_NO = "BUSINESS_NETWORK_NO";
        public static string FieldOTHER9 = "OTHER9";
        public static string FieldTOTAL_WEIGHT = "TOTAL_WEIGHT";
        public static string FieldINSURANCE_PRICE = "INSURANCE_PRICE";
        public static string FieldBILL_CODE = "BILL_CODE";
        public static string FieldCANCEL_MAN = "CANCEL_MAN";
        public static string FieldREMARK = "REMARK";
        public static string FieldTOTAL_SERVICE_FEE = "TOTAL_SERVICE_FEE";
        public static string FieldSEND_COMPANYNAME = "SEND_COMPANYNAME";
        public static string FieldSEND_SITE = "SEND_SITE";
        public static string FieldSEND_ADDRESS = "SEND_ADDRESS";
        public static string FieldSEND_END_TIME = "SEND_END_TIME";
        public static string FieldREC_MAN = "REC_MAN";
        public static string FieldLOGISTICPROVIDERID = "LOGISTICPROVIDERID";
        public static string FieldPACKAGE_SERVICE_PRICE = "PACKAGE_SERVICE_PRICE";
        /// <summary>
        /// A new column needs matching edits in several places: a backing field and property, a
        /// GetFrom line with the right converter, a Field string here, and, for text, an
        /// empty-string default in the constructor.
        /// </summary>
        public static string FieldFLAG = "FLAG";
        #endregion

    }
}
