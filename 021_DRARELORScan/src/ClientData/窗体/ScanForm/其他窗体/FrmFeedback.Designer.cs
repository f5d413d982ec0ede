namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    partial class FrmFeedback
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFeedback));
            this.cxfeedback = new CxFlatUI.CxFlatTextArea();
            this.label1 = new System.Windows.Forms.Label();
            this.cxphone = new CxFlatUI.CxFlatTextBox();
            this.cxSubmit = new CxFlatUI.Controls.CxFlatButton();
            this.SuspendLayout();
            this.cxfeedback.Font = new System.Drawing.Font("宋体", 10F);
            this.cxfeedback.Hint = "请输入您的意见或建议";
            this.cxfeedback.Location = new System.Drawing.Point(12, 12);
            this.cxfeedback.MaxLength = 300;
            this.cxfeedback.Multiline = true;
            this.cxfeedback.Name = "cxfeedback";
            this.cxfeedback.PasswordChar = '\0';
            this.cxfeedback.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.cxfeedback.SelectedText = "";
            this.cxfeedback.SelectionLength = 0;
            this.cxfeedback.SelectionStart = 0;
            this.cxfeedback.Size = new System.Drawing.Size(776, 311);
            this.cxfeedback.TabIndex = 0;
            this.cxfeedback.TabStop = false;
            this.cxfeedback.UseSystemPasswordChar = false;
            this.cxfeedback.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cxfeedback_KeyUp);
            this.cxfeedback.TextChanged += new System.EventHandler(this.cxfeedback_TextChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 384);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "联系方式：";
            this.cxphone.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cxphone.DataSource = null;
            this.cxphone.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.cxphone.Hint = "请输入联系电话";
            this.cxphone.Location = new System.Drawing.Point(119, 371);
            this.cxphone.MaxLength = 14;
            this.cxphone.Multiline = false;
            this.cxphone.Name = "cxphone";
            this.cxphone.PasswordChar = '\0';
            this.cxphone.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.cxphone.SelectedText = "";
            this.cxphone.SelectionLength = 0;
            this.cxphone.SelectionStart = 0;
            this.cxphone.Size = new System.Drawing.Size(259, 43);
            this.cxphone.TabIndex = 1;
            this.cxphone.TabStop = false;
            this.cxphone.UseSystemPasswordChar = false;
            this.cxphone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cxphone_KeyDown);
            this.cxSubmit.ButtonType = CxFlatUI.ButtonType.Primary;
            this.cxSubmit.CustomizedColor = System.Drawing.Color.Empty;
            this.cxSubmit.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.cxSubmit.Location = new System.Drawing.Point(481, 376);
            this.cxSubmit.Name = "cxSubmit";
            this.cxSubmit.Radius = 10;
            this.cxSubmit.Size = new System.Drawing.Size(116, 38);
            this.cxSubmit.TabIndex = 3;
            this.cxSubmit.Text = "提交";
            this.cxSubmit.TextColor = System.Drawing.Color.White;
            this.cxSubmit.Click += new System.EventHandler(this.cxSubmit_Click);
            this.cxSubmit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cxSubmit_KeyDown);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.cxSubmit);
            this.Controls.Add(this.cxphone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cxfeedback);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFeedback";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "意见反馈";
            this.Load += new System.EventHandler(this.FrmFeedback_Load);
            this.Enter += new System.EventHandler(this.FrmFeedback_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CxFlatUI.CxFlatTextArea cxfeedback;
        private System.Windows.Forms.Label label1;
        private CxFlatUI.CxFlatTextBox cxphone;
        private CxFlatUI.Controls.CxFlatButton cxSubmit;
    }
}
