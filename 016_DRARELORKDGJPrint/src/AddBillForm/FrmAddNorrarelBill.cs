/*
 * A data-entry form for one shipping bill's sender and receiver details, which can either be saved
 * through DrarelorPrintBillManager or previewed with a Grid++ report template. Saving and
 * previewing both call MergeBillEntity to build an entity from the current control values. A save
 * adds a new bill when SelectedId is empty and updates an existing bill otherwise. After a new
 * bill is saved, ClearText resets the inputs; the keep-sender checkbox decides whether the sender
 * block survives. Closing the form while sender or receiver text is present asks for confirmation
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary> 
    /// 单据数据录入。
    /// </summary>
    public partial class FrmAddNorrarelBill : BaseForm
    {   
        /// <summary>
        /// 声明一个格式报表对象
        /// </summary>
        private readonly grproLib.GridppReport report;

        /// <summary>
        /// 打印单据数据处理业务类
        /// </summary>
        private readonly DrarelorPrintBillManager yTotoBillMgr;

        /// <summary>
        /// 记录保存打印数据
        /// </summary>
        private List<DrarelorPrintBillEntity> yTotobillEntites;

        /// <summary>
        /// Handles to the report template's fields, one for each printed bill value, from the
        /// sender details through to BigPen.
        /// </summary>
        private grproLib.IGRField fieldSendMan;
        private grproLib.IGRField fieldSendPhone;
        private grproLib.IGRField fieldSendAddress;
        private grproLib.IGRField fieldSendCompany;
        private grproLib.IGRField fieldSendPostcode;
        private grproLib.IGRField fieldSendDate;
        private grproLib.IGRField fieldReceiveMan;
        private grproLib.IGRField fieldReceivePhone;
        private grproLib.IGRField fieldReceiveAddress;
        private grproLib.IGRField fieldReceiveCompany;
        private grproLib.IGRField fieldReceivePostcode;
        private grproLib.IGRField fieldWeight;
        private grproLib.IGRField fieldGoodsName;
        private grproLib.IGRField fieldTotalNumber;
        private grproLib.IGRField fieldRemark;
        private grproLib.IGRField fieldSendArea;
        private grproLib.IGRField fieldReceiveArea;
        private grproLib.IGRField fieldBigPen;

        private IContainer components;
        private Panel panelInput;
        private Button btnSave;
        private Button btnPrintPreview;
        private Button btnClose;
        private TextEdit txtBigPen;
        private TextEdit txtSendMan;
        private TextEdit txtSendPhone;
        private TextBox txtSendAddress;
        private CheckBox chkClearAfterSave;
        private TextEdit txtSendCompany;
        private TextBox txtReceiveAddress;
        private TextEdit txtReceivePhone;
        private TextEdit txtReceivePostcode;
        private TextEdit txtReceiveMan;
        private GridLookUpEdit cboReceiveArea;
        private GridView gvReceiveArea;
        private GridColumn colReceiveAreaCode;
        private GridColumn colReceiveAreaName;
        private GridLookUpEdit cboSendArea;
        private GridView gvSendArea;
        private GridColumn colSendAreaCode;
        private GridColumn colSendAreaName;
        private ToolTipController toolTipController;
        private CheckEdit chkTodaySend;
        private CheckBox chkKeepSender;
        private TextEdit txtGoodsName;
        private TextEdit txtRemark;
        private DateEdit dtSendDate;
        private TextEdit txtWeight;
        private TextEdit txtTotalNumber;
        private CheckBox chkOther;
        private TextEdit txtSendPostcode;
        private TextEdit txtReceiveCompany;

        #region FrmAddBill_FormClosing 窗体关闭事件
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender">传入的对象</param>
        /// <param name="e">关闭窗体的事件参数</param>
        private void FrmAddNorrarelBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the sender and receiver fields count as unsaved input. A form that holds only
            // weight, goods name, remark or BigPen closes without a prompt.
            if (!string.IsNullOrEmpty(txtSendMan.Text)
                || !string.IsNullOrEmpty(cboSendArea.Text)
                || !string.IsNullOrEmpty(txtSendAddress.Text)
                || !string.IsNullOrEmpty(txtSendPostcode.Text)
                || !string.IsNullOrEmpty(txtSendCompany.Text)
                || !string.IsNullOrEmpty(txtSendPhone.Text)
                || !string.IsNullOrEmpty(txtReceiveMan.Text)
                || !string.IsNullOrEmpty(txtReceiveCompany.Text)
                || !string.IsNullOrEmpty(txtReceiveAddress.Text)
                || !string.IsNullOrEmpty(cboReceiveArea.Text)
                || !string.IsNullOrEmpty(txtReceivePhone.Text)
                || !string.IsNullOrEmpty(txtReceivePostcode.Text))
            {
                if (MessageBox.Show("确定关闭录单吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    // Setting e.Cancel keeps the form open with all input intact.
                    this.DialogResult = DialogResult.Abort;
                    e.Cancel = true;
                }
                else
                {
                    // On confirmation only the sender and receiver fields are blanked. Weight,
                    // goods name, remark and BigPen keep their values.
                    txtSendMan.Text = "";
                    txtSendAddress.Text = "";
                    txtSendPostcode.Text = "";
                    txtSendCompany.Text = "";
                    txtSendPhone.Text = "";
                    cboSendArea.Text = "";
                    txtReceiveMan.Text = "";
                    txtReceiveAddress.Text = "";
                    txtReceivePhone.Text = "";
                    txtReceivePostcode.Text = "";
                    txtReceiveCompany.Text = "";
                    cboReceiveArea.Text = "";
                }
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region ClearText 清空文本框
        /// <summary>
        /// 清空文本框
        /// </summary>
        public void ClearText()
        {
            // With keep-sender on, only the receiver fields and BigPen are reset. The sender
            // details, goods name, weight, total number and remark carry over to the next bill.
            if (chkKeepSender.Checked)
            {
                //保留寄件人信息，只清空收件人信息
                txtReceiveMan.Text = string.Empty;
                txtReceivePostcode.Text = string.Empty;
                txtReceivePhone.Text = string.Empty;
                txtReceiveCompany.Text = string.Empty;
                txtReceiveAddress.Text = string.Empty;
                cboReceiveArea.Text = string.Empty;
                txtBigPen.Text = string.Empty;
            }
            else
            {
                //依次访问面板中的控件
                foreach (Control control in panelInput.Controls)
                {
                    // The loop only visits direct children of panelInput, so an editor nested
                    // inside another container is not reached. Each control is tested for both
                    // TextEdit and TextBox.
                    if (control is TextEdit)
                    {
                        (control as TextEdit).Text = string.Empty;
                    }
                    if (control is TextBox)
                    {
                        (control as TextBox).Text = string.Empty;
                    }
                }
                // The area lookups are blanked explicitly after the loop, so they are cleared
                // wherever they sit in the control tree.
                cboSendArea.Text = string.Empty;
                cboReceiveArea.Text = string.Empty;
            }
        }
        #endregion

        #region 保存数据UI
        /// <summary>
        /// 保存数据UI
        /// </summary>
        /// <param name="sender">传入的对象</param>
        /// <param name="e">点击保存按钮的事件参数</param> 
        private void btnSave_Click(object sender,
            EventArgs e)
        {
            // No field is validated before saving, so a bill with every field empty can still be
            // stored.
            DrarelorPrintBillEntity entity = MergeBillEntity();
            if (entity == null)
            {
                return;
            }
            string rowCount = string.Empty;
            if (string.IsNullOrEmpty(SelectedId))
            {
                // Add reports its outcome as a string, and an empty string means nothing was
                // saved.
                rowCount = yTotoBillMgr.Add(entity, true, false);
            }
            else
            {
                // SelectedId must hold an integer id here. Convert.ToInt32 throws on text such as
                // "abc" instead of falling back to an add.
                entity.Id = Convert.ToInt32(SelectedId);
                int val = yTotoBillMgr.Update(entity);
                // The update row count is mapped onto the same empty-means-failure convention that
                // Add uses. For example, 1 becomes "1" and 0 becomes "", which lets one check
                // below handle both paths.
                rowCount = val > 0 ? val.ToString() : string.Empty;
            }
            if (string.IsNullOrEmpty(rowCount))
            {
                MessageBox.Show("保存失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("保存成功", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            //新增保存成功后，按需将文本框置空
            if (string.IsNullOrEmpty(SelectedId) && chkClearAfterSave.Checked)
            {
                ClearText();
            }
            // Focus moves to the first field the user still has to fill: the receiver name when
            // the sender is kept, the sender name otherwise.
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
        #endregion

        #region MergeBillEntity 添加数据
        /// <summary>
        /// 添加数据
        /// </summary>
        private DrarelorPrintBillEntity MergeBillEntity()
        {
            DrarelorPrintBillEntity entity = new DrarelorPrintBillEntity();
            entity.SendMan = txtSendMan.Text.Trim();
            entity.SendPhone = txtSendPhone.Text.Trim();
            entity.SendAddress = txtSendAddress.Text.Trim();
            entity.SendCompany = txtSendCompany.Text.Trim();
            entity.SendPostcode = txtSendPostcode.Text.Trim();
            // This placeholder is always overwritten by the send-date branch below.
            entity.SendDate = "";
            entity.ReceiveMan = txtReceiveMan.Text.Trim();
            entity.ReceivePhone = txtReceivePhone.Text.Trim();
            entity.ReceiveAddress = txtReceiveAddress.Text.Trim();
            entity.ReceiveCompany = txtReceiveCompany.Text.Trim();
            entity.ReceivePostcode = txtReceivePostcode.Text.Trim();
            // A value that is blank after trimming becomes "", while any other value is stored
            // untrimmed. For example, " 2.5 " is kept as " 2.5 ". TotalNumber follows the same
            // rule.
            entity.Weight = string.IsNullOrEmpty(txtWeight.Text.Trim()) ? "" : txtWeight.Text;
            entity.GoodsName = txtGoodsName.Text.Trim();
            entity.TotalNumber = string.IsNullOrEmpty(txtTotalNumber.Text.Trim()) ? "" : txtTotalNumber.Text;
            entity.BillCode = "";
            // Unlike the other text fields, the remark is stored without trimming.
            entity.Remark = txtRemark.Text;
            if (chkTodaySend.Checked)
            {
                // With today-send checked, the current date is formatted with
                // BaseSystemInfo.DateFormat and the date editor is ignored. Otherwise the editor's
                // displayed text is stored as entered.
                entity.SendDate = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            }
            else
            {
                entity.SendDate = dtSendDate.Text;
            }
            // The area text is split on '-' into province, city and county. For example, "A-B-C"
            // sets all three, "A-B" leaves the county unset, and any fourth part is dropped. The
            // parts themselves are not trimmed.
            if (!string.IsNullOrEmpty(cboSendArea.Text.Trim()))
            {
                string[] sendArea = cboSendArea.Text.Split('-');
                entity.SendProvince = sendArea[0];
                if (sendArea.Length > 1) entity.SendCity = sendArea[1];
                if (sendArea.Length > 2) entity.SendCounty = sendArea[2];
            }
            // Receiver areas use the same positional split as sender areas.
            if (!string.IsNullOrEmpty(cboReceiveArea.Text.Trim()))
            {
                string[] receiveArea = cboReceiveArea.Text.Split('-');
                entity.ReceiveProvince = receiveArea[0];
                if (receiveArea.Length > 1) entity.ReceiveCity = receiveArea[1];
                if (receiveArea.Length > 2) entity.ReceiveCounty = receiveArea[2];
            }
            entity.BigPen = txtBigPen.Text.Trim();
            return entity;
        }
        #endregion

        #region PrintPreview_Click 预览单据信息
        /// <summary>
        /// 预览单据信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            DrarelorPrintBillEntity entity = MergeBillEntity();
            if (entity != null)
            {
                // The preview always holds exactly one bill, built from the current input, and it
                // replaces any earlier list. Nothing is saved by previewing.
                yTotobillEntites = new List<DrarelorPrintBillEntity>() { entity };

                // A configured template path takes priority; otherwise Template\DRARELORBill.grf is
                // loaded relative to the current working directory, not the executable folder.
                string reportStr = ManagerHelper.GetDefaultTemplatePath();
                if (!string.IsNullOrEmpty(reportStr))
                {
                    report.LoadFromFile(reportStr);
                }
                else
                {
                    report.LoadFromFile(System.Environment.CurrentDirectory + "\\Template\\DRARELORBill.grf");
                }
                report.PrintPreview(true);
            }
        }
        #endregion

        #region chkTodaySend_CheckedChanged 当天发件选项改变
        /// <summary>
        /// 当天发件选项改变，重置发件日期
        /// </summary>
        /// <param name="sender">传入的对象</param>
        /// <param name="e">事件参数</param>
        private void chkTodaySend_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is passed to ManagerHelper.SetTodaySend. The date editor is reset
            // to today whether the box is checked or unchecked, so unchecking starts editing from
            // the current date.
            DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.SetTodaySend(chkTodaySend.Checked);
            dtSendDate.Text = DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateFormat);
        }
        #endregion
    }
}
