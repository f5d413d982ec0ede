using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 快递预约打印录单：窗体布局、报表字段、加载与打印(FrmAddDrarelorBill.cs 的控件与报表字段)。
    /// </summary>
    public partial class FrmAddDrarelorBill : BaseForm
    {
        public FrmAddDrarelorBill()
        {
            InitializeComponent();
            this.billMger = new DrarelorPrintBillManager();
            this.Report = new grproLib.GridppReport();
            this.Report.Initialize += new Action(this.ReportInitialize);
            this.Report.FetchRecord += new Action(this.ReportFetchRecord);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmAddDrarelorBill_Load(object sender, EventArgs e)
        {
            DataTable areaTable = AreaBiz.GetArea(true);
            if (areaTable.Rows.Count > 0)
            {
                DGVAreaHelp.BindArea(this.gridLookUpSendArea, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
                DGVAreaHelp.BindArea(this.gridLookUpReceiveArea, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
            }
            this.dtSendDate.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
        }

        /// <summary>
        /// 打印：当前录入的面单按默认模板(未设置时为 Template\DRARELORBill.grf)打印
        /// </summary>
        private void btnAffix_Click(object sender, EventArgs e)
        {
            DrarelorPrintBillEntity entity = GetBillEntity();
            if (entity == null)
            {
                return;
            }
            this.billList = new List<DrarelorPrintBillEntity> { entity };
            string templatePath = ManagerHelper.GetDefaultTemplatePath();
            if (string.IsNullOrEmpty(templatePath))
            {
                templatePath = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
            this.Report.LoadFromFile(templatePath);
            this.Report.PrintPreview(true);
        }

        private void ReportInitialize()
        {
            billNoField = Report.FieldByName("运单号");
            codeField = Report.FieldByName("订单号");
            sendManField = Report.FieldByName("寄件人姓名");
            sendPhoneField = Report.FieldByName("寄件人电话");
            sendCompanyField = Report.FieldByName("寄件人公司");
            sendAddField = Report.FieldByName("寄件人详址");
            sendProNameField = Report.FieldByName("寄件人邮编");
            sendProvinceField = Report.FieldByName("寄件省份");
            sendCityField = Report.FieldByName("始发地");
            sendCountyField = Report.FieldByName("寄件区县");
            receiveManField = Report.FieldByName("收件人姓名");
            nameField = Report.FieldByName("品名");
            numField = Report.FieldByName("数量");
            weightField = Report.FieldByName("重量");
            realWeightField = Report.FieldByName("实际重量");
            printDateField = Report.FieldByName("打印时间");
            netCodeField = Report.FieldByName("发件网点");
            packageDescriptionField = Report.FieldByName("包装说明");
            customerDescipField = Report.FieldByName("备注");
        }

        private void ReportFetchRecord()
        {
            if (billList == null)
            {
                return;
            }
            foreach (DrarelorPrintBillEntity bill in billList)
            {
                Report.DetailGrid.Recordset.Append();
                billNoField.AsString = bill.BillCode;
                codeField.AsString = bill.OrderNumber;
                sendManField.AsString = bill.SendMan;
                sendPhoneField.AsString = bill.SendPhone;
                sendCompanyField.AsString = bill.SendCompany;
                sendAddField.AsString = bill.SendProvince + bill.SendCity + bill.SendCounty + bill.SendAddress;
                sendProNameField.AsString = bill.SendPostcode;
                sendProvinceField.AsString = bill.SendProvince;
                sendCityField.AsString = bill.SendCity;
                sendCountyField.AsString = bill.SendCounty;
                receiveManField.AsString = bill.ReceiveMan;
                Report.FieldByName("收件人电话").AsString = bill.ReceivePhone;
                Report.FieldByName("收件人公司").AsString = bill.ReceiveCompany;
                Report.FieldByName("收件人详址").AsString = bill.ReceiveProvince + bill.ReceiveCity + bill.ReceiveCounty + bill.ReceiveAddress;
                Report.FieldByName("目的地").AsString = bill.ReceiveCity;
                nameField.AsString = bill.GoodsName;
                numField.AsString = bill.TotalNumber;
                weightField.AsString = bill.Weight;
                realWeightField.AsString = bill.Weight;
                printDateField.AsString = bill.SendDate;
                netCodeField.AsString = bill.SendSite;
                packageDescriptionField.AsString = bill.GOODS_NAMES;
                customerDescipField.AsString = bill.Remark;
                Report.DetailGrid.Recordset.Post();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.pnlMain = new Panel();
            this.txtSendMan = new TextEdit();
            this.txtSendPhone = new TextEdit();
            this.txtSendCompany = new TextEdit();
            this.txtSendPostcode = new TextEdit();
            this.gridLookUpSendArea = new GridLookUpEdit();
            this.sendAreaView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSendAreaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendAreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtSendAddress = new TextBox();
            this.txtReceiveMan = new TextEdit();
            this.txtReceivePhone = new TextEdit();
            this.txtReceiveCompany = new TextEdit();
            this.txtReceivePostcode = new TextEdit();
            this.gridLookUpReceiveArea = new GridLookUpEdit();
            this.receiveAreaView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colReceiveAreaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveAreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtReceiveAddress = new TextBox();
            this.txtGoodsName = new TextEdit();
            this.txtWeight = new TextEdit();
            this.txtOrderId = new TextEdit();
            this.dtSendDate = new DateEdit();
            this.chkToday = new CheckEdit();
            this.memoPackageDescription = new MemoEdit();
            this.memoRemark = new MemoEdit();
            this.chkContinue = new CheckBox();
            this.chkKeepSender = new CheckBox();
            this.chkBack = new CheckBox();
            this.btnSave = new Button();
            this.btnAffix = new Button();
            this.btnClose = new Button();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            this.colSendAreaName.FieldName = DotNet.Model.BaseAreaEntity.FieldFullName;
            this.colSendAreaName.Caption = "地区";
            this.colSendAreaName.Visible = true;
            this.colSendAreaCode.FieldName = DotNet.Model.BaseAreaEntity.FieldSimpleSpelling;
            this.colSendAreaCode.Caption = "简拼";
            this.colSendAreaCode.Visible = true;
            this.sendAreaView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSendAreaName, this.colSendAreaCode });
            this.gridLookUpSendArea.Properties.View = this.sendAreaView;
            this.colReceiveAreaName.FieldName = DotNet.Model.BaseAreaEntity.FieldFullName;
            this.colReceiveAreaName.Caption = "地区";
            this.colReceiveAreaName.Visible = true;
            this.colReceiveAreaCode.FieldName = DotNet.Model.BaseAreaEntity.FieldSimpleSpelling;
            this.colReceiveAreaCode.Caption = "简拼";
            this.colReceiveAreaCode.Visible = true;
            this.receiveAreaView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colReceiveAreaName, this.colReceiveAreaCode });
            this.gridLookUpReceiveArea.Properties.View = this.receiveAreaView;
            // 
            // pnlMain：寄件人(左)、收件人(右)、货物与日期(下)
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            AddInput("寄件人:", this.txtSendMan, 10, 12, 250);
            AddInput("寄件电话:", this.txtSendPhone, 10, 42, 250);
            AddInput("寄件单位:", this.txtSendCompany, 10, 72, 250);
            AddInput("寄件区域:", this.gridLookUpSendArea, 10, 102, 250);
            AddInput("寄件地址:", this.txtSendAddress, 10, 132, 250);
            AddInput("邮政编码:", this.txtSendPostcode, 10, 162, 250);
            AddInput("收件人:", this.txtReceiveMan, 360, 12, 250);
            AddInput("收件电话:", this.txtReceivePhone, 360, 42, 250);
            AddInput("收件单位:", this.txtReceiveCompany, 360, 72, 250);
            AddInput("收件区域:", this.gridLookUpReceiveArea, 360, 102, 250);
            AddInput("收件地址:", this.txtReceiveAddress, 360, 132, 250);
            AddInput("邮政编码:", this.txtReceivePostcode, 360, 162, 250);
            AddInput("品名:", this.txtGoodsName, 10, 202, 100);
            AddInput("重量:", this.txtWeight, 190, 202, 70);
            AddInput("订单号:", this.txtOrderId, 360, 202, 250);
            AddInput("发件日期:", this.dtSendDate, 10, 232, 120);
            AddInput("包装说明:", this.memoPackageDescription, 360, 232, 250);
            AddInput("备注:", this.memoRemark, 360, 262, 250);
            this.chkToday.Text = "当天发件";
            this.chkToday.Location = new Point(220, 232);
            this.chkToday.Size = new Size(90, 20);
            this.chkContinue.Text = "连续录单";
            this.chkContinue.Checked = true;
            this.chkContinue.Location = new Point(10, 268);
            this.chkContinue.Size = new Size(90, 20);
            this.chkKeepSender.Text = "保留寄件人";
            this.chkKeepSender.Location = new Point(105, 268);
            this.chkKeepSender.Size = new Size(100, 20);
            this.chkBack.Text = "回单";
            this.chkBack.Location = new Point(210, 268);
            this.chkBack.Size = new Size(60, 20);
            this.pnlMain.Controls.AddRange(new Control[] { this.chkToday, this.chkContinue, this.chkKeepSender, this.chkBack });
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(360, 296);
            this.btnSave.Size = new Size(80, 28);
            this.btnSave.Click += new EventHandler(this.BtnSave_Click);
            this.btnAffix.Text = "打印";
            this.btnAffix.Location = new Point(450, 296);
            this.btnAffix.Size = new Size(80, 28);
            this.btnAffix.Click += new EventHandler(this.btnAffix_Click);
            this.btnClose.Text = "关闭";
            this.btnClose.Location = new Point(540, 296);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Click += new EventHandler(delegate { this.Close(); });
            this.pnlMain.Controls.AddRange(new Control[] { this.btnSave, this.btnAffix, this.btnClose });
            // 
            // FrmAddDrarelorBill
            // 
            this.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 340);
            this.Controls.Add(this.pnlMain);
            this.MaximizeBox = false;
            this.Name = "FrmAddDrarelorBill";
            this.Text = "快递预约打印";
            this.FormClosing += new FormClosingEventHandler(this.AddMngForm_FormClosing);
            this.Load += new EventHandler(this.FrmAddDrarelorBill_Load);
            this.pnlMain.ResumeLayout(false);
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
            this.pnlMain.Controls.Add(label);
            this.pnlMain.Controls.Add(input);
        }
    }
}
