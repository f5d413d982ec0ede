/*
 * Holds one personal goods-payment setting as typed properties: sender and receiver province, city
 * and county names with their numeric IDs, a payment-method value, an optional category, audit
 * fields and a deletion-state code. A static constructor sets the table name and maps every
 * property to a column name in the static Field* strings. GetFrom reads a data row by those names,
 * after the base class's expanded data, and converts each value to its property's type. Because
 * GetFrom is protected, filling from a row is driven through BaseEntity, while callers may also
 * create an empty instance and set properties directly.
 */
using System;

using DotNet.Utilities;
using DotNet.Model;
using System.Runtime.CompilerServices;
namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// 货款支付设置(个人)
	/// (BASE_GOODSPAYMENT_SETTING)
	/// </summary>
	[Serializable]
	public class BASE_GOODSPAYMENT_SETTINGEntity : BaseEntity
	{
				#region 公共属性
        
			/// <summary>
			///ID
            /// </summary>
	private decimal _id;
	/// <summary>
	/// Key column, held as a plain decimal, so a new instance holds 0 until GetFrom or a caller
	/// assigns it.
	/// </summary>
	public decimal ID
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _id;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _id=value;}
	}
        
			/// <summary>
			/// 发件方市
			/// 
            /// </summary>
	private string _send_city = string.Empty;
	/// <summary>
	/// Sender city name as text; its numeric counterpart is SEND_CITY_ID, and nothing here keeps
	/// the two in step, so a caller changing one must set the other.
	/// </summary>
	public string SEND_CITY
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _send_city;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _send_city=value;}
	}
        
			/// <summary>
			/// 收件方区县
			/// 
            /// </summary>
	private string _receive_county = string.Empty;
	/// <summary>
	/// Receiver county name; pairs with RECEIVE_COUN_ID in the same way SEND_CITY pairs with
	/// SEND_CITY_ID.
	/// </summary>
	public string RECEIVE_COUNTY
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _receive_county;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _receive_county=value;}
	}
        
			/// <summary>
			/// 收件方省
			/// 
            /// </summary>
	private string _receive_province = string.Empty;
	public string RECEIVE_PROVINCE
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _receive_province;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _receive_province=value;}
	}
        
			/// <summary>
			/// 最后修改者
			/// 
            /// </summary>
	private string _modifieduserid = string.Empty;
	public string ModifiedUserId
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _modifieduserid;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _modifieduserid=value;}
	}
        
			/// <summary>
			/// 发件方省ID
			/// 
            /// </summary>
	private decimal? _send_pro_id;
	/// <summary>
	/// Nullable, unlike RECEIVE_PRO_ID; GetFrom fills it with ConvertToNullableDecimal, so it can
	/// stay null instead of becoming a number.
	/// </summary>
	public decimal? SEND_PRO_ID
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _send_pro_id;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _send_pro_id=value;}
	}
        
			/// <summary>
			/// 货款支付方式
			/// 
            /// </summary>
	private decimal _goodspayment;
	/// <summary>
	/// Stored as a number rather than an enum and read with the non-nullable converter, so it
	/// always holds a decimal, 0 on a new instance.
	/// </summary>
	public decimal GOODSPAYMENT
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _goodspayment;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _goodspayment=value;}
	}
        
			/// <summary>
			/// 创建人
			/// 
            /// </summary>
	private string _createby = string.Empty;
	public string CreateBy
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _createby;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _createby=value;}
	}
        
			/// <summary>
			/// 发件方市ID
			/// 
            /// </summary>
	private decimal? _send_city_id;
	/// <summary>
	/// Sender city ID, nullable like the sender province ID; it is filled through
	/// ConvertToNullableDecimal.
	/// </summary>
	public decimal? SEND_CITY_ID
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _send_city_id;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _send_city_id=value;}
	}
        
			/// <summary>
			/// 创建时间
			/// 
            /// </summary>
	private DateTime? _createon;
	/// <summary>
	/// Nullable, unlike ModifiedOn: a fresh instance has CreateOn null.
	/// </summary>
	public DateTime? CreateOn
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _createon;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _createon=value;}
	}
        
			/// <summary>
			/// 创建人ID
			/// 
            /// </summary>
	private string _createuserid = string.Empty;
	public string CreateUserId
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _createuserid;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _createuserid=value;}
	}
        
			/// <summary>
			/// 收件方市ID
			/// 
            /// </summary>
	private decimal? _receive_city_id;
	/// <summary>
	/// Receiver city ID, nullable and read with the nullable converter, matching SEND_CITY_ID on
	/// the sender side.
	/// </summary>
	public decimal? RECEIVE_CITY_ID
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _receive_city_id;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _receive_city_id=value;}
	}
        
			/// <summary>
			/// 最后修改时间
			/// 
            /// </summary>
	private DateTime _modifiedon;
	/// <summary>
	/// Non-nullable, unlike CreateOn: a new instance holds default(DateTime), which is
	/// DateTime.MinValue, and GetFrom reads it with ConvertToDateTime rather than the nullable
	/// converter.
	/// </summary>
	public DateTime ModifiedOn
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _modifiedon;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _modifiedon=value;}
	}
        
			/// <summary>
			/// 货款支付类别
			/// 
            /// </summary>
	private decimal? _goods_category;
	/// <summary>
	/// Optional category, declared decimal? and read with ConvertToNullableDecimal, so it may stay
	/// null while GOODSPAYMENT always has a value.
	/// </summary>
	public decimal? GOODS_CATEGORY
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _goods_category;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _goods_category=value;}
	}
        
			/// <summary>
			/// 收件方省ID
			/// 
            /// </summary>
	private decimal _receive_pro_id;
	/// <summary>
	/// The only receiver-side ID that is not nullable, read with ConvertToDecimal; the sender
	/// province ID and the receiver city and county IDs are all decimal?.
	/// </summary>
	public decimal RECEIVE_PRO_ID
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _receive_pro_id;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _receive_pro_id=value;}
	}
        
			/// <summary>
			/// 最后修改者，是外键
			/// 
            /// </summary>
	private string _modifiedby = string.Empty;
	public string ModifiedBy
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _modifiedby;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _modifiedby=value;}
	}
        
			/// <summary>
			/// 收件方市
			/// 
            /// </summary>
	private string _receive_city = string.Empty;
	public string RECEIVE_CITY
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _receive_city;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _receive_city=value;}
	}
        
			/// <summary>
			/// 收件方区县ID
			/// 
            /// </summary>
	private decimal? _receive_coun_id;
	/// <summary>
	/// Receiver county ID; its text counterpart is RECEIVE_COUNTY.
	/// </summary>
	public decimal? RECEIVE_COUN_ID
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _receive_coun_id;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _receive_coun_id=value;}
	}
        
			/// <summary>
			/// 实体状态
			/// 
            /// </summary>
	private decimal? _deletionstatecode;
	/// <summary>
	/// Declared decimal? and read with the nullable converter, so it can be null as well as a
	/// number.
	/// </summary>
	public decimal? DeletionStateCode
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _deletionstatecode;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _deletionstatecode=value;}
	}
        
			/// <summary>
			/// 发件方省
			/// 
            /// </summary>
	private string _send_province = string.Empty;
	public string SEND_PROVINCE
	{
			[MethodImpl(MethodImplOptions.NoInlining)]
		 get  
		{return _send_province;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{ _send_province=value;}
	}
        		#endregion
        
        
				#region 扩展属性
    
				#region 图片/附件


                #region 流水号生成使用的原始数据
                #endregion


                #region 导入使用

                #endregion

                #region 其它从表，主要用于详细信息显示、导入、打印、导出等


                #endregion


                #region 数据字典Text，和基础资料的Name

                #endregion

				#endregion

				#endregion
        

				#region 构造函数
        
			/// <summary>
			/// Leaves every field at its initializer: empty strings for text, null for nullable
			/// values, zero for plain decimals and DateTime.MinValue for ModifiedOn.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
public BASE_GOODSPAYMENT_SETTINGEntity()
		{}
				#endregion	

		#region 从T_SYS_USER的Extended反序列化到扩展属性

		/// <summary>
		///如果修改字段，请对应修改此方法：因为性能关系，所以转换未使用反射处理
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // The base class fills its expanded data before the typed columns; each assignment
            // below reads only its own column, so their order among themselves does not matter.
            this.GetFromExpand(dr);
            // Each column is looked up by its static Field* name, here dr["ID"]. Renaming a column
            // means changing only its string in the static constructor, while adding one needs a
            // property, a Field* string, its assignment there and a line in this method.
            this.ID = BaseBusinessLogic.ConvertToDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldID]);
            // The converter follows the property's declared type: ConvertToString for text, the
            // nullable converters for decimal? and DateTime? properties, and the non-nullable ones
            // for ID, GOODSPAYMENT, ModifiedOn and RECEIVE_PRO_ID.
            this.SEND_CITY = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY]);
            this.RECEIVE_COUNTY = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_COUNTY]);
            this.RECEIVE_PROVINCE = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PROVINCE]);
            this.ModifiedUserId = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedUserId]);
            this.SEND_PRO_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PRO_ID]);
            this.GOODSPAYMENT = BaseBusinessLogic.ConvertToDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODSPAYMENT]);
            this.CreateBy = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateBy]);
            this.SEND_CITY_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY_ID]);
            this.CreateOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateOn]);
            this.CreateUserId = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateUserId]);
            this.RECEIVE_CITY_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY_ID]);
            // ModifiedOn is the only date read with the non-nullable converter, since its property
            // is DateTime rather than DateTime?.
            this.ModifiedOn = BaseBusinessLogic.ConvertToDateTime(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedOn]);
            this.GOODS_CATEGORY = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODS_CATEGORY]);
            // RECEIVE_PRO_ID goes through ConvertToDecimal, while the neighbouring receiver city
            // and county IDs use ConvertToNullableDecimal.
            this.RECEIVE_PRO_ID = BaseBusinessLogic.ConvertToDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PRO_ID]);
            this.ModifiedBy = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedBy]);
            this.RECEIVE_CITY = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY]);
            this.RECEIVE_COUN_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_COUN_ID]);
            this.DeletionStateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldDeletionStateCode]);
            this.SEND_PROVINCE = (string)BaseBusinessLogic.ConvertToString(dr[BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PROVINCE]);
            // Returns this same instance, filled in place, not a new object.
            return this;
        }
		#endregion	

		/// <summary>
		/// 表名、字段名
		/// </summary>
		public static string TableName;
		/// <summary>
		/// Column names that GetFrom uses as row keys. They are assigned in the static constructor,
		/// which the runtime runs before any instance is created or any static member is read, so
		/// GetFrom always sees them set.
		/// </summary>
		public static string FieldID;
		public static string FieldSEND_CITY;
		public static string FieldRECEIVE_COUNTY;
		public static string FieldRECEIVE_PROVINCE;
		public static string FieldModifiedUserId;
		public static string FieldSEND_PRO_ID;
		public static string FieldGOODSPAYMENT;
		public static string FieldCreateBy;
		public static string FieldSEND_CITY_ID;
		public static string FieldCreateOn;
		public static string FieldCreateUserId;
		public static string FieldRECEIVE_CITY_ID;
		public static string FieldModifiedOn;
		public static string FieldGOODS_CATEGORY;
		public static string FieldRECEIVE_PRO_ID;
		public static string FieldModifiedBy;
		public static string FieldRECEIVE_CITY;
		public static string FieldRECEIVE_COUN_ID;
		public static string FieldDeletionStateCode;
		public static string FieldSEND_PROVINCE;

		/// <summary>
		/// 静态构造函数 
		/// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		static BASE_GOODSPAYMENT_SETTINGEntity()
		{
// Each string equals its property's name, for example FieldSEND_CITY is "SEND_CITY", and that
// string is the column GetFrom reads for the property.
TableName = "BASE_GOODSPAYMENT_SETTING";
FieldID = "ID";
FieldSEND_CITY = "SEND_CITY";
FieldRECEIVE_COUNTY = "RECEIVE_COUNTY";
FieldRECEIVE_PROVINCE = "RECEIVE_PROVINCE";
FieldModifiedUserId = "ModifiedUserId";
FieldSEND_PRO_ID = "SEND_PRO_ID";
FieldGOODSPAYMENT = "GOODSPAYMENT";
FieldCreateBy = "CreateBy";
FieldSEND_CITY_ID = "SEND_CITY_ID";
FieldCreateOn = "CreateOn";
FieldCreateUserId = "CreateUserId";
FieldRECEIVE_CITY_ID = "RECEIVE_CITY_ID";
FieldModifiedOn = "ModifiedOn";
FieldGOODS_CATEGORY = "GOODS_CATEGORY";
FieldRECEIVE_PRO_ID = "RECEIVE_PRO_ID";
FieldModifiedBy = "ModifiedBy";
FieldRECEIVE_CITY = "RECEIVE_CITY";
FieldRECEIVE_COUN_ID = "RECEIVE_COUN_ID";
FieldDeletionStateCode = "DeletionStateCode";
FieldSEND_PROVINCE = "SEND_PROVINCE";
		}
	}
}
