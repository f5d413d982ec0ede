/*
 * Prices bulky goods freight from quotation tables in the local SQLite user-center database.
 * CalcBigGoodsPrice first finds the logged-in company's province and financial center. It then
 * takes the first matching quote row and passes the weight to GetActuWeight for the row's weighing
 * rule. The formula result goes to GetPriceByType for the row's price rounding, and both lean on
 * GetValueByCarry and GetRound. Lookups run in three tiers: the company's own center, a fixed
 * default site code, then a fixed quote id; no state is kept between calls.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 价格帮助类
    /// </summary>
    public class PriceHelper
    {
        /// <summary>
        /// 大件物品运费
        /// </summary>
        public static decimal CalcBigGoodsPrice(decimal weight, string dispProvinceId)
        {
            // Fixed quote id used only by the last fallback query, which matches the quote by its
            // id instead of by sending area.
            string quoteId = "24f17271-b7d2-475c-80e2-2e8042148625";
            string weightStr = weight.ToString();
            decimal weightDecimal = 0;
            string sendSiteId = BaseSystemInfo.UserInfo.CompanyId;
            string sendTime = DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            // GetSiteProvince returns "0" for an unknown company, so the sending-area check then
            // only matches area rows whose SITE_ID is 0.
            string nowProvinceId = GetSiteProvince(BaseSystemInfo.UserInfo.CompanyId);
            if (string.IsNullOrWhiteSpace("1008") || string.IsNullOrWhiteSpace(sendSiteId) ||
                string.IsNullOrWhiteSpace("物品") || string.IsNullOrWhiteSpace("2") ||
                string.IsNullOrWhiteSpace(weightStr) || string.IsNullOrWhiteSpace(sendTime) ||
                string.IsNullOrWhiteSpace(sendSiteId) || string.IsNullOrWhiteSpace(dispProvinceId))
            {
                return 0;
            }
            // weightDecimal ends up equal to weight; it is the value later fed to the weighing
            // rule, while the queries embed weight itself.
            bool result = decimal.TryParse(weightStr, out weightDecimal);
            if (!result)
            {
                return 0;
            }

            BaseOrganizeEntity sendCenter = GetSiteCenter(BaseSystemInfo.UserInfo.CompanyId);
            // A missing center record and an empty FinancialCenterId both fall through to the
            // default site code below.
            string financeCode = sendCenter != null ? sendCenter.FinancialCenterId : string.Empty;
            if (string.IsNullOrEmpty(financeCode))
            {
                financeCode = "2743";
            }

            // Placeholders are {0} sending province, {1} weight, {2} current time, {3} destination
            // province and {4} site. A band matches when START_WEIGHT < weight <= END_WEIGHT, so a
            // weight of exactly 10 falls in the band ending at 10. Area rows with SITE_ID 0 match
            // any province. Rows come back by SORT_NO, and only the first is priced.
            const string criteria =
                             @"SELECT  T.ID,T.SORT_NO,T.QUOTE_NAME,T.SEND_AREA_NAME,T.DISP_AREA_NAME,T.WEIGHT_TYPE,T.CARRIES_NUMBER,T.DISCARDS_NUMBER,T.LEAST_PRICE,T.PRICE_TYPE,F.CALCULATE_EXPRESSION,F.MUTILY_VALUE,F.ADD_VALUE FROM DRARELOR_QUOTE_PRICE T 
                                    LEFT JOIN DRARELOR_QUOTE_EXPRESSION F ON T.ID=F.QUOTE_ID
                                    WHERE T.DELETIONSTATECODE = 0
                                    AND T.FEE_TYPE='1008'
                                    AND T.SITE_ID= '{4}' 
                                    AND T.GOODS_TYPE='物品'
                                    AND T.CLASS='2'
                                    AND F.START_WEIGHT< {1}
                                    AND F.END_WEIGHT>= {1}
                                    AND T.PRICE_STATUS=1
                                    AND T.START_DATE<=  '{2}'
                                    AND T.END_DATE>= '{2}'
                                    AND EXISTS(SELECT 1 FROM DRARELOR_QUOTE_AREA_SUB A WHERE A.AREA_ID=T.SEND_AREA_ID AND (A.SITE_ID= '{0}' OR A.SITE_ID=0))
                                    AND EXISTS(SELECT 1 FROM DRARELOR_QUOTE_AREA_SUB A WHERE A.AREA_ID=T.DISP_AREA_ID AND (A.SITE_ID= '{3}' OR A.SITE_ID=0))
                                    ORDER BY T.SORT_NO";

            // Same filters as criteria, but {0} is a quote id compared with T.ID and the
            // sending-area check is dropped, so only the destination must match.
            const string criteriaByQuote =
                             @"SELECT  T.ID,T.SORT_NO,T.QUOTE_NAME,T.SEND_AREA_NAME,T.DISP_AREA_NAME,T.WEIGHT_TYPE,T.CARRIES_NUMBER,T.DISCARDS_NUMBER,T.LEAST_PRICE,T.PRICE_TYPE,F.CALCULATE_EXPRESSION,F.MUTILY_VALUE,F.ADD_VALUE FROM DRARELOR_QUOTE_PRICE T 
                                    LEFT JOIN DRARELOR_QUOTE_EXPRESSION F ON T.ID=F.QUOTE_ID
                                    WHERE T.DELETIONSTATECODE = 0
                                    AND T.FEE_TYPE='1008'
                                    AND T.SITE_ID= '{4}' 
                                    AND T.GOODS_TYPE='物品'
                                    AND T.CLASS='2'
                                    AND F.START_WEIGHT< {1}
                                    AND F.END_WEIGHT>= {1}
                                    AND T.PRICE_STATUS=1
                                    AND T.START_DATE<=  '{2}'
                                    AND T.END_DATE>= '{2}'
                                    AND T.ID='{0}'
                                    AND EXISTS(SELECT 1 FROM DRARELOR_QUOTE_AREA_SUB A WHERE A.AREA_ID=T.DISP_AREA_ID AND (A.SITE_ID= '{3}' OR A.SITE_ID=0))
                                    ORDER BY T.SORT_NO";

            // Text values pass through EscapeSqlValue because they are spliced into quoted SQL
            // literals; weight is written in as a bare number.
            string sqlMultiple = string.Format(criteria, EscapeSqlValue(nowProvinceId), weight, sendTime,
                                               EscapeSqlValue(dispProvinceId), EscapeSqlValue(financeCode));
            // Any exception from here through the pricing is logged, and the method then returns
            // 0.
            var dBHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, BaseSystemInfo.UserCenterDbConnection);
            try
            {
                var tableMultiple = dBHelper.Fill(sqlMultiple);
                //未查到则取默认网点的报价
                if (tableMultiple == null || tableMultiple.Rows.Count == 0)
                {
                    // Second tier: the same query with the default site code in place of the
                    // company's financial center.
                    sqlMultiple = string.Format(criteria, EscapeSqlValue(nowProvinceId), weight, sendTime,
                                               EscapeSqlValue(dispProvinceId), "2743");
                    tableMultiple = dBHelper.Fill(sqlMultiple);
                }
                //仍未查到则取默认报价
                if (tableMultiple == null || tableMultiple.Rows.Count == 0)
                {
                    // Third tier: the fixed quote, still bound to the default site, weight band,
                    // date range and destination province.
                    sqlMultiple = string.Format(criteriaByQuote, quoteId, weight, sendTime,
                                               EscapeSqlValue(dispProvinceId), "2743");
                    tableMultiple = dBHelper.Fill(sqlMultiple);
                }

                // Only the first row, the lowest SORT_NO, is used.
                if (tableMultiple.Rows.Count > 0)
                {
                    string unit = tableMultiple.Rows[0]["WEIGHT_TYPE"].ToString();
                    decimal carriesNumber = 0;
                    decimal discardsNumber = 0;
                    // Blank carry and discard numbers stay 0; a non-blank value that is not a
                    // number throws, which ends in the catch with a result of 0.
                    if (!string.IsNullOrWhiteSpace(tableMultiple.Rows[0]["CARRIES_NUMBER"].ToString()))
                    {
                        carriesNumber = Decimal.Parse(tableMultiple.Rows[0]["CARRIES_NUMBER"].ToString());
                    }
                    if (!string.IsNullOrWhiteSpace(tableMultiple.Rows[0]["DISCARDS_NUMBER"].ToString()))
                    {
                        discardsNumber = Decimal.Parse(tableMultiple.Rows[0]["DISCARDS_NUMBER"].ToString());
                    }

                    // Applies the row's WEIGHT_TYPE rule; an unknown rule yields -1, which then
                    // flows into the formula.
                    var actuWeight = GetActuWeight(unit, weightDecimal, carriesNumber, discardsNumber);

                    var leastPrice = 0m;
                    if (!string.IsNullOrWhiteSpace(tableMultiple.Rows[0]["LEAST_PRICE"].ToString()))
                    {
                        leastPrice = decimal.Parse(tableMultiple.Rows[0]["LEAST_PRICE"].ToString());
                    }

                    decimal multiple = 0;
                    // TryParse leaves multiple and add at 0 when the columns are empty or not
                    // numeric, so a missing expression row gives a formula value of 0 and the
                    // minimum price decides.
                    decimal.TryParse(tableMultiple.Rows[0]["MUTILY_VALUE"].ToString(), out multiple);
                    decimal add = 0;
                    decimal.TryParse(tableMultiple.Rows[0]["ADD_VALUE"].ToString(), out add);
                    // Example: actual weight 12.5 with MUTILY_VALUE 3 and ADD_VALUE 10 gives 47.5.
                    // PRICE_TYPE 1002 turns that into 48, and a LEAST_PRICE of 50 makes the result
                    // 50.00.
                    var fuelValue = actuWeight * multiple + add;
                    // The minimum price applies after the price-type rounding. Math.Round without
                    // a mode rounds midpoints to even.
                    var price = Math.Round(Math.Max(GetPriceByType(tableMultiple.Rows[0]["PRICE_TYPE"].ToString(), fuelValue), leastPrice), 2);
                    return price;
                }
            }
            catch (System.Exception ex)
            {
                DotNet.Utilities.LogUtil.WriteException(ex);
            }
            // Reached when no tier found a row or after an exception was logged.
            return 0;
        }


        /// <summary>
        /// 得到实际重量
        /// </summary>
        /// <param name="weightType">计重类型</param>
        /// <param name="weight">重量</param>
        /// <param name="carriesNumber">进位制</param>
        /// <param name="discardsNumber">舍位制</param>
        /// <returns>实际重量</returns>
        public static decimal GetActuWeight(string weightType, decimal weight, decimal carriesNumber,
            decimal discardsNumber)
        {
            // Codes are compared case-insensitively and in order, and the first match returns.
            // GetRound rounds halves away from zero, so 2.345 at two places gives 2.35.
            if (string.Equals("1001", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //实重 --四舍五入保留两位小数
                return GetRound(weight, 2);
            }
            if (string.Equals("1002", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //实重 --四舍五入取整
                return GetRound(weight, 0);
            }
            if (string.Equals("1003", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //实重 --向上取值
                return Math.Ceiling(weight);
            }
            if (string.Equals("1004", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //实重 --向下取值
                return Math.Floor(weight);
            }

            if (string.Equals("1005", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //按进位制、舍位制取整
                int iWeight = (int)weight;
                // The int cast truncates toward zero, so 3.7 gives 3 and a fraction of 0.7. With
                // carries 0.5 and discards 0.2, 3.7 becomes 4, 3.1 becomes 3, and 3.3 is returned
                // unchanged. The carry test runs first, so it wins if the two ranges overlap.
                decimal decimalPart = weight - iWeight;
                if (decimalPart >= carriesNumber)
                {
                    return iWeight + 1;
                }
                if (decimalPart <= discardsNumber)
                {
                    return iWeight;
                }
                return weight;
            }

            // Rounds the fraction up to a multiple of carriesNumber, capped at the next whole
            // number; for example, 3.3 with carries 0.5 gives 3.5.
            if (string.Equals("1006", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //按进位单位取值
                return GetValueByCarry(weight, carriesNumber, 10);
            }

            if (string.Equals("1007", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //二者取大
                if (weight < carriesNumber)
                {
                    // Example: a weight of 0.8 with carriesNumber 1 is charged as 1.
                    return carriesNumber;
                }
                return weight;
            }


            if (string.Equals("1008", weightType, StringComparison.OrdinalIgnoreCase))
            {
                //按进位制、舍位制取整或取半
                var cNumber = (int)weight;
                decimal decimalPart = weight - cNumber;
                if (weight - cNumber > carriesNumber)
                {
                    weight = cNumber + 1;
                }
                if (weight - cNumber < discardsNumber)
                {
                    weight = cNumber;
                }
                if (decimalPart <= carriesNumber && decimalPart >= discardsNumber)
                {
                    weight = cNumber + 0.5m;
                }
                return weight;
            }
            // -1 marks a weighing code outside 1001 to 1008.
            return -1;
        }


        /// <summary>
        /// 根据价格类型进行进位
        /// </summary>
        /// <param name="priceType">价格类型</param>
        /// <param name="price">价格</param>
        /// <returns>进位后的价格</returns>
        private static decimal GetPriceByType(string priceType, decimal price)
        {
            decimal result;
            // Codes 1003 to 1008 round up to steps of 1, 0.5, 0.1, 0.25, 0.01 and 0.2. For a price
            // of 12.31 they give 13, 12.5, 12.4, 12.5, 12.31 and 12.4.
            if (string.Equals("1001", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return price;
            }
            if (string.Equals("1002", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetRound(price, 0);
            }
            if (string.Equals("1003", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 1m, 10);
            }
            if (string.Equals("1004", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.5m, 10);
            }
            if (string.Equals("1005", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.1m, 10);
            }
            if (string.Equals("1006", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.25m, 10);
            }
            if (string.Equals("1007", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.01m, 10);
            }
            if (string.Equals("1008", priceType, StringComparison.OrdinalIgnoreCase))
            {
                return GetValueByCarry(price, 0.2m, 10);
            }
            // Any other code rounds up to the next whole number, so 12.01 gives 13 and 12 stays
            // 12.
            if (Math.Floor(price) < price)
            {
                result = Math.Floor(price) + 1;
            }
            else
            {
                result = price;
            }
            return result;
        }

        /// <summary>
        /// 根据条件进行进位
        /// </summary>
        /// <param name="price">单价</param>
        /// <param name="carry">单位</param>
        /// <param name="numberPrecision">位数</param>
        /// <returns>返回进位后的单价</returns>
        public static decimal GetValueByCarry(decimal price, decimal carry, int numberPrecision)
        {
            decimal p, pp, tmp, result = 0;
            // p is the fraction and is never negative, because Math.Floor moves toward negative
            // infinity; for -2.3 it is 0.7.
            p = price - Math.Floor(price);
            if (p > 0)
            {
                // Scaling by 10^numberPrecision turns the fraction and the step into whole numbers
                // so the modulo test is exact. With precision 10, a fraction of 0.3 and a step of
                // 0.5 become 3000000000 and 5000000000.
                pp = GetRound(p * (decimal)Math.Pow(10, numberPrecision), numberPrecision);
                tmp = carry * (decimal)Math.Pow(10, numberPrecision);
                // carry must be non-zero, because a zero step makes this modulo throw.
                if (pp % tmp == 0)
                {
                    result = pp / tmp * carry;
                }
                else
                {
                    // A fraction that is not a whole number of steps takes one more step, so 0.3
                    // over a step of 0.5 becomes 0.5.
                    result = (Math.Floor(pp / tmp) + 1) * carry;
                }
                result = result + Math.Floor(price);
            }
            else if (p == 0)
            {
                result = price;
            }

            // Caps the result at the next whole number, which matters for steps above 1: 12.3 with
            // a step of 2 first gives 14 and is cut to 13.
            if (Math.Ceiling(price) < result)
            {
                result = Math.Ceiling(price);
            }
            return result;
        }

        /// <summary>
        /// 获取结果保留位数小数的值
        /// </summary>
        /// <param name="dblnum"></param>
        /// <param name="numberprecision"></param>
        /// <returns></returns>
        public static decimal GetRound(decimal dblnum, int numberprecision)
        {
            // Half a unit of the digit past the kept precision is added with the value's sign,
            // then truncated. At precision 2, 2.345 goes 2345, 2350, 235, then 2.35, and -2.345
            // gives -2.35. Digits beyond precision+1 are dropped first, so 2.3449 gives 2.34.
            int num = (dblnum > 0 ? 5 : -5);
            dblnum = Math.Truncate((Math.Truncate(dblnum * (decimal)Math.Pow(10, numberprecision + 1)) + num) / 10) / (decimal)Math.Pow(10, numberprecision);
            return dblnum;
        }


        /// <summary>
        /// 按照省份ID得到中心ID
        /// </summary>
        /// <param name="dispProvinceId"></param>
        /// <returns></returns>
        public static string GetDispSiteId(string dispProvinceId)
        {
            // The criteria text carries its own SQLite limit clause, so at most one organization
            // comes back. It is the first in the province whose CATEGORYCODE is either listed
            // category.
            string criteria = string.Format(" PROVINCEID = '{0}' AND (CATEGORYCODE ='一级网点' OR CATEGORYCODE ='中心') limit 0,1", EscapeSqlValue(dispProvinceId));
            var dBHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite,
                         BaseSystemInfo.UserCenterDbConnection);
            BaseOrganizeManager organizeManager = new BaseOrganizeManager(dBHelper);
            List<BaseOrganizeEntity> dispCenterList = organizeManager.GetList<BaseOrganizeEntity>(criteria);
            // Returns null when the province has no such organization.
            if (!dispCenterList.Any())
            {
                return null;
            }
            BaseOrganizeEntity baseOrganize = dispCenterList.FirstOrDefault();
            if (baseOrganize == null)
            {
                return null;
            }
            return baseOrganize.Id.ToString();
        }


        /// <summary>
        /// 得到指定快递公司代码对应站点
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public static BaseOrganizeEntity GetSiteCenter(string companyId)
        {
            // An empty or null id returns null without opening the database. Otherwise the result
            // is whatever GetObject finds for that id.
            if (!string.IsNullOrEmpty(companyId))
            {
                return new BaseOrganizeManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite,
                 BaseSystemInfo.UserCenterDbConnection)).GetObject(companyId);
            }
            return null;
        }



        /// <summary>
        /// 得到指定网点对应的所属省份ID
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public static string GetSiteProvince(string companyId)
        {
            // Returns "0" both for an empty id and for an unknown company, so callers cannot tell
            // the two apart from the result.
            if (string.IsNullOrEmpty(companyId))
            {
                return "0";
            }
            BaseOrganizeEntity siteOrganize = new BaseOrganizeManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite,
                         BaseSystemInfo.UserCenterDbConnection)).GetObject(companyId);
            if (siteOrganize == null)
            {
                return "0";
            }
            return siteOrganize.ProvinceId;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside the quoted SQL literal it is formatted
        /// into; null is passed back unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
