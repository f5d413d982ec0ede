/*
 * Describes one site of a center and also acts as an IEqualityComparer that matches sites by
 * trimmed SiteCode alone, ignoring id, name and Enable.
 */
using System;
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models.VO
{
    /// <summary>
    /// 中心对应所有网点
    /// </summary>
    public class BaseSiteVO : IEqualityComparer<BaseSiteVO>
    {
        /// <summary>
        /// 网点id
        /// </summary>
        public long SiteId { get; set; }
        /// <summary>
        /// 网点编号
        /// </summary>
        public string SiteCode { get; set; }
        /// <summary>
        /// 网点名称
        /// </summary>
        public string SiteName { get; set; }
        /// <summary>
        /// 是否启用(0否 1是)
        /// </summary>
        public int Enable { get; set; }

        public bool Equals(BaseSiteVO x, BaseSiteVO y)
        {
            // A null on either side, even on both, gives false.
            if (x == null || y == null)
            {
                return false;
            }
            // The match is case-sensitive, so " A01" equals "A01 " but not "a01". SiteCode must be
            // non-null on both sides.
            if (x.SiteCode.Trim() == y.SiteCode.Trim())
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(BaseSiteVO obj)
        {
            // Hashing the same trimmed code keeps sites that are equal under Equals in the same
            // bucket.
            return obj.SiteCode.Trim().GetHashCode();
        }
    }
}
