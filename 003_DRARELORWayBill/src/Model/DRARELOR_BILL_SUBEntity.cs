using System;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;

namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// DRARELOR_BILL_SUB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class DRARELOR_BILL_SUBEntity:BaseEntity
	{
		private string billCode;
		private string siteName;
		private DateTime createDate;
		private decimal siteId;
		private string subCode;

        #region 字段名、字段标题定义
        /// <summary>
        /// 数据库表名
        /// </summary>
        public static string TableName = "DRARELOR_BILL_SUB";
        /// <summary>
        /// 面单号
        /// </summary>
        public static string FieldBILL_CODE="BILL_CODE";
        /// <summary>
        /// 网点名
        /// </summary>
        public static string FieldSITE_NAME="SITE_NAME";
        /// <summary>
        /// 创建时间
        /// </summary>
        public static string FieldCREATE_DATE="CREATE_DATE";
        /// <summary>
        /// 网点编号
        /// </summary>
        public static string FieldSITE_ID="SITE_ID";
        /// <summary>
        /// 揽件网点编号
        /// </summary>
        public static string FieldSUB_CODE="SUB_CODE";
        #endregion

        #region 属性定义
        /// <summary>
		/// 面单号
        /// </summary>
		public string BILL_CODE
		{
			get {return billCode;}
			set {billCode=value;}
		}
		/// <summary>
		/// 网点名
        /// </summary>
		public string SITE_NAME
		{
			get {return siteName;}
			set {siteName=value;}
		}
		/// <summary>
		/// 创建时间
        /// </summary>
		public DateTime CREATE_DATE
		{
			get {return createDate;}
			set {createDate=value;}
		}
		/// <summary>
		/// 网点编号
        /// </summary>
		public decimal SITE_ID
		{
			get {return siteId;}
			set {siteId=value;}
		}
		/// <summary>
		/// 揽件网点编号
        /// </summary>
		public string SUB_CODE
		{
			get {return subCode;}
			set {subCode=value;}
		}
		#endregion

		#region IDataRow 赋值
		/// <summary>
		/// 从IDataRow中读取分配给属性或字段的数值
		/// </summary>
		/// <param name="dr"></param>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
			// Runs before the column reads below, so any of these properties it sets from the row
			// is replaced by the typed values that follow.
			GetFromExpand(dr);
			BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			SITE_NAME = BaseBusinessLogic.ConvertToString(dr[FieldSITE_NAME]);
			// CREATE_DATE cannot hold null; a new instance keeps DateTime.MinValue until a row is
			// read.
			CREATE_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldCREATE_DATE]);
			SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSITE_ID]);
			SUB_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSUB_CODE]);
			return this;
		}
		#endregion

		#region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
		public DRARELOR_BILL_SUBEntity()
		{
			// siteId stays 0 and createDate stays DateTime.MinValue; only the three strings get
			// String.Empty instead of null.
			billCode = String.Empty;
			siteName = String.Empty;
			subCode = String.Empty;
			// Runs after the defaults above, so its assignments take precedence over them.
			InitExpand();
		}
		#endregion
	}
}
