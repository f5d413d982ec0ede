/*
 * Holds one row of the BASECUSTOMERMESSAGE table as a serializable object, and lets a customer
 * entity carry one such row beside it. GetFrom overrides the DotNet.Model.BaseEntity hook and
 * takes an IDataRow. It first runs GetFromExpand, then copies each column into its property
 * through a type-specific converter. Each column is found by the static Field names at the end of
 * the class. String fields start empty from the constructor, the three ID columns are plain
 * decimals, and the type and flag columns are nullable decimals, so a missing value stays distinct
 * from zero.
 */
namespace DRARELOR.WayBill.Model
{
	/// <summary>
    /// BASECUSTOMEREntity 数据实体扩展类 ( 可自定义扩展 )
    /// </summary>
	public class BASECUSTOMEREntityExtend : BASECUSTOMEREntity
    {
        /// <summary>
        /// The constructor does not set this field, so it is null until a caller assigns the
        /// related message-settings entity; code that reads BasecustomermessageEntity must allow
        /// for that.
        /// </summary>
        private BASECUSTOMERMESSAGEEntity _basecustomermessageEntity;
        public BASECUSTOMERMESSAGEEntity BasecustomermessageEntity
        {
            get { return _basecustomermessageEntity; }
            set { _basecustomermessageEntity = value; }
        }

        public BASECUSTOMEREntityExtend() : base() { }
    }

    /// <summary>
    /// BASECUSTOMERMESSAGEEntity 数据实体类
    /// </summary>
    [System.Serializable]
    public class BASECUSTOMERMESSAGEEntity : DotNet.Model.BaseEntity
    {
        #region Property Field
        /// <summary>
        /// Backing fields for the properties below. The constructor sets the string fields to
        /// empty, the three plain decimals start at 0 and the nullable decimals start at null.
        /// </summary>
        private string _CUSTOMER_CODE;
        private decimal? _MESSAGE_TYPE;
        private string _CUSTOMER_NAME;
        private string _SITE_NAME;
        private string _MECHAT_ID;
        /// <summary>
        /// CUSTOMER_PROVINCEID, CUSTOMER_CITYID and SITE_ID are non-nullable, so a stored 0 cannot
        /// be told apart from a value that was never loaded.
        /// </summary>
        private decimal _CUSTOMER_PROVINCEID;
        /// <summary>
        /// MESSAGE_TYPE and the four BL_ fields are nullable, so an entity can record that no value
        /// was given instead of falling back to 0.
        /// </summary>
        private decimal? _BL_MESSAGE;
        private decimal? _BL_EMAIL;
        private string _SITE_CODE;
        private string _CUSTOMER_CITY;
        private string _CUSTOMER_MOBILE;
        private decimal _CUSTOMER_CITYID;
        private string _EACHAT_ID;
        private decimal? _BL_MECHAT;
        private string _CUSTOMER_EMAIL;
        private string _CUSTOMER_PROVINCE;
        private decimal _SITE_ID;
        private decimal? _BL_EACHAT;
        #endregion

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public BASECUSTOMERMESSAGEEntity()
        {
            // Only the string fields are listed because value types already have defaults; after
            // this, every string property of a new entity reads as empty rather than null.
            _CUSTOMER_CODE = string.Empty;
            _CUSTOMER_NAME = string.Empty;
            _SITE_NAME = string.Empty;
            _MECHAT_ID = string.Empty;
            _EACHAT_ID = string.Empty;
            _CUSTOMER_EMAIL = string.Empty;
            _CUSTOMER_PROVINCE = string.Empty;
            _SITE_CODE = string.Empty;
            _CUSTOMER_CITY = string.Empty;
            _CUSTOMER_MOBILE = string.Empty;
        }

        #region GetFrom 从 IDataRow 读取属性
        
