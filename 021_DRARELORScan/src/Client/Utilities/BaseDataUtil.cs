/*
 * Checks scanned codes against the regular-expression patterns carried by a DRARELORRegexVO.
 * CheckBillRules gives a single yes/no answer and treats a missing rule object as a pass.
 * CheckBillRules2 and CheckBillRules3 return a pair: the first flag says whether any pattern
 * matched, and the second says whether the code also passed the extra check for the matched kind.
 * The remaining helpers each test one pattern and return false when the rule object is null. The
 * class keeps no state.
 */
using System;
using System.Text.RegularExpressions;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.Client.Utilities
{
    public class BaseDataUtil
    {

        /// <summary>
        /// Tries the patterns in a fixed order and returns true on the first match, so order
        /// changes only speed and not the result. A null regex returns true, so codes are accepted
        /// when no rules are loaded. Each pattern is tested only when IsNotNull accepts it.
        /// LocalCompanyPattern is tried only when uploadPattenerCompany is true. Regex.IsMatch
        /// finds a match anywhere in the text unless the pattern itself anchors, so an unanchored
        /// rule also accepts longer codes that contain it.
        /// </summary>
        public static bool CheckBillRules(string txtBillCode, DRARELORRegexVO regex,bool uploadPattenerCompany = false)
        {
            if (regex == null)
            {
                return true;
            }

            if (regex.AllBillRule.IsNotNull() && Regex.IsMatch(txtBillCode, regex.AllBillRule))
            {
                return true;
            }

            if (regex.ElecBill.IsNotNull() && Regex.IsMatch(txtBillCode, regex.ElecBill))
            {
                return true;
            }

            if (regex.ElecBagBill.IsNotNull() && Regex.IsMatch(txtBillCode, regex.ElecBagBill))
            {
                return true;
            }

            if (regex.BagBill.IsNotNull() && Regex.IsMatch(txtBillCode, regex.BagBill))
            {
                return true;
            }

            if (regex.GoodsPay.IsNotNull() && Regex.IsMatch(txtBillCode, regex.GoodsPay))
            {
                return true;
            }

            if (uploadPattenerCompany && regex.LocalCompanyPattern.IsNotNull() && Regex.IsMatch(txtBillCode, regex.LocalCompanyPattern))
            {
                return true;
            }
            
            return false;
        }


      

        /// <summary>
        /// Item1 means a pattern matched and Item2 means the code is also valid. ElecBill and
        /// ElecBagBill are tested before AllBillRule, so order matters. For example, a code that
        /// matches both ElecBill and AllBillRule but fails validateBillCode returns (true, false),
        /// even though AllBillRule alone would give (true, true). Unlike CheckBillRules, patterns
        /// are not null-checked here, and Regex.IsMatch throws ArgumentNullException for a null
        /// pattern.
        /// </summary>
        public static Tuple<bool, bool> CheckBillRules2(string txtBillCode, DRARELORRegexVO regex)
        {
            if (regex == null)
            {
                // A missing rule object is logged and reported as (false, false), the same result
                // as a code that matches nothing.
                XTrace.WriteException(new Exception("规则文件未下载"));
                return Tuple.Create<bool, bool>(false, false);
            }
            if (Regex.IsMatch(txtBillCode, regex.ElecBill))
            {
                if (DRARELOR.Scan.Utilities.BillCodeRegexUtil.validateBillCode(txtBillCode))
                {
                    return Tuple.Create<bool, bool>(true, true);
                }
                else
                {
                    return Tuple.Create<bool, bool>(true, false);
                }

            }

            if (Regex.IsMatch(txtBillCode, regex.ElecBagBill))
            {
                // The bag check is given the trimmed code, while the ElecBill check at the top
                // passes the code untrimmed.
                if (DRARELOR.Scan.Utilities.BagBillRegexUtil.checkBagBill(txtBillCode.Trim()))
                {
                    return Tuple.Create<bool, bool>(true, true);
                }
                else
                {
                    return Tuple.Create<bool, bool>(true, false);
                }
            }

            // These three rules have no second check, so any match counts as fully valid.
            if (Regex.IsMatch(txtBillCode, regex.AllBillRule))
            {
                return Tuple.Create<bool, bool>(true, true);
            }

            if (Regex.IsMatch(txtBillCode, regex.BagBill))
            {
                return Tuple.Create<bool, bool>(true, true);
            }

            if (Regex.IsMatch(txtBillCode, regex.GoodsPay))
            {
                return Tuple.Create<bool, bool>(true, true);
            }
            return Tuple.Create<bool, bool>(false, false);
        }

        /// <summary>
        /// 称重单号检查
        /// </summary>
        /// <param name="txtBillCode"></param>
        /// <param name="regex"></param>
        /// <returns></returns>
        public static Tuple<bool, bool> CheckBillRules3(string txtBillCode, DRARELORRegexVO regex)
        {
            if (regex == null)
            {
                XTrace.WriteException(new Exception("规则文件未下载"));
                return Tuple.Create<bool, bool>(false, false);
            }
            if (Regex.IsMatch(txtBillCode, regex.ElecBill))
            {
                if (DRARELOR.Scan.Utilities.BillCodeRegexUtil.validateBillCode(txtBillCode))
                {
                    return Tuple.Create<bool, bool>(true, true);
                }
                else
                {
                    return Tuple.Create<bool, bool>(true, false);
                }

            }

            if (Regex.IsMatch(txtBillCode, regex.ElecBagBill))
            {
                if (DRARELOR.Scan.Utilities.BagBillRegexUtil.checkBagBill(txtBillCode.Trim()))
                {
                    return Tuple.Create<bool, bool>(true, true);
                }
                else
                {
                    return Tuple.Create<bool, bool>(true, false);
                }
            }

            if (Regex.IsMatch(txtBillCode, regex.AllBillRule))
            {
                return Tuple.Create<bool, bool>(true, true);
            }

            if (Regex.IsMatch(txtBillCode, regex.BagBill))
            {
                return Tuple.Create<bool, bool>(true, true);
            }

            if (Regex.IsMatch(txtBillCode, regex.GoodsPay))
            {
                return Tuple.Create<bool, bool>(true, true);
            }

            // LoopBagRule is tried last, so a code that also matches an earlier rule returns that
            // rule's result first.
            if (Regex.IsMatch(txtBillCode,regex.LoopBagRule))
            {
                return Tuple.Create<bool, bool>(true, true);
            }
            return Tuple.Create<bool, bool>(false, false);
        }

        /// <summary>
        /// 循环袋流水单流水号规则
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="regex"></param>
        /// <returns></returns>
        public static bool IsLoopBagRule(string billCode, DRARELORRegexVO regex)
        {
            // A null code or rule object returns false instead of reaching Regex.IsMatch, which
            // would throw on a null input.
            if (billCode == null || regex == null)
            {
                return false;
            }

            if (Regex.IsMatch(billCode,regex.LoopBagRule))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null regex returns false. A null txtBillCode is not guarded and makes Regex.IsMatch
        /// throw.
        /// </summary>
        public static bool IsBagBillCode(string txtBillCode, DRARELORRegexVO regex)
        {
            if (regex == null)
            {
                return false;
            }
            return Regex.IsMatch(txtBillCode, regex.BagBill);
        }

        /// <summary>
        /// This follows the same pattern as IsBagBillCode but tests CarBillRule. IsVituralCarSign
        /// below does the same with CarSignCodeVir.
        /// </summary>
        public static bool IsCarSign(string txtCarSign, DRARELORRegexVO regex)
        {
            if (regex == null)
            {
                return false;
            }
            return Regex.IsMatch(txtCarSign, regex.CarBillRule);
        }

        public static bool IsVituralCarSign(string txtCarSign, DRARELORRegexVO regex)
        {
            if (regex == null)
            {
                return false;
            }
            return Regex.IsMatch(txtCarSign, regex.CarSignCodeVir);
        }
    }
}
