/*
 * Declares the storage for TAB_TAOBAO_BILLEntity, with one private backing field and one public
 * get/set property per table column, 87 in all. Each getter returns its field and each setter
 * stores the given value with no check or conversion, so null, empty or out-of-range values pass
 * straight through. Only the get accessors carry MethodImplOptions.NoInlining, which stops the JIT
 * from inlining them. Values come from the constructor defaults and from GetFrom in the other part
 * of this class. Text is held as string, amounts and codes as decimal? or decimal, and times as
 * DateTime? or DateTime.
 */
using System;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 实体类
    /// </summary>
    public partial class TAB_TAOBAO_BILLEntity:DotNet.Model.BaseEntity
    {
        /// <summary>
        /// The constructor sets this to string.Empty, and GetFrom replaces it with ConvertToString
        /// of the column named by FieldECCOMPANYID. As an instance field of a [Serializable] class,
        /// it is part of the serialized state.
        /// </summary>
        private string Field_ECCOMPANYID;
        /// <summary>
        /// ECCOMPANYID
        /// </summary>
        public string ECCOMPANYID
        {
            // NoInlining sits on the getter only. The setter carries no such attribute, and the
            // same holds for every property in this file.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_ECCOMPANYID;
            }
            set
            {
                this.Field_ECCOMPANYID = value;
            }
        }
        /// <summary>
        /// Holds MEMBER_TYPE as text. Nothing here limits it to a set of values, so any string the
        /// setter receives is kept, including null.
        /// </summary>
        private string Field_MEMBER_TYPE;
        /// <summary>
        /// MEMBER_TYPE
        /// </summary>
        public string MEMBER_TYPE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_MEMBER_TYPE;
            }
            set
            {
                this.Field_MEMBER_TYPE = value;
            }
        }
        /// <summary>
        /// CUSTOMER_ID is typed as string, so comparisons against it are text comparisons. A fresh
        /// entity holds string.Empty here.
        /// </summary>
        private string Field_CUSTOMER_ID;
        /// <summary>
        /// CUSTOMER_ID
        /// </summary>
        public string CUSTOMER_ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_CUSTOMER_ID;
            }
            set
            {
                this.Field_CUSTOMER_ID = value;
            }
        }
        /// <summary>
        /// Nullable amount. It is null after construction and then set by GetFrom through
        /// ConvertToNullableDecimal, so test HasValue before reading Value.
        /// </summary>
        private decimal? Field_BUY_SERVICE_FEE;
        /// <summary>
        /// BUY_SERVICE_FEE
        /// </summary>
        public decimal? BUY_SERVICE_FEE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_BUY_SERVICE_FEE;
            }
            set
            {
                this.Field_BUY_SERVICE_FEE = value;
            }
        }
        /// <summary>
        /// POST_CODE text read with ConvertToString. SEND_POST_CODE has its own column and field,
        /// and neither is derived from the other.
        /// </summary>
        private string Field_POST_CODE;
        /// <summary>
        /// POST_CODE
        /// </summary>
        public string POST_CODE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_POST_CODE;
            }
            set
            {
                this.Field_POST_CODE = value;
            }
        }
        /// <summary>
        /// Typed decimal? so an absent fee stays null instead of becoming 0. GetFrom fills it from
        /// the COD_SPLIT_FEE column.
        /// </summary>
        private decimal? Field_COD_SPLIT_FEE;
        /// <summary>
        /// COD_SPLIT_FEE
        /// </summary>
        public decimal? COD_SPLIT_FEE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_COD_SPLIT_FEE;
            }
            set
            {
                this.Field_COD_SPLIT_FEE = value;
            }
        }
        /// <summary>
        /// OTHER7 is a nullable decimal while OTHER8, OTHER9 and OTHER10 are strings. Code that
        /// moves values between these slots needs a conversion for this one.
        /// </summary>
        private decimal? Field_OTHER7;
        /// <summary>
        /// OTHER7
        /// </summary>
        public decimal? OTHER7
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_OTHER7;
            }
            set
            {
                this.Field_OTHER7 = value;
            }
        }
        /// <summary>
        /// NAME text. The constructor default is string.Empty, and the setter stores any value
        /// unchanged, null included.
        /// </summary>
        private string Field_NAME;
        /// <summary>
        /// NAME
        /// </summary>
        public string NAME
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_NAME;
            }
            set
            {
                this.Field_NAME = value;
            }
        }
        /// <summary>
        /// Nullable amount that shares its prefix with the PACKAGE_SERVICE string. The two are read
        /// from separate columns, and nothing here keeps them consistent.
        /// </summary>
        private decimal? Field_PACKAGE_SERVICE_PRICE;
        /// <summary>
        /// PACKAGE_SERVICE_PRICE
        /// </summary>
        public decimal? PACKAGE_SERVICE_PRICE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PACKAGE_SERVICE_PRICE;
            }
            set
            {
                this.Field_PACKAGE_SERVICE_PRICE = value;
            }
        }
        /// <summary>
        /// Being a string, MOBILE goes through no numeric parsing in this class. A new entity holds
        /// string.Empty.
        /// </summary>
        private string Field_MOBILE;
        /// <summary>
        /// MOBILE
        /// </summary>
        public string MOBILE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_MOBILE;
            }
            set
            {
                this.Field_MOBILE = value;
            }
        }
        /// <summary>
        /// Identifier kept as text and set from its own column. It is separate from
        /// LOGISTICPROVIDERID, which has its own column and field.
        /// </summary>
        private string Field_LOGISTIC_COMPANY_ID;
        /// <summary>
        /// LOGISTIC_COMPANY_ID
        /// </summary>
        public string LOGISTIC_COMPANY_ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_LOGISTIC_COMPANY_ID;
            }
            set
            {
                this.Field_LOGISTIC_COMPANY_ID = value;
            }
        }
        /// <summary>
        /// Stored as decimal? rather than an enum, so any numeric value or null is accepted. Null
        /// is what a new entity holds.
        /// </summary>
        private decimal? Field_SCHEDULE_TYPE;
        /// <summary>
        /// SCHEDULE_TYPE
        /// </summary>
        public decimal? SCHEDULE_TYPE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SCHEDULE_TYPE;
            }
            set
            {
                this.Field_SCHEDULE_TYPE = value;
            }
        }
        /// <summary>
        /// Text read from TX_LOGISTIC_ID. The setter accepts duplicate and empty values, because no
        /// uniqueness or format is checked here.
        /// </summary>
        private string Field_TX_LOGISTIC_ID;
        /// <summary>
        /// TX_LOGISTIC_ID
        /// </summary>
        public string TX_LOGISTIC_ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TX_LOGISTIC_ID;
            }
            set
            {
                this.Field_TX_LOGISTIC_ID = value;
            }
        }
        /// <summary>
        /// Numeric decimal?, like SCHEDULE_TYPE and SERVICETYPE, read with
        /// ConvertToNullableDecimal. No range is enforced on the stored number.
        /// </summary>
        private decimal? Field_ORDERTYPE;
        /// <summary>
        /// ORDERTYPE
        /// </summary>
        public decimal? ORDERTYPE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_ORDERTYPE;
            }
            set
            {
                this.Field_ORDERTYPE = value;
            }
        }
        /// <summary>
        /// String that starts as string.Empty. GetFrom overwrites it from the SEND_MAN column, and
        /// the setter takes any value.
        /// </summary>
        private string Field_SEND_MAN;
        /// <summary>
        /// SEND_MAN
        /// </summary>
        public string SEND_MAN
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_MAN;
            }
            set
            {
                this.Field_SEND_MAN = value;
            }
        }
        /// <summary>
        /// Filled from SEND_MOBILE and independent of MOBILE. Each has its own column and backing
        /// field, so setting one leaves the other unchanged.
        /// </summary>
        private string Field_SEND_MOBILE;
        /// <summary>
        /// SEND_MOBILE
        /// </summary>
        public string SEND_MOBILE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_MOBILE;
            }
            set
            {
                this.Field_SEND_MOBILE = value;
            }
        }
        /// <summary>
        /// LOGISTYPE is a string, unlike the decimal? ORDERTYPE and SERVICETYPE. Any comparison
        /// against it is a text comparison.
        /// </summary>
        private string Field_LOGISTYPE;
        /// <summary>
        /// LOGISTYPE
        /// </summary>
        public string LOGISTYPE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_LOGISTYPE;
            }
            set
            {
                this.Field_LOGISTYPE = value;
            }
        }
        /// <summary>
        /// Text read from OPT_MAN. OPT_DATE is a separate DateTime?, and neither setter updates the
        /// other.
        /// </summary>
        private string Field_OPT_MAN;
        /// <summary>
        /// OPT_MAN
        /// </summary>
        public string OPT_MAN
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_OPT_MAN;
            }
            set
            {
                this.Field_OPT_MAN = value;
            }
        }
        /// <summary>
        /// This is the first column GetFrom reads. It holds string.Empty until then, and afterwards
        /// holds what ConvertToString returned.
        /// </summary>
        private string Field_SEND_CITY;
        /// <summary>
        /// SEND_CITY
        /// </summary>
        public string SEND_CITY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_CITY;
            }
            set
            {
                this.Field_SEND_CITY = value;
            }
        }
        /// <summary>
        /// String read from SEND_PHONE via ConvertToString. The setter does no trimming or format
        /// check.
        /// </summary>
        private string Field_SEND_PHONE;
        /// <summary>
        /// SEND_PHONE
        /// </summary>
        public string SEND_PHONE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_PHONE;
            }
            set
            {
                this.Field_SEND_PHONE = value;
            }
        }
        /// <summary>
        /// CANCEL_DESC, CANCEL_MAN, CANCEL_SITE, CANCEL_DATE and BL_CANCEL are five independent
        /// fields. No rule in this class ties them together or makes one imply another.
        /// </summary>
        private string Field_CANCEL_DESC;
        /// <summary>
        /// CANCEL_DESC
        /// </summary>
        public string CANCEL_DESC
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_CANCEL_DESC;
            }
            set
            {
                this.Field_CANCEL_DESC = value;
            }
        }
        /// <summary>
        /// Starts as string.Empty on construction, then takes the SEND_POST_CODE column through
        /// ConvertToString.
        /// </summary>
        private string Field_SEND_POST_CODE;
        /// <summary>
        /// SEND_POST_CODE
        /// </summary>
        public string SEND_POST_CODE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_POST_CODE;
            }
            set
            {
                this.Field_SEND_POST_CODE = value;
            }
        }
        /// <summary>
        /// Text from COMPANYNAME, stored apart from SEND_COMPANYNAME. Setting one never changes the
        /// other.
        /// </summary>
        private string Field_COMPANYNAME;
        /// <summary>
        /// COMPANYNAME
        /// </summary>
        public string COMPANYNAME
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_COMPANYNAME;
            }
            set
            {
                this.Field_COMPANYNAME = value;
            }
        }
        /// <summary>
        /// Stored as a string despite the NO suffix, so this class does no numeric parsing or range
        /// check on it.
        /// </summary>
        private string Field_BUSINESS_NETWORK_NO;
        /// <summary>
        /// BUSINESS_NETWORK_NO
        /// </summary>
        public string BUSINESS_NETWORK_NO
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_BUSINESS_NETWORK_NO;
            }
            set
            {
                this.Field_BUSINESS_NETWORK_NO = value;
            }
        }
        /// <summary>
        /// One of the string OTHER slots. It is string.Empty at construction and takes
        /// ConvertToString of its column on load.
        /// </summary>
        private string Field_OTHER9;
        /// <summary>
        /// OTHER9
        /// </summary>
        public string OTHER9
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_OTHER9;
            }
            set
            {
                this.Field_OTHER9 = value;
            }
        }
        /// <summary>
        /// Nullable decimal. The decimal type holds base-10 fractions such as 0.1 exactly, rather
        /// than approximating them as binary floating point would.
        /// </summary>
        private decimal? Field_TOTAL_WEIGHT;
        /// <summary>
        /// TOTAL_WEIGHT
        /// </summary>
        public decimal? TOTAL_WEIGHT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TOTAL_WEIGHT;
            }
            set
            {
                this.Field_TOTAL_WEIGHT = value;
            }
        }
        /// <summary>
        /// Nullable amount read separately from INSURANCE_VALUE. Nothing here computes one from the
        /// other or checks that they agree.
        /// </summary>
        private decimal? Field_INSURANCE_PRICE;
        /// <summary>
        /// INSURANCE_PRICE
        /// </summary>
        public decimal? INSURANCE_PRICE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_INSURANCE_PRICE;
            }
            set
            {
                this.Field_INSURANCE_PRICE = value;
            }
        }
        /// <summary>
        /// BILL_CODE text, set from its column by GetFrom. The setter enforces no format or
        /// uniqueness, and an empty string is a valid stored value.
        /// </summary>
        private string Field_BILL_CODE;
        /// <summary>
        /// BILL_CODE
        /// </summary>
        public string BILL_CODE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_BILL_CODE;
            }
            set
            {
                this.Field_BILL_CODE = value;
            }
        }
        /// <summary>
        /// Text field with string.Empty as its default. GetFrom replaces it from CANCEL_MAN.
        /// </summary>
        private string Field_CANCEL_MAN;
        /// <summary>
        /// CANCEL_MAN
        /// </summary>
        public string CANCEL_MAN
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_CANCEL_MAN;
            }
            set
            {
                this.Field_CANCEL_MAN = value;
            }
        }
        /// <summary>
        /// Free text from REMARK. Whatever length ConvertToString returns is stored, with no
        /// truncation in this class.
        /// </summary>
        private string Field_REMARK;
        /// <summary>
        /// REMARK
        /// </summary>
        public string REMARK
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_REMARK;
            }
            set
            {
                this.Field_REMARK = value;
            }
        }
        /// <summary>
        /// Nullable total read directly from its column. This class does not sum it from
        /// BUY_SERVICE_FEE or the other fees, so the two can disagree.
        /// </summary>
        private decimal? Field_TOTAL_SERVICE_FEE;
        /// <summary>
        /// TOTAL_SERVICE_FEE
        /// </summary>
        public decimal? TOTAL_SERVICE_FEE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TOTAL_SERVICE_FEE;
            }
            set
            {
                this.Field_TOTAL_SERVICE_FEE = value;
            }
        }
        /// <summary>
        /// String that defaults to string.Empty. It is overwritten from SEND_COMPANYNAME on load
        /// and accepts null from the setter.
        /// </summary>
        private string Field_SEND_COMPANYNAME;
        /// <summary>
        /// SEND_COMPANYNAME
        /// </summary>
        public string SEND_COMPANYNAME
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_COMPANYNAME;
            }
            set
            {
                this.Field_SEND_COMPANYNAME = value;
            }
        }
        /// <summary>
        /// Plain string read from SEND_SITE. Like PREPARE_SITE, REC_SITE and CANCEL_SITE, it gets
        /// no lookup or validation here.
        /// </summary>
        private string Field_SEND_SITE;
        /// <summary>
        /// SEND_SITE
        /// </summary>
        public string SEND_SITE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_SITE;
            }
            set
            {
                this.Field_SEND_SITE = value;
            }
        }
        /// <summary>
        /// Text from SEND_ADDRESS. It is separate from ADDRESS and WMSADDRESS, each of which reads
        /// its own column.
        /// </summary>
        private string Field_SEND_ADDRESS;
        /// <summary>
        /// SEND_ADDRESS
        /// </summary>
        public string SEND_ADDRESS
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_ADDRESS;
            }
            set
            {
                this.Field_SEND_ADDRESS = value;
            }
        }
        /// <summary>
        /// DateTime? read with ConvertToNullableDateTime. It pairs by name with SEND_START_TIME,
        /// but nothing here checks that the start comes before the end.
        /// </summary>
        private DateTime? Field_SEND_END_TIME;
        /// <summary>
        /// SEND_END_TIME
        /// </summary>
        public DateTime? SEND_END_TIME
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_END_TIME;
            }
            set
            {
                this.Field_SEND_END_TIME = value;
            }
        }
        /// <summary>
        /// Text from REC_MAN. It is one of three separate REC_*_MAN strings, with REC_BILL_MAN and
        /// REC_GOODS_MAN, and none is copied to another.
        /// </summary>
        private string Field_REC_MAN;
        /// <summary>
        /// REC_MAN
        /// </summary>
        public string REC_MAN
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_REC_MAN;
            }
            set
            {
                this.Field_REC_MAN = value;
            }
        }
        /// <summary>
        /// Text identifier that defaults to string.Empty. It is filled from the LOGISTICPROVIDERID
        /// column by ConvertToString.
        /// </summary>
        private string Field_LOGISTICPROVIDERID;
        /// <summary>
        /// LOGISTICPROVIDERID
        /// </summary>
        public string LOGISTICPROVIDERID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_LOGISTICPROVIDERID;
            }
            set
            {
                this.Field_LOGISTICPROVIDERID = value;
            }
        }
        /// <summary>
        /// String read from PHONE. Its place late in GetFrom has no effect, because no read there
        /// depends on another.
        /// </summary>
        private string Field_PHONE;
        /// <summary>
        /// PHONE
        /// </summary>
        public string PHONE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PHONE;
            }
            set
            {
                this.Field_PHONE = value;
            }
        }
        /// <summary>
        /// Typed decimal? rather than int, so fractional values and null can both be stored. Null
        /// is the value on a new entity.
        /// </summary>
        private decimal? Field_PIECE;
        /// <summary>
        /// PIECE
        /// </summary>
        public decimal? PIECE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PIECE;
            }
            set
            {
                this.Field_PIECE = value;
            }
        }
        /// <summary>
        /// Text from COUNTY. It is string.Empty before load and stores whatever the setter is given
        /// afterwards.
        /// </summary>
        private string Field_COUNTY;
        /// <summary>
        /// COUNTY
        /// </summary>
        public string COUNTY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_COUNTY;
            }
            set
            {
                this.Field_COUNTY = value;
            }
        }
        /// <summary>
        /// ORDER_FLAG is text while FLAG is decimal?. The two come from separate columns and are
        /// not converted into each other.
        /// </summary>
        private string Field_ORDER_FLAG;
        /// <summary>
        /// ORDER_FLAG
        /// </summary>
        public string ORDER_FLAG
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_ORDER_FLAG;
            }
            set
            {
                this.Field_ORDER_FLAG = value;
            }
        }
        /// <summary>
        /// Holds string.Empty by default and is the last string GetFrom reads before CREATE_DATE.
        /// </summary>
        private string Field_PACKAGE_SERVICE;
        /// <summary>
        /// PACKAGE_SERVICE
        /// </summary>
        public string PACKAGE_SERVICE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PACKAGE_SERVICE;
            }
            set
            {
                this.Field_PACKAGE_SERVICE = value;
            }
        }
        /// <summary>
        /// Stored as a string, so any leading zeros it is given are kept as characters. It is
        /// string.Empty until GetFrom assigns it.
        /// </summary>
        private string Field_TRADE_NO;
        /// <summary>
        /// TRADE_NO
        /// </summary>
        public string TRADE_NO
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TRADE_NO;
            }
            set
            {
                this.Field_TRADE_NO = value;
            }
        }
        /// <summary>
        /// Text from ITEM_NAME. No length or content rule is applied by the setter.
        /// </summary>
        private string Field_ITEM_NAME;
        /// <summary>
        /// ITEM_NAME
        /// </summary>
        public string ITEM_NAME
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_ITEM_NAME;
            }
            set
            {
                this.Field_ITEM_NAME = value;
            }
        }
        /// <summary>
        /// Typed decimal?, not bool, so any number and null can be stored here. How to read values
        /// other than 0 and 1 is left to the callers.
        /// </summary>
        private decimal? Field_PACKAGE_OR_NOT;
        /// <summary>
        /// PACKAGE_OR_NOT
        /// </summary>
        public decimal? PACKAGE_OR_NOT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PACKAGE_OR_NOT;
            }
            set
            {
                this.Field_PACKAGE_OR_NOT = value;
            }
        }
        /// <summary>
        /// Text from PAY_TYPE. Any string is accepted, with no mapping to a fixed set.
        /// </summary>
        private string Field_PAY_TYPE;
        /// <summary>
        /// PAY_TYPE
        /// </summary>
        public string PAY_TYPE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PAY_TYPE;
            }
            set
            {
                this.Field_PAY_TYPE = value;
            }
        }
        /// <summary>
        /// Nullable amount with no cross-check against ITEMS_VALUE or INSURANCE_VALUE in this
        /// class.
        /// </summary>
        private decimal? Field_GOODS_VALUE;
        /// <summary>
        /// GOODS_VALUE
        /// </summary>
        public decimal? GOODS_VALUE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_GOODS_VALUE;
            }
            set
            {
                this.Field_GOODS_VALUE = value;
            }
        }
        /// <summary>
        /// Numeric decimal? code read with ConvertToNullableDecimal. It is null by default and has
        /// no range limit.
        /// </summary>
        private decimal? Field_SERVICETYPE;
        /// <summary>
        /// SERVICETYPE
        /// </summary>
        public decimal? SERVICETYPE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SERVICETYPE;
            }
            set
            {
                this.Field_SERVICETYPE = value;
            }
        }
        /// <summary>
        /// Text from PREPARE_SITE, which starts as string.Empty.
        /// </summary>
        private string Field_PREPARE_SITE;
        /// <summary>
        /// PREPARE_SITE
        /// </summary>
        public string PREPARE_SITE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PREPARE_SITE;
            }
            set
            {
                this.Field_PREPARE_SITE = value;
            }
        }
        /// <summary>
        /// Nullable date, where null means not set. This is distinct from DateTime.MinValue, which
        /// a non-nullable date would hold by default.
        /// </summary>
        private DateTime? Field_REC_DATE;
        /// <summary>
        /// REC_DATE
        /// </summary>
        public DateTime? REC_DATE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_REC_DATE;
            }
            set
            {
                this.Field_REC_DATE = value;
            }
        }
        /// <summary>
        /// decimal? that is null on a new entity and filled from ITEMS_VALUE through
        /// ConvertToNullableDecimal.
        /// </summary>
        private decimal? Field_ITEMS_VALUE;
        /// <summary>
        /// ITEMS_VALUE
        /// </summary>
        public decimal? ITEMS_VALUE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_ITEMS_VALUE;
            }
            set
            {
                this.Field_ITEMS_VALUE = value;
            }
        }
        /// <summary>
        /// Text from WMSADDRESS, separate from ADDRESS and SEND_ADDRESS. None of the three is built
        /// from the others.
        /// </summary>
        private string Field_WMSADDRESS;
        /// <summary>
        /// WMSADDRESS
        /// </summary>
        public string WMSADDRESS
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_WMSADDRESS;
            }
            set
            {
                this.Field_WMSADDRESS = value;
            }
        }
        /// <summary>
        /// Code kept as a string and read by ConvertToString. No check limits it to known codes.
        /// </summary>
        private string Field_TMS_SERVICE_CODE;
        /// <summary>
        /// TMS_SERVICE_CODE
        /// </summary>
        public string TMS_SERVICE_CODE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TMS_SERVICE_CODE;
            }
            set
            {
                this.Field_TMS_SERVICE_CODE = value;
            }
        }
        /// <summary>
        /// String with string.Empty as default, read from REC_BILL_MAN on load.
        /// </summary>
        private string Field_REC_BILL_MAN;
        /// <summary>
        /// REC_BILL_MAN
        /// </summary>
        public string REC_BILL_MAN
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_REC_BILL_MAN;
            }
            set
            {
                this.Field_REC_BILL_MAN = value;
            }
        }
        /// <summary>
        /// Text from SEND_PROV. It is independent of PROV, which has its own column.
        /// </summary>
        private string Field_SEND_PROV;
        /// <summary>
        /// SEND_PROV
        /// </summary>
        public string SEND_PROV
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_PROV;
            }
            set
            {
                this.Field_SEND_PROV = value;
            }
        }
        /// <summary>
        /// String slot. Unlike OTHER7, it holds text, so no numeric conversion applies to it.
        /// </summary>
        private string Field_OTHER8;
        /// <summary>
        /// OTHER8
        /// </summary>
        public string OTHER8
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_OTHER8;
            }
            set
            {
                this.Field_OTHER8 = value;
            }
        }
        /// <summary>
        /// Text from PROV. It starts as string.Empty and accepts null from the setter.
        /// </summary>
        private string Field_PROV;
        /// <summary>
        /// PROV
        /// </summary>
        public string PROV
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PROV;
            }
            set
            {
                this.Field_PROV = value;
            }
        }
        /// <summary>
        /// DateTime? that is null after construction. It stays null whenever
        /// ConvertToNullableDateTime yields null for the column.
        /// </summary>
        private DateTime? Field_CANCEL_DATE;
        /// <summary>
        /// CANCEL_DATE
        /// </summary>
        public DateTime? CANCEL_DATE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_CANCEL_DATE;
            }
            set
            {
                this.Field_CANCEL_DATE = value;
            }
        }
        /// <summary>
        /// Text from ADDRESS. It is stored as one string, so this class does no splitting or
        /// formatting of it.
        /// </summary>
        private string Field_ADDRESS;
        /// <summary>
        /// ADDRESS
        /// </summary>
        public string ADDRESS
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_ADDRESS;
            }
            set
            {
                this.Field_ADDRESS = value;
            }
        }
        /// <summary>
        /// Text from CITY. Its default is string.Empty, and nothing here checks it against PROV or
        /// COUNTY.
        /// </summary>
        private string Field_CITY;
        /// <summary>
        /// CITY
        /// </summary>
        public string CITY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_CITY;
            }
            set
            {
                this.Field_CITY = value;
            }
        }
        /// <summary>
        /// Nullable amount from OTHER_PRICE. TOTAL_PRICE is not recomputed when this changes.
        /// </summary>
        private decimal? Field_OTHER_PRICE;
        /// <summary>
        /// OTHER_PRICE
        /// </summary>
        public decimal? OTHER_PRICE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_OTHER_PRICE;
            }
            set
            {
                this.Field_OTHER_PRICE = value;
            }
        }
        /// <summary>
        /// Free text that defaults to string.Empty and is stored unchanged by the setter.
        /// </summary>
        private string Field_MESSAGE;
        /// <summary>
        /// MESSAGE
        /// </summary>
        public string MESSAGE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_MESSAGE;
            }
            set
            {
                this.Field_MESSAGE = value;
            }
        }
        /// <summary>
        /// DateTime? filled by ConvertToNullableDateTime. Nothing in this class sets
        /// DateTimeKind.Utc, so the name alone does not guarantee the Kind.
        /// </summary>
        private DateTime? Field_GMT_COMMIT;
        /// <summary>
        /// GMT_COMMIT
        /// </summary>
        public DateTime? GMT_COMMIT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_GMT_COMMIT;
            }
            set
            {
                this.Field_GMT_COMMIT = value;
            }
        }
        /// <summary>
        /// Text from REC_SITE, which is string.Empty before load.
        /// </summary>
        private string Field_REC_SITE;
        /// <summary>
        /// REC_SITE
        /// </summary>
        public string REC_SITE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_REC_SITE;
            }
            set
            {
                this.Field_REC_SITE = value;
            }
        }
        /// <summary>
        /// decimal? that is null by default. Any numeric value is accepted without a range check.
        /// </summary>
        private decimal? Field_SPECIAL;
        /// <summary>
        /// SPECIAL
        /// </summary>
        public decimal? SPECIAL
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SPECIAL;
            }
            set
            {
                this.Field_SPECIAL = value;
            }
        }
        /// <summary>
        /// Text from PROMOTION. Its default is string.Empty.
        /// </summary>
        private string Field_PROMOTION;
        /// <summary>
        /// PROMOTION
        /// </summary>
        public string PROMOTION
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_PROMOTION;
            }
            set
            {
                this.Field_PROMOTION = value;
            }
        }
        /// <summary>
        /// Non-nullable decimal that the constructor skips, so a new entity holds 0m here. GetFrom
        /// uses ConvertToDecimal, so this property can never become null.
        /// </summary>
        private decimal Field_BL_CANCEL;
        /// <summary>
        /// BL_CANCEL
        /// </summary>
        public decimal BL_CANCEL
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_BL_CANCEL;
            }
            set
            {
                this.Field_BL_CANCEL = value;
            }
        }
        /// <summary>
        /// DateTime?. As with GMT_COMMIT, this class does no time zone handling on it.
        /// </summary>
        private DateTime? Field_GMT_UPDATED;
        /// <summary>
        /// GMT_UPDATED
        /// </summary>
        public DateTime? GMT_UPDATED
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_GMT_UPDATED;
            }
            set
            {
                this.Field_GMT_UPDATED = value;
            }
        }
        /// <summary>
        /// decimal? left out of the constructor. Its default is already null, so a new entity still
        /// starts with no value.
        /// </summary>
        private decimal? Field_FLAG;
        /// <summary>
        /// FLAG
        /// </summary>
        public decimal? FLAG
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_FLAG;
            }
            set
            {
                this.Field_FLAG = value;
            }
        }
        /// <summary>
        /// Non-nullable decimal that stays 0m until loaded, because the constructor does not set
        /// it. On a fresh entity that 0m cannot be told apart from a loaded 0.
        /// </summary>
        private decimal Field_BL_DISPART;
        /// <summary>
        /// BL_DISPART
        /// </summary>
        public decimal BL_DISPART
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_BL_DISPART;
            }
            set
            {
                this.Field_BL_DISPART = value;
            }
        }
        /// <summary>
        /// Non-nullable decimal that is 0m on a new entity. A loaded STATUS of 0 and one never
        /// loaded look the same to callers.
        /// </summary>
        private decimal Field_STATUS;
        /// <summary>
        /// STATUS
        /// </summary>
        public decimal STATUS
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_STATUS;
            }
            set
            {
                this.Field_STATUS = value;
            }
        }
        /// <summary>
        /// DateTime? that is null initially. No ordering against SEND_END_TIME is checked when
        /// either is set.
        /// </summary>
        private DateTime? Field_SEND_START_TIME;
        /// <summary>
        /// SEND_START_TIME
        /// </summary>
        public DateTime? SEND_START_TIME
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_START_TIME;
            }
            set
            {
                this.Field_SEND_START_TIME = value;
            }
        }
        /// <summary>
        /// DateTime? that is null until set. It is independent of OPT_MAN.
        /// </summary>
        private DateTime? Field_OPT_DATE;
        /// <summary>
        /// OPT_DATE
        /// </summary>
        public DateTime? OPT_DATE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_OPT_DATE;
            }
            set
            {
                this.Field_OPT_DATE = value;
            }
        }
        /// <summary>
        /// Text from CANCEL_SITE. It starts as string.Empty.
        /// </summary>
        private string Field_CANCEL_SITE;
        /// <summary>
        /// CANCEL_SITE
        /// </summary>
        public string CANCEL_SITE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_CANCEL_SITE;
            }
            set
            {
                this.Field_CANCEL_SITE = value;
            }
        }
        /// <summary>
        /// Non-nullable DateTime that the constructor does not set, so it holds DateTime.MinValue
        /// until GetFrom or a caller assigns it. Code checking whether it was set must compare
        /// against that value.
        /// </summary>
        private DateTime Field_CREATE_DATE;
        /// <summary>
        /// CREATE_DATE
        /// </summary>
        public DateTime CREATE_DATE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_CREATE_DATE;
            }
            set
            {
                this.Field_CREATE_DATE = value;
            }
        }
        /// <summary>
        /// String slot that defaults to string.Empty and is filled by ConvertToString on load.
        /// </summary>
        private string Field_OTHER10;
        /// <summary>
        /// OTHER10
        /// </summary>
        public string OTHER10
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_OTHER10;
            }
            set
            {
                this.Field_OTHER10 = value;
            }
        }
        /// <summary>
        /// Nullable total taken as read. This class does not compute it from TRANSPORT_PRICE,
        /// INSURANCE_PRICE or OTHER_PRICE.
        /// </summary>
        private decimal? Field_TOTAL_PRICE;
        /// <summary>
        /// TOTAL_PRICE
        /// </summary>
        public decimal? TOTAL_PRICE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TOTAL_PRICE;
            }
            set
            {
                this.Field_TOTAL_PRICE = value;
            }
        }
        /// <summary>
        /// decimal? amount from TRANSPORT_PRICE. It is null before load.
        /// </summary>
        private decimal? Field_TRANSPORT_PRICE;
        /// <summary>
        /// TRANSPORT_PRICE
        /// </summary>
        public decimal? TRANSPORT_PRICE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TRANSPORT_PRICE;
            }
            set
            {
                this.Field_TRANSPORT_PRICE = value;
            }
        }
        /// <summary>
        /// Text from SEND_NAME. It is stored separately from NAME and SEND_MAN.
        /// </summary>
        private string Field_SEND_NAME;
        /// <summary>
        /// SEND_NAME
        /// </summary>
        public string SEND_NAME
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_NAME;
            }
            set
            {
                this.Field_SEND_NAME = value;
            }
        }
        /// <summary>
        /// Text from SEND_COUNTY, which starts as string.Empty.
        /// </summary>
        private string Field_SEND_COUNTY;
        /// <summary>
        /// SEND_COUNTY
        /// </summary>
        public string SEND_COUNTY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_COUNTY;
            }
            set
            {
                this.Field_SEND_COUNTY = value;
            }
        }
        /// <summary>
        /// Held as a string, not System.Guid, so no format check happens. A new entity holds
        /// string.Empty here, not Guid.Empty.
        /// </summary>
        private string Field_GUID;
        /// <summary>
        /// GUID
        /// </summary>
        public string GUID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_GUID;
            }
            set
            {
                this.Field_GUID = value;
            }
        }
        /// <summary>
        /// Text from TYPE. Any string is accepted and stored unchanged.
        /// </summary>
        private string Field_TYPE;
        /// <summary>
        /// TYPE
        /// </summary>
        public string TYPE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TYPE;
            }
            set
            {
                this.Field_TYPE = value;
            }
        }
        /// <summary>
        /// DateTime? that is null by default and read with ConvertToNullableDateTime.
        /// </summary>
        private DateTime? Field_ACCEPT_DATE;
        /// <summary>
        /// ACCEPT_DATE
        /// </summary>
        public DateTime? ACCEPT_DATE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_ACCEPT_DATE;
            }
            set
            {
                this.Field_ACCEPT_DATE = value;
            }
        }
        /// <summary>
        /// decimal? read from TOTAL_VOLUME. Null means no value, which is different from a volume
        /// of zero.
        /// </summary>
        private decimal? Field_TOTAL_VOLUME;
        /// <summary>
        /// TOTAL_VOLUME
        /// </summary>
        public decimal? TOTAL_VOLUME
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_TOTAL_VOLUME;
            }
            set
            {
                this.Field_TOTAL_VOLUME = value;
            }
        }
        /// <summary>
        /// Text value that defaults to string.Empty and is independent of REC_MAN and REC_BILL_MAN.
        /// </summary>
        private string Field_REC_GOODS_MAN;
        /// <summary>
        /// REC_GOODS_MAN
        /// </summary>
        public string REC_GOODS_MAN
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_REC_GOODS_MAN;
            }
            set
            {
                this.Field_REC_GOODS_MAN = value;
            }
        }
        /// <summary>
        /// Nullable amount that is null on a new entity. It is not derived from GOODS_VALUE.
        /// </summary>
        private decimal? Field_INSURANCE_VALUE;
        /// <summary>
        /// INSURANCE_VALUE
        /// </summary>
        public decimal? INSURANCE_VALUE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_INSURANCE_VALUE;
            }
            set
            {
                this.Field_INSURANCE_VALUE = value;
            }
        }
        /// <summary>
        /// The last property, a DateTime? filled by ConvertToNullableDateTime. It is null until
        /// GetFrom or a caller sets it.
        /// </summary>
        private DateTime? Field_SEND_DATE;
        /// <summary>
        /// SEND_DATE
        /// </summary>
        public DateTime? SEND_DATE
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get
            {
                return this.Field_SEND_DATE;
            }
            set
            {
                this.Field_SEND_DATE = value;
            }
        }
    }
}
