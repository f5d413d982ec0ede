/*
 * Represents one row of the waybill table as a serializable entity that extends BaseEntity. Each
 * column has a public property and a static string holding its column name. GetFrom reads a row by
 * looking up each cell by that name and converting it with the BaseBusinessLogic helper that
 * matches the property's type. The constructor sets the string properties to empty, so an entity
 * built in code but never filled has no null text in them. GetFrom calls GetFromExpand, then
 * assigns every mapped property, and returns the same instance.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// DRARELOR_BILLEntity:实体类
    /// </summary>

    [Serializable]
    public class DRARELOR_BILLEntity : BaseEntity
    {
        /// <summary>
        /// TableName names the table these columns belong to. It is a static field rather than a
        /// constant, so it is shared by all instances and an assignment to it changes it for every
        /// instance.
        /// </summary>
        public static string TableName = "DRARELOR_BILL";		//* 表名

        #region 属性 Properties
        /// <summary>
        /// The properties follow no fixed order. Each property's C# type decides which converter
        /// GetFrom uses for it: string, decimal, decimal?, DateTime, DateTime? or int.
        /// </summary>
        public string BILL_CODE { get; set; }
        /// <summary>
        /// ISCOD is the only int property. GetFrom fills it with ConvertToInt32 from the column
        /// named by FieldISCOD.
        /// </summary>
        public int ISCOD { get; set; }
        /// <summary>
        /// Non-nullable decimals such as SEND_SITE_ID are read with ConvertToDecimal in GetFrom,
        /// and their type cannot hold null. If an empty cell must be kept apart from a value, the
        /// property type and its converter call in GetFrom have to change together.
        /// </summary>
        public decimal SEND_SITE_ID { get; set; }
        public string RECEIVE_PROVINCE { get; set; }
        public decimal RECEIVE_PROVI_ID { get; set; }
        public string MODIFYSOURCE { get; set; }
        public string MODIFIEDSITE { get; set; }
        public string PAYMENT_TYPE { get; set; }
        /// <summary>
        /// Nullable decimals such as FEE_WEIGHT can carry no value as well as zero. On a new entity
        /// they start as null, and GetFrom reads them with ConvertToNullableDecimal.
        /// </summary>
        public decimal? FEE_WEIGHT { get; set; }
        public decimal? BL_SIGN { get; set; }
        public string LOAD_DEPARTURE { get; set; }
        /// <summary>
        /// ModifiedOn, DISPATCH_DATE and SIGN_DATE are nullable and start as null. SEND_DATE and
        /// CreateOn are plain DateTime, so they start at DateTime.MinValue until they are set or
        /// loaded.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
        public DateTime? DISPATCH_DATE { get; set; }
        public decimal? BL_MECHAT { get; set; }
        public decimal RECEIVE_COU_ID { get; set; }
        public string RECEIVE_PHONE { get; set; }
        public decimal? BL_STORE_PRICE { get; set; }
        public string SEND_PROVINCE { get; set; }
        public string GOODS_NAME { get; set; }
        public string RECEIVE_COUNTY { get; set; }
        public decimal SEND_PROVI_ID { get; set; }
        public string TAKE_MAN { get; set; }
        public decimal SEND_COU_ID { get; set; }
        public decimal CREATEUSERNAMEID { get; set; }
        public string CLASS_TYPE { get; set; }
        public decimal CREATESITEID { get; set; }
        public string RECEIVE_CITY { get; set; }
        public string LOAD_DESTINATION { get; set; }
        public string SEND_COUNTY { get; set; }
        public DateTime? SIGN_DATE { get; set; }
        public string RECEIVE_MAN { get; set; }
        public decimal? MODIFIEDSITEID { get; set; }
        public decimal? DISPATCH_SITE_ID { get; set; }
        public string CREATEUSERNAME { get; set; }
        public decimal? TOPAYMENT { get; set; }
        public string MODIFIEDUSERNAME { get; set; }
        public string DISP_MAN_CODE { get; set; }
        public string SEND_MAN { get; set; }
        public decimal? BL_EMAIL { get; set; }
        public string RECEIVE_ADDRESS { get; set; }
        public string TAKE_MAN_CODE { get; set; }
        public string DISP_MAN { get; set; }
        public decimal? MODIFIEDUSERNAMEID { get; set; }
        public decimal? STORE_PRICE { get; set; }
        public DateTime SEND_DATE { get; set; }
        public string RETURN_BILL_CODE { get; set; }
        public decimal? TRAN_FEE { get; set; }
        public string DISPATCH_SITE { get; set; }
        public decimal? BL_BACK { get; set; }
        public string SEND_PHONE { get; set; }
        public string SEND_CITY { get; set; }
        public decimal? BL_RETU_BILL_SIGN { get; set; }
        public decimal SEND_CITY_ID { get; set; }
        public DateTime CreateOn { get; set; }
        public decimal? BL_MESSAGE { get; set; }
        public decimal RECEIVE_CITY_ID { get; set; }
        public string REMARK { get; set; }
        public string CREATESITE { get; set; }
        public decimal? BL_RETURN_BILL { get; set; }
        public string SEND_SITE { get; set; }
        public decimal? BL_QQ { get; set; }
        public string SEND_ADDRESS { get; set; }
        public decimal? GOODS_PAYMENT { get; set; }
        public decimal? INER_NUM { get; set; }
        public string CUSTOMER { get; set; }
        public decimal? ORDER_TYPE { get; set; }
        /// <summary>
        /// SEND_GUID and RECEIVE_GUID are plain strings, so no GUID format is checked when they are
        /// set or loaded.
        /// </summary>
        public string SEND_GUID { get; set; }
        public string RECEIVE_GUID { get; set; }
        /// <summary>
        /// UserInfo_Code has no Field name string, is not set in the constructor and is not read in
        /// GetFrom. On a new or loaded entity it is therefore null unless GetFromExpand or a caller
        /// assigns it.
        /// </summary>
        public string UserInfo_Code { get; set; }

        #endregion

        /// <summary>
        /// Sets every string property except UserInfo_Code to string.Empty, so code reading a new
        /// entity's text can call string members without a null check. Numeric and date properties
        /// keep their type defaults: 0 for decimal and int, null for the nullable types, and
        /// DateTime.MinValue for DateTime.
        /// </summary>
        public DRARELOR_BILLEntity()
        {
            BILL_CODE = string.Empty;
            RECEIVE_PROVINCE = string.Empty;
            MODIFYSOURCE = string.Empty;
            MODIFIEDSITE = string.Empty;
            PAYMENT_TYPE = string.Empty;
            LOAD_DEPARTURE = string.Empty;
            RECEIVE_PHONE = string.Empty;
            SEND_PROVINCE = string.Empty;
            GOODS_NAME = string.Empty;
            RECEIVE_COUNTY = string.Empty;
            TAKE_MAN = string.Empty;
            CLASS_TYPE = string.Empty;
            RECEIVE_CITY = string.Empty;
            LOAD_DESTINATION = string.Empty;
            SEND_COUNTY = string.Empty;
            RECEIVE_MAN = string.Empty;
            CREATEUSERNAME = string.Empty;
            MODIFIEDUSERNAME = string.Empty;
            DISP_MAN_CODE = string.Empty;
            SEND_MAN = string.Empty;
            RECEIVE_ADDRESS = string.Empty;
            TAKE_MAN_CODE = string.Empty;
            DISP_MAN = string.Empty;
            RETURN_BILL_CODE = string.Empty;
            DISPATCH_SITE = string.Empty;
            SEND_PHONE = string.Empty;
            SEND_CITY = string.Empty;
            REMARK = string.Empty;
            CREATESITE = string.Empty;
            SEND_SITE = string.Empty;
            SEND_ADDRESS = string.Empty;
            CUSTOMER = string.Empty;
            SEND_GUID = string.Empty;
            RECEIVE_GUID = string.Empty;
        }

        /// <summary>
        /// Each Field string is the exact text GetFrom uses to index the row for one property, so
        /// it must match that column's name in the row. Renaming a column means changing only this
        /// string, because every read in GetFrom goes through it.
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
        public static string FieldSEND_SITE_ID = "SEND_SITE_ID";
        public static string FieldRECEIVE_PROVINCE = "RECEIVE_PROVINCE";
        public static string FieldRECEIVE_PROVI_ID = "RECEIVE_PROVI_ID";
        public static string FieldMODIFYSOURCE = "MODIFYSOURCE";
        public static string FieldMODIFIEDSITE = "MODIFIEDSITE";
        public static string FieldPAYMENT_TYPE = "PAYMENT_TYPE";
        public static string FieldFEE_WEIGHT = "FEE_WEIGHT";
        public static string FieldBL_SIGN = "BL_SIGN";
        public static string FieldLOAD_DEPARTURE = "LOAD_DEPARTURE";
        public static string FieldModifiedOn = "ModifiedOn";
        public static string FieldDISPATCH_DATE = "DISPATCH_DATE";
        public static string FieldBL_MECHAT = "BL_MECHAT";
        public static string FieldRECEIVE_COU_ID = "RECEIVE_COU_ID";
        public static string FieldRECEIVE_PHONE = "RECEIVE_PHONE";
        public static string FieldBL_STORE_PRICE = "BL_STORE_PRICE";
        public static string FieldSEND_PROVINCE = "SEND_PROVINCE";
        public static string FieldGOODS_NAME = "GOODS_NAME";
        public static string FieldRECEIVE_COUNTY = "RECEIVE_COUNTY";
        public static string FieldSEND_PROVI_ID = "SEND_PROVI_ID";
        public static string FieldTAKE_MAN = "TAKE_MAN";
        public static string FieldSEND_COU_ID = "SEND_COU_ID";
        public static string FieldCREATEUSERNAMEID = "CREATEUSERNAMEID";
        public static string FieldCLASS_TYPE = "CLASS_TYPE";
        public static string FieldCREATESITEID = "CREATESITEID";
        public static string FieldRECEIVE_CITY = "RECEIVE_CITY";
        public static string FieldLOAD_DESTINATION = "LOAD_DESTINATION";
        public static string FieldSEND_COUNTY = "SEND_COUNTY";
        public static string FieldSIGN_DATE = "SIGN_DATE";
        public static string FieldRECEIVE_MAN = "RECEIVE_MAN";
        public static string FieldMODIFIEDSITEID = "MODIFIEDSITEID";
        public static string FieldDISPATCH_SITE_ID = "DISPATCH_SITE_ID";
        public static string FieldCREATEUSERNAME = "CREATEUSERNAME";
        public static string FieldTOPAYMENT = "TOPAYMENT";
        public static string FieldMODIFIEDUSERNAME = "MODIFIEDUSERNAME";
        public static string FieldDISP_MAN_CODE = "DISP_MAN_CODE";
        public static string FieldSEND_MAN = "SEND_MAN";
        public static string FieldBL_EMAIL = "BL_EMAIL";
        public static string FieldRECEIVE_ADDRESS = "RECEIVE_ADDRESS";
        public static string FieldTAKE_MAN_CODE = "TAKE_MAN_CODE";
        public static string FieldDISP_MAN = "DISP_MAN";
        public static string FieldMODIFIEDUSERNAMEID = "MODIFIEDUSERNAMEID";
        public static string FieldSTORE_PRICE = "STORE_PRICE";
        public static string FieldSEND_DATE = "SEND_DATE";
        public static string FieldRETURN_BILL_CODE = "RETURN_BILL_CODE";
        public static string FieldTRAN_FEE = "TRAN_FEE";
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
        public static string FieldBL_BACK = "BL_BACK";
        public static string FieldSEND_PHONE = "SEND_PHONE";
        public static string FieldSEND_CITY = "SEND_CITY";
        public static string FieldBL_RETU_BILL_SIGN = "BL_RETU_BILL_SIGN";
        public static string FieldSEND_CITY_ID = "SEND_CITY_ID";
        public static string FieldCreateOn = "CreateOn";
        public static string FieldBL_MESSAGE = "BL_MESSAGE";
        public static string FieldRECEIVE_CITY_ID = "RECEIVE_CITY_ID";
        public static string FieldREMARK = "REMARK";
        public static string FieldCREATESITE = "CREATESITE";
        public static string FieldBL_RETURN_BILL = "BL_RETURN_BILL";
        public static string FieldSEND_SITE = "SEND_SITE";
        public static string FieldBL_QQ = "BL_QQ";
        public static string FieldSEND_ADDRESS = "SEND_ADDRESS";
        public static string FieldGOODS_PAYMENT = "GOODS_PAYMENT";
        public static string FieldINER_NUM = "INER_NUM";
        public static string FieldCUSTOMER = "CUSTOMER";
        /// <summary>
        /// FieldISCOD and FieldORDER_TYPE sit at the end of the list, but GetFrom reads them with
        /// the rest. The order of these strings has no effect on loading.
        /// </summary>
        public static string FieldISCOD = "ISCOD";
        public static string FieldORDER_TYPE = "ORDER_TYPE";
        /// <summary>
        /// The constant names FieldSENDGUID and FieldRECEIVEGUID drop the underscore, but their
        /// values keep it. They are the names GetFrom uses to fill SEND_GUID and RECEIVE_GUID.
        /// </summary>
        public static string FieldSENDGUID = "SEND_GUID";
        public static string FieldRECEIVEGUID = "RECEIVE_GUID";


        #region 从一个形成的DataRow中提取对象中的数据内容
        /// <summary>
        /// Overrides the BaseEntity hook to copy one row into this instance. Each line looks up a
        /// cell by its Field name string and converts it with the helper matching the property
        /// type. The method then returns this same instance, so a caller can use the filled entity
        /// in one expression.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before the mapped columns are read, so the lines below overwrite
            // any of these properties it sets. Only properties the list does not assign, such as
            // UserInfo_Code, keep what it puts there.
            GetFromExpand(dr);
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            SEND_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_SITE_ID]);
            RECEIVE_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PROVINCE]);
            RECEIVE_PROVI_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECEIVE_PROVI_ID]);
            MODIFYSOURCE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFYSOURCE]);
            MODIFIEDSITE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDSITE]);
            PAYMENT_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldPAYMENT_TYPE]);
            // Nullable columns go through the Nullable converters, which keeps each converter in
            // step with its decimal? or DateTime? property type. Non-nullable columns go through
            // ConvertToDecimal, ConvertToDateTime or ConvertToInt32 instead.
            FEE_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFEE_WEIGHT]);
            BL_SIGN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_SIGN]);
            LOAD_DEPARTURE = BaseBusinessLogic.ConvertToString(dr[FieldLOAD_DEPARTURE]);
            ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            DISPATCH_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldDISPATCH_DATE]);
            BL_MECHAT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_MECHAT]);
            RECEIVE_COU_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECEIVE_COU_ID]);
            RECEIVE_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PHONE]);
            BL_STORE_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_STORE_PRICE]);
            SEND_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_PROVINCE]);
            GOODS_NAME = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_NAME]);
            RECEIVE_COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_COUNTY]);
            SEND_PROVI_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_PROVI_ID]);
            TAKE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldTAKE_MAN]);
            SEND_COU_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_COU_ID]);
            CREATEUSERNAMEID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCREATEUSERNAMEID]);
            CLASS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_TYPE]);
            CREATESITEID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCREATESITEID]);
            RECEIVE_CITY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_CITY]);
            LOAD_DESTINATION = BaseBusinessLogic.ConvertToString(dr[FieldLOAD_DESTINATION]);
            SEND_COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldSEND_COUNTY]);
            SIGN_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSIGN_DATE]);
            RECEIVE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_MAN]);
            MODIFIEDSITEID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMODIFIEDSITEID]);
            DISPATCH_SITE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_SITE_ID]);
            CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
            TOPAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOPAYMENT]);
            MODIFIEDUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDUSERNAME]);
            DISP_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISP_MAN_CODE]);
            SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSEND_MAN]);
            BL_EMAIL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_EMAIL]);
            RECEIVE_ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_ADDRESS]);
            TAKE_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTAKE_MAN_CODE]);
            DISP_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISP_MAN]);
            MODIFIEDUSERNAMEID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMODIFIEDUSERNAMEID]);
            STORE_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSTORE_PRICE]);
            // SEND_DATE and CreateOn are the two dates read with ConvertToDateTime. Their type is
            // DateTime, so after loading they always hold a date value, never null.
            SEND_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSEND_DATE]);
            RETURN_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRETURN_BILL_CODE]);
            TRAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTRAN_FEE]);
            DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            BL_BACK = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_BACK]);
            SEND_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_PHONE]);
            SEND_CITY = BaseBusinessLogic.ConvertToString(dr[FieldSEND_CITY]);
            BL_RETU_BILL_SIGN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETU_BILL_SIGN]);
            SEND_CITY_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_CITY_ID]);
            CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            BL_MESSAGE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_MESSAGE]);
            RECEIVE_CITY_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECEIVE_CITY_ID]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            CREATESITE = BaseBusinessLogic.ConvertToString(dr[FieldCREATESITE]);
            BL_RETURN_BILL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL]);
            SEND_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE]);
            BL_QQ = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_QQ]);
            SEND_ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldSEND_ADDRESS]);
            GOODS_PAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldGOODS_PAYMENT]);
            CUSTOMER = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER]);
            INER_NUM = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldINER_NUM]);
            // ISCOD is read with ConvertToInt32 to match its int type. The BL_ columns, by
            // contrast, are decimal? and are read with the nullable decimal converter.
            ISCOD = BaseBusinessLogic.ConvertToInt32(dr[FieldISCOD]);
            ORDER_TYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldORDER_TYPE]);
            SEND_GUID = BaseBusinessLogic.ConvertToString(dr[FieldSENDGUID]);
            RECEIVE_GUID = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVEGUID]);
            // Returning this gives the caller the same instance it called, typed as BaseEntity. A
            // caller that needs DRARELOR_BILLEntity members from the result has to cast it.
            return this;
        }
        #endregion
    }
}
