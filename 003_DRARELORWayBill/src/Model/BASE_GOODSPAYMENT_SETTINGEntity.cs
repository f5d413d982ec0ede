namespace DRARELOR.WayBill.Model
{
    using System;
    using System.Runtime.CompilerServices;
    using DotNet.Model;
    using DotNet.Utilities;

    /// <summary>
    /// One setting row of the BASE_GOODSPAYMENT_SETTING table: the collection-on-delivery amount
    /// allowed for a sender and receiver province, city and county and a goods category, plus audit
    /// data. It is filled from a data row by GetFrom.
    /// </summary>
    [Serializable]
    public class BASE_GOODSPAYMENT_SETTINGEntity : BaseEntity
    {
        /// <summary>
        /// The key is a plain decimal and starts at zero on a new instance until GetFrom or a
        /// caller sets it.
        /// </summary>
        private decimal id;

        /// <summary>
        /// The string fields start as empty strings, not null, so a new, unloaded record can be
        /// read without null checks.
        /// </summary>
        private string sendCity = string.Empty;

        private string receiveCounty = string.Empty;

        private string receiveProvince = string.Empty;

        private string modifiedUserId = string.Empty;

        /// <summary>
        /// Sender ids are nullable decimals; the receiver province id at receiveProId is not. Both
        /// sides are read the same way only for city and county.
        /// </summary>
        private Nullable<decimal> sendProId;

        private decimal goodsPayment;

        private string createBy = string.Empty;

        private Nullable<decimal> sendCityId;

        private Nullable<DateTime> createOn;

        private string createUserId = string.Empty;

        private Nullable<decimal> receiveCityId;

        /// <summary>
        /// modifiedOn is a non-nullable DateTime, so before loading it holds DateTime's default
        /// value.
        /// </summary>
        private DateTime modifiedOn;

        private Nullable<decimal> goodsCategory;

        private decimal receiveProId;

        private string modifiedBy = string.Empty;

        private string receiveCity = string.Empty;

        private Nullable<decimal> receiveCounId;

        private Nullable<decimal> deletionStateCode;

        private string sendProvince = string.Empty;

        public decimal ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Table and column names are static strings set once in the static constructor. They are
        /// not readonly, so any code that assigns them changes every later read for all instances.
        /// </summary>
        public static string TableName;

        public static string FieldID;

        public static string FieldSEND_CITY;

        public static string FieldRECEIVE_COUNTY;

        public static string FieldRECEIVE_PROVINCE;

        public static string FieldModifiedUserId;

        public static string FieldSEND_PRO_ID;

        public static string FieldGOODSPAYMENT;

        public static string FieldCreateBy;

        public static string FieldSEND_CITY_ID;

        public static string FieldCreateOn;

        public static string FieldCreateUserId;

        public static string FieldRECEIVE_CITY_ID;

        public static string FieldModifiedOn;

        public static string FieldGOODS_CATEGORY;

        public static string FieldRECEIVE_PRO_ID;

        public static string FieldModifiedBy;

        public static string FieldRECEIVE_CITY;

        public static string FieldRECEIVE_COUN_ID;

        public static string FieldDeletionStateCode;

        public static string FieldSEND_PROVINCE;

        public string SEND_CITY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.sendCity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.sendCity = value;
            }
        }

        public string RECEIVE_COUNTY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.receiveCounty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.receiveCounty = value;
            }
        }

        public string RECEIVE_PROVINCE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.receiveProvince;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.receiveProvince = value;
            }
        }

        public string ModifiedUserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.modifiedUserId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.modifiedUserId = value;
            }
        }

        public Nullable<decimal> SEND_PRO_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.sendProId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.sendProId = value;
            }
        }

        public decimal GOODSPAYMENT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.goodsPayment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.goodsPayment = value;
            }
        }

        public string CreateBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.createBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.createBy = value;
            }
        }

        public Nullable<decimal> SEND_CITY_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.sendCityId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.sendCityId = value;
            }
        }

        public Nullable<DateTime> CreateOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.createOn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.createOn = value;
            }
        }

        public string CreateUserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.createUserId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.createUserId = value;
            }
        }

        public Nullable<decimal> RECEIVE_CITY_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.receiveCityId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.receiveCityId = value;
            }
        }

        public DateTime ModifiedOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.modifiedOn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.modifiedOn = value;
            }
        }

        public Nullable<decimal> GOODS_CATEGORY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.goodsCategory;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.goodsCategory = value;
            }
        }

        public decimal RECEIVE_PRO_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.receiveProId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.receiveProId = value;
            }
        }

        public string ModifiedBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.modifiedBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.modifiedBy = value;
            }
        }

        public string RECEIVE_CITY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.receiveCity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.receiveCity = value;
            }
        }

        public Nullable<decimal> RECEIVE_COUN_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.receiveCounId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.receiveCounId = value;
            }
        }

        public Nullable<decimal> DeletionStateCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.deletionStateCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.deletionStateCode = value;
            }
        }

        public string SEND_PROVINCE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return this.sendProvince;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                this.sendProvince = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs first, so any field it sets that is also read below is
            // overwritten by the column values that follow. Moving this call after the assignments
            // would reverse which value wins.
            this.GetFromExpand(dr);
            // Each read indexes the row by the column-name statics, so this method depends on the
            // static constructor having set them. A column renamed in the store must be changed
            // there, not here.
            this.ID = BaseBusinessLogic.ConvertToDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldID]);
            this.SEND_CITY = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY]);
            this.RECEIVE_COUNTY = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_COUNTY]);
            this.RECEIVE_PROVINCE = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PROVINCE]);
            this.ModifiedUserId = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedUserId]);
            this.SEND_PRO_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PRO_ID]);
            // GOODSPAYMENT is the amount itself and is read as a plain decimal, so the record
            // always carries a number even when no nullable form is used.
            this.GOODSPAYMENT = BaseBusinessLogic.ConvertToDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODSPAYMENT]);
            this.CreateBy = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateBy]);
            this.SEND_CITY_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY_ID]);
            // CreateOn is nullable while ModifiedOn below is not, so only the creation time can be
            // absent on a loaded record.
            this.CreateOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateOn]);
            this.CreateUserId = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateUserId]);
            this.RECEIVE_CITY_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY_ID]);
            // ModifiedOn is a plain DateTime, so any conversion result is stored as given; there
            // is no null state for callers to test.
            this.ModifiedOn = BaseBusinessLogic.ConvertToDateTime(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedOn]);
            // A null goods category is kept as null rather than zero, which lets a setting row
            // exist without a category.
            this.GOODS_CATEGORY = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODS_CATEGORY]);
            // The receiver province id is a plain decimal while the sender one is nullable. Code
            // that compares the two must allow for that difference.
            this.RECEIVE_PRO_ID = BaseBusinessLogic.ConvertToDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PRO_ID]);
            this.ModifiedBy = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedBy]);
            this.RECEIVE_CITY = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY]);
            // The receiver county id is nullable like the city id, so a setting can stop at city
            // level.
            this.RECEIVE_COUN_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_COUN_ID]);
            // DeletionStateCode is loaded as stored; this class does not filter rows on it.
            this.DeletionStateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldDeletionStateCode]);
            this.SEND_PROVINCE = BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PROVINCE]);
            // Returns the same instance, so calls can chain on the filled entity.
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BASE_GOODSPAYMENT_SETTINGEntity()
        {
        }

        /// <summary>
        /// Sets the table and column names used as keys by GetFrom. Each string must match the
        /// column name in the store exactly, or the row lookups in GetFrom will not find the
        /// column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BASE_GOODSPAYMENT_SETTINGEntity()
        {
            // The table name matches the class name without its Entity suffix.
            BASE_GOODSPAYMENT_SETTINGEntity.TableName = "BASE_GOODSPAYMENT_SETTING";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldID = "ID";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY = "SEND_CITY";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_COUNTY = "RECEIVE_COUNTY";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PROVINCE = "RECEIVE_PROVINCE";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedUserId = "ModifiedUserId";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PRO_ID = "SEND_PRO_ID";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODSPAYMENT = "GOODSPAYMENT";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateBy = "CreateBy";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY_ID = "SEND_CITY_ID";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateOn = "CreateOn";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateUserId = "CreateUserId";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY_ID = "RECEIVE_CITY_ID";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedOn = "ModifiedOn";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODS_CATEGORY = "GOODS_CATEGORY";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PRO_ID = "RECEIVE_PRO_ID";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedBy = "ModifiedBy";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY = "RECEIVE_CITY";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_COUN_ID = "RECEIVE_COUN_ID";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldDeletionStateCode = "DeletionStateCode";
            BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PROVINCE = "SEND_PROVINCE";
        }
    }
}
