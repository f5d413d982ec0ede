/*
 * Computes and checks the check digit of waybill numbers of 12, 14, 15 or 16 characters. A weight
 * table is chosen by length, and the characters are turned into digit values, dropping the first
 * two for length 15. All but the last value are then weighted and summed, and the sum is reduced
 * modulo 11, with 10 and 11 folded to 0 and 6. validateBillCode compares the result with the last
 * digit, logging any exception before returning false. getValidateBillCode returns the number with
 * its last character replaced, or a message string when the length or calculation fails.
 */
using System;
using System.Linq;
using NewLife.Log;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 运单校验
    /// </summary>
    public static class BillCodeRegexUtil
    {
        /// <summary>
        /// Each table has one entry fewer than the digits it is used with: 11 for 12, 12 for the 13
        /// digits left from a 15-character number, 13 for 14 and 15 for 16.
        /// </summary>
        private static int[] getMap(int i)
        {
            switch (i)
            {
                case 12:
                    return new int[11] { 2, 5, 4, 11, 8, 9, 7, 6, 1, 10, 3 };
                case 15:
                    return new int[12] { 2, 5, 4, 11, 12, 8, 9, 7, 6, 1, 10, 3 };
                case 14:
                    return new int[13] { 10, 7, 13, 3, 5, 2, 9, 1, 11, 12, 4, 6, 8 };
                case 16:
                    return new int[15] { 13, 3, 10, 4, 7, 9, 8, 11, 5, 1, 6, 14, 12, 2, 15 };
                default: return null;
            }
        }

        private static int magicNum = 11;

        /// <summary> 
        /// 判断是否在所需范围内
        /// true:通过检验
        /// false：未通过检验
        /// </summary> 
        public static bool validateBillCode(string billCode)
        {
            var k = billCode.Length;
            switch (k)
            {
                case 12:
                case 15:
                case 14:
                case 16:
                    try
                    {
                        var midIntArr = getMap(k);
                        var targetArr = getTargetArray(billCode);
                        var lastInt = getLastNum(targetArr, midIntArr);
                        // The last element of targetArr is the stated check digit, which the
                        // weighted loop never reads.
                        if (targetArr[targetArr.Length - 1] == lastInt)
                            return true;
                        else return false;
                    }
                    catch (Exception ex)
                    {
                        XTrace.WriteException(ex);
                        return false;
                    }
                // Other lengths fail without any calculation.
                default:
                    return false;
            }
        }

        public static string getValidateBillCode(string billCode)
        {
            var k = billCode.Length;
            switch (k)
            {
                case 12:
                case 15:
                case 14:
                case 16:
                    try
                    {
                        var midIntArr = getMap(k);
                        var targetArr = getTargetArray(billCode);
                        var lastInt = getLastNum(targetArr, midIntArr);
                        // Replacement works on the original string, so for length 15 the two
                        // leading characters dropped from the calculation are kept in the result.
                        billCode = billCode.Substring(0, billCode.Length - 1) + lastInt;
                        return billCode;
                    }
                    catch (Exception ex)
                    {
                        // Errors come back as text in place of a waybill number, so callers must
                        // tell the two apart.
                        return "检验出错:" + ex.Message;
                    }
                default:
                    return "运单号长度不一致!";
            }
        }
 
        private static int[] getTargetArray(string billCode)
        {
            // For length 15 only the last 13 characters are converted, leaving an array of 13
            // values.
            if (billCode.Length == 15) billCode = billCode.Substring(2, billCode.Length - 2);
            int[] cNum = new int[billCode.Length];
            char[] cChars = billCode.ToArray();//将运单号转化为字符数组
            // Non-digit characters are not rejected; they become values outside 0-9.
            for (int i = 0; i < billCode.Length; i++)
                cNum[i] = cChars[i] - '0';
            return cNum;
        }
     
        private static int getLastNum(int[] midInt, int[] magicArray)
        {
            int tempnum = 0;
            for (int i = 0; i < midInt.Length - 1; i++)
                tempnum += midInt[i] * magicArray[i];
            var lastNum = magicNum - (tempnum % magicNum);
            // For example, sum 44 gives 44 % 11 = 0, so the raw result is 11, which is mapped to
            // 6.
            switch (lastNum)
            {
                case 10:
                    lastNum = 0;
                    break;
                case 11:
                    lastNum = 6;
                    break;
            }
            return lastNum;
        }

    }
}
