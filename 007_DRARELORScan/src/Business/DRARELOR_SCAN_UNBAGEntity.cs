using System;
using DotNet.Utilities;
namespace DRARELOR.Scan.Business
{
  /// <summary>
  /// 实体类: DRARELOR_SCAN_UNBAGEntity
  /// </summary>
  public class DRARELOR_SCAN_UNBAGEntity : DotNet.Model.BaseEntity
  {
  
    #region 代码自动生成器中使用的常量

    /// <summary>
    /// 表名：DRARELOR_SCAN_UNBAG
    /// </summary>
    public static string TableName = "DRARELOR_SCAN_UNBAG";
    /// <summary>
    /// 主键字段名:BILL_CODE
    /// </summary>
    public static string FieldBILL_CODE = "BILL_CODE";
    /// <summary>
    /// 字段名：SCAN_SITE_ID
    /// 扫描网点
    /// </summary>
    public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
    /// <summary>
    /// 字段名：SCAN_PROVINCE_ID
    /// 扫描部门
    /// </summary>
    public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
    /// <summary>
    /// 字段名：SCAN_DATE
    /// 扫描日期
    /// </summary>
    public static string FieldSCAN_DATE = "SCAN_DATE";
    /// <summary>
    /// 字段名：DISPATCH_ID
    /// 派送员ID
    /// </summary>
    public static string FieldDISPATCH_ID = "DISPATCH_ID";
    /// <summary>
    /// 字段名：PRE_OR_NEXT_STATION
    /// 上一站名称
    /// </summary>
    public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";
    /// <summary>
    /// 字段名：PRE_OR_NEX_STA_ID
    /// 上一站ID
    /// </summary>
    public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";
    /// <summary>
    /// 字段名：FACT_WEIGHT
    /// 实际重量
    /// </summary>
    public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
    /// <summary>
    /// 字段名：BL_RETURN_BILL_ID
    /// 回单ID
    /// </summary>
    public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";
    /// <summary>
    /// 字段名：PDA_CODE
    /// PDA编号
    /// </summary>
    public static string FieldPDA_CODE = "PDA_CODE";
    /// <summary>
    /// 字段名：PIECE
    /// 件数
    /// </summary>
    public static string FieldPIECE = "PIECE";
    /// <summary>
    /// 字段名：DATA_FROM
    /// 数据来源
    /// </summary>
    public static string FieldDATA_FROM = "DATA_FROM";
    /// <summary>
    /// 字段名：REGISTER_DATE
    /// WEB注册日期
    /// </summary>
    public static string FieldREGISTER_DATE = "REGISTER_DATE";
    /// <summary>
    /// 字段名：FAST_TYPE
    /// 快件类型
    /// </summary>
    public static string FieldFAST_TYPE = "FAST_TYPE";
    /// <summary>
    /// 字段名：VOLUME_WEIGHT
    /// 体积重量
    /// </summary>
    public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
    /// <summary>
    /// 字段名：TRANSFERE_BILL_CODE
    /// 改地址后运单号
    /// </summary>
    public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";
    /// <summary>
    /// 字段名：BL_UNTREAD_PIECE_ID
    /// 未件ID
    /// </summary>
    public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";
    /// <summary>
    /// 字段名：DISPATCH_SITE
    /// 派件网点
    /// </summary>
    public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
    /// <summary>
    /// 字段名：WEIGHT
    /// 计算重量
    /// </summary>
    public static string FieldWEIGHT = "WEIGHT";
    /// <summary>
    /// 字段名：OWNER_BAG_NO
    /// 包号
    /// </summary>
    public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
    /// <summary>
    /// 字段名：CLASS
    /// 分拣代码
    /// </summary>
    public static string FieldCLASS = "CLASS";
    /// <summary>
    /// 字段名：SCAN_SITE
    /// 扫描网点名称
    /// </summary>
    public static string FieldSCAN_SITE = "SCAN_SITE";
    /// <summary>
    /// 字段名：CUSTOMER_NAME
    /// 客户姓名
    /// </summary>
    public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
    /// <summary>
    /// 字段名：CAR_CODE
    /// 车次
    /// </summary>
    public static string FieldCAR_CODE = "CAR_CODE";
    /// <summary>
    /// 字段名：SCAN_TYPE
    /// 运单状态
    /// </summary>
    public static string FieldSCAN_TYPE = "SCAN_TYPE";
    /// <summary>
    /// 字段名：LWH
    /// 长宽高
    /// </summary>
    public static string FieldLWH = "LWH";
    /// <summary>
    /// 字段名：GOODS_TYPE
    /// 物品类型
    /// </summary>
    public static string FieldGOODS_TYPE = "GOODS_TYPE";
    /// <summary>
    /// 字段名：AGENT_SERIAL
    /// 转单工号
    /// </summary>
    public static string FieldAGENT_SERIAL = "AGENT_SERIAL";
    /// <summary>
    /// 字段名：REMARK
    /// 备注
    /// </summary>
    public static string FieldREMARK = "REMARK";
    /// <summary>
    /// 字段名：PREP_PROVINCE_ID
    /// 中心ID
    /// </summary>
    public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";
    /// <summary>
    /// 字段名：DISPATCH_OR_SEND_MAN
    /// 派送人
    /// </summary>
    public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";
    /// <summary>
    /// 字段名：SCAN_MAN_CODE
    /// 扫描员工号
    /// </summary>
    public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
    /// <summary>
    /// 字段名：AGENT_NO
    /// 代收货款卡号
    /// </summary>
    public static string FieldAGENT_NO = "AGENT_NO";
    /// <summary>
    /// 字段名：AGENT_NAME
    /// 转单网点名称
    /// </summary>
    public static string FieldAGENT_NAME = "AGENT_NAME";
    /// <summary>
    /// 字段名：SCAN_MAN
    /// 扫描员
    /// </summary>
    public static string FieldSCAN_MAN = "SCAN_MAN";
    /// <summary>
    /// 字段名：PRE_OR_NEX_STA_CODE
    /// 上一站代码
    /// </summary>
    public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";
    /// <summary>
    /// 字段名：SCAN_SITE_CODE
    /// 扫描网点代码
    /// </summary>
    public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
    /// <summary>
    /// 字段名：DISPATCH_OR_SEND_MAN_CODE
    /// 派送人代码
    /// </summary>
    public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";
    /// <summary>
    /// 字段名：DISPATCH_CODE
    /// 派件员代码
    /// </summary>
    public static string FieldDISPATCH_CODE = "DISPATCH_CODE";
    /// <summary>
    /// 字段名：CLASS_CODE
    /// 分拨类型
    /// </summary>
    public static string FieldCLASS_CODE = "CLASS_CODE";
    /// <summary>
    /// 字段名：GOODS_TYPE_CODE
    /// 物品类型代码
    /// </summary>
    public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
    /// <summary>
    /// 字段名：FAST_TYPE_CODE
    /// 快件类型代码
    /// </summary>
    public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
    /// <summary>
    /// 字段名：ON_ERROR_INFO
    /// 错件原因
    /// </summary>
    public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";

