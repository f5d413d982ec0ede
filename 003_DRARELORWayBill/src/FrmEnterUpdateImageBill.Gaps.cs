using System;
using System.Data;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    // The members the update-image form's files call and no file held, written from their callers.
    public partial class FrmEnterUpdateImageBill
    {
        /// <summary>When true, a typed area that is not in the list is not accepted as a new value.</summary>
        public bool DisableAddNew { get; set; }

        /// <summary>Row, check-box and result helpers of the submit and check-state code.</summary>
        private sealed class CheckBoxHelper
        {
            public static readonly CheckBoxHelper Instance = new CheckBoxHelper();
            public static object GetDataRowValue(DataRow row, string columnName) { return row[columnName]; }
            public static int ConvertToInt(object value) { return Convert.ToInt32(value); }
            public static bool IsStringEqual(string a, string b) { return a == b; }
            public static bool IsStringNotEqual(string a, string b) { return a != b; }
            public static string GetControlName(Control control) { return control.Name; }
            /// <summary>On the first entry of a day, start the day's row of the enter-bill log.</summary>
            public static void ValidateFirstEnterToday() { CommonValidate.CheckFirtEnterForToday(); }
            public string GetExtendBillCode(DRARELOR_BILLEntityExtend m) { return m.BILL_CODE; }
            public string GetExtendBillText(DRARELOR_BILLEntityExtend m) { return m.BILL_CODE; }
            public string GetExtendSiteText(DRARELOR_BILLEntityExtend m) { return m.BILL_CODE; }
            public string GetExtendOrderText(DRARELOR_BILLEntityExtend m) { return m.BILL_CODE; }
            public string GetErrorInfoMessage(ApplicationErrorInfo m) { return m.Message; }
            public string GetErrorInfoCode(ApplicationErrorInfo m) { return m.BILL_CODE; }
            public string GetErrorInfoDetail(ApplicationErrorInfo m) { return m.BILL_CODE; }
        }

        /// <summary>A signed-for bill code, found in the upload list by MatchesCode.</summary>
        private sealed class BillEntry
        {
            public string code;
            public bool MatchesCode(string value) { return value == code; }
        }

        /// <summary>Bills entered today.</summary>
        private static int GetRecordCount() { return CommonValidate.GetTodayEnterCount(); }

        /// <summary>Marks the uploaded bills in the local bill table before they are removed.</summary>
        private void MarkBillsUploaded(string[] billCodes) { CommonValidate.UpdateLocalBillState(billCodes, "上传成功"); }

        // Handler names the code calls for the handlers it has: F2 and the register action submit the entered bills.
        private void OnF2Click(object sender, EventArgs e) { BtnSubmit_Click(sender, e); }
        private void BtnRegister_Click(object sender, EventArgs e) { BtnSubmit_Click(sender, e); }

        /// <summary>Marks the checked bill's picture row in the local picture database (the grid row is marked alike).</summary>
        private int updateTable(DRARELOR_BILLEntityExtend bill)
        {
            return LocalDb.ExecuteNonQuery("UPDATE DRARELOR_BILL_PICTUREDATA SET DATA_STATE = '核对完毕' WHERE BILL_CODE = " + LocalDb.GetParameter("BILL_CODE"),
                new System.Data.IDbDataParameter[] { LocalDb.MakeParameter("BILL_CODE", bill.BILL_CODE) });
        }

        private static void StartApplication() { Bootstrap.EmbeddedAssemblyLoader.EnsureInstalled(); }

        /// <summary>The open instance (null once closed).</summary>
        private static new FrmEnterUpdateImageBill ActiveForm;
    }
}
