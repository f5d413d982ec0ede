/*
 * Finds the price for a shipment from quote rules in a local SQLite database. calcQuoteFee selects
 * the formula rows that match site, class, goods type, fee type, scan date and both send and
 * dispatch items, ordered by sortno. For each row it derives a billing weight, and the first row
 * whose weight range holds that weight supplies the fee, the discounted fee and the formula
 * identifiers. QuotePriceUtil and PriceTypeEnum turn the row's columns into the weight and the
 * price, and the selected rule table goes back to the caller through the ref parameter.
 */
using System;
using System.Globalization;
using DotNet.Model;
using System.Data;
using DotNet.Utilities;
using DRARELOR.Scan.Business;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 计算价格
    /// </summary>
    public class CalculatePrices
    {

         

        /// <summary>
        /// Used only to round the fee and the discounted fee.
        /// </summary>
        CalculatePrice calcPrice = new CalculatePrice();


       
        /// <summary>
        /// 计算费用
        /// </summary>
        /// <param name="calculateConditionDTO">计算条件</param>
        /// <returns></returns>
        public QuoteCalcResult calcQuoteFee(CalculateConditionDTO calculateConditionDTO, ref DataTable calcPriceRuleDt)
        {
            try
            {
                SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
                // The placeholders are filled by string.Format: ids as raw numbers, text fields
                // through ToSqlValue, and the scan time twice as milliseconds, so a quote applies
                // when startdate <= scan time <= enddate. A subarea row with item id 0 matches any
                // send or dispatch item.
                string sql = @" SELECT f.*,m.leastprice
                                    FROM drarelor_quote_main m, drarelor_quote_formula f
                                    WHERE m.id = f.quoteid
	                                    AND m.usesiteid = {0}
	                                    AND classes = {1}
	                                    AND goodstype = {2}
	                                    AND feetype = {3}
	                                    AND startdate <= {4}
	                                    AND enddate >= {5}
	                                    AND m.status = 0
	                                    AND exists (
			                                    select 1
			                                    from drarelor_quote_subarea s
			                                    where s.areaid = m.sendareaid
					                                    AND (s.itemid = {6} or itemid=0)
	                                    )
	                                    AND EXISTS (
			                                    SELECT 1
			                                    FROM drarelor_quote_subarea s
			                                    WHERE s.areaid = m.dispareaid
					                                    AND (s.itemid = {7} or itemid=0)
	                                    )
                                    ORDER BY sortno";
                string sqlCon = string.Format(sql,
                    calculateConditionDTO.useSiteId,
                    ToSqlValue(calculateConditionDTO.classes),
                    ToSqlValue(calculateConditionDTO.goodsType),
                    ToSqlValue(calculateConditionDTO.quoteFeeType),
                    GetTimeTicks(calculateConditionDTO.scanTime),
                    GetTimeTicks(calculateConditionDTO.scanTime),
                    calculateConditionDTO.sendItemId,
                    calculateConditionDTO.dispItemId);


                // Assigned before any checks, so the caller receives the rule table even when null
                // is returned or no row matches the weight.
                calcPriceRuleDt = dbHelper.Fill(sqlCon);


                // No matching rule gives null, whereas rules that exist but miss the weight end in
                // a BusinessException below.
                if (calcPriceRuleDt == null || calcPriceRuleDt.Rows.Count == 0)
                {
                    return null;
                }
                foreach (DataRow formulaCacheBO in calcPriceRuleDt.Rows)
                {
                    // The weight is recomputed for each row because each row carries its own
                    // WEIGHTTYPE and rounding steps.
                    decimal finalWeight = calcWeight(calculateConditionDTO.weight, formulaCacheBO);

                    bool isInWeightRange = isInWeight(finalWeight, Convert.ToDecimal(formulaCacheBO["StartWeight"]),
                                                      Convert.ToDecimal(formulaCacheBO["EndWeight"]));
                    // The first match in sortno order wins; later rows are not checked.
                    if (isInWeightRange)
                    {
                        decimal calcQuote = getFinalCalcPrice(finalWeight, formulaCacheBO,
                                                                          Convert.ToDecimal(formulaCacheBO["LEASTPRICE"]));
                        decimal fee = calcPrice.GetRound(calcQuote, 0);

                        // Only the part above PIECEPRICE is discounted, using the unrounded price:
                        // 12 with PIECEPRICE 2 and DISCOUNTRATE 0.8 gives (12 - 2) * 0.8 + 2 = 10.
                        decimal rebateTemplateFee = (calcQuote - Convert.ToDecimal(formulaCacheBO["PIECEPRICE"]))*Convert.ToDecimal(formulaCacheBO["DISCOUNTRATE"]) + Convert.ToDecimal(formulaCacheBO["PIECEPRICE"]);
                        rebateTemplateFee = calcPrice.GetRound(rebateTemplateFee, 2);
                        QuoteCalcResult result = new QuoteCalcResult();
                        result.fee = fee;
                        result.calculateExpression = formulaCacheBO["CALCULATEEXPRESSION"].ToString();
                        result.expressionId = formulaCacheBO["ID"].ToString();
                        result.discountFee = rebateTemplateFee;
                        result.discountRate = Convert.ToDecimal(formulaCacheBO["DISCOUNTRATE"]);
                        
                        return result;
                    }
                }
                // Reached when rules exist but none of them covers the weight.
                throw new BusinessException("报价不存在!");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 数值原样使用，其他文本作为字符串常量
        /// </summary>
        private string ToSqlValue(string value)
        {
            decimal number;
            // Numbers are returned unquoted, e.g. "1" stays 1; null or empty text is also returned
            // as is and formats as nothing.
            if (string.IsNullOrEmpty(value) || decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value;
            // Other text is quoted with inner apostrophes doubled, e.g. O'Neil becomes 'O''Neil'.
            return "'" + value.Replace("'", "''") + "'";
        }

        private long GetTimeTicks(DateTime dt)
        {
            //定义格林威治时间
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // The epoch is converted as UTC to local clock time, so subtracting it from a local dt
            // gives milliseconds since the Unix epoch; in UTC+8 the epoch reads 08:00, so a scan
            // at 08:00:01 that day yields 1000.
            TimeSpan toNow = dt.Subtract(startTime);
            return (long)toNow.TotalMilliseconds;
        }



        /// <summary>
        /// 是否在重量区间内
        /// </summary>
        /// <param name="weight">称量重量</param>
        /// <param name="startWeight">起始重量</param>
        /// <param name="endWeight">结束重量</param>
        /// <returns></returns>
        private bool isInWeight(decimal weight, decimal startWeight, decimal endWeight)
        {
            // The start is exclusive and the end inclusive: with a range of 1 to 3, a weight of 1
            // is out and a weight of 3 is in.
            return weight.CompareTo(startWeight) > 0 && weight.CompareTo(endWeight) <= 0;
        }


        /// <summary>
        /// 计算运单重量
        /// </summary>
        /// <param name="weight">称重重量</param>
        /// <param name="formulaCacheBO">报价公式</param>
        /// <returns></returns>
        private decimal calcWeight(decimal weight, DataRow formulaCacheBO)
        {
            // WEIGHTTYPE is read as a decimal and then truncated to int, so 1003.0 selects type
            // 1003.
            return QuotePriceUtil.mathWeight((int)Convert.ToDecimal(formulaCacheBO["WEIGHTTYPE"]), weight,
                Convert.ToDecimal(formulaCacheBO["CARRIESNUMBER"]), Convert.ToDecimal(formulaCacheBO["DiscardsNumber"]));
        }


        /// <summary>
        /// /得到最终计算价格
        /// </summary>
        /// <param name="finalWeight">最终计算重量</param>
        /// <param name="drarelorQuoteFormula">报价公式</param>
        /// <param name="leastPrice">最低价格</param>
        /// <returns></returns>
        private decimal getFinalCalcPrice(decimal finalWeight, DataRow drarelorQuoteFormula, decimal leastPrice)
        {

            decimal mutilyValue = Convert.ToDecimal(drarelorQuoteFormula["MUTILYVALUE"]);
            decimal addValue = Convert.ToDecimal(drarelorQuoteFormula["ADDVALUE"]);
            // E.g. a weight of 3 with MUTILYVALUE 2 and ADDVALUE 5 gives 11 before rounding and
            // the least price are applied.
            decimal actulPrice = finalWeight * mutilyValue + addValue;

            // A PRICETYPE that matches no known type gives CARRY_UNKNOW, whose case type makes
            // mathPrice throw.
            PriceTypeEnum priceTypeEnum = PriceTypeEnum.getEnumByPriceType(drarelorQuoteFormula["PRICETYPE"].ToString());
            return QuotePriceUtil.mathPrice(priceTypeEnum, actulPrice, leastPrice);

        }


    }
}