		#endregion

    #region 扩展属性
        
	//<AUTO_GEN>
    public string ON_ERROR_INFO { get; internal set; }// 错件原因

	//</AUTO_GEN>

	#endregion

		#region 构造函数

    /// <summary>
    /// DRARELOR_SCAN_UNBAGEntity的构建函数
    /// </summary>
    public DRARELOR_SCAN_UNBAGEntity()
    {
		//<AUTO_GEN>
        BILL_CODE = string.Empty;
        // Fields not assigned here (SCAN_SITE_ID, SCAN_PROVINCE_ID, SCAN_DATE, REGISTER_DATE) keep
        // their type defaults: 0 for the decimals and DateTime.MinValue for the dates.
        DISPATCH_ID = null;
        PRE_OR_NEXT_STATION = string.Empty;
        PRE_OR_NEX_STA_ID = null;
        // FACT_WEIGHT starts at 0, while the other nullable weights (VOLUME_WEIGHT, WEIGHT) start
        // at null, so code reading a new entity sees a weight of 0 here but no value for those
        // two.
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
        CUSTOMER_NAME = string.Empty;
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

		//</AUTO_GEN>
    }

		#endregion
		
		#region 代码自动生成器中使用的GetFrom和属性
  
		/// <summary>
    /// 获取子类特有的信息，由GetFrom调用
    /// </summary>
    /// <returns></returns>
    protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
    {
      // GetFromExpand runs first, so any property it sets that is also listed below is overwritten
      // by the generated reads that follow.
      this.GetFromExpand(dr);

			//<AUTO_GEN>
      BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
      // The site, province and scan date are read with the non-nullable converters, so a null
      // column still produces a value rather than null.
      SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
      SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
      SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
      // Nullable decimal columns keep null when the row has no value, unlike the non-nullable
      // reads above.
      DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
      PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
      PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
      FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
      BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
      PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
      PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
      DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
      // REGISTER_DATE is a non-nullable DateTime, so an empty column cannot be told apart from
      // whatever default ConvertToDateTime returns.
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
      // ON_ERROR_INFO is read like the other columns, but its setter is internal, so only this
      // assembly can change it after loading. The constructor does not initialise it, so a new
      // entity holds null here.
      ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
			
			//</AUTO_GEN>
      return this;
    }
    #endregion

