namespace DRARELOR.Scan.Client
{
    partial class UCCenterTruckControl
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
            this.chkTruckStatus = new System.Windows.Forms.CheckBox();
            this.panelTurck = new System.Windows.Forms.Panel();
            this.lbTailRequire = new System.Windows.Forms.Label();
            this.lbOperationCode = new System.Windows.Forms.Label();
            this.chkReUsedTurck = new System.Windows.Forms.CheckBox();
            this.lbCarSign = new System.Windows.Forms.Label();
            this.lblNeedCheckTail = new System.Windows.Forms.Label();
            this.txtTruckTaiCode = new CxFlatUI.CxFlatTextBox();
            this.lbTruckCode = new System.Windows.Forms.Label();
            this.txtCarSign = new CxFlatUI.CxFlatTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelTurck.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkTruckStatus
            // 
            this.chkTruckStatus.AutoSize = true;
            this.chkTruckStatus.Font = new System.Drawing.Font("FontFamilyA", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTruckStatus.Location = new System.Drawing.Point(8, 28);
            this.chkTruckStatus.Name = "chkTruckStatus";
            this.chkTruckStatus.Size = new System.Drawing.Size(91, 22);
            this.chkTruckStatus.TabIndex = 112;
            this.chkTruckStatus.Text = "chkTruckStatus";
            this.chkTruckStatus.UseVisualStyleBackColor = true;
            this.chkTruckStatus.CheckedChanged += new System.EventHandler(this.chkTruckStatus_CheckedChanged);
            // 
            // panelTurck
            // 
            this.panelTurck.Controls.Add(this.lbTailRequire);
            this.panelTurck.Controls.Add(this.lbOperationCode);
            this.panelTurck.Controls.Add(this.chkReUsedTurck);
            this.panelTurck.Controls.Add(this.lbCarSign);
            this.panelTurck.Controls.Add(this.lblNeedCheckTail);
            this.panelTurck.Controls.Add(this.txtTruckTaiCode);
            this.panelTurck.Controls.Add(this.lbTruckCode);
            this.panelTurck.Controls.Add(this.txtCarSign);
            this.panelTurck.Controls.Add(this.label3);
            this.panelTurck.Location = new System.Drawing.Point(104, 12);
            this.panelTurck.Name = "panelTurck";
            this.panelTurck.Size = new System.Drawing.Size(791, 87);
            this.panelTurck.TabIndex = 115;
            // 
            // lbTailRequire
            // 
            this.lbTailRequire.AutoSize = true;
            this.lbTailRequire.Font = new System.Drawing.Font("FontFamilyA", 9F);
            this.lbTailRequire.ForeColor = System.Drawing.Color.Red;
            this.lbTailRequire.Location = new System.Drawing.Point(327, 18);
            this.lbTailRequire.Name = "lbTailRequire";
            this.lbTailRequire.Size = new System.Drawing.Size(17, 18);
            this.lbTailRequire.TabIndex = 123;
            this.lbTailRequire.Text = "RequiredMark";
            this.lbTailRequire.Visible = false;
            // 
            // lbOperationCode
            // 
            this.lbOperationCode.AutoSize = true;
            this.lbOperationCode.Font = new System.Drawing.Font("FontFamilyB", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOperationCode.ForeColor = System.Drawing.Color.Red;
            this.lbOperationCode.Location = new System.Drawing.Point(91, 54);
            this.lbOperationCode.Name = "lbOperationCode";
            this.lbOperationCode.Size = new System.Drawing.Size(28, 25);
            this.lbOperationCode.TabIndex = 122;
            this.lbOperationCode.Text = "lbOperationCode";
            // 
            // chkReUsedTurck
            // 
            this.chkReUsedTurck.AutoSize = true;
            this.chkReUsedTurck.Font = new System.Drawing.Font("FontFamilyA", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkReUsedTurck.Location = new System.Drawing.Point(680, 18);
            this.chkReUsedTurck.Name = "chkReUsedTurck";
            this.chkReUsedTurck.Size = new System.Drawing.Size(110, 22);
            this.chkReUsedTurck.TabIndex = 121;
            this.chkReUsedTurck.Text = "chkReUsedTurck";
            this.chkReUsedTurck.UseVisualStyleBackColor = true;
            // 
            // lbCarSign
            // 
            this.lbCarSign.AutoSize = true;
            this.lbCarSign.Font = new System.Drawing.Font("FontFamilyA", 9F);
            this.lbCarSign.ForeColor = System.Drawing.Color.Red;
            this.lbCarSign.Location = new System.Drawing.Point(14, 15);
            this.lbCarSign.Name = "lbCarSign";
            this.lbCarSign.Size = new System.Drawing.Size(17, 18);
            this.lbCarSign.TabIndex = 120;
            this.lbCarSign.Text = "RequiredMark";
            this.lbCarSign.Visible = false;
            // 
            // lblNeedCheckTail
            // 
            this.lblNeedCheckTail.AutoSize = true;
            this.lblNeedCheckTail.Font = new System.Drawing.Font("FontFamilyB", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNeedCheckTail.ForeColor = System.Drawing.Color.Red;
            this.lblNeedCheckTail.Location = new System.Drawing.Point(481, 54);
            this.lblNeedCheckTail.Name = "lblNeedCheckTail";
            this.lblNeedCheckTail.Size = new System.Drawing.Size(106, 28);
            this.lblNeedCheckTail.TabIndex = 119;
            this.lblNeedCheckTail.Text = "lblNeedCheckTail";
            this.lblNeedCheckTail.Visible = false;
            // 
            // txtTruckTaiCode
            // 
            this.txtTruckTaiCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtTruckTaiCode.DataSource = null;
            this.txtTruckTaiCode.Font = new System.Drawing.Font("FontFamilyB", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTruckTaiCode.ForeColor = System.Drawing.Color.Gainsboro;
            this.txtTruckTaiCode.Hint = "txtTruckTaiCodeHint";
            this.txtTruckTaiCode.Location = new System.Drawing.Point(418, 4);
            this.txtTruckTaiCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtTruckTaiCode.MaxLength = 32767;
            this.txtTruckTaiCode.Multiline = false;
            this.txtTruckTaiCode.Name = "txtTruckTaiCode";
            this.txtTruckTaiCode.PasswordChar = '\0';
            this.txtTruckTaiCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTruckTaiCode.SelectedText = "";
            this.txtTruckTaiCode.SelectionLength = 0;
            this.txtTruckTaiCode.SelectionStart = 0;
            this.txtTruckTaiCode.Size = new System.Drawing.Size(255, 48);
            this.txtTruckTaiCode.TabIndex = 117;
            this.txtTruckTaiCode.TabStop = false;
            this.txtTruckTaiCode.UseSystemPasswordChar = false;
            this.txtTruckTaiCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckTaiCode_KeyPress);
            // 
            // lbTruckCode
            // 
            this.lbTruckCode.AutoSize = true;
            this.lbTruckCode.Font = new System.Drawing.Font("FontFamilyB", 9F, System.Drawing.FontStyle.Bold);
            this.lbTruckCode.Location = new System.Drawing.Point(346, 16);
            this.lbTruckCode.Name = "lbTruckCode";
            this.lbTruckCode.Size = new System.Drawing.Size(71, 25);
            this.lbTruckCode.TabIndex = 118;
            this.lbTruckCode.Text = "lbTruckCode";
            // 
            // txtCarSign
            // 
            this.txtCarSign.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCarSign.DataSource = null;
            this.txtCarSign.Font = new System.Drawing.Font("FontFamilyB", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCarSign.ForeColor = System.Drawing.Color.Gainsboro;
            this.txtCarSign.Hint = "txtCarSignHint";
            this.txtCarSign.Location = new System.Drawing.Point(92, 2);
            this.txtCarSign.Margin = new System.Windows.Forms.Padding(4);
            this.txtCarSign.MaxLength = 32767;
            this.txtCarSign.Multiline = false;
            this.txtCarSign.Name = "txtCarSign";
            this.txtCarSign.PasswordChar = '\0';
            this.txtCarSign.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCarSign.SelectedText = "";
            this.txtCarSign.SelectionLength = 0;
            this.txtCarSign.SelectionStart = 0;
            this.txtCarSign.Size = new System.Drawing.Size(222, 48);
            this.txtCarSign.TabIndex = 115;
            this.txtCarSign.TabStop = false;
            this.txtCarSign.UseSystemPasswordChar = false;
            this.txtCarSign.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCarSign_KeyPress);
            this.txtCarSign.Leave += new System.EventHandler(this.txtCarSign_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("FontFamilyB", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(30, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 25);
            this.label3.TabIndex = 116;
            this.label3.Text = "label3";
            // 
            // UCCenterTruckControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTurck);
            this.Controls.Add(this.chkTruckStatus);
            this.Name = "UCCenterTruckControl";
            this.Size = new System.Drawing.Size(900, 99);
            this.panelTurck.ResumeLayout(false);
            this.panelTurck.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkTruckStatus;
        private System.Windows.Forms.Panel panelTurck;
        private System.Windows.Forms.Label lbTailRequire;
        private System.Windows.Forms.Label lbOperationCode;
        private System.Windows.Forms.CheckBox chkReUsedTurck;
        private System.Windows.Forms.Label lbCarSign;
        private System.Windows.Forms.Label lblNeedCheckTail;
        private CxFlatUI.CxFlatTextBox txtTruckTaiCode;
        private System.Windows.Forms.Label lbTruckCode;
        private CxFlatUI.CxFlatTextBox txtCarSign;
        private System.Windows.Forms.Label label3;
    }
}
