#region
// Generator Version:V15.1.0.4000
#endregion
#region using
using System;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Model;

#endregion

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// DRARELOR_GOODS_PAYMENT
    /// </summary>
    [Serializable]
    public partial class DRARELOR_GOODS_PAYMENTEntity : BaseEntity
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DRARELOR_GOODS_PAYMENTEntity()
        {
            // Only some string properties get an empty default here. RECEIVE_CITY and
            // RECEIVE_COUNTY are not in this list, so on a new entity they start as null, not
            // empty.
            BILL_CODE = string.Empty;
            RECEIVE_PROVINCE = string.Empty;
            MODIFYSOURCE = string.Empty;
            CREATEUSERNAME = string.Empty;
            SEND_FINANCE_CENTER = string.Empty;
            MODIFIEDSITE = string.Empty;
            SE_FINANCE_CENTER_CODE = string.Empty;
            MODIFIEDUSERNAME = string.Empty;
            DISPATCH_FINANCE_CENTER = string.Empty;
            DISPATCH_SITE_CODE = string.Empty;
            SEND_FIRST_SITE = string.Empty;
            SEND_PROVINCE = string.Empty;
            DISPATCH_SITE = string.Empty;
            SEND_SITE_CODE = string.Empty;
            SIGN_SITE = string.Empty;
            DISPATCH_FIRST_SITE = string.Empty;
            REMARK = string.Empty;
            DIS_FIRST_SITE_CODE = string.Empty;
            DIS_FINANCE_CENTER_CODE = string.Empty;
            CREATESITE = string.Empty;
            SEND_SITE = string.Empty;
            SI_SITE_CODE = string.Empty;
            SE_FIRST_SITE_CODE = string.Empty;
            // This runs after every default above has been assigned, so it sees the entity with
            // empty strings in place of nulls. Moving it higher would hand it an object whose
            // string properties are still null.
            OnDefaultsSet(this);
        }

        /// <summary>Hook run after the defaults are set: nothing to do for this entity.</summary>
        private static void OnDefaultsSet(DRARELOR_GOODS_PAYMENTEntity entity)
        {
        }
        #region Attributes

        
        /// <summary>
        /// BILL_CODE
        /// </summary>        
        private string billCode;
        public string BILL_CODE
        {
            get { return billCode; }
            set { billCode = value; }
        }
        
        /// <summary>
        /// RECEIVE_PROVINCE
        /// </summary>        
        private string receiveProvince;
        public string RECEIVE_PROVINCE
        {
            get { return receiveProvince; }
            set { receiveProvince = value; }
        }
        
        /// <summary>
        /// MODIFYSOURCE
        /// </summary>        
        private string modifySource;
        public string MODIFYSOURCE
        {
            get { return modifySource; }
            set { modifySource = value; }
        }
        
        /// <summary>
        /// CREATEUSERNAME
        /// </summary>        
        private string createUserName;
        public string CREATEUSERNAME
        {
            get { return createUserName; }
            set { createUserName = value; }
        }
        
        /// <summary>
        /// SEND_FINANCE_CENTER
        /// </summary>        
        private string sendFinanceCenter;
        public string SEND_FINANCE_CENTER
        {
            get { return sendFinanceCenter; }
            set { sendFinanceCenter = value; }
        }
        
        /// <summary>
        /// MODIFIEDSITE
        /// </summary>        
        private string modifiedSite;
        public string MODIFIEDSITE
        {
            get { return modifiedSite; }
            set { modifiedSite = value; }
        }
        
        /// <summary>
        /// SE_FINANCE_CENTER_CODE
        /// </summary>        
        private string seFinanceCenterCode;
        public string SE_FINANCE_CENTER_CODE
        {
            get { return seFinanceCenterCode; }
            set { seFinanceCenterCode = value; }
        }
        
        /// <summary>
        /// MODIFIEDUSERNAME
        /// </summary>        
        private string modifiedUserName;
        public string MODIFIEDUSERNAME
        {
            get { return modifiedUserName; }
            set { modifiedUserName = value; }
        }
        
        /// <summary>
        /// DISPATCH_FINANCE_CENTER
        /// </summary>        
        private string dispatchFinanceCenter;
        public string DISPATCH_FINANCE_CENTER
        {
            get { return dispatchFinanceCenter; }
            set { dispatchFinanceCenter = value; }
        }
        
        /// <summary>
        /// BL_BALANCE
        /// </summary>        
        private System.Nullable<decimal> blBalance;
        /// <summary>
        /// The balance-type amounts (BL_BALANCE, BL_SIGN, BL_CAL, BL_CANCEL, BL_RETURN) and the two
        /// fees are nullable. A null means the row holds no value, which is not the same as an
        /// amount of 0.
        /// </summary>
        public System.Nullable<decimal> BL_BALANCE
        {
            get { return blBalance; }
            set { blBalance = value; }
        }
        
        /// <summary>
        /// BL_SIGN
        /// </summary>        
        private System.Nullable<decimal> blSign;
        public System.Nullable<decimal> BL_SIGN
        {
            get { return blSign; }
            set { blSign = value; }
        }
        
        /// <summary>
        /// ModifiedOn
        /// </summary>        
        private System.Nullable<DateTime> modifiedOn;
        /// <summary>
        /// Nullable, so a record with no modification date can keep null instead of a default date.
        /// </summary>
        public System.Nullable<DateTime> ModifiedOn
        {
            get { return modifiedOn; }
            set { modifiedOn = value; }
        }
        
        /// <summary>
        /// DISPATCH_SITE_CODE
        /// </summary>        
        private string dispatchSiteCode;
        public string DISPATCH_SITE_CODE
        {
            get { return dispatchSiteCode; }
            set { dispatchSiteCode = value; }
        }
        
        /// <summary>
        /// RECEIVE_CITY
        /// </summary>        
        private string receiveCity;
        public string RECEIVE_CITY
        {
            get { return receiveCity; }
            set { receiveCity = value; }
        }
        
        /// <summary>
        /// RECEIVE_COUNTY
        /// </summary>        
        private string receiveCounty;
        public string RECEIVE_COUNTY
        {
            get { return receiveCounty; }
            set { receiveCounty = value; }
        }
        
        /// <summary>
        /// DISPATCH_DATE
        /// </summary>        
        private System.Nullable<DateTime> dispatchDate;
        /// <summary>
        /// Null when the row carries no dispatch date. Callers should test HasValue before reading
        /// Value.
        /// </summary>
        public System.Nullable<DateTime> DISPATCH_DATE
        {
            get { return dispatchDate; }
            set { dispatchDate = value; }
        }
        
        /// <summary>
        /// BL_CAL
        /// </summary>        
        private System.Nullable<decimal> blCal;
        public System.Nullable<decimal> BL_CAL
        {
            get { return blCal; }
            set { blCal = value; }
        }
        
        /// <summary>
        /// SEND_FIRST_SITE
        /// </summary>        
        private string sendFirstSite;
        public string SEND_FIRST_SITE
        {
            get { return sendFirstSite; }
            set { sendFirstSite = value; }
        }
        
        /// <summary>
        /// BL_CANCEL
        /// </summary>        
        private System.Nullable<decimal> blCancel;
        public System.Nullable<decimal> BL_CANCEL
        {
            get { return blCancel; }
            set { blCancel = value; }
        }
        
        /// <summary>
        /// SE_FEE
        /// </summary>        
        private System.Nullable<decimal> seFee;
        public System.Nullable<decimal> SE_FEE
        {
            get { return seFee; }
            set { seFee = value; }
        }
        
        /// <summary>
        /// SI_SITE_CODE
        /// </summary>        
        private string siSiteCode;
        public string SI_SITE_CODE
        {
            get { return siSiteCode; }
            set { siSiteCode = value; }
        }
        
        /// <summary>
        /// BL_RETURN
        /// </summary>        
        private System.Nullable<decimal> blReturn;
        public System.Nullable<decimal> BL_RETURN
        {
            get { return blReturn; }
            set { blReturn = value; }
        }
        
        /// <summary>
        /// SEND_DATE
        /// </summary>        
        private DateTime sendDate;
        /// <summary>
        /// SEND_DATE is a plain DateTime, unlike the other dates. It always holds some value, and a
        /// new entity starts at DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime SEND_DATE
        {
            get { return sendDate; }
            set { sendDate = value; }
        }
        
        /// <summary>
        /// SEND_PROVINCE
        /// </summary>        
        private string sendProvince;
        public string SEND_PROVINCE
        {
            get { return sendProvince; }
            set { sendProvince = value; }
        }
        
        /// <summary>
        /// DISPATCH_SITE
        /// </summary>        
        private string dispatchSite;
        public string DISPATCH_SITE
        {
            get { return dispatchSite; }
            set { dispatchSite = value; }
        }
        
        /// <summary>
        /// SEND_SITE_CODE
        /// </summary>        
        private string sendSiteCode;
        public string SEND_SITE_CODE
        {
            get { return sendSiteCode; }
            set { sendSiteCode = value; }
        }
        
        /// <summary>
        /// PUNI_END_DATE
        /// </summary>        
        private System.Nullable<DateTime> puniEndDate;
        /// <summary>
        /// Nullable like the other optional dates. GetFrom fills it through the nullable converter.
        /// </summary>
        public System.Nullable<DateTime> PUNI_END_DATE
        {
            get { return puniEndDate; }
            set { puniEndDate = value; }
        }
        
        /// <summary>
        /// CreateOn
        /// </summary>        
        private DateTime createOn;
        /// <summary>
        /// CreateOn is non-nullable, like SEND_DATE. It is read with ConvertToDateTime, not the
        /// nullable converter.
        /// </summary>
        public DateTime CreateOn
        {
            get { return createOn; }
            set { createOn = value; }
        }
        
        /// <summary>
        /// SIGN_SITE
        /// </summary>        
        private string signSite;
        public string SIGN_SITE
        {
            get { return signSite; }
            set { signSite = value; }
        }
        
        /// <summary>
        /// DISPATCH_FIRST_SITE
        /// </summary>        
        private string dispatchFirstSite;
        public string DISPATCH_FIRST_SITE
        {
            get { return dispatchFirstSite; }
            set { dispatchFirstSite = value; }
        }
        
        /// <summary>
        /// REMARK
        /// </summary>        
        private string remark;
        public string REMARK
        {
            get { return remark; }
            set { remark = value; }
        }
        
        /// <summary>
        /// CAL_DATE
        /// </summary>        
        private System.Nullable<DateTime> calDate;
        public System.Nullable<DateTime> CAL_DATE
        {
            get { return calDate; }
            set { calDate = value; }
        }
        
        /// <summary>
        /// DIS_FIRST_SITE_CODE
        /// </summary>        
        private string disFirstSiteCode;
        public string DIS_FIRST_SITE_CODE
        {
            get { return disFirstSiteCode; }
            set { disFirstSiteCode = value; }
        }
        
        /// <summary>
        /// DIS_FINANCE_CENTER_CODE
        /// </summary>        
        private string disFinanceCenterCode;
        public string DIS_FINANCE_CENTER_CODE
        {
            get { return disFinanceCenterCode; }
            set { disFinanceCenterCode = value; }
        }
        
        /// <summary>
        /// CREATESITE
        /// </summary>        
        private string createSite;
        public string CREATESITE
        {
            get { return createSite; }
            set { createSite = value; }
        }
        
        /// <summary>
        /// SEND_SITE
        /// </summary>        
        private string sendSite;
        public string SEND_SITE
        {
            get { return sendSite; }
            set { sendSite = value; }
        }
        
        /// <summary>
        /// DI_FEE
        /// </summary>        
        private System.Nullable<decimal> diFee;
        public System.Nullable<decimal> DI_FEE
        {
            get { return diFee; }
            set { diFee = value; }
        }
        
        /// <summary>
        /// GOODS_PAYMENT
        /// </summary>        
        private decimal goodsPayment;
        /// <summary>
        /// GOODS_PAYMENT is a plain decimal, while the fees and balances are nullable. It starts at
        /// 0 on a new entity, and GetFrom reads it with ConvertToDecimal.
        /// </summary>
        public decimal GOODS_PAYMENT
        {
            get { return goodsPayment; }
            set { goodsPayment = value; }
        }
        
        /// <summary>
        /// BALANCE_DATE
        /// </summary>        
        private System.Nullable<DateTime> balanceDate;
        /// <summary>
        /// Nullable, so it stays null while the row has no balance date.
        /// </summary>
        public System.Nullable<DateTime> BALANCE_DATE
        {
            get { return balanceDate; }
            set { balanceDate = value; }
        }
        
        /// <summary>
        /// SE_FIRST_SITE_CODE
        /// </summary>        
        private string seFirstSiteCode;
        public string SE_FIRST_SITE_CODE
        {
            get { return seFirstSiteCode; }
            set { seFirstSiteCode = value; }
        }
        #endregion
        #region Method

        /// <summary>
        /// 从数据表DataRow中读取赋值RecordEntity对象
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // The base-class expansion runs first. Every assignment below then overwrites these
            // properties, so any value it puts in one of them is replaced by the column value.
            // Keep this call at the top if the row columns are meant to win.
            this.GetFromExpand(dr);
            // Each property is read through the matching static Field... name. Renaming a column
            // means changing only that static string, and the lookup here follows it.
            this.BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            this.RECEIVE_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PROVINCE]);
            this.MODIFYSOURCE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFYSOURCE]);
            this.CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
            this.SEND_FINANCE_CENTER = BaseBusinessLogic.ConvertToString(dr[FieldSEND_FINANCE_CENTER]);
            this.MODIFIEDSITE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDSITE]);
            this.SE_FINANCE_CENTER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSE_FINANCE_CENTER_CODE]);
            this.MODIFIEDUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDUSERNAME]);
            this.DISPATCH_FINANCE_CENTER = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_FINANCE_CENTER]);
            // Nullable columns go through the nullable converters, so an empty database value can
            // stay null instead of being forced to a number or date.
            this.BL_BALANCE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_BALANCE]);
            this.BL_SIGN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_SIGN]);
            this.ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            this.DISPATCH_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE_CODE]);
            this.DISPATCH_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldDISPATCH_DATE]);
            this.BL_CAL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_CAL]);
            this.SEND_FIRST_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_FIRST_SITE]);
            this.BL_CANCEL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_CANCEL]);
            this.SE_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSE_FEE]);
            this.SI_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSI_SITE_CODE]);
            this.BL_RETURN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN]);
            // SEND_DATE, CreateOn and GOODS_PAYMENT use the non-nullable converters, to match
            // their non-nullable property types. Switching one of these properties to a nullable
            // type also needs the matching nullable converter here.
            this.SEND_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSEND_DATE]);
            this.SEND_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_PROVINCE]);
            this.DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            this.SEND_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE_CODE]);
            this.PUNI_END_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldPUNI_END_DATE]);
            this.CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            this.SIGN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSIGN_SITE]);
            this.DISPATCH_FIRST_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_FIRST_SITE]);
            this.REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            // RECEIVE_CITY and RECEIVE_COUNTY are filled here from the row, even though the
            // constructor gives them no empty default.
            this.RECEIVE_CITY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_CITY]);
            this.RECEIVE_COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_COUNTY]);
            this.CAL_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCAL_DATE]);
            this.DIS_FIRST_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDIS_FIRST_SITE_CODE]);
            this.DIS_FINANCE_CENTER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDIS_FINANCE_CENTER_CODE]);
            this.CREATESITE = BaseBusinessLogic.ConvertToString(dr[FieldCREATESITE]);
            this.SEND_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE]);
            this.DI_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDI_FEE]);
            this.GOODS_PAYMENT = BaseBusinessLogic.ConvertToDecimal(dr[FieldGOODS_PAYMENT]);
            this.BALANCE_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldBALANCE_DATE]);
            this.SE_FIRST_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSE_FIRST_SITE_CODE]);
            // Returns the same instance it filled, not a copy, so the caller can use the result
            // directly as this entity.
            return this;
        }
        #endregion

        #region 字段名
        
        /// <summary>
        /// TableName
        /// </summary>
        public static string TableName = @"DRARELOR_GOODS_PAYMENT";
        
        /// <summary>
        /// BILL_CODE
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
        
        /// <summary>
        /// RECEIVE_PROVINCE
        /// </summary>
        public static string FieldRECEIVE_PROVINCE = "RECEIVE_PROVINCE";
        
        /// <summary>
        /// MODIFYSOURCE
        /// </summary>
        public static string FieldMODIFYSOURCE = "MODIFYSOURCE";
        
        /// <summary>
        /// CREATEUSERNAME
        /// </summary>
        public static string FieldCREATEUSERNAME = "CREATEUSERNAME";
        
        /// <summary>
        /// SEND_FINANCE_CENTER
        /// </summary>
        public static string FieldSEND_FINANCE_CENTER = "SEND_FINANCE_CENTER";
        
        /// <summary>
        /// MODIFIEDSITE
        /// </summary>
        public static string FieldMODIFIEDSITE = "MODIFIEDSITE";
        
        /// <summary>
        /// SE_FINANCE_CENTER_CODE
        /// </summary>
        public static string FieldSE_FINANCE_CENTER_CODE = "SE_FINANCE_CENTER_CODE";
        
        /// <summary>
        /// MODIFIEDUSERNAME
        /// </summary>
        public static string FieldMODIFIEDUSERNAME = "MODIFIEDUSERNAME";
        
        /// <summary>
        /// DISPATCH_FINANCE_CENTER
        /// </summary>
        public static string FieldDISPATCH_FINANCE_CENTER = "DISPATCH_FINANCE_CENTER";
        
        /// <summary>
        /// BL_BALANCE
        /// </summary>
        public static string FieldBL_BALANCE = "BL_BALANCE";
        
        /// <summary>
        /// BL_SIGN
        /// </summary>
        public static string FieldBL_SIGN = "BL_SIGN";
        
        /// <summary>
        /// ModifiedOn
        /// </summary>
        public static string FieldModifiedOn = "ModifiedOn";
        
        /// <summary>
        /// DISPATCH_SITE_CODE
        /// </summary>
        public static string FieldDISPATCH_SITE_CODE = "DISPATCH_SITE_CODE";
        
        /// <summary>
        /// RECEIVE_CITY
        /// </summary>
        public static string FieldRECEIVE_CITY = "RECEIVE_CITY";
        
        /// <summary>
        /// RECEIVE_COUNTY
        /// </summary>
        public static string FieldRECEIVE_COUNTY = "RECEIVE_COUNTY";
        
        /// <summary>
        /// DISPATCH_DATE
        /// </summary>
        public static string FieldDISPATCH_DATE = "DISPATCH_DATE";
        
        /// <summary>
        /// BL_CAL
        /// </summary>
        public static string FieldBL_CAL = "BL_CAL";
        
        /// <summary>
        /// SEND_FIRST_SITE
        /// </summary>
        public static string FieldSEND_FIRST_SITE = "SEND_FIRST_SITE";
        
        /// <summary>
        /// BL_CANCEL
        /// </summary>
        public static string FieldBL_CANCEL = "BL_CANCEL";
        
        /// <summary>
        /// SE_FEE
        /// </summary>
        public static string FieldSE_FEE = "SE_FEE";
        
        /// <summary>
        /// SI_SITE_CODE
        /// </summary>
        public static string FieldSI_SITE_CODE = "SI_SITE_CODE";
        
        /// <summary>
        /// BL_RETURN
        /// </summary>
        public static string FieldBL_RETURN = "BL_RETURN";
        
        /// <summary>
        /// SEND_DATE
        /// </summary>
        public static string FieldSEND_DATE = "SEND_DATE";
        
        /// <summary>
        /// SEND_PROVINCE
        /// </summary>
        public static string FieldSEND_PROVINCE = "SEND_PROVINCE";
        
        /// <summary>
        /// DISPATCH_SITE
        /// </summary>
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
        
        /// <summary>
        /// SEND_SITE_CODE
        /// </summary>
        public static string FieldSEND_SITE_CODE = "SEND_SITE_CODE";
        
        /// <summary>
        /// PUNI_END_DATE
        /// </summary>
        public static string FieldPUNI_END_DATE = "PUNI_END_DATE";
        
        /// <summary>
        /// CreateOn
        /// </summary>
        public static string FieldCreateOn = "CreateOn";
        
        /// <summary>
        /// SIGN_SITE
        /// </summary>
        public static string FieldSIGN_SITE = "SIGN_SITE";
        
        /// <summary>
        /// DISPATCH_FIRST_SITE
        /// </summary>
        public static string FieldDISPATCH_FIRST_SITE = "DISPATCH_FIRST_SITE";
        
        /// <summary>
        /// REMARK
        /// </summary>
        public static string FieldREMARK = "REMARK";
        
        /// <summary>
        /// CAL_DATE
        /// </summary>
        public static string FieldCAL_DATE = "CAL_DATE";
        
        /// <summary>
        /// DIS_FIRST_SITE_CODE
        /// </summary>
        public static string FieldDIS_FIRST_SITE_CODE = "DIS_FIRST_SITE_CODE";
        
        /// <summary>
        /// DIS_FINANCE_CENTER_CODE
        /// </summary>
        public static string FieldDIS_FINANCE_CENTER_CODE = "DIS_FINANCE_CENTER_CODE";
        
        /// <summary>
        /// CREATESITE
        /// </summary>
        public static string FieldCREATESITE = "CREATESITE";
        
        /// <summary>
        /// SEND_SITE
        /// </summary>
        public static string FieldSEND_SITE = "SEND_SITE";
        
        /// <summary>
        /// DI_FEE
        /// </summary>
        public static string FieldDI_FEE = "DI_FEE";
        
        /// <summary>
        /// GOODS_PAYMENT
        /// </summary>
        public static string FieldGOODS_PAYMENT = "GOODS_PAYMENT";
        
        /// <summary>
        /// BALANCE_DATE
        /// </summary>
        public static string FieldBALANCE_DATE = "BALANCE_DATE";
        
        /// <summary>
        /// SE_FIRST_SITE_CODE
        /// </summary>
        public static string FieldSE_FIRST_SITE_CODE = "SE_FIRST_SITE_CODE";
        #endregion
    }
}