        /// <summary>
		/// 读取属性
		/// </summary>
		/// <param name="dr">IDataRow</param>
        protected override DotNet.Model.BaseEntity GetFrom( DotNet.Model.IDataRow dr )
        {
            // GetFromExpand runs before the column reads, so anything it assigns to these same
            // properties is overwritten by the values read below.
            GetFromExpand( dr );
            // Each column is looked up by the matching static name in the Field Name region, so
            // changing which column feeds a property means editing that string, not this line.
            CUSTOMER_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldCUSTOMER_CODE] );
            MESSAGE_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal( dr[FieldMESSAGE_TYPE] );
            CUSTOMER_NAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldCUSTOMER_NAME] );
            SITE_NAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldSITE_NAME] );
            MECHAT_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldMECHAT_ID] );
            // ID columns go through ConvertToDecimal into non-nullable properties, while the type
            // and flag columns use ConvertToNullableDecimal; changing a property's nullability
            // means switching its converter here as well.
            CUSTOMER_PROVINCEID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal( dr[FieldCUSTOMER_PROVINCEID] );
            BL_MESSAGE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal( dr[FieldBL_MESSAGE] );
            BL_EMAIL = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal( dr[FieldBL_EMAIL] );
            SITE_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldSITE_CODE] );
            CUSTOMER_CITY = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldCUSTOMER_CITY] );
            CUSTOMER_MOBILE = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldCUSTOMER_MOBILE] );
            CUSTOMER_CITYID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal( dr[FieldCUSTOMER_CITYID] );
            EACHAT_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldEACHAT_ID] );
            BL_MECHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal( dr[FieldBL_MECHAT] );
            CUSTOMER_EMAIL = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldCUSTOMER_EMAIL] );
            CUSTOMER_PROVINCE = DotNet.Utilities.BaseBusinessLogic.ConvertToString( dr[FieldCUSTOMER_PROVINCE] );
            SITE_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal( dr[FieldSITE_ID] );
            BL_EACHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal( dr[FieldBL_EACHAT] );
            // The same instance is filled in place and returned, so a caller can load an entity
            // and use it in one expression without getting a copy.
            return this;
        }
        #endregion

        #region Public Property 实体属性

		/// <summary>
        /// CUSTOMER_CODE
        /// </summary>		
		public string CUSTOMER_CODE
		{
			// The setter does not block null, so the empty-string default from the constructor
			// holds only until a caller assigns null.
			get{ return _CUSTOMER_CODE; }
			set{ _CUSTOMER_CODE = value; }
		}
        /// <summary>
        /// MESSAGE_TYPE
        /// </summary>		
		public decimal? MESSAGE_TYPE
		{
			// Any number is kept as given; no range or allowed-value check is made here or in
			// GetFrom.
			get{ return _MESSAGE_TYPE; }
			set{ _MESSAGE_TYPE = value; }
		}
        /// <summary>
        /// CUSTOMER_NAME
        /// </summary>		
		public string CUSTOMER_NAME
		{
			get{ return _CUSTOMER_NAME; }
			set{ _CUSTOMER_NAME = value; }
		}
        /// <summary>
        /// SITE_NAME
        /// </summary>		
		public string SITE_NAME
		{
			get{ return _SITE_NAME; }
			set{ _SITE_NAME = value; }
		}
        /// <summary>
        /// MECHAT_ID
        /// </summary>		
		public string MECHAT_ID
		{
			get{ return _MECHAT_ID; }
			set{ _MECHAT_ID = value; }
		}
        /// <summary>
        /// CUSTOMER_PROVINCEID
        /// </summary>		
		public decimal CUSTOMER_PROVINCEID
		{
			// The province ID and CUSTOMER_PROVINCE are stored separately, and nothing keeps them
			// in step when either one is assigned.
			get{ return _CUSTOMER_PROVINCEID; }
			set{ _CUSTOMER_PROVINCEID = value; }
		}
        /// <summary>
        /// BL_MESSAGE
        /// </summary>		
		public decimal? BL_MESSAGE
		{
			// Like the other BL_ properties, this returns null until a value is assigned, so a
			// caller comparing it with a number should deal with null first.
			get{ return _BL_MESSAGE; }
			set{ _BL_MESSAGE = value; }
		}
        /// <summary>
        /// BL_EMAIL
        /// </summary>		
		public decimal? BL_EMAIL
		{
			get{ return _BL_EMAIL; }
			set{ _BL_EMAIL = value; }
		}
        /// <summary>
        /// SITE_CODE
        /// </summary>		
		public string SITE_CODE
		{
			// SITE_CODE, SITE_NAME and SITE_ID are independent fields; nothing here checks that
			// they describe the same site.
			get{ return _SITE_CODE; }
			set{ _SITE_CODE = value; }
		}
        /// <summary>
        /// CUSTOMER_CITY
        /// </summary>		
		public string CUSTOMER_CITY
		{
			// CUSTOMER_CITY and CUSTOMER_CITYID are set independently, so changing one leaves the
			// other as it was.
			get{ return _CUSTOMER_CITY; }
			set{ _CUSTOMER_CITY = value; }
		}
        /// <summary>
        /// CUSTOMER_MOBILE
        /// </summary>		
		public string CUSTOMER_MOBILE
		{
			get{ return _CUSTOMER_MOBILE; }
			set{ _CUSTOMER_MOBILE = value; }
		}
        /// <summary>
        /// CUSTOMER_CITYID
        /// </summary>		
		public decimal CUSTOMER_CITYID
		{
			get{ return _CUSTOMER_CITYID; }
			set{ _CUSTOMER_CITYID = value; }
		}
        /// <summary>
        /// EACHAT_ID
        /// </summary>		
		public string EACHAT_ID
		{
			get{ return _EACHAT_ID; }
			set{ _EACHAT_ID = value; }
		}
        /// <summary>
        /// BL_MECHAT
        /// </summary>		
		public decimal? BL_MECHAT
		{
			// BL_MECHAT and MECHAT_ID are set separately, so the flag can hold a value while the
			// ID is still the empty string from the constructor.
			get{ return _BL_MECHAT; }
			set{ _BL_MECHAT = value; }
		}
        /// <summary>
        /// CUSTOMER_EMAIL
        /// </summary>		
		public string CUSTOMER_EMAIL
		{
			get{ return _CUSTOMER_EMAIL; }
			set{ _CUSTOMER_EMAIL = value; }
		}
        /// <summary>
        /// CUSTOMER_PROVINCE
        /// </summary>		
		public string CUSTOMER_PROVINCE
		{
			get{ return _CUSTOMER_PROVINCE; }
			set{ _CUSTOMER_PROVINCE = value; }
		}
        /// <summary>
        /// SITE_ID
        /// </summary>		
		public decimal SITE_ID
		{
			// Because SITE_ID is non-nullable, an entity built with the constructor and never
			// loaded reports 0 here.
			get{ return _SITE_ID; }
			set{ _SITE_ID = value; }
		}
        /// <summary>
        /// BL_EACHAT
        /// </summary>		
		public decimal? BL_EACHAT
		{
			// BL_EACHAT is the last column GetFrom reads. Like BL_MECHAT, it is not tied to its ID
			// field EACHAT_ID, which may still be empty when the flag is set.
			get{ return _BL_EACHAT; }
			set{ _BL_EACHAT = value; }
		}
		#endregion
		
		#region Field Name 字段名
        /// <summary>
        /// 名称:BASECUSTOMERMESSAGE</summary>
        public static string TableName = "BASECUSTOMERMESSAGE";
        /// <summary>
        /// 名称:CUSTOMER_CODE</summary>
        public static string FieldCUSTOMER_CODE = "CUSTOMER_CODE";
        /// <summary>
        /// 名称:MESSAGE_TYPE</summary>
        public static string FieldMESSAGE_TYPE = "MESSAGE_TYPE";
        /// <summary>
        /// 名称:CUSTOMER_NAME</summary>
        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
        /// <summary>
        /// 名称:SITE_NAME</summary>
        public static string FieldSITE_NAME = "SITE_NAME";
        /// <summary>
        /// 名称:MECHAT_ID</summary>
        public static string FieldMECHAT_ID = "MECHAT_ID";
        /// <summary>
        /// 名称:CUSTOMER_PROVINCEID</summary>
        public static string FieldCUSTOMER_PROVINCEID = "CUSTOMER_PROVINCEID";
        /// <summary>
        /// 名称:BL_MESSAGE</summary>
        public static string FieldBL_MESSAGE = "BL_MESSAGE";
        /// <summary>
        /// 名称:BL_EMAIL</summary>
        public static string FieldBL_EMAIL = "BL_EMAIL";
        /// <summary>
        /// 名称:SITE_CODE</summary>
        public static string FieldSITE_CODE = "SITE_CODE";
        /// <summary>
        /// 名称:CUSTOMER_CITY</summary>
        public static string FieldCUSTOMER_CITY = "CUSTOMER_CITY";
        /// <summary>
        /// 名称:CUSTOMER_MOBILE</summary>
        public static string FieldCUSTOMER_MOBILE = "CUSTOMER_MOBILE";
        /// <summary>
        /// 名称:CUSTOMER_CITYID</summary>
        public static string FieldCUSTOMER_CITYID = "CUSTOMER_CITYID";
        /// <summary>
        /// 名称:EACHAT_ID</summary>
        public static string FieldEACHAT_ID = "EACHAT_ID";
        /// <summary>
        /// 名称:BL_MECHAT</summary>
        public static string FieldBL_MECHAT = "BL_MECHAT";
        /// <summary>
        /// 名称:CUSTOMER_EMAIL</summary>
        public static string FieldCUSTOMER_EMAIL = "CUSTOMER_EMAIL";
        /// <summary>
        /// 名称:CUSTOMER_PROVINCE</summary>
        public static string FieldCUSTOMER_PROVINCE = "CUSTOMER_PROVINCE";
        /// <summary>
        /// 名称:SITE_ID</summary>
        public static string FieldSITE_ID = "SITE_ID";
        /// <summary>
        /// 名称:BL_EACHAT</summary>
        public static string FieldBL_EACHAT = "BL_EACHAT";
		#endregion
    }
}
