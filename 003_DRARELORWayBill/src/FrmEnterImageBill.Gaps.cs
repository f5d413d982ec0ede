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
        /// <summary>The remark editor (the files name it by both names).</summary>
        private TextEdit kLOKSTE1li { get { return remarkEdit; } }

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

            /// <summary>On the first entry of a day, start the day's row of the enter-bill log (the counts are added to it).</summary>
            public void ProcessThreadWork(object state)
            {
                if (!CommonValidate.Exsit(null))
                {
                    CommonValidate.InsertEnterCount(new DRARELOR_ENTER_BILL_LOGEntity { ENTER_COUNT = 0, ENTER_DATE = DateTime.Now.Date, CREATESITE = BaseSystemInfo.UserInfo.CompanyCode, CreateOn = DateTime.Now, CREATEUSERNAME = BaseSystemInfo.UserInfo.RealName });
                }
            }
        }

        /// <summary>Bills entered today (the day's row of the enter-bill log).</summary>
        private static int GetRecordCount()
        {
            string today = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            DataTable dt = CommonValidate.InitEnterReportData(today, today);
            return dt == null ? 0 : dt.Rows.Cast<DataRow>().Sum(dr => Convert.ToInt32(dr["BillCount"]));
        }

        private static class CommonMethod
        {
            public static void DrarelorAlertInfo(string text, string caption) { XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        private static class ErrorLog
        {
            public static void Record(Form form, Exception ex, System.Reflection.MethodBase method) { LogUtil.WriteException(ex); }
        }

        private static class ImeHelper
        {
            public static void SetIme(Form form) { form.ImeMode = ImeMode.Off; }
        }

        internal static object GetCurrentSiteAreaFor(object siteCode) { return CommonValidate.GetCurrentSiteArea((string)siteCode ?? BaseSystemInfo.UserInfo.CompanyCode); }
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

        private static HttpWebResponse RequestHttpGetResponse(string url, int timeoutSeconds, string userAgent, CookieCollection cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = timeoutSeconds * 1000;
            if (userAgent != null) request.UserAgent = userAgent;
            request.CookieContainer = new CookieContainer();
            if (cookies != null) request.CookieContainer.Add(cookies);
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
