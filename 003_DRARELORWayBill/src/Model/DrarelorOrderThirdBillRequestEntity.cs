namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// Defines the <see cref="DrarelorOrderThirdBillRequestEntity" />.
    /// </summary>
    public class DrarelorOrderThirdBillRequestEntity
    {
        /// <summary>
        /// Gets or sets the BillCode.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("billCode")]
        public string BillCode { get; set; }

        /// <summary>
        /// Gets or sets the UploadOn.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("uploadOn")]
        public string UploadOn { get; set; }

        /// <summary>
        /// Gets or sets the PicType.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("picType")]
        public int PicType { get; set; }

        /// <summary>
        /// Gets or sets the BillType.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("billType")]
        public int BillType { get; set; }

        /// <summary>
        /// Gets or sets the SendSite.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sendSite")]
        public string SendSite { get; set; }

        /// <summary>
        /// Gets or sets the SendSiteId.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sendSiteId")]
        public int SendSiteId { get; set; }

        /// <summary>
        /// Gets or sets the SendProvince.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sendProvince")]
        public string SendProvince { get; set; }

        /// <summary>
        /// Gets or sets the SendProvinceId.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sendProvinceId")]
        public int SendProvinceId { get; set; }

        /// <summary>
        /// Gets or sets the CreateUserId.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createUserId")]
        public string CreateUserId { get; set; }

        /// <summary>
        /// Gets or sets the CreateBy.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createBy")]
        public string CreateBy { get; set; }

        /// <summary>
        /// Gets or sets the Channel.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("channel")]
        public string Channel { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrarelorOrderThirdBillRequestEntity"/> class.
        /// </summary>
        public DrarelorOrderThirdBillRequestEntity()
        {
        }
    }
}
