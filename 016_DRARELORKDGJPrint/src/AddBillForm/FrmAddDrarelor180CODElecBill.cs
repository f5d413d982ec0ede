/*
 * Runs a dialog that hosts a bill-entry user control for adding or editing a cash-on-delivery
 * electronic bill. The constructor builds the control and a bill manager. On Load, the form sets
 * which inputs are editable and may move focus to the receiver field. When SelectedId is set, Load
 * also fetches the stored entity through the manager and copies its fields into the control.
 * Closing always asks for confirmation first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.UserControl;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public class FrmAddDrarelor180CODElecBill : BaseForm
    {
        /// <summary>
        /// Used only in Load, to fetch the entity for SelectedId.
        /// </summary>
        private readonly DrarelorPrintBillManager billManager;
        private System.ComponentModel.IContainer components;
        private MyEnterBillControl myEnterBillControl1;

        public FrmAddDrarelor180CODElecBill()
        {
            InitializeComponent();
            this.billManager = new DrarelorPrintBillManager();
        }

        /// <summary>
        /// Releases the designer container if one exists, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control fills the form, and its size matches the 837x294 client area. PrintBillId
        /// starts as null here and is set only in Load when an existing bill is edited. Both event
        /// handlers are wired here, so they run whichever way the form is opened.
        /// </summary>
        private void InitializeComponent()
        {
            #region 添加用户控件
            this.myEnterBillControl1 = new DRARELOR.KDGJPrint.UserControl.MyEnterBillControl();
            this.SuspendLayout();
            this.myEnterBillControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myEnterBillControl1.Location = new System.Drawing.Point(0, 0);
            this.myEnterBillControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.myEnterBillControl1.Name = "myEnterBillControl1";
            this.myEnterBillControl1.PrintBillId = null;
            this.myEnterBillControl1.Size = new System.Drawing.Size(837, 294);
            this.myEnterBillControl1.TabIndex = 0;

            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 294);
            this.Controls.Add(this.myEnterBillControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "FrmAddDrarelor180CODElecBill";
            this.Text = "新增星达代收电子面单";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmModify_FormClosing);
            this.Load += new System.EventHandler(this.FrmModify_Load);
            this.ResumeLayout(false);
            #endregion
        }

        private void FrmModify_Load(object sender, EventArgs e)
        {
            // To-pay stays locked and goods payment stays editable in both add and edit mode. The
            // bill code cannot be typed; it is only filled from the stored model.
            this.myEnterBillControl1.txtToPayMent.Enabled = false;
            this.myEnterBillControl1.txtGoodsPayment.Enabled = true;
            this.myEnterBillControl1.txtBillCode.Enabled = false;

            // Only the exact string "1" moves focus to the receiver name. Null, empty or any other
            // value leaves the default focus.
            string txtSendMans = (string)ManagerHelper.GetLoadDefaultSendMan();
            if (!string.IsNullOrEmpty(txtSendMans))
            {
                if (txtSendMans == "1")
                {
                    this.myEnterBillControl1.txtReceiveMan.Focus();
                    this.myEnterBillControl1.txtReceiveMan.Select();
                }
            }

            if (!string.IsNullOrEmpty(SelectedId))
            {
                // A non-empty SelectedId switches the form to edit mode and ties the control to
                // that bill.
                this.Text = "编辑星达代收电子面单";
                myEnterBillControl1.PrintBillId = SelectedId;
                DrarelorPrintBillEntity model = (DrarelorPrintBillEntity)this.billManager.GetObject(SelectedId);
                this.myEnterBillControl1.txtSendMan.Text = model.SendMan;
                this.myEnterBillControl1.txtSendPhone.Text = model.SendPhone;
                this.myEnterBillControl1.txtSendCompany.Text = model.SendCompany;
                this.myEnterBillControl1.txtSendAddress.Text = model.SendAddress;
                // Areas are shown as province-city-county with every space removed, e.g. "Guang
                // dong", "Shen zhen", "Nan shan" becomes "Guangdong-Shenzhen-Nanshan".
                this.myEnterBillControl1.dgvSendArea.Text = string.Format("{0}-{1}-{2}", model.SendProvince, model.SendCity, model.SendCounty).Replace(" ", "");
                this.myEnterBillControl1.txtReceiveMan.Text = model.ReceiveMan;
                this.myEnterBillControl1.txtReceivePhone.Text = model.ReceivePhone;
                this.myEnterBillControl1.txtReceiveCompany.Text = model.ReceiveCompany;
                this.myEnterBillControl1.txtReceiveAddress.Text = model.ReceiveAddress;
                this.myEnterBillControl1.txtBigPen.Text = model.BigPen;
                this.myEnterBillControl1.dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", model.ReceiveProvince, model.ReceiveCity, model.ReceiveCounty).Replace(" ", "");
                this.myEnterBillControl1.cmbGoodsName.Text = model.GoodsName;
                this.myEnterBillControl1.txtGoodsWeight.Text = model.Weight;
                this.myEnterBillControl1.txtRemark.Text = model.Remark;
                this.myEnterBillControl1.txtOrderNumber.Text = model.OrderNumber;
                this.myEnterBillControl1.txtBillCode.Text = model.BillCode;

                // While a bill has no code, the fetch button and order number stay editable. Once
                // a code is stored, both are locked.
                if (string.IsNullOrEmpty(this.myEnterBillControl1.txtBillCode.Text))
                {
                    this.myEnterBillControl1.btnGetDrarelorElecBill.Enabled = true;
                    this.myEnterBillControl1.txtOrderNumber.Enabled = true;
                }
                else
                {
                    this.myEnterBillControl1.btnGetDrarelorElecBill.Enabled = false;
                    this.myEnterBillControl1.txtOrderNumber.Enabled = false;
                }

                // The send date is converted only when present; otherwise the date box keeps its
                // default.
                if (!string.IsNullOrEmpty(model.SendDate))
                {
                    this.myEnterBillControl1.txtSendDate.Text = DotNet.Utilities.BaseBusinessLogic.ConvertToDateToString(model.SendDate);
                }
                this.myEnterBillControl1.txtGoodsPayment.Text = model.GOODS_PAYMENT.ToString();
                // Calling Select and then Select(0,0) focuses the sender name with the caret at
                // the start and no text highlighted. In edit mode this overrides the earlier
                // receiver focus.
                this.myEnterBillControl1.txtSendMan.Select();
                this.myEnterBillControl1.txtSendMan.Select(0, 0);
            }
        }

        /// <summary>
        /// 关闭窗口验证
        /// </summary>
        private void FrmModify_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK lets the close proceed and reports OK to the caller. Cancel sets Abort and
            // e.Cancel so the form stays open.
            if (XtraMessageBox.Show("确定关闭录单吗？", DotNet.Utilities.AppMessage.MSG0000,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Abort;
                e.Cancel = true;
            }
        }
    }
}
