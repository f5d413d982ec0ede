using System.ComponentModel.DataAnnotations;


namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// Lookup request; its lower-case members mirror a subset of DrarelorShopInfo fields under the
    /// same names.
    /// </summary>
    public class DrarelorShopInfoReq
    {
        public string userId { get; set; }

        public string userName { get; set; }

        public string paltformAccountId { get; set; }

        public string paltformId { get; set; }

        public string shopAccountId { get; set; }

        public string shopId { get; set; }

        public string paltformShopId { get; set; }

        /// <summary>
        /// String like IsEffective on the record, so both sides compare text.
        /// </summary>
        public string isEffective { get; set; }

        public string sellerNick { get; set; }
    }
}
