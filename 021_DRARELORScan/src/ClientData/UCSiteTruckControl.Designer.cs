using System.Drawing;
using System.Windows.Forms;
using CxFlatUI;
using CxFlatUI.Controls;
using DRARELOR.Scan.ClientData.窗体.UserControls;

namespace DRARELOR.Scan.ClientData
{
    partial class UCSiteTruckControl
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
            this.lbRequireCarSign = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbTruckLine = new CxFlatUI.CxFlatComboBox();
            this.chkMultipTurck = new System.Windows.Forms.CheckBox();
            this.cxFlatBtnMutipleTruckConfig = new CxFlatUI.Controls.CxFlatButton();
            this.lbOperationCode = new System.Windows.Forms.Label();
            this.ucSiteTruckItemInfo = new DRARELOR.Scan.ClientData.窗体.UserControls.UCSiteTruckItem();
            this.SuspendLayout();
            // 
            // lbRequireCarSign
            // 
            this.lbRequireCarSign.AutoSize = true;
            this.lbRequireCarSign.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F);
            this.lbRequireCarSign.ForeColor = System.Drawing.Color.Red;
            this.lbRequireCarSign.Location = new System.Drawing.Point(267, 22);
            this.lbRequireCarSign.Name = "lbRequireCarSign";
            this.lbRequireCarSign.Size = new System.Drawing.Size(17, 18);
            this.lbRequireCarSign.TabIndex = 110;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(2, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 25);
            this.label7.TabIndex = 112;
            // 
            // cbTruckLine
            // 
            this.cbTruckLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTruckLine.DropDownHeight = 300;
            this.cbTruckLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTruckLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTruckLine.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbTruckLine.FormattingEnabled = true;
            this.cbTruckLine.IntegralHeight = false;
            this.cbTruckLine.ItemHeight = 40;
            this.cbTruckLine.Location = new System.Drawing.Point(53, 6);
            this.cbTruckLine.Margin = new System.Windows.Forms.Padding(4);
            this.cbTruckLine.MaxLength = 40;
            this.cbTruckLine.Name = "cbTruckLine";
            this.cbTruckLine.Size = new System.Drawing.Size(262, 46);
            this.cbTruckLine.TabIndex = 113;
            // 
            // chkMultipTurck
            // 
            this.chkMultipTurck.AutoSize = true;
            this.chkMultipTurck.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkMultipTurck.Location = new System.Drawing.Point(669, 21);
            this.chkMultipTurck.Name = "chkMultipTurck";
            this.chkMultipTurck.Size = new System.Drawing.Size(110, 22);
            this.chkMultipTurck.TabIndex = 115;
            this.chkMultipTurck.UseVisualStyleBackColor = true;
            this.chkMultipTurck.Visible = false;
            this.chkMultipTurck.CheckedChanged += new System.EventHandler(this.chkMultipTurck_CheckedChanged);
            // 
            // cxFlatBtnMutipleTruckConfig
            // 
            this.cxFlatBtnMutipleTruckConfig.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnMutipleTruckConfig.ButtonType = CxFlatUI.ButtonType.Primary;
            this.cxFlatBtnMutipleTruckConfig.CustomizedColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.cxFlatBtnMutipleTruckConfig.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F);
            this.cxFlatBtnMutipleTruckConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnMutipleTruckConfig.Location = new System.Drawing.Point(446, 6);
            this.cxFlatBtnMutipleTruckConfig.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnMutipleTruckConfig.Name = "cxFlatBtnMutipleTruckConfig";
            this.cxFlatBtnMutipleTruckConfig.Radius = 5;
            this.cxFlatBtnMutipleTruckConfig.Size = new System.Drawing.Size(186, 46);
            this.cxFlatBtnMutipleTruckConfig.TabIndex = 116;
            this.cxFlatBtnMutipleTruckConfig.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnMutipleTruckConfig.Visible = false;
            this.cxFlatBtnMutipleTruckConfig.Click += new System.EventHandler(this.cxFlatBtnMutipleTruckConfig_Click);
            // 
            // lbOperationCode
            // 
            this.lbOperationCode.AutoSize = true;
            this.lbOperationCode.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOperationCode.ForeColor = System.Drawing.Color.Red;
            this.lbOperationCode.Location = new System.Drawing.Point(86, 45);
            this.lbOperationCode.Name = "lbOperationCode";
            this.lbOperationCode.Size = new System.Drawing.Size(28, 25);
            this.lbOperationCode.TabIndex = 124;
            this.lbOperationCode.Visible = false;
            // 
            // ucSiteTruckItemInfo
            // 
            this.ucSiteTruckItemInfo.CompletedAction = null;
            this.ucSiteTruckItemInfo.CurrentTruck = null;
            this.ucSiteTruckItemInfo.CurrentTruckLine = null;
            this.ucSiteTruckItemInfo.DeliverDirection = null;
            this.ucSiteTruckItemInfo.DeliveryCode = null;
            this.ucSiteTruckItemInfo.InputingTiggerAction = null;
            this.ucSiteTruckItemInfo.InputTiggerAction = null;
            this.ucSiteTruckItemInfo.Location = new System.Drawing.Point(322, -7);
            this.ucSiteTruckItemInfo.Name = "ucSiteTruckItemInfo";
            this.ucSiteTruckItemInfo.NoNeedTruckLine = false;
            this.ucSiteTruckItemInfo.PreLoad = false;
            this.ucSiteTruckItemInfo.Size = new System.Drawing.Size(779, 70);
            this.ucSiteTruckItemInfo.TabIndex = 114;
            this.ucSiteTruckItemInfo.TaskCreatedAction = null;
            // 
            // UCSiteTruckControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbOperationCode);
            this.Controls.Add(this.chkMultipTurck);
            this.Controls.Add(this.cxFlatBtnMutipleTruckConfig);
            this.Controls.Add(this.ucSiteTruckItemInfo);
            this.Controls.Add(this.cbTruckLine);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbRequireCarSign);
            this.Name = "UCSiteTruckControl";
            this.Size = new System.Drawing.Size(1223, 76);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbRequireCarSign;
        public CxFlatUI.CxFlatComboBox cbTruckLine;
        private System.Windows.Forms.Label label7;
        private DRARELOR.Scan.ClientData.窗体.UserControls.UCSiteTruckItem ucSiteTruckItemInfo;
        private System.Windows.Forms.CheckBox chkMultipTurck;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnMutipleTruckConfig;
        private System.Windows.Forms.Label lbOperationCode;
    }
}
