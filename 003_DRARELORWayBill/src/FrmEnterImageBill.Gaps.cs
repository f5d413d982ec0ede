using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    // The members the image-entry form's files call and no file held, written from their callers.
    public partial class FrmEnterImageBill
    {
        /// <summary>Queued after a change of the sender area: filter its popup by full name or simple spelling.</summary>
        private sealed class PendingInvoke
        {
            public object sender;
            public void ApplySimpleSpellingFilter() { GridLookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling); }
        }

        /// <summary>Queued after a change of the receiver area: filter its popup by full name or simple spelling.</summary>
        private sealed class FullNameLookupFilter
        {
            public object sender;
            public void ApplyFullNameFilter() { GridLookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling); }
        }

        /// <summary>The one-based row number the "previous bill" step looks for.</summary>
        private sealed class BillPosition
        {
            public int tempIndex;
            public bool MatchesRowIndex(DataRow row) { return BillFilterPredicates.ParseRnToInt(BillFilterPredicates.GetRowValue(row, "RN").ToString()) == tempIndex; }
        }

        /// <summary>Row helpers for the RN/BILL_CODE queries over the loaded picture table, and the day's first-entry check.</summary>
        private sealed class BillFilterPredicates
        {
            public static readonly BillFilterPredicates Instance = new BillFilterPredicates();
            public static object GetRowValue(DataRow row, string columnName) { return row[columnName]; }
            public static int ParseRnToInt(string rn) { return int.Parse(rn); }

            /// <summary>On the first entry of a day, start the day's row of the enter-bill log.</summary>
            public void ProcessThreadWork(object state) { CommonValidate.CheckFirtEnterForToday(); }
        }

        /// <summary>Bills entered today.</summary>
        private static int GetRecordCount() { return CommonValidate.GetTodayEnterCount(); }

        internal static object GetCurrentSiteAreaFor(object siteCode) { return CommonValidate.GetCurrentSiteArea((string)siteCode); }
        private static bool IsSmsStateActive() { return CommonValidate.IsExsitSmsState(); }
        private static DataTable ReadSmsState() { return CommonValidate.GetSmsState(); }
        private static object BuildSubBills(string[] billCodes) { return CommonValidate.GetLocalSubBill(billCodes); }
        private static TAB_TAOBAO_BILLEntity FetchTaoBaoByBillCode(string billCode) { return CommonValidate.GetTaoBaoByBillCode(billCode); }
        private static bool MatchesRegex(Regex regex, string text) { return regex.IsMatch(text ?? string.Empty); }
        private static bool HasLocalBill(object billCode) { return CommonValidate.ExistLocalBill((string)billCode); }
        private static bool HasServerBill(object billCode) { return CommonValidate.ExistServerBill((string)billCode); }
        private static bool ContainsText(object text, string value) { return ((string)text ?? string.Empty).Contains(value); }
        private static string SanitizeForSql(object text) { return SecretUtil.SqlSafe((string)text); }
        private static DateTime ParseDateTime(object text) { return DateTime.Parse((string)text); }
        private static object ReadDataRowValue(DataRow row, string columnName) { return row[columnName]; }
        private static void SetCheckedState(CheckEdit checkEdit, bool value) { checkEdit.Checked = value; }

        /// <summary>Whether the receiving area is open to freight collect (the answer itself is read where the amount is checked).</summary>
        private static bool GetToPayDate(string province, string city, string county)
        {
            decimal maxToPayment = 0;
            return BillHelper.IsOpenToPayment(province, city, county, ref maxToPayment);
        }

        private static HttpWebResponse RequestHttpGetResponse(string url, int timeoutSeconds, string userAgent, CookieCollection cookies) { return HttpHelper.CreateGetHttpResponse(url, timeoutSeconds, userAgent, cookies); }
    }
}
