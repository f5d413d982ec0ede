/*
 * Fills a waybill record from one IDataRow and carries three values beyond those of the base
 * entity: a message-settings entity, an upload status and an upload time. GetFrom first calls
 * GetFromExpand, then assigns each base property by passing the matching column through a
 * BaseBusinessLogic converter. Next it builds DrarelorBillMessage from three optional columns and
 * returns the same instance. Because the steps run in that order, the direct assignments overwrite
 * any value that GetFromExpand sets on the same properties.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// Inherits every column property and Field name constant of DRARELOR_BILLEntity and overrides
    /// only the row-reading step. The upload status and time are plain properties with backing
    /// fields, and GetFrom does not assign them.
    /// </summary>
    public partial class DRARELOR_BILLEntityExtend : DRARELOR_BILLEntity
    {
        /// <summary>
        /// 运单业务扩展属性
        /// </summary>
        DRARELOR_BILL_MESSAGEEntity _DrarelorBillMessage;
        /// <summary>
        /// After GetFrom this property always refers to an entity, because both branches of the
        /// column check assign a new instance. The entity may be empty when the row lacked the
        /// message columns.
        /// </summary>
        public DRARELOR_BILL_MESSAGEEntity DrarelorBillMessage
        {
            get { return _DrarelorBillMessage; }
            set { _DrarelorBillMessage = value; }
        }

        /// <summary>
        /// 上传云客服状态
        /// </summary>
        string _UploadState;
        public string UploadState
        {
            get { return _UploadState; }
            set { _UploadState = value; }
        }

        /// <summary>
        /// 上传云客服时间
        /// </summary>
        DateTime _UploadDate;
        /// <summary>
        /// DateTime is a value type, so until something assigns it this holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime UploadDate
        {
            get { return _UploadDate; }
            set { _UploadDate = value; }
        }

        /// <summary>
        /// 实体类型
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Runs before every assignment below. If it sets any of these same properties, the
            // later lines replace those values. If it needs values set in this method, it must be
            // moved below them.
            GetFromExpand(dr);

            // The area, creator-site and sending-site IDs go through the non-nullable
            // ConvertToDecimal. Later groups use the Nullable converters. If a property is
            // switched from one kind to the other, its declared type in the base entity has to
            // change with it.
            SEND_PROVI_ID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldSEND_PROVI_ID]);
            SEND_COU_ID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldSEND_COU_ID]);
            SEND_CITY_ID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldSEND_CITY_ID]);
            RECEIVE_PROVI_ID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldRECEIVE_PROVI_ID]);
            RECEIVE_CITY_ID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldRECEIVE_CITY_ID]);
            RECEIVE_COU_ID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldRECEIVE_COU_ID]);

            CREATEUSERNAMEID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldCREATEUSERNAMEID]);
            CREATESITEID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldCREATESITEID]);
            CREATESITE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldCREATESITE]);

            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldBILL_CODE]);
            CLASS_TYPE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldCLASS_TYPE]);
            CUSTOMER = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldCUSTOMER]);

            SEND_PROVINCE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_PROVINCE]);
            SEND_CITY = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_CITY]);
            SEND_COUNTY = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_COUNTY]);
            RECEIVE_PROVINCE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE]);
            RECEIVE_CITY = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_CITY]);
            RECEIVE_COUNTY = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_COUNTY]);

            PAYMENT_TYPE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldPAYMENT_TYPE]);
            // ORDER_TYPE and GOODS_PAYMENT use the nullable converter. PAYMENT_TYPE and GOODS_NAME
            // beside them are read as strings.
            ORDER_TYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldORDER_TYPE]);
            GOODS_PAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldGOODS_PAYMENT]);
            GOODS_NAME = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldGOODS_NAME]);
            // ISCOD is the only column in the method converted to Int32.
            ISCOD = BaseBusinessLogic.ConvertToInt32(dr[DRARELOR_BILLEntity.FieldISCOD]);

            SEND_MAN = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_MAN]);
            SEND_PHONE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_PHONE]);
            SEND_ADDRESS = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_ADDRESS]);
            SEND_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_BILLEntity.FieldSEND_SITE_ID]);
            SEND_SITE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSEND_SITE]);

            RECEIVE_MAN = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_MAN]);
            RECEIVE_PHONE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_PHONE]);
            RECEIVE_ADDRESS = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVE_ADDRESS]);

            DISP_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldDISP_MAN_CODE]);
            DISP_MAN = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldDISP_MAN]);
            // The dispatch site ID and date use nullable converters. The sending site ID above
            // uses the non-nullable one.
            DISPATCH_SITE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldDISPATCH_SITE_ID]);
            DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldDISPATCH_SITE]);
            DISPATCH_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[DRARELOR_BILLEntity.FieldDISPATCH_DATE]);
            LOAD_DEPARTURE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldLOAD_DEPARTURE]);
            LOAD_DESTINATION = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldLOAD_DESTINATION]);

            TAKE_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldTAKE_MAN_CODE]);
            TAKE_MAN = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldTAKE_MAN]);

            // Every fee and BL_ column from here to BL_MECHAT is converted as a nullable decimal,
            // each with the same converter call.
            TRAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldTRAN_FEE]);
            FEE_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldFEE_WEIGHT]);
            STORE_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldSTORE_PRICE]);
            BL_STORE_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_STORE_PRICE]);
            BL_BACK = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_BACK]);
            BL_QQ = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_QQ]);
            BL_SIGN = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_SIGN]);
            BL_RETURN_BILL = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_RETURN_BILL]);
            BL_RETU_BILL_SIGN = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_RETU_BILL_SIGN]);

            BL_MESSAGE = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_MESSAGE]);
            BL_EMAIL = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_EMAIL]);
            BL_MECHAT = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldBL_MECHAT]);
            // The modifier ID, site ID and ModifiedOn are nullable. The creator's ID and CreateOn
            // are read with non-nullable converters.
            MODIFIEDUSERNAMEID = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldMODIFIEDUSERNAMEID]);
            MODIFIEDUSERNAME = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldMODIFIEDUSERNAME]);
            MODIFIEDSITEID = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldMODIFIEDSITEID]);
            MODIFIEDSITE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldMODIFIEDSITE]);
            ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[DRARELOR_BILLEntity.FieldModifiedOn]);

            MODIFYSOURCE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldMODIFYSOURCE]);
            RETURN_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRETURN_BILL_CODE]);
            // INER_NUM and TOPAYMENT next to it are nullable.
            INER_NUM = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldINER_NUM]);
            TOPAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILLEntity.FieldTOPAYMENT]);
            // SIGN_DATE is read as a nullable DateTime. SEND_DATE and CreateOn below use
            // ConvertToDateTime, so their properties receive non-nullable values.
            SIGN_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[DRARELOR_BILLEntity.FieldSIGN_DATE]);
            SEND_DATE = BaseBusinessLogic.ConvertToDateTime(dr[DRARELOR_BILLEntity.FieldSEND_DATE]);
            CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[DRARELOR_BILLEntity.FieldCreateOn]);
            CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldCREATEUSERNAME]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldREMARK]);

            // The property names carry an underscore that the Field constants lack (FieldSENDGUID,
            // FieldRECEIVEGUID), so a search by one spelling will miss the other.
            SEND_GUID = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldSENDGUID]);
            RECEIVE_GUID = BaseBusinessLogic.ConvertToString(dr[DRARELOR_BILLEntity.FieldRECEIVEGUID]);

            // All three message columns must be present before any of them is read. Take a query
            // that selects SEND_SIGN_TYPE and DISP_RECEIVE_TYPE but not DISP_DISPA_TYPE. That row
            // fails this test, so none of the three values is copied and the else branch applies.
            // The columns above are indexed without any such check.
            if (dr.ContainsColumn(DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE) 
                && dr.ContainsColumn(DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE) 
                && dr.ContainsColumn(DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE))
            {
                // The three values are read with the nullable converter into a new entity. The
                // entity's other properties keep whatever its constructor gives them.
                DrarelorBillMessage = new DRARELOR_BILL_MESSAGEEntity
                {
                    SEND_SIGN_TYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE]),
                    DISP_RECEIVE_TYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE]),
                    DISP_DISPA_TYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE])
                };
            }
            else
            {
                // An empty entity is used instead of null so that callers can read
                // DrarelorBillMessage without a null check. Its properties keep their defaults.
                DrarelorBillMessage = new DRARELOR_BILL_MESSAGEEntity();
            }          

            // Returns the same instance, now filled, typed as BaseEntity to match the overridden
            // signature. A caller that needs the extended properties must cast it back.
            return this;
        }

        #region 宅配扩展属性

        /// <summary>
        /// 上传云客服状态
        /// </summary>
        public static string FieldUPLOADSTATE = "UPLOADSTATE";

        /// <summary>
        /// 上传云客服时间
        /// </summary>
        public static string FieldUPLOADDATE = "UPLOADDATE";

        #endregion

    }
}
