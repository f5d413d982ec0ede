/*
 * Shows one stored bill in an embedded edit control so it can be changed. On load it first calls
 * the default-sender helper. If the base form's SelectedId is set, it retitles the form, hands
 * that id to the control, fetches the bill entity through the manager and copies its fields into
 * the control's editors. Closing always asks for confirmation first, and the answer decides both
 * whether the form closes and which DialogResult the caller sees.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.UserControl;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public class FrmEditDRARELORBillData : BaseForm
    {
        /// <summary>
        /// Used only by LoadBillData to fetch the bill entity by id.
        /// </summary>
        private readonly DrarelorOrderPrintBillManager _manager = new DrarelorOrderPrintBillManager();

        public FrmEditDRARELORBillData()
            : base()
        {
            InitializeComponent();
        }

        #region 加载面单
        /// <summary>
        /// With a null or empty SelectedId this returns after the sender helper call, so the
        /// designer title stays and this form fills no editors.
        /// </summary>
        private void FrmEditDRARELORBillData_Load(object sender, EventArgs e)
        {
            ManagerHelper.GetLoadDefaultSendMan();
            if (System.String.IsNullOrEmpty(SelectedId))
            {
                return;
            }
            this.Text = "编辑面单信息";
            // The control gets the bill id as well as the copied field values below.
            myBillEditControl1.PrintBillId = SelectedId;
            LoadBillData(SelectedId);
        }

        private void LoadBillData(string id)
        {
            // Cast assumes the manager returns an DrarelorOrderPrintBillEntity; a null result fails
            // on the first field read below.
            var billEntity = (DrarelorOrderPrintBillEntity)_manager.GetObject(id);
            myBillEditControl1.txtSendMan.Text = billEntity.SendMan;
            myBillEditControl1.txtSendPhone.Text = billEntity.SendPhone;
            myBillEditControl1.txtSendCompany.Text = billEntity.SendCompany;
            myBillEditControl1.txtSendAddress.Text = billEntity.SendAddress;
            // Joins the three area parts with hyphens, then strips every space. For example, " A",
            // "B " and "C" become "A-B-C". A null part formats as empty, giving text such as
            // "A--C".
            myBillEditControl1.dgvSendArea.Text = string.Format("{0}-{1}-{2}", billEntity.SendProvince, billEntity.SendCity, billEntity.SendCounty).Replace(" ", "");
            myBillEditControl1.btnSendPostcode.Text = billEntity.SendPostcode;
            myBillEditControl1.txtReceiveMan.Text = billEntity.ReceiveMan;
            myBillEditControl1.txtReceivePhone.Text = billEntity.ReceivePhone;
            myBillEditControl1.txtReceiveCompany.Text = billEntity.ReceiveCompany;
            myBillEditControl1.txtReceiveAddress.Text = billEntity.ReceiveAddress;
            myBillEditControl1.dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", billEntity.ReceiveProvince, billEntity.ReceiveCity, billEntity.ReceiveCounty).Replace(" ", "");
            myBillEditControl1.btnReceivePostcode.Text = billEntity.ReceivePostcode;
            myBillEditControl1.cmbGoodsName.Text = billEntity.GoodsName;
            myBillEditControl1.txtTotalNumber.Text = billEntity.TotalNumber;
            myBillEditControl1.txtTranFee.Text = billEntity.TranFee;
            myBillEditControl1.txtWidth.Text = billEntity.Width;
            myBillEditControl1.txtHeight.Text = billEntity.Height;
            myBillEditControl1.txtLength.Text = billEntity.Length;
            myBillEditControl1.txtSendSite.Text = billEntity.SendSite;
            myBillEditControl1.txtGoodsWeight.Text = billEntity.Weight;

            // Select(0, 0) puts the caret at the start with nothing selected, so focusing the
            // first sender field does not highlight its loaded text.
            this.myBillEditControl1.txtSendMan.Select(0, 0);
            myBillEditControl1.txtSendMan.Focus();
        }
        #endregion

        private void FrmEditDRARELORBillData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any answer other than OK cancels the close and leaves the form open with
            // DialogResult set to Abort.
            if (XtraMessageBox.Show("确定关闭录单吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                DialogResult = DialogResult.Abort;
                e.Cancel = true;
                return;
            }
            // OK is reported whenever the user confirms closing, whether or not any edits were
            // saved.
            DialogResult = DialogResult.OK;
        }

        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myBillEditControl1 = new DRARELOR.KDGJPrint.UserControl.MyEnterDRARELORBillEditControl();
            this.SuspendLayout();
            // 
            // myBillEditControl1
            // 
            this.myBillEditControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myBillEditControl1.Location = new System.Drawing.Point(0, 0);
            this.myBillEditControl1.Name = "myEnterBillEditControl1";
            this.myBillEditControl1.PrintBillId = null;
            this.myBillEditControl1.Size = new System.Drawing.Size(837, 435);
            this.myBillEditControl1.TabIndex = 0;
            // 
            // FrmEditDRARELORBillData
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 435);
            this.Controls.Add(this.myBillEditControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "FrmEditDRARELORBillData";
            this.Text = "在线编辑面单";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditDRARELORBillData_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditDRARELORBillData_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the guard in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyEnterDRARELORBillEditControl myBillEditControl1;
    }
}
