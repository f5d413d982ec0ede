namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// Payment channel settings; the Chanel and Paramter spellings are the names in use.
    /// </summary>
    public class ParamterEntity
    {
        /// <summary>
        /// 支付宝商户id
        /// </summary>
        public string Chanel1 { get; set; }


        /// <summary>
        /// 财付通商户id
        /// </summary>
        public string Chanel2 { get; set; }

        /// <summary>
        /// 农行支持渠道对应的schemaId
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 财付通对应的schemaId
        /// </summary>
        public int UserId2 { get; set; }
    }
}
