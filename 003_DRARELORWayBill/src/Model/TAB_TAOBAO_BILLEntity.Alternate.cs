/*
 * Gives TAB_TAOBAO_BILLEntity its starting values and loads it from a data row. The instance
 * constructor puts string.Empty into each string property it lists and null into each nullable
 * decimal and DateTime property it lists, so a new entity starts blank. GetFrom overrides the
 * BaseEntity hook that takes an IDataRow. It first runs GetFromExpand, then reads one column per
 * property, finding each column by the name held in the matching static Field* string and passing
 * the raw value through a BaseBusinessLogic converter chosen by the property's type. It returns
 * the same instance, so the caller gets this entity filled in.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// TAB_TAOBAO_BILL:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public partial class TAB_TAOBAO_BILLEntity : BaseEntity
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TAB_TAOBAO_BILLEntity()
        {
            // The constructor sets every property except BL_DISPART, BL_CANCEL, STATUS, FLAG and
            // CREATE_DATE. Until GetFrom or a caller assigns them, the three decimals stay at 0m,
            // FLAG stays null and CREATE_DATE stays at default(DateTime), which is
            // DateTime.MinValue.
            LOGISTIC_COMPANY_ID = string.Empty;
            PACKAGE_SERVICE = string.Empty;
            MOBILE = string.Empty;
            // Nullable DateTime and decimal properties start as null, which is different from a
            // zero amount or a real date. Reading .Value while HasValue is false throws
            // InvalidOperationException, so test HasValue first.
            SEND_START_TIME = null;
            CANCEL_DATE = null;
            OPT_DATE = null;
            CANCEL_SITE = string.Empty;
            // Amounts such as ITEMS_VALUE use decimal? rather than decimal, so an amount that was
            // never set stays apart from a real 0.
            ITEMS_VALUE = null;
            COUNTY = string.Empty;
            ORDER_FLAG = string.Empty;
            TRADE_NO = string.Empty;
            NAME = string.Empty;
            PROMOTION = string.Empty;
            PIECE = null;
            PAY_TYPE = string.Empty;
            GOODS_VALUE = null;
            PREPARE_SITE = string.Empty;
            OTHER_PRICE = null;
            MESSAGE = string.Empty;
            CITY = string.Empty;
            WMSADDRESS = string.Empty;
            PHONE = string.Empty;
            CUSTOMER_ID = string.Empty;
            OTHER10 = string.Empty;
            ITEM_NAME = string.Empty;
            POST_CODE = string.Empty;
            ECCOMPANYID = string.Empty;
            TOTAL_PRICE = null;
            SPECIAL = null;
            TRANSPORT_PRICE = null;
            SEND_NAME = string.Empty;
            ADDRESS = string.Empty;
            SERVICETYPE = null;
            OTHER7 = null;
            SEND_COUNTY = string.Empty;
            GUID = string.Empty;
            GMT_UPDATED = null;
            TMS_SERVICE_CODE = string.Empty;
            REC_BILL_MAN = string.Empty;
            TYPE = string.Empty;
            SEND_PROV = string.Empty;
            OTHER8 = string.Empty;
            PROV = string.Empty;
            SCHEDULE_TYPE = null;
            TX_LOGISTIC_ID = string.Empty;
            ORDERTYPE = null;
            SEND_MAN = string.Empty;
            ACCEPT_DATE = null;
            TOTAL_VOLUME = null;
            MEMBER_TYPE = string.Empty;
            REC_SITE = string.Empty;
            PACKAGE_OR_NOT = null;
            REC_GOODS_MAN = string.Empty;
            GMT_COMMIT = null;
            INSURANCE_VALUE = null;
            SEND_DATE = null;
            BUY_SERVICE_FEE = null;
            REC_DATE = null;
            SEND_MOBILE = string.Empty;
            LOGISTYPE = string.Empty;
            OPT_MAN = string.Empty;
            SEND_CITY = string.Empty;
            SEND_PHONE = string.Empty;
            CANCEL_DESC = string.Empty;
            SEND_POST_CODE = string.Empty;
            COD_SPLIT_FEE = null;
            COMPANYNAME = string.Empty;
            BUSINESS_NETWORK_NO = string.Empty;
            OTHER9 = string.Empty;
            TOTAL_WEIGHT = null;
            INSURANCE_PRICE = null;
            BILL_CODE = string.Empty;
            CANCEL_MAN = string.Empty;
            REMARK = string.Empty;
            TOTAL_SERVICE_FEE = null;
            SEND_COMPANYNAME = string.Empty;
            SEND_SITE = string.Empty;
            SEND_ADDRESS = string.Empty;
            SEND_END_TIME = null;
            REC_MAN = string.Empty;
            LOGISTICPROVIDERID = string.Empty;
            // Every listed string starts as string.Empty, so a fresh entity can be compared or
            // concatenated without a null check. After GetFrom these strings hold whatever
            // ConvertToString returned, and any setter can still store null.
            PACKAGE_SERVICE_PRICE = null;
        }

        /// <summary>
        /// 获得对象实体
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before the column reads. If it assigns any of these properties,
            // the reads below replace its values. At this point the properties still hold whatever
            // the entity had before, not the row's values.
            GetFromExpand(dr);

            // Each read indexes the row by the column name stored in a static Field* string that
            // the static constructor sets. Changing one of those strings changes which column
            // feeds the property.
            SEND_CITY = BaseBusinessLogic.ConvertToString(dr[FieldSEND_CITY]);
            // Nullable columns go through ConvertToNullableDecimal or ConvertToNullableDateTime so
            // the property can stay null. Text columns go through ConvertToString.
            OTHER_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldOTHER_PRICE]);
            SEND_END_TIME = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSEND_END_TIME]);
            MEMBER_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldMEMBER_TYPE]);
            PROV = BaseBusinessLogic.ConvertToString(dr[FieldPROV]);
            BUY_SERVICE_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBUY_SERVICE_FEE]);
            OPT_MAN = BaseBusinessLogic.ConvertToString(dr[FieldOPT_MAN]);
            REC_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldREC_DATE]);
            PAY_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldPAY_TYPE]);
            SEND_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE]);
            SEND_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSEND_DATE]);
            GMT_COMMIT = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldGMT_COMMIT]);
            REC_GOODS_MAN = BaseBusinessLogic.ConvertToString(dr[FieldREC_GOODS_MAN]);
            TMS_SERVICE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTMS_SERVICE_CODE]);
            SEND_MOBILE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_MOBILE]);
            POST_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPOST_CODE]);
            COD_SPLIT_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCOD_SPLIT_FEE]);
            OTHER7 = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldOTHER7]);
            NAME = BaseBusinessLogic.ConvertToString(dr[FieldNAME]);
            PACKAGE_SERVICE_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPACKAGE_SERVICE_PRICE]);
            SEND_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_PHONE]);
            INSURANCE_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldINSURANCE_PRICE]);
            SEND_COMPANYNAME = BaseBusinessLogic.ConvertToString(dr[FieldSEND_COMPANYNAME]);
            REC_SITE = BaseBusinessLogic.ConvertToString(dr[FieldREC_SITE]);
            CANCEL_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCANCEL_DATE]);
            PROMOTION = BaseBusinessLogic.ConvertToString(dr[FieldPROMOTION]);
            GMT_UPDATED = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldGMT_UPDATED]);
            LOGISTIC_COMPANY_ID = BaseBusinessLogic.ConvertToString(dr[FieldLOGISTIC_COMPANY_ID]);
            // BL_DISPART, BL_CANCEL, STATUS and CREATE_DATE are non-nullable, so they use
            // ConvertToDecimal or ConvertToDateTime. What those converters yield for an empty cell
            // is decided inside BaseBusinessLogic, not here.
            BL_DISPART = BaseBusinessLogic.ConvertToDecimal(dr[FieldBL_DISPART]);
            // FLAG is nullable even though the constructor never sets it, because its default is
            // already null.
            FLAG = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFLAG]);
            SEND_NAME = BaseBusinessLogic.ConvertToString(dr[FieldSEND_NAME]);
            REC_MAN = BaseBusinessLogic.ConvertToString(dr[FieldREC_MAN]);
            ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldADDRESS]);
            SEND_POST_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_POST_CODE]);
            CANCEL_MAN = BaseBusinessLogic.ConvertToString(dr[FieldCANCEL_MAN]);
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            OTHER9 = BaseBusinessLogic.ConvertToString(dr[FieldOTHER9]);
            ITEM_NAME = BaseBusinessLogic.ConvertToString(dr[FieldITEM_NAME]);
            PACKAGE_OR_NOT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPACKAGE_OR_NOT]);
            TOTAL_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOTAL_WEIGHT]);
            // No assignment here reads another property, so the order of these lines carries no
            // meaning. Adding a column takes one line here, one backing property and one Field*
            // name.
            REC_BILL_MAN = BaseBusinessLogic.ConvertToString(dr[FieldREC_BILL_MAN]);
            SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSEND_MAN]);
            TOTAL_VOLUME = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOTAL_VOLUME]);
            COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldCOUNTY]);
            BL_CANCEL = BaseBusinessLogic.ConvertToDecimal(dr[FieldBL_CANCEL]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            MESSAGE = BaseBusinessLogic.ConvertToString(dr[FieldMESSAGE]);
            GOODS_VALUE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldGOODS_VALUE]);
            OTHER10 = BaseBusinessLogic.ConvertToString(dr[FieldOTHER10]);
            SEND_PROV = BaseBusinessLogic.ConvertToString(dr[FieldSEND_PROV]);
            ORDER_FLAG = BaseBusinessLogic.ConvertToString(dr[FieldORDER_FLAG]);
            OPT_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldOPT_DATE]);
            COMPANYNAME = BaseBusinessLogic.ConvertToString(dr[FieldCOMPANYNAME]);
            TOTAL_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOTAL_PRICE]);
            SEND_START_TIME = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSEND_START_TIME]);
            PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
            OTHER8 = BaseBusinessLogic.ConvertToString(dr[FieldOTHER8]);
            MOBILE = BaseBusinessLogic.ConvertToString(dr[FieldMOBILE]);
            INSURANCE_VALUE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldINSURANCE_VALUE]);
            WMSADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldWMSADDRESS]);
            TYPE = BaseBusinessLogic.ConvertToString(dr[FieldTYPE])            ;
            ECCOMPANYID = BaseBusinessLogic.ConvertToString(dr[FieldECCOMPANYID]);
            CUSTOMER_ID = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_ID]);
            TOTAL_SERVICE_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOTAL_SERVICE_FEE]);
            ITEMS_VALUE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldITEMS_VALUE]);
            CANCEL_DESC = BaseBusinessLogic.ConvertToString(dr[FieldCANCEL_DESC]);
            SERVICETYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSERVICETYPE]);
            CITY = BaseBusinessLogic.ConvertToString(dr[FieldCITY]);
            SPECIAL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSPECIAL]);
            TRADE_NO = BaseBusinessLogic.ConvertToString(dr[FieldTRADE_NO]);
            ORDERTYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldORDERTYPE]);
            LOGISTYPE = BaseBusinessLogic.ConvertToString(dr[FieldLOGISTYPE]);
            SEND_COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldSEND_COUNTY]);
            SEND_ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldSEND_ADDRESS]);
            TX_LOGISTIC_ID = BaseBusinessLogic.ConvertToString(dr[FieldTX_LOGISTIC_ID]);
            SCHEDULE_TYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSCHEDULE_TYPE]);
            STATUS = BaseBusinessLogic.ConvertToDecimal(dr[FieldSTATUS]);
            ACCEPT_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldACCEPT_DATE]);
            PREPARE_SITE = BaseBusinessLogic.ConvertToString(dr[FieldPREPARE_SITE]);
            TRANSPORT_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTRANSPORT_PRICE]);
            CANCEL_SITE = BaseBusinessLogic.ConvertToString(dr[FieldCANCEL_SITE]);
            GUID = BaseBusinessLogic.ConvertToString(dr[FieldGUID]);
            PHONE = BaseBusinessLogic.ConvertToString(dr[FieldPHONE]);
            LOGISTICPROVIDERID = BaseBusinessLogic.ConvertToString(dr[FieldLOGISTICPROVIDERID]);
            BUSINESS_NETWORK_NO = BaseBusinessLogic.ConvertToString(dr[FieldBUSINESS_NETWORK_NO]);
            PACKAGE_SERVICE = BaseBusinessLogic.ConvertToString(dr[FieldPACKAGE_SERVICE]);
            // CREATE_DATE is the only non-nullable DateTime. It goes through ConvertToDateTime, so
            // unlike the other dates this property can never hold null.
            CREATE_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldCREATE_DATE]);

            // The returned BaseEntity is this same object, so the caller's entity and the result
            // are one instance that GetFrom has filled in.
            return this;
        }
    }
}
