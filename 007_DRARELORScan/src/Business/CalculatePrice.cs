/*
 * Turns a raw weight or price into the value that gets charged, based on a string mode code.
 * GetActuWeight and GetActuValue test the code case-insensitively against fixed codes in turn and
 * return on the first match. Most branches rely on two helpers: GetRound, which rounds half away
 * from zero, and GetValueByCarry, which rounds up to a fixed step and itself goes through
 * GetRound. The class holds no state, so its methods can be called in any order.
 */
using System;

namespace DRARELOR.Scan.Business
{
    // 计价操作
    public class CalculatePrice
    {
        // 计算实重
        public decimal GetActuWeight(string weightType, decimal weight, decimal carriesNumber, decimal discardsNumber)
        {
            // An unmatched or null weightType falls through every branch to -1, so callers must
            // read a negative result as an unknown mode rather than a weight.
            if (string.Equals("1001", weightType, StringComparison.OrdinalIgnoreCase))
            {
                return GetRound(weight, 2);
            }
            if (string.Equals("1002", weightType, StringComparison.OrdinalIgnoreCase))
            {
                return GetRound(weight, 0);
            }
            if (string.Equals("1003", weightType, StringComparison.OrdinalIgnoreCase))
            {
                return Math.Ceiling(weight);
            }
            if (string.Equals("1004", weightType, StringComparison.OrdinalIgnoreCase))
            {
                return Math.Floor(weight);
            }
            if (string.Equals("1005", weightType, StringComparison.OrdinalIgnoreCase))
            {
                // 进1模式 按照进位数舍去位数进1  刚好废舍位数不变
                int qqq = (Int32)weight;
                // The cast truncates toward zero and throws OverflowException outside the Int32
                // range, so lllll is the fractional part; with carriesNumber 0.7 and
                // discardsNumber 0.2, weight 2.8 gives 3, 2.1 gives 2 and 2.5 is returned
                // unchanged.
                decimal lllll = weight - qqq;
                if (lllll >= carriesNumber)
                {
                    return qqq + 1;
                }
                if (lllll <= discardsNumber)
                {
                    return qqq;
                }
                return weight;
            }
            // Here carriesNumber is used as the step size and discardsNumber is ignored: weight
            // 2.3 with a step of 0.5 becomes 2.5, and a whole weight is kept.
            if (string.Equals("1006", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //首重0.5按重量计价
                return GetValueByCarry(weight, carriesNumber, 10);
            }
            // Any weight below carriesNumber is raised to carriesNumber and larger weights are
            // kept, e.g. 0.3 with 1 gives 1 while 1.4 stays 1.4.
            if (string.Equals("1007", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //首重续重不足算续重
                return weight < carriesNumber ? carriesNumber : weight;
            }
            if (string.Equals("1008", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //按进一模式计算所得重量+0.5
                int integerPart = (int)weight;
                // fraction keeps the original fractional part, so the last check still sees it
                // after weight has been reassigned; with carriesNumber 0.7 and discardsNumber 0.2,
                // 2.8 gives 3, 2.1 gives 2, 2.3 gives 2.5, and a fraction equal to either bound
                // lands in the 0.5 case.
                decimal fraction = weight - integerPart;
                if (weight - integerPart > carriesNumber)
                {
                    weight = integerPart + 1;
                }
                if (weight - integerPart < discardsNumber)
                {
                    weight = integerPart;
                }
                if (fraction <= carriesNumber && fraction >= discardsNumber)
                {
                    weight = integerPart + 0.5M;
                }
                return weight;
            }

            return -1;
        }


        // 计算实价
        public decimal GetActuValue(string priceType, decimal price)
        {
            decimal actuPrice = new decimal();
            // 小数点从第三位开始，不足第二位补0
            if (string.Equals("1001", priceType, StringComparison.OrdinalIgnoreCase))
            {
                // Keeps two decimals, rounding half away from zero, e.g. 12.345 gives 12.35.
                return GetRound(price, 2);

            }
            // 四舍五入（套打、统计）
            if (string.Equals("1002", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetRound(price, 0);
            }
            // 进一模式且以1计价
            if (string.Equals("1003", priceType, StringComparison.OrdinalIgnoreCase))
            {
                // Codes 1003 to 1008 round up to the next multiple of their step above the whole
                // part, e.g. 7.1 becomes 8 with step 1 and 7.5 with step 0.5; a whole price passes
                // through unchanged.
                return GetValueByCarry(price, 1.0M, 10);
            }
            // 进一模式且以0.5递进计价
            if (string.Equals("1004", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.5M, 10);
            }
            // 进一模式且以0.1递进计价
            if (string.Equals("1005", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.1M, 10);
            }
            // 进一模式且以0.25递进计价
            if (string.Equals("1006", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.25M, 10);
            }
            // 进一模式且以0.01递进计价
            if (string.Equals("1007", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.01M, 10);
            }
            // 进一模式且以0.2递进计价
            if (string.Equals("1008", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.2M, 10);
            }
            // 不足1 元的按1 元计算
            if (Math.Floor(price) < price)
            {
                // Any other code, null included, rounds a fractional price up to the next whole
                // number, e.g. 7.01 gives 8 and -7.5 gives -7, while 7 stays 7.
                actuPrice = Math.Floor(price) + 1;
            }
            else
            {
                actuPrice = price;
            }
            return actuPrice;
        }

        // 设置期望精确度进位----浮点运算
        public decimal GetRound(decimal dblnum, int numberprecision)
        {
            // Adds half a unit at the digit just past the kept precision and then truncates, which
            // rounds half away from zero: 2.345 at precision 2 scales to 2345, plus 5 is 2350,
            // divided by 10 and truncated is 235, giving 2.35; -2.345 uses -5 and gives -2.35.
            int pm = dblnum > 0 ? 5 : -5;
            // Digits beyond precision + 1 are cut off before the 5 is added, so 2.3449 at
            // precision 2 gives 2.34; the value scaled by 10^(precision + 1) must still fit in
            // decimal.
            decimal x = (Math.Truncate(dblnum * (decimal)Math.Pow(10, numberprecision + 1)) + pm);
            x = Math.Truncate(x / 10) / (decimal)Math.Pow(10, numberprecision);
            return x;

        }

        // 进位数
        /// <summary>
        /// 进位数
        /// </summary>
        /// <param name="price">原值</param>
        /// <param name="carry">进位数</param>
        /// <param name="numberPrecision">期望精确度</param>
        /// <returns></returns>
        public decimal GetValueByCarry(decimal price, decimal carry, int numberPrecision)
        {
            // Scales both the fraction and the step by 10^numberPrecision so the divisibility test
            // runs on whole numbers: for price 7.1, carry 0.5 and precision 10, the fraction
            // becomes 1000000000 and the step 5000000000; the remainder is not zero, so floor(0.2)
            // + 1 = 1 step of 0.5 is added to 7, giving 7.5.
            decimal actuPrice = new decimal();
            // 小数部分
            if ((price - Math.Floor(price)) > 0)
            {
                // 进行浮点运算的小数转换为整数部分，确保除尽
                decimal xiaoshu_ = GetRound((price - Math.Floor(price)) * (decimal)Math.Pow(10, numberPrecision), numberPrecision);
                decimal carriedFraction = new decimal();
                // 除尽
                if ((xiaoshu_ % (carry * (decimal)Math.Pow(10, numberPrecision))) == 0)
                {
                    // An exact multiple keeps its own number of steps, so 7.5 with step 0.5 stays
                    // 7.5 rather than rising to 8.
                    carriedFraction = ((xiaoshu_ / (carry * (decimal)Math.Pow(10, numberPrecision))) * carry);

                }
                else
                {
                    carriedFraction = ((Math.Floor(xiaoshu_ / (carry * (decimal)Math.Pow(10, numberPrecision))) + 1) * carry);

                }
                actuPrice = (carriedFraction + Math.Floor(price));
            }
            // 无小数部分
            else if ((price - Math.Floor(price)) == 0)
            {
                actuPrice = price;
            }
            // Caps the result at the next whole number, which matters for steps that do not divide
            // 1: with step 0.3, price 2.95 would reach 3.2 and is cut back to 3.
            if (Math.Ceiling(price) < actuPrice)
            {
                actuPrice = Math.Ceiling(price);
            }
            return actuPrice;
        }
    }
}
