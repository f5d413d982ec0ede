using System.Windows.Forms;

namespace DRARELOR.Scan.Update
{
    public partial class FrmCheckUpdate : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components = null;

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
            btnRestartUpdate = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            btnUpdate = new System.Windows.Forms.Button();
            lblVersion = new System.Windows.Forms.Label();
            lblVersionHead = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            lblDesc = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnRestartUpdate
            // 
            btnRestartUpdate.Location = new System.Drawing.Point(600, 318);
            btnRestartUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnRestartUpdate.Name = "btnRestartUpdate";
            btnRestartUpdate.Size = new System.Drawing.Size(114, 33);
            btnRestartUpdate.TabIndex = 12;
            btnRestartUpdate.Text = "重新更新";
            btnRestartUpdate.UseVisualStyleBackColor = true;
            btnRestartUpdate.Visible = false;
            btnRestartUpdate.Click += btnRestartUpdate_Click;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(600, 316);
            btnClose.Margin = new System.Windows.Forms.Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(112, 34);
            btnClose.TabIndex = 18;
            btnClose.Text = "下次再说";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Visible = false;
            btnClose.Click += btnClose_Click;
            // 
            // btnUpdate
            // 
            btnUpdate.Location = new System.Drawing.Point(482, 318);
            btnUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(110, 33);
            btnUpdate.TabIndex = 13;
            btnUpdate.Text = "立即更新";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Visible = false;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new System.Drawing.Point(130, 326);
            lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(0, 18);
            lblVersion.TabIndex = 17;
            // 
            // lblVersionHead
            // 
            lblVersionHead.AutoSize = true;
            lblVersionHead.Location = new System.Drawing.Point(39, 326);
            lblVersionHead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblVersionHead.Name = "lblVersionHead";
            lblVersionHead.Size = new System.Drawing.Size(98, 18);
            lblVersionHead.TabIndex = 16;
            lblVersionHead.Text = "当前版本：";
            // 
            // groupBox1
            // 
            groupBox1.Location = new System.Drawing.Point(14, 288);
            groupBox1.Margin = new System.Windows.Forms.Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(4);
            groupBox1.Size = new System.Drawing.Size(700, 15);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            // 
            // lblDesc
            // 
            lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            lblDesc.Location = new System.Drawing.Point(0, 0);
            lblDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDesc.Name = "lblDesc";
            lblDesc.Size = new System.Drawing.Size(519, 92);
            lblDesc.TabIndex = 20;
            lblDesc.Text = "等待中";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(42, 87);
            pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(142, 132);
            pictureBox1.TabIndex = 19;
            pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblDesc);
            panel1.Location = new System.Drawing.Point(194, 106);
            panel1.Margin = new System.Windows.Forms.Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(519, 92);
            panel1.TabIndex = 22;
            // 
            // FrmCheckUpdate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(735, 364);
            Controls.Add(panel1);
            Controls.Add(pictureBox1);
            Controls.Add(btnRestartUpdate);
            Controls.Add(btnClose);
            Controls.Add(btnUpdate);
            Controls.Add(lblVersion);
            Controls.Add(lblVersionHead);
            Controls.Add(groupBox1);
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCheckUpdate";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "客户端平台升级程序";
            TopMost = true;
            Load += FrmCheckUpdate_Load;
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Button btnRestartUpdate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVersionHead;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panel1;
    }
}
