/*
 * Represents one row of the DRARELOR_SCAN_SELF table as a typed object. For each column it keeps a
 * private field, a public static string with the column name and a get/set property. The
 * constructor gives the string fields an empty string and most nullable decimals null. GetFrom
 * fills each property from an IDataRow: it looks up each column by its static name and converts
 * the value with the BaseBusinessLogic helper that matches the property's type. Callers either
 * build an entity and set its properties, or pass a row to GetFrom, which first calls
 * GetFromExpand and then returns the same instance it filled.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// 自提件表
    /// </summary>
    public class DRARELOR_SCAN_SELFEntity : BaseEntity
    {
        /// <summary>
        /// Backing fields for the properties below. Outside the constructor they are reached only
        /// through those properties. GetFrom also writes through the properties rather than the
        /// fields, so any logic later added to a setter would apply to loaded rows too.
        /// </summary>
        private string bILL_CODE;
        /// <summary>
        /// SCAN_SITE_ID and SCAN_PROVINCE_ID are plain decimals and the constructor does not set
        /// them, so a new entity holds 0 in both. A site that was never assigned therefore reads as
        /// 0, not as a missing value.
        /// </summary>
        private decimal sCAN_SITE_ID;
        private decimal sCAN_PROVINCE_ID;
        /// <summary>
        /// The constructor does not set sCAN_DATE, so it starts at DateTime.MinValue until a caller
        /// or GetFrom assigns it.
        /// </summary>
        private DateTime sCAN_DATE;
        private decimal? dISPATCH_ID;
        private string pRE_OR_NEXT_STATION;
        private decimal? pRE_OR_NEX_STA_ID;
        /// <summary>
        /// Nullable like the other weights, but unlike them the constructor starts it at 0 rather
        /// than null.
        /// </summary>
        private decimal? fACT_WEIGHT;
        private decimal? bL_RETURN_BILL_ID;
        private string pDA_CODE;
        private decimal? pIECE;
        private string dATA_FROM;
        /// <summary>
        /// Like sCAN_DATE, rEGISTER_DATE is a non-nullable DateTime that the constructor leaves
        /// alone, so a new entity reports DateTime.MinValue here.
        /// </summary>
        private DateTime rEGISTER_DATE;
        /// <summary>
        /// fAST_TYPE is stored separately from fAST_TYPE_CODE further down. Nothing in this class
        /// keeps a name and its code in step, so setting one leaves the other as it was. The same
        /// holds for cLASS with cLASS_CODE and gOODS_TYPE with gOODS_TYPE_CODE.
        /// </summary>
        private string fAST_TYPE;
        private decimal? vOLUME_WEIGHT;
        private string tRANSFERE_BILL_CODE;
        private decimal? bL_UNTREAD_PIECE_ID;
        private string dISPATCH_SITE;
        private decimal? wEIGHT;
        private string oWNER_BAG_NO;
        private string cLASS;
        /// <summary>
        /// The scan site appears three times: as the numeric sCAN_SITE_ID, as this name and as
        /// sCAN_SITE_CODE. Each is read from its own column and set independently, so they agree
        /// only if the source row agrees.
        /// </summary>
        private string sCAN_SITE;
        private string cUSTOMER_NAME;
        private string cAR_CODE;
        private string sCAN_TYPE;
        private string lWH;
        private string gOODS_TYPE;
        private string aGENT_SERIAL;
        private string rEMARK;
        private decimal? pREP_PROVINCE_ID;
        private string dISPATCH_OR_SEND_MAN;
        private string sCAN_MAN_CODE;
        private string aGENT_NO;
        private string aGENT_NAME;
        private string sCAN_MAN;
        private string pRE_OR_NEX_STA_CODE;
        private string sCAN_SITE_CODE;
        private string dISPATCH_OR_SEND_MAN_CODE;
        private string dISPATCH_CODE;
        private string cLASS_CODE;
        private string gOODS_TYPE_CODE;
        private string fAST_TYPE_CODE;

        /// <summary>
        /// DRARELOR_SCAN_SELFEntity
        /// </summary>
        public DRARELOR_SCAN_SELFEntity()
        {
            // String fields start as string.Empty, so reading a string property on a new entity
            // gives "" rather than null until something assigns null explicitly.
            bILL_CODE = string.Empty;
            // Assigning null to a nullable field here only restates the default it already has. It
            // makes the starting state visible without changing behaviour.
            dISPATCH_ID = null;
            pRE_OR_NEXT_STATION = string.Empty;
            pRE_OR_NEX_STA_ID = null;
            // fACT_WEIGHT is the only nullable decimal given 0 instead of null. A new entity
            // therefore reports an actual weight of 0, while WEIGHT and VOLUME_WEIGHT report no
            // value. Code that tests for null to detect a missing weight will see a value here on
            // fresh instances.
            fACT_WEIGHT = 0;
            bL_RETURN_BILL_ID = null;
            pDA_CODE = string.Empty;
            pIECE = null;
            dATA_FROM = string.Empty;
            fAST_TYPE = string.Empty;
            vOLUME_WEIGHT = null;
            tRANSFERE_BILL_CODE = string.Empty;
            bL_UNTREAD_PIECE_ID = null;
            dISPATCH_SITE = string.Empty;
            wEIGHT = null;
            oWNER_BAG_NO = string.Empty;
            cLASS = string.Empty;
            sCAN_SITE = string.Empty;
            cUSTOMER_NAME = string.Empty;
            cAR_CODE = string.Empty;
            sCAN_TYPE = string.Empty;
            lWH = string.Empty;
            gOODS_TYPE = string.Empty;
            aGENT_SERIAL = string.Empty;
            rEMARK = string.Empty;
            pREP_PROVINCE_ID = null;
            dISPATCH_OR_SEND_MAN = string.Empty;
            sCAN_MAN_CODE = string.Empty;
            aGENT_NO = string.Empty;
            aGENT_NAME = string.Empty;
            sCAN_MAN = string.Empty;
            pRE_OR_NEX_STA_CODE = string.Empty;
            sCAN_SITE_CODE = string.Empty;
            dISPATCH_OR_SEND_MAN_CODE = string.Empty;
            dISPATCH_CODE = string.Empty;
            cLASS_CODE = string.Empty;
            gOODS_TYPE_CODE = string.Empty;
            // ON_ERROR_INFO is an auto-property and is not set anywhere in this constructor. It
            // stays null on a new entity, unlike the string properties initialised above.
            fAST_TYPE_CODE = string.Empty;
        }
         

        /// <summary>
        /// TableName and the Field strings are public static and not readonly, so every instance
        /// shares them and they can be reassigned while the program runs. GetFrom reads them on
        /// each call, so reassigning one changes which column all later loads use for that
        /// property.
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_SELF";

        /// <summary>
        /// 运单
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";

        /// <summary>
        /// 扫描网点
        /// </summary>
        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";

        /// <summary>
        /// 扫描网点所属省
        /// </summary>
        public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";

        /// <summary>
        /// 扫描时间
        /// </summary>
        public static string FieldSCAN_DATE = "SCAN_DATE";

        /// <summary>
        /// 发货任务id
        /// </summary>
        public static string FieldDISPATCH_ID = "DISPATCH_ID";

        /// <summary>
        /// 预分拣/路由站点名
        /// </summary>
        public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";

        /// <summary>
        /// 预分拣/路由站点id
        /// </summary>
        public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";

        /// <summary>
        /// 实际重量
        /// </summary>
        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";

        /// <summary>
        /// 返单面单ID
        /// </summary>
        public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";

        /// <summary>
        /// 扫描PDA序列号
        /// </summary>
        public static string FieldPDA_CODE = "PDA_CODE";

        /// <summary>
        /// 提货件数
        /// </summary>
        public static string FieldPIECE = "PIECE";

        /// <summary>
        /// 导单后差件扫描，记录导出的批次号
        /// </summary>
        public static string FieldDATA_FROM = "DATA_FROM";

        /// <summary>
        /// 登记时间
        /// </summary>
        public static string FieldREGISTER_DATE = "REGISTER_DATE";

        /// <summary>
        /// 快件类型
        /// </summary>
        public static string FieldFAST_TYPE = "FAST_TYPE";

        /// <summary>
        /// 体积重量
        /// </summary>
        public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";

        /// <summary>
        /// 服务公司改单码
        /// </summary>
        public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";

        /// <summary>
        /// 自提件面单ID
        /// </summary>
        public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";

        /// <summary>
        /// 修改网点名称
        /// </summary>
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";

        /// <summary>
        /// Column key for WEIGHT. GetFrom reads that property through this name with the nullable
        /// decimal converter.
        /// </summary>
        public static string FieldWEIGHT = "WEIGHT";

        /// <summary>
        /// 笼号
        /// </summary>
        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";

        /// <summary>
        /// 自提件分类
        /// </summary>
        public static string FieldCLASS = "CLASS";

        /// <summary>
        /// 扫描网点
        /// </summary>
        public static string FieldSCAN_SITE = "SCAN_SITE";

        /// <summary>
        /// 客户名称
        /// </summary>
        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";

        /// <summary>
        /// 车辆代号
        /// </summary>
        public static string FieldCAR_CODE = "CAR_CODE";

        /// <summary>
        /// 扫描方式
        /// </summary>
        public static string FieldSCAN_TYPE = "SCAN_TYPE";

        /// <summary>
        /// 体积管理LWH
        /// </summary>
        public static string FieldLWH = "LWH";

        /// <summary>
        /// 物品类型
        /// </summary>
        public static string FieldGOODS_TYPE = "GOODS_TYPE";

        /// <summary>
        /// 补录代理点序列号
        /// </summary>
        public static string FieldAGENT_SERIAL = "AGENT_SERIAL";

        /// <summary>
        /// 备注
        /// </summary>
        public static string FieldREMARK = "REMARK";

        /// <summary>
        /// 预分拣/路由站点所属省
        /// </summary>
        public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";

        /// <summary>
        /// 发货任务联系人
        /// </summary>
        public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";

        /// <summary>
        /// 扫描人编号
        /// </summary>
        public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";

        /// <summary>
        /// 代理点
        /// </summary>
        public static string FieldAGENT_NO = "AGENT_NO";

        /// <summary>
        /// Column key for AGENT_NAME. GetFrom reads that property through this name as a string.
        /// </summary>
        public static string FieldAGENT_NAME = "AGENT_NAME";

        /// <summary>
        /// 扫描人
        /// </summary>
        public static string FieldSCAN_MAN = "SCAN_MAN";

        /// <summary>
        /// 预分拣/路由站点编号
        /// </summary>
        public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";

        /// <summary>
        /// 扫描网点编号
        /// </summary>
        public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";

        /// <summary>
        /// 发货任务联系人编号
        /// </summary>
        public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";

        /// <summary>
        /// 发货编号
        /// </summary>
        public static string FieldDISPATCH_CODE = "DISPATCH_CODE";

        /// <summary>
        /// 分类编码
        /// </summary>
        public static string FieldCLASS_CODE = "CLASS_CODE";

        /// <summary>
        /// 类型编码
        /// </summary>
        public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";

        /// <summary>
        /// 快件类型编码
        /// </summary>
        public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";

        /// <summary>
        /// 错误信息
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";

        /// <summary>
        /// 运单
        /// </summary>
        public string BILL_CODE {
            get { return bILL_CODE; }
            // The setter stores whatever it is given. Assigning null replaces the empty string set
            // by the constructor, so readers cannot rely on the value being non-null after a
            // caller has written to it.
            set { bILL_CODE = value; }
        }

        /// <summary>
        /// 扫描网点
        /// </summary>
        public decimal SCAN_SITE_ID {
            get { return sCAN_SITE_ID; }
            // No range or existence check is made here: any decimal, including 0 or a negative
            // number, is accepted as the site id.
            set { sCAN_SITE_ID = value; }
        }

        /// <summary>
        /// 扫描网点所属省
        /// </summary>
        public decimal SCAN_PROVINCE_ID {
            get { return sCAN_PROVINCE_ID; }
            set { sCAN_PROVINCE_ID = value; }
        }

        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime SCAN_DATE {
            get { return sCAN_DATE; }
            // Accepts any DateTime, including DateTime.MinValue, which is also what an unset
            // entity holds, so the two cases look the same to a reader.
            set { sCAN_DATE = value; }
        }

        /// <summary>
        /// 发货任务id
        /// </summary>
        public decimal? DISPATCH_ID {
            get { return dISPATCH_ID; }
            set { dISPATCH_ID = value; }
        }

        /// <summary>
        /// 预分拣/路由站点名
        /// </summary>
        public string PRE_OR_NEXT_STATION {
            get { return pRE_OR_NEXT_STATION; }
            set { pRE_OR_NEXT_STATION = value; }
        }

        /// <summary>
        /// 预分拣/路由站点id
        /// </summary>
        public decimal? PRE_OR_NEX_STA_ID {
            get { return pRE_OR_NEX_STA_ID; }
            set { pRE_OR_NEX_STA_ID = value; }
        }

        /// <summary>
        /// 实际重量
        /// </summary>
        public decimal? FACT_WEIGHT {
            get { return fACT_WEIGHT; }
            // The setter accepts null even though the constructor starts this field at 0. Null and
            // 0 are therefore both possible and distinct values for FACT_WEIGHT.
            set { fACT_WEIGHT = value; }
        }

        /// <summary>
        /// 返单面单ID
        /// </summary>
        public decimal? BL_RETURN_BILL_ID {
            get { return bL_RETURN_BILL_ID; }
            set { bL_RETURN_BILL_ID = value; }
        }

        /// <summary>
        /// 扫描PDA序列号
        /// </summary>
        public string PDA_CODE {
            get { return pDA_CODE; }
            set { pDA_CODE = value; }
        }

        /// <summary>
        /// 提货件数
        /// </summary>
        public decimal? PIECE {
            get { return pIECE; }
            set { pIECE = value; }
        }

        /// <summary>
        /// 导单后差件扫描，记录导出的批次号
        /// </summary>
        public string DATA_FROM {
            get { return dATA_FROM; }
            set { dATA_FROM = value; }
        }

        /// <summary>
        /// 登记时间
        /// </summary>
        public DateTime REGISTER_DATE {
            get { return rEGISTER_DATE; }
            // Stores the registration time as given. This class makes no comparison between it and
            // SCAN_DATE.
            set { rEGISTER_DATE = value; }
        }

        /// <summary>
        /// 快件类型
        /// </summary>
        public string FAST_TYPE {
            get { return fAST_TYPE; }
            set { fAST_TYPE = value; }
        }

        /// <summary>
        /// 体积重量
        /// </summary>
        public decimal? VOLUME_WEIGHT {
            get { return vOLUME_WEIGHT; }
            set { vOLUME_WEIGHT = value; }
        }

        /// <summary>
        /// 服务公司改单码
        /// </summary>
        public string TRANSFERE_BILL_CODE {
            get { return tRANSFERE_BILL_CODE; }
            set { tRANSFERE_BILL_CODE = value; }
        }

        /// <summary>
        /// 自提件面单ID
        /// </summary>
        public decimal? BL_UNTREAD_PIECE_ID {
            get { return bL_UNTREAD_PIECE_ID; }
            set { bL_UNTREAD_PIECE_ID = value; }
        }

        /// <summary>
        /// 修改网点名称
        /// </summary>
        public string DISPATCH_SITE {
            get { return dISPATCH_SITE; }
            set { dISPATCH_SITE = value; }
        }

        /// <summary>
        /// Exposes wEIGHT, which starts as null on a new entity and is filled by GetFrom from the
        /// column named by FieldWEIGHT.
        /// </summary>
        public decimal? WEIGHT {
            get { return wEIGHT; }
            set { wEIGHT = value; }
        }

        /// <summary>
        /// 笼号
        /// </summary>
        public string OWNER_BAG_NO {
            get { return oWNER_BAG_NO; }
            set { oWNER_BAG_NO = value; }
        }

        /// <summary>
        /// 自提件分类
        /// </summary>
        public string CLASS {
            get { return cLASS; }
            set { cLASS = value; }
        }

        /// <summary>
        /// 扫描网点
        /// </summary>
        public string SCAN_SITE {
            get { return sCAN_SITE; }
            set { sCAN_SITE = value; }
        }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CUSTOMER_NAME {
            get { return cUSTOMER_NAME; }
            set { cUSTOMER_NAME = value; }
        }

        /// <summary>
        /// 车辆代号
        /// </summary>
        public string CAR_CODE {
            get { return cAR_CODE; }
            set { cAR_CODE = value; }
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public string SCAN_TYPE {
            get { return sCAN_TYPE; }
            set { sCAN_TYPE = value; }
        }

        /// <summary>
        /// 体积管理LWH
        /// </summary>
        public string LWH {
            get { return lWH; }
            set { lWH = value; }
        }

        /// <summary>
        /// 物品类型
        /// </summary>
        public string GOODS_TYPE {
            get { return gOODS_TYPE; }
            set { gOODS_TYPE = value; }
        }

        /// <summary>
        /// 补录代理点序列号
        /// </summary>
        public string AGENT_SERIAL {
            get { return aGENT_SERIAL; }
            set { aGENT_SERIAL = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK {
            get { return rEMARK; }
            set { rEMARK = value; }
        }

        /// <summary>
        /// 预分拣/路由站点所属省
        /// </summary>
        public decimal? PREP_PROVINCE_ID {
            get { return pREP_PROVINCE_ID; }
            set { pREP_PROVINCE_ID = value; }
        }

        /// <summary>
        /// 发货任务联系人
        /// </summary>
        public string DISPATCH_OR_SEND_MAN {
            get { return dISPATCH_OR_SEND_MAN; }
            set { dISPATCH_OR_SEND_MAN = value; }
        }

        /// <summary>
        /// 扫描人编号
        /// </summary>
        public string SCAN_MAN_CODE {
            get { return sCAN_MAN_CODE; }
            set { sCAN_MAN_CODE = value; }
        }

        /// <summary>
        /// 代理点
        /// </summary>
        public string AGENT_NO {
            get { return aGENT_NO; }
            set { aGENT_NO = value; }
        }

        /// <summary>
        /// Exposes aGENT_NAME, which starts as an empty string and is filled by GetFrom from the
        /// column named by FieldAGENT_NAME.
        /// </summary>
        public string AGENT_NAME {
            get { return aGENT_NAME; }
            set { aGENT_NAME = value; }
        }

        /// <summary>
        /// 扫描人
        /// </summary>
        public string SCAN_MAN {
            get { return sCAN_MAN; }
            set { sCAN_MAN = value; }
        }

        /// <summary>
        /// 预分拣/路由站点编号
        /// </summary>
        public string PRE_OR_NEX_STA_CODE {
            get { return pRE_OR_NEX_STA_CODE; }
            set { pRE_OR_NEX_STA_CODE = value; }
        }

        /// <summary>
        /// 扫描网点编号
        /// </summary>
        public string SCAN_SITE_CODE {
            get { return sCAN_SITE_CODE; }
            set { sCAN_SITE_CODE = value; }
        }

        /// <summary>
        /// 发货任务联系人编号
        /// </summary>
        public string DISPATCH_OR_SEND_MAN_CODE {
            get { return dISPATCH_OR_SEND_MAN_CODE; }
            set { dISPATCH_OR_SEND_MAN_CODE = value; }
        }

        /// <summary>
        /// 发货编号
        /// </summary>
        public string DISPATCH_CODE {
            get { return dISPATCH_CODE; }
            set { dISPATCH_CODE = value; }
        }

        /// <summary>
        /// 分类编码
        /// </summary>
        public string CLASS_CODE {
            get { return cLASS_CODE; }
            set { cLASS_CODE = value; }
        }

        /// <summary>
        /// 类型编码
        /// </summary>
        public string GOODS_TYPE_CODE {
            get { return gOODS_TYPE_CODE; }
            set { gOODS_TYPE_CODE = value; }
        }

        /// <summary>
        /// 快件类型编码
        /// </summary>
        public string FAST_TYPE_CODE {
            get { return fAST_TYPE_CODE; }
            set { fAST_TYPE_CODE = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ON_ERROR_INFO { get; set; }

        #region 扩展属性

        /// <summary>
        /// Fills this instance from one data row and returns it. Each property is assigned once,
        /// from the column whose name is held in the matching static Field string. The converter
        /// chosen for each property follows its type: ConvertToString, ConvertToDecimal,
        /// ConvertToNullableDecimal or ConvertToDateTime.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before any column is read. If it sets any of the properties
            // assigned below, those values are overwritten by the row's values that follow.
            GetFromExpand(dr);

            // Each lookup indexes the row with the static column name. Renaming a column therefore
            // means changing only its Field string, and the property assignment here stays the
            // same.
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            // SCAN_SITE_ID is non-nullable, so it goes through ConvertToDecimal. The property
            // cannot hold null, whatever the row contains.
            SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            // SCAN_DATE uses ConvertToDateTime into a non-nullable DateTime. Whatever the
            // converter returns for an empty column becomes the stored date.
            SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            // Nullable decimals such as DISPATCH_ID go through ConvertToNullableDecimal. This
            // keeps their type consistent with properties that can hold no value.
            DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
            PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
            PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
            // After a load, FACT_WEIGHT holds the converter's result for the row. This replaces
            // the 0 that the constructor set on the same instance.
            FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
            BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
            PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
            PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
            DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
            // REGISTER_DATE is read with the same converter as SCAN_DATE. Both end up as
            // non-nullable DateTime values.
            REGISTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
            FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
            VOLUME_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldVOLUME_WEIGHT]);
            TRANSFERE_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTRANSFERE_BILL_CODE]);
            BL_UNTREAD_PIECE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_UNTREAD_PIECE_ID]);
            DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            // WEIGHT is read with the nullable converter, like FACT_WEIGHT and VOLUME_WEIGHT.
            WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWEIGHT]);
            OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
            CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
            SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
            CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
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
            // AGENT_NAME is read as a string, alongside AGENT_NO and AGENT_SERIAL from their own
            // columns.
            AGENT_NAME = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NAME]);
            SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
            PRE_OR_NEX_STA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEX_STA_CODE]);
            SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
            DISPATCH_OR_SEND_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN_CODE]);
            DISPATCH_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_CODE]);
            CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
            GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
            FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
            // ON_ERROR_INFO is taken from the row under FieldON_ERROR_INFO in the same way as the
            // table columns. After a load it is no longer the null it holds on a fresh instance,
            // unless the converter returns null.
            ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]); 

            // Returns the same object that was filled, typed as BaseEntity. A caller that needs
            // the specific entity type must cast the result.
            return this;
        }
        #endregion

    }
}
