/*
 * Hosts an order-entry user control in a dialog that both adds a new walk-in order and edits an
 * existing one. On load, a non-empty SelectedId from the base form switches to edit mode: the
 * title changes, the id goes to the control, and the stored bill is fetched through the print-bill
 * manager and copied into the control's fields. The control calls back through CloseMain into
 * CloseForm, and that method and the FormClosing handler use the control's flaf field and the
 * DialogResult to decide whether the window really closes.
 */
namespace DRARELOR.KDGJPrint.AddBillForm
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DotNet.Business;
    using DotNet.Utilities;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DRARELOR.KDGJBSModel.CS;
    using DRARELOR.KDGJPrint.Manager;
    using DRARELOR.KDGJPrint.Model;
    using DRARELOR.KDGJPrint.UserControl;
    using System.Collections.Generic;

    /// <summary>
    /// Whether the form adds or edits depends only on whether SelectedId holds text when the Load
    /// event fires.
    /// </summary>
    public class FrmAddDrarelorBillData : BaseForm
    {
        /// <summary>
        /// Only used here to fetch the bill being edited by its id.
        /// </summary>
        private readonly DrarelorPrintBillManager drarelorPrintBillManager = new DrarelorPrintBillManager();

        public List<DrarelorShopInfo> ShopInfo;

        private IContainer components;

        public MyEnterDRARELORBillControl myEnterBillControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.myEnterBillControl1 = new MyEnterDRARELORBillControl();
            this.SuspendLayout();
            this.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(837, 457);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Controls.Add(this.myEnterBillControl1);
            base.MaximizeBox = false;
            base.Name = "FrmAddDrarelorBillData";
            base.Text = "新增散客订单";
            base.FormClosing += new FormClosingEventHandler(this.FrmAddDrarelorBillData_FormClosing);
            base.Load += new EventHandler(this.FrmAddDrarelorBillData_Load);
            base.ResumeLayout(false);
        }

        public FrmAddDrarelorBillData()
        {
            this.InitializeComponent();
        }

        #region event 事件
        /// <summary>
        /// 窗体加载触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddDrarelorBillData_Load(object sender, EventArgs e)
        {
            // Gives the embedded control a way to run CloseForm; it is wired on load, after
            // InitializeComponent has created the control.
            this.myEnterBillControl1.CloseMain = new Action(this.CloseForm);
            bool state = !string.IsNullOrEmpty(base.SelectedId);
            // A non-empty SelectedId means an existing bill is being edited; otherwise the form
            // stays in add mode with its designer title.
            if (state)
            {
                this.Text = "编辑散客面单信息";
                // The id is handed to the control before the fields are filled, so the control
                // knows which bill it holds.
                this.myEnterBillControl1.PrintBillId = base.SelectedId;
                this.BindBillData(base.SelectedId, this.Text);
            }
        }

        /// <summary>
        /// 加载面单信息到界面
        /// </summary>
        /// <param name="id"></param>
        /// <param name="title"></param>
        private void BindBillData(string id, string title)
        {
            DrarelorPrintBillEntity drarelorBillEntity = (DrarelorPrintBillEntity)this.drarelorPrintBillManager.GetObject(id);
            // A shop is preselected only when both Surplus1 and Surplus2 hold text; Surplus2 is
            // then matched against each ShopId.
            bool hasShop = !string.IsNullOrEmpty(Convert.ToString(drarelorBillEntity.Surplus2)) && !string.IsNullOrEmpty(Convert.ToString(drarelorBillEntity.Surplus1));
            if (hasShop && this.myEnterBillControl1.ShopInfos != null && this.myEnterBillControl1.ShopInfos.Count > 0)
            {
                for (int i = 0; i < this.myEnterBillControl1.ShopInfos.Count; i++)
                {
                    if (this.myEnterBillControl1.ShopInfos[i].ShopId == drarelorBillEntity.Surplus2)
                    {
                        this.myEnterBillControl1.cbmShop.SelectedItem = this.myEnterBillControl1.ShopInfos[i].PaltformName + "_" + this.myEnterBillControl1.ShopInfos[i].ShopName;
                        // Using i as the index assumes the combo's items are in the same order as
                        // ShopInfos; the loop stops at the first matching shop.
                        this.myEnterBillControl1.cbmShop.SelectedIndex = i;
                        break;
                    }
                }
            }
            this.myEnterBillControl1.txtSendMan.Text = drarelorBillEntity.SendMan;
            this.myEnterBillControl1.txtSendPhone.Text = drarelorBillEntity.SendPhone;
            this.myEnterBillControl1.txtSendCompany.Text = drarelorBillEntity.SendCompany;
            this.myEnterBillControl1.txtSendAddress.Text = drarelorBillEntity.SendAddress;
            // The parts are joined with dashes and every space is removed, including spaces inside
            // names, e.g. "A Prov", "B City", "C County" becomes "AProv-BCity-CCounty".
            this.myEnterBillControl1.dgvSendArea.Text = string.Format("{0}-{1}-{2}", drarelorBillEntity.SendProvince, drarelorBillEntity.SendCity, drarelorBillEntity.SendCounty).Replace(" ", "");
            this.myEnterBillControl1.btnSendPostcode.Text = drarelorBillEntity.SendPostcode;
            this.myEnterBillControl1.txtReceiveMan.Text = drarelorBillEntity.ReceiveMan;
            this.myEnterBillControl1.txtReceivePhone.Text = drarelorBillEntity.ReceivePhone;
            this.myEnterBillControl1.txtReceiveCompany.Text = drarelorBillEntity.ReceiveCompany;
            this.myEnterBillControl1.txtReceiveAddress.Text = drarelorBillEntity.ReceiveAddress;
            this.myEnterBillControl1.dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", drarelorBillEntity.ReceiveProvince, drarelorBillEntity.ReceiveCity, drarelorBillEntity.ReceiveCounty).Replace(" ", "");
            this.myEnterBillControl1.btnReceivePostcode.Text = drarelorBillEntity.ReceivePostcode;
            this.myEnterBillControl1.cmbGoodsName.Text = drarelorBillEntity.GoodsName;
            this.myEnterBillControl1.txtTotalNumber.Text = drarelorBillEntity.TotalNumber;
            this.myEnterBillControl1.txtRemark.Text = drarelorBillEntity.Remark;
            this.myEnterBillControl1.txtToPayMent.Text = drarelorBillEntity.TOPAYMENT.ToString();
            // Puts the caret at the start of the sender name and focuses it, so editing begins at
            // the first field.
            this.myEnterBillControl1.txtSendMan.Select(0, 0);
            this.myEnterBillControl1.txtSendMan.Focus();
        }


        /// <summary>
        /// 关闭前验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddDrarelorBillData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When flaf is false the close always proceeds with OK; when it is true, closing is
            // allowed only if DialogResult is already OK.
            bool state = !this.myEnterBillControl1.flaf;
            if (state)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                // Cancelling keeps the form open, which is what happens after CloseForm sets Abort
                // because the user declined its prompt.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void CloseForm()
        {
            // Same flaf test as the closing handler: when it is false, the form closes with OK and
            // no prompt.
            bool flag = !this.myEnterBillControl1.flaf;
            if (flag)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            bool flag2;
            // The add-mode title set in InitializeComponent contains this text, but the edit title
            // set on load does not, so the title chooses which confirmation message is shown.
            if (this.Text.Contains("新增"))
            {
                flag2 = XtraMessageBox.Show("新增成功，确定关闭吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                flag2 = XtraMessageBox.Show("修改成功，确定关闭吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK;
            }
            if (flag2)
            {
                // Assigning DialogResult on a modally shown form starts closing it, and the
                // FormClosing handler then lets the OK result through.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // Abort also starts a close, but the FormClosing handler cancels it, so the user
                // stays on the form.
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
        }

        #endregion
    }
}
