namespace DRARELOR.Scan.ClientData.窗体.UserControl
{
    partial class UCSiteMultiTurckControl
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
            this.txtNextSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbPort = new System.Windows.Forms.Label();
            this.ucSiteTruckControlInfo = new UCSiteTruckControl();
            this.SuspendLayout();
            // 
            // txtNextSite
            // 
            this.txtNextSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNextSite.BackColor = System.Drawing.Color.Transparent;
            this.txtNextSite.BindingMaps = null;
            this.txtNextSite.DataSource = null;
            this.txtNextSite.Enabled = false;
            this.txtNextSite.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNextSite.ForeColor = System.Drawing.Color.Gainsboro;
            this.txtNextSite.Hint = "";
            this.txtNextSite.Location = new System.Drawing.Point(68, 67);
            this.txtNextSite.Margin = new System.Windows.Forms.Padding(4);
            this.txtNextSite.MaxLength = 32767;
            this.txtNextSite.MinScrollHeight = 0;
            this.txtNextSite.MinWidth = 274;
            this.txtNextSite.Multiline = false;
            this.txtNextSite.Name = "";
            this.txtNextSite.PasswordChar = '\0';
            this.txtNextSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNextSite.SelectedText = "";
            this.txtNextSite.SelectionLength = 0;
            this.txtNextSite.SelectionStart = 0;
            this.txtNextSite.Size = new System.Drawing.Size(256, 48);
            this.txtNextSite.SplitString = null;
            this.txtNextSite.TabIndex = 66;
            this.txtNextSite.TabStop = false;
            this.txtNextSite.UseSystemPasswordChar = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(-9, 79);
            this.label2.Name = "";
            this.label2.Size = new System.Drawing.Size(71, 25);
            this.label2.TabIndex = 67;
            this.label2.Text = "";
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPort.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lbPort.Location = new System.Drawing.Point(2, 7);
            this.lbPort.Name = "";
            this.lbPort.Size = new System.Drawing.Size(48, 28);
            this.lbPort.TabIndex = 68;
            this.lbPort.Text = "";
            // 
            // ucSiteTruckControlInfo
            // 
            this.ucSiteTruckControlInfo.CompletedAction = null;
            this.ucSiteTruckControlInfo.Location = new System.Drawing.Point(14, 133);
            this.ucSiteTruckControlInfo.Name = "";
            this.ucSiteTruckControlInfo.Size = new System.Drawing.Size(1223, 67);
            this.ucSiteTruckControlInfo.TabIndex = 0;
            // 
            // UCSiteMultiTurckControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.txtNextSite);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ucSiteTruckControlInfo);
            this.Name = "";
            this.Size = new System.Drawing.Size(1237, 203);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UCSiteTruckControl ucSiteTruckControlInfo;
        private CxFlatUI.CxAutoCompleteTextBox txtNextSite;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbPort;
    }
}
