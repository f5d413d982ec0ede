using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.Business;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 主面单录单：窗体布局、报表字段与加载(FrmAddNorrarelBill.cs 的控件与报表字段)。
    /// </summary>
    public partial class FrmAddNorrarelBill : BaseForm
    {
        public FrmAddNorrarelBill()
        {
            InitializeComponent();
            this.yTotoBillMgr = new DrarelorPrintBillManager();
            this.report = new grproLib.GridppReport();
            this.report.Initialize += new Action(this.ReportInitialize);
            this.report.FetchRecord += new Action(this.ReportFetchRecord);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmAddNorrarelBill_Load(object sender, EventArgs e)
        {
            DataTable areaTable = AreaBiz.GetArea(true);
            if (areaTable.Rows.Count > 0)
            {
                DGVAreaHelp.BindArea(this.cboSendArea, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
                DGVAreaHelp.BindArea(this.cboReceiveArea, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
            }
            this.dtSendDate.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
        }

        /// <summary>
        /// 报表字段(按模板字段名取得)
        /// </summary>
        private void ReportInitialize()
        {
            fieldSendMan = report.FieldByName("寄件人姓名");
            fieldSendPhone = report.FieldByName("寄件人电话");
            fieldSendAddress = report.FieldByName("寄件人详址");
            fieldSendCompany = report.FieldByName("寄件人公司");
            fieldSendPostcode = report.FieldByName("寄件人邮编");
            fieldSendDate = report.FieldByName("打印时间");
            fieldReceiveMan = report.FieldByName("收件人姓名");
            fieldReceivePhone = report.FieldByName("收件人电话");
            fieldReceiveAddress = report.FieldByName("收件人详址");
            fieldReceiveCompany = report.FieldByName("收件人公司");
            fieldReceivePostcode = report.FieldByName("收件人邮编");
            fieldWeight = report.FieldByName("重量");
            fieldGoodsName = report.FieldByName("品名");
            fieldTotalNumber = report.FieldByName("数量");
            fieldRemark = report.FieldByName("备注");
            fieldSendArea = report.FieldByName("始发地");
            fieldReceiveArea = report.FieldByName("目的地");
            fieldBigPen = report.FieldByName("大头笔");
        }

        /// <summary>
        /// 每张面单一条记录
        /// </summary>
        private void ReportFetchRecord()
        {
            if (yTotobillEntites == null)
            {
                return;
            }
            foreach (DrarelorPrintBillEntity entity in yTotobillEntites)
            {
                report.DetailGrid.Recordset.Append();
                fieldSendMan.AsString = entity.SendMan;
                fieldSendPhone.AsString = entity.SendPhone;
                fieldSendAddress.AsString = entity.SendProvince + entity.SendCity + entity.SendCounty + entity.SendAddress;
                fieldSendCompany.AsString = entity.SendCompany;
                fieldSendPostcode.AsString = entity.SendPostcode;
                fieldSendDate.AsString = entity.SendDate;
                fieldReceiveMan.AsString = entity.ReceiveMan;
                fieldReceivePhone.AsString = entity.ReceivePhone;
                fieldReceiveAddress.AsString = entity.ReceiveProvince + entity.ReceiveCity + entity.ReceiveCounty + entity.ReceiveAddress;
                fieldReceiveCompany.AsString = entity.ReceiveCompany;
                fieldReceivePostcode.AsString = entity.ReceivePostcode;
                fieldWeight.AsString = entity.Weight;
                fieldGoodsName.AsString = entity.GoodsName;
                fieldTotalNumber.AsString = entity.TotalNumber;
                fieldRemark.AsString = entity.Remark;
                fieldSendArea.AsString = entity.SendCity;
                fieldReceiveArea.AsString = entity.ReceiveCity;
                fieldBigPen.AsString = entity.BigPen;
                report.DetailGrid.Recordset.Post();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.panelInput = new Panel();
            this.txtSendMan = new TextEdit();
            this.txtSendPhone = new TextEdit();
            this.txtSendCompany = new TextEdit();
            this.txtSendPostcode = new TextEdit();
            this.cboSendArea = new GridLookUpEdit();
            this.gvSendArea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSendAreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendAreaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtSendAddress = new TextBox();
            this.txtReceiveMan = new TextEdit();
            this.txtReceivePhone = new TextEdit();
            this.txtReceiveCompany = new TextEdit();
            this.txtReceivePostcode = new TextEdit();
            this.cboReceiveArea = new GridLookUpEdit();
            this.gvReceiveArea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colReceiveAreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveAreaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtReceiveAddress = new TextBox();
            this.txtGoodsName = new TextEdit();
            this.txtWeight = new TextEdit();
            this.txtTotalNumber = new TextEdit();
            this.txtBigPen = new TextEdit();
            this.dtSendDate = new DateEdit();
            this.chkTodaySend = new CheckEdit();
            this.txtRemark = new TextEdit();
            this.chkClearAfterSave = new CheckBox();
            this.chkKeepSender = new CheckBox();
            this.chkOther = new CheckBox();
            this.btnSave = new Button();
            this.btnPrintPreview = new Button();
            this.btnClose = new Button();
            this.panelInput.SuspendLayout();
            this.SuspendLayout();
            this.colSendAreaName.FieldName = DotNet.Model.BaseAreaEntity.FieldFullName;
            this.colSendAreaName.Caption = "地区";
            this.colSendAreaName.Visible = true;
            this.colSendAreaCode.FieldName = DotNet.Model.BaseAreaEntity.FieldSimpleSpelling;
            this.colSendAreaCode.Caption = "简拼";
            this.colSendAreaCode.Visible = true;
            this.gvSendArea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSendAreaName, this.colSendAreaCode });
            this.cboSendArea.Properties.View = this.gvSendArea;
            this.colReceiveAreaName.FieldName = DotNet.Model.BaseAreaEntity.FieldFullName;
            this.colReceiveAreaName.Caption = "地区";
            this.colReceiveAreaName.Visible = true;
            this.colReceiveAreaCode.FieldName = DotNet.Model.BaseAreaEntity.FieldSimpleSpelling;
            this.colReceiveAreaCode.Caption = "简拼";
            this.colReceiveAreaCode.Visible = true;
            this.gvReceiveArea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colReceiveAreaName, this.colReceiveAreaCode });
            this.cboReceiveArea.Properties.View = this.gvReceiveArea;
            // 
            // panelInput：寄件人(左)、收件人(右)、货物与日期(下)
            // 
            this.panelInput.Dock = DockStyle.Fill;
            AddInput("寄件人:", this.txtSendMan, 10, 12, 250);
            AddInput("寄件电话:", this.txtSendPhone, 10, 42, 250);
            AddInput("寄件单位:", this.txtSendCompany, 10, 72, 250);
            AddInput("寄件区域:", this.cboSendArea, 10, 102, 250);
            AddInput("寄件地址:", this.txtSendAddress, 10, 132, 250);
            AddInput("邮政编码:", this.txtSendPostcode, 10, 162, 250);
            AddInput("收件人:", this.txtReceiveMan, 360, 12, 250);
            AddInput("收件电话:", this.txtReceivePhone, 360, 42, 250);
            AddInput("收件单位:", this.txtReceiveCompany, 360, 72, 250);
            AddInput("收件区域:", this.cboReceiveArea, 360, 102, 250);
            AddInput("收件地址:", this.txtReceiveAddress, 360, 132, 250);
            AddInput("邮政编码:", this.txtReceivePostcode, 360, 162, 250);
            AddInput("品名:", this.txtGoodsName, 10, 202, 120);
            AddInput("重量:", this.txtWeight, 210, 202, 70);
            AddInput("数量:", this.txtTotalNumber, 360, 202, 70);
            AddInput("大头笔:", this.txtBigPen, 520, 202, 90);
            AddInput("发件日期:", this.dtSendDate, 10, 232, 120);
            AddInput("备注:", this.txtRemark, 360, 232, 250);
            this.chkTodaySend.Text = "当天发件";
            this.chkTodaySend.Location = new Point(220, 232);
            this.chkTodaySend.Size = new Size(90, 20);
            this.chkTodaySend.CheckedChanged += new EventHandler(this.chkTodaySend_CheckedChanged);
            this.chkClearAfterSave.Text = "保存后清空";
            this.chkClearAfterSave.Checked = true;
            this.chkClearAfterSave.Location = new Point(10, 268);
            this.chkClearAfterSave.Size = new Size(100, 20);
            this.chkKeepSender.Text = "保留寄件人";
            this.chkKeepSender.Location = new Point(120, 268);
            this.chkKeepSender.Size = new Size(100, 20);
            this.chkOther.Text = "其他";
            this.chkOther.Location = new Point(230, 268);
            this.chkOther.Size = new Size(60, 20);
            this.panelInput.Controls.AddRange(new Control[] { this.chkTodaySend, this.chkClearAfterSave, this.chkKeepSender, this.chkOther });
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(360, 264);
            this.btnSave.Size = new Size(80, 28);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.Location = new Point(450, 264);
            this.btnPrintPreview.Size = new Size(80, 28);
            this.btnPrintPreview.Click += new EventHandler(this.btnPrintPreview_Click);
            this.btnClose.Text = "关闭";
            this.btnClose.Location = new Point(540, 264);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Click += new EventHandler(delegate { this.Close(); });
            this.panelInput.Controls.AddRange(new Control[] { this.btnSave, this.btnPrintPreview, this.btnClose });
            // 
            // FrmAddNorrarelBill
            // 
            this.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 310);
            this.Controls.Add(this.panelInput);
            this.MaximizeBox = false;
            this.Name = "FrmAddNorrarelBill";
            this.Text = "主面单录单";
            this.FormClosing += new FormClosingEventHandler(this.FrmAddNorrarelBill_FormClosing);
            this.Load += new EventHandler(this.FrmAddNorrarelBill_Load);
            this.panelInput.ResumeLayout(false);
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
            this.panelInput.Controls.Add(label);
            this.panelInput.Controls.Add(input);
        }
    }
}
