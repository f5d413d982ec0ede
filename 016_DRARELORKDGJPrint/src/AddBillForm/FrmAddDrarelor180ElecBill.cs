/*
 * Provides a dialog for entering a new electronic waybill or editing a stored one, built around
 * one bill-entry user control. On load it disables the payment and bill-code boxes, then, when
 * SelectedId is non-empty, fetches that bill through the manager and copies each stored field into
 * the control. The fetch button and the order number box stay usable only while the stored bill
 * has no bill code. Closing always asks for confirmation and cancels the close unless the user
 * chooses OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.UserControl;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 功能：对中通普通电子面单进行录单
    /// </summary>
    public class FrmAddDrarelor180ElecBill : BaseForm
    {
        /// <summary>
        /// Used only to load the existing bill by its id when the form is in edit mode.
        /// </summary>
        private readonly DrarelorPrintBillManager BLL = new DrarelorPrintBillManager();

        private System.ComponentModel.IContainer components = null;

        private MyEnterBillControl myControl;

        public FrmAddDrarelor180ElecBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭窗体时触发事件
        /// </summary>
        private void FrmAddDrarelor180ElecBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Choosing OK marks the dialog result as OK and lets the close go ahead.
            if (DialogResult.OK == XtraMessageBox.Show("确定关闭录单吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Any other answer sets the result to Abort, and cancelling the event keeps the
                // form open.
                this.DialogResult = DialogResult.Abort;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FrmAddDrarelor180ElecBill_Load(object sender, EventArgs e)
        {
            //设置不可用
            myControl.txtToPayMent.Enabled = false;
            myControl.txtGoodsPayment.Enabled = false;
            myControl.txtBillCode.Enabled = false;

            //获取发件人默认参数
            string sendType = ManagerHelper.GetLoadDefaultSendMan();
            // Focus starts on the receiver name box only when the default-sender setting returns
            // "1".
            if (!string.IsNullOrEmpty(sendType) && sendType == "1")
            {
                myControl.txtReceiveMan.Focus();
                myControl.txtReceiveMan.Select();
            }

            // A non-empty SelectedId switches the form to edit mode; an empty one leaves every
            // field blank for a new bill.
            if (!string.IsNullOrEmpty(SelectedId))
            {
                //设置标题
                this.Text = "编辑中通普通电子面单";
                myControl.PrintBillId = SelectedId;
                //从数据库中加载数据
                var printBillEntity = (DrarelorPrintBillEntity)BLL.GetObject(SelectedId);
                //赋值
                myControl.txtSendMan.Text = printBillEntity.SendMan;
                myControl.txtSendPhone.Text = printBillEntity.SendPhone;
                myControl.txtSendCompany.Text = printBillEntity.SendCompany;
                myControl.txtSendAddress.Text = printBillEntity.SendAddress;
                // The three area parts are joined with dashes and all spaces are removed, so "Zhe
                // jiang", "Hangzhou" and an empty county give "Zhejiang-Hangzhou-".
                myControl.dgvSendArea.Text = string.Format("{0}-{1}-{2}", printBillEntity.SendProvince, printBillEntity.SendCity, printBillEntity.SendCounty).Replace(" ", "");

                myControl.txtReceiveMan.Text = printBillEntity.ReceiveMan;
                myControl.txtReceivePhone.Text = printBillEntity.ReceivePhone;
                myControl.txtReceiveCompany.Text = printBillEntity.ReceiveCompany;
                myControl.txtReceiveAddress.Text = printBillEntity.ReceiveAddress;
                myControl.txtBigPen.Text = printBillEntity.BigPen;
                myControl.dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", printBillEntity.ReceiveProvince, printBillEntity.ReceiveCity, printBillEntity.ReceiveCounty).Replace(" ", "");

                myControl.cmbGoodsName.Text = printBillEntity.GoodsName;
                myControl.txtGoodsWeight.Text = printBillEntity.Weight;
                myControl.txtRemark.Text = printBillEntity.Remark;
                myControl.txtOrderNumber.Text = printBillEntity.OrderNumber;
                myControl.txtBillCode.Text = printBillEntity.BillCode;

                // Once a bill code is stored, the fetch button and the order number box are
                // disabled together.
                if (string.IsNullOrEmpty(myControl.txtBillCode.Text))
                {
                    myControl.btnGetDrarelorElecBill.Enabled = true;
                    myControl.txtOrderNumber.Enabled = true;
                }
                else
                {
                    myControl.btnGetDrarelorElecBill.Enabled = false;
                    myControl.txtOrderNumber.Enabled = false;
                }

                // The send date is converted only when one is stored; otherwise the box keeps its
                // default.
                if (!string.IsNullOrEmpty(printBillEntity.SendDate))
                {
                    myControl.txtSendDate.Text = BaseBusinessLogic.ConvertToDateToString(printBillEntity.SendDate);
                }
                // Selecting, then selecting zero characters from position 0, focuses the sender
                // box with the caret at the start and no text highlighted; in edit mode this
                // replaces the earlier focus on the receiver box.
                myControl.txtSendMan.Select();
                myControl.txtSendMan.Select(0, 0);
            }
        }

        /// <summary>
        /// Frees the designer container's components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Adds the bill-entry control to the form, sets its font, size and title, and attaches the
        /// load and closing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.myControl = new MyEnterBillControl();
            this.SuspendLayout();
            // 
            // FrmAddDrarelor180ElecBill
            // 
            this.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 291);
            this.Controls.Add(this.myControl);
            this.Margin = new Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "FrmAddDrarelor180ElecBill";
            this.Text = "新增中通普通电子面单";
            this.FormClosing += new FormClosingEventHandler(this.FrmAddDrarelor180ElecBill_FormClosing);
            this.Load += new EventHandler(this.FrmAddDrarelor180ElecBill_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
