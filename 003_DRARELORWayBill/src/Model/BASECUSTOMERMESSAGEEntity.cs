using System;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// Serializable, so the field types below form the stored shape; a renamed or retyped field
    /// changes what serialized copies carry.
    /// </summary>
    [Serializable]
    public class BASECUSTOMERMESSAGEEntity : DotNet.Model.BaseEntity
    {
        /// <summary>
        /// Strings start as empty, not null, but GetFrom replaces each with whatever
        /// ConvertToString returns for its column.
        /// </summary>
        private string customerCode = string.Empty;
        /// <summary>
        /// Nullable, so a missing value stays distinguishable from 0, unlike the non-nullable ids
        /// below.
        /// </summary>
        private Decimal? messageType;
        private string customerName = string.Empty;
        private string siteName = string.Empty;
        private string mechatId = string.Empty;
        /// <summary>
        /// Non-nullable: reads 0 until set, so 0 cannot tell "no province" apart from an id of 0.
        /// </summary>
        private Decimal customerProvinceId;
        /// <summary>
        /// The BL_ values are nullable decimals, not booleans, so callers must choose how to treat
        /// null as against 0.
        /// </summary>
        private Decimal? blMessage;
        private Decimal? blEmail;
        private string siteCode = string.Empty;
        private string customerCity = string.Empty;
        private string customerMobile = string.Empty;
        /// <summary>
        /// Non-nullable like the province id: 0 until set.
        /// </summary>
        private Decimal customerCityId;
        private string eachatId = string.Empty;
        private Decimal? blMechat;
        private string customerEmail = string.Empty;
        private string customerProvince = string.Empty;
        /// <summary>
        /// Non-nullable like the other ids: 0 until set.
        /// </summary>
        private Decimal siteId;
        private Decimal? blEachat;

        public string CUSTOMER_CODE
        {
            get
            {
                return customerCode;
            }
            set
            {
                customerCode = value;
            }
        }

        public Decimal? MESSAGE_TYPE
        {
            get
            {
                return messageType;
            }
            set
            {
                messageType = value;
            }
        }

        public string CUSTOMER_NAME
        {
            get
            {
                return customerName;
            }
            set
            {
                customerName = value;
            }
        }

        public string SITE_NAME
        {
            get
            {
                return siteName;
            }
            set
            {
                siteName = value;
            }
        }

        public string MECHAT_ID
        {
            get
            {
                return mechatId;
            }
            set
            {
                mechatId = value;
            }
        }

        public Decimal CUSTOMER_PROVINCEID
        {
            get
            {
                return customerProvinceId;
            }
            set
            {
                customerProvinceId = value;
            }
        }

        public Decimal? BL_MESSAGE
        {
            get
            {
                return blMessage;
            }
            set
            {
                blMessage = value;
            }
        }

        public Decimal? BL_EMAIL
        {
            get
            {
                return blEmail;
            }
            set
            {
                blEmail = value;
            }
        }

        public string SITE_CODE
        {
            get
            {
                return siteCode;
            }
            set
            {
                siteCode = value;
            }
        }

        public string CUSTOMER_CITY
        {
            get
            {
                return customerCity;
            }
            set
            {
                customerCity = value;
            }
        }

        public string CUSTOMER_MOBILE
        {
            get
            {
                return customerMobile;
            }
            set
            {
                customerMobile = value;
            }
        }

        public Decimal CUSTOMER_CITYID
        {
            get
            {
                return customerCityId;
            }
            set
            {
                customerCityId = value;
            }
        }

        public string EACHAT_ID
        {
            get
            {
                return eachatId;
            }
            set
            {
                eachatId = value;
            }
        }

        public Decimal? BL_MECHAT
        {
            get
            {
                return blMechat;
            }
            set
            {
                blMechat = value;
            }
        }

        public string CUSTOMER_EMAIL
        {
            get
            {
                return customerEmail;
            }
            set
            {
                customerEmail = value;
            }
        }

        public string CUSTOMER_PROVINCE
        {
            get
            {
                return customerProvince;
            }
            set
            {
                customerProvince = value;
            }
        }

        public Decimal SITE_ID
        {
            get
            {
                return siteId;
            }
            set
            {
                siteId = value;
            }
        }

        public Decimal? BL_EACHAT
        {
            get
            {
                return blEachat;
            }
            set
            {
                blEachat = value;
            }
        }

        /// <summary>
        /// Fills this instance from one row and returns this same object, not a new one.
        /// </summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
            // Runs first, so any of these properties it sets is overwritten by the assignments
            // below; only values outside this list survive from it.
            GetFromExpand(dr);
            // Each column is looked up by the static Field names, so every one must be present in
            // the row under that name.
            CUSTOMER_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CODE]);
            MESSAGE_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMESSAGE_TYPE]);
            CUSTOMER_NAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
            SITE_NAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSITE_NAME]);
            MECHAT_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldMECHAT_ID]);
            // ConvertToDecimal, not the nullable form, is used for the province, city and site
            // ids, so they always end up holding a plain decimal.
            CUSTOMER_PROVINCEID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_PROVINCEID]);
            // The four BL_ columns and MESSAGE_TYPE go through ConvertToNullableDecimal and so can
            // come back as null.
            BL_MESSAGE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_MESSAGE]);
            BL_EMAIL = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_EMAIL]);
            SITE_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSITE_CODE]);
            CUSTOMER_CITY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CITY]);
            CUSTOMER_MOBILE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_MOBILE]);
            CUSTOMER_CITYID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_CITYID]);
            EACHAT_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldEACHAT_ID]);
            BL_MECHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_MECHAT]);
            CUSTOMER_EMAIL = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_EMAIL]);
            CUSTOMER_PROVINCE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_PROVINCE]);
            SITE_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldSITE_ID]);
            BL_EACHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_EACHAT]);
            return this;
        }

        /// <summary>
        /// Public static and not readonly: assigning any of these elsewhere changes the column
        /// lookup for every instance in the process.
        /// </summary>
        public static string TableName;
        public static string FieldCUSTOMER_CODE;
        public static string FieldMESSAGE_TYPE;
        public static string FieldCUSTOMER_NAME;
        public static string FieldSITE_NAME;
        public static string FieldMECHAT_ID;
        public static string FieldCUSTOMER_PROVINCEID;
        public static string FieldBL_MESSAGE;
        public static string FieldBL_EMAIL;
        public static string FieldSITE_CODE;
        public static string FieldCUSTOMER_CITY;
        public static string FieldCUSTOMER_MOBILE;
        public static string FieldCUSTOMER_CITYID;
        public static string FieldEACHAT_ID;
        public static string FieldBL_MECHAT;
        public static string FieldCUSTOMER_EMAIL;
        public static string FieldCUSTOMER_PROVINCE;
        public static string FieldSITE_ID;
        public static string FieldBL_EACHAT;

        /// <summary>
        /// Sets the table and column names once, before first use of the type; GetFrom depends on
        /// them, so a renamed database column must be renamed here too.
        /// </summary>
        static BASECUSTOMERMESSAGEEntity()
        {
            // Table name for this record; the column names below match their property names one
            // for one.
            TableName = "BASECUSTOMERMESSAGE";
            FieldCUSTOMER_CODE = "CUSTOMER_CODE";
            FieldMESSAGE_TYPE = "MESSAGE_TYPE";
            FieldCUSTOMER_NAME = "CUSTOMER_NAME";
            FieldSITE_NAME = "SITE_NAME";
            FieldMECHAT_ID = "MECHAT_ID";
            FieldCUSTOMER_PROVINCEID = "CUSTOMER_PROVINCEID";
            FieldBL_MESSAGE = "BL_MESSAGE";
            FieldBL_EMAIL = "BL_EMAIL";
            FieldSITE_CODE = "SITE_CODE";
            FieldCUSTOMER_CITY = "CUSTOMER_CITY";
            FieldCUSTOMER_MOBILE = "CUSTOMER_MOBILE";
            FieldCUSTOMER_CITYID = "CUSTOMER_CITYID";
            FieldEACHAT_ID = "EACHAT_ID";
            FieldBL_MECHAT = "BL_MECHAT";
            FieldCUSTOMER_EMAIL = "CUSTOMER_EMAIL";
            FieldCUSTOMER_PROVINCE = "CUSTOMER_PROVINCE";
            FieldSITE_ID = "SITE_ID";
            FieldBL_EACHAT = "BL_EACHAT";
        }
    }
}
