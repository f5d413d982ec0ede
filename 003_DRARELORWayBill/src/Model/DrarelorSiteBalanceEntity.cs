using System;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// Defines the <see cref="DrarelorSiteBalanceEntity" />.
    /// </summary>
    [Serializable]
    public class DrarelorSiteBalanceEntity
    {
        /// <summary>
        /// Gets or sets the SiteName.
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets the BalanceMoney.
        /// </summary>
        public decimal BalanceMoney { get; set; }

        /// <summary>
        /// Gets or sets the WatchMoney.
        /// </summary>
        public decimal WatchMoney { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsOpen.
        /// </summary>
        public bool IsOpen { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Site code of the branch this balance belongs to. Unlike the other properties it has no
        /// summary; it carries no serialization attribute, so its name is used as is wherever the
        /// type is serialized.
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// Gets or sets the CenterName.
        /// </summary>
        public string CenterName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrarelorSiteBalanceEntity"/> class.
        /// </summary>
        public DrarelorSiteBalanceEntity()
        {
        }
    }
}
