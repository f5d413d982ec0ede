using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 实体类
    /// </summary>
    public partial class TAB_TAOBAO_BILLEntity : BaseEntity
    {
        /// <summary>
		/// 数据库表名
		/// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        static TAB_TAOBAO_BILLEntity()
        {
            // The static constructor runs once, before the type is first used, so TableName and
            // every Field* name are set before any GetFrom call reads a row by them.
            TableName = "TAB_TAOBAO_BILL";

            // Each string must equal the database column name exactly, because GetFrom indexes the
            // row with it. Renaming a column means changing only its string here, not the property
            // name.
            FieldECCOMPANYID = "ECCOMPANYID";

            FieldMEMBER_TYPE = "MEMBER_TYPE";

            FieldCUSTOMER_ID = "CUSTOMER_ID";

            FieldBUY_SERVICE_FEE = "BUY_SERVICE_FEE";

            FieldPOST_CODE = "POST_CODE";

            FieldCOD_SPLIT_FEE = "COD_SPLIT_FEE";

            FieldOTHER7 = "OTHER7";

            FieldNAME = "NAME";

            FieldPACKAGE_SERVICE_PRICE = "PACKAGE_SERVICE_PRICE";

            FieldMOBILE = "MOBILE";

            FieldLOGISTIC_COMPANY_ID = "LOGISTIC_COMPANY_ID";

            FieldSCHEDULE_TYPE = "SCHEDULE_TYPE";

            FieldTX_LOGISTIC_ID = "TX_LOGISTIC_ID";

            FieldORDERTYPE = "ORDERTYPE";

            FieldSEND_MAN = "SEND_MAN";

            FieldSEND_MOBILE = "SEND_MOBILE";

            FieldLOGISTYPE = "LOGISTYPE";

            FieldOPT_MAN = "OPT_MAN";

            FieldSEND_CITY = "SEND_CITY";

            FieldSEND_PHONE = "SEND_PHONE";

            FieldCANCEL_DESC = "CANCEL_DESC";

            FieldSEND_POST_CODE = "SEND_POST_CODE";

            FieldCOMPANYNAME = "COMPANYNAME";

            FieldBUSINESS_NETWORK_NO = "BUSINESS_NETWORK_NO";

            FieldOTHER9 = "OTHER9";

            FieldTOTAL_WEIGHT = "TOTAL_WEIGHT";

            FieldINSURANCE_PRICE = "INSURANCE_PRICE";

            FieldBILL_CODE = "BILL_CODE";

            FieldCANCEL_MAN = "CANCEL_MAN";

            FieldREMARK = "REMARK";

            FieldTOTAL_SERVICE_FEE = "TOTAL_SERVICE_FEE";

            FieldSEND_COMPANYNAME = "SEND_COMPANYNAME";

            FieldSEND_SITE = "SEND_SITE";

            FieldSEND_ADDRESS = "SEND_ADDRESS";

            FieldSEND_END_TIME = "SEND_END_TIME";

            FieldREC_MAN = "REC_MAN";

            FieldLOGISTICPROVIDERID = "LOGISTICPROVIDERID";

            FieldPHONE = "PHONE";

            FieldPIECE = "PIECE";

            FieldCOUNTY = "COUNTY";

            FieldORDER_FLAG = "ORDER_FLAG";

            FieldPACKAGE_SERVICE = "PACKAGE_SERVICE";

            FieldTRADE_NO = "TRADE_NO";

            FieldITEM_NAME = "ITEM_NAME";

            FieldPACKAGE_OR_NOT = "PACKAGE_OR_NOT";

            FieldPAY_TYPE = "PAY_TYPE";

            FieldGOODS_VALUE = "GOODS_VALUE";

            FieldSERVICETYPE = "SERVICETYPE";

            FieldPREPARE_SITE = "PREPARE_SITE";

            FieldREC_DATE = "REC_DATE";

            FieldITEMS_VALUE = "ITEMS_VALUE";

            FieldWMSADDRESS = "WMSADDRESS";

            FieldTMS_SERVICE_CODE = "TMS_SERVICE_CODE";

            FieldREC_BILL_MAN = "REC_BILL_MAN";

            FieldSEND_PROV = "SEND_PROV";

            FieldOTHER8 = "OTHER8";

            FieldPROV = "PROV";

            FieldCANCEL_DATE = "CANCEL_DATE";

            FieldADDRESS = "ADDRESS";

            FieldCITY = "CITY";

            FieldOTHER_PRICE = "OTHER_PRICE";

            FieldMESSAGE = "MESSAGE";

            FieldGMT_COMMIT = "GMT_COMMIT";

            FieldREC_SITE = "REC_SITE";

            FieldSPECIAL = "SPECIAL";

            FieldPROMOTION = "PROMOTION";

            // BL_CANCEL, BL_DISPART, STATUS and CREATE_DATE map to the non-nullable properties.
            // Their columns must hold values that the non-nullable conversions accept.
            FieldBL_CANCEL = "BL_CANCEL";

            FieldGMT_UPDATED = "GMT_UPDATED";

            FieldFLAG = "FLAG";

            FieldBL_DISPART = "BL_DISPART";

            FieldSTATUS = "STATUS";

            FieldSEND_START_TIME = "SEND_START_TIME";

            FieldOPT_DATE = "OPT_DATE";

            FieldCANCEL_SITE = "CANCEL_SITE";

            // CREATE_DATE has no entry in the instance constructor, so this column is the only
            // source of its value when a record is loaded.
            FieldCREATE_DATE = "CREATE_DATE";

            FieldOTHER10 = "OTHER10";

            FieldTOTAL_PRICE = "TOTAL_PRICE";

            FieldTRANSPORT_PRICE = "TRANSPORT_PRICE";

            FieldSEND_NAME = "SEND_NAME";

            FieldSEND_COUNTY = "SEND_COUNTY";

            FieldGUID = "GUID";

            FieldTYPE = "TYPE";

            FieldACCEPT_DATE = "ACCEPT_DATE";

            FieldTOTAL_VOLUME = "TOTAL_VOLUME";

            FieldREC_GOODS_MAN = "REC_GOODS_MAN";

            FieldINSURANCE_VALUE = "INSURANCE_VALUE";

            FieldSEND_DATE = "SEND_DATE";

        }

        #region 属性及模式定义
        /// <summary>
        /// 数据库表名
        /// </summary>
        public static string TableName;

        /// <summary>
        /// ECCOMPANYID
        /// </summary>
        public static string FieldECCOMPANYID;
        /// <summary>
        /// MEMBER_TYPE
        /// </summary>
        public static string FieldMEMBER_TYPE;
        /// <summary>
        /// CUSTOMER_ID
        /// </summary>
        public static string FieldCUSTOMER_ID;
        /// <summary>
        /// BUY_SERVICE_FEE
        /// </summary>
        public static string FieldBUY_SERVICE_FEE;
        /// <summary>
        /// POST_CODE
        /// </summary>
        public static string FieldPOST_CODE;
        /// <summary>
        /// COD_SPLIT_FEE
        /// </summary>
        public static string FieldCOD_SPLIT_FEE;
        /// <summary>
        /// OTHER7
        /// </summary>
        public static string FieldOTHER7;
        /// <summary>
        /// NAME
        /// </summary>
        public static string FieldNAME;
        /// <summary>
        /// PACKAGE_SERVICE_PRICE
        /// </summary>
        public static string FieldPACKAGE_SERVICE_PRICE;
        /// <summary>
        /// MOBILE
        /// </summary>
        public static string FieldMOBILE;
        /// <summary>
        /// LOGISTIC_COMPANY_ID
        /// </summary>
        public static string FieldLOGISTIC_COMPANY_ID;
        /// <summary>
        /// SCHEDULE_TYPE
        /// </summary>
        public static string FieldSCHEDULE_TYPE;
        /// <summary>
        /// TX_LOGISTIC_ID
        /// </summary>
        public static string FieldTX_LOGISTIC_ID;
        /// <summary>
        /// ORDERTYPE
        /// </summary>
        public static string FieldORDERTYPE;
        /// <summary>
        /// SEND_MAN
        /// </summary>
        public static string FieldSEND_MAN;
        /// <summary>
        /// SEND_MOBILE
        /// </summary>
        public static string FieldSEND_MOBILE;
        /// <summary>
        /// LOGISTYPE
        /// </summary>
        public static string FieldLOGISTYPE;
        /// <summary>
        /// OPT_MAN
        /// </summary>
        public static string FieldOPT_MAN;
        /// <summary>
        /// SEND_CITY
        /// </summary>
        public static string FieldSEND_CITY;
        /// <summary>
        /// SEND_PHONE
        /// </summary>
        public static string FieldSEND_PHONE;
        /// <summary>
        /// CANCEL_DESC
        /// </summary>
        public static string FieldCANCEL_DESC;
        /// <summary>
        /// SEND_POST_CODE
        /// </summary>
        public static string FieldSEND_POST_CODE;
        /// <summary>
        /// COMPANYNAME
        /// </summary>
        public static string FieldCOMPANYNAME;
        /// <summary>
        /// BUSINESS_NETWORK_NO
        /// </summary>
        public static string FieldBUSINESS_NETWORK_NO;
        /// <summary>
        /// OTHER9
        /// </summary>
        public static string FieldOTHER9;
        /// <summary>
        /// TOTAL_WEIGHT
        /// </summary>
        public static string FieldTOTAL_WEIGHT;
        /// <summary>
        /// INSURANCE_PRICE
        /// </summary>
        public static string FieldINSURANCE_PRICE;
        /// <summary>
        /// BILL_CODE
        /// </summary>
        public static string FieldBILL_CODE;
        /// <summary>
        /// CANCEL_MAN
        /// </summary>
        public static string FieldCANCEL_MAN;
        /// <summary>
        /// REMARK
        /// </summary>
        public static string FieldREMARK;
        /// <summary>
        /// TOTAL_SERVICE_FEE
        /// </summary>
        public static string FieldTOTAL_SERVICE_FEE;
        /// <summary>
        /// SEND_COMPANYNAME
        /// </summary>
        public static string FieldSEND_COMPANYNAME;
        /// <summary>
        /// SEND_SITE
        /// </summary>
        public static string FieldSEND_SITE;
        /// <summary>
        /// SEND_ADDRESS
        /// </summary>
        public static string FieldSEND_ADDRESS;
        /// <summary>
        /// SEND_END_TIME
        /// </summary>
        public static string FieldSEND_END_TIME;
        /// <summary>
        /// REC_MAN
        /// </summary>
        public static string FieldREC_MAN;
        /// <summary>
        /// LOGISTICPROVIDERID
        /// </summary>
        public static string FieldLOGISTICPROVIDERID;
        /// <summary>
        /// PHONE
        /// </summary>
        public static string FieldPHONE;
        /// <summary>
        /// PIECE
        /// </summary>
        public static string FieldPIECE;
        /// <summary>
        /// COUNTY
        /// </summary>
        public static string FieldCOUNTY;
        /// <summary>
        /// ORDER_FLAG
        /// </summary>
        public static string FieldORDER_FLAG;
        /// <summary>
        /// PACKAGE_SERVICE
        /// </summary>
        public static string FieldPACKAGE_SERVICE;
        /// <summary>
        /// TRADE_NO
        /// </summary>
        public static string FieldTRADE_NO;
        /// <summary>
        /// ITEM_NAME
        /// </summary>
        public static string FieldITEM_NAME;
        /// <summary>
        /// PACKAGE_OR_NOT
        /// </summary>
        public static string FieldPACKAGE_OR_NOT;
        /// <summary>
        /// PAY_TYPE
        /// </summary>
        public static string FieldPAY_TYPE;
        /// <summary>
        /// GOODS_VALUE
        /// </summary>
        public static string FieldGOODS_VALUE;
        /// <summary>
        /// SERVICETYPE
        /// </summary>
        public static string FieldSERVICETYPE;
        /// <summary>
        /// PREPARE_SITE
        /// </summary>
        public static string FieldPREPARE_SITE;
        /// <summary>
        /// REC_DATE
        /// </summary>
        public static string FieldREC_DATE;
        /// <summary>
        /// ITEMS_VALUE
        /// </summary>
        public static string FieldITEMS_VALUE;
        /// <summary>
        /// WMSADDRESS
        /// </summary>
        public static string FieldWMSADDRESS;
        /// <summary>
        /// TMS_SERVICE_CODE
        /// </summary>
        public static string FieldTMS_SERVICE_CODE;
        /// <summary>
        /// REC_BILL_MAN
        /// </summary>
        public static string FieldREC_BILL_MAN;
        /// <summary>
        /// SEND_PROV
        /// </summary>
        public static string FieldSEND_PROV;
        /// <summary>
        /// OTHER8
        /// </summary>
        public static string FieldOTHER8;
        /// <summary>
        /// PROV
        /// </summary>
        public static string FieldPROV;
        /// <summary>
        /// CANCEL_DATE
        /// </summary>
        public static string FieldCANCEL_DATE;
        /// <summary>
        /// ADDRESS
        /// </summary>
        public static string FieldADDRESS;
        /// <summary>
        /// CITY
        /// </summary>
        public static string FieldCITY;
        /// <summary>
        /// OTHER_PRICE
        /// </summary>
        public static string FieldOTHER_PRICE;
        /// <summary>
        /// MESSAGE
        /// </summary>
        public static string FieldMESSAGE;
        /// <summary>
        /// GMT_COMMIT
        /// </summary>
        public static string FieldGMT_COMMIT;
        /// <summary>
        /// REC_SITE
        /// </summary>
        public static string FieldREC_SITE;
        /// <summary>
        /// SPECIAL
        /// </summary>
        public static string FieldSPECIAL;
        /// <summary>
        /// PROMOTION
        /// </summary>
        public static string FieldPROMOTION;
        /// <summary>
        /// BL_CANCEL
        /// </summary>
        public static string FieldBL_CANCEL;
        /// <summary>
        /// GMT_UPDATED
        /// </summary>
        public static string FieldGMT_UPDATED;
        /// <summary>
        /// FLAG
        /// </summary>
        public static string FieldFLAG;
        /// <summary>
        /// BL_DISPART
        /// </summary>
        public static string FieldBL_DISPART;
        /// <summary>
        /// STATUS
        /// </summary>
        public static string FieldSTATUS;
        /// <summary>
        /// SEND_START_TIME
        /// </summary>
        public static string FieldSEND_START_TIME;
        /// <summary>
        /// OPT_DATE
        /// </summary>
        public static string FieldOPT_DATE;
        /// <summary>
        /// CANCEL_SITE
        /// </summary>
        public static string FieldCANCEL_SITE;
        /// <summary>
        /// CREATE_DATE
        /// </summary>
        public static string FieldCREATE_DATE;
        /// <summary>
        /// OTHER10
        /// </summary>
        public static string FieldOTHER10;
        /// <summary>
        /// TOTAL_PRICE
        /// </summary>
        public static string FieldTOTAL_PRICE;
        /// <summary>
        /// TRANSPORT_PRICE
        /// </summary>
        public static string FieldTRANSPORT_PRICE;
        /// <summary>
        /// SEND_NAME
        /// </summary>
        public static string FieldSEND_NAME;
        /// <summary>
        /// SEND_COUNTY
        /// </summary>
        public static string FieldSEND_COUNTY;
        /// <summary>
        /// GUID
        /// </summary>
        public static string FieldGUID;
        /// <summary>
        /// TYPE
        /// </summary>
        public static string FieldTYPE;
        /// <summary>
        /// ACCEPT_DATE
        /// </summary>
        public static string FieldACCEPT_DATE;
        /// <summary>
        /// TOTAL_VOLUME
        /// </summary>
        public static string FieldTOTAL_VOLUME;
        /// <summary>
        /// REC_GOODS_MAN
        /// </summary>
        public static string FieldREC_GOODS_MAN;
        /// <summary>
        /// INSURANCE_VALUE
        /// </summary>
        public static string FieldINSURANCE_VALUE;
        /// <summary>
        /// SEND_DATE
        /// </summary>
        public static string FieldSEND_DATE;
        #endregion
    }
}
