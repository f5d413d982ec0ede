using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 自寄派费录单：窗体布局与录入转面单(FrmAddDrarelorToPayMentBill.cs 的控件)。
    /// </summary>
    public partial class FrmAddDrarelorToPayMentBill : BaseForm
    {
        public FrmAddDrarelorToPayMentBill()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 录入的派费转为面单(编辑时在已存的面单上改)；金额须为数字
        /// </summary>
        private DrarelorPrintBillEntity GetPrintBillEntity()
        {
            DrarelorPrintBillEntity bill = null;
            if (!string.IsNullOrEmpty(SelectedId))
            {
                bill = m_drarelorPrintBillManager.GetObject(SelectedId);
            }
            if (bill == null)
            {
                bill = new DrarelorPrintBillEntity();
            }
            decimal amount = 0m;
            if (!string.IsNullOrEmpty(txtTollAmount.Text.Trim()) && !decimal.TryParse(txtTollAmount.Text.Trim(), out amount))
            {
                MessageBox.Show("金额格式不对,请只填写金额", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtTollAmount.Focus();
                return null;
            }
            bill.TOPAYMENT = amount;
            bill.PaymentType = glePayType.Text.Trim();
            bill.BillCode = txtPaySn.Text.Trim();
            bill.SendDate = datePayDate.Text;
            bill.SendSite = txtSiteName.Text.Trim();
            bill.SendMan = txtCourierJobName.Text.Trim();
            bill.SendDepartment = txtCourierJobNum.Text.Trim();
            bill.ReceiveMan = txtCustJobName.Text.Trim();
            bill.ReceiveCompany = txtVendorCode.Text.Trim();
            bill.Weight = gleWeightMark.Text.Trim();
            bill.GoodsName = txtExtraInfo.Text.Trim();
            bill.Remark = txtPayRemark.Text.Trim();
            return bill;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.pnlContent = new Panel();
            this.txtTollAmount = new TextEdit();
            this.glePayType = new GridLookUpEdit();
            this.gvPayType = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPayTypeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPayTypeCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtPaySn = new TextEdit();
            this.datePayDate = new DateEdit();
            this.txtSiteName = new TextEdit();
            this.txtPayRemark = new TextEdit();
            this.txtExtraInfo = new TextBox();
            this.txtVendorCode = new TextEdit();
            this.txtCustJobName = new TextEdit();
            this.txtCourierJobNum = new TextEdit();
            this.txtCourierJobName = new TextEdit();
            this.gleWeightMark = new GridLookUpEdit();
            this.gvWeightMark = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWeightMarkValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeightMarkCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtSamePersonAmount = new TextBox();
            this.txtSamePersonMark = new TextEdit();
            this.chkShelvesPay = new CheckEdit();
            this.chkSamePerson = new CheckBox();
            this.chkContinueInput = new CheckBox();
            this.btnSave = new Button();
            this.btnReset = new Button();
            this.btnClose = new Button();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            this.gvPayType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colPayTypeCaption, this.colPayTypeValue });
            this.glePayType.Properties.View = this.gvPayType;
            this.gvWeightMark.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colWeightMarkCaption, this.colWeightMarkValue });
            this.gleWeightMark.Properties.View = this.gvWeightMark;
            // 
            // pnlContent：付款信息(左)、派件人员(右)
            // 
            this.pnlContent.Dock = DockStyle.Fill;
            AddInput("金额:", this.txtTollAmount, 10, 12, 250);
            AddInput("付款方式:", this.glePayType, 10, 42, 250);
            AddInput("付款单号:", this.txtPaySn, 10, 72, 250);
            AddInput("付款日期:", this.datePayDate, 10, 102, 250);
            AddInput("网点:", this.txtSiteName, 10, 132, 250);
            AddInput("付款备注:", this.txtPayRemark, 10, 162, 250);
            AddInput("附加信息:", this.txtExtraInfo, 10, 192, 250);
            AddInput("客户编码:", this.txtVendorCode, 360, 12, 250);
            AddInput("客户名称:", this.txtCustJobName, 360, 42, 250);
            AddInput("快递员工号:", this.txtCourierJobNum, 360, 72, 250);
            AddInput("快递员姓名:", this.txtCourierJobName, 360, 102, 250);
            AddInput("重量标记:", this.gleWeightMark, 360, 132, 250);
            AddInput("同人金额:", this.txtSamePersonAmount, 360, 162, 70);
            AddInput("同人标记:", this.txtSamePersonMark, 510, 162, 100);
            this.chkSamePerson.Text = "同一人连续录入";
            this.chkSamePerson.Location = new Point(360, 195);
            this.chkSamePerson.Size = new Size(130, 20);
            this.chkShelvesPay.Text = "上架付费";
            this.chkShelvesPay.Location = new Point(500, 195);
            this.chkShelvesPay.Size = new Size(100, 20);
            this.chkContinueInput.Text = "连续录单";
            this.chkContinueInput.Checked = true;
            this.chkContinueInput.Location = new Point(10, 232);
            this.chkContinueInput.Size = new Size(100, 20);
            this.pnlContent.Controls.AddRange(new Control[] { this.chkSamePerson, this.chkShelvesPay, this.chkContinueInput });
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(360, 228);
            this.btnSave.Size = new Size(80, 28);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnReset.Text = "重置";
            this.btnReset.Location = new Point(450, 228);
            this.btnReset.Size = new Size(80, 28);
            this.btnReset.Click += new EventHandler(delegate { this.ClearText(); });
            this.btnClose.Text = "关闭";
            this.btnClose.Location = new Point(540, 228);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Click += new EventHandler(delegate { this.Close(); });
            this.pnlContent.Controls.AddRange(new Control[] { this.btnSave, this.btnReset, this.btnClose });
            // 
            // FrmAddDrarelorToPayMentBill
            // 
            this.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 270);
            this.Controls.Add(this.pnlContent);
            this.MaximizeBox = false;
            this.Name = "FrmAddDrarelorToPayMentBill";
            this.Text = "自寄派费打印";
            this.FormClosing += new FormClosingEventHandler(this.FrmAddDrarelorPackageCheckBill_FormClosing);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void AddInput(string caption, Control input, int x, int y, int width)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(x, y + 3);
            label.Size = new Size(72, 20);
            input.Location = new Point(x + 74, y);
            input.Size = new Size(width, 22);
            this.pnlContent.Controls.Add(label);
            this.pnlContent.Controls.Add(input);
        }
    }
}
