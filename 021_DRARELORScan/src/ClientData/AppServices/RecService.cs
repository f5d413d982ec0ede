/*
 * Reads a trimmed text value and returns it if it lies between 1 and 1000, or -1 if it is empty or
 * out of range.
 */
using System;
using NewLife;

namespace DRARELOR.Scan.ClientData.AppServices
{
    public class RecService
    {
        public static double GetLWG(string txtLWG)
        {
            var lwg = txtLWG?.Trim();

            if (string.IsNullOrEmpty(lwg))
            {
                return -1;
            }

            var lwgVal = lwg.ToDouble(-1);
            if (lwgVal > 1000)
            {
                return -1;
            }

            if (lwgVal < 1)
            {
                return -1;
            }

            // A decimal point drops the fraction, so "12.7" passes the range check and yields 12.
            var lwgIndex = lwg.IndexOf(".");
            if (lwgIndex == -1)
            {
                return lwgVal;
            }

            return lwg.Substring(0, lwgIndex).ToDouble();
        }
    }
}
