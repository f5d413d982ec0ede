using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DotNet.Model;
using DotNet.Utilities;
namespace  DRARELOR.WayBill.Model
{
	/// <summary>
	/// 照片上传
	/// </summary>
	[Serializable]
	public class DRARELOR_PIC_SCANEntity : BaseEntity
	{
		/// <summary>
		/// DRARELOR_PIC_SCAN   照片上传
		/// </summary>
		public static string TableName = "DRARELOR_PIC_SCAN";
		/// <summary>
		/// ID
		/// </summary>
		public static string FieldID = "ID";
		/// <summary>
		/// COMPUTER_ID
		/// </summary>
		public static string FieldCOMPUTER_ID = "COMPUTER_ID";
		/// <summary>
		/// SCAN_SITE
		/// </summary>
		public static string FieldSCAN_SITE = "SCAN_SITE";
		/// <summary>
		/// CUSTOMER_NAME
		/// </summary>
		public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
		/// <summary>
		/// BL_LOCK
		/// </summary>
		public static string FieldBL_LOCK = "BL_LOCK";
		/// <summary>
		/// MAN
		/// </summary>
		public static string FieldMAN = "MAN";
		/// <summary>
		/// LOCK_DATE
		/// </summary>
		public static string FieldLOCK_DATE = "LOCK_DATE";
		/// <summary>
		/// MAN_CODE
		/// </summary>
		public static string FieldMAN_CODE = "MAN_CODE";
		/// <summary>
		/// BILL_CODE
		/// </summary>
		public static string FieldBILL_CODE = "BILL_CODE";
		/// <summary>
		/// LOCK_USER
		/// </summary>
		public static string FieldLOCK_USER = "LOCK_USER";
		/// <summary>
		/// BL_SIGN
		/// </summary>
		public static string FieldBL_SIGN = "BL_SIGN";
		/// <summary>
		/// PDA_CODE
		/// </summary>
		public static string FieldPDA_CODE = "PDA_CODE";
		/// <summary>
		/// SCAN_DATE
		/// </summary>
		public static string FieldSCAN_DATE = "SCAN_DATE";
		/// <summary>
		/// SCAN_SITE_ID
		/// </summary>
		public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
		/// <summary>
		/// DATA_FROM
		/// </summary>
		public static string FieldDATA_FROM = "DATA_FROM";
		/// <summary>
		/// PIC_TYPE
		/// </summary>
		public static string FieldPIC_TYPE = "PIC_TYPE";
		/// <summary>
		/// PHONE
		/// </summary>
		public static string FieldPHONE = "PHONE";
		/// <summary>
		/// REGISTER_DATE
		/// </summary>
		public static string FieldREGISTER_DATE = "REGISTER_DATE";
		/// <summary>
		/// SAVE_POS
		/// </summary>
		public static string FieldSAVE_POS = "SAVE_POS";

		/// <summary>
		/// 构造函数
		/// </summary>
		public DRARELOR_PIC_SCANEntity()
		{
			// Only the string fields start as empty strings; nullable fields start as null,
			// PIC_TYPE as zero and REGISTER_DATE as DateTime.MinValue until GetFrom fills them.
			ID = String.Empty;
			billCode = String.Empty;
			man = String.Empty;
			customerName = String.Empty;
			scanSite = String.Empty;
			manCode = String.Empty;
			lockUser = String.Empty;
			pdaCode = String.Empty;
			dataFrom = String.Empty;
			phone = String.Empty;
			savePos = String.Empty;
			// Runs after the defaults are set, so the base class sees the initial empty values
			// rather than nulls.
			OnPropertyValueChange();
		}


