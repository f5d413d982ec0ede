namespace DRARELOR.Scan.Client.ScanForm
{
    partial class FrmImport
    {
        /// <summary>必需的设计器变量</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>清理所有正在使用的资源</summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImport));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUploadDisable = new CxFlatUI.Controls.CxFlatButton();
            this.labFail = new System.Windows.Forms.Label();
            this.labOk = new System.Windows.Forms.Label();
            this.btnClear = new CxFlatUI.Controls.CxFlatButton();
            this.btnUpload = new CxFlatUI.Controls.CxFlatButton();
            this.btnSlectFile = new CxFlatUI.Controls.CxFlatButton();
            this.btnDownTmp = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.lblSimple = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSimple);
            this.panel1.Controls.Add(this.btnUploadDisable);
            this.panel1.Controls.Add(this.labFail);
            this.panel1.Controls.Add(this.labOk);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnUpload);
            this.panel1.Controls.Add(this.btnSlectFile);
            this.panel1.Controls.Add(this.btnDownTmp);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1096, 145);
            this.panel1.TabIndex = 0;
            // 
            // btnUploadDisable
            // 
            this.btnUploadDisable.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnUploadDisable.CustomizedColor = System.Drawing.Color.Gray;
            this.btnUploadDisable.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F);
            this.btnUploadDisable.Location = new System.Drawing.Point(187, 97);
            this.btnUploadDisable.Name = "btnUploadDisable";
            this.btnUploadDisable.Radius = 10;
            this.btnUploadDisable.Size = new System.Drawing.Size(120, 30);
            this.btnUploadDisable.TabIndex = 7;
            this.btnUploadDisable.TextColor = System.Drawing.Color.White;
            // 
            // labFail
            // 
            this.labFail.AutoSize = true;
            this.labFail.Font = new System.Drawing.Font(DefaultFont.FontFamily, 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFail.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labFail.Location = new System.Drawing.Point(829, 97);
            this.labFail.Name = "labFail";
            this.labFail.Size = new System.Drawing.Size(147, 20);
            this.labFail.TabIndex = 6;
            this.labFail.Visible = false;
            // 
            // labOk
            // 
            this.labOk.AutoSize = true;
            this.labOk.Font = new System.Drawing.Font(DefaultFont.FontFamily, 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labOk.ForeColor = System.Drawing.Color.ForestGreen;
            this.labOk.Location = new System.Drawing.Point(643, 97);
            this.labOk.Name = "labOk";
            this.labOk.Size = new System.Drawing.Size(147, 20);
            this.labOk.TabIndex = 5;
            this.labOk.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.ButtonType = CxFlatUI.ButtonType.Default;
            this.btnClear.CustomizedColor = System.Drawing.Color.Empty;
            this.btnClear.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F);
            this.btnClear.Location = new System.Drawing.Point(327, 97);
            this.btnClear.Name = "btnClear";
            this.btnClear.Radius = 10;
            this.btnClear.Size = new System.Drawing.Size(120, 30);
            this.btnClear.TabIndex = 4;
            this.btnClear.TextColor = System.Drawing.Color.White;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnUpload.CustomizedColor = System.Drawing.Color.FromArgb(58, 121, 255);
            this.btnUpload.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F);
            this.btnUpload.Location = new System.Drawing.Point(187, 97);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Radius = 10;
            this.btnUpload.Size = new System.Drawing.Size(120, 30);
            this.btnUpload.TabIndex = 3;
            this.btnUpload.TextColor = System.Drawing.Color.White;
            this.btnUpload.Visible = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnSlectFile
            // 
            this.btnSlectFile.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnSlectFile.CustomizedColor = System.Drawing.Color.FromArgb(58, 121, 255);
            this.btnSlectFile.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F);
            this.btnSlectFile.Location = new System.Drawing.Point(49, 97);
            this.btnSlectFile.Name = "btnSlectFile";
            this.btnSlectFile.Radius = 10;
            this.btnSlectFile.Size = new System.Drawing.Size(120, 30);
            this.btnSlectFile.TabIndex = 2;
            this.btnSlectFile.TextColor = System.Drawing.Color.White;
            this.btnSlectFile.Click += new System.EventHandler(this.btnSlectFile_Click);
            // 
            // btnDownTmp
            // 
            this.btnDownTmp.AutoSize = true;
            this.btnDownTmp.Font = new System.Drawing.Font(DefaultFont.FontFamily, 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownTmp.LinkArea = new System.Windows.Forms.LinkArea(0, 8);
            this.btnDownTmp.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.btnDownTmp.Location = new System.Drawing.Point(643, 34);
            this.btnDownTmp.Name = "btnDownTmp";
            this.btnDownTmp.Size = new System.Drawing.Size(157, 20);
            this.btnDownTmp.TabIndex = 1;
            this.btnDownTmp.TabStop = true;
            this.btnDownTmp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnDownTmp_LinkClicked);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font(DefaultFont.FontFamily, 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(46, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(562, 73);
            this.label1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 145);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1096, 441);
            this.panel2.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(1096, 441);
            this.listView1.TabIndex = 84;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.VirtualMode = true;
            this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
            // 
            // lblSimple
            // 
            this.lblSimple.AutoSize = true;
            this.lblSimple.Font = new System.Drawing.Font(DefaultFont.FontFamily, 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSimple.LinkArea = new System.Windows.Forms.LinkArea(0, 8);
            this.lblSimple.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblSimple.LinkColor = System.Drawing.Color.Red;
            this.lblSimple.Location = new System.Drawing.Point(833, 34);
            this.lblSimple.Name = "lblSimple";
            this.lblSimple.Size = new System.Drawing.Size(131, 29);
            this.lblSimple.TabIndex = 8;
            this.lblSimple.TabStop = true;
            this.lblSimple.UseCompatibleTextRendering = true;
            this.lblSimple.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSimple_LinkClicked);
            // 
            // FrmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 586);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FrmImport";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmImport_FormClosed);
            this.Load += new System.EventHandler(this.FrmImport_Load);
            this.Resize += new System.EventHandler(this.FrmImport_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel btnDownTmp;
        private System.Windows.Forms.Label label1;
        private CxFlatUI.Controls.CxFlatButton btnSlectFile;
        private CxFlatUI.Controls.CxFlatButton btnUpload;
        private CxFlatUI.Controls.CxFlatButton btnClear;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labFail;
        private System.Windows.Forms.Label labOk;
        private System.Windows.Forms.ListView listView1;
        private CxFlatUI.Controls.CxFlatButton btnUploadDisable;
        private System.Windows.Forms.LinkLabel lblSimple;
    }
}
