/*
 * Maps one row of the DRARELOR_SCAN_REMAIN table onto typed properties of a BaseEntity subclass.
 * The static Field* strings hold the column names, and GetFrom uses each one to index the incoming
 * IDataRow. GetFrom passes every value through a BaseBusinessLogic converter chosen by the
 * property's type, assigns it, and returns the same instance. The constructor gives a fresh
 * instance empty strings and mostly null numbers, so an entity built in code and not loaded from a
 * row never holds null strings except ON_ERROR_INFO. The column-name fields are static and
 * writable, so they are shared by every instance.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// Row entity for the scan-remain table; GetFrom overrides the BaseEntity hook that turns a
    /// data row into an instance.
    /// </summary>
    public class DRARELOR_SCAN_REMAINEntity : BaseEntity
    {
        /// <summary>
        /// 表名
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_REMAIN";

        /// <summary>
        /// Each Field* value is the exact column key GetFrom passes to the row indexer; changing a
        /// value changes which column every later load reads for that property.
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
        /// <summary>
        /// Pairs with SCAN_SITE_ID; both are read with the non-nullable decimal converter, unlike
        /// the other ID columns.
        /// </summary>
        public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
        public static string FieldSCAN_DATE = "SCAN_DATE";
        public static string FieldDISPATCH_ID = "DISPATCH_ID";
        public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";
        /// <summary>
        /// Column name differs from the property family spelled PRE_OR_NEXT_STATION; the field name
        /// matches the column and property names as they stand, so keep all three in step when
        /// editing.
        /// </summary>
        public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";
        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
        public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";
        public static string FieldPDA_CODE = "PDA_CODE";
        public static string FieldPIECE = "PIECE";
        public static string FieldDATA_FROM = "DATA_FROM";
        public static string FieldREGISTER_DATE = "REGISTER_DATE";
        public static string FieldFAST_TYPE = "FAST_TYPE";
        public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
        public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";
        public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
        public static string FieldWEIGHT = "WEIGHT";
        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
        public static string FieldCLASS = "CLASS";
        public static string FieldSCAN_SITE = "SCAN_SITE";
        public static string FieldREASON = "REASON";
        public static string FieldCAR_CODE = "CAR_CODE";
        public static string FieldSCAN_TYPE = "SCAN_TYPE";
        public static string FieldLWH = "LWH";
        public static string FieldGOODS_TYPE = "GOODS_TYPE";
        public static string FieldAGENT_SERIAL = "AGENT_SERIAL";
        public static string FieldREMARK = "REMARK";
        public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";
        public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";
        public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
        public static string FieldAGENT_NO = "AGENT_NO";
        public static string FieldAGENT_NAME = "AGENT_NAME";
        /// <summary>
        /// Read into SCAN_MAN, the display name, while FieldSCAN_MAN_CODE feeds the separate code
        /// property.
        /// </summary>
        public static string FieldSCAN_MAN= "SCAN_MAN";
        public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";
        public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
        public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";
        public static string FieldDISPATCH_CODE = "DISPATCH_CODE";
        public static string FieldCLASS_CODE = "CLASS_CODE";
        public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
        public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
        /// <summary>
        /// TYPE_CODE and TYPE_NAME sit alongside SCAN_TYPE as separate columns; GetFrom reads all
        /// three independently and nothing here keeps them consistent.
        /// </summary>
        public static string FieldTYPE_CODE = "TYPE_CODE";
        public static string FieldTYPE_NAME = "TYPE_NAME";
        /// <summary>
        /// Also loaded by GetFrom, so a row without this column is read the same way as any other
        /// field here.
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";
        #region 属性代码
        /// <summary>
        /// 运单号
        /// </summary>
        public string BILL_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描点ID
        /// </summary>
        public decimal SCAN_SITE_ID
        {
            // Non-nullable, so the entity cannot represent a missing site ID; GetFrom fills it
            // with ConvertToDecimal, and a fresh instance holds 0 because the constructor leaves
            // it unset.
            get;
            set;
        }
        /// <summary>
        /// 扫描点省份ID
        /// </summary>
        public decimal SCAN_PROVINCE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime SCAN_DATE
        {
            // Non-nullable DateTime and not set in the constructor, so a new instance starts at
            // DateTime.MinValue until GetFrom or a caller assigns it.
            get;
            set;
        }
        /// <summary>
        /// 关联派件ID
        /// </summary>
        public decimal? DISPATCH_ID
        {
            // Nullable so a scan with no linked dispatch can stay null; GetFrom uses
            // ConvertToNullableDecimal for this and the other optional IDs.
            get;
            set;
        }
        /// <summary>
        /// 上一站/下一站名称
        /// </summary>
        public string PRE_OR_NEXT_STATION
        {
            get;
            set;
        }
        /// <summary>
        /// 上一站/下一站ID
        /// </summary>
        public decimal? PRE_OR_NEX_STA_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 重量
        /// </summary>
        public decimal? FACT_WEIGHT
        {
            // Starts at 0 in the constructor, whereas WEIGHT starts at null, so code that tests
            // for a missing weight must treat these two properties differently.
            get;
            set;
        }
        /// <summary>
        /// 关联原单
        /// </summary>
        public decimal? BL_RETURN_BILL_ID
        {
            get;
            set;
        }
        /// <summary>
        /// PDA编码
        /// </summary>
        public string PDA_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 件数
        /// </summary>
        public decimal? PIECE
        {
            // Piece count is a nullable decimal, not an integer, so fractional or missing values
            // pass through unchanged.
            get;
            set;
        }
        /// <summary>
        /// 数据来源
        /// </summary>
        public string DATA_FROM
        {
            get;
            set;
        }
        /// <summary>
        /// 同步运单时间
        /// </summary>
        public DateTime REGISTER_DATE
        {
            // Like SCAN_DATE, a fresh instance holds DateTime.MinValue because the constructor
            // does not assign it.
            get;
            set;
        }
        /// <summary>
        /// 件类型
        /// </summary>
        public string FAST_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 体积（体积重量=长*宽*高/6000）
        /// </summary>
        public decimal? VOLUME_WEIGHT
        {
            // Nothing in this class applies the formula in the summary; the value is stored as
            // loaded or assigned. A caller computing it for 60, 50 and 40 would get 60*50*40/6000
            // = 20.
            get;
            set;
        }
        /// <summary>
        /// 换单号
        /// </summary>
        public string TRANSFERE_BILL_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 未到件ID
        /// </summary>
        public decimal? BL_UNTREAD_PIECE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 派件点
        /// </summary>
        public string DISPATCH_SITE
        {
            get;
            set;
        }
        /// <summary>
        /// 重量
        /// </summary>
        public decimal? WEIGHT
        {
            // Independent of FACT_WEIGHT; GetFrom loads both from their own columns and neither is
            // derived from the other here.
            get;
            set;
        }
        /// <summary>
        /// 袋号
        /// </summary>
        public string OWNER_BAG_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 运单品类
        /// </summary>
        public string CLASS
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描点名称
        /// </summary>
        public string SCAN_SITE
        {
            get;
            set;
        }
        /// <summary>
        /// 理货原因
        /// </summary>
        public string REASON
        {
            get;
            set;
        }
        /// <summary>
        /// 车辆
        /// </summary>
        public string CAR_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描类型
        /// </summary>
        public string SCAN_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 体积
        /// </summary>
        public string LWH
        {
            // Kept as a single string; this class does not split it into length, width and height
            // or relate it to VOLUME_WEIGHT.
            get;
            set;
        }
        /// <summary>
        /// 简类型
        /// </summary>
        public string GOODS_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 客户物品名称
        /// </summary>
        public string AGENT_SERIAL
        {
            get;
            set;
        }
        /// <summary>
        /// 备注(手工录入假星号还是优编的)
        /// </summary>
        public string REMARK
        {
            // Free text copied as is from its column by GetFrom; no parsing happens here.
            get;
            set;
        }
        /// <summary>
        /// 物品寄出省ID
        /// </summary>
        public decimal? PREP_PROVINCE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 派件员
        /// </summary>
        public string DISPATCH_OR_SEND_MAN
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描人编号
        /// </summary>
        public string SCAN_MAN_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 客户编号
        /// </summary>
        public string AGENT_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string AGENT_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描人名称
        /// </summary>
        public string SCAN_MAN
        {
            get;
            set;
        }
        /// <summary>
        /// 上一站/下一站标志
        /// </summary>
        public string PRE_OR_NEX_STA_CODE
        {
            // String flag read alongside PRE_OR_NEX_STA_ID and PRE_OR_NEXT_STATION; all three are
            // loaded separately and not cross-checked.
            get;
            set;
        }
        /// <summary>
        /// 扫描点编码
        /// </summary>
        public string SCAN_SITE_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 派件员编码
        /// </summary>
        public string DISPATCH_OR_SEND_MAN_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 派件唯一标识
        /// </summary>
        public string DISPATCH_CODE
        {
            // String key, distinct from the numeric DISPATCH_ID; GetFrom fills each from its own
            // column.
            get;
            set;
        }
        /// <summary>
        /// 运单品类编码
        /// </summary>
        public string CLASS_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 货品类型编码
        /// </summary>
        public string GOODS_TYPE_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 件类型编码
        /// </summary>
        public string FAST_TYPE_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描类型Code
        /// </summary>
        public string TYPE_CODE { get; set; }

        /// <summary>
        /// 扫描类型Name
        /// </summary>
        public string TYPE_NAME { get; set; }

        /// <summary>
        /// 批量上传到数据库中失败的记录
        /// </summary>
        public string ON_ERROR_INFO { get; internal set;}
        #endregion

        /// <summary>
        /// GetFromExpand runs first, then every property is overwritten from its column, so for any
        /// property both touch, the value read here wins. Strings go through ConvertToString, the
        /// two site or province IDs and both dates through non-nullable converters, and the
        /// remaining numbers through ConvertToNullableDecimal. Returning this lets the base class
        /// or caller use the filled instance directly.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            // Each assignment follows the declaration order of the Field* list; adding a property
            // means adding its field name, its conversion line here and, for strings, a default in
            // the constructor.
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            // ConvertToDateTime is used instead of a nullable variant because SCAN_DATE is
            // non-nullable.
            SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
            PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
            PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
            FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
            BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
            PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
            PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
            DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
            // Same non-nullable date conversion as SCAN_DATE.
            REGISTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
            FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
            VOLUME_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldVOLUME_WEIGHT]);
            TRANSFERE_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTRANSFERE_BILL_CODE]);
            BL_UNTREAD_PIECE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_UNTREAD_PIECE_ID]);
            DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWEIGHT]);
            OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
            CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
            SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
            REASON = BaseBusinessLogic.ConvertToString(dr[FieldREASON]);
            CAR_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCAR_CODE]);
            SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
            LWH = BaseBusinessLogic.ConvertToString(dr[FieldLWH]);
            GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
            AGENT_SERIAL = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_SERIAL]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            PREP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPREP_PROVINCE_ID]);
            DISPATCH_OR_SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN]);
            SCAN_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
            AGENT_NO = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NO]);
            AGENT_NAME = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NAME]);
            SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
            PRE_OR_NEX_STA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEX_STA_CODE]);
            SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
            DISPATCH_OR_SEND_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN_CODE]);
            DISPATCH_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_CODE]);
            CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
            GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
            FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
            // TYPE_CODE and TYPE_NAME use auto-properties with public setters, loaded the same way
            // as the longer-form properties above.
            TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTYPE_CODE]);
            TYPE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldTYPE_NAME]);
            // ON_ERROR_INFO has an internal setter, so outside the assembly it can be filled only
            // by this load, not by callers.
            ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            return this;
        }

        /// <summary>
        /// Sets strings to empty and optional numbers to null so a new instance has no null strings
        /// apart from ON_ERROR_INFO. SCAN_SITE_ID and SCAN_PROVINCE_ID keep 0 and both dates keep
        /// DateTime.MinValue, since none of them is assigned here.
        /// </summary>
        public DRARELOR_SCAN_REMAINEntity()
        {
            BILL_CODE = string.Empty;
            DISPATCH_ID = null;
            PRE_OR_NEXT_STATION = string.Empty;
            PRE_OR_NEX_STA_ID = null;
            // The one numeric property defaulted to 0 rather than null; a consumer reading a fresh
            // instance sees a weight of 0, not a missing weight.
            FACT_WEIGHT = 0;
            BL_RETURN_BILL_ID = null;
            PDA_CODE = string.Empty;
            PIECE = null;
            DATA_FROM = string.Empty;
            FAST_TYPE = string.Empty;
            VOLUME_WEIGHT = null;
            TRANSFERE_BILL_CODE = string.Empty;
            BL_UNTREAD_PIECE_ID = null;
            DISPATCH_SITE = string.Empty;
            WEIGHT = null;
            OWNER_BAG_NO = string.Empty;
            CLASS = string.Empty;
            SCAN_SITE = string.Empty;
            REASON = string.Empty;
            CAR_CODE = string.Empty;
            SCAN_TYPE = string.Empty;
            LWH = string.Empty;
            GOODS_TYPE = string.Empty;
            AGENT_SERIAL = string.Empty;
            REMARK = string.Empty;
            PREP_PROVINCE_ID = null;
            DISPATCH_OR_SEND_MAN = string.Empty;
            SCAN_MAN_CODE = string.Empty;
            AGENT_NO = string.Empty;
            AGENT_NAME = string.Empty;
            SCAN_MAN = string.Empty;
            PRE_OR_NEX_STA_CODE = string.Empty;
            SCAN_SITE_CODE = string.Empty;
            DISPATCH_OR_SEND_MAN_CODE = string.Empty;
            DISPATCH_CODE = string.Empty;
            CLASS_CODE = string.Empty;
            GOODS_TYPE_CODE = string.Empty;
            FAST_TYPE_CODE = string.Empty;
            TYPE_CODE = string.Empty;
            // ON_ERROR_INFO is not assigned, so it stays null until GetFrom loads it.
            TYPE_NAME = string.Empty;
        }

    }
}
