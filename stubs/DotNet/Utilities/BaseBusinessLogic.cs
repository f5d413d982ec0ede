// Stand-in for DotNet.Utilities.BaseBusinessLogic, written from this code's calls: value conversions used by the
// generated entities (DBNull and empty text read as null/zero), common field names and small machine helpers.
using System;
using System.Globalization;

namespace DotNet.Utilities
{
    public class BaseBusinessLogic
    {
        public const string FieldId = "Id";
        public const string FieldCreateOn = "CreateOn";
        public const string FieldModifiedOn = "ModifiedOn";
        public const string FieldDeletionStateCode = "DeletionStateCode";
        public const string FieldSortCode = "SortCode";

        /// <summary>The data column behind a grid's check boxes (the designers' colSelected columns bind "Selected").</summary>
        public static string SelectedColumn = "Selected";

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0);
        }

        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        public static int ConvertToInt(object value)
        {
            return ConvertToInt(value, 0);
        }

        public static int ConvertToInt(object value, int defaultValue)
        {
            if (IsEmpty(value)) return defaultValue;
            int result;
            if (int.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out result)) return result;
            decimal number;
            if (decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out number)) return (int)number;
            if (value is bool) return (bool)value ? 1 : 0;
            return defaultValue;
        }

        public static int ConvertToInt32(object value)
        {
            return ConvertToInt(value, 0);
        }

        public static int? ConvertToNullableInt(object value)
        {
            if (IsEmpty(value)) return null;
            return ConvertToInt(value, 0);
        }

        public static int? ConvertToNullableInt32(object value)
        {
            return ConvertToNullableInt(value);
        }

        public static long ConvertToLong(object value)
        {
            if (IsEmpty(value)) return 0;
            long result;
            return long.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : (long)ConvertToDecimal(value);
        }

        public static decimal ConvertToDecimal(object value)
        {
            if (IsEmpty(value)) return 0;
            if (value is bool) return (bool)value ? 1 : 0;
            decimal result;
            return decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public static decimal? ConvertToNullableDecimal(object value)
        {
            if (IsEmpty(value)) return null;
            return ConvertToDecimal(value);
        }

        public static double ConvertToDouble(object value)
        {
            return (double)ConvertToDecimal(value);
        }

        public static bool ConvertToBoolean(object value)
        {
            if (IsEmpty(value)) return false;
            if (value is bool) return (bool)value;
            string text = value.ToString().Trim();
            return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static DateTime? ConvertToNullableDateTime(object value)
        {
            if (IsEmpty(value)) return null;
            if (value is DateTime) return (DateTime)value;
            DateTime result;
            if (DateTime.TryParse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out result)) return result;
            if (DateTime.TryParse(value.ToString(), out result)) return result;
            return null;
        }

        public static DateTime ConvertToDateTime(object value)
        {
            return ConvertToNullableDateTime(value) ?? DateTime.MinValue;
        }

        /// <summary>A date as yyyy-MM-dd text; empty when none.</summary>
        public static string ConvertToDateToString(object value)
        {
            DateTime? date = ConvertToNullableDateTime(value);
            return date.HasValue ? date.Value.ToString(BaseSystemInfo.DateFormat) : string.Empty;
        }

        /// <summary>The service root address (WebHost without a trailing slash).</summary>
        public static string GetIPAddress()
        {
            return (BaseSystemInfo.WebHost ?? string.Empty).TrimEnd('/');
        }

        /// <summary>The user's MAC address, else this machine's.</summary>
        public static string MacAddress(BaseUserInfo userInfo)
        {
            if (userInfo != null && !string.IsNullOrEmpty(userInfo.MACAddress)) return userInfo.MACAddress;
            return MachineInfo.GetMacAddress(true);
        }

        public static IDbHelper CreateDbHelper()
        {
            return DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
        }

        public static IDbHelper CreateDbHelper(CurrentDbType dbType, string connectionString)
        {
            return DbHelperFactory.GetHelper(dbType, connectionString);
        }

        public static IDbHelper CreateDbHelper(string connectionString)
        {
            return DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
        }

        public static void WriteLog(object sender, Exception exception, BaseUserInfo userInfo)
        {
            LogUtil.WriteException(userInfo, exception, null);
        }
    }
}
