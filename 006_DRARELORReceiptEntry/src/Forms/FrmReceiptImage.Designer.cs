namespace DRARELOR.ReceiptEntry
{
    partial class FrmReceiptImage
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.cmbUrlType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnUpload = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Location = new System.Drawing.Point(12, 10);
            this.btnSelect.Text = "选择图片目录";
            this.btnSelect.Size = new System.Drawing.Size(100, 23);
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.cmbUrlType.Name = "cmbUrlType";
            this.cmbUrlType.Location = new System.Drawing.Point(122, 12);
            this.cmbUrlType.Size = new System.Drawing.Size(100, 21);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Location = new System.Drawing.Point(232, 10);
            this.btnUpload.Text = "上传";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Location = new System.Drawing.Point(12, 42);
            this.lblMessage.AutoSize = true;
            this.gridControl.Name = "gridControl";
            this.gridControl.Location = new System.Drawing.Point(12, 64);
            this.gridControl.Size = new System.Drawing.Size(760, 380);
            this.gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridControl.MainView = this.gridView;
            this.gridView.Name = "gridView";
            this.gridView.GridControl = this.gridControl;
            this.gridView.OptionsBehavior.Editable = false;
            this.ClientSize = new System.Drawing.Size(784, 456);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.cmbUrlType);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.gridControl);
            this.Name = "FrmReceiptImage";
            this.Text = "图片签收";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.ComboBoxEdit cmbUrlType;
        private DevExpress.XtraEditors.SimpleButton btnUpload;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    }
}
