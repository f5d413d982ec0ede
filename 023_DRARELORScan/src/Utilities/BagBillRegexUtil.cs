/*
 * Computes and checks the trailing check digit of bag numbers of length 10 or 12. Each character
 * is turned into its digit value, all but the last are multiplied by the per-length weights in
 * MAGIC_MAP and summed, and the sum is reduced modulo 9 (length 10) or 11 (length 12).
 * checkBagBill compares the result with the last character and reports false instead of throwing.
 * getRightBagBill overwrites the last character with the result and lets errors propagate.
 */
using System;
using System.Collections.Generic;
using NewLife;
using NewLife.Log;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 袋牌校验
    /// </summary>
    public class BagBillRegexUtil
    {
        /// <summary>
        /// 校验位
        /// </summary>
        private static int MAGIC_NUMBER = 9;

        /// <summary>
        /// Modulus for 12-character bag numbers; its results 10 and 11 are folded to single digits
        /// in calcTwelveLastNum.
        /// </summary>
        private static int NEW_MAGIC_NUMBER = 11;

        /// <summary>
        /// 袋牌长度对应的权重集合
        /// </summary>
        private static Dictionary<int, int[]> MAGIC_MAP = new Dictionary<int, int[]>() { { 10, new int[9] { 3, 7, 5, 11, 8, 9, 2, 6, 1 } }, { 12, new int[11] { 2, 5, 4, 11, 8, 9, 7, 6, 1, 10, 3 } } };

        /// <summary>
        /// BagBill检验
        /// </summary>
        /// <param name="bagBill"></param>
        /// <returns></returns> 
        public static bool checkBagBill(string bagBill)
        {
            try
            {
                if (StringHelper.IsNullOrEmpty(bagBill))
                    return false;
                // Throws for any length other than 10 or 12, and the catch below turns that into
                // false.
                int validateNum = getValidateNum(bagBill);
                // The check digit is always a single digit, so EndsWith compares exactly the last
                // character.
                if (bagBill.EndsWith(validateNum.ToString()))
                    return true;
            }
            catch
            {
                return false;
            }
            return false;
        }


        public static string getRightBagBill(string bagBill)
        {
            // With no catch here, an unsupported length surfaces as the exception from
            // getValidateNum. Otherwise the last character is replaced: a 10-character number
            // ending in 3 whose check digit is 8 comes back ending in 8.
            int validateNum = getValidateNum(bagBill);
            if (bagBill.EndsWith(validateNum.ToString()))
                return bagBill;
            else
                return bagBill.Substring(0, bagBill.Length - 1) + validateNum.ToString();
        }

        private static int getValidateNum(string bagBill)
        {
            var k = bagBill.Length;
            if (MAGIC_MAP.ContainsKey(k))
            {
                MAGIC_MAP.TryGetValue(k, out var array);
                int[] targetArray = getTargetArray(bagBill);
                // Only lengths 10 and 12 are keys, so the default branch handles length 10 alone.
                switch (bagBill.Length)
                {
                    case 12:
                        return calcTwelveLastNum(targetArray, array);
                    default:
                        return calcLastNum(targetArray, array);
                }
            }
            else
                throw new Exception("不存在此长度的袋牌编号");
        }


        /// <summary>
        /// 获取目标数组
        /// </summary>
        /// <param name="bagBill"></param>
        /// <returns></returns>
        private static int[] getTargetArray(string bagBill)
        {
            int[] tempArray = new int[bagBill.Length];
            char[] cChars = bagBill.ToCharArray();
            // Any character is converted, digit or not; a non-digit yields a value outside 0-9
            // that still enters the weighted sum. The last position is converted here but skipped
            // by the calculators.
            for (int i = 0; i < bagBill.Length; i++)
                tempArray[i] = cChars[i] - '0';//用字符的ascll码减去0的ascll码，包含了substring的作用
            return tempArray;
        }

        /// <summary>
        /// 计算校验位
        /// </summary>
        /// <param name="midInt"></param>
        /// <param name="magicArray"></param>
        /// <returns></returns>
        private static int calcLastNum(int[] midInt, int[] magicArray)
        {
            int tempnum = 0;
            // Weights cover every position but the last, whose digit is the one being checked.
            for (int i = 0; i < midInt.Length - 1; i++)
                tempnum += midInt[i] * magicArray[i];
            // The result ranges 1-9, and a sum divisible by 9 gives 9, never 0; for example, sum
            // 100 gives 100 % 9 = 1, so the result is 8.
            return MAGIC_NUMBER - (tempnum % MAGIC_NUMBER); //求余运算 obj = 9- M%9
        }
        /// <summary>
        /// 计算校验位12
        /// </summary>
        /// <param name="midInt"></param>
        /// <param name="magicArray"></param>
        /// <returns></returns>
        private static int calcTwelveLastNum(int[] midInt, int[] magicArray)
        {
            int tempnum = 0;
            for (int i = 0; i < midInt.Length - 1; i++)
                tempnum += midInt[i] * magicArray[i];
            //求余运算  11- 总和I值 %11
            var lastNum = NEW_MAGIC_NUMBER - (tempnum % NEW_MAGIC_NUMBER);
            // 11 - (sum % 11) ranges 1-11; remainder 1 gives 10, mapped to 0, and remainder 0
            // gives 11, mapped to 6. For example, sum 57 gives 57 % 11 = 2, so the result is 9,
            // unchanged.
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
