/*
 * Per-keystroke and whole-text checks for WinForms input, plus a string sanitizer. Each keystroke
 * rule first lets RuleMenuKey's editing keys through, so Backspace and Enter keep working whatever
 * the pattern says.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NewLife;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 文本框输入验证规则
    /// </summary>
    public static class InputTBXHelper
    {
        /// <summary>
        /// This pattern is tested against one character at a time, so it passes exactly the ASCII
        /// letters and digits.
        /// </summary>
        static Regex Regex1 = new Regex(@"^[0-9a-zA-Z]*$");
        /// <summary>
        /// 规则1-只输入数字或字母字符
        /// </summary>
        /// <param name="key">输入的字符</param>
        /// <returns></returns>
        public static bool Rule1(char key)
        {
            if (RuleMenuKey(key))
            {
                return true;
            }
            return Regex1.IsMatch(key + "");
        }

        /// <summary>
        /// This accepts editing keys and rejects whitespace characters. Otherwise it accepts only
        /// while txt is shorter than maxLength: with the default of 20, a 19-character txt passes
        /// and a 20-character one fails.
        /// </summary>
        public static bool Rule2(char key, string txt, int maxLength = 20)
        {
            if (RuleMenuKey(key))
            {
                return true;
            }
            if (string.IsNullOrWhiteSpace(key + ""))
            {
                return false;
            }
            return (txt.Length < maxLength);
        }

        /// <summary>
        /// Null, empty or all-whitespace text fails. Otherwise the same length rule applies, so 20
        /// characters fails the default limit.
        /// </summary>
        public static bool Rule2(string txt, int maxLength = 20)
        {
            if (string.IsNullOrWhiteSpace(txt))
            {
                return false;
            }
            return (txt.Length < maxLength);
        }
        /// <summary>
        /// 菜单操作
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool RuleMenuKey(char key)
        {
            switch ((Keys)key)
            {
                case Keys.Back:
                case (Keys)127:
                case Keys.Enter:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 方法：格式化特殊字符
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ReplaceUnsafeCharacter(string input)
        {
            if (string.IsNullOrEmpty(input)) return string.Empty;

            // The steps run in a fixed order: quotes first, then the keyword spans, then tag-like
            // <...> spans, and whitespace last. Because spaces go last, the keyword patterns still
            // see the spaces between words. The greedy .+ removes everything from the first
            // keyword to the last matching partner.
            input = System.Text.RegularExpressions.Regex.Replace(input, @"'", "");
            input = System.Text.RegularExpressions.Regex.Replace(input, @"(insert.+into)|(delete.+from)|(drop.+table)", "");
            input = System.Text.RegularExpressions.Regex.Replace(input, "<[^<]+>", "");
            input = System.Text.RegularExpressions.Regex.Replace(input, @"\s+", "");

            input = input.Trim();
            return input;
        }

        static Regex Regex2 = new Regex(@"^(0|[1-9]\d*)$");
        /// <summary>
        /// 验证整型
        /// 只能输入>=0整数
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool RuleUInt(char key)
        {
            if (RuleMenuKey(key))
            {
                return true;
            }
            // Only one character is tested, so the pattern accepts exactly the digits 0 through 9.
            return Regex2.IsMatch(key + "");
        }
    }
}