        #region 代码自动生成器中使用的属性

    /// <summary>
    /// 字段：BILL_CODE
    /// </summary>
    public string BILL_CODE { get; set; }// 运单号

    /// <summary>
    /// 字段：SCAN_SITE_ID
    /// 扫描网点
    /// </summary>
    public decimal SCAN_SITE_ID { get; set; }// 扫描网点

    /// <summary>
    /// 字段：SCAN_PROVINCE_ID
    /// 扫描部门
    /// </summary>
    public decimal SCAN_PROVINCE_ID { get; set; }// 扫描部门

    /// <summary>
    /// 字段：SCAN_DATE
    /// 扫描日期
    /// </summary>
    public DateTime SCAN_DATE { get; set; }// 扫描日期

    /// <summary>
    /// 字段：DISPATCH_ID
    /// 派送员ID
    /// </summary>
    public decimal? DISPATCH_ID { get; set; }// 派送员ID

    /// <summary>
    /// 字段：PRE_OR_NEXT_STATION
    /// 上(下)一站名称
    /// </summary>
    public string PRE_OR_NEXT_STATION { get; set; }// 上(下)一站名称

    /// <summary>
    /// 字段：PRE_OR_NEX_STA_ID
    /// 上一站ID
    /// </summary>
    public decimal? PRE_OR_NEX_STA_ID { get; set; }// 上一站ID

    /// <summary>
    /// 字段：FACT_WEIGHT
    /// 实际重量
    /// </summary>
    public decimal? FACT_WEIGHT { get; set; }// 实际重量

    /// <summary>
    /// 字段：BL_RETURN_BILL_ID
    /// 回单ID
    /// </summary>
    public decimal? BL_RETURN_BILL_ID { get; set; }// 回单ID

    /// <summary>
    /// 字段：PDA_CODE
    /// PDA编号
    /// </summary>
    public string PDA_CODE { get; set; }// PDA编号

    /// <summary>
    /// 字段：PIECE
    /// 件数
    /// </summary>
    public decimal? PIECE { get; set; }// 件数

    /// <summary>
    /// 字段：DATA_FROM
    /// 数据来源
    /// </summary>
    public string DATA_FROM { get; set; }// 数据来源

    /// <summary>
    /// 字段：REGISTER_DATE
    /// 注册时间
    /// </summary>
    public DateTime REGISTER_DATE { get; set; }// 注册时间

    /// <summary>
    /// 字段：FAST_TYPE
    /// 快件类型
    /// </summary>
    public string FAST_TYPE { get; set; }// 快件类型

    /// <summary>
    /// 字段：VOLUME_WEIGHT
    /// 体积重量
    /// </summary>
    public decimal? VOLUME_WEIGHT { get; set; }// 体积重量

    /// <summary>
    /// 字段：TRANSFERE_BILL_CODE
    /// 改地址后运单号
    /// </summary>
    public string TRANSFERE_BILL_CODE { get; set; }// 改地址后运单号

    /// <summary>
    /// 字段：BL_UNTREAD_PIECE_ID
    /// 未件ID
    /// </summary>
    public decimal? BL_UNTREAD_PIECE_ID { get; set; }// 未件ID

    /// <summary>
    /// 字段：DISPATCH_SITE
    /// 派件网点
    /// </summary>
    public string DISPATCH_SITE { get; set; }// 派件网点

