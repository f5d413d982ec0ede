/*
 * Checks and completes waybill numbers of 12, 14, 15 or 16 characters, whose last digit is a
 * weighted mod-11 check digit. The characters are turned into ints, and every digit except the
 * last is multiplied by the weight table chosen for that length. The sum gives the check digit:
 * validateBillCode compares it with the last digit, and getValidateBillCode writes it over the
 * last character. For 15-character codes the first two characters are left out of the sum.
 */
using System;

namespace DRARELOR.Scan.Manager
{
    /// <summary>
    /// 运单号校验及自动补全——兼容15位(兼容需要注意号段)
    /// </summary>
    public class BillCodeRegexUtil
    {
        static int magicNum = 11;//运单规则需要，最后结果取模11

        /// <summary>
        /// Each table has one weight per summed digit, so it has one entry fewer than the digits
        /// handed to getLastNum. Any other length yields null.
        /// </summary>
        private static int[] getMap(int i)
        {
            switch (i)
            {
                case 12:
                    return new int[] { 2, 5, 4, 11, 8, 9, 7, 6, 1, 10, 3 };
                case 15:
                    //15位，前面补 11
                    return new int[] { 2, 5, 4, 11, 12, 8, 9, 7, 6, 1, 10, 3 };
                case 14:
                    //号段（32***，38****）
                    return new int[] { 10, 7, 13, 3, 5, 2, 9, 1, 11, 12, 4, 6, 8 };
                case 16:
                    return new int[] { 13, 3, 10, 4, 7, 9, 8, 11, 5, 1, 6, 14, 12, 2, 15 };
                default:
                    return null;
            }
        }

        public static bool validateBillCode(string billCode)
        {
            int billNoLen = billCode.Length;
            if (billNoLen == 12 || billNoLen == 15 || billNoLen == 14 || billNoLen == 16)
            {
                try
                {
                    int[] mapping = BillCodeRegexUtil.getMap(billNoLen);
                    int[] arr = getTargetArray(billCode);
                    int billMod = getLastNum(arr, mapping);
                    // True only when the stored last digit matches; a mismatch falls through to
                    // the final return false.
                    if (arr[arr.Length - 1] == billMod)
                        return true;
                }
                catch (Exception)
                {
                    // Any exception during conversion or summing is reported as an invalid code
                    // instead of being thrown.
                    return false;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 运单自动补全
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static string getValidateBillCode(string billCode)
        {
            int billNoLen = billCode.Length;
            if (billNoLen == 12 || billNoLen == 15 || billNoLen == 14 || billNoLen == 16)
            {
                try
                {
                    int[] mapping = BillCodeRegexUtil.getMap(billNoLen);
                    int[] arr = getTargetArray(billCode);
                    int billMod = getLastNum(arr, mapping);
                    // Cuts the original string, so a 15-character code keeps its two leading
                    // characters. The input must already end with a placeholder character, which
                    // is replaced.
                    billCode = billCode.Substring(0, billCode.Length - 1) + billMod;
                    return billCode;
                }
                catch (Exception e)
                {
                    // Errors come back as message text in place of a code, so callers must tell a
                    // result apart from these strings by their content.
                    return "出现异常" + e.Message;
                }
            }
            else
            {
                return "位数不正确";
            }
        }

        /// <summary>
        /// 获取运单中间int型数组
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        private static int[] getTargetArray(string billCode)
        {
            if (billCode.Length == 15)
            {
                // Keeps the 13 characters after the first two; only this local copy changes.
                billCode = billCode.Substring(2, billCode.Length-2);
            }
            int[] intArr = new int[billCode.Length];
            char[] c = billCode.ToCharArray();
            for (int i = 0; i < billCode.Length; i++)
            {
                // Subtracting 48, the character code of '0', turns '0'–'9' into 0–9.
                intArr[i] = Convert.ToInt32(c[i] - 48);
            }
            return intArr;
        }

        /// <summary>
        /// 获取运单单号校验码
        /// </summary>
        /// <param name="midInt"></param>
        /// <param name="magicArray"></param>
        /// <returns></returns>
        private static int getLastNum(int[] midInt, int[] magicArray)
        {
            int magicSum = 0;
            // Stops before the last element, which is the check digit itself.
            for (int i = 0; i < midInt.Length - 1; i++)
            {
                magicSum += midInt[i] * magicArray[i];
            }
            // The result lies in 1–11. Remainder 3 gives 8, remainder 1 gives 10 and remainder 0
            // gives 11; the switch turns 10 into 0 and 11 into 6, so the check digit stays a
            // single character.
            int lastNum = BillCodeRegexUtil.magicNum - (magicSum % BillCodeRegexUtil.magicNum);
            switch (lastNum)
            {
                case 10: lastNum = 0; break;
                case 11: lastNum = 6; break;
            }
            return lastNum;
        }
    }
}
