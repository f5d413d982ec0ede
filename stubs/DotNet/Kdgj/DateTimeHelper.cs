// Stand-in for DotNet.Utilities.DateTimeHelper, written from this code's calls: text to a date
// (DateTime.MinValue when the text is no date).
using System;

namespace DotNet.Utilities
{
    public static class DateTimeHelper
    {
        public static DateTime ToDate(string text)
        {
            DateTime date;
            return DateTime.TryParse(text, out date) ? date : DateTime.MinValue;
        }
    }
}
