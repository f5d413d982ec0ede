namespace DRARELOR.Scan.Client
{
    partial class UcBottomBar
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.signalLamp = new CxFlatUI.Controls.CXSignalLamp();
            this.cxDiskTrackBar = new CxFlatUI.Controls.CXTrackBar();
            this.lbDisk = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cxtMemoryTrackBar = new CxFlatUI.Controls.CXTrackBar();
            this.lbMemory = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbSn = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbLoginTime = new System.Windows.Forms.Label();
            this.lbCpu = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbServer = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tipsNetwork = new System.Windows.Forms.ToolTip(this.components);
            this.tipsClipboard = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(165, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "";
            // 
            // signalLamp
            // 
            this.signalLamp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.signalLamp.IsShowBorder = false;
            this.signalLamp.LampColor = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(0, 204, 102),
        System.Drawing.Color.FromArgb(0, 204, 102),
        System.Drawing.Color.FromArgb(0, 204, 102),
        System.Drawing.Color.FromArgb(0, 204, 102),
        System.Drawing.Color.FromArgb(0, 204, 102)};
            this.signalLamp.Location = new System.Drawing.Point(98, -1);
            this.signalLamp.Name = "signalLamp";
            this.signalLamp.Size = new System.Drawing.Size(39, 39);
            this.signalLamp.TabIndex = 5;
            this.signalLamp.Click += new System.EventHandler(this.signalLamp_Click);
            // 
            // cxDiskTrackBar
            // 
            this.cxDiskTrackBar.L_BarColor = System.Drawing.Color.Azure;
            this.cxDiskTrackBar.L_BarSize = 14;
            this.cxDiskTrackBar.L_IsRound = false;
            this.cxDiskTrackBar.L_Maximum = 100;
            this.cxDiskTrackBar.L_Minimum = 0;
            this.cxDiskTrackBar.L_Orientation = CxFlatUI.Orientation.Horizontal;
            this.cxDiskTrackBar.L_SliderColor = System.Drawing.Color.DodgerBlue;
            this.cxDiskTrackBar.L_Value = 10;
            this.cxDiskTrackBar.Location = new System.Drawing.Point(213, 10);
            this.cxDiskTrackBar.Name = "cxDiskTrackBar";
            this.cxDiskTrackBar.Size = new System.Drawing.Size(136, 14);
            this.cxDiskTrackBar.TabIndex = 6;
            this.cxDiskTrackBar.Text = "";
            // 
            // lbDisk
            // 
            this.lbDisk.AutoSize = true;
            this.lbDisk.Font = new System.Drawing.Font("", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDisk.Location = new System.Drawing.Point(209, 31);
            this.lbDisk.Name = "lbDisk";
            this.lbDisk.Size = new System.Drawing.Size(134, 15);
            this.lbDisk.TabIndex = 7;
            this.lbDisk.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(383, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 18);
            this.label3.TabIndex = 8;
            this.label3.Text = "";
            // 
            // cxtMemoryTrackBar
            // 
            this.cxtMemoryTrackBar.L_BarColor = System.Drawing.Color.FromArgb(165, 214, 167);
            this.cxtMemoryTrackBar.L_BarSize = 14;
            this.cxtMemoryTrackBar.L_IsRound = false;
            this.cxtMemoryTrackBar.L_Maximum = 100;
            this.cxtMemoryTrackBar.L_Minimum = 0;
            this.cxtMemoryTrackBar.L_Orientation = CxFlatUI.Orientation.Horizontal;
            this.cxtMemoryTrackBar.L_SliderColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.cxtMemoryTrackBar.L_Value = 14;
            this.cxtMemoryTrackBar.Location = new System.Drawing.Point(433, 12);
            this.cxtMemoryTrackBar.Name = "cxtMemoryTrackBar";
            this.cxtMemoryTrackBar.Size = new System.Drawing.Size(137, 14);
            this.cxtMemoryTrackBar.TabIndex = 9;
            this.cxtMemoryTrackBar.Text = "";
            // 
            // lbMemory
            // 
            this.lbMemory.AutoSize = true;
            this.lbMemory.Font = new System.Drawing.Font("", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMemory.Location = new System.Drawing.Point(427, 31);
            this.lbMemory.Name = "lbMemory";
            this.lbMemory.Size = new System.Drawing.Size(75, 15);
            this.lbMemory.TabIndex = 10;
            this.lbMemory.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(722, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 18);
            this.label4.TabIndex = 11;
            this.label4.Text = "";
            // 
            // lbSn
            // 
            this.lbSn.AutoSize = true;
            this.lbSn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSn.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSn.Location = new System.Drawing.Point(811, 15);
            this.lbSn.Name = "lbSn";
            this.lbSn.Size = new System.Drawing.Size(58, 18);
            this.lbSn.TabIndex = 12;
            this.lbSn.Text = "";
            this.lbSn.Click += new System.EventHandler(this.lbSn_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1311, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 18);
            this.label5.TabIndex = 13;
            this.label5.Text = "";
            // 
            // lbLoginTime
            // 
            this.lbLoginTime.AutoSize = true;
            this.lbLoginTime.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLoginTime.Location = new System.Drawing.Point(1376, 12);
            this.lbLoginTime.Name = "lbLoginTime";
            this.lbLoginTime.Size = new System.Drawing.Size(58, 18);
            this.lbLoginTime.TabIndex = 14;
            this.lbLoginTime.Text = "";
            // 
            // lbCpu
            // 
            this.lbCpu.AutoSize = true;
            this.lbCpu.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCpu.Location = new System.Drawing.Point(653, 15);
            this.lbCpu.Name = "lbCpu";
            this.lbCpu.Size = new System.Drawing.Size(38, 18);
            this.lbCpu.TabIndex = 16;
            this.lbCpu.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(618, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 18);
            this.label7.TabIndex = 15;
            this.label7.Text = "";
            // 
            // lbServer
            // 
            this.lbServer.AutoSize = true;
            this.lbServer.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbServer.Location = new System.Drawing.Point(1156, 15);
            this.lbServer.Name = "lbServer";
            this.lbServer.Size = new System.Drawing.Size(58, 18);
            this.lbServer.TabIndex = 18;
            this.lbServer.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1093, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 18);
            this.label8.TabIndex = 17;
            this.label8.Text = "";
            // 
            // tipsNetwork
            // 
            this.tipsNetwork.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tipsNetwork.ToolTipTitle = "";
            // 
            // tipsClipboard
            // 
            this.tipsClipboard.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tipsClipboard.ToolTipTitle = "";
            // 
            // UcBottomBar
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 10);
            this.Controls.Add(this.lbServer);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbCpu);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbLoginTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbSn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbMemory);
            this.Controls.Add(this.cxtMemoryTrackBar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbDisk);
            this.Controls.Add(this.cxDiskTrackBar);
            this.Controls.Add(this.signalLamp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "UcBottomBar";
            this.Size = new System.Drawing.Size(1682, 58);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private CxFlatUI.Controls.CXSignalLamp signalLamp;
        private CxFlatUI.Controls.CXTrackBar cxDiskTrackBar;
        private System.Windows.Forms.Label lbDisk;
        private System.Windows.Forms.Label label3;
        private CxFlatUI.Controls.CXTrackBar cxtMemoryTrackBar;
        private System.Windows.Forms.Label lbMemory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbSn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbLoginTime;
        private System.Windows.Forms.Label lbCpu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbServer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolTip tipsNetwork;
        private System.Windows.Forms.ToolTip tipsClipboard;
    }
}
