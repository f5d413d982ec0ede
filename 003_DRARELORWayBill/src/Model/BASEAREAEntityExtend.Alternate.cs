using System;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// 行政区域实体
	/// </summary>
	[Serializable]
	public class BASEAREAEntityExtend : BaseEntity
	{
		#region 定义属性
		/// <summary>
		/// ID
		/// </summary>	
		public decimal ID {get;set;}
		/// <summary>
		/// 父Id
		/// </summary>	
		public decimal? PARENTID {get;set;}
		/// <summary>
		/// 排序码
		/// </summary>	
		public decimal? SortCode {get;set;}
		/// <summary>
		/// 是否公开
		/// </summary>	
		public decimal ISPUBLIC {get;set;}
		/// <summary>
		/// 创建人
		/// </summary>	
		public string CreateBy {get;set;}
		/// <summary>
		/// 创建人姓名
		/// </summary>	
		public string FULLNAME {get;set;}
		/// <summary>
		/// 创建用户主键
		/// </summary>	
		public string CreateUserId {get;set;}
		/// <summary>
		/// 允许删除
		/// </summary>	
		public decimal ALLOWDELETE {get;set;}
		/// <summary>
		/// 是否可以检索
		/// </summary>	
		public string QUICKQUERY {get;set;}
		/// <summary>
		/// 网单单量
		/// </summary>	
		public decimal? NETWORKORDERS {get;set;}
		/// <summary>
		/// 经度
		/// </summary>	
		public string LONGITUDE {get;set;}
		/// <summary>
		/// 修改时间
		/// </summary>	
		public DateTime? ModifiedOn {get;set;}
		/// <summary>
		/// 区
		/// </summary>	
		public string DISTRICT {get;set;}
		/// <summary>
		/// 邮编
		/// </summary>	
		public string POSTALCODE {get;set;}
		/// <summary>
		/// 允许编辑
		/// </summary>	
		public decimal ALLOWEDIT {get;set;}
		/// <summary>
		/// 市
		/// </summary>	
		public string CITY {get;set;}
		/// <summary>
		/// 层
		/// </summary>	
		public decimal? LAYER {get;set;}
		/// <summary>
		/// 数据状态
		/// </summary>	
		public decimal? DeletionStateCode {get;set;}
		/// <summary>
		/// 简称
		/// </summary>	
		public string SHORTNAME {get;set;}
		/// <summary>
		/// 贷到付款上限
		/// </summary>	
		public decimal? MAXGOODSPAYMENT {get;set;}
		/// <summary>
		/// 说明
		/// </summary>	
		public string DESCRIPTION {get;set;}
		/// <summary>
		/// 是否有效
		/// </summary>	
		public decimal Enabled {get;set;}
		/// <summary>
		/// 修改用户主键
		/// </summary>	
		public string ModifiedUserId {get;set;}
		/// <summary>
		/// 纬度
		/// </summary>	
		public string LATITUDE {get;set;}
		/// <summary>
		/// 创建时间
		/// </summary>	
		public DateTime? CreateOn {get;set;}
		/// <summary>
		/// 省
		/// </summary>	
		public string PROVINCE {get;set;}
		/// <summary>
		/// 管理单位
		/// </summary>	
		public decimal? MANAGECOMPANYID {get;set;}
		/// <summary>
		/// 简拼
		/// </summary>	
		public string SIMPLESPELLING {get;set;}
		/// <summary>
		/// 行政区域代码
		/// </summary>	
		public string Code {get;set;}
		/// <summary>
		/// 贷转现上限
		/// </summary>	
		public decimal? MAXTOPAYMENT {get;set;}
		/// <summary>
		/// 允许贷到付款
		/// </summary>	
		public decimal? ALLOWGOODSPAY {get;set;}
		/// <summary>
		/// 允许贷转现
		/// </summary>	
		public decimal? ALLOWTOPAY {get;set;}
		/// <summary>
		/// 修改人
		/// </summary>	
		public string ModifiedBy {get;set;}

		#endregion
		
		#region 取得/设置实体类

		/// <summary>
		/// 从 DataRow 里取出并设置实体类 BASEAREA 的项值
		/// </summary>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
			// Extra fields are loaded before the typed columns, so if the extension step writes
			// any of these same properties, the assignments below overwrite it and the column
			// value wins.
			this.GetFromExpand(dr);
			// Each column is read by the name held in its static Field constant. A renamed column
			// or a changed constant makes the lookup miss for that property.
			ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldID]);
			PARENTID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPARENTID]);
			SortCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSortCode]);
			ISPUBLIC = BaseBusinessLogic.ConvertToDecimal(dr[FieldISPUBLIC]);
			CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
			FULLNAME = BaseBusinessLogic.ConvertToString(dr[FieldFULLNAME]);
			CreateUserId = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
			ALLOWDELETE = BaseBusinessLogic.ConvertToDecimal(dr[FieldALLOWDELETE]);
			QUICKQUERY = BaseBusinessLogic.ConvertToString(dr[FieldQUICKQUERY]);
			NETWORKORDERS = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldNETWORKORDERS]);
			LONGITUDE = BaseBusinessLogic.ConvertToString(dr[FieldLONGITUDE]);
			// Audit timestamps stay nullable, so a row that was never modified keeps ModifiedOn
			// empty instead of getting a default date.
			ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
			DISTRICT = BaseBusinessLogic.ConvertToString(dr[FieldDISTRICT]);
			POSTALCODE = BaseBusinessLogic.ConvertToString(dr[FieldPOSTALCODE]);
			ALLOWEDIT = BaseBusinessLogic.ConvertToDecimal(dr[FieldALLOWEDIT]);
			CITY = BaseBusinessLogic.ConvertToString(dr[FieldCITY]);
			LAYER = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldLAYER]);
			DeletionStateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDeletionStateCode]);
			SHORTNAME = BaseBusinessLogic.ConvertToString(dr[FieldSHORTNAME]);
			// The cash-on-delivery limits and their allow flags are all nullable decimals. A null
			// limit or flag is carried through as null, so callers must handle the unset case
			// themselves.
			MAXGOODSPAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMAXGOODSPAYMENT]);
			DESCRIPTION = BaseBusinessLogic.ConvertToString(dr[FieldDESCRIPTION]);
			Enabled = BaseBusinessLogic.ConvertToDecimal(dr[FieldEnabled]);
			ModifiedUserId = BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserId]);
			LATITUDE = BaseBusinessLogic.ConvertToString(dr[FieldLATITUDE]);
			CreateOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCreateOn]);
			PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldPROVINCE]);
			MANAGECOMPANYID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMANAGECOMPANYID]);
			SIMPLESPELLING = BaseBusinessLogic.ConvertToString(dr[FieldSIMPLESPELLING]);
			Code = BaseBusinessLogic.ConvertToString(dr[FieldCode]);
			MAXTOPAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMAXTOPAYMENT]);
			ALLOWGOODSPAY = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldALLOWGOODSPAY]);
			ALLOWTOPAY = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldALLOWTOPAY]);
			ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
			// Returns this same instance, already filled, so a caller can chain or cast the result
			// without making a copy.
			return this;
		}
		#endregion

		#region 定义属性字段
		/// <summary>
		/// 表名
		/// </summary>
		public static string TableName = "BASEAREA";
		
		/// <summary>
		/// ID
		/// </summary>
		public static string FieldID = "ID";
		
		/// <summary>
		/// 父Id
		/// </summary>
		public static string FieldPARENTID = "PARENTID";
		
		/// <summary>
		/// 排序码
		/// </summary>
		public static string FieldSortCode = "SortCode";
		
		/// <summary>
		/// 是否公开
		/// </summary>
		public static string FieldISPUBLIC = "ISPUBLIC";
		
		/// <summary>
		/// 创建人
		/// </summary>
		public static string FieldCreateBy = "CreateBy";
		
		/// <summary>
		/// 创建人姓名
		/// </summary>
		public static string FieldFULLNAME = "FULLNAME";
		
		/// <summary>
		/// 创建用户主键
		/// </summary>
		public static string FieldCreateUserId = "CreateUserId";
		
		/// <summary>
		/// 允许删除
		/// </summary>
		public static string FieldALLOWDELETE = "ALLOWDELETE";
		
		/// <summary>
		/// 是否可以检索
		/// </summary>
		public static string FieldQUICKQUERY = "QUICKQUERY";
		
		/// <summary>
		/// 网单单量
		/// </summary>
		public static string FieldNETWORKORDERS = "NETWORKORDERS";
		
		/// <summary>
		/// 经度
		/// </summary>
		public static string FieldLONGITUDE = "LONGITUDE";
		
		/// <summary>
		/// 修改时间
		/// </summary>
		public static string FieldModifiedOn = "ModifiedOn";
		
		/// <summary>
		/// 区
		/// </summary>
		public static string FieldDISTRICT = "DISTRICT";
		
		/// <summary>
		/// 邮编
		/// </summary>
		public static string FieldPOSTALCODE = "POSTALCODE";
		
		/// <summary>
		/// 允许编辑
		/// </summary>
		public static string FieldALLOWEDIT = "ALLOWEDIT";
		
		/// <summary>
		/// 市
		/// </summary>
		public static string FieldCITY = "CITY";
		
		/// <summary>
		/// 层
		/// </summary>
		public static string FieldLAYER = "LAYER";
		
		/// <summary>
		/// 数据状态
		/// </summary>
		public static string FieldDeletionStateCode = "DeletionStateCode";
		
		/// <summary>
		/// 简称
		/// </summary>
		public static string FieldSHORTNAME = "SHORTNAME";
		
		/// <summary>
		/// 贷到付款上限
		/// </summary>
		public static string FieldMAXGOODSPAYMENT = "MAXGOODSPAYMENT";
		
		/// <summary>
		/// 说明
		/// </summary>
		public static string FieldDESCRIPTION = "DESCRIPTION";
		
		/// <summary>
		/// 是否有效
		/// </summary>
		public static string FieldEnabled = "Enabled";
		
		/// <summary>
		/// 修改用户主键
		/// </summary>
		public static string FieldModifiedUserId = "ModifiedUserId";
		
		/// <summary>
		/// 纬度
		/// </summary>
		public static string FieldLATITUDE = "LATITUDE";
		
		/// <summary>
		/// 创建时间
		/// </summary>
		public static string FieldCreateOn = "CreateOn";
		
		/// <summary>
		/// 省
		/// </summary>
		public static string FieldPROVINCE = "PROVINCE";
		
		/// <summary>
		/// 管理单位
		/// </summary>
		public static string FieldMANAGECOMPANYID = "MANAGECOMPANYID";
		
		/// <summary>
		/// 简拼
		/// </summary>
		public static string FieldSIMPLESPELLING = "SIMPLESPELLING";
		
		/// <summary>
		/// 行政区域代码
		/// </summary>
		public static string FieldCode = "Code";
		
		/// <summary>
		/// 贷转现上限
		/// </summary>
		public static string FieldMAXTOPAYMENT = "MAXTOPAYMENT";
		
		/// <summary>
		/// 允许贷到付款
		/// </summary>
		public static string FieldALLOWGOODSPAY = "ALLOWGOODSPAY";
		
		/// <summary>
		/// 允许贷转现
		/// </summary>
		public static string FieldALLOWTOPAY = "ALLOWTOPAY";
		
		/// <summary>
		/// 修改人
		/// </summary>
		public static string FieldModifiedBy = "ModifiedBy";
		
		#endregion
		#region 构造函数
		/// <summary>
		/// 初始化行政区域BASEAREA实体
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BASEAREAEntityExtend()
		{
			// Value-typed fields start at 0, nullable ones at null, and text fields at an empty
			// string. A fresh entity therefore has no null strings, but its optional numbers and
			// dates are still unset.
			ID = 0;
			PARENTID = null;
			SortCode = null;
			ISPUBLIC = 0;
			CreateBy = string.Empty;
			FULLNAME = string.Empty;
			CreateUserId = string.Empty;
			ALLOWDELETE = 0;
			QUICKQUERY = string.Empty;
			NETWORKORDERS = null;
			LONGITUDE = string.Empty;
			ModifiedOn = null;
			DISTRICT = string.Empty;
			POSTALCODE = string.Empty;
			ALLOWEDIT = 0;
			CITY = string.Empty;
			LAYER = null;
			DeletionStateCode = null;
			SHORTNAME = string.Empty;
			MAXGOODSPAYMENT = null;
			DESCRIPTION = string.Empty;
			Enabled = 0;
			ModifiedUserId = string.Empty;
			LATITUDE = string.Empty;
			CreateOn = null;
			PROVINCE = string.Empty;
			MANAGECOMPANYID = null;
			SIMPLESPELLING = string.Empty;
			Code = string.Empty;
			MAXTOPAYMENT = null;
			ALLOWGOODSPAY = null;
			ALLOWTOPAY = null;
			ModifiedBy = string.Empty;
			// Init runs last, after every property has its default, so anything it sets replaces
			// the defaults above rather than being overwritten by them.
			Init();
		}
		#endregion
	}
}
