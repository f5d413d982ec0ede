/*
 * Treats BisUserInfoDTO records as equal when their codes match after trimming, so hashed sets and
 * Distinct merge records that share a code.
 */
using System;
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models
{
    public class BisUserInfoDTOCompare : IEqualityComparer<BisUserInfoDTO>
    {
        public bool Equals(BisUserInfoDTO x, BisUserInfoDTO y)
        {
            // A null record never equals anything, not even another null.
            if (null == x || null == y)
            {
                return false;
            }
            // A null Code on a non-null record compares as null here, as GetHashCode tolerates it.
            if (x.Code?.Trim() == y.Code?.Trim())
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(BisUserInfoDTO obj)
        {

            // Missing or blank codes all hash to -1, which fits Equals, since whitespace-only
            // codes trim to equal empty strings.
            if (null == obj || string.IsNullOrWhiteSpace(obj.Code))
            {
                return -1;
            }

            return obj.Code.Trim().GetHashCode();
        }
    }
}
