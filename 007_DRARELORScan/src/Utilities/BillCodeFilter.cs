/*
 * Two separate static helpers reshape a bill code string: one drops a single leading "0", and the
 * other takes the last four characters and puts a space after each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 面单筛查
    /// </summary>
    public class BillCodeFilter
    {
        /// <summary>
        /// 过虑面单号第一位为0的面单
        /// </summary>
        public static string FilterBillCode(string billCode)
        {
            // Only one leading zero is removed, so "007" becomes "07"; a null code throws at
            // StartsWith.
            if (billCode.StartsWith("0")) billCode = billCode.Remove(0, 1);
            return billCode;
        }

        /// <summary>
        /// 获取后四位字符
        /// </summary>
        public static string GetSubBillCode(string billCode)
        {
            string resultStr = string.Empty;

            // Codes of four characters or fewer are used whole, so "AB" gives "A B ".
            if (billCode.Length <= 4)
            {
                resultStr = billCode;
            }
            else
            {
                resultStr = billCode.Substring(billCode.Length - 4, 4);
            }

            char[] chars = resultStr.ToCharArray();

            System.Text.StringBuilder sbr = new System.Text.StringBuilder();

            foreach (char item in chars)
            {
                sbr.Append(item);
                // Every character, including the last, is followed by a space, so "981234" gives
                // "1 2 3 4 " with a trailing space.
                sbr.Append(" ");
            }

            return sbr.ToString();
        }
    }
}
