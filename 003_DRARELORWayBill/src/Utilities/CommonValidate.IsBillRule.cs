using System.Text.RegularExpressions;

namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {
        /// <summary>
        /// True when the code matches the rule (a regular expression kept as a system parameter).
        /// An empty code or rule never matches.
        /// </summary>
        public static bool IsBillRule(string billCode, string rule)
        {
            if (string.IsNullOrEmpty(billCode) || string.IsNullOrEmpty(rule))
            {
                return false;
            }
            return Regex.IsMatch(billCode, rule);
        }
    }
}
