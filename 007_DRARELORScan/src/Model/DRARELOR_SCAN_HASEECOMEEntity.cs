/*
 * Holds one arrival-scan record as a plain property bag and fills it from a data row. Each private
 * field backs one pass-through property. The public constructor seeds the string fields with empty
 * strings and most nullable decimals with null, and leaves the DateTime and plain decimal fields
 * at their language defaults. GetFrom, an override of the BaseEntity hook, first calls
 * GetFromExpand. It then reads every column except ON_ERROR_INFO by its static key name, converts
 * each value with the BaseBusinessLogic helper that matches the property's type, and returns the
 * same instance.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.Scan.Model   
{
	 /// <summary>
	 /// One arrival-scan row of DRARELOR_SCAN_HASEECOME. Each property has a matching static Field…
	 /// name that is used as the column key when reading a row. Renaming a column means changing
	 /// that string, not the property.
	 /// </summary>
	 public   class DRARELOR_SCAN_HASEECOMEEntity : BaseEntity
	 {
		#region 属性        
 		     
 		/// <summary>表名</summary>
		public static string TableName = "DRARELOR_SCAN_HASEECOME";
   		/// <summary><see cref="SCAN_DATE" /></summary>
		public static string FieldSCAN_DATE = "SCAN_DATE";
		/// <summary>
		/// Non-nullable, so there is no null state for "no scan time". The constructor does not set
		/// this field, so until GetFrom or a caller assigns it, it holds default(DateTime), which
		/// is DateTime.MinValue. Code that needs to detect an unset date must compare against that
		/// value.
		/// </summary>
		private System.DateTime sCAN_DATE;
        /// <summary>
		/// 扫描时间
        /// </summary>
		public System.DateTime SCAN_DATE
        {
            get {return sCAN_DATE;}
            // The setter stores the value as given, with no range, format or null check. Every
            // property in this class works the same way, so the constructor defaults are the only
            // normalisation an instance receives.
            set {sCAN_DATE=value;}
        }
  		/// <summary><see cref="SCAN_PROVINCE_ID" /></summary>
		public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
		/// <summary>
		/// A plain decimal rather than Nullable&lt;decimal&gt;, so an unset province reads as 0 and
		/// cannot be told apart from a real id of 0. For the same reason GetFrom converts it with
		/// ConvertToDecimal, not the nullable variant.
		/// </summary>
		private decimal sCAN_PROVINCE_ID;
        /// <summary>
		/// 扫描省编号
        /// </summary>
		public decimal SCAN_PROVINCE_ID
        {
            get {return sCAN_PROVINCE_ID;}
            set {sCAN_PROVINCE_ID=value;}
        }
  		/// <summary><see cref="SCAN_SITE_ID" /></summary>
		public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
		/// <summary>
		/// Same value-type pattern as SCAN_PROVINCE_ID: it starts at 0 and is loaded with
		/// ConvertToDecimal. The Field strings are public static but not readonly, so reassigning
		/// one at run time changes which column GetFrom reads for every instance.
		/// </summary>
		private decimal sCAN_SITE_ID;
        /// <summary>
		/// 扫描网点编号
        /// </summary>
		public decimal SCAN_SITE_ID
        {
            get {return sCAN_SITE_ID;}
            set {sCAN_SITE_ID=value;}
        }
  		/// <summary><see cref="BILL_CODE" /></summary>
		public static string FieldBILL_CODE = "BILL_CODE";
		/// <summary>
		/// Starts as string.Empty from the constructor, but the setter accepts null. A non-null
		/// value is therefore assured only on a fresh instance, not after a caller or GetFrom has
		/// assigned it.
		/// </summary>
		private string bILL_CODE;
        /// <summary>
		/// 物件编码
        /// </summary>
		public string BILL_CODE
        {
            get {return bILL_CODE;}
            set {bILL_CODE=value;}
        }
  		/// <summary><see cref="DISPATCH_ID" /></summary>
		public static string FieldDISPATCH_ID = "DISPATCH_ID";
		/// <summary>
		/// A nullable numeric id that starts as null. It is separate from the string DISPATCH_CODE
		/// column, and GetFrom loads the two independently, so this class does not keep them
		/// consistent with each other.
		/// </summary>
		private System.Nullable<decimal> dISPATCH_ID;
        /// <summary>
		/// 集包编号
        /// </summary>
		public System.Nullable<decimal> DISPATCH_ID
        {
            get {return dISPATCH_ID;}
            set {dISPATCH_ID=value;}
        }
  		/// <summary><see cref="PRE_OR_NEXT_STATION" /></summary>
		public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";
		private string pRE_OR_NEXT_STATION;
        /// <summary>
		/// 去向两字简称
        /// </summary>
		public string PRE_OR_NEXT_STATION
        {
            get {return pRE_OR_NEXT_STATION;}
            set {pRE_OR_NEXT_STATION=value;}
        }
  		/// <summary><see cref="PRE_OR_NEX_STA_ID" /></summary>
		public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";
		/// <summary>
		/// Paired with the string columns PRE_OR_NEXT_STATION and PRE_OR_NEX_STA_CODE. All three
		/// are loaded from separate columns, and nothing here checks that they refer to the same
		/// site.
		/// </summary>
		private System.Nullable<decimal> pRE_OR_NEX_STA_ID;
        /// <summary>
		/// 去向网点ID
        /// </summary>
		public System.Nullable<decimal> PRE_OR_NEX_STA_ID
        {
            get {return pRE_OR_NEX_STA_ID;}
            set {pRE_OR_NEX_STA_ID=value;}
        }
  		/// <summary><see cref="FACT_WEIGHT" /></summary>
		public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
		/// <summary>
		/// Unlike every other Nullable&lt;decimal&gt; field, the constructor sets this one to 0
		/// rather than null. On a fresh instance HasValue is therefore true and Value is 0. After
		/// GetFrom it holds whatever ConvertToNullableDecimal returns for its column.
		/// </summary>
		private System.Nullable<decimal> fACT_WEIGHT;
        /// <summary>
		/// 实重
        /// </summary>
		public System.Nullable<decimal> FACT_WEIGHT
        {
            get {return fACT_WEIGHT;}
            set {fACT_WEIGHT=value;}
        }
  		/// <summary><see cref="BL_RETURN_BILL_ID" /></summary>
		public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";
		private System.Nullable<decimal> bL_RETURN_BILL_ID;
        /// <summary>
		/// 物件退件ID
        /// </summary>
		public System.Nullable<decimal> BL_RETURN_BILL_ID
        {
            get {return bL_RETURN_BILL_ID;}
            set {bL_RETURN_BILL_ID=value;}
        }
  		/// <summary><see cref="TRANSFER_FEE" /></summary>
		public static string FieldTRANSFER_FEE = "TRANSFER_FEE";
		/// <summary>
		/// Fee amounts such as this one, NET_MANAGE_FEE, SCAN_FEE, OTHER_FEE and PAIJIAN_FEE are
		/// stored exactly as loaded. This class computes no totals or derived charges from them.
		/// </summary>
		private System.Nullable<decimal> tRANSFER_FEE;
        /// <summary>
		/// 派费
        /// </summary>
		public System.Nullable<decimal> TRANSFER_FEE
        {
            get {return tRANSFER_FEE;}
            set {tRANSFER_FEE=value;}
        }
  		/// <summary><see cref="PDA_CODE" /></summary>
		public static string FieldPDA_CODE = "PDA_CODE";
		private string pDA_CODE;
        /// <summary>
		/// PDA编码
        /// </summary>
		public string PDA_CODE
        {
            get {return pDA_CODE;}
            set {pDA_CODE=value;}
        }
  		/// <summary><see cref="NET_MANAGE_FEE" /></summary>
		public static string FieldNET_MANAGE_FEE = "NET_MANAGE_FEE";
		private System.Nullable<decimal> nET_MANAGE_FEE;
        /// <summary>
		/// 网点管理费
        /// </summary>
		public System.Nullable<decimal> NET_MANAGE_FEE
        {
            get {return nET_MANAGE_FEE;}
            set {nET_MANAGE_FEE=value;}
        }
  		/// <summary><see cref="PIECE" /></summary>
		public static string FieldPIECE = "PIECE";
		/// <summary>
		/// The count is typed Nullable&lt;decimal&gt; with no integer check, so the type admits
		/// fractional values. It starts as null rather than 0.
		/// </summary>
		private System.Nullable<decimal> pIECE;
        /// <summary>
		/// 件数
        /// </summary>
		public System.Nullable<decimal> PIECE
        {
            get {return pIECE;}
            set {pIECE=value;}
        }
  		/// <summary><see cref="DATA_FROM" /></summary>
		public static string FieldDATA_FROM = "DATA_FROM";
		private string dATA_FROM;
        /// <summary>
		/// 数据来源
        /// </summary>
		public string DATA_FROM
        {
            get {return dATA_FROM;}
            set {dATA_FROM=value;}
        }
  		/// <summary><see cref="REGISTER_DATE" /></summary>
		public static string FieldREGISTER_DATE = "REGISTER_DATE";
		/// <summary>
		/// The second non-nullable DateTime. Like SCAN_DATE, the constructor skips it, so it stays
		/// DateTime.MinValue until it is assigned.
		/// </summary>
		private System.DateTime rEGISTER_DATE;
        /// <summary>
		/// 登记时间
        /// </summary>
		public System.DateTime REGISTER_DATE
        {
            get {return rEGISTER_DATE;}
            set {rEGISTER_DATE=value;}
        }
  		/// <summary><see cref="FAST_TYPE" /></summary>
		public static string FieldFAST_TYPE = "FAST_TYPE";
		private string fAST_TYPE;
        /// <summary>
		/// 快件业务类型名称
        /// </summary>
		public string FAST_TYPE
        {
            get {return fAST_TYPE;}
            set {fAST_TYPE=value;}
        }
  		/// <summary><see cref="VOLUME_WEIGHT" /></summary>
		public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
		private System.Nullable<decimal> vOLUME_WEIGHT;
        /// <summary>
		/// 体积重
        /// </summary>
		public System.Nullable<decimal> VOLUME_WEIGHT
        {
            get {return vOLUME_WEIGHT;}
            set {vOLUME_WEIGHT=value;}
        }
  		/// <summary><see cref="TRANSFERE_BILL_CODE" /></summary>
		public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";
		private string tRANSFERE_BILL_CODE;
        /// <summary>
		/// 转单编号
        /// </summary>
		public string TRANSFERE_BILL_CODE
        {
            get {return tRANSFERE_BILL_CODE;}
            set {tRANSFERE_BILL_CODE=value;}
        }
  		/// <summary><see cref="BL_UNTREAD_PIECE_ID" /></summary>
		public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";
		private System.Nullable<decimal> bL_UNTREAD_PIECE_ID;
        /// <summary>
		/// 未收件网点ID
        /// </summary>
		public System.Nullable<decimal> BL_UNTREAD_PIECE_ID
        {
            get {return bL_UNTREAD_PIECE_ID;}
            set {bL_UNTREAD_PIECE_ID=value;}
        }
  		/// <summary><see cref="DISPATCH_SITE" /></summary>
		public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
		private string dISPATCH_SITE;
        /// <summary>
		/// 派送网点
        /// </summary>
		public string DISPATCH_SITE
        {
            get {return dISPATCH_SITE;}
            set {dISPATCH_SITE=value;}
        }
  		/// <summary><see cref="WEIGHT" /></summary>
		public static string FieldWEIGHT = "WEIGHT";
		/// <summary>
		/// A separate column from FACT_WEIGHT and VOLUME_WEIGHT. This class stores all three as
		/// loaded and derives none of them from the others.
		/// </summary>
		private System.Nullable<decimal> wEIGHT;
        /// <summary>
		/// 计费重量
        /// </summary>
		public System.Nullable<decimal> WEIGHT
        {
            get {return wEIGHT;}
            set {wEIGHT=value;}
        }
  		/// <summary><see cref="OWNER_BAG_NO" /></summary>
		public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
		/// <summary>
		/// Shares its description with DISPATCH_CODE, yet the two are distinct columns with
		/// distinct Field keys, and each is filled by its own line in GetFrom.
		/// </summary>
		private string oWNER_BAG_NO;
        /// <summary>
		/// 集包袋号
        /// </summary>
		public string OWNER_BAG_NO
        {
            get {return oWNER_BAG_NO;}
            set {oWNER_BAG_NO=value;}
        }
  		/// <summary><see cref="CLASS" /></summary>
		public static string FieldCLASS = "CLASS";
		/// <summary>
		/// Names and codes are stored apart: CLASS and CLASS_CODE, GOODS_TYPE and GOODS_TYPE_CODE,
		/// and FAST_TYPE and FAST_TYPE_CODE each come from their own column. No lookup here ties a
		/// code to its name.
		/// </summary>
		private string cLASS;
        /// <summary>
		/// 班次名称
        /// </summary>
		public string CLASS
        {
            get {return cLASS;}
            set {cLASS=value;}
        }
  		/// <summary><see cref="SCAN_SITE" /></summary>
		public static string FieldSCAN_SITE = "SCAN_SITE";
		private string sCAN_SITE;
        /// <summary>
		/// 扫描网点
        /// </summary>
		public string SCAN_SITE
        {
            get {return sCAN_SITE;}
            set {sCAN_SITE=value;}
        }
  		/// <summary><see cref="CUSTOMER_NAME" /></summary>
		public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
		private string cUSTOMER_NAME;
        /// <summary>
		/// 客户名称
        /// </summary>
		public string CUSTOMER_NAME
        {
            get {return cUSTOMER_NAME;}
            set {cUSTOMER_NAME=value;}
        }
  		/// <summary><see cref="SCAN_FEE" /></summary>
		public static string FieldSCAN_FEE = "SCAN_FEE";
		private System.Nullable<decimal> sCAN_FEE;
        /// <summary>
		/// 扫描费
        /// </summary>
		public System.Nullable<decimal> SCAN_FEE
        {
            get {return sCAN_FEE;}
            set {sCAN_FEE=value;}
        }
  		/// <summary><see cref="CAR_CODE" /></summary>
		public static string FieldCAR_CODE = "CAR_CODE";
		private string cAR_CODE;
        /// <summary>
		/// 车次编码
        /// </summary>
		public string CAR_CODE
        {
            get {return cAR_CODE;}
            set {cAR_CODE=value;}
        }
  		/// <summary><see cref="SCAN_TYPE" /></summary>
		public static string FieldSCAN_TYPE = "SCAN_TYPE";
		private string sCAN_TYPE;
        /// <summary>
		/// 扫描类型
        /// </summary>
		public string SCAN_TYPE
        {
            get {return sCAN_TYPE;}
            set {sCAN_TYPE=value;}
        }
  		/// <summary><see cref="LWH" /></summary>
		public static string FieldLWH = "LWH";
		/// <summary>
		/// Dimensions are kept as one free-form string; nothing here splits or parses it into
		/// numbers.
		/// </summary>
		private string lWH;
        /// <summary>
		/// 长宽高
        /// </summary>
		public string LWH
        {
            get {return lWH;}
            set {lWH=value;}
        }
  		/// <summary><see cref="GOODS_TYPE" /></summary>
		public static string FieldGOODS_TYPE = "GOODS_TYPE";
		private string gOODS_TYPE;
        /// <summary>
		/// 物品类型名称
        /// </summary>
		public string GOODS_TYPE
        {
            get {return gOODS_TYPE;}
            set {gOODS_TYPE=value;}
        }
  		/// <summary><see cref="AGENT_SERIAL" /></summary>
		public static string FieldAGENT_SERIAL = "AGENT_SERIAL";
		private string aGENT_SERIAL;
        /// <summary>
		/// 订单号
        /// </summary>
		public string AGENT_SERIAL
        {
            get {return aGENT_SERIAL;}
            set {aGENT_SERIAL=value;}
        }
  		/// <summary><see cref="REMARK" /></summary>
		public static string FieldREMARK = "REMARK";
		private string rEMARK;
        /// <summary>
		/// 备注
        /// </summary>
		public string REMARK
        {
            get {return rEMARK;}
            set {rEMARK=value;}
        }
  		/// <summary><see cref="PREP_PROVINCE_ID" /></summary>
		public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";
		private System.Nullable<decimal> pREP_PROVINCE_ID;
        /// <summary>
		/// 揽件省ID
        /// </summary>
		public System.Nullable<decimal> PREP_PROVINCE_ID
        {
            get {return pREP_PROVINCE_ID;}
            set {pREP_PROVINCE_ID=value;}
        }
  		/// <summary><see cref="DISPATCH_OR_SEND_MAN" /></summary>
		public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";
		private string dISPATCH_OR_SEND_MAN;
        /// <summary>
		/// 发件人姓名
        /// </summary>
		public string DISPATCH_OR_SEND_MAN
        {
            get {return dISPATCH_OR_SEND_MAN;}
            set {dISPATCH_OR_SEND_MAN=value;}
        }
  		/// <summary><see cref="OTHER_FEE" /></summary>
		public static string FieldOTHER_FEE = "OTHER_FEE";
		private System.Nullable<decimal> oTHER_FEE;
        /// <summary>
		/// 其他费
        /// </summary>
		public System.Nullable<decimal> OTHER_FEE
        {
            get {return oTHER_FEE;}
            set {oTHER_FEE=value;}
        }
  		/// <summary><see cref="SCAN_MAN_CODE" /></summary>
		public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
		private string sCAN_MAN_CODE;
        /// <summary>
		/// 扫描员号
        /// </summary>
		public string SCAN_MAN_CODE
        {
            get {return sCAN_MAN_CODE;}
            set {sCAN_MAN_CODE=value;}
        }
  		/// <summary><see cref="AGENT_NO" /></summary>
		public static string FieldAGENT_NO = "AGENT_NO";
		private string aGENT_NO;
        /// <summary>
		/// 网点加盟协议编码
        /// </summary>
		public string AGENT_NO
        {
            get {return aGENT_NO;}
            set {aGENT_NO=value;}
        }
  		/// <summary><see cref="AGENT_NAME" /></summary>
		public static string FieldAGENT_NAME = "AGENT_NAME";
		private string aGENT_NAME;
        /// <summary>
		/// 网点加盟协议名称
        /// </summary>
		public string AGENT_NAME
        {
            get {return aGENT_NAME;}
            set {aGENT_NAME=value;}
        }
  		/// <summary><see cref="SCAN_MAN" /></summary>
		public static string FieldSCAN_MAN = "SCAN_MAN";
		private string sCAN_MAN;
        /// <summary>
		/// 扫描员姓名
        /// </summary>
		public string SCAN_MAN
        {
            get {return sCAN_MAN;}
            set {sCAN_MAN=value;}
        }
  		/// <summary><see cref="PRE_OR_NEX_STA_CODE" /></summary>
		public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";
		private string pRE_OR_NEX_STA_CODE;
        /// <summary>
		/// 去向网点编码
        /// </summary>
		public string PRE_OR_NEX_STA_CODE
        {
            get {return pRE_OR_NEX_STA_CODE;}
            set {pRE_OR_NEX_STA_CODE=value;}
        }
  		/// <summary><see cref="SCAN_SITE_CODE" /></summary>
		public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
		private string sCAN_SITE_CODE;
        /// <summary>
		/// 扫描网点编码
        /// </summary>
		public string SCAN_SITE_CODE
        {
            get {return sCAN_SITE_CODE;}
            set {sCAN_SITE_CODE=value;}
        }
  		/// <summary><see cref="DISPATCH_OR_SEND_MAN_CODE" /></summary>
		public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";
		private string dISPATCH_OR_SEND_MAN_CODE;
        /// <summary>
		/// 发件人手机
        /// </summary>
		public string DISPATCH_OR_SEND_MAN_CODE
        {
            get {return dISPATCH_OR_SEND_MAN_CODE;}
            set {dISPATCH_OR_SEND_MAN_CODE=value;}
        }
  		/// <summary><see cref="DISPATCH_CODE" /></summary>
		public static string FieldDISPATCH_CODE = "DISPATCH_CODE";
		private string dISPATCH_CODE;
        /// <summary>
		/// 集包袋号
        /// </summary>
		public string DISPATCH_CODE
        {
            get {return dISPATCH_CODE;}
            set {dISPATCH_CODE=value;}
        }
  		/// <summary><see cref="CLASS_CODE" /></summary>
		public static string FieldCLASS_CODE = "CLASS_CODE";
		private string cLASS_CODE;
        /// <summary>
		/// 班次编码
        /// </summary>
		public string CLASS_CODE
        {
            get {return cLASS_CODE;}
            set {cLASS_CODE=value;}
        }
  		/// <summary><see cref="GOODS_TYPE_CODE" /></summary>
		public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
		private string gOODS_TYPE_CODE;
        /// <summary>
		/// 物品类型编码
        /// </summary>
		public string GOODS_TYPE_CODE
        {
            get {return gOODS_TYPE_CODE;}
            set {gOODS_TYPE_CODE=value;}
        }
  		/// <summary><see cref="FAST_TYPE_CODE" /></summary>
		public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
		private string fAST_TYPE_CODE;
        /// <summary>
		/// 快件类型编码
        /// </summary>
		public string FAST_TYPE_CODE
        {
            get {return fAST_TYPE_CODE;}
            set {fAST_TYPE_CODE=value;}
        }
  		/// <summary><see cref="PAIJIAN_FEE" /></summary>
		public static string FieldPAIJIAN_FEE = "PAIJIAN_FEE";
		private System.Nullable<decimal> pAIJIAN_FEE;
        /// <summary>
		/// 派件运费
        /// </summary>
		public System.Nullable<decimal> PAIJIAN_FEE
        {
            get {return pAIJIAN_FEE;}
            set {pAIJIAN_FEE=value;}
        }
  		/// <summary><see cref="ON_INTERNET" /></summary>
		public static string FieldON_INTERNET = "ON_INTERNET";
		/// <summary>
		/// A flag-like column typed Nullable&lt;decimal&gt;. This class gives no meaning to
		/// particular values and starts it as null, so callers must handle null separately from any
		/// set value.
		/// </summary>
		private System.Nullable<decimal> oN_INTERNET;
        /// <summary>
		/// 是否上网
        /// </summary>
		public System.Nullable<decimal> ON_INTERNET
        {
            get {return oN_INTERNET;}
            set {oN_INTERNET=value;}
        }
  		/// <summary><see cref="IS_INSUREVALUEBILL" /></summary>
		public static string FieldIS_INSUREVALUEBILL = "IS_INSUREVALUEBILL";
		/// <summary>
		/// Same shape as ON_INTERNET: a nullable decimal whose values this class does not
		/// interpret, null on a fresh instance.
		/// </summary>
		private System.Nullable<decimal> iS_INSUREVALUEBILL;
        /// <summary>
		/// 全保否
        /// </summary>
		public System.Nullable<decimal> IS_INSUREVALUEBILL
        {
            get {return iS_INSUREVALUEBILL;}
            set {iS_INSUREVALUEBILL=value;}
        }
  		/// <summary><see cref="RFID" /></summary>
		public static string FieldRFID = "RFID";
		private string rFID;
        /// <summary>
		/// RFID
        /// </summary>
		public string RFID
        {
            get {return rFID;}
            set {rFID=value;}
        }
        /// <summary><see cref="ON_ERROR_INFO" /></summary>
		public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";
		/// <summary>
        /// 错误信息
        /// </summary>
        public string ON_ERROR_INFO { get; set; }
		#endregion
		#region 方法

        /// <summary>
        /// 从DataReader中读取实体类, 预留扩展
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Runs before the typed assignments below. If the extension hook sets any of the
            // properties that follow, the column reads overwrite those values. Anything it sets
            // outside that list, such as ON_ERROR_INFO, survives.
            GetFromExpand(dr);
            // Each assignment indexes the row by the static Field string and passes the raw value
            // to the converter for the property type. ConvertToDateTime handles the two dates and
            // ConvertToDecimal the two plain ids. ConvertToNullableDecimal handles nullable
            // amounts and ids, and ConvertToString handles text.
            SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            // Uses ConvertToDecimal instead of the nullable helper because the target property
            // cannot hold null.
            SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            // Nullable columns go through ConvertToNullableDecimal, so the result keeps the
            // Nullable<decimal> type of the property and may be null. The plain converter's result
            // never can be.
            DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
            PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
            PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
            // This read overwrites the constructor's 0 default, so after loading, HasValue
            // reflects the converter's result rather than the initial 0.
            FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
            BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
            TRANSFER_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTRANSFER_FEE]);
            PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
            NET_MANAGE_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldNET_MANAGE_FEE]);
            PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
            DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
            // Each assignment reads only its own column and writes only its own property. The
            // order of these lines therefore does not affect the result, apart from their all
            // running after GetFromExpand.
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
            CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
            SCAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSCAN_FEE]);
            CAR_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCAR_CODE]);
            SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
            LWH = BaseBusinessLogic.ConvertToString(dr[FieldLWH]);
            GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
            AGENT_SERIAL = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_SERIAL]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            PREP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPREP_PROVINCE_ID]);
            DISPATCH_OR_SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN]);
            OTHER_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldOTHER_FEE]);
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
            PAIJIAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPAIJIAN_FEE]);
            // Flag columns use the same nullable converter as the amounts, so their loaded values
            // keep the nullable type and are not forced into a plain decimal.
            ON_INTERNET = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldON_INTERNET]);
            IS_INSUREVALUEBILL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldIS_INSUREVALUEBILL]);
            // This is the last column read. ON_ERROR_INFO has a Field key but no matching read
            // here, so loading leaves it as it was: null on a fresh instance, because the
            // constructor does not set it.
            RFID = BaseBusinessLogic.ConvertToString(dr[FieldRFID]);
            // Returns the instance it filled, not a new one. A caller that reuses one entity
            // across rows gets all 50 loaded properties replaced, while ON_ERROR_INFO carries over
            // unchanged.
            return this;
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public  DRARELOR_SCAN_HASEECOMEEntity()
		{
			// 变量初始化
			this.bILL_CODE = string.Empty;
			// Nullable ids and amounts start as null so that "not set" differs from 0. FACT_WEIGHT
			// is the only exception.
			this.dISPATCH_ID = null;
			this.pRE_OR_NEXT_STATION = string.Empty;
			this.pRE_OR_NEX_STA_ID = null;
			// Starts at 0, not null, so a fresh entity reports a known weight of 0 where every
			// other nullable amount reports no value.
			this.fACT_WEIGHT = 0;
			this.bL_RETURN_BILL_ID = null;
			this.tRANSFER_FEE = null;
			this.pDA_CODE = string.Empty;
			this.nET_MANAGE_FEE = null;
			this.pIECE = null;
			this.dATA_FROM = string.Empty;
			this.fAST_TYPE = string.Empty;
			this.vOLUME_WEIGHT = null;
			this.tRANSFERE_BILL_CODE = string.Empty;
			this.bL_UNTREAD_PIECE_ID = null;
			this.dISPATCH_SITE = string.Empty;
			this.wEIGHT = null;
			this.oWNER_BAG_NO = string.Empty;
			this.cLASS = string.Empty;
			this.sCAN_SITE = string.Empty;
			this.cUSTOMER_NAME = string.Empty;
			this.sCAN_FEE = null;
			this.cAR_CODE = string.Empty;
			this.sCAN_TYPE = string.Empty;
			this.lWH = string.Empty;
			this.gOODS_TYPE = string.Empty;
			this.aGENT_SERIAL = string.Empty;
			this.rEMARK = string.Empty;
			this.pREP_PROVINCE_ID = null;
			this.dISPATCH_OR_SEND_MAN = string.Empty;
			this.oTHER_FEE = null;
			this.sCAN_MAN_CODE = string.Empty;
			this.aGENT_NO = string.Empty;
			this.aGENT_NAME = string.Empty;
			this.sCAN_MAN = string.Empty;
			this.pRE_OR_NEX_STA_CODE = string.Empty;
			this.sCAN_SITE_CODE = string.Empty;
			this.dISPATCH_OR_SEND_MAN_CODE = string.Empty;
			this.dISPATCH_CODE = string.Empty;
			this.cLASS_CODE = string.Empty;
			this.gOODS_TYPE_CODE = string.Empty;
			this.fAST_TYPE_CODE = string.Empty;
			this.pAIJIAN_FEE = null;
			this.oN_INTERNET = null;
			this.iS_INSUREVALUEBILL = null;
			// The constructor leaves SCAN_DATE, REGISTER_DATE, SCAN_PROVINCE_ID, SCAN_SITE_ID and
			// ON_ERROR_INFO untouched. Until assigned they hold their language defaults:
			// DateTime.MinValue, DateTime.MinValue, 0, 0 and null.
			this.rFID = string.Empty;
		}
		#endregion
    }
}
