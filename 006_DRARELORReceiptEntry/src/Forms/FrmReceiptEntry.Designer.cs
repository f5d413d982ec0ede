namespace DRARELOR.ReceiptEntry
{
    partial class FrmReceiptEntry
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
            this.lblBillCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.lblSignMan = new DevExpress.XtraEditors.LabelControl();
            this.txtSignMan = new DevExpress.XtraEditors.TextEdit();
            this.dtSignDate = new DevExpress.XtraEditors.DateEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpload = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.Location = new System.Drawing.Point(12, 15);
            this.lblBillCode.Text = "运单号";
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Location = new System.Drawing.Point(60, 12);
            this.txtBillCode.Size = new System.Drawing.Size(150, 21);
            this.lblSignMan.Name = "lblSignMan";
            this.lblSignMan.Location = new System.Drawing.Point(220, 15);
            this.lblSignMan.Text = "签收人";
            this.txtSignMan.Name = "txtSignMan";
            this.txtSignMan.Location = new System.Drawing.Point(268, 12);
            this.txtSignMan.Size = new System.Drawing.Size(100, 21);
            this.dtSignDate.Name = "dtSignDate";
            this.dtSignDate.Location = new System.Drawing.Point(378, 12);
            this.dtSignDate.Size = new System.Drawing.Size(140, 21);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Location = new System.Drawing.Point(528, 10);
            this.btnAdd.Text = "录入";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Location = new System.Drawing.Point(610, 10);
            this.btnUpload.Text = "上传";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Location = new System.Drawing.Point(692, 10);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.gridView.OptionsSelection.MultiSelect = true;
            this.ClientSize = new System.Drawing.Size(784, 456);
            this.Controls.Add(this.lblBillCode);
            this.Controls.Add(this.txtBillCode);
            this.Controls.Add(this.lblSignMan);
            this.Controls.Add(this.txtSignMan);
            this.Controls.Add(this.dtSignDate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.gridControl);
            this.Name = "FrmReceiptEntry";
            this.Text = "签收录入";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblBillCode;
        private DevExpress.XtraEditors.TextEdit txtBillCode;
        private DevExpress.XtraEditors.LabelControl lblSignMan;
        private DevExpress.XtraEditors.TextEdit txtSignMan;
        private DevExpress.XtraEditors.DateEdit dtSignDate;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnUpload;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    }
}
