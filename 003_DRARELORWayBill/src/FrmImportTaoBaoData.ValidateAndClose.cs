/*
 * Lets staff paste waybill numbers into the memo billsMemo and import them. The import command
 * splits the text, filters each code through ValidateBillCodes, writes the accepted codes back
 * into the memo and shows the rejected ones in an error window. The grid shows the order type
 * column as text, and closing the form asks for confirmation first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DotNet.WinForm;
using DotNet.Utilities;
using DevExpress.XtraBars;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 分拣录单
    /// </summary>
    public partial class FrmImportTaoBaoData : BaseForm
    {
        /// <summary>
        /// Checks run in a fixed order and the first failure records one reason and skips the code,
        /// so each rejected code is listed exactly once. A ten-character code goes only through the
        /// electronic waybill check, never through IsBillCode.
        /// </summary>
        private List<string> ValidateBillCodes(List<string> list)
        {
            List<ApplicationErrorInfo> errorList = new List<ApplicationErrorInfo>();
            List<string> result = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                string billCode = list[i];
                if (BillHelper.IsBagBill(billCode))
                {
                    //大包号
                    errorList.Add(new ApplicationErrorInfo() { BillCode = billCode, ErrorInfo = string.Format("{0}包号不用录单", billCode) });
                    continue;
                }
                else if (billCode.Length == 10)
                {
                    //电子面单
                    if (!BillHelper.IsElecBill(billCode))
                    {
                        errorList.Add(new ApplicationErrorInfo() { BillCode = billCode, ErrorInfo = string.Format("{0}不符合电子面单要求", billCode) });
                        continue;
                    }
                }
                else if (!CommonValidate.IsBillCode(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo() { BillCode = billCode, ErrorInfo = string.Format("{0}运单号不符合要求", billCode) });
                    continue;
                }

                // Passed by ref to IsSignBill but not read afterwards.
                string myMailNo = null;
                // The signed check runs first, then the local check, and the server is queried
                // only when the code is absent locally.
                if (SignBill.IsSignBill(billCode, ref myMailNo))
                {
                    errorList.Add(new ApplicationErrorInfo() { BillCode = billCode, ErrorInfo = string.Format("{0}运单已被签收，无法录单", billCode) });
                    continue;
                }
                else if (CommonValidate.ExistLocalBill(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo() { BillCode = billCode, ErrorInfo = string.Format("{0}本地存在此运单，请勿重复录单", billCode) });
                    continue;
                }
                else if (CommonValidate.ExistServerBill(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo() { BillCode = billCode, ErrorInfo = string.Format("{0}服务器已经存在此运单号码", billCode) });
                    continue;
                }

                result.Add(billCode);

            }
            if (errorList.Any())
            {
                // Shown modeless with this form as owner, so the accepted list returns while the
                // error window stays open.
                FrmImportError frmImportError = new FrmImportError() { ErrorList = errorList };
                frmImportError.Show(this);
            }
            return result;
        }

        private void OnImportItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ValidateInput(this))
            {
                return;
            }
            var billCodeList = System.Linq.Enumerable.ToList(SplitMobileNumbers(billsMemo.Text, false, true));
            billCodeList = ValidateBillCodes(billCodeList);
            // When every code is rejected, the memo keeps the text that was pasted.
            if (System.Linq.Enumerable.Any(billCodeList))
            {
                billsMemo.Text = string.Join("\r\n", billCodeList);
            }
            // Moves the caret to the end and scrolls so the last code is visible.
            billsMemo.SelectionStart = billsMemo.Text.Length;
            billsMemo.ScrollToCaret();
            // Called with null event arguments after the memo is rebuilt.
            MemoKeyDown(this, null);
        }

        private void ConfirmClose(object sender, FormClosingEventArgs e)
        {
            // Cancel keeps the form open; OK sets DialogResult to OK so callers can tell the form
            // was closed by confirmation.
            if (ShowMessageBox("确定关闭当前窗体吗？", AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        #region//*设置邮件类型
        private void ShowOrderTypeText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the ORDER_TYPE column is changed: "2" shows as 优鲜送 and any other value shows as
            // 普通.
            if (e.Column.FieldName == DRARELOR_BILLEntity.FieldORDER_TYPE)
            {
                var value = e.Value.ToString();
                e.DisplayText = value == "2" ? "优鲜送" : "普通";
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
