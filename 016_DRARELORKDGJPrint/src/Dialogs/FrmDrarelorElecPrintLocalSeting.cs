using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 电子面单打印设置：默认打印机与默认模板(DZMD)
    /// </summary>
    public class FrmDrarelorElecPrintLocalSeting : BaseForm
    {
        private Form mainWnd;
        private LabelControl lblPrinter;
        private ComboBoxEdit cmbPrinter;
        private LabelControl lblTemplate;
        private ComboBoxEdit cmbTemplate;
        private SimpleButton btnSave;

        public FrmDrarelorElecPrintLocalSeting()
        {
            InitializeComponent();
        }

        public void setMainWnd(Form main)
        {
            mainWnd = main;
        }

        private void FrmDrarelorElecPrintLocalSeting_Load(object sender, EventArgs e)
        {
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cmbPrinter.Properties.Items.Add(printer);
            }
            // 电子面单模板按 "快递名称-模板名称" 列出并保存(补打窗体、已打印订单按此形式读取)
            List<BaseTemplateEntity> templates = new BaseTemplateManager(DBConHelper.DbHelper).GetList<BaseTemplateEntity>(0, null);
            foreach (BaseExpressEntity express in new BaseExpressManager(DBConHelper.DbHelper).GetList<BaseExpressEntity>(0, null))
            {
                foreach (BaseTemplateEntity template in templates.FindAll(t => t.ExpressId == Convert.ToString(express.Id) && t.BillType == "电子面单" && t.Status == "有效"))
                {
                    cmbTemplate.Properties.Items.Add(express.Name + "-" + template.Name);
                }
            }
            cmbPrinter.Text = ManagerHelper.GetMDDefaultPrinter("DZMD");
            cmbTemplate.Text = ManagerHelper.GetMDDefaultTemplatePath("DZMD");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ManagerHelper.SaveMDPrinterName(cmbPrinter.Text, "DZMD");
            ManagerHelper.SaveMDDefaultPrintTemplate(cmbTemplate.Text, "DZMD");
            // 订单打印按 "快递公司编号-模板名称" 取默认电子面单模板(设置 DZMD)
            List<BaseExpressEntity> expresses = new BaseExpressManager(DBConHelper.DbHelper).GetList<BaseExpressEntity>(0, null);
            BaseTemplateEntity template = new BaseTemplateManager(DBConHelper.DbHelper).GetList<BaseTemplateEntity>(0, null)
                .FirstOrDefault(t => t.BillType == "电子面单" && expresses.Any(x => Convert.ToString(x.Id) == t.ExpressId && x.Name + "-" + t.Name == cmbTemplate.Text));
            if (template != null)
            {
                UserConfigHelper.SetValue("DZMD", template.ExpressId + "-" + template.Name);
            }
            XtraMessageBox.Show("保存成功", AppMessage.MSG0000);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblPrinter = new LabelControl();
            this.cmbPrinter = new ComboBoxEdit();
            this.lblTemplate = new LabelControl();
            this.cmbTemplate = new ComboBoxEdit();
            this.btnSave = new SimpleButton();
            this.SuspendLayout();
            this.lblPrinter.Location = new Point(20, 24);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Text = "打印机";
            this.cmbPrinter.Location = new Point(90, 20);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new Size(240, 24);
            this.lblTemplate.Location = new Point(20, 60);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Text = "模板";
            this.cmbTemplate.Location = new Point(90, 56);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new Size(240, 24);
            this.btnSave.Location = new Point(250, 96);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 26);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(350, 136);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.cmbPrinter);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.btnSave);
            this.Name = "FrmDrarelorElecPrintLocalSeting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印设置";
            this.Load += new EventHandler(this.FrmDrarelorElecPrintLocalSeting_Load);
            this.ResumeLayout(false);
        }
    }
}
