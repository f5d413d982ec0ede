/*
 * Carries one shop record as settable string properties: owning user, platform account and
 * platform identity, the shop's own and platform-side ids and names, a logo, an effectiveness flag
 * and a seller nickname, with no logic of its own.
 */
using System.ComponentModel.DataAnnotations;


namespace DRARELOR.KDGJBSModel.CS
{
    public partial class DrarelorShopInfo
    {
        public string UserId { get; set; }

        public string UserName { get; set; }

        public string PaltformAccountId { get; set; }

        public string PaltformId { get; set; }

        public string PaltformName { get; set; }

        public string ShopAccountId { get; set; }

        public string ShopId { get; set; }

        public string ShopName { get; set; }

        public string ShopUserId { get; set; }

        public string ShopUserName { get; set; }

        public string PaltformShopId { get; set; }

        public string PaltformShopName { get; set; }

        public string ShopLogo { get; set; }

        /// <summary>
        /// Kept as a string, not a bool, so it holds whatever text it is given and must be compared
        /// by value.
        /// </summary>
        public string IsEffective { get; set; }

        public string SellerNick { get; set; }
    }
}
