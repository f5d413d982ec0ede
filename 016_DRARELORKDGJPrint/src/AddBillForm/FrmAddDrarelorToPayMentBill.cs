/*
 * A DevExpress/WinForms form for entering payment records, saving each through the bill manager
 * and clearing inputs between entries. Saving builds an entity from the inputs and either adds it
 * when SelectedId is empty or updates the record with that id. An empty result from either path is
 * reported as failure. After a successful add with continuous input on, ClearText resets the
 * inputs, and the same-person checkbox decides which of them survive. Closing asks for
 * confirmation only when one of a fixed set of inputs holds text, and wipes those inputs if the
 * user confirms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using grproLib;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 付款信息
    /// </summary>
    public partial class FrmAddDrarelorToPayMentBill : BaseForm
    {
        private readonly GridppReport m_gridppReport;
        /// <summary>
        /// Shared by the add and update paths of the save handler; it is the only persistence call
        /// made in this form.
        /// </summary>
        private readonly DrarelorPrintBillManager m_drarelorPrintBillManager = new DrarelorPrintBillManager(); // 运单管理实例
        private List<DrarelorPrintBillEntity> m_drarelorPrintBillList;

        private IGRField m_reportField1;
        private IGRField m_reportField2;
        private IGRField m_reportField3;
        private IGRField m_reportField4;
        private IGRField m_reportField5;
        private IGRField m_reportField6;
        private IGRField m_reportField7;
        private IGRField m_reportField8;
        private IGRField m_reportField9;
        private IGRField m_reportField10;
        private IGRField m_reportField11;
        private IGRField m_reportField12;
        private IGRField m_reportField13;
        private IGRField m_reportField14;
        private IGRField m_reportField15;
        private IGRField m_reportField16;
        private IGRField m_reportField17;
        private IGRField m_reportField18;
        private IGRField m_reportField19;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private DevExpress.XtraEditors.TextEdit txtSamePersonMark;
        private DevExpress.XtraEditors.TextEdit txtPaySn;
        private DevExpress.XtraEditors.TextEdit txtTollAmount;
        private DevExpress.XtraEditors.TextEdit txtPayRemark;
        private System.Windows.Forms.TextBox txtExtraInfo;
        private System.Windows.Forms.CheckBox chkContinueInput;
        private DevExpress.XtraEditors.TextEdit txtSiteName;
        private System.Windows.Forms.TextBox txtSamePersonAmount;
        private DevExpress.XtraEditors.TextEdit txtCourierJobNum;
        private DevExpress.XtraEditors.TextEdit txtCourierJobName;
        private DevExpress.XtraEditors.TextEdit txtCustJobName;
        private DevExpress.XtraEditors.TextEdit txtVendorCode;
        private DevExpress.XtraEditors.GridLookUpEdit gleWeightMark;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWeightMark;
        private DevExpress.XtraGrid.Columns.GridColumn colWeightMarkValue;
        private DevExpress.XtraGrid.Columns.GridColumn colWeightMarkCaption;
        private DevExpress.XtraEditors.GridLookUpEdit glePayType;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayType;
        private DevExpress.XtraGrid.Columns.GridColumn colPayTypeValue;
        private DevExpress.XtraGrid.Columns.GridColumn colPayTypeCaption;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.CheckEdit chkShelvesPay;
        private System.Windows.Forms.CheckBox chkSamePerson;
        private DevExpress.XtraEditors.TextEdit txtExtra1;
        private DevExpress.XtraEditors.TextEdit txtExtra2;
        private DevExpress.XtraEditors.DateEdit datePayDate;
        private DevExpress.XtraEditors.TextEdit txtExtra3;
        private DevExpress.XtraEditors.TextEdit txtExtra4;
        private System.Windows.Forms.CheckBox chkExtra;
        private DevExpress.XtraEditors.TextEdit txtAmountText;

        #region 保存

        /// <summary>
        /// 保存付款信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null entity ends the save silently, so any message about invalid input has to come
            // from the builder itself.
            DrarelorPrintBillEntity DrarelorPrintBill = GetPrintBillEntity();
            if (DrarelorPrintBill == null)
            {
                return;
            }

            var result = string.Empty;
            // An empty SelectedId means the form is adding a new record; any other value is the id
            // of the record being edited.
            if (string.IsNullOrEmpty(SelectedId))
            {
                // Add's string return is used directly, so an empty string from it is the failure
                // signal checked below.
                result = m_drarelorPrintBillManager.Add(DrarelorPrintBill, true, false);
            }
            else
            {
                // Convert.ToInt32 throws a FormatException here if SelectedId is not a whole
                // number, before any update is attempted.
                DrarelorPrintBill.Id = Convert.ToInt32(SelectedId);
                // For example, an update that affects one row gives "1" and counts as success,
                // while zero becomes "0" and is blanked just below.
                result = m_drarelorPrintBillManager.Update(DrarelorPrintBill).ToString();
                if (result == "0")
                {
                    result = string.Empty;
                }
            }

            // Only an empty result counts as failure. On the update path, an update count of zero
            // is turned into an empty result.
            if (string.IsNullOrEmpty(result))
            {
                MessageBox.Show("保存失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("保存成功", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Inputs are cleared only after an add, so after editing an existing record the saved
            // values stay on screen.
            if (string.IsNullOrEmpty(SelectedId) && chkContinueInput.Checked)
            {
                ClearText();
            }

            // In same-person mode focus returns to the vendor code with its text selected, so the
            // next entry overwrites it; otherwise entry restarts at the amount.
            if (chkSamePerson.Checked)
            {
                txtVendorCode.Focus();
                txtVendorCode.SelectAll();
            }
            else
            {
                txtTollAmount.Focus();
            }
        }

        #endregion

        #region 关闭窗体

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void FrmAddDrarelorPackageCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only these twelve inputs count as entered data; text in txtExtra1 to txtExtra4,
            // txtSamePersonMark, txtAmountText or the date alone lets the form close without a
            // prompt.
            bool hasInput = !string.IsNullOrEmpty(txtTollAmount.Text)
                || !string.IsNullOrEmpty(glePayType.Text)
                || !string.IsNullOrEmpty(txtExtraInfo.Text)
                || !string.IsNullOrEmpty(txtPaySn.Text)
                || !string.IsNullOrEmpty(txtSiteName.Text)
                || !string.IsNullOrEmpty(txtPayRemark.Text)
                || !string.IsNullOrEmpty(txtVendorCode.Text)
                || !string.IsNullOrEmpty(txtCustJobName.Text)
                || !string.IsNullOrEmpty(txtSamePersonAmount.Text)
                || !string.IsNullOrEmpty(gleWeightMark.Text)
                || !string.IsNullOrEmpty(txtCourierJobNum.Text)
                || !string.IsNullOrEmpty(txtCourierJobName.Text);

            if (hasInput)
            {
                // Choosing Cancel sets e.Cancel, which keeps the form open.
                if (MessageBox.Show("确定关闭录单吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Abort;
                    e.Cancel = true;
                }
                else
                {
                    // Clears the same twelve inputs that were checked above, so the inputs are
                    // blank if the form instance is shown again.
                    txtTollAmount.Text = "";
                    txtExtraInfo.Text = "";
                    txtPaySn.Text = "";
                    txtSiteName.Text = "";
                    txtPayRemark.Text = "";
                    glePayType.Text = "";
                    txtVendorCode.Text = "";
                    txtSamePersonAmount.Text = "";
                    txtCourierJobNum.Text = "";
                    txtCourierJobName.Text = "";
                    txtCustJobName.Text = "";
                    gleWeightMark.Text = "";
                }
            }
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region 清空控件内容
        /// <summary>
        /// 清空页面数据
        /// </summary>
        public void ClearText()
        {
            // Same-person mode keeps the shared payment data (amount, pay type, serial number,
            // site, remark) and clears only the per-person inputs, so several people can be
            // entered against one payment.
            if (chkSamePerson.Checked == true)
            {
                txtVendorCode.Text = string.Empty;
                txtCourierJobName.Text = string.Empty;
                txtCourierJobNum.Text = string.Empty;
                txtCustJobName.Text = string.Empty;
                txtSamePersonAmount.Text = string.Empty;
                gleWeightMark.Text = string.Empty;
                txtSamePersonMark.Text = "";
            }
            else
            {
                // Only direct children of pnlContent are visited; editors inside nested containers
                // are not reached, and checkboxes keep their state.
                foreach (Control c in this.pnlContent.Controls)
                {
                    // The DevExpress lookup and date editors derive from TextEdit, so they are
                    // also cleared here when they sit directly on the panel.
                    if (c is TextEdit)
                        (c as TextEdit).Text = string.Empty;
                    if (c is TextBox)
                        (c as TextBox).Text = string.Empty;
                }
                // The two lookups are cleared explicitly, so they end up empty even if they are
                // not direct children of pnlContent.
                glePayType.Text = string.Empty;
                gleWeightMark.Text = string.Empty;
            }
        }
        #endregion
    }
}
