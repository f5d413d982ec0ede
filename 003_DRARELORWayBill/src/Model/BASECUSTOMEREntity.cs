/*
 * Holds one row of the BASECUSTOMER table as plain get/set properties over private backing fields,
 * so the object can be built in code or filled from a fetched row. The protected GetFrom override
 * is the read path. It first calls GetFromExpand, then reads each column from the row by the name
 * held in the matching static Field string, converts it to the property's type, and returns the
 * same instance. The static Field strings and TableName keep the column names in one place, used
 * both by GetFrom and by code that builds query conditions. A new instance starts with every
 * string property empty rather than null.
 */
using System;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 业务客户实体类(BASECUSTOMER)
    /// </summary>
    [Serializable]
    public class BASECUSTOMEREntity : DotNet.Model.BaseEntity
    {
        #region Model
		/// <summary>
		/// All string backing fields start as string.Empty, so a freshly constructed entity reports
		/// empty text, not null, for each string property until a setter or GetFrom replaces it.
		/// </summary>
		private string _customer_code = string.Empty;
		private string _customer_qq = string.Empty;
		private string _employee_code = string.Empty;
		private string _customer_linkman = string.Empty;
		private string _customer_full_name = string.Empty;
		private string _createusername = string.Empty;
		private string _modifiedusername = string.Empty;
		private string _createby = string.Empty;
		private string _customer_fax = string.Empty;
		/// <summary>
		/// Non-nullable decimal fields like this one start at 0 on a new instance, so 0 cannot be
		/// told apart from "never set". The decimal? fields start at null instead, which keeps that
		/// difference.
		/// </summary>
		private decimal _createuserid;
		/// <summary>
		/// Nullable, and GetFrom fills it with ConvertToNullableDecimal, so a missing rebate can
		/// stay null instead of turning into 0.
		/// </summary>
		private decimal? _customer_rebate;
		private string _customer_username = string.Empty;
		/// <summary>
		/// Nullable, unlike _createon, so an entity whose row has no modification time can carry
		/// that as null. _createon always holds some DateTime, DateTime.MinValue on a new instance.
		/// </summary>
		private DateTime? _modifiedon;
		private string _customer_city = string.Empty;
		private string _source_type = string.Empty;
		private string _customer_mobile = string.Empty;
		private decimal? _employee_id;
		/// <summary>
		/// Unlike the province, city and district ids, the street id is nullable. A customer can
		/// therefore lack a street-level id, while the three upper levels always hold a number, 0
		/// when never set.
		/// </summary>
		private decimal? _customer_streetid;
		private string _customer_email = string.Empty;
		/// <summary>
		/// The site is kept as three separate values: this id, _site_code and _site_name. GetFrom
		/// reads each from its own column, and nothing in this class keeps them consistent with one
		/// another.
		/// </summary>
		private decimal _site_id;
		/// <summary>
		/// Held as a string, while the other id fields here (site, employee, province, city,
		/// district, street) are decimals. Code that compares or joins on it must treat it as text.
		/// </summary>
		private string _customer_id = string.Empty;
		private string _employee_name = string.Empty;
		private string _customer_district = string.Empty;
		private string _description = string.Empty;
		private string _customer_wangwang = string.Empty;
		private string _customer_name = string.Empty;
		/// <summary>
		/// Nullable, unlike _createuserid, which mirrors the creation/modification split also seen
		/// in _createon and _modifiedon.
		/// </summary>
		private decimal? _modifieduserid;
		private string _site_name = string.Empty;
		/// <summary>
		/// Non-nullable, so a customer read from a row always ends up with some district id, and a
		/// new instance has 0 until one is assigned.
		/// </summary>
		private decimal _customer_districtid;
		private decimal _customer_from;
		private string _post_code = string.Empty;
		private decimal _customer_provinceid;
		private DateTime _createon;
		private string _customer_phone = string.Empty;
		private string _site_code = string.Empty;
		private string _customer_address = string.Empty;
		private string _employee_phone = string.Empty;
		private decimal _customer_cityid;
		private string _customer_street = string.Empty;
		private string _customer_password = string.Empty;
		private string _customer_province = string.Empty;
		/// <summary>
		/// Nullable decimal filled through ConvertToNullableDecimal. A null here means the row
		/// carried no billing mode rather than mode 0.
		/// </summary>
		private decimal? _customer_balance_mode;
		private string _modifiedby = string.Empty;

        #endregion

        #region Attribute
        /// <summary>
        /// 编号
        /// </summary>		
		public string CUSTOMER_CODE
		{
			get{ return _customer_code; }
			// Setters store the value exactly as given, with no check, so a caller can still
			// assign null and undo the empty-string default of the backing field.
			set{ _customer_code = value; }
		}
        /// <summary>
        /// QQ
        /// </summary>		
		public string CUSTOMER_QQ
		{
			get{ return _customer_qq; }
			set{ _customer_qq = value; }
		}
        /// <summary>
        /// 业务员编码
        /// </summary>		
		public string EMPLOYEE_CODE
		{
			get{ return _employee_code; }
			set{ _employee_code = value; }
		}
        /// <summary>
        /// 联系人
        /// </summary>		
		public string CUSTOMER_LINKMAN
		{
			get{ return _customer_linkman; }
			set{ _customer_linkman = value; }
		}
        /// <summary>
        /// 客户全称
        /// </summary>		
		public string CUSTOMER_FULL_NAME
		{
			get{ return _customer_full_name; }
			set{ _customer_full_name = value; }
		}
        /// <summary>
        /// CREATEUSERNAME
        /// </summary>		
		public string CREATEUSERNAME
		{
			get{ return _createusername; }
			set{ _createusername = value; }
		}
        /// <summary>
        /// MODIFIEDUSERNAME
        /// </summary>		
		public string MODIFIEDUSERNAME
		{
			get{ return _modifiedusername; }
			set{ _modifiedusername = value; }
		}
        /// <summary>
        /// 创建人
        /// </summary>		
		public string CreateBy
		{
			get{ return _createby; }
			set{ _createby = value; }
		}
        /// <summary>
        /// 传真
        /// </summary>		
		public string CUSTOMER_FAX
		{
			get{ return _customer_fax; }
			set{ _customer_fax = value; }
		}
        /// <summary>
        /// 创建人
        /// </summary>		
		public decimal CreateUserId
		{
			// Non-nullable, while ModifiedUserId is nullable. Changing either property's type also
			// requires changing the matching Convert call in GetFrom, because assigning a decimal?
			// result to a decimal property does not compile.
			get{ return _createuserid; }
			set{ _createuserid = value; }
		}
        /// <summary>
        /// 返利规则
        /// </summary>		
		public decimal? CUSTOMER_REBATE
		{
			get{ return _customer_rebate; }
			set{ _customer_rebate = value; }
		}
        /// <summary>
        /// 用户名称
        /// </summary>		
		public string CUSTOMER_USERNAME
		{
			get{ return _customer_username; }
			set{ _customer_username = value; }
		}
        /// <summary>
        /// 操作时间
        /// </summary>		
		public DateTime? ModifiedOn
		{
			get{ return _modifiedon; }
			set{ _modifiedon = value; }
		}
        /// <summary>
        /// 市
        /// </summary>		
		public string CUSTOMER_CITY
		{
			get{ return _customer_city; }
			set{ _customer_city = value; }
		}
        /// <summary>
        /// 来源
        /// </summary>		
		public string SOURCE_TYPE
		{
			get{ return _source_type; }
			set{ _source_type = value; }
		}
        /// <summary>
        /// 手机
        /// </summary>		
		public string CUSTOMER_MOBILE
		{
			get{ return _customer_mobile; }
			set{ _customer_mobile = value; }
		}
        /// <summary>
        /// 业务员编号
        /// </summary>		
		public decimal? EMPLOYEE_ID
		{
			get{ return _employee_id; }
			set{ _employee_id = value; }
		}
        /// <summary>
        /// 街道
        /// </summary>		
		public decimal? CUSTOMER_STREETID
		{
			// Nullable, unlike CUSTOMER_DISTRICTID, CUSTOMER_CITYID and CUSTOMER_PROVINCEID. Code
			// walking the region hierarchy has to handle a missing street id separately.
			get{ return _customer_streetid; }
			set{ _customer_streetid = value; }
		}
        /// <summary>
        /// 电子邮件
        /// </summary>		
		public string CUSTOMER_EMAIL
		{
			get{ return _customer_email; }
			set{ _customer_email = value; }
		}
		/// <summary>
		/// Non-nullable decimal read from the column named by FieldSITE_ID. It defaults to 0 when
		/// the entity was built in code without a site.
		/// </summary>
		public decimal SITE_ID
		{
			get{ return _site_id; }
			set{ _site_id = value; }
		}
		/// <summary>
		/// Read from the column named by FieldCUSTOMER_ID through ConvertToString, so whatever the
		/// column holds arrives as text.
		/// </summary>
		public string CUSTOMER_ID
		{
			get{ return _customer_id; }
			set{ _customer_id = value; }
		}
        /// <summary>
        /// 业务员名称
        /// </summary>		
		public string EMPLOYEE_NAME
		{
			get{ return _employee_name; }
			set{ _employee_name = value; }
		}
        /// <summary>
        /// 区县
        /// </summary>		
		public string CUSTOMER_DISTRICT
		{
			get{ return _customer_district; }
			set{ _customer_district = value; }
		}
        /// <summary>
        /// 备注
        /// </summary>		
		public string DESCRIPTION
		{
			get{ return _description; }
			set{ _description = value; }
		}
        /// <summary>
        /// 旺旺
        /// </summary>		
		public string CUSTOMER_WANGWANG
		{
			get{ return _customer_wangwang; }
			set{ _customer_wangwang = value; }
		}
        /// <summary>
        /// 客户简称
        /// </summary>		
		public string CUSTOMER_NAME
		{
			get{ return _customer_name; }
			set{ _customer_name = value; }
		}
        /// <summary>
        /// 操作人
        /// </summary>		
		public decimal? ModifiedUserId
		{
			get{ return _modifieduserid; }
			set{ _modifieduserid = value; }
		}
        /// <summary>
        /// 网点名称
        /// </summary>		
		public string SITE_NAME
		{
			get{ return _site_name; }
			set{ _site_name = value; }
		}
        /// <summary>
        /// 区县编号
        /// </summary>		
		public decimal CUSTOMER_DISTRICTID
		{
			get{ return _customer_districtid; }
			set{ _customer_districtid = value; }
		}
        /// <summary>
        /// 关注来源
        /// </summary>		
		public decimal CUSTOMER_FROM
		{
			get{ return _customer_from; }
			set{ _customer_from = value; }
		}
        /// <summary>
        /// 邮编
        /// </summary>		
		public string POST_CODE
		{
			get{ return _post_code; }
			set{ _post_code = value; }
		}
        /// <summary>
        /// 省
        /// </summary>		
		public decimal CUSTOMER_PROVINCEID
		{
			get{ return _customer_provinceid; }
			set{ _customer_provinceid = value; }
		}
        /// <summary>
        /// 创建时间
        /// </summary>		
		public DateTime CreateOn
		{
			// Non-nullable, so an entity built in code without a creation time reports
			// DateTime.MinValue rather than null. GetFrom fills it through ConvertToDateTime.
			get{ return _createon; }
			set{ _createon = value; }
		}
        /// <summary>
        /// 电话
        /// </summary>		
		public string CUSTOMER_PHONE
		{
			get{ return _customer_phone; }
			set{ _customer_phone = value; }
		}
        /// <summary>
        /// 网点编码
        /// </summary>		
		public string SITE_CODE
		{
			get{ return _site_code; }
			set{ _site_code = value; }
		}
        /// <summary>
        /// 地址
        /// </summary>		
		public string CUSTOMER_ADDRESS
		{
			get{ return _customer_address; }
			set{ _customer_address = value; }
		}
        /// <summary>
        /// 业务员电话
        /// </summary>		
		public string EMPLOYEE_PHONE
		{
			get{ return _employee_phone; }
			set{ _employee_phone = value; }
		}
        /// <summary>
        /// 市编号
        /// </summary>		
		public decimal CUSTOMER_CITYID
		{
			get{ return _customer_cityid; }
			set{ _customer_cityid = value; }
		}
        /// <summary>
        /// 街道
        /// </summary>		
		public string CUSTOMER_STREET
		{
			get{ return _customer_street; }
			set{ _customer_street = value; }
		}
        /// <summary>
        /// 密码
        /// </summary>		
		public string CUSTOMER_PASSWORD
		{
			get{ return _customer_password; }
			set{ _customer_password = value; }
		}
        /// <summary>
        /// 省
        /// </summary>		
		public string CUSTOMER_PROVINCE
		{
			get{ return _customer_province; }
			set{ _customer_province = value; }
		}
        /// <summary>
        /// 结算方式
        /// </summary>		
		public decimal? CUSTOMER_BALANCE_MODE
		{
			get{ return _customer_balance_mode; }
			set{ _customer_balance_mode = value; }
		}
        /// <summary>
        /// 操作人
        /// </summary>		
		public string ModifiedBy
		{
			get{ return _modifiedby; }
			set{ _modifiedby = value; }
		}
        #endregion

        #region 扩展操作
        /// <summary>
        /// 从IDataRow中读取数据填充当前对象并返回
        /// </summary>
		protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
		{
			// GetFromExpand runs before any column is read. If it assigns any of the properties
			// below, the row's value read afterwards replaces it, so any logic that must win over
			// a column value belongs after these reads.
			this.GetFromExpand(dr);
			// Each line indexes the row by its static Field name and converts the raw value. Every
			// listed column is read unconditionally, so the query that produced dr has to select
			// all of them under exactly these names.
			this.CUSTOMER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CODE]);
			this.CUSTOMER_QQ = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_QQ]);
			this.EMPLOYEE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldEMPLOYEE_CODE]);
			this.CUSTOMER_LINKMAN = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_LINKMAN]);
			this.CUSTOMER_FULL_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_FULL_NAME]);
			this.CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
			this.MODIFIEDUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDUSERNAME]);
			this.CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
			this.CUSTOMER_FAX = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_FAX]);
			// ConvertToDecimal matches the non-nullable property type. What a null or empty column
			// turns into here is decided by that helper, not by this class.
			this.CreateUserId = BaseBusinessLogic.ConvertToDecimal(dr[FieldCreateUserId]);
			// ConvertToNullableDecimal is paired with decimal? properties. The same pairing is
			// used for EMPLOYEE_ID, CUSTOMER_STREETID, ModifiedUserId and CUSTOMER_BALANCE_MODE
			// below.
			this.CUSTOMER_REBATE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_REBATE]);
			this.CUSTOMER_USERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_USERNAME]);
			// Nullable read for ModifiedOn, in contrast to ConvertToDateTime for CreateOn further
			// down. This matches the two property types.
			this.ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
			this.CUSTOMER_CITY = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CITY]);
			this.SOURCE_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSOURCE_TYPE]);
			this.CUSTOMER_MOBILE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_MOBILE]);
			this.EMPLOYEE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldEMPLOYEE_ID]);
			this.CUSTOMER_STREETID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_STREETID]);
			this.CUSTOMER_EMAIL = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_EMAIL]);
			// Site id, code and name are read from three independent columns. If the row's site
			// columns disagree, this entity carries that disagreement as is.
			this.SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSITE_ID]);
			// Read as a string even though the other id columns use ConvertToDecimal, matching the
			// string type of CUSTOMER_ID.
			this.CUSTOMER_ID = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_ID]);
			this.EMPLOYEE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldEMPLOYEE_NAME]);
			this.CUSTOMER_DISTRICT = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_DISTRICT]);
			this.DESCRIPTION = BaseBusinessLogic.ConvertToString(dr[FieldDESCRIPTION]);
			this.CUSTOMER_WANGWANG = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_WANGWANG]);
			this.CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
			this.ModifiedUserId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldModifiedUserId]);
			this.SITE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldSITE_NAME]);
			// The province, city and district ids all go through the non-nullable
			// ConvertToDecimal, while the street id above went through the nullable variant. This
			// order mirrors the property types, not any dependency between the reads.
			this.CUSTOMER_DISTRICTID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_DISTRICTID]);
			this.CUSTOMER_FROM = BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_FROM]);
			this.POST_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPOST_CODE]);
			this.CUSTOMER_PROVINCEID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_PROVINCEID]);
			// Non-nullable conversion for CreateOn. Its result for a null column is decided by
			// ConvertToDateTime, whereas ModifiedOn would keep null.
			this.CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
			this.CUSTOMER_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_PHONE]);
			this.SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSITE_CODE]);
			this.CUSTOMER_ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_ADDRESS]);
			this.EMPLOYEE_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldEMPLOYEE_PHONE]);
			this.CUSTOMER_CITYID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCUSTOMER_CITYID]);
			this.CUSTOMER_STREET = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_STREET]);
			this.CUSTOMER_PASSWORD = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_PASSWORD]);
			this.CUSTOMER_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_PROVINCE]);
			// Nullable read, so a row without a billing mode leaves CUSTOMER_BALANCE_MODE null,
			// not 0.
			this.CUSTOMER_BALANCE_MODE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_BALANCE_MODE]);
			this.ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
			// Returns this rather than a new object, so the instance GetFrom was called on is the
			// one filled. The return type is BaseEntity, so callers needing BASECUSTOMEREntity
			// members cast the result back.
			return this;
		}
		#endregion


		#region 静态字段(用于构造Where)
        /// <summary>
        /// 表名
        /// </summary>
        public static string TableName = "BASECUSTOMER";
        /// <summary>
        /// 编号
        /// </summary>
        public static string FieldCUSTOMER_CODE = "CUSTOMER_CODE";
        /// <summary>
        /// QQ
        /// </summary>
        public static string FieldCUSTOMER_QQ = "CUSTOMER_QQ";
        /// <summary>
        /// 业务员编码
        /// </summary>
        public static string FieldEMPLOYEE_CODE = "EMPLOYEE_CODE";
        /// <summary>
        /// 联系人
        /// </summary>
        public static string FieldCUSTOMER_LINKMAN = "CUSTOMER_LINKMAN";
        /// <summary>
        /// 客户全称
        /// </summary>
        public static string FieldCUSTOMER_FULL_NAME = "CUSTOMER_FULL_NAME";
        /// <summary>
        /// CREATEUSERNAME
        /// </summary>
        public static string FieldCREATEUSERNAME = "CREATEUSERNAME";
        /// <summary>
        /// MODIFIEDUSERNAME
        /// </summary>
        public static string FieldMODIFIEDUSERNAME = "MODIFIEDUSERNAME";
        /// <summary>
        /// 创建人
        /// </summary>
        public static string FieldCreateBy = "CreateBy";
        /// <summary>
        /// 传真
        /// </summary>
        public static string FieldCUSTOMER_FAX = "CUSTOMER_FAX";
        /// <summary>
        /// 创建人
        /// </summary>
        public static string FieldCreateUserId = "CreateUserId";
        /// <summary>
        /// 返利规则
        /// </summary>
        public static string FieldCUSTOMER_REBATE = "CUSTOMER_REBATE";
        /// <summary>
        /// 用户名称
        /// </summary>
        public static string FieldCUSTOMER_USERNAME = "CUSTOMER_USERNAME";
        /// <summary>
        /// 操作时间
        /// </summary>
        public static string FieldModifiedOn = "ModifiedOn";
        /// <summary>
        /// 市
        /// </summary>
        public static string FieldCUSTOMER_CITY = "CUSTOMER_CITY";
        /// <summary>
        /// 来源
        /// </summary>
        public static string FieldSOURCE_TYPE = "SOURCE_TYPE";
        /// <summary>
        /// 手机
        /// </summary>
        public static string FieldCUSTOMER_MOBILE = "CUSTOMER_MOBILE";
        /// <summary>
        /// 业务员编号
        /// </summary>
        public static string FieldEMPLOYEE_ID = "EMPLOYEE_ID";
        /// <summary>
        /// 街道
        /// </summary>
        public static string FieldCUSTOMER_STREETID = "CUSTOMER_STREETID";
        /// <summary>
        /// 电子邮件
        /// </summary>
        public static string FieldCUSTOMER_EMAIL = "CUSTOMER_EMAIL";
        /// <summary>
        /// The static Field strings are the keys GetFrom uses to index the row. Changing a value
        /// here, for example FieldSITE_ID from "SITE_ID", changes which column both GetFrom and
        /// condition building refer to, and the new string must match a real column name.
        /// </summary>
        public static string FieldSITE_ID = "SITE_ID";
        /// <summary>
        /// Holds the column name that GetFrom reads CUSTOMER_ID from with ConvertToString, so the
        /// column is consumed as text whatever its database type.
        /// </summary>
        public static string FieldCUSTOMER_ID = "CUSTOMER_ID";
        /// <summary>
        /// 业务员名称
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
        /// 客户简称
        /// </summary>
        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
        /// <summary>
        /// 操作人
        /// </summary>
        public static string FieldModifiedUserId = "ModifiedUserId";
        /// <summary>
        /// 网点名称
        /// </summary>
        public static string FieldSITE_NAME = "SITE_NAME";
        /// <summary>
        /// 区县编号
        /// </summary>
        public static string FieldCUSTOMER_DISTRICTID = "CUSTOMER_DISTRICTID";
        /// <summary>
        /// 关注来源
        /// </summary>
        public static string FieldCUSTOMER_FROM = "CUSTOMER_FROM";
        /// <summary>
        /// 邮编
        /// </summary>
        public static string FieldPOST_CODE = "POST_CODE";
        /// <summary>
        /// 省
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
        /// 网点编码
        /// </summary>
        public static string FieldSITE_CODE = "SITE_CODE";
        /// <summary>
        /// 地址
        /// </summary>
        public static string FieldCUSTOMER_ADDRESS = "CUSTOMER_ADDRESS";
        /// <summary>
        /// 业务员电话
        /// </summary>
        public static string FieldEMPLOYEE_PHONE = "EMPLOYEE_PHONE";
        /// <summary>
        /// 市编号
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
        /// 省
        /// </summary>
        public static string FieldCUSTOMER_PROVINCE = "CUSTOMER_PROVINCE";
        /// <summary>
        /// 结算方式
        /// </summary>
        public static string FieldCUSTOMER_BALANCE_MODE = "CUSTOMER_BALANCE_MODE";
        /// <summary>
        /// 操作人
        /// </summary>
        public static string FieldModifiedBy = "ModifiedBy";
		#endregion
    }
}
