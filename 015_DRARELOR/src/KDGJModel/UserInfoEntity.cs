/*
 * Holds one user's profile as plain string values that Newtonsoft.Json maps to and from lower-case
 * JSON keys through the property attributes. Each property only reads or writes its own backing
 * field, with no validation or conversion. Two scoring methods then read the filled-in state of
 * selected properties and turn it into a number out of 100 by subtracting fixed amounts for each
 * empty one. Both use the shared IsEmpty check, so null and the empty string count as missing
 * while any other text, even whitespace, counts as present.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace DRARELOR.KDGJModel
{
	public partial class UserInfoEntity
	{
		/// <summary>
		/// Every backing field is a string, including dates, flags and sex, so no parsing or range
		/// checking happens when values are set or deserialized, and any text supplied is stored as
		/// is.
		/// </summary>
		private string _userId;

		private string _userName;

		private string _mobile;

		private string _email;

		private string _password;

		private string _formatBirthday;

		private string _realName;

		private string _idCard;

		private string _province;

		private string _city;

		private string _country;

		private string _address;

		private string _sex;

		private string _active;

		private string _createDate;

		private string _modifyDate;

		private string _remark;

		private string _source;

		private string _type;

		private string _verifyCode;

		private string _noteCode;

		private string _birthday;

		private string _token;

		private string _ychAppkey;

		private string _ychSecret;

		private string _ychtopAppKey;

		private string _ychappName;

		/// <summary>
		/// The JSON key "id" differs from the property name, so payloads must use "id", not
		/// "USERID", for this value to bind.
		/// </summary>
		[JsonProperty(PropertyName = "id")]
		public string USERID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _userId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_userId = value;
			}
		}

		[JsonProperty(PropertyName = "username")]
		public string USERNAME
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _userName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_userName = value;
			}
		}

		[JsonProperty(PropertyName = "mobile")]
		public string MOBILE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _mobile;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_mobile = value;
			}
		}

		[JsonProperty(PropertyName = "email")]
		public string EMAIL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _email;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_email = value;
			}
		}

		[JsonProperty(PropertyName = "password")]
		public string PASSWORD
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _password;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_password = value;
			}
		}

		/// <summary>
		/// With no JsonProperty attribute, Json.NET uses the property name itself,
		/// "formatBirthday", as the JSON key, separate from BIRTHDAY's "birthday" key.
		/// </summary>
		public string formatBirthday
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _formatBirthday;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_formatBirthday = value;
			}
		}

		[JsonProperty(PropertyName = "realname")]
		public string REALNAME
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _realName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_realName = value;
			}
		}

		[JsonProperty(PropertyName = "idcard")]
		public string IDCARD
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _idCard;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_idCard = value;
			}
		}

		[JsonProperty(PropertyName = "province")]
		public string PROVINCE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _province;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_province = value;
			}
		}

		[JsonProperty(PropertyName = "city")]
		public string CITY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _city;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_city = value;
			}
		}

		[JsonProperty(PropertyName = "country")]
		public string COUNTRY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _country;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_country = value;
			}
		}

		[JsonProperty(PropertyName = "address")]
		public string ADDRESS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _address;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_address = value;
			}
		}

		[JsonProperty(PropertyName = "sex")]
		public string SEX
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_sex = value;
			}
		}

		[JsonProperty(PropertyName = "active")]
		public string ACTIVE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _active;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_active = value;
			}
		}

		/// <summary>
		/// Serialized under "formatCreateDate" rather than a key matching the property name, and
		/// the value is kept as whatever string the JSON holds.
		/// </summary>
		[JsonProperty(PropertyName = "formatCreateDate")]
		public string CREATEDATE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _createDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_createDate = value;
			}
		}

		/// <summary>
		/// Serialized under "formatModifyDate"; like CREATEDATE, the stored value is raw text with
		/// no date parsing.
		/// </summary>
		[JsonProperty(PropertyName = "formatModifyDate")]
		public string MODIFYDATE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _modifyDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_modifyDate = value;
			}
		}

		[JsonProperty(PropertyName = "remark")]
		public string REMARK
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _remark;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_remark = value;
			}
		}

		[JsonProperty(PropertyName = "source")]
		public string SOURCE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _source;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_source = value;
			}
		}

		[JsonProperty(PropertyName = "type")]
		public string TYPE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _type;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_type = value;
			}
		}

		[JsonProperty(PropertyName = "verifycode")]
		public string VERIFYCODE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _verifyCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_verifyCode = value;
			}
		}

		[JsonProperty(PropertyName = "noteCode")]
		public string NOTECODE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _noteCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_noteCode = value;
			}
		}

		[JsonProperty(PropertyName = "birthday")]
		public string BIRTHDAY
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _birthday;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_birthday = value;
			}
		}

		/// <summary>
		/// No JsonProperty attribute, so the JSON key is the property name exactly as spelled,
		/// "Toekn".
		/// </summary>
		public string Toekn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _token;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_token = value;
			}
		}

		/// <summary>
		/// This and the next three properties also lack attributes, so their JSON keys are their
		/// own names with the same casing.
		/// </summary>
		public string ychAppkey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ychAppkey;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ychAppkey = value;
			}
		}

		public string ychSecret
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ychSecret;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ychSecret = value;
			}
		}

		public string ychtopAppKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ychtopAppKey;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ychtopAppKey = value;
			}
		}

		public string ychappName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ychappName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ychappName = value;
			}
		}

		/// <summary>
		/// Scores profile completeness; the seven deductions total 60, so the result is always
		/// between 40 and 100.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getComplete()
		{
			// Starts from a full score and only subtracts, so a profile with all seven checked
			// fields filled returns exactly 100.
			int num = 100;
			// Email carries the largest single deduction; for example, a profile missing only
			// email and city scores 100 - 20 - 5 = 75.
			if (IsEmpty(EMAIL))
			{
				num -= 20;
			}
			if (IsEmpty(SEX))
			{
				num -= 10;
			}
			if (IsEmpty(PROVINCE))
			{
				num -= 5;
			}
			if (IsEmpty(REALNAME))
			{
				num -= 10;
			}
			if (IsEmpty(CITY))
			{
				num -= 5;
			}
			if (IsEmpty(COUNTRY))
			{
				num -= 5;
			}
			if (IsEmpty(ADDRESS))
			{
				num -= 5;
			}
			// Fields not checked here, such as mobile or birthday, have no effect on the score.
			return num;
		}

		/// <summary>
		/// Scores a different, smaller set of fields, each costing 20, so the result is one of 100,
		/// 80, 60 or 40.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getSaetyinfo()
		{
			// Email, sex and real name are weighted equally here, unlike getComplete where email
			// costs twice as much as the others.
			int num = 100;
			if (IsEmpty(EMAIL))
			{
				num -= 20;
			}
			if (IsEmpty(SEX))
			{
				num -= 20;
			}
			if (IsEmpty(REALNAME))
			{
				num -= 20;
			}
			// For example, a profile with email set but sex and real name empty returns 100 - 20 -
			// 20 = 60.
			return num;
		}

		/// <summary>
		/// The instance constructor and the static constructor below each run one initialization
		/// call; the static one runs once per type, before first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserInfoEntity()
		{
			InitializeInstance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static UserInfoEntity()
		{
			InitializeType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Takes object but casts to string, so a non-null argument that is not a string would
		/// throw InvalidCastException; the scoring methods pass only string properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEmpty(object o)
		{
			// A null reference casts to a null string and is reported as empty, the same as ""; a
			// string of spaces is not empty.
			return string.IsNullOrEmpty((string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeInstance()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeType()
		{
		}
	}
}
