/*
 * Static helpers that turn a weight and a price into billed values for CalculatePrices. mathWeight
 * picks a weight rule by the formula's numeric type code, using the carry and discard steps for
 * the fractional rules, and mathPrice rounds a price by the PriceTypeEnum case type and then
 * raises it to the least price. The fractional rules split a value into whole and fractional parts
 * with GetDivisorAndRemainder.
 */
using System;
using System.Globalization;
using DRARELOR.Scan.Business;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 报价计算工具
    /// </summary>
    public class QuotePriceUtil
    {
        /// <summary>
        /// Shared instance used only by the case type 1 branch of mathPrice.
        /// </summary>
        private static CalculatePrice calcPrice = new CalculatePrice();

        /// <summary>
        /// 计算价格
        /// </summary>
        /// <param name="priceTypeEnum">取价方式</param>
        /// <param name="actulPrice">实际价格</param>
        /// <param name="leastPrice">最低价格</param>
        /// <returns></returns>
        public static decimal mathPrice(PriceTypeEnum priceTypeEnum, decimal actulPrice, decimal leastPrice)
        {
            // Case type 1001 keeps the price, 1002 rounds it to a whole number and 1 passes it to
            // GetValueByCarry; any other value, including CARRY_UNKNOW's 11, throws.
            switch (priceTypeEnum.CaseType)
            {
                case 1001:
                    break;
                case 1:
                    actulPrice = calcPrice.GetValueByCarry(actulPrice, 1m, 10);
                    break;
                case 1002:
                    actulPrice = GetRound(actulPrice, 0);
                    break;
                default:
                    throw new BusinessException("取价方式异常!");
            }

            // The price never falls below leastPrice, e.g. 8 with a least price of 10 gives 10.
            return actulPrice > leastPrice ? actulPrice : leastPrice;
        }

        /// <summary>
        /// 取较大值
        /// </summary>
        private static decimal actulNum(decimal num, decimal? value)
        {
            // A null value counts as 0.
            if (!value.HasValue)
            {
                value = 0m;
            }

            // E.g. num 0.3 with value 1 gives 1.
            return num > value.Value ? num : value.Value;
        }

        /// <summary>
        /// 计算重量
        /// </summary>
        /// <param name="weightType">重量方式</param>
        /// <param name="actulWeight">实际重量</param>
        /// <param name="carriesNumber">进位数</param>
        /// <param name="discardsNumber">舍位数</param>
        /// <returns></returns>
        public static decimal mathWeight(int weightType, decimal actulWeight, decimal carriesNumber, decimal discardsNumber)
        {
            decimal result = 0m;

            // Worked for 2.3: type 1001 gives 2.3, 1002 gives 2, 1003 gives 3 and 1004 gives 2;
            // types 1005 to 1007 use the carry and discard steps, and any other type returns 0.
            switch (weightType)
            {
                case 1001:
                    result = actulWeight;
                    break;
                case 1002:
                    result = GetRound(actulWeight, 0);
                    break;
                case 1003:
                    result = UpOrDownZS(actulWeight, 1);
                    break;
                case 1004:
                    result = UpOrDownZS(actulWeight, 2);
                    break;
                case 1005:
                    result = carriesOrDiscardsNum(actulWeight, carriesNumber, discardsNumber);
                    break;
                case 1006:
                    result = carriesNum(actulWeight, carriesNumber);
                    break;
                case 1007:
                    result = actulNum(actulWeight, carriesNumber);
                    break;
            }

            return result;
        }

        /// <summary>
        /// 向上或向下取整
        /// </summary>
        /// <param name="val">数值</param>
        /// <param name="direct">1:向上 2:向下</param>
        /// <returns></returns>
        public static decimal UpOrDownZS(decimal val, int direct)
        {
            if (direct == 1)
            {
                decimal result = val;
                // Only a nonzero fraction bumps the value, so 2.0 stays 2.0 and 2.3 becomes 3.
                if (val - Math.Floor(val) > 0m)
                {
                    result = (int)val + 1;
                }
                return result;
            }

            if (direct == 2)
            {
                return Math.Floor(val);
            }

            // Any direct other than 1 or 2 gives 0.
            return 0m;
        }

        /// <summary>
        /// 按进位数进位
        /// </summary>
        private static decimal carriesNum(decimal num, decimal? carriesNumber)
        {
            // A missing or zero step, or one outside 0 to 1, leaves the weight unchanged.
            if (!carriesNumber.HasValue || carriesNumber.Value == 0m)
            {
                return num;
            }

            if (carriesNumber.Value > 1m || carriesNumber.Value < 0m)
            {
                return num;
            }

            decimal[] parts = GetDivisorAndRemainder(num, 1m);
            // The fraction is raised to the next multiple of the step: 2.3 with step 0.5 has
            // remainder 0.3, giving 0.3 - 0.3 + 0.5 = 0.5 and then 2.5.
            decimal remainder = Convert.ToDecimal(parts[1]) % carriesNumber.Value;
            if (remainder == 0m)
            {
                return num;
            }

            num = parts[1] - remainder + carriesNumber.Value;
            // Capped at 1 so the result never passes the next whole number: 2.7 with step 0.5
            // gives 0.7 - 0.2 + 0.5 = 1.0 and then 3.
            num = num > 1m ? 1m : num;
            return num + parts[0];
        }

        /// <summary>
        /// 四舍五入
        /// </summary>
        /// <param name="dblnum">数值</param>
        /// <param name="numberprecision">小数位数</param>
        /// <returns></returns>
        public static decimal GetRound(decimal dblnum, int numberprecision)
        {
            // The half is added after truncating to one extra digit, so only that digit decides:
            // 2.45 at 0 places becomes 24 + 5 = 29 and then 2, 2.5 gives 30 and then 3, and -2.5
            // gives -30 and then -3.
            int half = dblnum > 0m ? 5 : -5;
            decimal temp = Math.Truncate(dblnum * (decimal)Math.Pow(10, numberprecision + 1)) + half;
            temp = Math.Truncate(temp / 10m) / (decimal)Math.Pow(10, numberprecision);
            return temp;
        }

        /// <summary>
        /// 取整数部分和小数部分
        /// </summary>
        public static decimal[] GetDivisorAndRemainder(decimal Dividend, decimal Divisor)
        {
            // The split uses the invariant culture, so the separator is always '.'. Divisor is not
            // used.
            string[] parts = Dividend.ToString(CultureInfo.InvariantCulture).Split('.');
            decimal[] result = new decimal[2];
            result[0] = Convert.ToDecimal(parts[0], CultureInfo.InvariantCulture);
            if (parts.Length > 1)
            {
                // The fraction comes from subtraction, so 2.30 gives [2, 0.30] and -2.3 gives [-2,
                // -0.3]; a whole number has no '.' and leaves the fraction at 0.
                result[1] = Dividend - result[0];
            }
            return result;
        }

        /// <summary>
        /// 按进位数和舍位数取值
        /// </summary>
        private static decimal carriesOrDiscardsNum(decimal num, decimal? carriesNumber, decimal? discardsNumber)
        {
            // A missing step, a negative discard step or either step above 1 leaves the weight
            // unchanged.
            if (!carriesNumber.HasValue || !discardsNumber.HasValue)
            {
                return num;
            }

            if (discardsNumber.Value < 0m)
            {
                return num;
            }

            if (carriesNumber.Value > 1m || carriesNumber.Value < 0m)
            {
                return num;
            }

            if (discardsNumber.Value > 1m || discardsNumber.Value < 0m)
            {
                return num;
            }

            decimal[] parts = GetDivisorAndRemainder(num, 1m);
            if (parts[1] != 0m)
            {
                // The carry step is tested first: with carry 0.5 and discard 0.2, 2.6 becomes 3,
                // 2.1 becomes 2 and 2.3 stays 2.3.
                if (parts[1] >= carriesNumber.Value)
                {
                    num = parts[0] + 1m;
                }
                else if (parts[1] < discardsNumber.Value)
                {
                    num = parts[0];
                }
            }

            return num;
        }
    }
}
