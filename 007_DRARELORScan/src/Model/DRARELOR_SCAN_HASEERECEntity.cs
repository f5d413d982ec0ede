/*
 * Maps one row of the DRARELOR_SCAN_HASEEREC table onto this entity: every property has a matching
 * static Field string naming its column, and GetFrom reads the row by those names. GetFrom first
 * hands the row to GetFromExpand. It then fills each property through a BaseBusinessLogic
 * converter chosen by type: ConvertToDecimal for decimal, ConvertToNullableDecimal for decimal?,
 * ConvertToString for text and ConvertToDateTime for dates. It returns the same instance. The
 * Field strings are public static and not readonly, so GetFrom uses whatever value they hold when
 * it runs.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.Scan.Model
{
	/// <summary>
	/// 实例：DRARELOR_SCAN_HASEERECEntity
	/// 表名：DRARELOR_SCAN_HASEEREC [代表表名：]
	/// </summary>
	public class DRARELOR_SCAN_HASEERECEntity : BaseEntity
	{
        #region 属性
        /// <summary>
        /// 收件扫描费及费用明细编码
        /// </summary>
        public decimal SCAN_COST_ID { get; set; }
        /// <summary>
        /// 上一站ID
        /// </summary>
        public decimal? PRE_STATION_ID { get; set; } = default(decimal?);

        /// <summary>
        /// 目的地省份Id
        /// </summary>
        public decimal? DISP_PROVINCE_ID { get; set; } = default(decimal?);

        /// <summary>
        /// 长度*宽度*高度 HHHHxWWWWxLLLL长宽高单位为厘米
        /// </summary>
        public string GOODS_LWH { get; set; } = string.Empty;

        /// <summary>
        /// 排件费用
        /// </summary>
        public decimal PAIJIAN_FEE { get; set; }

        /// <summary>
        /// 派件网点ID
        /// </summary>
        public decimal? DISPATCH_SITE_ID { get; set; } = default(decimal?);

        /// <summary>
        /// 子单序号
        /// </summary>
        public string BILL_SUN_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 中转费
        /// </summary>
        public decimal TRANSFER_FEE { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime UPLOAD_DATE { get; set; }

        /// <summary>
        /// 扫描网点ID
        /// </summary>
        public decimal SCAN_SITE_ID { get; set; }

        /// <summary>
        /// 件数
        /// </summary>
        public decimal PIECE { get; set; }

        /// <summary>
        /// 数据来源
        /// </summary>
        public string DATA_FROM { get; set; } = string.Empty;

        /// <summary>
        /// 前一站站点编码
        /// </summary>
        public string PRE_STATION { get; set; } = string.Empty;

        /// <summary>
        /// 扫描设备编码
        /// </summary>
        public string SCAN_EQUIPMENT_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 快件类型
        /// </summary>
        public string FAST_TYPE { get; set; } = string.Empty;

        /// <summary>
        /// 体积重量
        /// </summary>
        public decimal VOLUME_WEIGHT { get; set; }

        /// <summary>
        /// 派件网点编码
        /// </summary>
        public string DISPATCH_SITE { get; set; } = string.Empty;

        /// <summary>
        /// 上一站所属省
        /// </summary>
        public decimal? PRE_PROVINCE_ID { get; set; } = default(decimal?);

        /// <summary>
        /// 揽件员ID
        /// </summary>
        public decimal? RECVICE_MAN_ID { get; set; } = default(decimal?);

        /// <summary>
        /// 揽件员工号
        /// </summary>
        public string RECVICE_MAN_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 揽件员姓名
        /// </summary>
        public string RECVICE_MAN { get; set; } = string.Empty;

        /// <summary>
        /// 重量
        /// </summary>
        public decimal WEIGHT { get; set; }

        /// <summary>
        /// 集包袋号
        /// </summary>
        public string OWNER_BAG_NO { get; set; } = string.Empty;

        /// <summary>
        /// 班次
        /// </summary>
        public string CLASS { get; set; } = string.Empty;

        /// <summary>
        /// 扫描网点编码
        /// </summary>
        public string SCAN_SITE { get; set; } = string.Empty;

        /// <summary>
        /// 客户ID
        /// </summary>
        public decimal? CUSTOMER_ID { get; set; } = default(decimal?);

        /// <summary>
        /// 客户编码
        /// </summary>
        public string CUSTOMER_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CUSTOMER_NAME { get; set; } = string.Empty;

        /// <summary>
        /// 扫描费
        /// </summary>
        public decimal SCAN_FEE { get; set; }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public string SCAN_TYPE { get; set; } = string.Empty;

        /// <summary>
        /// 包裹类型
        /// </summary>
        public string GOODS_TYPE { get; set; } = string.Empty;

        /// <summary>
        /// 单号
        /// </summary>
        public string BILL_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; } = string.Empty;

        /// <summary>
        /// 其他费用
        /// </summary>
        public decimal OTHER_FEE { get; set; }

        /// <summary>
        /// 扫描网点所属省
        /// </summary>
        public decimal SCAN_PROVINCE_ID { get; set; }

        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime SCAN_DATE { get; set; }

        /// <summary>
        /// 扫描员工号
        /// </summary>
        public string SCAN_MAN_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 扫描员姓名
        /// </summary>
        public string SCAN_MAN { get; set; } = string.Empty;

        /// <summary>
        /// 上一站站点编码
        /// </summary>
        public string PRE_STATION_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 扫描网点编码
        /// </summary>
        public string SCAN_SITE_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 派件网点编码
        /// </summary>
        public string DISPATCH_SITE_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 班次编码
        /// </summary>
        public string CLASS_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 包裹类型编码
        /// </summary>
        public string GOODS_TYPE_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 快件类型编码
        /// </summary>
        public string FAST_TYPE_CODE { get; set; } = string.Empty;

        /// <summary>
        /// 是否网上下单
        /// </summary>
        public decimal? ON_INTERNET { get; set; } = default(decimal?);

        /// <summary>
        /// 是否保价单
        /// </summary>
        public decimal? IS_INSUREVALUEBILL { get; set; } = default(decimal?);

        /// <summary>
        /// 实名认证状态
        /// </summary>
        public string REAL_NAME_STATUS { get; set; } = string.Empty;

        /// <summary>
        /// RFID
        /// </summary>
        public string RFID { get; set; } = string.Empty;

        /// <summary>
        /// Hides FACT_WEIGHT from debugger variable windows only; it stays public and is still
        /// filled by GetFrom from the FACT_WEIGHT column.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        /// <summary>
        /// 实际重量
        /// </summary>
        public decimal FACT_WEIGHT { get; set; } = default(decimal);

        /// <summary>
        /// The setter is internal, so code outside this assembly can read but not assign it; unlike
        /// the other strings it has no string.Empty initializer, so it stays null until something
        /// sets it.
        /// </summary>
        public string ON_ERROR_INFO { get; internal set; }
        #endregion

        #region 实例模型
        /// <summary>
        /// 从数据容器中取出,并填充所有字段
        /// 如果是由代码生成工具生成的:可以把下列代码复制到相应的Entity层的派生类中,并把代码中的readerfunctionname 换成实体名称
        /// </summary>
        /// <param name="dr">数据容器</param>
        /// <returns>填充好的实体</returns>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // This runs before the column reads below, so if GetFromExpand assigns any property
            // that is also assigned here, the value set in this method wins.
            GetFromExpand(dr);
            // SCAN_COST_ID is a non-nullable decimal, so whatever ConvertToDecimal returns for an
            // empty cell is stored as a value; only properties filled by ConvertToNullableDecimal
            // can hold null.
            SCAN_COST_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_COST_ID]);
            // Optional IDs use ConvertToNullableDecimal so the property can keep null; changing a
            // property between decimal and decimal? means switching the converter on its line too.
            PRE_STATION_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_STATION_ID]);
            DISP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISP_PROVINCE_ID]);
            // Stored as one string; nothing here splits it into three dimensions or checks it
            // against the layout in its doc comment.
            GOODS_LWH = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_LWH]);
            PAIJIAN_FEE = BaseBusinessLogic.ConvertToDecimal(dr[FieldPAIJIAN_FEE]);
            DISPATCH_SITE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_SITE_ID]);
            BILL_SUN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_SUN_CODE]);
            TRANSFER_FEE = BaseBusinessLogic.ConvertToDecimal(dr[FieldTRANSFER_FEE]);
            // UPLOAD_DATE and SCAN_DATE are non-nullable DateTime, so neither can record a missing
            // date as null.
            UPLOAD_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldUPLOAD_DATE]);
            SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            // The piece count is a decimal, so a caller needing an integer must convert it itself.
            PIECE = BaseBusinessLogic.ConvertToDecimal(dr[FieldPIECE]);
            DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
            // PRE_STATION and PRE_STATION_CODE read two separate columns; GetFrom derives neither
            // from the other, so they can disagree.
            PRE_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_STATION]);
            SCAN_EQUIPMENT_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_EQUIPMENT_CODE]);
            FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
            // VOLUME_WEIGHT, WEIGHT and FACT_WEIGHT come from three separate columns; no weight is
            // computed here from GOODS_LWH or from another weight.
            VOLUME_WEIGHT = BaseBusinessLogic.ConvertToDecimal(dr[FieldVOLUME_WEIGHT]);
            // DISPATCH_SITE and DISPATCH_SITE_CODE are filled independently, as are SCAN_SITE and
            // SCAN_SITE_CODE, even though each pair shares the same doc description.
            DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            PRE_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_PROVINCE_ID]);
            // This nullable property is filled with ConvertToNullableDecimal, like the other nullable
            // IDs.
            RECVICE_MAN_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldRECVICE_MAN_ID]);
            // RECVICE_MAN_CODE and RECVICE_MAN are separate text columns loaded beside
            // RECVICE_MAN_ID, and nothing here checks that the three agree.
            RECVICE_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRECVICE_MAN_CODE]);
            RECVICE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECVICE_MAN]);
            WEIGHT = BaseBusinessLogic.ConvertToDecimal(dr[FieldWEIGHT]);
            // The bag number is loaded without passing through BagBillRegexUtil's check-digit
            // test, so a number with a wrong last digit is kept unchanged.
            OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
            CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
            SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
            CUSTOMER_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_ID]);
            CUSTOMER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CODE]);
            CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
            // SCAN_FEE is one of four fee columns, with PAIJIAN_FEE, TRANSFER_FEE and OTHER_FEE;
            // GetFrom reads each one separately and computes no total.
            SCAN_FEE = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_FEE]);
            SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
            GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            OTHER_FEE = BaseBusinessLogic.ConvertToDecimal(dr[FieldOTHER_FEE]);
            // SCAN_PROVINCE_ID is a plain decimal while PRE_PROVINCE_ID and DISP_PROVINCE_ID are
            // decimal?, so only the scan province cannot be null after loading.
            SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            SCAN_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
            SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
            PRE_STATION_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_STATION_CODE]);
            SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
            DISPATCH_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE_CODE]);
            // The class, goods type and fast type codes sit beside name columns read earlier;
            // GetFrom fills both without looking one up from the other.
            CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
            GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
            FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
            // Yes/no flags are held as decimal? and are not mapped to bool here, so any caller
            // must interpret the numeric value itself.
            ON_INTERNET = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldON_INTERNET]);
            IS_INSUREVALUEBILL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldIS_INSUREVALUEBILL]);
            REAL_NAME_STATUS = BaseBusinessLogic.ConvertToString(dr[FieldREAL_NAME_STATUS]);
            RFID = BaseBusinessLogic.ConvertToString(dr[FieldRFID]);
            FACT_WEIGHT = BaseBusinessLogic.ConvertToDecimal(dr[FieldFACT_WEIGHT]);
            // Assigning here works because GetFrom is in the same class, which the internal setter
            // allows.
            ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            // Returns this instance, now filled, rather than a new entity, so the caller gets back
            // the object GetFrom was called on.
            return this;
        }
        #endregion
        #region 属性名
        /// <summary>
        /// This table name is paired with the column names below; like them it can be reassigned
        /// from anywhere, and any later read sees the new value.
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_HASEEREC";
        /// <summary>
        /// Each Field string holds the column name GetFrom indexes the row with, spelled like its
        /// property; renaming a property does not rename its column.
        /// </summary>
        public static string FieldSCAN_COST_ID = "SCAN_COST_ID";
        public static string FieldPRE_STATION_ID = "PRE_STATION_ID";
        public static string FieldDISP_PROVINCE_ID = "DISP_PROVINCE_ID";
        public static string FieldGOODS_LWH = "GOODS_LWH";
        public static string FieldPAIJIAN_FEE = "PAIJIAN_FEE";
        public static string FieldDISPATCH_SITE_ID = "DISPATCH_SITE_ID";
        public static string FieldBILL_SUN_CODE = "BILL_SUN_CODE";
        public static string FieldTRANSFER_FEE = "TRANSFER_FEE";
        public static string FieldUPLOAD_DATE = "UPLOAD_DATE";
        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
        public static string FieldPIECE = "PIECE";
        public static string FieldDATA_FROM = "DATA_FROM";
        public static string FieldPRE_STATION = "PRE_STATION";
        public static string FieldSCAN_EQUIPMENT_CODE = "SCAN_EQUIPMENT_CODE";
        public static string FieldFAST_TYPE = "FAST_TYPE";
        public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
        public static string FieldPRE_PROVINCE_ID = "PRE_PROVINCE_ID";
        public static string FieldRECVICE_MAN_ID = "RECVICE_MAN_ID";
        public static string FieldRECVICE_MAN_CODE = "RECVICE_MAN_CODE";
        public static string FieldRECVICE_MAN = "RECVICE_MAN";
        public static string FieldWEIGHT = "WEIGHT";
        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
        public static string FieldCLASS = "CLASS";
        public static string FieldSCAN_SITE = "SCAN_SITE";
        public static string FieldCUSTOMER_ID = "CUSTOMER_ID";
        public static string FieldCUSTOMER_CODE = "CUSTOMER_CODE";
        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
        public static string FieldSCAN_FEE = "SCAN_FEE";
        public static string FieldSCAN_TYPE = "SCAN_TYPE";
        public static string FieldGOODS_TYPE = "GOODS_TYPE";
        public static string FieldBILL_CODE = "BILL_CODE";
        public static string FieldREMARK = "REMARK";
        public static string FieldOTHER_FEE = "OTHER_FEE";
        public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
        public static string FieldSCAN_DATE = "SCAN_DATE";
        public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
        public static string FieldSCAN_MAN = "SCAN_MAN";
        public static string FieldPRE_STATION_CODE = "PRE_STATION_CODE";
        public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
        public static string FieldDISPATCH_SITE_CODE = "DISPATCH_SITE_CODE";
        public static string FieldCLASS_CODE = "CLASS_CODE";
        public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
        public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
        public static string FieldON_INTERNET = "ON_INTERNET";
        public static string FieldIS_INSUREVALUEBILL = "IS_INSUREVALUEBILL";
        public static string FieldREAL_NAME_STATUS = "REAL_NAME_STATUS";
        public static string FieldRFID = "RFID";
        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
        /// <summary>
        /// Names the column behind the internal-set ON_ERROR_INFO property.
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";

        #endregion

        /// <summary>
        /// This sits outside the 属性名 region and GetFrom never reads it; the dimensions come from
        /// FieldGOODS_LWH, whose value differs from LWH.
        /// </summary>
        public static string Field_LWH = "LWH";
    }
}
