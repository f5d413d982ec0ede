/*
 * Holds a shop's sender address and contact details with the source shop and branch they belong
 * to, and joins name, shop name and phones into one underscore-separated label.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;


namespace DRARELOR.KDGJBSModel.CS
{
    public partial class DrarelorShopAddressInfo
    {
        public string SenderProvince { get; set; }

        public string SenderCity { get; set; }

        public string SenderCountry { get; set; }

        public string SenderTown { get; set; }

        public string SenderAddr { get; set; }

        public string SenderName { get; set; }

        public string SenderPhone { get; set; }

        public string SenderMobilePhone { get; set; }

        public string SenderCompany { get; set; }

        public string SenderZipCode { get; set; }

        public string SingleSource { get; set; }

        public string SingleShopId { get; set; }

        public string SingleShopName { get; set; }

        public string BranchCode { get; set; }

        public string BranchName { get; set; }

        public override string ToString()
        {
            // string.Concat treats a null SenderName as empty, so the label can start with "_"
            // (null name, shop "S" gives "_S"); if every field is null, null is returned.
            string text = SenderName;
            if (!string.IsNullOrEmpty(SingleShopName))
            {
                text = string.Concat(text, "_", SingleShopName);
            }
            // Phones are checked only for null, so an empty phone still adds a trailing "_"; name
            // "A", shop "S", mobile "1", phone null gives "A_S_1".
            if (SenderMobilePhone != null)
            {
                text = string.Concat(text, "_", SenderMobilePhone);
            }
            if (SenderPhone != null)
            {
                text = string.Concat(text, "_", SenderPhone);
            }
            return text;
        }
    }
}
