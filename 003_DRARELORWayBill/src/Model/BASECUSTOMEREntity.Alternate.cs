/*
 * Holds one row of the BASECUSTOMER table as a serializable object with typed properties for
 * customer, contact, address, site, employee and audit data. Each column name is kept as a static
 * string, and GetFrom uses those strings as keys into an IDataRow, converting each raw value
 * through a BaseBusinessLogic helper that matches the property's type. The constructor gives every
 * string property an empty-string starting value and then calls InitExpand. GetFrom overwrites the
 * same instance in place and returns it, so a caller fills a row by constructing the entity and
 * then loading it. Adding a column means adding a constant, a property and a GetFrom assignment,
 * plus a constructor default when it is a string.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;
namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// 客户表
	/// </summary>
	[Serializable]
	public class BASECUSTOMEREntity : BaseEntity
	{
		#region 定义字段常量
		/// <summary>
		/// 表名
		/// </summary>
		public static string TableName = "BASECUSTOMER";
		/// <summary>
		/// 客户ID
		/// </summary>
		public static string FieldCUSTOMER_CODE = "CUSTOMER_CODE";
		/// <summary>
		/// QQ
		/// </summary>
		public static string FieldCUSTOMER_QQ = "CUSTOMER_QQ";
		/// <summary>
		/// 员工ID
		/// </summary>
		public static string FieldEMPLOYEE_CODE = "EMPLOYEE_CODE";
		/// <summary>
		/// 联系人
		/// </summary>
		public static string FieldCUSTOMER_LINKMAN = "CUSTOMER_LINKMAN";
		/// <summary>
		/// 全称
		/// </summary>
		public static string FieldCUSTOMER_FULL_NAME = "CUSTOMER_FULL_NAME";
		/// <summary>
		/// SYS_USER
		/// </summary>
		public static string FieldCREATEUSERNAME = "CREATEUSERNAME";
		/// <summary>
		/// SYS_USER
		/// </summary>
		public static string FieldMODIFIEDUSERNAME = "MODIFIEDUSERNAME";
		/// <summary>
		/// 操作员
		/// </summary>
		public static string FieldCreateBy = "CreateBy";
		/// <summary>
		/// 传真
		/// </summary>
		public static string FieldCUSTOMER_FAX = "CUSTOMER_FAX";
		/// <summary>
		/// 创建用户主键
		/// </summary>
		public static string FieldCreateUserId = "CreateUserId";
		/// <summary>
		/// 返点
		/// </summary>
		public static string FieldCUSTOMER_REBATE = "CUSTOMER_REBATE";
		/// <summary>
		/// SYS_USER
		/// </summary>
		public static string FieldCUSTOMER_USERNAME = "CUSTOMER_USERNAME";
		/// <summary>
		/// 修改日期
		/// </summary>
		public static string FieldModifiedOn = "ModifiedOn";
		/// <summary>
		/// 城市
		/// </summary>
		public static string FieldCUSTOMER_CITY = "CUSTOMER_CITY";
		/// <summary>
		/// 来源类型
		/// </summary>
		public static string FieldSOURCE_TYPE = "SOURCE_TYPE";
		/// <summary>
		/// 手机
		/// </summary>
		public static string FieldCUSTOMER_MOBILE = "CUSTOMER_MOBILE";
		/// <summary>
		/// 所属员工
		/// </summary>
		public static string FieldEMPLOYEE_ID = "EMPLOYEE_ID";
		/// <summary>
		/// 街道ID
		/// </summary>
		public static string FieldCUSTOMER_STREETID = "CUSTOMER_STREETID";
		/// <summary>
		/// 邮箱
		/// </summary>
		public static string FieldCUSTOMER_EMAIL = "CUSTOMER_EMAIL";
		/// <summary>
		/// 所属站点
		/// </summary>
		public static string FieldSITE_ID = "SITE_ID";
		/// <summary>
		/// 客户Id
		/// </summary>
		public static string FieldCUSTOMER_ID = "CUSTOMER_ID";
		/// <summary>
		/// 所属员工
		/// </summary>
		public static string FieldEMPLOYEE_NAME = "EMPLOYEE_NAME";
		/// <summary>
		/// 区县
		/// </summary>
		public static string FieldCUSTOMER_DISTRICT = "CUSTOMER_DISTRICT";
		/// <summary>
		/// 备注
		/// </summary>
		public static string FieldDESCRIPTION = "DESCRIPTION";
		/// <summary>
		/// 旺旺
		/// </summary>
		public static string FieldCUSTOMER_WANGWANG = "CUSTOMER_WANGWANG";
		/// <summary>
		/// 客户名称
		/// </summary>
		public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
		/// <summary>
		/// 修改用户主键
		/// </summary>
		public static string FieldModifiedUserId = "ModifiedUserId";
		/// <summary>
		/// 所属站点
		/// </summary>
		public static string FieldSITE_NAME = "SITE_NAME";
		/// <summary>
		/// 区县ID
		/// </summary>
		public static string FieldCUSTOMER_DISTRICTID = "CUSTOMER_DISTRICTID";
		/// <summary>
		/// 同步钉钉从哪里来的客户
		/// </summary>
		public static string FieldCUSTOMER_FROM = "CUSTOMER_FROM";
		/// <summary>
		/// 邮政编码
		/// </summary>
		public static string FieldPOST_CODE = "POST_CODE";
		/// <summary>
		/// 省份ID
		/// </summary>
		public static string FieldCUSTOMER_PROVINCEID = "CUSTOMER_PROVINCEID";
		/// <summary>
		/// 创建时间
		/// </summary>
		public static string FieldCreateOn = "CreateOn";
		/// <summary>
		/// 电话
		/// </summary>
		public static string FieldCUSTOMER_PHONE = "CUSTOMER_PHONE";
		/// <summary>
		/// 所属站点
		/// </summary>
		public static string FieldSITE_CODE = "SITE_CODE";
		/// <summary>
		/// 地址
		/// </summary>
		public static string FieldCUSTOMER_ADDRESS = "CUSTOMER_ADDRESS";
		/// <summary>
		/// 所属员工
		/// </summary>
		public static string FieldEMPLOYEE_PHONE = "EMPLOYEE_PHONE";
		/// <summary>
		/// 城市ID
		/// </summary>
		public static string FieldCUSTOMER_CITYID = "CUSTOMER_CITYID";
		/// <summary>
		/// 街道
		/// </summary>
		public static string FieldCUSTOMER_STREET = "CUSTOMER_STREET";
		/// <summary>
		/// 密码
		/// </summary>
		public static string FieldCUSTOMER_PASSWORD = "CUSTOMER_PASSWORD";
		/// <summary>
		/// 省份
		/// </summary>
		public static string FieldCUSTOMER_PROVINCE = "CUSTOMER_PROVINCE";
		/// <summary>
		/// 结算方式
		/// </summary>
		public static string FieldCUSTOMER_BALANCE_MODE = "CUSTOMER_BALANCE_MODE";
		/// <summary>
		/// 修改者
		/// </summary>
		public static string FieldModifiedBy = "ModifiedBy";
		#endregion
		#region 属性
        /// <summary>
        /// Properties hold the converted column values. Their C# types must agree with the
        /// converter used for them in GetFrom: a nullable property takes a ConvertToNullable*
        /// result, a non-nullable one takes a ConvertTo* result. Assigning a nullable conversion to
        /// a non-nullable property does not compile.
        /// </summary>
        public string CUSTOMER_CODE { get; set; }

        public string CUSTOMER_QQ { get; set; }

        public string EMPLOYEE_CODE { get; set; }

        public string CUSTOMER_LINKMAN { get; set; }

        public string CUSTOMER_FULL_NAME { get; set; }

        public string CREATEUSERNAME { get; set; }

        public string MODIFIEDUSERNAME { get; set; }

        public string CreateBy { get; set; }

        public string CUSTOMER_FAX { get; set; }

        /// <summary>
        /// Non-nullable, unlike ModifiedUserId, so GetFrom loads it with ConvertToDecimal. The
        /// constructor does not set it, so a new entity holds 0 here until loaded.
        /// </summary>
        public decimal CreateUserId { get; set; }

        /// <summary>
        /// Nullable decimal loaded with ConvertToNullableDecimal, so the property can hold null,
        /// which a non-nullable decimal cannot.
        /// </summary>
        public decimal? CUSTOMER_REBATE { get; set; }

        public string CUSTOMER_USERNAME { get; set; }
        /// <summary>
        /// Nullable and loaded with ConvertToNullableDateTime, while CreateOn is a plain DateTime.
        /// A new entity therefore holds null here but DateTime.MinValue in CreateOn.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        public string CUSTOMER_CITY { get; set; }

        public string SOURCE_TYPE { get; set; }

        public string CUSTOMER_MOBILE { get; set; }

        public decimal? EMPLOYEE_ID { get; set; }

        public decimal? CUSTOMER_STREETID { get; set; }

        public string CUSTOMER_EMAIL { get; set; }

        /// <summary>
        /// Plain decimal, so it reads 0 on a fresh entity that has not been loaded yet.
        /// </summary>
        public decimal SITE_ID { get; set; }

        /// <summary>
        /// Stored as a string even though the other *_ID and *ID properties are decimals. The
        /// constructor sets it to string.Empty and GetFrom loads it with ConvertToString.
        /// </summary>
        public string CUSTOMER_ID { get; set; }

        public string EMPLOYEE_NAME { get; set; }

        public string CUSTOMER_DISTRICT { get; set; }

        public string DESCRIPTION { get; set; }

        public string CUSTOMER_WANGWANG { get; set; }

        public string CUSTOMER_NAME { get; set; }

        public decimal? ModifiedUserId { get; set; }

        public string SITE_NAME { get; set; }

        /// <summary>
        /// CUSTOMER_DISTRICTID, CUSTOMER_PROVINCEID and CUSTOMER_CITYID are non-nullable decimals,
        /// while CUSTOMER_STREETID is decimal?. Changing either kind means changing its converter
        /// in GetFrom as well.
        /// </summary>
        public decimal CUSTOMER_DISTRICTID { get; set; }

        public decimal CUSTOMER_FROM { get; set; }

        public string POST_CODE { get; set; }

        public decimal CUSTOMER_PROVINCEID { get; set; }
        /// <summary>
        /// Non-nullable and loaded with ConvertToDateTime. The constructor leaves it at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime CreateOn { get; set; }

        public string CUSTOMER_PHONE { get; set; }

        public string SITE_CODE { get; set; }

        public string CUSTOMER_ADDRESS { get; set; }

        public string EMPLOYEE_PHONE { get; set; }

        public decimal CUSTOMER_CITYID { get; set; }

        public string CUSTOMER_STREET { get; set; }

        public string CUSTOMER_PASSWORD { get; set; }

        public string CUSTOMER_PROVINCE { get; set; }

        /// <summary>
        /// Nullable decimal, loaded with ConvertToNullableDecimal like CUSTOMER_REBATE and
        /// EMPLOYEE_ID.
        /// </summary>
        public decimal? CUSTOMER_BALANCE_MODE { get; set; }

        public string ModifiedBy { get; set; }

		#endregion
		#region 获取实体的值GetFrom(DotNet.Model.IDataRow item)
		/// <summary>
		/// 获取实体的值
		/// </summary>
		/// <param name="dr">数据行</param>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
			// GetFromExpand runs before the column assignments below. Any of these properties it
			// sets would be overwritten by the direct assignments that follow.
			this.GetFromExpand(dr);
			// The row is indexed by the Field* strings, so they must match the row's column names
			// exactly. Renaming a property changes nothing here, but changing a constant changes
			// which column is read.
			CUSTOMER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CODE]);
			CUSTOMER_QQ = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_QQ]);
			EMPLOYEE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldEMPLOYEE_CODE]);
			CUSTOMER_LINKMAN = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_LINKMAN]);
			CUSTOMER_FULL_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_FULL_NAME]);
			CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
			MODIFIEDUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDUSERNAME]);
			CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
			CUSTOMER_FAX = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_FAX]);
			// The converter matches each property's type. Decimals use ConvertToDecimal or
			// ConvertToNullableDecimal, dates use ConvertToDateTime or ConvertToNullableDateTime,
			// and everything else uses ConvertToString.
			CreateUserId = BaseBusinessLogic.ConvertToDecimal(dr[FieldCreateUserId]);
			// Nullable columns go through ConvertToNullableDecimal, so the result is assignable to
			// the decimal? property.
			CUSTOMER_REBATE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_REBATE]);
			CUSTOMER_USERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_USERNAME]);
            // Nullable date column, converted with ConvertToNullableDateTime to fit the DateTime?
            // property.
            ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
			CUSTOMER_CITY = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CITY]);
			SOURCE_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSOURCE_TYPE]);
			CUSTOMER_MOBILE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_MOBILE]);
			EMPLOYEE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldEMPLOYEE_ID]);
			CUSTOMER_STREETID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_STREETID]);
			CUSTOMER_EMAIL = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_EMAIL]);
			SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSITE_ID]);
			CUSTOMER_ID = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_ID]);
			EMPLOYEE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldEMPLOYEE_NAME]);
			CUSTOMER_DISTRICT = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_DISTRICT]);
			DESCRIPTION = BaseBusinessLogic.ConvertToString(dr[FieldDESCRIPTION]);
			CUSTOMER_WANGWANG = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_WANGWANG]);
			CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
			ModifiedUserId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldModifiedUserId]);
			SITE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldSITE_NAME]);
			// CUSTOMER_DISTRICTID, CUSTOMER_FROM, CUSTOMER_PROVINCEID and CUSTOMER_CITYID are
			// loaded with ConvertToDecimal to fill non-nullable decimal properties.
			CUSTOMER_DISTRICTID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_DISTRICTID]);
			CUSTOMER_FROM = BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_FROM]);
			POST_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPOST_CODE]);
			CUSTOMER_PROVINCEID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_PROVINCEID]);
            // CreateOn is converted with ConvertToDateTime because the property is a non-nullable
            // DateTime.
            CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
			CUSTOMER_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_PHONE]);
			SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSITE_CODE]);
			CUSTOMER_ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_ADDRESS]);
			EMPLOYEE_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldEMPLOYEE_PHONE]);
			CUSTOMER_CITYID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_CITYID]);
			CUSTOMER_STREET = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_STREET]);
			CUSTOMER_PASSWORD = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_PASSWORD]);
			CUSTOMER_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_PROVINCE]);
			CUSTOMER_BALANCE_MODE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_BALANCE_MODE]);
			ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
			// Returns the same instance that was filled, not a copy, so the caller's reference and
			// the returned BaseEntity are one object.
			return this;
		}
		#endregion
		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public BASECUSTOMEREntity()
		{
            // Only string properties get a default here, and every string property in the class is
            // set to string.Empty. Decimal and DateTime properties keep the language defaults: 0,
            // DateTime.MinValue, or null for the nullable ones.
            CUSTOMER_CODE = string.Empty;
            CUSTOMER_QQ = string.Empty;
            EMPLOYEE_CODE = string.Empty;
            CUSTOMER_LINKMAN = string.Empty;
            CUSTOMER_FULL_NAME = string.Empty;
            CREATEUSERNAME = string.Empty;
            MODIFIEDUSERNAME = string.Empty;
            CreateBy = string.Empty;
            CUSTOMER_FAX = string.Empty;
            CUSTOMER_USERNAME = string.Empty;
            CUSTOMER_CITY = string.Empty;
            SOURCE_TYPE = string.Empty;
            CUSTOMER_MOBILE = string.Empty;
            CUSTOMER_EMAIL = string.Empty;
            CUSTOMER_ID = string.Empty;
            EMPLOYEE_NAME = string.Empty;
            CUSTOMER_DISTRICT = string.Empty;
            DESCRIPTION = string.Empty;
            CUSTOMER_WANGWANG = string.Empty;
            CUSTOMER_NAME = string.Empty;
            SITE_NAME = string.Empty;
            POST_CODE = string.Empty;
            CUSTOMER_PHONE = string.Empty;
            SITE_CODE = string.Empty;
            CUSTOMER_ADDRESS = string.Empty;
            EMPLOYEE_PHONE = string.Empty;
            CUSTOMER_STREET = string.Empty;
            CUSTOMER_PASSWORD = string.Empty;
            CUSTOMER_PROVINCE = string.Empty;
            ModifiedBy = string.Empty;
            // InitExpand is called after the empty-string defaults. Any value it sets for these
            // properties overrides them.
            InitExpand();
		}
		#endregion
	}
}
