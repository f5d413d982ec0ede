using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    // The rest of what the Taobao import form's files name.
    public partial class FrmImportTaoBaoData
    {
        /// <summary>Called on the form's thread after a worker mapped a bill.</summary>
        private delegate void RefreshCallback(object state);

        /// <summary>The batch handed to the grid refresh (the refresh reads the form's bill list).</summary>
        internal static object GetTaobaoBillRow(object batch) { return batch; }

        /// <summary>The worker thread of a batch.</summary>
        internal static object GetValueFromProvider(object batch) { return ((BillCodeBatch)batch).Worker; }

        internal static bool IsStringEmpty(object text) { return string.IsNullOrEmpty(text as string); }
        internal static void ClearGridSelection(object view) { ((DevExpress.XtraGrid.Views.Grid.GridView)view).ClearSelection(); }
        internal static object FilterGoodsPaymentByArea(DataTable table, string area) { return GridLookUpEditHelper.FilterGoodsPaymentArea(table, area); }
        internal static void PlaySuccessTone() { BillHelper.PlaySuccessSound(); }

        /// <summary>Receiver phone of the Taobao record (the buyer's phone column).</summary>
        internal static string GetTaobaoSendPhone(object taobaoBill) { return ((TAB_TAOBAO_BILLEntity)taobaoBill).PHONE; }
        /// <summary>Receiver address of the Taobao record.</summary>
        internal static string GetTaobaoSendAddress(object taobaoBill) { return ((TAB_TAOBAO_BILLEntity)taobaoBill).ADDRESS; }

        internal static void SetBillMessage(object bill, object message) { ((DRARELOR_BILLEntityExtend)bill).DrarelorBillMessage = (DRARELOR_BILL_MESSAGEEntity)message; }

        /// <summary>The import needs pasted bill numbers; an empty memo shows a hint and stops.</summary>
        private static bool ValidateInput(FrmImportTaoBaoData form)
        {
            if (string.IsNullOrEmpty(form.billsMemo.Text.Trim()))
            {
                MessageBox.Show("请输入运单号码。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                form.billsMemo.Focus();
                return false;
            }
            return true;
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }
    }
}