    /// <summary>
    /// 字段：WEIGHT
    /// 计算重量
    /// </summary>
    public decimal? WEIGHT { get; set; }// 计算重量

    /// <summary>
    /// 字段：OWNER_BAG_NO
    /// 包号
    /// </summary>
    public string OWNER_BAG_NO { get; set; }// 包号

    /// <summary>
    /// 字段：CLASS
    /// 分拣代码
    /// </summary>
    public string CLASS { get; set; }// 分拣代码

    /// <summary>
    /// 字段：SCAN_SITE
    /// 扫描网点名称
    /// </summary>
    public string SCAN_SITE { get; set; }// 扫描网点名称

    /// <summary>
    /// 字段：CUSTOMER_NAME
    /// 客户姓名
    /// </summary>
    public string CUSTOMER_NAME { get; set; }// 客户姓名

    /// <summary>
    /// 字段：CAR_CODE
    /// 车次
    /// </summary>
    public string CAR_CODE { get; set; }// 车次

    /// <summary>
    /// 字段：SCAN_TYPE
    /// 运单状态
    /// </summary>
    public string SCAN_TYPE { get; set; }// 运单状态

    /// <summary>
    /// 字段：LWH
    /// 长宽高
    /// </summary>
    public string LWH { get; set; }// 长宽高

    /// <summary>
    /// 字段：GOODS_TYPE
    /// 物品类型
    /// </summary>
    public string GOODS_TYPE { get; set; }// 物品类型

    /// <summary>
    /// 字段：AGENT_SERIAL
    /// 转单工号
    /// </summary>
    public string AGENT_SERIAL { get; set; }// 转单工号

    /// <summary>
    /// 字段：REMARK
    /// 备注
    /// </summary>
    public string REMARK { get; set; }// 备注

    /// <summary>
    /// 字段：PREP_PROVINCE_ID
    /// 中心ID
    /// </summary>
    public decimal? PREP_PROVINCE_ID { get; set; }// 中心ID

    /// <summary>
    /// 字段：DISPATCH_OR_SEND_MAN
    /// 派送人
    /// </summary>
    public string DISPATCH_OR_SEND_MAN { get; set; }// 派送人

    /// <summary>
    /// 字段：SCAN_MAN_CODE
    /// 扫描员工号
    /// </summary>
    public string SCAN_MAN_CODE { get; set; }// 扫描员工号

    /// <summary>
    /// 字段：AGENT_NO
    /// 代收货款卡号
    /// </summary>
    public string AGENT_NO { get; set; }// 代收货款卡号

    /// <summary>
    /// 字段：AGENT_NAME
    /// 转单网点名称
    /// </summary>
    public string AGENT_NAME { get; set; }// 转单网点名称

    /// <summary>
    /// 字段：SCAN_MAN
    /// 扫描员
    /// </summary>
    public string SCAN_MAN { get; set; }// 扫描员

    /// <summary>
    /// 字段：PRE_OR_NEX_STA_CODE
    /// 上一站代码
    /// </summary>
    public string PRE_OR_NEX_STA_CODE { get; set; }// 上一站代码

    /// <summary>
    /// 字段：SCAN_SITE_CODE
    /// 扫描网点代码
    /// </summary>
    public string SCAN_SITE_CODE { get; set; }// 扫描网点代码

    /// <summary>
    /// 字段：DISPATCH_OR_SEND_MAN_CODE
    /// 派送人代码
    /// </summary>
    public string DISPATCH_OR_SEND_MAN_CODE { get; set; }// 派送人代码

    /// <summary>
    /// 字段：DISPATCH_CODE
    /// 派件员代码
    /// </summary>
    public string DISPATCH_CODE { get; set; }// 派件员代码

    /// <summary>
    /// 字段：CLASS_CODE
    /// 分拨类型
    /// </summary>
    public string CLASS_CODE { get; set; }// 分拨类型

    /// <summary>
    /// 字段：GOODS_TYPE_CODE
    /// 物品类型代码
    /// </summary>
    public string GOODS_TYPE_CODE { get; set; }// 物品类型代码

    /// <summary>
    /// 字段：FAST_TYPE_CODE
    /// 快件类型代码
    /// </summary>
    public string FAST_TYPE_CODE { get; set; }// 快件类型代码

    #endregion

  }
}
