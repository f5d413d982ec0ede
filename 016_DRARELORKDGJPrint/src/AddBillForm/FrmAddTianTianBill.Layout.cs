using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Business;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 新增快递单(天天)：窗体布局与加载(FrmAddTianTianBill.cs 的控件，designer code written for it;
    /// FrmAddTianTianBill.designer.cs belongs to another version of the screen).
    /// </summary>
    public partial class FrmAddTianTianBill
    {
        public FrmAddTianTianBill()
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

        private void FrmAddTianTianBill_Load(object sender, EventArgs e)
        {
            DataTable areaTable = AreaBiz.GetArea(true);
            if (areaTable.Rows.Count > 0)
            {
                DGVAreaHelp.BindArea(this.luRecipient, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
                DGVAreaHelp.BindArea(this.luSender, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
            }
            this.txt_yjsj.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.pnlBailMentDetail = new Panel();
            this.txt_zdh = new TextEdit();
            this.txt_fsr = new TextEdit();
            this.txt_fsrdh = new TextEdit();
            this.txt_fsrsj = new TextEdit();
            this.txt_scr = new TextBox();
            this.luRecipient = new GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txt_fsrdz = new TextEdit();
            this.txt_mxscr = new TextBox();
            this.txt_kh = new TextEdit();
            this.txt_jf = new TextEdit();
            this.luSender = new GridLookUpEdit();
            this.bankDataPermissionGridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBankNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txt_mdd = new TextEdit();
            this.txt_MemoEdit1 = new MemoEdit();
            this.txt_jhr = new TextEdit();
            this.txt_fth = new TextEdit();
            this.txt_jzd = new TextEdit();
            this.txt_yjsj = new DateEdit();
            this.cureIsAdd = new CheckEdit();
            this.txt_remark = new MemoEdit();
            this.ckbBjDs = new CheckBox();
            this.ckbzt = new CheckBox();
            this.btnImport = new Button();
            this.btnTextClear = new Button();
            // btnCreateSenderInfo, btnCreateRecipientInfo and chb_print: no code of this screen uses them.
            this.pnlBailMentDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // the area lookups: luRecipient holds the sender's area, luSender the receiver's (GetPrintBillEntity)
            // 
            this.gridColumn4.FieldName = DotNet.Model.BaseAreaEntity.FieldFullName;
            this.gridColumn4.Caption = "地区";
            this.gridColumn4.Visible = true;
            this.gridColumn5.FieldName = DotNet.Model.BaseAreaEntity.FieldSimpleSpelling;
            this.gridColumn5.Caption = "简拼";
            this.gridColumn5.Visible = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn4, this.gridColumn5 });
            this.luRecipient.Properties.View = this.gridView1;
            this.colName.FieldName = DotNet.Model.BaseAreaEntity.FieldFullName;
            this.colName.Caption = "地区";
            this.colName.Visible = true;
            this.colBankNo.FieldName = DotNet.Model.BaseAreaEntity.FieldSimpleSpelling;
            this.colBankNo.Caption = "简拼";
            this.colBankNo.Visible = true;
            this.bankDataPermissionGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colName, this.colBankNo });
            this.luSender.Properties.View = this.bankDataPermissionGridView1;
            // 
            // pnlBailMentDetail：订单号，寄件人(左)、收件人(右)、货物与日期(下)
            // 
            this.pnlBailMentDetail.Dock = DockStyle.Fill;
            AddInput("订单号:", this.txt_zdh, 10, 12, 250);
            AddInput("寄件人:", this.txt_fsr, 10, 42, 250);
            AddInput("寄件电话:", this.txt_fsrdh, 10, 72, 250);
            AddInput("寄件手机:", this.txt_fsrsj, 10, 102, 250);
            AddInput("寄件单位:", this.txt_scr, 10, 132, 250);
            AddInput("寄件区域:", this.luRecipient, 10, 162, 250);
            AddInput("寄件地址:", this.txt_fsrdz, 10, 192, 250);
            AddInput("收件人:", this.txt_mxscr, 360, 42, 250);
            AddInput("收件电话:", this.txt_kh, 360, 72, 250);
            AddInput("收件手机:", this.txt_jf, 360, 102, 250);
            AddInput("收件区域:", this.luSender, 360, 162, 250);
            AddInput("收件地址:", this.txt_mdd, 360, 192, 250);
            AddInput("品名:", this.txt_MemoEdit1, 10, 232, 120);
            AddInput("重量:", this.txt_jhr, 210, 232, 70);
            AddInput("数量:", this.txt_fth, 360, 232, 70);
            AddInput("集包地:", this.txt_jzd, 520, 232, 90);
            AddInput("发件日期:", this.txt_yjsj, 10, 262, 120);
            AddInput("备注:", this.txt_remark, 360, 262, 250);
            this.cureIsAdd.Text = "当前日期";
            this.cureIsAdd.Location = new Point(220, 262);
            this.cureIsAdd.Size = new Size(90, 20);
            this.ckbBjDs.Text = "保存后清空";
            this.ckbBjDs.Checked = true;
            this.ckbBjDs.Location = new Point(10, 298);
            this.ckbBjDs.Size = new Size(100, 20);
            this.ckbzt.Text = "保留寄件人";
            this.ckbzt.Location = new Point(120, 298);
            this.ckbzt.Size = new Size(100, 20);
            this.btnImport.Text = "保存";
            this.btnImport.Location = new Point(360, 294);
            this.btnImport.Size = new Size(80, 28);
            this.btnImport.Click += new EventHandler(this.btnSave_Click);
            this.btnTextClear.Text = "清空";
            this.btnTextClear.Location = new Point(450, 294);
            this.btnTextClear.Size = new Size(80, 28);
            this.btnTextClear.Click += new EventHandler(delegate { this.ClearText(); });
            this.pnlBailMentDetail.Controls.AddRange(new Control[] { this.cureIsAdd, this.ckbBjDs, this.ckbzt, this.btnImport, this.btnTextClear });
            // 
            // FrmAddTianTianBill
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 340);
            this.Controls.Add(this.pnlBailMentDetail);
            this.MaximizeBox = false;
            this.Name = "FrmAddTianTianBill";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新增快递单";
            this.FormClosing += new FormClosingEventHandler(this.FrmAddYchxChytServiceEntity_FormClosing);
            this.Load += new EventHandler(this.FrmAddTianTianBill_Load);
            this.pnlBailMentDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void AddInput(string caption, Control input, int x, int y, int width)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(x, y + 3);
            label.Size = new Size(70, 20);
            input.Location = new Point(x + 72, y);
            input.Size = new Size(width, 22);
            this.pnlBailMentDetail.Controls.Add(label);
            this.pnlBailMentDetail.Controls.Add(input);
        }
    }
}
