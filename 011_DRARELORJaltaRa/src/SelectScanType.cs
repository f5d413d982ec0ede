using System;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 选择扫描类型：保存到扫描库参数 BarcodeType/ComboBoxEdit/cmScanType（BarCodeTypeSelect 按它打开扫描头）
    /// </summary>
    public class SelectScanType : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit cmScanType;
        private DevExpress.XtraEditors.SimpleButton btnOK;

        public SelectScanType()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.cmScanType.Text))
            {
                return;
            }
            new BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection)).SetParameter("BarcodeType", "ComboBoxEdit", "cmScanType", this.cmScanType.Text);
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmScanType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.cmScanType.Location = new System.Drawing.Point(20, 20);
            this.cmScanType.Name = "cmScanType";
            this.cmScanType.Size = new System.Drawing.Size(180, 21);
            this.cmScanType.Properties.Items.Add("DRARELORBarCode");
            this.btnOK.Location = new System.Drawing.Point(210, 18);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(300, 60);
            this.Controls.Add(this.cmScanType);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectScanType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择扫描类型";
            this.ResumeLayout(false);
        }
    }
}