        /// <summary>Hook run after the defaults are set: nothing to do for this entity.</summary>
        private void OnPropertyValueChange()
        {
        }
		private string id;
		/// <summary>
		/// ID
		/// </summary>
		public string ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		/// <summary>
		/// Nullable so a database NULL stays distinct from a stored zero.
		/// </summary>
		private decimal? computerId;
		/// <summary>
		/// COMPUTER_ID
		/// </summary>
		public decimal? COMPUTER_ID
		{
			get
			{
				return computerId;
			}
			set
			{
				computerId = value;
			}
		}
		private string scanSite;
		/// <summary>
		/// SCAN_SITE
		/// </summary>
		public string SCAN_SITE
		{
			get
			{
				return scanSite;
			}
			set
			{
				scanSite = value;
			}
		}
		private string customerName;
		/// <summary>
		/// CUSTOMER_NAME
		/// </summary>
		public string CUSTOMER_NAME
		{
			get
			{
				return customerName;
			}
			set
			{
				customerName = value;
			}
		}
		/// <summary>
		/// Kept as a nullable decimal as read from the row, so callers must handle null as well as
		/// numeric values.
		/// </summary>
		private decimal? blLock;
		/// <summary>
		/// BL_LOCK
		/// </summary>
		public decimal? BL_LOCK
		{
			get
			{
				return blLock;
			}
			set
			{
				blLock = value;
			}
		}
		private string man;
		/// <summary>
		/// MAN
		/// </summary>
		public string MAN
		{
			get
			{
				return man;
			}
			set
			{
				man = value;
			}
		}
		/// <summary>
		/// Null when the row has no lock date.
		/// </summary>
		private DateTime? lockDate;
		/// <summary>
		/// LOCK_DATE
		/// </summary>
		public DateTime? LOCK_DATE
		{
			get
			{
				return lockDate;
			}
			set
			{
				lockDate = value;
			}
		}
		private string manCode;
		/// <summary>
		/// MAN_CODE
		/// </summary>
		public string MAN_CODE
		{
			get
			{
				return manCode;
			}
			set
			{
				manCode = value;
			}
		}
		private string billCode;
		/// <summary>
		/// BILL_CODE
		/// </summary>
		public string BILL_CODE
		{
			get
			{
				return billCode;
			}
			set
			{
				billCode = value;
			}
		}
		private string lockUser;
		/// <summary>
		/// LOCK_USER
		/// </summary>
		public string LOCK_USER
		{
			get
			{
				return lockUser;
			}
			set
			{
				lockUser = value;
			}
		}
		/// <summary>
		/// Nullable like BL_LOCK, so callers must handle a missing value as well as a numeric one.
		/// </summary>
		private decimal? blSign;
		/// <summary>
		/// BL_SIGN
		/// </summary>
		public decimal? BL_SIGN
		{
			get
			{
				return blSign;
			}
			set
			{
				blSign = value;
			}
		}
		private string pdaCode;
		/// <summary>
		/// PDA_CODE
		/// </summary>
		public string PDA_CODE
		{
			get
			{
				return pdaCode;
			}
			set
			{
				pdaCode = value;
			}
		}
		private DateTime? scanDate;
		/// <summary>
		/// SCAN_DATE
		/// </summary>
		public DateTime? SCAN_DATE
		{
			get
			{
				return scanDate;
			}
			set
			{
				scanDate = value;
			}
		}
		private decimal? scanSiteId;
		/// <summary>
		/// SCAN_SITE_ID
		/// </summary>
		public decimal? SCAN_SITE_ID
		{
			get
			{
				return scanSiteId;
			}
			set
			{
				scanSiteId = value;
			}
		}
		private string dataFrom;
		/// <summary>
		/// DATA_FROM
		/// </summary>
		public string DATA_FROM
		{
			get
			{
				return dataFrom;
			}
			set
			{
				dataFrom = value;
			}
		}
		/// <summary>
		/// Not nullable, unlike the other numeric columns: a NULL in PIC_TYPE cannot be kept apart
		/// from a real value here.
		/// </summary>
		private decimal picType;
		/// <summary>
		/// PIC_TYPE
		/// </summary>
		public decimal PIC_TYPE
		{
			get
			{
				return picType;
			}
			set
			{
				picType = value;
			}
		}
		private string phone;
		/// <summary>
		/// PHONE
		/// </summary>
		public string PHONE
		{
			get
			{
				return phone;
			}
			set
			{
				phone = value;
			}
		}
		/// <summary>
		/// Not nullable, unlike LOCK_DATE and SCAN_DATE: an unset register date cannot be told
		/// apart from a real one.
		/// </summary>
		private DateTime registerDate;
		/// <summary>
		/// REGISTER_DATE
		/// </summary>
		public DateTime REGISTER_DATE
		{
			get
			{
				return registerDate;
			}
			set
			{
				registerDate = value;
			}
		}
		private string savePos;
		/// <summary>
		/// SAVE_POS
		/// </summary>
		public string SAVE_POS
		{
			get
			{
				return savePos;
			}
			set
			{
				savePos = value;
			}
		}

		/// <summary>
		/// 获取数据
		/// </summary>
		/// <param name="dr"></param>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
			// Called before the named columns are read, so any value it sets for these properties
			// is then overwritten by the assignments below.
			GetFromExpand(dr);
			// Each column is read by name through the Field constants; a row without one of these
			// columns fails here rather than leaving a default.
			ID = BaseBusinessLogic.ConvertToString(dr[FieldID]);
			// Nullable converters are used for columns whose properties are nullable, so a NULL
			// cell reaches the property as null.
			COMPUTER_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCOMPUTER_ID]);
			SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
			CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
			BL_LOCK = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_LOCK]);
			MAN = BaseBusinessLogic.ConvertToString(dr[FieldMAN]);
			LOCK_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldLOCK_DATE]);
			MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldMAN_CODE]);
			BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			LOCK_USER = BaseBusinessLogic.ConvertToString(dr[FieldLOCK_USER]);
			BL_SIGN = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_SIGN]);
			PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
			SCAN_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSCAN_DATE]);
			SCAN_SITE_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSCAN_SITE_ID]);
			DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
			// The non-nullable converter is used because PIC_TYPE has no null state.
			PIC_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldPIC_TYPE]);
			PHONE = BaseBusinessLogic.ConvertToString(dr[FieldPHONE]);
			// Same as PIC_TYPE: REGISTER_DATE always receives a concrete DateTime.
			REGISTER_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
			SAVE_POS = BaseBusinessLogic.ConvertToString(dr[FieldSAVE_POS]);
			// Returns the same instance, now filled, to satisfy the base class signature.
			return this;
		}
	}
}
