/*
 * Maps one row of the DRARELOR_SCAN_COME table onto a typed object. The public static Field*
 * strings hold the column names, and each property wraps a private backing field, apart from
 * ON_ERROR_INFO, which is an auto-property. A new instance starts with its string fields set to
 * string.Empty and most nullable decimals set to null by the constructor. The GetFrom override
 * fills the object from an IDataRow: it first calls GetFromExpand, then reads each column by its
 * Field* name through the matching BaseBusinessLogic converter, and returns the same instance.
 * Property setters do no checking, so any value a caller assigns is stored as is.
 */
using DotNet.Utilities;
using System;
using DotNet.Model;
namespace DRARELOR.Scan.Business
{
	/// <summary>
	/// SCAN_COMEEntity
	/// </summary>
	public class DRARELOR_SCAN_COMEEntity : BaseEntity
	{
		#region
		/// <summary>
		/// TableName and the Field* names are static fields, not constants, so every instance
		/// shares them. GetFrom finds each column through these fields when it runs, so renaming a
		/// column here changes the column it reads. The Chinese trailing comments are the column
		/// labels.
		/// </summary>
		public static string TableName = "DRARELOR_SCAN_COME";
		public static string FieldSCAN_DATE = "SCAN_DATE";		//扫描时间	
		public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";		//扫描省ID	
		public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";		//扫描站点ID	
		public static string FieldBILL_CODE = "BILL_CODE";		//运单号	
		public static string FieldDISPATCH_ID = "DISPATCH_ID";		//到件快递公司	
		public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";		//前一站名称	
		public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";		//前续下一站站点号	
		public static string FieldFACT_WEIGHT = "FACT_WEIGHT";		//实重	
		public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";		//是否返单	
		public static string FieldTRANSFER_FEE = "TRANSFER_FEE";		//到件运费	
		public static string FieldPDA_CODE = "PDA_CODE";		//PDA单帐号	
		public static string FieldNET_MANAGE_FEE = "NET_MANAGE_FEE";		//网络管理费	
		public static string FieldPIECE = "PIECE";		//件数	
		public static string FieldDATA_FROM = "DATA_FROM";		//数据来源	
		public static string FieldREGISTER_DATE = "REGISTER_DATE";		//上传时间	
		public static string FieldFAST_TYPE = "FAST_TYPE";		//快件类型	
		public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";		//体积重量	
		public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";		//中转运单	
		public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";		//是否退件	
		public static string FieldDISPATCH_SITE = "DISPATCH_SITE";		//网点类型	
		public static string FieldWEIGHT = "WEIGHT";		//重量	
		public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";		//货包号	
		public static string FieldCLASS = "CLASS";		//品类	
		public static string FieldSCAN_SITE = "SCAN_SITE";		//扫描站点	
		public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";		//客户名称	
		public static string FieldSCAN_FEE = "SCAN_FEE";		//揽收费	
		public static string FieldCAR_CODE = "CAR_CODE";		//拖车编号	
		public static string FieldSCAN_TYPE = "SCAN_TYPE";		//扫描类型	
		public static string FieldLWH = "LWH";		//长宽高	
		public static string FieldGOODS_TYPE = "GOODS_TYPE";		//货物类型	
		public static string FieldAGENT_SERIAL = "AGENT_SERIAL";		//代收货款编号	
		public static string FieldREMARK = "REMARK";		//备注	
		public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";		//前一站省份站点号	
		public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";		//派件员/发车员	
		public static string FieldOTHER_FEE = "OTHER_FEE";		//其他费用	
		public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";		//扫描人	
		public static string FieldAGENT_NO = "AGENT_NO";		//代收款金额	
		/// <summary>
		/// The names from here to FieldON_ERROR_INFO carry no label comment. GetFrom reads each of
		/// them the same way as the labelled ones above.
		/// </summary>
		public static string FieldAGENT_NAME = "AGENT_NAME";
		public static string FieldSCAN_MAN = "SCAN_MAN";
		public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";
		public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
		public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";
		public static string FieldDISPATCH_CODE = "DISPATCH_CODE";
		public static string FieldCLASS_CODE = "CLASS_CODE";
		public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
		public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
		public static string FieldPAIJIAN_FEE = "PAIJIAN_FEE";
		/// <summary>
		/// This column is read into the ON_ERROR_INFO auto-property. That makes it the only mapped
		/// column without a private backing field in this class.
		/// </summary>
		public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";
		#endregion
		#region
		/// <summary>
		/// 扫描时间
		/// </summary>
		public System.DateTime SCAN_DATE
		{
			// SCAN_DATE is a non-nullable DateTime, and the constructor leaves its backing field
			// alone. A new entity therefore reports DateTime.MinValue here until it is set or
			// filled by GetFrom.
			get
			{
				return _SCAN_DATE;
			}
			set
			{
				_SCAN_DATE=value;
			}
		}
		/// <summary>
		/// 扫描省ID
		/// </summary>
		public decimal SCAN_PROVINCE_ID
		{
			// SCAN_PROVINCE_ID and SCAN_SITE_ID are plain decimal rather than decimal?, so an
			// unset entity reads 0 for both. GetFrom fills them through ConvertToDecimal instead
			// of the nullable converter.
			get
			{
				return _SCAN_PROVINCE_ID;
			}
			set
			{
				_SCAN_PROVINCE_ID=value;
			}
		}
		/// <summary>
		/// 扫描站点ID
		/// </summary>
		public decimal SCAN_SITE_ID
		{
			get
			{
				return _SCAN_SITE_ID;
			}
			set
			{
				_SCAN_SITE_ID=value;
			}
		}
		/// <summary>
		/// 运单号
		/// </summary>
		public string BILL_CODE
		{
			// The constructor sets BILL_CODE to string.Empty rather than null. The setter accepts
			// null, so code reading it should not assume a non-null string.
			get
			{
				return _BILL_CODE;
			}
			set
			{
				_BILL_CODE=value;
			}
		}
		/// <summary>
		/// 到件快递公司
		/// </summary>
		public decimal? DISPATCH_ID
		{
			// DISPATCH_ID is nullable, and null stands for no value. Both the constructor and
			// GetFrom (through ConvertToNullableDecimal) can leave it null.
			get
			{
				return _DISPATCH_ID;
			}
			set
			{
				_DISPATCH_ID=value;
			}
		}
		/// <summary>
		/// 前一站名称
		/// </summary>
		public string PRE_OR_NEXT_STATION
		{
			get
			{
				return _PRE_OR_NEXT_STATION;
			}
			set
			{
				_PRE_OR_NEXT_STATION=value;
			}
		}
		/// <summary>
		/// 前续下一站站点号
		/// </summary>
		public decimal? PRE_OR_NEX_STA_ID
		{
			get
			{
				return _PRE_OR_NEX_STA_ID;
			}
			set
			{
				_PRE_OR_NEX_STA_ID=value;
			}
		}
		/// <summary>
		/// 实重
		/// </summary>
		public decimal? FACT_WEIGHT
		{
			// Unlike the other nullable decimals, the backing field of FACT_WEIGHT starts at 0
			// through its field initializer. A fresh entity therefore reports 0 here rather than
			// null until GetFrom replaces the value.
			get
			{
				return _FACT_WEIGHT;
			}
			set
			{
				_FACT_WEIGHT=value;
			}
		}
		/// <summary>
		/// 是否返单
		/// </summary>
		public decimal? BL_RETURN_BILL_ID
		{
			// BL_RETURN_BILL_ID is labelled as a yes/no flag but is stored as decimal?. The code
			// never turns it into a bool, so callers compare the raw numeric value themselves.
			get
			{
				return _BL_RETURN_BILL_ID;
			}
			set
			{
				_BL_RETURN_BILL_ID=value;
			}
		}
		/// <summary>
		/// 到件运费
		/// </summary>
		public decimal? TRANSFER_FEE
		{
			get
			{
				return _TRANSFER_FEE;
			}
			set
			{
				_TRANSFER_FEE=value;
			}
		}
		/// <summary>
		/// PDA单帐号
		/// </summary>
		public string PDA_CODE
		{
			get
			{
				return _PDA_CODE;
			}
			set
			{
				_PDA_CODE=value;
			}
		}
		/// <summary>
		/// 网络管理费
		/// </summary>
		public decimal? NET_MANAGE_FEE
		{
			get
			{
				return _NET_MANAGE_FEE;
			}
			set
			{
				_NET_MANAGE_FEE=value;
			}
		}
		/// <summary>
		/// 件数
		/// </summary>
		public decimal? PIECE
		{
			// PIECE is a nullable decimal, so a piece count can hold fractional values or null.
			// Nothing here rounds it or limits its range.
			get
			{
				return _PIECE;
			}
			set
			{
				_PIECE=value;
			}
		}
		/// <summary>
		/// 数据来源
		/// </summary>
		public string DATA_FROM
		{
			get
			{
				return _DATA_FROM;
			}
			set
			{
				_DATA_FROM=value;
			}
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		public System.DateTime REGISTER_DATE
		{
			// REGISTER_DATE works like SCAN_DATE. It is a non-nullable DateTime that the
			// constructor does not set, so it stays DateTime.MinValue until assigned.
			get
			{
				return _REGISTER_DATE;
			}
			set
			{
				_REGISTER_DATE=value;
			}
		}
		/// <summary>
		/// 快件类型
		/// </summary>
		public string FAST_TYPE
		{
			get
			{
				return _FAST_TYPE;
			}
			set
			{
				_FAST_TYPE=value;
			}
		}
		/// <summary>
		/// 体积重量
		/// </summary>
		public decimal? VOLUME_WEIGHT
		{
			// VOLUME_WEIGHT and WEIGHT are kept apart from FACT_WEIGHT, and no code here derives
			// one from another. Each is filled only from its own column.
			get
			{
				return _VOLUME_WEIGHT;
			}
			set
			{
				_VOLUME_WEIGHT=value;
			}
		}
		/// <summary>
		/// 中转运单
		/// </summary>
		public string TRANSFERE_BILL_CODE
		{
			get
			{
				return _TRANSFERE_BILL_CODE;
			}
			set
			{
				_TRANSFERE_BILL_CODE=value;
			}
		}
		/// <summary>
		/// 是否退件
		/// </summary>
		public decimal? BL_UNTREAD_PIECE_ID
		{
			get
			{
				return _BL_UNTREAD_PIECE_ID;
			}
			set
			{
				_BL_UNTREAD_PIECE_ID=value;
			}
		}
		/// <summary>
		/// 网点类型
		/// </summary>
		public string DISPATCH_SITE
		{
			get
			{
				return _DISPATCH_SITE;
			}
			set
			{
				_DISPATCH_SITE=value;
			}
		}
		/// <summary>
		/// 重量
		/// </summary>
		public decimal? WEIGHT
		{
			get
			{
				return _WEIGHT;
			}
			set
			{
				_WEIGHT=value;
			}
		}
		/// <summary>
		/// 货包号
		/// </summary>
		public string OWNER_BAG_NO
		{
			get
			{
				return _OWNER_BAG_NO;
			}
			set
			{
				_OWNER_BAG_NO=value;
			}
		}
		/// <summary>
		/// 品类
		/// </summary>
		public string CLASS
		{
			get
			{
				return _CLASS;
			}
			set
			{
				_CLASS=value;
			}
		}
		/// <summary>
		/// 扫描站点
		/// </summary>
		public string SCAN_SITE
		{
			get
			{
				return _SCAN_SITE;
			}
			set
			{
				_SCAN_SITE=value;
			}
		}
		/// <summary>
		/// 客户名称
		/// </summary>
		public string CUSTOMER_NAME
		{
			get
			{
				return _CUSTOMER_NAME;
			}
			set
			{
				_CUSTOMER_NAME=value;
			}
		}
		/// <summary>
		/// 揽收费
		/// </summary>
		public decimal? SCAN_FEE
		{
			get
			{
				return _SCAN_FEE;
			}
			set
			{
				_SCAN_FEE=value;
			}
		}
		/// <summary>
		/// 拖车编号
		/// </summary>
		public string CAR_CODE
		{
			get
			{
				return _CAR_CODE;
			}
			set
			{
				_CAR_CODE=value;
			}
		}
		/// <summary>
		/// 扫描类型
		/// </summary>
		public string SCAN_TYPE
		{
			get
			{
				return _SCAN_TYPE;
			}
			set
			{
				_SCAN_TYPE=value;
			}
		}
		/// <summary>
		/// 长宽高
		/// </summary>
		public string LWH
		{
			// LWH holds the dimensions as a single string. Nothing here splits it into numbers or
			// checks its format.
			get
			{
				return _LWH;
			}
			set
			{
				_LWH=value;
			}
		}
		/// <summary>
		/// 货物类型
		/// </summary>
		public string GOODS_TYPE
		{
			get
			{
				return _GOODS_TYPE;
			}
			set
			{
				_GOODS_TYPE=value;
			}
		}
		/// <summary>
		/// 代收货款编号
		/// </summary>
		public string AGENT_SERIAL
		{
			get
			{
				return _AGENT_SERIAL;
			}
			set
			{
				_AGENT_SERIAL=value;
			}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string REMARK
		{
			get
			{
				return _REMARK;
			}
			set
			{
				_REMARK=value;
			}
		}
		/// <summary>
		/// 前一站省份站点号
		/// </summary>
		public decimal? PREP_PROVINCE_ID
		{
			get
			{
				return _PREP_PROVINCE_ID;
			}
			set
			{
				_PREP_PROVINCE_ID=value;
			}
		}
		/// <summary>
		/// 派件员/发车员
		/// </summary>
		public string DISPATCH_OR_SEND_MAN
		{
			get
			{
				return _DISPATCH_OR_SEND_MAN;
			}
			set
			{
				_DISPATCH_OR_SEND_MAN=value;
			}
		}
		/// <summary>
		/// 其他费用
		/// </summary>
		public decimal? OTHER_FEE
		{
			get
			{
				return _OTHER_FEE;
			}
			set
			{
				_OTHER_FEE=value;
			}
		}
		/// <summary>
		/// 扫描人
		/// </summary>
		public string SCAN_MAN_CODE
		{
			get
			{
				return _SCAN_MAN_CODE;
			}
			set
			{
				_SCAN_MAN_CODE=value;
			}
		}
		/// <summary>
		/// 代收款金额
		/// </summary>
		public string AGENT_NO
		{
			// AGENT_NO is labelled as an amount but is typed string, and GetFrom reads it with
			// ConvertToString. Any numeric handling of it is left to the caller.
			get
			{
				return _AGENT_NO;
			}
			set
			{
				_AGENT_NO=value;
			}
		}
		/// <summary>
		/// The properties from here to PAIJIAN_FEE have no summary comment. They follow the same
		/// get/set pattern over a private backing field.
		/// </summary>
		public string AGENT_NAME
		{
			get
			{
				return _AGENT_NAME;
			}
			set
			{
				_AGENT_NAME=value;
			}
		}
		public string SCAN_MAN
		{
			get
			{
				return _SCAN_MAN;
			}
			set
			{
				_SCAN_MAN=value;
			}
		}
		public string PRE_OR_NEX_STA_CODE
		{
			get
			{
				return _PRE_OR_NEX_STA_CODE;
			}
			set
			{
				_PRE_OR_NEX_STA_CODE=value;
			}
		}
		public string SCAN_SITE_CODE
		{
			get
			{
				return _SCAN_SITE_CODE;
			}
			set
			{
				_SCAN_SITE_CODE=value;
			}
		}
		public string DISPATCH_OR_SEND_MAN_CODE
		{
			get
			{
				return _DISPATCH_OR_SEND_MAN_CODE;
			}
			set
			{
				_DISPATCH_OR_SEND_MAN_CODE=value;
			}
		}
		public string DISPATCH_CODE
		{
			get
			{
				return _DISPATCH_CODE;
			}
			set
			{
				_DISPATCH_CODE=value;
			}
		}
		public string CLASS_CODE
		{
			get
			{
				return _CLASS_CODE;
			}
			set
			{
				_CLASS_CODE=value;
			}
		}
		public string GOODS_TYPE_CODE
		{
			get
			{
				return _GOODS_TYPE_CODE;
			}
			set
			{
				_GOODS_TYPE_CODE=value;
			}
		}
		public string FAST_TYPE_CODE
		{
			get
			{
				return _FAST_TYPE_CODE;
			}
			set
			{
				_FAST_TYPE_CODE=value;
			}
		}
		/// <summary>
		/// PAIJIAN_FEE is the last fee column with a backing field. It is nullable and filled by
		/// ConvertToNullableDecimal like the other fees.
		/// </summary>
		public decimal? PAIJIAN_FEE
		{
			get
			{
				return _PAIJIAN_FEE;
			}
			set
			{
				_PAIJIAN_FEE=value;
			}
		}
		/// <summary>
		/// 报错信息
		/// </summary>
		public string ON_ERROR_INFO { get; set; }
		#endregion
		//private
		private System.DateTime _SCAN_DATE;
		/// <summary>
		/// The backing fields keep the types of their properties. Those holding a plain decimal or
		/// DateTime can never be null and default to 0 or DateTime.MinValue.
		/// </summary>
		private decimal _SCAN_PROVINCE_ID;
		private decimal _SCAN_SITE_ID;
		private string _BILL_CODE;
		private decimal? _DISPATCH_ID;
		private string _PRE_OR_NEXT_STATION;
		private decimal? _PRE_OR_NEX_STA_ID;
		/// <summary>
		/// This initializer runs before the constructor body, and the constructor does not reset
		/// _FACT_WEIGHT. The 0 therefore stays until a setter or GetFrom overwrites it.
		/// </summary>
		private decimal? _FACT_WEIGHT=0;
		private decimal? _BL_RETURN_BILL_ID;
		private decimal? _TRANSFER_FEE;
		private string _PDA_CODE;
		private decimal? _NET_MANAGE_FEE;
		private decimal? _PIECE;
		private string _DATA_FROM;
		/// <summary>
		/// Neither _REGISTER_DATE nor _SCAN_DATE is assigned in the constructor, so both begin at
		/// the DateTime default.
		/// </summary>
		private System.DateTime _REGISTER_DATE;
		private string _FAST_TYPE;
		private decimal? _VOLUME_WEIGHT;
		private string _TRANSFERE_BILL_CODE;
		private decimal? _BL_UNTREAD_PIECE_ID;
		private string _DISPATCH_SITE;
		private decimal? _WEIGHT;
		private string _OWNER_BAG_NO;
		private string _CLASS;
		private string _SCAN_SITE;
		private string _CUSTOMER_NAME;
		private decimal? _SCAN_FEE;
		private string _CAR_CODE;
		private string _SCAN_TYPE;
		private string _LWH;
		private string _GOODS_TYPE;
		private string _AGENT_SERIAL;
		private string _REMARK;
		private decimal? _PREP_PROVINCE_ID;
		private string _DISPATCH_OR_SEND_MAN;
		private decimal? _OTHER_FEE;
		private string _SCAN_MAN_CODE;
		private string _AGENT_NO;
		private string _AGENT_NAME;
		private string _SCAN_MAN;
		private string _PRE_OR_NEX_STA_CODE;
		private string _SCAN_SITE_CODE;
		private string _DISPATCH_OR_SEND_MAN_CODE;
		private string _DISPATCH_CODE;
		private string _CLASS_CODE;
		private string _GOODS_TYPE_CODE;
		private string _FAST_TYPE_CODE;
		private decimal? _PAIJIAN_FEE;

		/// <summary>
		/// The constructor sets every string backing field to string.Empty and most nullable
		/// decimals to null. It leaves these at their defaults: the two DateTime fields, the two
		/// plain decimal IDs, _FACT_WEIGHT (which keeps its initializer value of 0) and
		/// ON_ERROR_INFO, which stays null unlike the other strings.
		/// </summary>
		public DRARELOR_SCAN_COMEEntity()
		{
			// Because the strings start empty rather than null, code that checks only for null
			// will treat a fresh entity as having values. string.IsNullOrEmpty covers both states.
			this._BILL_CODE=string.Empty;			
			this._DISPATCH_ID = null;			
			this._PRE_OR_NEXT_STATION=string.Empty;			
			this._PRE_OR_NEX_STA_ID = null;			
			this._BL_RETURN_BILL_ID = null;			
			this._TRANSFER_FEE = null;			
			this._PDA_CODE=string.Empty;			
			this._NET_MANAGE_FEE = null;			
			this._PIECE = null;			
			this._DATA_FROM=string.Empty;			
			this._FAST_TYPE=string.Empty;			
			this._VOLUME_WEIGHT = null;			
			this._TRANSFERE_BILL_CODE=string.Empty;			
			this._BL_UNTREAD_PIECE_ID = null;			
			this._DISPATCH_SITE=string.Empty;			
			this._WEIGHT = null;			
			this._OWNER_BAG_NO=string.Empty;			
			this._CLASS=string.Empty;			
			this._SCAN_SITE=string.Empty;			
			this._CUSTOMER_NAME=string.Empty;			
			this._SCAN_FEE = null;			
			this._CAR_CODE=string.Empty;			
			this._SCAN_TYPE=string.Empty;			
			this._LWH=string.Empty;			
			this._GOODS_TYPE=string.Empty;			
			this._AGENT_SERIAL=string.Empty;			
			this._REMARK=string.Empty;			
			this._PREP_PROVINCE_ID = null;			
			this._DISPATCH_OR_SEND_MAN=string.Empty;			
			this._OTHER_FEE = null;			
			this._SCAN_MAN_CODE=string.Empty;			
			this._AGENT_NO=string.Empty;			
			this._AGENT_NAME=string.Empty;			
			this._SCAN_MAN=string.Empty;			
			this._PRE_OR_NEX_STA_CODE=string.Empty;			
			this._SCAN_SITE_CODE=string.Empty;			
			this._DISPATCH_OR_SEND_MAN_CODE=string.Empty;			
			this._DISPATCH_CODE=string.Empty;			
			this._CLASS_CODE=string.Empty;			
			this._GOODS_TYPE_CODE=string.Empty;			
			this._FAST_TYPE_CODE=string.Empty;			
			this._PAIJIAN_FEE = null;		
		}
        #region BaseEntity 成员

        /// <summary>
        /// GetFrom fills this instance from one data row. GetFromExpand runs first, so anything it
        /// assigns to these same fields is overwritten by the column reads below. Each read looks
        /// up dr by the static Field* name and passes the raw value to the BaseBusinessLogic
        /// converter that matches the field's type.
        /// </summary>
        protected override BaseEntity GetFrom( IDataRow dr )
        {
			GetFromExpand(dr);	
			// The converter is chosen by field type: ConvertToDateTime for the two DateTime
			// fields, ConvertToDecimal for the two plain decimal IDs, ConvertToNullableDecimal for
			// each decimal? field, and ConvertToString for each string field. Changing a
			// property's type means changing its converter here as well.
			this._SCAN_DATE=BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
			this._SCAN_PROVINCE_ID=BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
			this._SCAN_SITE_ID=BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
			this._BILL_CODE=BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			this._DISPATCH_ID=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
			this._PRE_OR_NEXT_STATION=BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
			this._PRE_OR_NEX_STA_ID=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
			// This read replaces the initializer value of 0 on _FACT_WEIGHT. After GetFrom,
			// FACT_WEIGHT can be null like the other nullable decimals.
			this._FACT_WEIGHT=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
			this._BL_RETURN_BILL_ID=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
			this._TRANSFER_FEE=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTRANSFER_FEE]);
			this._PDA_CODE=BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
			this._NET_MANAGE_FEE=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldNET_MANAGE_FEE]);
			this._PIECE=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
			this._DATA_FROM=BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
			this._REGISTER_DATE=BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
			this._FAST_TYPE=BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
			this._VOLUME_WEIGHT=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldVOLUME_WEIGHT]);
			this._TRANSFERE_BILL_CODE=BaseBusinessLogic.ConvertToString(dr[FieldTRANSFERE_BILL_CODE]);
			this._BL_UNTREAD_PIECE_ID=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_UNTREAD_PIECE_ID]);
			this._DISPATCH_SITE=BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
			this._WEIGHT=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWEIGHT]);
			this._OWNER_BAG_NO=BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
			this._CLASS=BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
			this._SCAN_SITE=BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
			this._CUSTOMER_NAME=BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
			this._SCAN_FEE=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSCAN_FEE]);
			this._CAR_CODE=BaseBusinessLogic.ConvertToString(dr[FieldCAR_CODE]);
			this._SCAN_TYPE=BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
			this._LWH=BaseBusinessLogic.ConvertToString(dr[FieldLWH]);
			this._GOODS_TYPE=BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
			this._AGENT_SERIAL=BaseBusinessLogic.ConvertToString(dr[FieldAGENT_SERIAL]);
			this._REMARK=BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
			this._PREP_PROVINCE_ID=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPREP_PROVINCE_ID]);
			this._DISPATCH_OR_SEND_MAN=BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN]);
			this._OTHER_FEE=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldOTHER_FEE]);
			this._SCAN_MAN_CODE=BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
			this._AGENT_NO=BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NO]);
			this._AGENT_NAME=BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NAME]);
			this._SCAN_MAN=BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
			this._PRE_OR_NEX_STA_CODE=BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEX_STA_CODE]);
			this._SCAN_SITE_CODE=BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
			this._DISPATCH_OR_SEND_MAN_CODE=BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN_CODE]);
			this._DISPATCH_CODE=BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_CODE]);
			this._CLASS_CODE=BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
			this._GOODS_TYPE_CODE=BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
			this._FAST_TYPE_CODE=BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
			this._PAIJIAN_FEE=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPAIJIAN_FEE]);
			// ON_ERROR_INFO is assigned through its auto-property because it has no private
			// backing field. It is the last column read.
			this.ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
			// GetFrom returns the same object it filled rather than a new one. The caller's
			// reference and the returned BaseEntity are the same instance.
			return this;
        }

        #endregion
	}
}
