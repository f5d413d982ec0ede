namespace DRARELOR.WayBill.Model
{
    using DotNet.Model;
    using System;

    /// <summary>
    /// Row entity for one site's daily tally; field-name constants must match the DRARELOR_BILL_SUM
    /// column names exactly or GetFrom lookups fail.
    /// </summary>
    [Serializable]
    public class DRARELOR_BILL_SUMEntity : BaseEntity
    {
        public static string TableName = "DRARELOR_BILL_SUM";
        public static string FieldREGISITE_ID = "REGISITE_ID";
        public static string FieldREGISTR_DATE = "REGISTR_DATE";
        public static string FieldUNINPUT_NUM = "UNINPUT_NUM";
        public static string FieldINPUT_COUNT = "INPUT_COUNT";
        public static string FieldALL_INPUT = "ALL_INPUT";
        public static string FieldREGISER_SITE = "REGISER_SITE";
        public decimal REGISITE_ID { get; set; }
        public DateTime REGISTR_DATE { get; set; }
        /// <summary>
        /// Nullable so a database NULL stays distinct from a count of zero.
        /// </summary>
        public decimal? UNINPUT_NUM { get; set; }
        public decimal? INPUT_COUNT { get; set; }
        public decimal? ALL_INPUT { get; set; }
        public string REGISER_SITE { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Base fields are filled first, then this table's columns overwrite nothing of the
            // base.
            base.GetFromExpand(dr);
            this.REGISITE_ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldREGISITE_ID]);
            this.REGISTR_DATE = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTR_DATE]);
            this.UNINPUT_NUM = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldUNINPUT_NUM]);
            this.INPUT_COUNT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldINPUT_COUNT]);
            this.ALL_INPUT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldALL_INPUT]);
            this.REGISER_SITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldREGISER_SITE]);
            return this;
        }

        public DRARELOR_BILL_SUMEntity()
        {
            base.Init();
            // Starts as empty rather than null so callers can use the site name without a null
            // check.
            this.REGISER_SITE = string.Empty;
        }
    }
}
