/*
 * Checks and repairs the last digit of a bag number. getValidateNum picks a weight array by the
 * number's length. getTargetArray turns each character into a digit, and calcLastNum weights all
 * but the last digit and reduces the sum modulo MAGIC_NUMBER. checkBagBill compares the result
 * with the number's ending and returns false on any exception, while getRightBagBill swaps in the
 * computed digit and lets exceptions propagate.
 */
using System;
using System.Collections.Generic;

namespace DRARELOR.Scan.Manager
{
    public class BagBillRegexUtil
    {
        
        /// <summary>
        /// 魔数9
        /// </summary>
        static int MAGIC_NUMBER = 9;
        /// <summary>
        /// 魔术值map
        /// </summary>
        static Dictionary<int, int[]> MAGIC_MAP = new Dictionary<int, int[]>()
        {
            {10, new int[]{3,7,5,11,8,9,2,6,1}},
        };

        /// <summary>
        /// An unsupported length, a null input or any other exception makes this return false
        /// rather than throw.
        /// </summary>
        public static bool checkBagBill(string bagBill)
        {
            try
            {
                int calcNumber = getValidateNum(bagBill);//计算出最终的检验尾数
                if (bagBill.EndsWith(calcNumber.ToString()))//包号是否符合计算出的尾号检验
                {
                    return true;
                }
            }
            catch (Exception) { return false; };
            return false;
        }
        
        /// <summary>
        /// 获取校验尾数正确的包号
        /// </summary>
        /// <param name="bagBill">集包袋号码</param>
        /// <returns>尾数符合校验的包号</returns>
        public static string getRightBagBill(string bagBill)
        {
            //计算出最终的检验尾数
            int calcNumber = getValidateNum(bagBill);
            if (bagBill.EndsWith(calcNumber.ToString()))
            {
                return bagBill;
            }
            else
            {
                // Drops the existing last character whatever it is; e.g. 1234567895 becomes
                // 1234567892.
                string midstr = bagBill.Substring(0, bagBill.Length - 1);
                return midstr + calcNumber.ToString();
            }
        }

        private static int getValidateNum(string bagBill)
        {
            int bagbillLengh = bagBill.Length;
            // Only length 10 has weights, so any other length throws here.
            if (MAGIC_MAP.ContainsKey(bagbillLengh))
            {
                int[] magicArray;
                MAGIC_MAP.TryGetValue(bagbillLengh, out magicArray);
                //转换成int[]数组，除了尾数
                int[] targetArray = getTargetArray(bagBill);
                //计算出最终的检验尾数
                return calcLastNum(targetArray, magicArray);
            }
            else
            {
                throw new Exception("无此类型包号");
            }
        }
        /// <summary>
        /// 转换成int[]数组
        /// </summary>
        /// <param name="bagBill"></param>
        private static int[] getTargetArray(string bagBill)
        {
            int[] midInt = new int[bagBill.Length];
            char[] charArray = bagBill.ToCharArray();
            for (int i = 0; i < bagBill.Length; i++)
            {
                // There is no digit check: a letter becomes a value outside 0 to 9 and still
                // enters the weighted sum.
                midInt[i] = charArray[i] - '0';
            }
            return midInt;
        }

        /// <summary>
        /// 计算出最终的检验尾数
        /// </summary>
        /// <param name="midInt">包号的int数组，最后一位不参与计算</param>
        /// <param name="magicArray"></param>
        private static int calcLastNum(int[] midInt, int[] magicArray)
        {
            int sum = 0;
            for (int j = 0; j < midInt.Length - 1; j++)
            {
                sum += midInt[j] * magicArray[j];
            }
            // The result is 1 to 9, never 0, since a remainder of 0 gives 9; for 1234567892 the
            // first nine digits weigh to 241, 241 % 9 = 7, so the check digit is 2.
            return MAGIC_NUMBER - sum % MAGIC_NUMBER;
        }
    }
}
