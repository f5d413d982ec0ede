// Stand-in for DotNet.Utilities.StringUtil, written from this code's calls: splits the codes/numbers typed into a memo
// (one per line or separated by commas, semicolons or blanks), measures text in GB2312 bytes; text.IsNullOrEmpty().
using System;
using System.Collections.Generic;
using System.Linq;

namespace DotNet.Utilities
{
    public static class StringUtil
    {
        private static readonly char[] Separators = { '\r', '\n', ',', '，', ';', '；', ' ', '\t', '、' };

        /// <summary>The codes in the text; checkMobile keeps only 11-digit mobile numbers, distinct drops repeats.</summary>
        public static string[] SplitMobile(string text, bool checkMobile, bool distinct)
        {
            if (string.IsNullOrEmpty(text)) return new string[0];
            IEnumerable<string> items = text.Split(Separators, StringSplitOptions.RemoveEmptyEntries)
                .Select(item => item.Trim()).Where(item => item.Length > 0);
            if (checkMobile) items = items.Where(item => item.Length == 11 && item.All(char.IsDigit));
            if (distinct) items = items.Distinct();
            return items.ToArray();
        }

        /// <summary>Length in GB2312 bytes: two for each non-ASCII character.</summary>
        public static int GetByteLength(string text)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            int length = 0;
            foreach (char c in text) length += c > 127 ? 2 : 1;
            return length;
        }
    }

    public static class StringUtilExtensions
    {
        /// <summary>text.IsNullOrEmpty(): string.IsNullOrEmpty as an extension.</summary>
        public static bool IsNullOrEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }
    }
}
