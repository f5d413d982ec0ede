using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    // The rest of what the customer-template import form's files name.
    public partial class FrmImportDataDRARELORCustomer
    {
        /// <summary>The notice label under the grid ("通知:有N个错误消息").</summary>
        private DevExpress.XtraEditors.LabelControl any { get { return excelFileLabel; } }

        /// <summary>Posted to the form's thread after a chunk has been checked.</summary>
        private delegate void BatchCallback(object state);

        /// <summary>One check thread and its slice of bill codes.</summary>
        private sealed class BillCheckWorker
        {
            public List<string> pendingCodes = new List<string>();
            public object Tag;
            public Thread Worker;
        }

        internal static Thread GetWrappedEnumerator(object worker) { return ((BillCheckWorker)worker).Worker; }

        internal static object ResolveMobileRule() { return BillHelper.GetMobileRule(); }
        internal static object ResolvePhoneRule() { return BillHelper.GetPhoneRule(); }
        internal static object ResolveToBillRule() { return BillHelper.GetToBillRule(); }
        internal static object ResolveGoodsPayBillRule() { return BillHelper.GetGoodsPayBillRule(); }
        internal static object ResolveBillRule() { return BillHelper.GetBillRule(); }
        internal static object ResolveDangDangBillRule() { return BillHelper.GetDangDangBillRule(); }
        internal static object ResolveReturnBillRule() { return BillHelper.GetReturnBillRule(); }
        internal static object ResolveElecBillRule() { return BillHelper.GetElecBillRule(); }
        internal static string ResolveDefaultExcelPath() { return CommonValidate.GetDefaultExcelPath(); }

        /// <summary>Bills already entered in the local bill database.</summary>
        internal static int GetSharedCount() { return BillHelper.GetBillCount(); }

        internal static DataTable GetLocalBillByCode(string[] billCodes) { return CommonValidate.GetLocalBillByCode(billCodes); }
        internal static int GetRowCount2(object rows) { return ((DataRowCollection)rows).Count; }

        internal static object FilterCharSpace(string text) { return CommonValidate.FilterChars(text); }
        internal static object FilterPaymentAreaTable(DataTable table, string area) { return GridLookUpEditHelper.FilterGoodsPaymentArea(table, area); }
        internal static string ConcatStrings(object a, object b, object c, object d) { return string.Concat(a, b, c, d); }
        internal static bool ContainsText(object text, object value) { return text != null && value != null && ((string)text).Contains((string)value); }
        internal static bool IsIntString(object text) { int n; return int.TryParse(Convert.ToString(text), out n); }
        internal static bool RegexMatches(object pattern, object text) { return Regex.IsMatch(Convert.ToString(text), Convert.ToString(pattern)); }

        internal static void SetDrarelorBillMessage(object bill, object message) { ((DRARELOR_BILLEntityExtend)bill).DrarelorBillMessage = (DRARELOR_BILL_MESSAGEEntity)message; }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show((string)text, (string)caption, buttons, icon); }
        internal static DialogResult ShowMessageBox(object text) { return MessageBox.Show((string)text, DotNet.Utilities.AppMessage.MSG0000); }
    }
}
