/*
 * Represents one payment record as an object, with a public static string naming the table and
 * each column, a private backing field per column, and a pass-through property for each. A new
 * instance starts with every string property empty, its nullable amounts and dates null, and its
 * three non-nullable members at their type defaults, then runs OnCreate. GetFrom later overwrites
 * every property by indexing a data row with each column name and converting the cell to the
 * property's type. It then hands the same row to GetFromExpand and returns this instance. The name
 * strings are the only link between row cells and properties, so GetFrom and the names must change
 * together.
 */
namespace DRARELOR.WayBill.Model
{
	using System;
	using DotNet.Utilities;
	/// <summary>
	/// DRARELOR_GOODS_PAYMENTEntity: 实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class DRARELOR_GOODS_PAYMENTEntity:DotNet.Model.BaseEntity
	{
        #region 表名与字段名

        /// <summary>
        /// Every name here is a public static field without readonly, shared by all instances.
        /// GetFrom indexes the row with the field's current value, so reassigning one at run time
        /// changes the lookup for every entity filled afterwards. Each value equals its field name
        /// minus the Field prefix, e.g. FieldSE_FEE holds SE_FEE.
        /// </summary>
        public static string TableName="DRARELOR_GOODS_PAYMENT";
			public static string FieldBILL_CODE="BILL_CODE";
			public static string FieldRECEIVE_PROVINCE="RECEIVE_PROVINCE";
			public static string FieldMODIFYSOURCE="MODIFYSOURCE";
			public static string FieldCREATEUSERNAME="CREATEUSERNAME";
			public static string FieldSEND_FINANCE_CENTER="SEND_FINANCE_CENTER";
			public static string FieldMODIFIEDSITE="MODIFIEDSITE";
			public static string FieldSE_FINANCE_CENTER_CODE="SE_FINANCE_CENTER_CODE";
			public static string FieldMODIFIEDUSERNAME="MODIFIEDUSERNAME";
			public static string FieldDISPATCH_FINANCE_CENTER="DISPATCH_FINANCE_CENTER";
			public static string FieldBL_BALANCE="BL_BALANCE";
			public static string FieldBL_SIGN="BL_SIGN";
			public static string FieldModifiedOn="ModifiedOn";
			public static string FieldDISPATCH_SITE_CODE="DISPATCH_SITE_CODE";
			public static string FieldDISPATCH_DATE="DISPATCH_DATE";
			public static string FieldBL_CAL="BL_CAL";
			public static string FieldSEND_FIRST_SITE="SEND_FIRST_SITE";
			public static string FieldBL_CANCEL="BL_CANCEL";
			public static string FieldSE_FEE="SE_FEE";
			public static string FieldSI_SITE_CODE="SI_SITE_CODE";
			public static string FieldBL_RETURN="BL_RETURN";
			public static string FieldSEND_DATE="SEND_DATE";
			public static string FieldSEND_PROVINCE="SEND_PROVINCE";
			public static string FieldDISPATCH_SITE="DISPATCH_SITE";
			public static string FieldSEND_SITE_CODE="SEND_SITE_CODE";
			public static string FieldPUNI_END_DATE="PUNI_END_DATE";
			public static string FieldCreateOn="CreateOn";
			public static string FieldSIGN_SITE="SIGN_SITE";
			public static string FieldDISPATCH_FIRST_SITE="DISPATCH_FIRST_SITE";
			public static string FieldREMARK="REMARK";
			public static string FieldRECEIVE_CITY="RECEIVE_CITY";
			public static string FieldRECEIVE_COUNTY="RECEIVE_COUNTY";
			public static string FieldCAL_DATE="CAL_DATE";
			public static string FieldDIS_FIRST_SITE_CODE="DIS_FIRST_SITE_CODE";
			public static string FieldDIS_FINANCE_CENTER_CODE="DIS_FINANCE_CENTER_CODE";
			public static string FieldCREATESITE="CREATESITE";
			public static string FieldSEND_SITE="SEND_SITE";
			public static string FieldDI_FEE="DI_FEE";
			public static string FieldGOODS_PAYMENT="GOODS_PAYMENT";
			public static string FieldBALANCE_DATE="BALANCE_DATE";
			/// <summary>
			/// The declaration order here differs from the backing fields below: RECEIVE_CITY and
			/// RECEIVE_COUNTY sit just after DISPATCH_SITE_CODE there but near the end here.
			/// Nothing depends on order, since every lookup goes by name.
			/// </summary>
			public static string FieldSE_FIRST_SITE_CODE="SE_FIRST_SITE_CODE";
		#endregion

				/// <summary>
				/// One backing field per column: 25 strings, seven nullable decimals and five
				/// nullable DateTimes, so an absent value can be held as null. SEND_DATE, CreateOn
				/// and GOODS_PAYMENT are non-nullable and always hold some value. All are strings
				/// or serializable value types, which [Serializable] needs for instance state to be
				/// written out; the static name fields are not part of that state.
				/// </summary>
				private string _bILL_CODE;
				private string _rECEIVE_PROVINCE;
				private string _mODIFYSOURCE;
				private string _cREATEUSERNAME;
				private string _sEND_FINANCE_CENTER;
				private string _mODIFIEDSITE;
				private string _sE_FINANCE_CENTER_CODE;
				private string _mODIFIEDUSERNAME;
				private string _dISPATCH_FINANCE_CENTER;
				private decimal? _bL_BALANCE;
				private decimal? _bL_SIGN;
				private DateTime? _modifiedOn;
				private string _dISPATCH_SITE_CODE;
				private string _rECEIVE_CITY;
				private string _rECEIVE_COUNTY;
				private DateTime? _dISPATCH_DATE;
				private decimal? _bL_CAL;
				private string _sEND_FIRST_SITE;
				private decimal? _bL_CANCEL;
				private decimal? _sE_FEE;
				private string _sI_SITE_CODE;
				private decimal? _bL_RETURN;
				/// <summary>
				/// Non-nullable, unlike the other send and dispatch dates: a fresh entity reports
				/// DateTime.MinValue here until GetFrom or a caller assigns it.
				/// </summary>
				private DateTime _sEND_DATE;
				private string _sEND_PROVINCE;
				private string _dISPATCH_SITE;
				private string _sEND_SITE_CODE;
				private DateTime? _pUNI_END_DATE;
				/// <summary>
				/// CreateOn is a plain DateTime while ModifiedOn is DateTime?, so a record can lack
				/// a modification time but never holds null for its creation time.
				/// </summary>
				private DateTime _createOn;
				private string _sIGN_SITE;
				private string _dISPATCH_FIRST_SITE;
				private string _rEMARK;
				private DateTime? _cAL_DATE;
				private string _dIS_FIRST_SITE_CODE;
				private string _dIS_FINANCE_CENTER_CODE;
				private string _cREATESITE;
				private string _sEND_SITE;
				private decimal? _dI_FEE;
				/// <summary>
				/// The only non-nullable amount; it starts at 0 and is never null, so code summing
				/// it across entities needs no null handling, unlike the nullable fees declared
				/// beside it.
				/// </summary>
				private decimal _gOODS_PAYMENT;
				private DateTime? _bALANCE_DATE;
				private string _sE_FIRST_SITE_CODE;



		/// <summary>
		/// 运单号
		/// </summary>       
		public string BILL_CODE
		{
			// Every property below passes straight through to its backing field with no checks or
			// side effects. Assigning null to a string property therefore replaces the empty
			// default the constructor set, and nothing marks the entity as changed.
			get{ return _bILL_CODE; }
			set{ _bILL_CODE = value; }
		}
		/// <summary>
		/// 收件省份
		/// </summary>       
		public string RECEIVE_PROVINCE
		{
			get{ return _rECEIVE_PROVINCE; }
			set{ _rECEIVE_PROVINCE = value; }
		}
		/// <summary>
		/// 修改来源
		/// </summary>       
		public string MODIFYSOURCE
		{
			get{ return _mODIFYSOURCE; }
			set{ _mODIFYSOURCE = value; }
		}
		/// <summary>
		/// 创建人姓名
		/// </summary>       
		public string CREATEUSERNAME
		{
			get{ return _cREATEUSERNAME; }
			set{ _cREATEUSERNAME = value; }
		}
		/// <summary>
		/// 寄件人财务中心
		/// </summary>       
		public string SEND_FINANCE_CENTER
		{
			get{ return _sEND_FINANCE_CENTER; }
			set{ _sEND_FINANCE_CENTER = value; }
		}
		/// <summary>
		/// 修改站点或修改来源
		/// </summary>       
		public string MODIFIEDSITE
		{
			get{ return _mODIFIEDSITE; }
			set{ _mODIFIEDSITE = value; }
		}
		/// <summary>
		/// 寄件一级财务中心编码
		/// </summary>       
		public string SE_FINANCE_CENTER_CODE
		{
			get{ return _sE_FINANCE_CENTER_CODE; }
			set{ _sE_FINANCE_CENTER_CODE = value; }
		}
		/// <summary>
		/// 修改人
		/// </summary>       
		public string MODIFIEDUSERNAME
		{
			get{ return _mODIFIEDUSERNAME; }
			set{ _mODIFIEDUSERNAME = value; }
		}
		/// <summary>
		/// 始发财务中心名称
		/// </summary>       
		public string DISPATCH_FINANCE_CENTER
		{
			get{ return _dISPATCH_FINANCE_CENTER; }
			set{ _dISPATCH_FINANCE_CENTER = value; }
		}
		/// <summary>
		/// 到付快递费签收时其他费用
		/// </summary>       
		public decimal? BL_BALANCE
		{
			// The nullable amounts (the BL_ properties, SE_FEE and DI_FEE) keep null distinct from
			// 0. C#'s lifted arithmetic makes null spread through sums: 5m plus a null decimal?
			// yields null, not 5, so callers adding these must decide how to treat null first.
			get{ return _bL_BALANCE; }
			set{ _bL_BALANCE = value; }
		}
		/// <summary>
		/// 到付快递费签收
		/// </summary>       
		public decimal? BL_SIGN
		{
			get{ return _bL_SIGN; }
			set{ _bL_SIGN = value; }
		}
		/// <summary>
		/// 最后修改时间(录入时间)
		/// </summary>       
		public DateTime? ModifiedOn
		{
			// Nullable, while CreateOn is not; see the backing fields for how the two defaults
			// differ.
			get{ return _modifiedOn; }
			set{ _modifiedOn = value; }
		}
		/// <summary>
		/// 始发网点编码
		/// </summary>       
		public string DISPATCH_SITE_CODE
		{
			get{ return _dISPATCH_SITE_CODE; }
			set{ _dISPATCH_SITE_CODE = value; }
		}
		/// <summary>
		/// 收件市
		/// </summary>       
		public string RECEIVE_CITY
		{
			get{ return _rECEIVE_CITY; }
			set{ _rECEIVE_CITY = value; }
		}
		/// <summary>
		/// 收件区/县
		/// </summary>       
		public string RECEIVE_COUNTY
		{
			get{ return _rECEIVE_COUNTY; }
			set{ _rECEIVE_COUNTY = value; }
		}
		/// <summary>
		/// 进出港时间
		/// </summary>       
		public DateTime? DISPATCH_DATE
		{
			get{ return _dISPATCH_DATE; }
			set{ _dISPATCH_DATE = value; }
		}
		/// <summary>
		/// 更改快递费核算
		/// </summary>       
		public decimal? BL_CAL
		{
			get{ return _bL_CAL; }
			set{ _bL_CAL = value; }
		}
		/// <summary>
		/// 寄件分拨中心名称
		/// </summary>       
		public string SEND_FIRST_SITE
		{
			get{ return _sEND_FIRST_SITE; }
			set{ _sEND_FIRST_SITE = value; }
		}
		/// <summary>
		/// 到付快递费异常
		/// </summary>       
		public decimal? BL_CANCEL
		{
			get{ return _bL_CANCEL; }
			set{ _bL_CANCEL = value; }
		}
		/// <summary>
		/// 寄件员提成
		/// </summary>       
		public decimal? SE_FEE
		{
			get{ return _sE_FEE; }
			set{ _sE_FEE = value; }
		}
		/// <summary>
		/// 签收网点编码
		/// </summary>       
		public string SI_SITE_CODE
		{
			get{ return _sI_SITE_CODE; }
			set{ _sI_SITE_CODE = value; }
		}
		/// <summary>
		/// 到付快递费退单
		/// </summary>       
		public decimal? BL_RETURN
		{
			get{ return _bL_RETURN; }
			set{ _bL_RETURN = value; }
		}
		/// <summary>
		/// 寄件时间
		/// </summary>       
		public DateTime SEND_DATE
		{
			get{ return _sEND_DATE; }
			set{ _sEND_DATE = value; }
		}
		/// <summary>
		/// 寄件网点省份名称
		/// </summary>       
		public string SEND_PROVINCE
		{
			get{ return _sEND_PROVINCE; }
			set{ _sEND_PROVINCE = value; }
		}
		/// <summary>
		/// 始发网点名称
		/// </summary>       
		public string DISPATCH_SITE
		{
			get{ return _dISPATCH_SITE; }
			set{ _dISPATCH_SITE = value; }
		}
		/// <summary>
		/// 寄件网点编码
		/// </summary>       
		public string SEND_SITE_CODE
		{
			get{ return _sEND_SITE_CODE; }
			set{ _sEND_SITE_CODE = value; }
		}
		/// <summary>
		/// 签收时间
		/// </summary>       
		public DateTime? PUNI_END_DATE
		{
			get{ return _pUNI_END_DATE; }
			set{ _pUNI_END_DATE = value; }
		}
		/// <summary>
		/// 录入时间
		/// </summary>       
		public DateTime CreateOn
		{
			get{ return _createOn; }
			set{ _createOn = value; }
		}
		/// <summary>
		/// 签收网点名称
		/// </summary>       
		public string SIGN_SITE
		{
			get{ return _sIGN_SITE; }
			set{ _sIGN_SITE = value; }
		}
		/// <summary>
		/// 始发分拨编码
		/// </summary>       
		public string DISPATCH_FIRST_SITE
		{
			get{ return _dISPATCH_FIRST_SITE; }
			set{ _dISPATCH_FIRST_SITE = value; }
		}
		/// <summary>
		/// 取消备注
		/// </summary>       
		public string REMARK
		{
			get{ return _rEMARK; }
			set{ _rEMARK = value; }
		}
		/// <summary>
		/// 核算时间
		/// </summary>       
		public DateTime? CAL_DATE
		{
			get{ return _cAL_DATE; }
			set{ _cAL_DATE = value; }
		}
		/// <summary>
		/// 签收分拨中心编码
		/// </summary>       
		public string DIS_FIRST_SITE_CODE
		{
			get{ return _dIS_FIRST_SITE_CODE; }
			set{ _dIS_FIRST_SITE_CODE = value; }
		}
		/// <summary>
		/// 签收一级财务中心编码
		/// </summary>       
		public string DIS_FINANCE_CENTER_CODE
		{
			get{ return _dIS_FINANCE_CENTER_CODE; }
			set{ _dIS_FINANCE_CENTER_CODE = value; }
		}
		/// <summary>
		/// 创建网点
		/// </summary>       
		public string CREATESITE
		{
			get{ return _cREATESITE; }
			set{ _cREATESITE = value; }
		}
		/// <summary>
		/// 寄件人网点名称
		/// </summary>       
		public string SEND_SITE
		{
			get{ return _sEND_SITE; }
			set{ _sEND_SITE = value; }
		}
		/// <summary>
		/// 揽件员提成
		/// </summary>       
		public decimal? DI_FEE
		{
			get{ return _dI_FEE; }
			set{ _dI_FEE = value; }
		}
		/// <summary>
		/// 代收货款
		/// </summary>       
		public decimal GOODS_PAYMENT
		{
			// Because the type is decimal, setting it to 0 cannot be told apart from never setting
			// it.
			get{ return _gOODS_PAYMENT; }
			set{ _gOODS_PAYMENT = value; }
		}
		/// <summary>
		/// 核算日期
		/// </summary>       
		public DateTime? BALANCE_DATE
		{
			get{ return _bALANCE_DATE; }
			set{ _bALANCE_DATE = value; }
		}
		/// <summary>
		/// 寄件人一级分拨
		/// </summary>       
		public string SE_FIRST_SITE_CODE
		{
			get{ return _sE_FIRST_SITE_CODE; }
			set{ _sE_FIRST_SITE_CODE = value; }
		}

		#region 扩展代码

        /// <summary>
        /// 从 GetFrom 得到实体对象
        /// </summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
            // Fills the current instance rather than building a new one: each property takes the
            // row cell named by its column field, converted with the helper matching the
            // property's type. Strings use ConvertToString and nullable members use the nullable
            // converters; the three non-nullable members use ConvertToDateTime or
            // ConvertToDecimal. Every property is assigned here, so earlier values, including the
            // constructor's empty strings, are replaced.
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            RECEIVE_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PROVINCE]);
            MODIFYSOURCE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFYSOURCE]);
            CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
            SEND_FINANCE_CENTER = BaseBusinessLogic.ConvertToString(dr[FieldSEND_FINANCE_CENTER]);
            MODIFIEDSITE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDSITE]);
            SE_FINANCE_CENTER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSE_FINANCE_CENTER_CODE]);
            MODIFIEDUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDUSERNAME]);
            DISPATCH_FINANCE_CENTER = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_FINANCE_CENTER]);
            BL_BALANCE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_BALANCE]);
            BL_SIGN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_SIGN]);
            ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            DISPATCH_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE_CODE]);
            RECEIVE_CITY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_CITY]);
            RECEIVE_COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_COUNTY]);
            DISPATCH_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldDISPATCH_DATE]);
            BL_CAL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_CAL]);
            SEND_FIRST_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_FIRST_SITE]);
            BL_CANCEL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_CANCEL]);
            SE_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSE_FEE]);
            SI_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSI_SITE_CODE]);
            BL_RETURN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN]);
            // SEND_DATE, like CreateOn below, uses the non-nullable converter because its property
            // cannot hold null. Making either property DateTime? means changing its converter here
            // too, and the reverse change would not compile, since a DateTime? result cannot be
            // assigned to a DateTime property.
            SEND_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSEND_DATE]);
            SEND_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_PROVINCE]);
            DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            SEND_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE_CODE]);
            PUNI_END_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldPUNI_END_DATE]);
            CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            SIGN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSIGN_SITE]);
            DISPATCH_FIRST_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_FIRST_SITE]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            CAL_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCAL_DATE]);
            DIS_FIRST_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDIS_FIRST_SITE_CODE]);
            DIS_FINANCE_CENTER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDIS_FINANCE_CENTER_CODE]);
            CREATESITE = BaseBusinessLogic.ConvertToString(dr[FieldCREATESITE]);
            SEND_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE]);
            DI_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDI_FEE]);
            // Same pattern for the one non-nullable amount: ConvertToDecimal matches the decimal
            // property.
            GOODS_PAYMENT = BaseBusinessLogic.ConvertToDecimal(dr[FieldGOODS_PAYMENT]);
            BALANCE_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldBALANCE_DATE]);
            SE_FIRST_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSE_FIRST_SITE_CODE]);
            // Runs after every mapped property is set, so the hook gets the same row and can read
            // or override any value assigned above. It must stay last for that reason.
            GetFromExpand(dr);
            // Returns this same instance typed as BaseEntity, so callers needing these properties
            // cast the result back.
            return this;
        }
        /// <summary>
        ///构造函数
        /// </summary>
        public DRARELOR_GOODS_PAYMENTEntity()
		{
			// Only the 25 string properties get defaults here. The nullable amounts and dates stay
			// null, and the non-nullable members keep 0 and DateTime.MinValue. A freshly built
			// entity therefore reports empty text rather than null for every string column.
			BILL_CODE = string.Empty;
			RECEIVE_PROVINCE = string.Empty;
			MODIFYSOURCE = string.Empty;
			CREATEUSERNAME = string.Empty;
			SEND_FINANCE_CENTER = string.Empty;
			MODIFIEDSITE = string.Empty;
			SE_FINANCE_CENTER_CODE = string.Empty;
			MODIFIEDUSERNAME = string.Empty;
			DISPATCH_FINANCE_CENTER = string.Empty;
			DISPATCH_SITE_CODE = string.Empty;
			RECEIVE_CITY = string.Empty;
			RECEIVE_COUNTY = string.Empty;
			SEND_FIRST_SITE = string.Empty;
			SI_SITE_CODE = string.Empty;
			SEND_PROVINCE = string.Empty;
			DISPATCH_SITE = string.Empty;
			SEND_SITE_CODE = string.Empty;
			SIGN_SITE = string.Empty;
			DISPATCH_FIRST_SITE = string.Empty;
			REMARK = string.Empty;
			DIS_FIRST_SITE_CODE = string.Empty;
			DIS_FINANCE_CENTER_CODE = string.Empty;
			CREATESITE = string.Empty;
			SEND_SITE = string.Empty;
			SE_FIRST_SITE_CODE = string.Empty;
			// Called last, after the string defaults, so OnCreate sees them already set, and any
			// value it assigns is not overwritten by the lines above.
			OnCreate();
		}

		#endregion
	}
}
