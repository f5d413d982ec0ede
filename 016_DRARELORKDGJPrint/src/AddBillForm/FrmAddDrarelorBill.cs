/*
 * Collects sender, receiver, area, date, weight and package details for one waybill, and saves
 * them through DrarelorPrintBillManager as a new record or an update of the record named by
 * SelectedId. GetBillEntity turns the control values into an entity, and BtnSave_Click sends it to
 * Add or Update. After a save, ClearText empties the form for the next entry. The Keep Sender
 * check box is read by both to decide whether the sender block survives. Closing the form asks for
 * confirmation when any sender or receiver field still holds text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddDrarelorBill : BaseForm
    {
        private readonly grproLib.GridppReport Report;
        /// <summary>
        /// Manager used to load an existing bill by SelectedId, to add new bills and to update
        /// edited ones.
        /// </summary>
        private readonly DrarelorPrintBillManager billMger;
        private List<DrarelorPrintBillEntity> billList;

        private grproLib.IGRField weightField;
        private grproLib.IGRField sendManField;
        private grproLib.IGRField nameField;
        private grproLib.IGRField sendProNameField;
        private grproLib.IGRField sendAddField;
        private grproLib.IGRField sendCityField;
        private grproLib.IGRField numField;
        private grproLib.IGRField billNoField;
        private grproLib.IGRField realWeightField;
        private grproLib.IGRField sendCompanyField;
        private grproLib.IGRField sendPhoneField;
        private grproLib.IGRField sendProvinceField;
        private grproLib.IGRField sendCountyField;
        private grproLib.IGRField printDateField;
        private grproLib.IGRField netCodeField;
        private grproLib.IGRField packageDescriptionField;
        private grproLib.IGRField customerDescipField;
        private grproLib.IGRField codeField;
        private grproLib.IGRField receiveManField;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAffix;
        private System.Windows.Forms.Button btnClose;
        private DevExpress.XtraEditors.TextEdit txtSendPostcode;
        private DevExpress.XtraEditors.TextEdit txtSendMan;
        private DevExpress.XtraEditors.TextEdit txtSendPhone;
        private System.Windows.Forms.TextBox txtSendAddress;
        /// <summary>
        /// When checked, a successful save of a new bill clears the form so that another bill can
        /// be entered straight away.
        /// </summary>
        private System.Windows.Forms.CheckBox chkContinue;
        private DevExpress.XtraEditors.TextEdit txtSendCompany;
        private System.Windows.Forms.TextBox txtReceiveAddress;
        private DevExpress.XtraEditors.TextEdit txtReceivePhone;
        private DevExpress.XtraEditors.TextEdit txtReceivePostcode;
        private DevExpress.XtraEditors.TextEdit txtReceiveCompany;
        private DevExpress.XtraEditors.TextEdit txtReceiveMan;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpReceiveArea;
        private DevExpress.XtraGrid.Views.Grid.GridView receiveAreaView;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveAreaName;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveAreaCode;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpSendArea;
        private DevExpress.XtraGrid.Views.Grid.GridView sendAreaView;
        private DevExpress.XtraGrid.Columns.GridColumn colSendAreaName;
        private DevExpress.XtraGrid.Columns.GridColumn colSendAreaCode;
        private DevExpress.Utils.ToolTipController toolTipController;
        /// <summary>
        /// When checked, the send date is taken from the current clock when saving, not from
        /// dtSendDate.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkToday;
        /// <summary>
        /// When checked, clearing and refocusing after a save keep the sender fields and move the
        /// cursor to the receiver name.
        /// </summary>
        private System.Windows.Forms.CheckBox chkKeepSender;
        private DevExpress.XtraEditors.TextEdit txtOrderId;
        private DevExpress.XtraEditors.DateEdit dtSendDate;
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraEditors.TextEdit txtGoodsName;
        private System.Windows.Forms.CheckBox chkBack;
        private System.Windows.Forms.Button btnBackBill;
        private DevExpress.XtraEditors.MemoEdit memoPackageDescription;
        private DevExpress.XtraEditors.MemoEdit memoRemark;

        #region --事件(校验)--
        /// <summary>
        /// 窗体关闭事件，有未保存的内容时提示确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddMngForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the sender and receiver text and area fields count as input here. Weight, goods
            // name, order id, remarks and dates don't trigger the prompt.
            bool hasInput = !string.IsNullOrEmpty(txtSendMan.Text)
                || !string.IsNullOrEmpty(gridLookUpSendArea.Text)
                || !string.IsNullOrEmpty(txtSendAddress.Text)
                || !string.IsNullOrEmpty(txtSendPostcode.Text)
                || !string.IsNullOrEmpty(txtSendCompany.Text)
                || !string.IsNullOrEmpty(txtSendPhone.Text)
                || !string.IsNullOrEmpty(txtReceiveMan.Text)
                || !string.IsNullOrEmpty(txtReceiveCompany.Text)
                || !string.IsNullOrEmpty(txtReceiveAddress.Text)
                || !string.IsNullOrEmpty(gridLookUpReceiveArea.Text)
                || !string.IsNullOrEmpty(txtReceivePhone.Text)
                || !string.IsNullOrEmpty(txtReceivePostcode.Text);
            if (hasInput)
            {
                // Any answer other than Cancel counts as confirmation. The twelve checked fields
                // are then emptied and the close goes ahead.
                if (MessageBox.Show("确定关闭录单吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.Cancel)
                {
                    txtSendMan.Text = "";
                    txtSendAddress.Text = "";
                    txtSendPostcode.Text = "";
                    txtSendCompany.Text = "";
                    txtSendPhone.Text = "";
                    gridLookUpSendArea.Text = "";
                    txtReceiveMan.Text = "";
                    txtReceiveAddress.Text = "";
                    txtReceivePhone.Text = "";
                    txtReceivePostcode.Text = "";
                    txtReceiveCompany.Text = "";
                    gridLookUpReceiveArea.Text = "";
                }
                else
                {
                    // Setting e.Cancel keeps the form open with its input intact.
                    this.DialogResult = DialogResult.Abort;
                    e.Cancel = true;
                }
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// 清空录入内容
        /// </summary>
        public void ClearText()
        {
            // Keep Sender mode clears only the receiver block and the package description, then
            // returns early, so the sender fields and area stay filled for the next bill.
            if (chkKeepSender.Checked)
            {
                txtReceiveMan.Text = string.Empty;
                txtReceivePostcode.Text = string.Empty;
                txtReceivePhone.Text = string.Empty;
                txtReceiveCompany.Text = string.Empty;
                txtReceiveAddress.Text = string.Empty;
                gridLookUpReceiveArea.Text = string.Empty;
                memoPackageDescription.Text = string.Empty;
                return;
            }
            // Only direct children of pnlMain are visited. DevExpress editors derived from
            // TextEdit (memo, date and lookup editors included) are emptied here along with plain
            // TextBoxes.
            foreach (Control item in pnlMain.Controls)
            {
                if (item is DevExpress.XtraEditors.TextEdit)
                {
                    ((DevExpress.XtraEditors.TextEdit)item).Text = string.Empty;
                }
                if (item is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)item).Text = string.Empty;
                }
            }
            // The area lookups are also cleared by name, so they end empty whether or not the
            // panel loop reached them.
            gridLookUpSendArea.Text = string.Empty;
            gridLookUpReceiveArea.Text = string.Empty;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            DrarelorPrintBillEntity entity = GetBillEntity();
            if (entity == null)
            {
                return;
            }
            string result;
            // An empty SelectedId means a new bill is being entered. Otherwise the form edits the
            // stored record with that id.
            if (string.IsNullOrEmpty(SelectedId))
            {
                result = billMger.Add(entity, true, false);
            }
            else
            {
                // SelectedId must be numeric text, because Convert.ToInt32 throws a
                // FormatException otherwise.
                entity.Id = Convert.ToInt32(SelectedId);
                int count = billMger.Update(entity);
                // The affected-row count becomes a string, so one empty-result test below covers
                // both paths. For example, 1 row gives "1", and 0 rows gives "" and the failure
                // message.
                result = count > 0 ? count.ToString() : string.Empty;
            }
            if (string.IsNullOrEmpty(result))
            {
                MessageBox.Show("保存失败", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("保存成功", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The form is cleared only after adding a new bill. An edited bill stays on screen
            // after saving.
            if (string.IsNullOrEmpty(SelectedId) && chkContinue.Checked)
            {
                ClearText();
            }
            // The cursor goes to the first field that still needs typing: the receiver name when
            // the sender is kept, otherwise the sender name.
            if (chkKeepSender.Checked)
            {
                txtReceiveMan.Focus();
                txtReceiveMan.SelectAll();
            }
            else
            {
                txtSendMan.Focus();
            }
        }

        /// <summary>
        /// Builds the entity to save from the current control values. In edit mode it starts from
        /// the stored record, so fields the form doesn't set, or leaves unchanged, keep their saved
        /// values.
        /// </summary>
        private DrarelorPrintBillEntity GetBillEntity()
        {
            DrarelorPrintBillEntity entity = null;
            if (!string.IsNullOrEmpty(SelectedId))
            {
                entity = (DrarelorPrintBillEntity)billMger.GetObject(SelectedId);
            }
            // A new entity is created when there is no SelectedId, or when the manager returns
            // null for it.
            if (entity == null)
            {
                entity = new DrarelorPrintBillEntity();
            }
            entity.SendMan = txtSendMan.Text.Trim();
            entity.SendPhone = txtSendPhone.Text.Trim();
            entity.SendAddress = txtSendAddress.Text.Trim();
            entity.SendCompany = txtSendCompany.Text.Trim();
            entity.SendPostcode = txtSendPostcode.Text.Trim();
            // SendDate is reset here and then always set again by the chkToday branch below.
            entity.SendDate = "";
            entity.ReceiveMan = txtReceiveMan.Text.Trim();
            entity.ReceivePhone = txtReceivePhone.Text.Trim();
            entity.ReceiveAddress = txtReceiveAddress.Text.Trim();
            entity.ReceiveCompany = txtReceiveCompany.Text.Trim();
            entity.ReceivePostcode = txtReceivePostcode.Text.Trim();
            // The trimmed text is only used to test for blank input. Non-blank input is stored
            // untrimmed, so "   " becomes "" but " 5 " is saved as " 5 ". GoodsName below follows
            // the same rule.
            entity.Weight = string.IsNullOrEmpty(txtWeight.Text.Trim()) ? "" : txtWeight.Text;
            entity.Remark = memoRemark.Text.Trim();
            entity.GoodsName = string.IsNullOrEmpty(txtGoodsName.Text.Trim()) ? "" : txtGoodsName.Text;
            entity.BigPen = "";
            entity.OrderNumber = txtOrderId.Text;
            if (chkToday.Checked)
            {
                // The date is formatted with the shared BaseSystemInfo.DateFormat.
                entity.SendDate = DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateFormat);
            }
            else
            {
                // The date editor's display text is stored as it is, so its format follows the
                // editor's settings.
                entity.SendDate = dtSendDate.Text;
            }
            // Area text is split on '-' as province-city-county, for example "A-B-C" gives A, B
            // and C. Missing parts leave those fields unchanged, and any extra parts are ignored.
            // A blank area leaves the entity's existing province, city and county unchanged.
            if (!string.IsNullOrEmpty(gridLookUpSendArea.Text.Trim()))
            {
                string[] sendArea = gridLookUpSendArea.Text.Split(new char[] { '-' });
                entity.SendProvince = sendArea[0];
                if (sendArea.Length > 1) entity.SendCity = sendArea[1];
                if (sendArea.Length > 2) entity.SendCounty = sendArea[2];
            }
            // The receiver area follows the same province-city-county split and the same
            // blank-area rule as the sender area.
            if (!string.IsNullOrEmpty(gridLookUpReceiveArea.Text.Trim()))
            {
                string[] receiveArea = gridLookUpReceiveArea.Text.Split(new char[] { '-' });
                entity.ReceiveProvince = receiveArea[0];
                if (receiveArea.Length > 1) entity.ReceiveCity = receiveArea[1];
                if (receiveArea.Length > 2) entity.ReceiveCounty = receiveArea[2];
            }
            // The package description memo is stored in GOODS_NAMES, separate from GoodsName,
            // which comes from txtGoodsName.
            entity.GOODS_NAMES = memoPackageDescription.Text.Trim();
            return entity;
        }
    }
}
