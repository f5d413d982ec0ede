/*
 * Holds one row of the DRARELOR_BILL_SUM table; GetFrom reads each column from a data row by the
 * static field names and copies it into the matching property.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// 日结统计（实体）
	/// </summary>
	[Serializable]
	public class DRARELOR_BILL_SUMEntity : BaseEntity 
	{
		#region 属性
		public decimal REGISITE_ID { get; set; }

		public DateTime REGISTR_DATE { get; set; }

		/// <summary>
		/// These three counts are nullable, unlike the site id and date, so they may stay without a
		/// value.
		/// </summary>
		public decimal? UNINPUT_NUM { get; set; }

		public decimal? INPUT_COUNT { get; set; }

		public decimal? ALL_INPUT { get; set; }

		public string REGISER_SITE { get; set; }
		#endregion  属性

		#region SQL辅助语句
		public static string TableName = "DRARELOR_BILL_SUM";
		/// <summary>
		/// GetFrom looks up columns by these strings, so each must match the table's column name.
		/// </summary>
		public static string FieldREGISITE_ID = "REGISITE_ID";
		public static string FieldREGISTR_DATE = "REGISTR_DATE";
		public static string FieldUNINPUT_NUM = "UNINPUT_NUM";
		public static string FieldINPUT_COUNT = "INPUT_COUNT";
		public static string FieldALL_INPUT = "ALL_INPUT";
		public static string FieldREGISER_SITE = "REGISER_SITE";
		#endregion  SQL辅助语句
		#region Construction


		public DRARELOR_BILL_SUMEntity()
        {
		// Only the site name gets a default; the other properties keep their type defaults until
		// GetFrom fills them.
		this.REGISER_SITE = string.Empty;
		}

		protected override BaseEntity GetFrom(IDataRow dr)
        {
			// GetFromExpand runs first, then the mapped properties are set, and the same instance
			// is returned.
			this.GetFromExpand(dr);
			REGISITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldREGISITE_ID]);
			REGISTR_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTR_DATE]);
			UNINPUT_NUM = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldUNINPUT_NUM]);
			INPUT_COUNT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldINPUT_COUNT]);
			ALL_INPUT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldALL_INPUT]);
			REGISER_SITE = (string)DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldREGISER_SITE]);
			return this;
		}



		#endregion  Construction

	}
}
