/*
 * Maps a row of the port-centre table onto this object. The static column-name strings are the
 * keys that GetFrom looks up. The constructor gives every text property an empty string and leaves
 * ModifiedOn null. GetFrom copies each column the row actually contains through the
 * BaseBusinessLogic converters, calls GetFromExpand last, and returns the same instance.
 * Properties whose column is absent keep whatever value they already had.
 */
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Model
{
	/// <summary>
	/// DrarelorHarborEntity:港口中心实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class DrarelorHarborEntity : BaseEntity
	{
		/// <summary>
		///表名:港口中心
		/// </summary>
		[FieldDescription("港口中心", true)]
		public static string TableName = "DRARELOR_HARBOR";
		/// <summary>
		/// GetFrom reads each property from the column named by one of these fields. They are
		/// public, static and not readonly, so assigning any of them changes the lookup for every
		/// instance at once.
		/// </summary>
		public static string FieldIsdefault = "ISDEFAULT";
		public static string FieldProperty2 = "PROPERTY2";
		public static string FieldCreateBy = "CREATEBY";
		public static string FieldCreateOn = "CREATEON";
		public static string FieldProvince = "PROVINCE";
		public static string FieldIsvilid = "ISVILID";
		public static string FieldProperty5 = "PROPERTY5";
		public static string FieldPortname = "PORTNAME";
		public static string FieldModifiedOn = "MODIFIEDON";
		public static string FieldDistrict = "DISTRICT";
		public static string FieldProperty3 = "PROPERTY3";
		public static string FieldId = "ID";
		public static string FieldProperty1 = "PROPERTY1";
		public static string FieldCity = "CITY";
		public static string FieldArea = "AREA";
		public static string FieldModifiedBy = "MODIFIEDBY";
		public static string FieldProperty4 = "PROPERTY4";
		/// <summary>
		/// Text properties start as empty strings rather than null, so a property whose column is
		/// missing from the row reads as "" after GetFrom. CreateOn is not set here and stays at
		/// default(DateTime).
		/// </summary>
		public DrarelorHarborEntity()
		{
			Id=string.Empty;
			Isdefault=string.Empty;
			Portname=string.Empty;
			Province=string.Empty;
			City=string.Empty;
			District=string.Empty;
			Property1=string.Empty;
			Property2=string.Empty;
			Property3=string.Empty;
			Property4=string.Empty;
			Property5=string.Empty;
			Area=string.Empty;
			Isvilid=string.Empty;
			CreateBy=string.Empty;
			ModifiedBy=string.Empty;
			ModifiedOn=null;
		}

		/// <summary>
		///是否默认1：默认；0：不默认
		/// </summary>
		[FieldDescription("是否默认1：默认；0：不默认", true)]
		public string Isdefault
		{
			// The flag is kept as text, so callers test it against the strings "1" and "0" rather
			// than a bool.
			get;
			set;
		}

		/// <summary>
		///备用字段2
		/// </summary>
		[FieldDescription("备用字段2", true)]
		public string Property2
		{
			get;
			set;
		}

		/// <summary>
		///操作人
		/// </summary>
		[FieldDescription("操作人", true)]
		public string CreateBy
		{
			get;
			set;
		}

		/// <summary>
		///操作时间
		/// </summary>
		[FieldDescription("操作时间", true)]
		public System.DateTime CreateOn
		{
			get;
			set;
		}

		/// <summary>
		///港口省份
		/// </summary>
		[FieldDescription("港口省份", true)]
		public string Province
		{
			get;
			set;
		}

		/// <summary>
		///是否启用1：启用；0：禁用
		/// </summary>
		[FieldDescription("是否启用1：启用；0：禁用", true)]
		public string Isvilid
		{
			get;
			set;
		}

		/// <summary>
		///备用字段5
		/// </summary>
		[FieldDescription("备用字段5", true)]
		public string Property5
		{
			get;
			set;
		}

		/// <summary>
		///港口名称
		/// </summary>
		[FieldDescription("港口名称", true)]
		public string Portname
		{
			get;
			set;
		}

		/// <summary>
		///修改时间
		/// </summary>
		[FieldDescription("修改时间", true)]
		public System.DateTime? ModifiedOn
		{
			get;
			set;
		}

		/// <summary>
		///港口县/区
		/// </summary>
		[FieldDescription("港口县/区", true)]
		public string District
		{
			get;
			set;
		}

		/// <summary>
		///备用字段3
		/// </summary>
		[FieldDescription("备用字段3", true)]
		public string Property3
		{
			get;
			set;
		}

		/// <summary>
		///主键
		/// </summary>
		[FieldDescription("主键", true)]
		public string Id
		{
			get;
			set;
		}

		/// <summary>
		///备用字段1
		/// </summary>
		[FieldDescription("备用字段1", true)]
		public string Property1
		{
			get;
			set;
		}

		/// <summary>
		///港口市
		/// </summary>
		[FieldDescription("港口市", true)]
		public string City
		{
			get;
			set;
		}

		/// <summary>
		///港口详细地址
		/// </summary>
		[FieldDescription("港口详细地址", true)]
		public string Area
		{
			get;
			set;
		}

		/// <summary>
		///修改人
		/// </summary>
		[FieldDescription("修改人", true)]
		public string ModifiedBy
		{
			get;
			set;
		}

		/// <summary>
		///备用字段4
		/// </summary>
		[FieldDescription("备用字段4", true)]
		public string Property4
		{
			get;
			set;
		}


		/// <summary>
		/// Each column is guarded by ContainsColumn, so a partial row is accepted. For example, a
		/// row holding only ID and PORTNAME sets just Id and Portname, and the other fifteen
		/// properties keep their earlier values. Every block writes a different property, so the
		/// order of the checks does not change the result.
		/// </summary>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
			if (dr.ContainsColumn(FieldIsdefault))
			{
				Isdefault = BaseBusinessLogic.ConvertToString(dr[FieldIsdefault]);
			}
			if (dr.ContainsColumn(FieldProperty2))
			{
				Property2 = BaseBusinessLogic.ConvertToString(dr[FieldProperty2]);
			}
			if (dr.ContainsColumn(FieldCreateBy))
			{
				CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
			}
			if (dr.ContainsColumn(FieldCreateOn))
			{
				// CreateOn goes through the non-nullable converter to match its DateTime type,
				// unlike ModifiedOn below.
				CreateOn = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
			}
			if (dr.ContainsColumn(FieldProvince))
			{
				Province = BaseBusinessLogic.ConvertToString(dr[FieldProvince]);
			}
			if (dr.ContainsColumn(FieldIsvilid))
			{
				Isvilid = BaseBusinessLogic.ConvertToString(dr[FieldIsvilid]);
			}
			if (dr.ContainsColumn(FieldProperty5))
			{
				Property5 = BaseBusinessLogic.ConvertToString(dr[FieldProperty5]);
			}
			if (dr.ContainsColumn(FieldPortname))
			{
				Portname = BaseBusinessLogic.ConvertToString(dr[FieldPortname]);
			}
			if (dr.ContainsColumn(FieldModifiedOn))
			{
				// The nullable converter matches ModifiedOn's DateTime? type, so this property can
				// hold null where CreateOn cannot.
				ModifiedOn = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
			}
			if (dr.ContainsColumn(FieldDistrict))
			{
				District = BaseBusinessLogic.ConvertToString(dr[FieldDistrict]);
			}
			if (dr.ContainsColumn(FieldProperty3))
			{
				Property3 = BaseBusinessLogic.ConvertToString(dr[FieldProperty3]);
			}
			if (dr.ContainsColumn(FieldId))
			{
				Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
			}
			if (dr.ContainsColumn(FieldProperty1))
			{
				Property1 = BaseBusinessLogic.ConvertToString(dr[FieldProperty1]);
			}
			if (dr.ContainsColumn(FieldCity))
			{
				City = BaseBusinessLogic.ConvertToString(dr[FieldCity]);
			}
			if (dr.ContainsColumn(FieldArea))
			{
				Area = BaseBusinessLogic.ConvertToString(dr[FieldArea]);
			}
			if (dr.ContainsColumn(FieldModifiedBy))
			{
				ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
			}
			if (dr.ContainsColumn(FieldProperty4))
			{
				Property4 = BaseBusinessLogic.ConvertToString(dr[FieldProperty4]);
			}

			// This runs after every named column has been copied, so anything it writes to these
			// properties wins over the values set above.
			this.GetFromExpand(dr);

			// The current object is filled and returned, not a new one. Calling GetFrom twice on
			// one instance therefore merges the rows: a column missing from the second row leaves
			// the first row's value in place.
			return this;
		}
	}
}
