/*
 * Extends the waybill entity with a message sub-entity and two upload fields, and overrides
 * GetFrom to fill an instance from one data row. GetFrom first calls GetFromExpand, then copies
 * each base column into its property through a BaseBusinessLogic converter that matches the
 * property's type. Last, it builds the message sub-entity from three message columns when the row
 * has all three. The method writes into the current instance and returns that same object rather
 * than a new one. The upload state and upload time are plain stored properties that GetFrom does
 * not read from the row.
 */
using System;
using System.Xml.Serialization;
using DotNet.Model;
using DRARELOR.WayBill.Model;


namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 运单（只要是快递发货、签收就能产生记录）实体类扩展字段
    /// </summary>
    public class DRARELOR_BILLEntityExtend : DRARELOR_BILLEntity
    {
        #region 扩展字段
        /// <summary>
        /// 运单消息
        /// </summary>
        public DRARELOR_BILL_MESSAGEEntity DrarelorBillMessage { get; set; }

        #region 上传状态 扩展 UploadState
        /// <summary>
        /// Column name for UploadState, in the same Field-prefixed form the base class uses for the
        /// column constants that GetFrom indexes rows with. GetFrom in this class never looks this
        /// column up, so the property gets its value only when code assigns it.
        /// </summary>
        public static string FieldUPLOADSTATE = "UPLOADSTATE";
        private string _uploadstate;
        /// <summary>
        /// Plain get and set over _uploadstate with no checks, so null or empty strings are stored
        /// exactly as given.
        /// </summary>
        public string UploadState
        {
            get { return _uploadstate; }
            set { _uploadstate = value; }
        }
        #endregion

        #region 上传时间 扩展 UploadDate
        /// <summary>
        /// Column name for UploadDate, following the same pattern as FieldUPLOADSTATE. GetFrom does
        /// not read it either.
        /// </summary>
        public static string FieldUPLOADDATE = "UPLOADDATE";
        private DateTime _uploaddate;
        /// <summary>
        /// The backing field is a non-nullable DateTime, so it holds DateTime.MinValue until
        /// something assigns it. A value that was never set therefore cannot be told apart from a
        /// real MinValue.
        /// </summary>
        public DateTime UploadDate
        {
            get { return _uploaddate; }
            set {_uploaddate=value;}
        }
        #endregion
        #endregion 扩展字段
        #region DataRow转换实体
        /// <summary>
        /// 将DataRow转换为实体
        /// </summary>
        /// <param name="dr">DataRow数据行</param>
        /// <returns>实体</returns>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before any column below is read. Any property it sets that is
            // also assigned in this method ends up with the value read here, because the later
            // assignment wins.
            this.GetFromExpand(dr);
            // Each field is read by the column name constant from DRARELOR_BILLEntity, so the row
            // must carry every one of these columns; only the message columns below are optional.
            this.DISP_MAN_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldDISP_MAN_CODE]);
            this.RECEIVEGUID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVEGUID]);
            // ISCOD is the only field converted with ConvertToInt32. Every other numeric column in
            // this method goes through a decimal converter, so the property types differ, and a
            // change to either the property or the converter has to be matched by the other.
            this.ISCOD = DotNet.Utilities.BaseBusinessLogic.ConvertToInt32(dr[DRARELOR_BILLEntity.FieldISCOD]);
            this.SEND_SITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_SITE]);
            this.RECEIVE_CITY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_CITY]);
            // Plain converters such as ConvertToDecimal feed properties that always hold a value.
            // The Nullable variants, as for ORDER_TYPE on the next line, feed nullable properties.
            // Each field's converter must match its property's declared type, or the assignment
            // will not compile.
            this.RECEIVE_PROVI_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldRECEIVE_PROVI_ID]);
            this.ORDER_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldORDER_TYPE]);
            this.SENDGUID = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSENDGUID]);
            this.BL_MECHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_MECHAT]);
            this.DISPATCH_SITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldDISPATCH_SITE]);
            this.MODIFIEDSITEID = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldMODIFIEDSITEID]);
            this.MODIFIEDSITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldMODIFIEDSITE]);
            this.MODIFIEDUSERNAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldMODIFIEDUSERNAME]);
            this.MODIFIEDUSERNAMEID = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldMODIFIEDUSERNAMEID]);
            this.MODIFYSOURCE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldMODIFYSOURCE]);
            // ModifiedOn is a nullable date and can be left without a value, whereas CreateOn on
            // the next line is a plain DateTime and always holds whatever ConvertToDateTime
            // returns.
            this.ModifiedOn = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[DRARELOR_BILLEntity.FieldModifiedOn]);
            this.CreateOn = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[DRARELOR_BILLEntity.FieldCreateOn]);
            this.CREATESITEID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldCREATESITEID]);
            this.CREATESITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldCREATESITE]);
            this.CREATEUSERNAMEID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldCREATEUSERNAMEID]);
            this.CREATEUSERNAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldCREATEUSERNAME]);
            this.CLASS_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldCLASS_TYPE]);
            this.BILL_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldBILL_CODE]);
            this.SEND_COUNTY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_COUNTY]);
            this.RECEIVE_COUNTY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_COUNTY]);
            this.BL_EMAIL = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_EMAIL]);
            this.BL_MESSAGE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_MESSAGE]);
            this.BL_QQ = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_QQ]);
            this.BL_STORE_PRICE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_STORE_PRICE]);
            this.STORE_PRICE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldSTORE_PRICE]);
            this.SEND_SITE_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldSEND_SITE_ID]);
            this.SEND_CITY_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldSEND_CITY_ID]);
            this.RECEIVE_COU_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldRECEIVE_COU_ID]);
            this.RECEIVE_CITY_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldRECEIVE_CITY_ID]);
            this.RETURN_BILL_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRETURN_BILL_CODE]);
            this.BL_RETU_BILL_SIGN = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_RETU_BILL_SIGN]);
            this.BL_SIGN = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_SIGN]);
            this.SEND_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_MAN]);
            this.SEND_PHONE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_PHONE]);
            this.SEND_ADDRESS = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_ADDRESS]);
            this.SEND_CITY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_CITY]);
            // SEND_DATE uses the non-nullable date converter, like CreateOn, so a waybill always
            // carries a send date value after loading.
            this.SEND_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[DRARELOR_BILLEntity.FieldSEND_DATE]);
            this.RECEIVE_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_MAN]);
            this.RECEIVE_PHONE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_PHONE]);
            this.RECEIVE_ADDRESS = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_ADDRESS]);
            this.GOODS_NAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldGOODS_NAME]);
            this.SEND_PROVINCE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_PROVINCE]);
            this.SEND_COU_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldSEND_COU_ID]);
            this.REMARK = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldREMARK]);
            // SIGN_DATE and DISPATCH_DATE, on the next line, are nullable, unlike SEND_DATE. A
            // waybill that has not yet been signed or dispatched can therefore keep these without
            // a value.
            this.SIGN_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[DRARELOR_BILLEntity.FieldSIGN_DATE]);
            this.DISPATCH_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[DRARELOR_BILLEntity.FieldDISPATCH_DATE]);
            this.LOAD_DEPARTURE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldLOAD_DEPARTURE]);
            this.FEE_WEIGHT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldFEE_WEIGHT]);
            this.DISP_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldDISP_MAN]);
            this.PAYMENT_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldPAYMENT_TYPE]);
            this.TRAN_FEE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldTRAN_FEE]);
            this.DISPATCH_SITE_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldDISPATCH_SITE_ID]);
            this.SEND_PROVI_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldSEND_PROVI_ID]);
            this.INER_NUM = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldINER_NUM]);
            this.CUSTOMER = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldCUSTOMER]);
            this.TAKE_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldTAKE_MAN]);
            this.TAKE_MAN_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldTAKE_MAN_CODE]);
            this.RECEIVE_PROVINCE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE]);
            this.GOODS_PAYMENT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldGOODS_PAYMENT]);
            this.LOAD_DESTINATION = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldLOAD_DESTINATION]);
            this.TOPAYMENT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldTOPAYMENT]);
            this.BL_BACK = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_BACK]);
            this.BL_RETURN_BILL = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_RETURN_BILL]);
            // All three message columns must be present before any of them is read. For example, a
            // row with SEND_SIGN_TYPE and DISP_RECEIVE_TYPE but without DISP_DISPA_TYPE takes the
            // else branch, so neither of the two columns that are present gets copied.
            if (dr.ContainsColumn(DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE)
                && dr.ContainsColumn(DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE)
                && dr.ContainsColumn(DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE))
            {
                // Each message value goes through ConvertToNullableDecimal, so the three type
                // properties are nullable decimals. No other property of the message entity is
                // assigned here.
                this.DrarelorBillMessage = new DRARELOR_BILL_MESSAGEEntity()
                {
                    SEND_SIGN_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE]),
                    DISP_RECEIVE_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE]),
                    DISP_DISPA_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE]),
                };
            }
            else
            {
                // When the message columns are absent, an empty message entity is still assigned,
                // so after GetFrom the DrarelorBillMessage property is never null and callers need
                // not test it, though its fields stay unset.
                this.DrarelorBillMessage = new DRARELOR_BILL_MESSAGEEntity();
            }
            // Returns the instance that was just filled, typed as BaseEntity. The caller holds the
            // same object it called GetFrom on and can cast it back to DRARELOR_BILLEntityExtend
            // to reach the message and upload fields.
            return this;
        }

        #endregion


    }
}
