// Designer code for FrmUpdateKDZT, which the first commit lacks: written from the controls FrmUpdateKDZT.cs names.
namespace DRARELOR.KDGJPrint
{
    partial class FrmUpdateKDZT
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
            this.components = new System.ComponentModel.Container();
            this.cmbbusinessType = new DRARELOR.KDGJPrint.Common.ComAutoComplete();
            this.cmbServerType = new DRARELOR.KDGJPrint.Common.ComAutoComplete();
            this.cmbKindType = new DRARELOR.KDGJPrint.Common.ComAutoComplete();
            this.cmbPayType = new DRARELOR.KDGJPrint.Common.ComAutoComplete();
            this.txtMarkDestination = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnNo = new DevExpress.XtraEditors.SimpleButton();
            this._validationProvider = new DevExpress.XtraEditors.DXErrorProvider.ValidationProvider(this.components);
            this.SuspendLayout();
            string[] captions = { "业务类型:", "快递主版本号:", "订单类型:", "付款方式:", "大头笔:" };
            DevExpress.XtraEditors.BaseEdit[] edits = { this.cmbbusinessType, this.cmbServerType, this.cmbKindType, this.cmbPayType, this.txtMarkDestination };
            string[] names = { "cmbbusinessType", "cmbServerType", "cmbKindType", "cmbPayType", "txtMarkDestination" };
            for (int i = 0; i < edits.Length; i++)
            {
                DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
                label.Text = captions[i];
                label.Location = new System.Drawing.Point(20, 23 + i * 35);
                edits[i].Name = names[i];
                edits[i].Location = new System.Drawing.Point(110, 20 + i * 35);
                edits[i].Size = new System.Drawing.Size(220, 20);
                edits[i].TabIndex = i;
                this.Controls.Add(label);
                this.Controls.Add(edits[i]);
            }
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(150, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(255, 200);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 6;
            this.btnNo.Text = "关闭";
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // FrmUpdateKDZT
            // 
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdateKDZT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更改快递主版本号";
            this.Load += new System.EventHandler(this.FrmUpdateKDZT_Load);
            this.ResumeLayout(false);
        }

        private DRARELOR.KDGJPrint.Common.ComAutoComplete cmbbusinessType;
        private DRARELOR.KDGJPrint.Common.ComAutoComplete cmbServerType;
        private DRARELOR.KDGJPrint.Common.ComAutoComplete cmbKindType;
        private DRARELOR.KDGJPrint.Common.ComAutoComplete cmbPayType;
        private DevExpress.XtraEditors.TextEdit txtMarkDestination;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnNo;
        private DevExpress.XtraEditors.DXErrorProvider.ValidationProvider _validationProvider;
    }
}
