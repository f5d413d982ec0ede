using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    // Small holder types the import form's check threads and row filter use.
    public partial class FrmImportDataByDRARELORPrint
    {
        /// <summary>Called back on the form's thread after a slice has been checked.</summary>
        public delegate void BillUpdateHandler(object state);

        /// <summary>One check thread and the slice of bill codes it checks.</summary>
        public class BillCheckWorker
        {
            public List<string> CheckBillList = new List<string>();
            public string ModeName;
            public Thread CheckThreadWorker;

            /// <summary>The state handed to ImportBills: this worker.</summary>
            public object GetImportState() { return this; }

            /// <summary>The worker's thread.</summary>
            public Thread GetCheckThread() { return CheckThreadWorker; }
        }

        /// <summary>The spreadsheet read back for the import.</summary>
        public class BillBatch
        {
            public DataTable chooseDt;
        }

        /// <summary>Row-drop predicate: an error recorded for the bill code in row i (column 7).</summary>
        public class ImportState
        {
            public BillBatch batch;
            public int i;

            public bool MatchesRowBillCode(ApplicationErrorInfo error)
            {
                if (error == null || batch == null || batch.chooseDt == null || i < 0 || i >= batch.chooseDt.Rows.Count) return false;
                DataRow row = batch.chooseDt.Rows[i];
                if (batch.chooseDt.Columns.Count <= 7 || row[7] == DBNull.Value) return false;
                string code = row[7].ToString().Replace("\t", "").Replace(" ", "").Trim();
                return string.Equals((error.BillCode ?? "").Replace(" ", ""), code, StringComparison.OrdinalIgnoreCase);
            }
        }

        internal static string GetDangDangRuleValue() { return DRARELOR.WayBill.Utilities.BillHelper.GetDangDangBillRule(); }

        /// <summary>Bills already entered in the local bill database.</summary>
        internal static int GetStoredCount() { return DRARELOR.WayBill.Utilities.BillHelper.GetBillCount(); }

        private void OnCustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            BillGridView_CustomDrawRowIndicator(sender, e);
        }
    }
}
