namespace DRARELOR.Scan.Client
{
    partial class UcStatusBar
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelNav = new System.Windows.Forms.Panel();
            this.picNave = new System.Windows.Forms.PictureBox();
            this.pannelpictureBoxLogo = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.pannelParent = new System.Windows.Forms.Panel();
            this.panelLeftContainer = new System.Windows.Forms.TableLayoutPanel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.lbContent = new System.Windows.Forms.Label();
            this.pannelTimer = new System.Windows.Forms.Panel();
            this.lbTimeSpan = new System.Windows.Forms.Label();
            this.pannelMaxMinBox = new System.Windows.Forms.Panel();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.pic_Max = new System.Windows.Forms.PictureBox();
            this.pic_Min = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNave)).BeginInit();
            this.pannelpictureBoxLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.pannelParent.SuspendLayout();
            this.panelLeftContainer.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.pannelTimer.SuspendLayout();
            this.pannelMaxMinBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Min)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNav
            // 
            this.panelNav.Controls.Add(this.picNave);
            this.panelNav.Location = new System.Drawing.Point(3, 2);
            this.panelNav.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelNav.Name = "panelNav";
            this.panelNav.Size = new System.Drawing.Size(61, 58);
            this.panelNav.TabIndex = 5;
            this.panelNav.Visible = false;
            // 
            // picNave
            // 
            this.picNave.BackColor = System.Drawing.Color.Transparent;
            this.picNave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picNave.Image = global::DRARELOR.Scan.ClientData.Properties.Resources.expand_right;
            this.picNave.Location = new System.Drawing.Point(0, 0);
            this.picNave.Margin = new System.Windows.Forms.Padding(4);
            this.picNave.Name = "picNave";
            this.picNave.Size = new System.Drawing.Size(61, 58);
            this.picNave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picNave.TabIndex = 7;
            this.picNave.TabStop = false;
            this.picNave.Click += new System.EventHandler(this.picNave_Click);
            // 
            // pannelpictureBoxLogo
            // 
            this.pannelpictureBoxLogo.Controls.Add(this.pictureBoxLogo);
            this.pannelpictureBoxLogo.Location = new System.Drawing.Point(70, 2);
            this.pannelpictureBoxLogo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pannelpictureBoxLogo.Name = "pannelpictureBoxLogo";
            this.pannelpictureBoxLogo.Size = new System.Drawing.Size(160, 58);
            this.pannelpictureBoxLogo.TabIndex = 5;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLogo.Image = global::DRARELOR.Scan.ClientData.Properties.Resources.DRARELORLogo;
            this.pictureBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLogo.Margin = new System.Windows.Forms.Padding(4, 4, 6, 6);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(160, 58);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 7;
            this.pictureBoxLogo.TabStop = false;
            // 
            // pannelParent
            // 
            this.pannelParent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(67)))), ((int)(((byte)(95)))));
            this.pannelParent.Controls.Add(this.panelLeftContainer);
            this.pannelParent.Controls.Add(this.pannelTimer);
            this.pannelParent.Controls.Add(this.pannelMaxMinBox);
            this.pannelParent.Cursor = System.Windows.Forms.Cursors.Default;
            this.pannelParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pannelParent.Location = new System.Drawing.Point(0, 0);
            this.pannelParent.Margin = new System.Windows.Forms.Padding(4);
            this.pannelParent.Name = "pannelParent";
            this.pannelParent.Size = new System.Drawing.Size(1478, 62);
            this.pannelParent.TabIndex = 24;
            this.pannelParent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.pannelParent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // panelLeftContainer
            // 
            this.panelLeftContainer.ColumnCount = 3;
            this.panelLeftContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLeftContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLeftContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLeftContainer.Controls.Add(this.panelNav, 0, 0);
            this.panelLeftContainer.Controls.Add(this.pannelpictureBoxLogo, 1, 0);
            this.panelLeftContainer.Controls.Add(this.panelContent, 2, 0);
            this.panelLeftContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftContainer.Location = new System.Drawing.Point(0, 0);
            this.panelLeftContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelLeftContainer.Name = "panelLeftContainer";
            this.panelLeftContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.panelLeftContainer.Size = new System.Drawing.Size(1181, 62);
            this.panelLeftContainer.TabIndex = 6;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.lbContent);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(236, 2);
            this.panelContent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(942, 58);
            this.panelContent.TabIndex = 4;
            this.panelContent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panelContent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // lbContent
            // 
            this.lbContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(3)))), ((int)(((byte)(51)))));
            this.lbContent.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lbContent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbContent.ForeColor = System.Drawing.Color.White;
            this.lbContent.Location = new System.Drawing.Point(-1, 14);
            this.lbContent.Margin = new System.Windows.Forms.Padding(4, 30, 4, 100);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(942, 34);
            this.lbContent.TabIndex = 2;
            this.lbContent.Text = "设备编号:-";
            this.lbContent.Click += new System.EventHandler(this.label1_Click);
            this.lbContent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            this.lbContent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            // 
            // pannelTimer
            // 
            this.pannelTimer.Controls.Add(this.lbTimeSpan);
            this.pannelTimer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pannelTimer.Location = new System.Drawing.Point(1181, 0);
            this.pannelTimer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pannelTimer.Name = "pannelTimer";
            this.pannelTimer.Size = new System.Drawing.Size(145, 62);
            this.pannelTimer.TabIndex = 5;
            this.pannelTimer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.pannelTimer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // lbTimeSpan
            // 
            this.lbTimeSpan.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.lbTimeSpan.ForeColor = System.Drawing.Color.White;
            this.lbTimeSpan.Location = new System.Drawing.Point(3, 20);
            this.lbTimeSpan.Name = "lbTimeSpan";
            this.lbTimeSpan.Size = new System.Drawing.Size(142, 42);
            this.lbTimeSpan.TabIndex = 3;
            this.lbTimeSpan.Text = "00:00:00";
            this.lbTimeSpan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pannelMaxMinBox
            // 
            this.pannelMaxMinBox.Controls.Add(this.pic_Close);
            this.pannelMaxMinBox.Controls.Add(this.pic_Max);
            this.pannelMaxMinBox.Controls.Add(this.pic_Min);
            this.pannelMaxMinBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.pannelMaxMinBox.Location = new System.Drawing.Point(1326, 0);
            this.pannelMaxMinBox.Margin = new System.Windows.Forms.Padding(4);
            this.pannelMaxMinBox.Name = "pannelMaxMinBox";
            this.pannelMaxMinBox.Size = new System.Drawing.Size(152, 62);
            this.pannelMaxMinBox.TabIndex = 5;
            // 
            // pic_Close
            // 
            this.pic_Close.BackColor = System.Drawing.Color.Transparent;
            this.pic_Close.Image = global::DRARELOR.Scan.ClientData.Properties.Resources.image_close;
            this.pic_Close.Location = new System.Drawing.Point(110, 20);
            this.pic_Close.Margin = new System.Windows.Forms.Padding(4);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(24, 24);
            this.pic_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Close.TabIndex = 7;
            this.pic_Close.TabStop = false;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            this.pic_Close.MouseEnter += new System.EventHandler(this.pic_Close_MouseEnter);
            this.pic_Close.MouseLeave += new System.EventHandler(this.pic_Close_MouseLeave);
            // 
            // pic_Max
            // 
            this.pic_Max.BackColor = System.Drawing.Color.Transparent;
            this.pic_Max.Image = global::DRARELOR.Scan.ClientData.Properties.Resources.image_restore;
            this.pic_Max.Location = new System.Drawing.Point(70, 20);
            this.pic_Max.Margin = new System.Windows.Forms.Padding(4);
            this.pic_Max.Name = "pic_Max";
            this.pic_Max.Size = new System.Drawing.Size(24, 24);
            this.pic_Max.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Max.TabIndex = 6;
            this.pic_Max.TabStop = false;
            this.pic_Max.Click += new System.EventHandler(this.pic_Max_Click);
            this.pic_Max.MouseEnter += new System.EventHandler(this.pic_Max_MouseEnter);
            this.pic_Max.MouseLeave += new System.EventHandler(this.pic_Max_MouseLeave);
            // 
            // pic_Min
            // 
            this.pic_Min.BackColor = System.Drawing.Color.Transparent;
            this.pic_Min.Image = global::DRARELOR.Scan.ClientData.Properties.Resources.image_min;
            this.pic_Min.Location = new System.Drawing.Point(32, 20);
            this.pic_Min.Margin = new System.Windows.Forms.Padding(4);
            this.pic_Min.Name = "pic_Min";
            this.pic_Min.Size = new System.Drawing.Size(24, 24);
            this.pic_Min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Min.TabIndex = 5;
            this.pic_Min.TabStop = false;
            this.pic_Min.Click += new System.EventHandler(this.pic_Min_Click);
            this.pic_Min.MouseEnter += new System.EventHandler(this.pic_Min_MouseEnter);
            this.pic_Min.MouseLeave += new System.EventHandler(this.pic_Min_MouseLeave);
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipTitle = "帮助信息";
            // 
            // UcStatusBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pannelParent);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcStatusBar";
            this.Size = new System.Drawing.Size(1478, 62);
            this.panelNav.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNave)).EndInit();
            this.pannelpictureBoxLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.pannelParent.ResumeLayout(false);
            this.panelLeftContainer.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.pannelTimer.ResumeLayout(false);
            this.pannelMaxMinBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Min)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pannelMaxMinBox;
        private System.Windows.Forms.PictureBox pic_Close;
        private System.Windows.Forms.PictureBox pic_Max;
        private System.Windows.Forms.PictureBox pic_Min;
        private System.Windows.Forms.Panel pannelParent;
        private System.Windows.Forms.Label lbContent;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbTimeSpan;
        private System.Windows.Forms.Panel pannelTimer;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelNav;
        private System.Windows.Forms.PictureBox picNave;
        private System.Windows.Forms.TableLayoutPanel panelLeftContainer;
        private System.Windows.Forms.Panel pannelpictureBoxLogo;
        private System.Windows.Forms.PictureBox pictureBoxLogo;

    }
}
