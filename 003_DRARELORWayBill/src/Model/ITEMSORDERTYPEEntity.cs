/*
 * Maps one row of the ITEMSORDERTYPE table onto typed properties. The static constructor fills
 * TableName and the public static Field* column names once, before any instance is used. GetFrom
 * then reads those same names from the row. The instance constructor gives every string property
 * an empty value first, so a row that lacks some columns still leaves those properties in a known
 * state. After copying the standard columns, GetFrom passes the row on to GetFromExpand and
 * returns the same instance.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// 实体类ITEMSORDERTYPEEntity。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class ITEMSORDERTYPEEntity : BaseEntity
	{
		#region  BaseEntity成员
		/// <summary>
		/// 表名
		/// </summary>
		[FieldDescription("", true)]
		public static string TableName;
		   
		/// <summary>
		/// 从持久化存储区（数据库）读取实体对象的数据。
		/// </summary>
		/// <param name="dr">实体的数据源。</param>
		/// <returns>返回实体对象本身。</returns>
		protected override BaseEntity GetFrom(IDataRow dr )
		{
			// Each property is assigned only when the row contains its column, so a partial select
			// leaves the other properties at their constructor values. Each column feeds one
			// property, so the order of these lines does not matter. Id, Enabled, Ispublic,
			// Allowdelete and Allowedit use the non-nullable decimal conversion. Parentid,
			// SortCode and DeletionStateCode use the nullable one. For example, a row with only ID
			// and ITEMNAME sets Id and Itemname, and Description stays the empty string.
			if(dr.ContainsColumn(FieldId)) Id = BaseBusinessLogic.ConvertToDecimal(dr[FieldId]);
			if(dr.ContainsColumn(FieldParentid))Parentid = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldParentid]);
			if(dr.ContainsColumn(FieldDescription))Description =BaseBusinessLogic.ConvertToString(dr[FieldDescription]);
			if(dr.ContainsColumn(FieldEnabled))Enabled = BaseBusinessLogic.ConvertToDecimal(dr[FieldEnabled]);
			if(dr.ContainsColumn(FieldModifiedUserId))ModifiedUserId = BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserId]);
			if(dr.ContainsColumn(FieldSortCode))SortCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSortCode]);
			if(dr.ContainsColumn(FieldIspublic))Ispublic = BaseBusinessLogic.ConvertToDecimal(dr[FieldIspublic]);
			if(dr.ContainsColumn(FieldCreateBy))CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
			if(dr.ContainsColumn(FieldCreateOn))CreateOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCreateOn]);
			if(dr.ContainsColumn(FieldItemvalue))Itemvalue =BaseBusinessLogic.ConvertToString(dr[FieldItemvalue]);
			if(dr.ContainsColumn(FieldCreateUserId))CreateUserId =BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
			if(dr.ContainsColumn(FieldAllowdelete))Allowdelete = BaseBusinessLogic.ConvertToDecimal(dr[FieldAllowdelete]);
			if(dr.ContainsColumn(FieldModifiedOn))ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
			if(dr.ContainsColumn(FieldItemname))Itemname =BaseBusinessLogic.ConvertToString(dr[FieldItemname]);
			if(dr.ContainsColumn(FieldAllowedit))Allowedit = BaseBusinessLogic.ConvertToDecimal(dr[FieldAllowedit]);
			if(dr.ContainsColumn(FieldModifiedBy))ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
			if(dr.ContainsColumn(FieldItemcode))Itemcode = BaseBusinessLogic.ConvertToString(dr[FieldItemcode]);
			if(dr.ContainsColumn(FieldDeletionStateCode))DeletionStateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDeletionStateCode]);
			 
			// The row goes to GetFromExpand only after every standard column above has been
			// copied, and returning this lets the caller use the loaded instance directly.
			GetFromExpand(dr);
			return this;
		}
		/// <summary>
		/// 初始化
		/// </summary>
		public ITEMSORDERTYPEEntity()
		{
            // Strings start as empty rather than null, so columns missing from a row still leave
            // non-null text; decimals keep 0 and nullable values keep null.
            ModifiedUserId=string.Empty;
            ModifiedBy=string.Empty;
            CreateBy=string.Empty;
            CreateUserId=string.Empty;
            Itemcode=string.Empty;
            Itemname=string.Empty;
            Description=string.Empty;
            Itemvalue=string.Empty;
		}
		/// <summary>
		/// 静态构造
		/// </summary>
		static ITEMSORDERTYPEEntity()
		{
            // Runs once, before the type is first used, so every Field* name is set before GetFrom
            // reads it; because these are public mutable statics, reassigning one changes the
            // column that all instances read.
            TableName="ITEMSORDERTYPE";
			FieldId="ID";
			FieldParentid="PARENTID";
			FieldDescription="DESCRIPTION";
			FieldEnabled="ENABLED";
			FieldModifiedUserId="MODIFIEDUSERID";
			FieldSortCode="SORTCODE";
			FieldIspublic="ISPUBLIC";
			FieldCreateBy="CREATEBY";
			FieldCreateOn="CREATEON";
			FieldItemvalue="ITEMVALUE";
			FieldCreateUserId="CREATEUSERID";
			FieldAllowdelete="ALLOWDELETE";
			FieldModifiedOn="MODIFIEDON";
			FieldItemname="ITEMNAME";
			FieldAllowedit="ALLOWEDIT";
			FieldModifiedBy="MODIFIEDBY";
			FieldItemcode="ITEMCODE";
			FieldDeletionStateCode="DELETIONSTATECODE";
		}
		#endregion
		#region 序列化
		 
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldId;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("ID",true)]
		public decimal Id {
			// Key column, read with the non-nullable conversion, so it is 0 on a new instance
			// until a row supplies it.
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldParentid;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("PARENTID",true)]
		public decimal? Parentid {
			// Nullable, so an item can be left without a parent value instead of being forced to
			// 0.
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldDescription;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("DESCRIPTION",true)]
		public string Description {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldEnabled;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("ENABLED",true)]
		public decimal Enabled {
			// Held as a decimal rather than a bool, so the column's numeric value is kept as it
			// is; Ispublic, Allowdelete and Allowedit follow the same pattern.
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldModifiedUserId;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("MODIFIEDUSERID",true)]
		public string ModifiedUserId {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldSortCode;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("SORTCODE",true)]
		public decimal? SortCode {
			// Nullable decimal, so items loaded without a SORTCODE value keep null rather than 0.
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldIspublic;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("ISPUBLIC",true)]
		public decimal Ispublic {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldCreateBy;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("CREATEBY",true)]
		public string CreateBy {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldCreateOn;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("CREATEON",true)]
		public DateTime? CreateOn {
			// Stays null until a row with a CREATEON column is loaded.
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldItemvalue;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("ITEMVALUE",true)]
		public string Itemvalue {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldCreateUserId;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("CREATEUSERID",true)]
		public string CreateUserId {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldAllowdelete;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("ALLOWDELETE",true)]
		public decimal Allowdelete {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldModifiedOn;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("MODIFIEDON",true)]
		public DateTime? ModifiedOn {
			// Like CreateOn, this is nullable and set only from a MODIFIEDON column.
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldItemname;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("ITEMNAME",true)]
		public string Itemname {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldAllowedit;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("ALLOWEDIT",true)]
		public decimal Allowedit {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldModifiedBy;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("MODIFIEDBY",true)]
		public string ModifiedBy {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldItemcode;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("ITEMCODE",true)]
		public string Itemcode {
			get;set;
		}
		/// <summary>
		/// 表的字段名称
		/// </summary>
		public static string FieldDeletionStateCode;
		/// <summary>
		/// 表的字段名称
		/// </summary>
		[FieldDescription("DELETIONSTATECODE",true)]
		public decimal? DeletionStateCode {
			// Nullable, so a row without this column leaves it null rather than 0.
			get;set;
		}
		#endregion
	}
}
