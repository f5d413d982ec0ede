using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 淘宝电子面单录单：窗体布局、加载、录入转面单与打印(FrmAddDrarelorTaoBaoBill.cs 的控件与报表字段)。
    /// </summary>
    public partial class FrmAddDrarelorTaoBaoBill : BaseForm
    {
        public FrmAddDrarelorTaoBaoBill()
        {
            InitializeComponent();
            this.drarelorPrintBillManager = new DrarelorPrintBillManager();
            this.GridppReport = new grproLib.GridppReport();
            this.GridppReport.Initialize += new Action(this.ReportInitialize);
            this.GridppReport.FetchRecord += new Action(this.ReportFetchRecord);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmAddDrarelorTaoBaoBill_Load(object sender, EventArgs e)
        {
            // 目的城市：本地地区表中的城市(第二级)
            DataTable areaTable = DRARELOR.KDGJPrint.Utilities.Business.AreaBiz.GetArea(true);
            DataTable cities = new DataTable();
            cities.Columns.Add("Cityid");
            cities.Columns.Add("Cityname");
            foreach (DataRow row in areaTable.Rows)
            {
                string[] parts = Convert.ToString(row[DotNet.Model.BaseAreaEntity.FieldFullName]).Split('-');
                if (parts.Length == 2)
                {
                    cities.Rows.Add(row[DotNet.Model.BaseAreaEntity.FieldId], parts[1]);
                }
            }
            this.ddlReceiverCityname.Properties.DataSource = cities;
            this.ddlReceiverCityname.Properties.DisplayMember = "Cityname";
            this.ddlReceiverCityname.Properties.ValueMember = "Cityname";
            this.dateTimeInput1.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
        }

        /// <summary>
        /// 录入内容转为面单(编辑时在已存的面单上改)
        /// </summary>
        private DrarelorPrintBillEntity GetInsertModel()
        {
            DrarelorPrintBillEntity bill = null;
            if (!string.IsNullOrEmpty(this.SelectedId))
            {
                bill = this.drarelorPrintBillManager.GetObject(this.SelectedId);
            }
            if (bill == null)
            {
                bill = new DrarelorPrintBillEntity();
            }
            bill.BillCode = this.txtDrarelorBillWaybillno.Text.Trim();
            bill.SendMan = this.txtSenderName.Text.Trim();
            bill.SendPhone = this.txtSenderMobile.Text.Trim();
            bill.SendCompany = this.txtSenderCompanyName.Text.Trim();
            bill.SendProvince = this.txtSenderProv.Text.Trim();
            bill.SendCity = this.txtSenderCity.Text.Trim();
            bill.SendCounty = this.txtSenderDistrict.Text.Trim();
            bill.SendAddress = this.txtSenderDetail.Text.Trim();
            bill.SendDate = this.dateTimeInput1.Text;
            bill.ReceiveMan = this.txtReceiverName.Text.Trim();
            bill.ReceiveCompany = this.chkReceiverIsCompany.Checked ? this.txtReceiverCompanyName.Text.Trim() : "";
            bill.ReceiveCity = this.ddlReceiverCityname.Text.Trim();
            bill.ReceiveCounty = this.txtReceiverDistrict.Text.Trim();
            bill.ReceiveAddress = this.txtReceiverDetail.Text.Trim();
            bill.GoodsName = this.ddlGoodsType.Text.Trim();
            bill.Weight = this.txtWeight.Text.Trim();
            bill.Remark = this.txtRemarkTemp.Text.Trim();
            return bill;
        }

        /// <summary>
        /// 打印当前录入的面单(默认模板，未设置时为 Template\DRARELORBill.grf)
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            DrarelorPrintBillEntity bill = GetInsertModel();
            this.printBillList = new List<DrarelorPrintBillEntity> { bill };
            string templatePath = ManagerHelper.GetDefaultTemplatePath();
            if (string.IsNullOrEmpty(templatePath))
            {
                templatePath = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
            this.GridppReport.LoadFromFile(templatePath);
            this.GridppReport.PrintPreview(true);
        }

        private void ReportInitialize()
        {
            BillCode = GridppReport.FieldByName("运单号");
            BCustomerName = GridppReport.FieldByName("寄件人姓名");
            BCustomerMobile = GridppReport.FieldByName("寄件人电话");
            BCustomerProv = GridppReport.FieldByName("寄件省份");
            BCustomerCity = GridppReport.FieldByName("始发地");
            BCustomerArea = GridppReport.FieldByName("寄件区县");
            BCustomerCompany = GridppReport.FieldByName("寄件人公司");
            BCustomerAddr = GridppReport.FieldByName("寄件人详址");
            BReceiverName = GridppReport.FieldByName("收件人姓名");
            BReceiverMobile = GridppReport.FieldByName("收件人电话");
            BReceiverProv = GridppReport.FieldByName("收件省份");
            BReceiverCity = GridppReport.FieldByName("目的地");
            BReceiverArea = GridppReport.FieldByName("收件区县");
            BReceiverAddr = GridppReport.FieldByName("收件人详址");
            BReceiverCompany = GridppReport.FieldByName("收件人公司");
            BGoodsType = GridppReport.FieldByName("品名");
            PayMode = GridppReport.FieldByName("付款方式");
            BGoodsWeight = GridppReport.FieldByName("重量");
            BRemark = GridppReport.FieldByName("备注");
        }

        private void ReportFetchRecord()
        {
            if (printBillList == null)
            {
                return;
            }
            foreach (DrarelorPrintBillEntity bill in printBillList)
            {
                GridppReport.DetailGrid.Recordset.Append();
                BillCode.AsString = bill.BillCode;
                BCustomerName.AsString = bill.SendMan;
                BCustomerMobile.AsString = bill.SendPhone;
                BCustomerProv.AsString = bill.SendProvince;
                BCustomerCity.AsString = bill.SendCity;
                BCustomerArea.AsString = bill.SendCounty;
                BCustomerCompany.AsString = bill.SendCompany;
                BCustomerAddr.AsString = bill.SendAddress;
                BReceiverName.AsString = bill.ReceiveMan;
                BReceiverMobile.AsString = bill.ReceivePhone;
                BReceiverProv.AsString = bill.ReceiveProvince;
                BReceiverCity.AsString = bill.ReceiveCity;
                BReceiverArea.AsString = bill.ReceiveCounty;
                BReceiverAddr.AsString = bill.ReceiveAddress;
                BReceiverCompany.AsString = bill.ReceiveCompany;
                BGoodsType.AsString = bill.GoodsName;
                PayMode.AsString = bill.PaymentType;
                BGoodsWeight.AsString = bill.Weight;
                BRemark.AsString = bill.Remark;
                GridppReport.DetailGrid.Recordset.Post();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttcRemind = new DevExpress.Utils.ToolTipController();
            this.HsDrarelorTaoBao = new Panel();
            this.txtDrarelorBillWaybillno = new TextEdit();
            this.txtSenderName = new TextEdit();
            this.txtSenderMobile = new TextEdit();
            this.txtSenderCompanyName = new TextBox();
            this.txtSenderProv = new TextEdit();
            this.txtSenderCity = new TextEdit();
            this.txtSenderDistrict = new TextEdit();
            this.txtSenderDetail = new TextEdit();
            this.txtReceiverName = new TextEdit();
            this.txtTaobaoWw = new TextEdit();
            this.txtReceiverCompanyName = new TextBox();
            this.chkReceiverIsCompany = new CheckEdit();
            this.ddlReceiverCityname = new GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCityname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCityid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtReceiverDistrict = new TextEdit();
            this.txtReceiverDetail = new TextEdit();
            this.ddlGoodsType = new GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCheckType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtWeight = new TextEdit();
            this.dateTimeInput1 = new DateEdit();
            this.txtRemarkTemp = new TextEdit();
            this.chkOpenAuto = new CheckBox();
            this.ckbIsPrint = new CheckBox();
            this.ckbIsSmallPaper = new CheckBox();
            this.btnOK = new Button();
            this.btnNew = new Button();
            this.btnCancel = new Button();
            this.HsDrarelorTaoBao.SuspendLayout();
            this.SuspendLayout();
            this.colCityname.FieldName = "Cityname";
            this.colCityname.Caption = "城市";
            this.colCityname.Visible = true;
            this.colCityid.FieldName = "Cityid";
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCityname, this.colCityid });
            this.ddlReceiverCityname.Properties.View = this.gridView5;
            this.colCheckName.FieldName = "CheckName";
            this.colCheckName.Caption = "快件产品";
            this.colCheckName.Visible = true;
            this.colCheckType.FieldName = "CheckType";
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCheckName, this.colCheckType });
            this.ddlGoodsType.Properties.View = this.gridView1;
            // 
            // HsDrarelorTaoBao：运单号、寄件人(左)、收件人(右)、快件(下)
            // 
            this.HsDrarelorTaoBao.Dock = DockStyle.Fill;
            AddInput("运单号:", this.txtDrarelorBillWaybillno, 10, 12, 250);
            AddInput("寄件人:", this.txtSenderName, 10, 42, 250);
            AddInput("寄件电话:", this.txtSenderMobile, 10, 72, 250);
            AddInput("寄件单位:", this.txtSenderCompanyName, 10, 102, 250);
            AddInput("省份:", this.txtSenderProv, 10, 132, 70);
            AddInput("城市:", this.txtSenderCity, 155, 132, 70);
            AddInput("区县:", this.txtSenderDistrict, 10, 162, 70);
            AddInput("寄件地址:", this.txtSenderDetail, 10, 192, 250);
            AddInput("旺旺号:", this.txtTaobaoWw, 360, 12, 250);
            AddInput("收件人:", this.txtReceiverName, 360, 42, 250);
            AddInput("收件单位:", this.txtReceiverCompanyName, 360, 72, 250);
            AddInput("目的城市:", this.ddlReceiverCityname, 360, 102, 250);
            AddInput("区县:", this.txtReceiverDistrict, 360, 132, 250);
            AddInput("收件地址:", this.txtReceiverDetail, 360, 162, 250);
            AddInput("快件产品:", this.ddlGoodsType, 360, 192, 250);
            AddInput("重量:", this.txtWeight, 10, 232, 70);
            AddInput("发件日期:", this.dateTimeInput1, 155, 232, 120);
            AddInput("备注:", this.txtRemarkTemp, 360, 232, 250);
            this.chkReceiverIsCompany.Text = "单位";
            this.chkReceiverIsCompany.Location = new Point(690, 72);
            this.chkReceiverIsCompany.Size = new Size(60, 20);
            this.chkOpenAuto.Text = "保存后清空";
            this.chkOpenAuto.Checked = true;
            this.chkOpenAuto.Location = new Point(10, 268);
            this.chkOpenAuto.Size = new Size(100, 20);
            this.ckbIsPrint.Text = "连续打印";
            this.ckbIsPrint.Location = new Point(115, 268);
            this.ckbIsPrint.Size = new Size(90, 20);
            this.ckbIsSmallPaper.Text = "小纸张";
            this.ckbIsSmallPaper.Location = new Point(210, 268);
            this.ckbIsSmallPaper.Size = new Size(80, 20);
            this.HsDrarelorTaoBao.Controls.AddRange(new Control[] { this.chkReceiverIsCompany, this.chkOpenAuto, this.ckbIsPrint, this.ckbIsSmallPaper });
            this.btnOK.Text = "保存";
            this.btnOK.Location = new Point(360, 264);
            this.btnOK.Size = new Size(80, 28);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnNew.Text = "打印";
            this.btnNew.Location = new Point(450, 264);
            this.btnNew.Size = new Size(80, 28);
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnCancel.Text = "关闭";
            this.btnCancel.Location = new Point(540, 264);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Click += new EventHandler(delegate { this.Close(); });
            this.HsDrarelorTaoBao.Controls.AddRange(new Control[] { this.btnOK, this.btnNew, this.btnCancel });
            // 
            // FrmAddDrarelorTaoBaoBill
            // 
            this.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 310);
            this.Controls.Add(this.HsDrarelorTaoBao);
            this.MaximizeBox = false;
            this.Name = "FrmAddDrarelorTaoBaoBill";
            this.Text = "淘宝电子面单打印";
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_Event);
            this.Load += new EventHandler(this.FrmAddDrarelorTaoBaoBill_Load);
            this.HsDrarelorTaoBao.ResumeLayout(false);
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
            this.HsDrarelorTaoBao.Controls.Add(label);
            this.HsDrarelorTaoBao.Controls.Add(input);
        }
    }
}
