using CxFlatUI.Controls;

namespace DRARELOR.Scan.Client.ScanForm
{
    partial class FrmScanReceiptNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new CxFlatUI.Controls.CXListView();
            this.col序号 = new System.Windows.Forms.ColumnHeader();
            this.col运单编号 = new System.Windows.Forms.ColumnHeader();
            this.colRealName = new System.Windows.Forms.ColumnHeader();
            this.colTargetSite = new System.Windows.Forms.ColumnHeader();
            this.col收件员 = new System.Windows.Forms.ColumnHeader();
            this.col重量 = new System.Windows.Forms.ColumnHeader();
            this.col扫描时间 = new System.Windows.Forms.ColumnHeader();
            this.col长宽高 = new System.Windows.Forms.ColumnHeader();
            this.col货物类型 = new System.Windows.Forms.ColumnHeader();
            this.col班次 = new System.Windows.Forms.ColumnHeader();
            this.col状态 = new System.Windows.Forms.ColumnHeader();
            this.col内容 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelrolling = new System.Windows.Forms.Panel();
            this.ctxHistory = new CxFlatUI.Controls.CxFlatButton();
            this.lblCode = new System.Windows.Forms.Label();
            this.cxFlatBtnExport = new CxFlatUI.Controls.CxFlatButton();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblUploadFatal = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblUploadFail = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblUnUpload = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblUploaded = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbxTargetSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelNumber = new System.Windows.Forms.Panel();
            this.lbNumBer = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panelLWH = new System.Windows.Forms.Panel();
            this.txt_long = new CxFlatUI.CxFlatTextBox();
            this.txt_width = new CxFlatUI.CxFlatTextBox();
            this.txt_height = new CxFlatUI.CxFlatTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lbSplit = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBXLayer = new CxFlatUI.CxFlatCheckBox();
            this.cxSplitCheckBox = new CxFlatUI.CxFlatCheckBox();
            this.checkbxAutoTargetSite = new CxFlatUI.CxFlatCheckBox();
            this.checkbxBisMan = new CxFlatUI.CxFlatCheckBox();
            this.checkbxRealName = new CxFlatUI.CxFlatCheckBox();
            this.cbInputWeight = new CxFlatUI.CxFlatCheckBox();
            this.cb_benable = new CxFlatUI.CxFlatCheckBox();
            this.btn_setBalance = new CxFlatUI.Controls.CxFlatButton();
            this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbGoods = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnClear = new CxFlatUI.Controls.CxFlatButton();
            this.cbClass = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.tbxRecMan = new CxFlatUI.CxAutoCompleteTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWeight = new CxFlatUI.CxFlatTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCode = new CxFlatUI.CxFlatTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelrolling.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelNumber.SuspendLayout();
            this.panelLWH.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listView1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 366);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1924, 676);
            this.panel3.TabIndex = 16;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col序号,
            this.col运单编号,
            this.colRealName,
            this.colTargetSite,
            this.col收件员,
            this.col重量,
            this.col扫描时间,
            this.col长宽高,
            this.col货物类型,
            this.col班次,
            this.col状态,
            this.col内容});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(22, 62);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(1880, 584);
            this.listView1.TabIndex = 83;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // col序号
            // 
            this.col序号.Text = "序号";
            this.col序号.Width = 0;
            // 
            // col运单编号
            // 
            this.col运单编号.Text = "运单编号";
            this.col运单编号.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col运单编号.Width = 160;
            // 
            // colRealName
            // 
            this.colRealName.Text = "实名认证";
            this.colRealName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRealName.Width = 100;
            // 
            // colTargetSite
            // 
            this.colTargetSite.Text = "指定网点";
            this.colTargetSite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTargetSite.Width = 120;
            // 
            // col收件员
            // 
            this.col收件员.Text = "收件员";
            this.col收件员.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col收件员.Width = 120;
            // 
            // col重量
            // 
            this.col重量.Text = "重量（KG）";
            this.col重量.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col重量.Width = 111;
            // 
            // col扫描时间
            // 
            this.col扫描时间.Text = "扫描时间";
            this.col扫描时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描时间.Width = 160;
            // 
            // col长宽高
            // 
            this.col长宽高.Text = "长宽高";
            this.col长宽高.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col长宽高.Width = 106;
            // 
            // col货物类型
            // 
            this.col货物类型.Text = "货物类型";
            this.col货物类型.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col货物类型.Width = 83;
            // 
            // col班次
            // 
            this.col班次.Text = "班次";
            this.col班次.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // col状态
            // 
            this.col状态.Text = "状态";
            this.col状态.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col状态.Width = 82;
            // 
            // col内容
            // 
            this.col内容.Text = "内容";
            this.col内容.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col内容.Width = 250;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panelrolling);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(22, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(30, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1880, 62);
            this.panel2.TabIndex = 81;
            // 
            // panelrolling
            // 
            this.panelrolling.Controls.Add(this.ctxHistory);
            this.panelrolling.Controls.Add(this.lblCode);
            this.panelrolling.Controls.Add(this.cxFlatBtnExport);
            this.panelrolling.Controls.Add(this.labelEnd);
            this.panelrolling.Controls.Add(this.labelStart);
            this.panelrolling.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelrolling.Location = new System.Drawing.Point(850, 0);
            this.panelrolling.Margin = new System.Windows.Forms.Padding(4);
            this.panelrolling.Name = "panelrolling";
            this.panelrolling.Size = new System.Drawing.Size(900, 62);
            this.panelrolling.TabIndex = 16;
            // 
            // ctxHistory
            // 
            this.ctxHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctxHistory.BackColor = System.Drawing.Color.White;
            this.ctxHistory.ButtonType = CxFlatUI.ButtonType.Ellipse;
            this.ctxHistory.CustomizedColor = System.Drawing.Color.Red;
            this.ctxHistory.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxHistory.ForeColor = System.Drawing.Color.White;
            this.ctxHistory.Location = new System.Drawing.Point(715, 13);
            this.ctxHistory.Margin = new System.Windows.Forms.Padding(4);
            this.ctxHistory.Name = "ctxHistory";
            this.ctxHistory.Radius = 5;
            this.ctxHistory.Size = new System.Drawing.Size(84, 35);
            this.ctxHistory.TabIndex = 120;
            this.ctxHistory.Text = "历史";
            this.ctxHistory.TextColor = System.Drawing.Color.White;
            this.ctxHistory.Click += new System.EventHandler(this.ctxHistory_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.Blue;
            this.lblCode.Location = new System.Drawing.Point(416, 16);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 21);
            this.lblCode.TabIndex = 20;
            this.lblCode.Text = "运单号";
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.Ellipse;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(803, 13);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(93, 36);
            this.cxFlatBtnExport.TabIndex = 86;
            this.cxFlatBtnExport.Text = "导出";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.labelEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.labelEnd.Location = new System.Drawing.Point(867, 20);
            this.labelEnd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(0, 18);
            this.labelEnd.TabIndex = 2;
            this.labelEnd.Click += new System.EventHandler(this.label5_Click);
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.labelStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.labelStart.Location = new System.Drawing.Point(4, 20);
            this.labelStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(426, 18);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = "test  test  test  test  test  test  test  test  test";
            this.labelStart.Click += new System.EventHandler(this.label5_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.panel12);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(850, 62);
            this.panel7.TabIndex = 7;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
            this.panel12.Controls.Add(this.lblUploadFatal);
            this.panel12.Controls.Add(this.label21);
            this.panel12.Controls.Add(this.lblUploadFail);
            this.panel12.Controls.Add(this.label14);
            this.panel12.Controls.Add(this.lblUnUpload);
            this.panel12.Controls.Add(this.label16);
            this.panel12.Controls.Add(this.lblUploaded);
            this.panel12.Controls.Add(this.label18);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(850, 62);
            this.panel12.TabIndex = 12;
            // 
            // lblUploadFatal
            // 
            this.lblUploadFatal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFatal.ForeColor = System.Drawing.Color.Red;
            this.lblUploadFatal.Location = new System.Drawing.Point(663, 19);
            this.lblUploadFatal.Name = "lblUploadFatal";
            this.lblUploadFatal.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFatal.TabIndex = 86;
            this.lblUploadFatal.Text = "0";
            this.lblUploadFatal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(556, 19);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 21);
            this.label21.TabIndex = 85;
            this.label21.Text = "上传异常：";
            // 
            // lblUploadFail
            // 
            this.lblUploadFail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.lblUploadFail.Location = new System.Drawing.Point(459, 20);
            this.lblUploadFail.Name = "lblUploadFail";
            this.lblUploadFail.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFail.TabIndex = 11;
            this.lblUploadFail.Text = "0";
            this.lblUploadFail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.label14.Location = new System.Drawing.Point(346, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 21);
            this.label14.TabIndex = 10;
            this.label14.Text = "上传失败：";
            // 
            // lblUnUpload
            // 
            this.lblUnUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUnUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.lblUnUpload.Location = new System.Drawing.Point(260, 20);
            this.lblUnUpload.Name = "lblUnUpload";
            this.lblUnUpload.Size = new System.Drawing.Size(90, 20);
            this.lblUnUpload.TabIndex = 9;
            this.lblUnUpload.Text = "0";
            this.lblUnUpload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.label16.Location = new System.Drawing.Point(176, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 21);
            this.label16.TabIndex = 8;
            this.label16.Text = "待上传：";
            // 
            // lblUploaded
            // 
            this.lblUploaded.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.lblUploaded.Location = new System.Drawing.Point(84, 20);
            this.lblUploaded.Name = "lblUploaded";
            this.lblUploaded.Size = new System.Drawing.Size(90, 20);
            this.lblUploaded.TabIndex = 7;
            this.lblUploaded.Text = "0";
            this.lblUploaded.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.label18.Location = new System.Drawing.Point(0, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(88, 21);
            this.label18.TabIndex = 6;
            this.label18.Text = "已上传：";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 26);
            this.label9.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 26);
            this.label8.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 26);
            this.label6.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(22, 646);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1880, 30);
            this.panel5.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1902, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(22, 676);
            this.panel6.TabIndex = 79;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 676);
            this.panel4.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tbxTargetSite);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panelNumber);
            this.panel1.Controls.Add(this.panelLWH);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.tbxRecMan);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtWeight);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1924, 366);
            this.panel1.TabIndex = 15;
            // 
            // tbxTargetSite
            // 
            this.tbxTargetSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.tbxTargetSite.BindingMaps = null;
            this.tbxTargetSite.CustomHeight = 0;
            this.tbxTargetSite.CustomLeft = 0;
            this.tbxTargetSite.DataSource = null;
            this.tbxTargetSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxTargetSite.Hint = "";
            this.tbxTargetSite.Location = new System.Drawing.Point(142, 262);
            this.tbxTargetSite.Margin = new System.Windows.Forms.Padding(4);
            this.tbxTargetSite.MaxLength = 32767;
            this.tbxTargetSite.MaxScrollHeight = 0;
            this.tbxTargetSite.MinScrollHeight = 0;
            this.tbxTargetSite.MinWidth = 0;
            this.tbxTargetSite.Multiline = false;
            this.tbxTargetSite.Name = "tbxTargetSite";
            this.tbxTargetSite.PasswordChar = '\0';
            this.tbxTargetSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxTargetSite.SelectedText = "";
            this.tbxTargetSite.SelectionLength = 0;
            this.tbxTargetSite.SelectionStart = 0;
            this.tbxTargetSite.Size = new System.Drawing.Size(240, 48);
            this.tbxTargetSite.SplitString = null;
            this.tbxTargetSite.TabIndex = 78;
            this.tbxTargetSite.TabStop = false;
            this.tbxTargetSite.UseSystemPasswordChar = false;
            this.tbxTargetSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTargetSite_KeyPress);
            this.tbxTargetSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxTargetSite_KeyUp);
            this.tbxTargetSite.Leave += new System.EventHandler(this.TxtTargetSite_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(63, 278);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 24);
            this.label3.TabIndex = 79;
            this.label3.Text = "城市件";
            // 
            // panelNumber
            // 
            this.panelNumber.Controls.Add(this.lbNumBer);
            this.panelNumber.Controls.Add(this.label20);
            this.panelNumber.Location = new System.Drawing.Point(1057, 173);
            this.panelNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelNumber.Name = "panelNumber";
            this.panelNumber.Size = new System.Drawing.Size(490, 188);
            this.panelNumber.TabIndex = 77;
            // 
            // lbNumBer
            // 
            this.lbNumBer.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNumBer.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lbNumBer.Location = new System.Drawing.Point(56, 8);
            this.lbNumBer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNumBer.Name = "lbNumBer";
            this.lbNumBer.Size = new System.Drawing.Size(429, 170);
            this.lbNumBer.TabIndex = 72;
            this.lbNumBer.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("ADDBG_Dymo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(4, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 24);
            this.label20.TabIndex = 73;
            this.label20.Text = "当前分拣";
            // 
            // panelLWH
            // 
            this.panelLWH.Controls.Add(this.txt_long);
            this.panelLWH.Controls.Add(this.txt_width);
            this.panelLWH.Controls.Add(this.txt_height);
            this.panelLWH.Controls.Add(this.label19);
            this.panelLWH.Location = new System.Drawing.Point(390, 246);
            this.panelLWH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelLWH.Name = "panelLWH";
            this.panelLWH.Size = new System.Drawing.Size(576, 92);
            this.panelLWH.TabIndex = 3;
            this.panelLWH.Visible = false;
            // 
            // txt_long
            // 
            this.txt_long.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_long.DataSource = null;
            this.txt_long.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_long.Hint = "";
            this.txt_long.Location = new System.Drawing.Point(140, 16);
            this.txt_long.Margin = new System.Windows.Forms.Padding(4);
            this.txt_long.MaxLength = 32767;
            this.txt_long.Multiline = false;
            this.txt_long.Name = "txt_long";
            this.txt_long.PasswordChar = '\0';
            this.txt_long.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_long.SelectedText = "";
            this.txt_long.SelectionLength = 0;
            this.txt_long.SelectionStart = 0;
            this.txt_long.Size = new System.Drawing.Size(118, 48);
            this.txt_long.TabIndex = 0;
            this.txt_long.TabStop = false;
            this.txt_long.UseSystemPasswordChar = false;
            this.txt_long.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_long_KeyPress);
            this.txt_long.Leave += new System.EventHandler(this.txt_long_Leave);
            // 
            // txt_width
            // 
            this.txt_width.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_width.DataSource = null;
            this.txt_width.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_width.Hint = "";
            this.txt_width.Location = new System.Drawing.Point(267, 16);
            this.txt_width.Margin = new System.Windows.Forms.Padding(4);
            this.txt_width.MaxLength = 32767;
            this.txt_width.Multiline = false;
            this.txt_width.Name = "txt_width";
            this.txt_width.PasswordChar = '\0';
            this.txt_width.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_width.SelectedText = "";
            this.txt_width.SelectionLength = 0;
            this.txt_width.SelectionStart = 0;
            this.txt_width.Size = new System.Drawing.Size(118, 48);
            this.txt_width.TabIndex = 1;
            this.txt_width.TabStop = false;
            this.txt_width.UseSystemPasswordChar = false;
            this.txt_width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_width_KeyPress);
            this.txt_width.Leave += new System.EventHandler(this.txt_width_Leave);
            // 
            // txt_height
            // 
            this.txt_height.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_height.DataSource = null;
            this.txt_height.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_height.Hint = "";
            this.txt_height.Location = new System.Drawing.Point(393, 16);
            this.txt_height.Margin = new System.Windows.Forms.Padding(4);
            this.txt_height.MaxLength = 32767;
            this.txt_height.Multiline = false;
            this.txt_height.Name = "txt_height";
            this.txt_height.PasswordChar = '\0';
            this.txt_height.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_height.SelectedText = "";
            this.txt_height.SelectionLength = 0;
            this.txt_height.SelectionStart = 0;
            this.txt_height.Size = new System.Drawing.Size(118, 48);
            this.txt_height.TabIndex = 2;
            this.txt_height.TabStop = false;
            this.txt_height.UseSystemPasswordChar = false;
            this.txt_height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_height_KeyPress);
            this.txt_height.Leave += new System.EventHandler(this.txt_height_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(4, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(126, 24);
            this.label19.TabIndex = 39;
            this.label19.Text = "长宽高（CM）";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 144);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(1924, 2);
            this.textBox1.TabIndex = 75;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label17);
            this.panel9.Controls.Add(this.comBoxUploadSecond);
            this.panel9.Controls.Add(this.label15);
            this.panel9.Controls.Add(this.lbSplit);
            this.panel9.Controls.Add(this.label13);
            this.panel9.Controls.Add(this.label7);
            this.panel9.Controls.Add(this.checkBXLayer);
            this.panel9.Controls.Add(this.cxSplitCheckBox);
            this.panel9.Controls.Add(this.checkbxAutoTargetSite);
            this.panel9.Controls.Add(this.checkbxBisMan);
            this.panel9.Controls.Add(this.checkbxRealName);
            this.panel9.Controls.Add(this.cbInputWeight);
            this.panel9.Controls.Add(this.cb_benable);
            this.panel9.Controls.Add(this.btn_setBalance);
            this.panel9.Controls.Add(this.btnDelete);
            this.panel9.Controls.Add(this.label4);
            this.panel9.Controls.Add(this.cbGoods);
            this.panel9.Controls.Add(this.label5);
            this.panel9.Controls.Add(this.btnClear);
            this.panel9.Controls.Add(this.cbClass);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1924, 144);
            this.panel9.TabIndex = 74;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(1244, 70);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 18);
            this.label17.TabIndex = 88;
            this.label17.Text = "秒";
            // 
            // comBoxUploadSecond
            // 
            this.comBoxUploadSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxUploadSecond.FormattingEnabled = true;
            this.comBoxUploadSecond.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comBoxUploadSecond.Location = new System.Drawing.Point(1178, 64);
            this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comBoxUploadSecond.Name = "comBoxUploadSecond";
            this.comBoxUploadSecond.Size = new System.Drawing.Size(55, 26);
            this.comBoxUploadSecond.TabIndex = 87;
            this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(1047, 70);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(132, 18);
            this.label15.TabIndex = 86;
            this.label15.Text = "逾期操作时间：";
            // 
            // lbSplit
            // 
            this.lbSplit.AutoSize = true;
            this.lbSplit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSplit.ForeColor = System.Drawing.Color.Black;
            this.lbSplit.Location = new System.Drawing.Point(986, 64);
            this.lbSplit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbSplit.Name = "lbSplit";
            this.lbSplit.Size = new System.Drawing.Size(17, 18);
            this.lbSplit.TabIndex = 80;
            this.lbSplit.Text = "无";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(28, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 18);
            this.label13.TabIndex = 85;
            this.label13.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(291, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 18);
            this.label7.TabIndex = 84;
            this.label7.Text = "*";
            // 
            // checkBXLayer
            // 
            this.checkBXLayer.AutoSize = true;
            this.checkBXLayer.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBXLayer.Location = new System.Drawing.Point(1046, 24);
            this.checkBXLayer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBXLayer.Name = "checkBXLayer";
            this.checkBXLayer.Size = new System.Drawing.Size(69, 20);
            this.checkBXLayer.TabIndex = 83;
            this.checkBXLayer.Text = "播报层";
            this.checkBXLayer.UseVisualStyleBackColor = true;
            this.checkBXLayer.CheckedChanged += new System.EventHandler(this.checkBXLayer_CheckedChanged);
            // 
            // cxSplitCheckBox
            // 
            this.cxSplitCheckBox.AutoSize = true;
            this.cxSplitCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxSplitCheckBox.Location = new System.Drawing.Point(890, 64);
            this.cxSplitCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxSplitCheckBox.Name = "cxSplitCheckBox";
            this.cxSplitCheckBox.Size = new System.Drawing.Size(89, 20);
            this.cxSplitCheckBox.TabIndex = 82;
            this.cxSplitCheckBox.Text = "启用分拣";
            this.cxSplitCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkbxAutoTargetSite
            // 
            this.checkbxAutoTargetSite.AutoSize = true;
            this.checkbxAutoTargetSite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkbxAutoTargetSite.Location = new System.Drawing.Point(828, 24);
            this.checkbxAutoTargetSite.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkbxAutoTargetSite.Name = "checkbxAutoTargetSite";
            this.checkbxAutoTargetSite.Size = new System.Drawing.Size(186, 20);
            this.checkbxAutoTargetSite.TabIndex = 81;
            this.checkbxAutoTargetSite.Text = "自动获取指定网点编号";
            this.checkbxAutoTargetSite.UseVisualStyleBackColor = true;
            this.checkbxAutoTargetSite.CheckedChanged += new System.EventHandler(this.checkBXAutoTargetSite_CheckedChanged);
            // 
            // checkbxBisMan
            // 
            this.checkbxBisMan.AutoSize = true;
            this.checkbxBisMan.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkbxBisMan.Location = new System.Drawing.Point(686, 64);
            this.checkbxBisMan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkbxBisMan.Name = "checkbxBisMan";
            this.checkbxBisMan.Size = new System.Drawing.Size(166, 20);
            this.checkbxBisMan.TabIndex = 80;
            this.checkbxBisMan.Text = "自动获取收件员编号";
            this.checkbxBisMan.UseVisualStyleBackColor = true;
            this.checkbxBisMan.CheckedChanged += new System.EventHandler(this.checkbxBisMan_CheckedChanged);
            // 
            // checkbxRealName
            // 
            this.checkbxRealName.AutoSize = true;
            this.checkbxRealName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkbxRealName.Location = new System.Drawing.Point(686, 24);
            this.checkbxRealName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkbxRealName.Name = "checkbxRealName";
            this.checkbxRealName.Size = new System.Drawing.Size(108, 20);
            this.checkbxRealName.TabIndex = 79;
            this.checkbxRealName.Text = "实名认证";
            this.checkbxRealName.UseVisualStyleBackColor = true;
            this.checkbxRealName.CheckedChanged += new System.EventHandler(this.checkbxRealName_CheckedChanged);
            // 
            // cbInputWeight
            // 
            this.cbInputWeight.AutoSize = true;
            this.cbInputWeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cbInputWeight.Location = new System.Drawing.Point(530, 64);
            this.cbInputWeight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbInputWeight.Name = "cbInputWeight";
            this.cbInputWeight.Size = new System.Drawing.Size(108, 20);
            this.cbInputWeight.TabIndex = 78;
            this.cbInputWeight.Text = "手动重量";
            this.cbInputWeight.UseVisualStyleBackColor = true;
            this.cbInputWeight.CheckedChanged += new System.EventHandler(this.cbInputWeight_CheckedChanged);
            // 
            // cb_benable
            // 
            this.cb_benable.AutoSize = true;
            this.cb_benable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cb_benable.Location = new System.Drawing.Point(530, 24);
            this.cb_benable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_benable.Name = "cb_benable";
            this.cb_benable.Size = new System.Drawing.Size(128, 20);
            this.cb_benable.TabIndex = 77;
            this.cb_benable.Text = "启用电子称";
            this.cb_benable.UseVisualStyleBackColor = true;
            this.cb_benable.CheckedChanged += new System.EventHandler(this.cb_benable_CheckedChanged);
            // 
            // btn_setBalance
            // 
            this.btn_setBalance.ButtonType = CxFlatUI.ButtonType.Square;
            this.btn_setBalance.CustomizedColor = System.Drawing.Color.Empty;
            this.btn_setBalance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setBalance.Location = new System.Drawing.Point(1167, 18);
            this.btn_setBalance.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setBalance.Name = "btn_setBalance";
            this.btn_setBalance.Radius = 5;
            this.btn_setBalance.Size = new System.Drawing.Size(114, 36);
            this.btn_setBalance.TabIndex = 71;
            this.btn_setBalance.Text = "设置电子称";
            this.btn_setBalance.TextColor = System.Drawing.Color.White;
            this.btn_setBalance.Click += new System.EventHandler(this.btn_setBalance_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.Ellipse;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.Location = new System.Drawing.Point(1308, 62);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Radius = 5;
            this.btnDelete.Size = new System.Drawing.Size(114, 36);
            this.btnDelete.TabIndex = 69;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(46, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 65;
            this.label4.Text = "货物类型";
            // 
            // cbGoods
            // 
            this.cbGoods.DisplayMember = "Name";
            this.cbGoods.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGoods.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbGoods.FormattingEnabled = true;
            this.cbGoods.ItemHeight = 30;
            this.cbGoods.Items.AddRange(new object[] {
            "合同货",
            "私货",
            "大客户",
            "快递卡"});
            this.cbGoods.Location = new System.Drawing.Point(142, 24);
            this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoods.Name = "cbGoods";
            this.cbGoods.Size = new System.Drawing.Size(122, 36);
            this.cbGoods.TabIndex = 67;
            this.cbGoods.ValueMember = "Code";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(309, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 63;
            this.label5.Text = "班次";
            // 
            // btnClear
            // 
            this.btnClear.ButtonType = CxFlatUI.ButtonType.Square;
            this.btnClear.CustomizedColor = System.Drawing.Color.Empty;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(1308, 18);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Radius = 5;
            this.btnClear.Size = new System.Drawing.Size(114, 36);
            this.btnClear.TabIndex = 68;
            this.btnClear.Text = "清空";
            this.btnClear.TextColor = System.Drawing.Color.White;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cbClass
            // 
            this.cbClass.DisplayMember = "Name";
            this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbClass.FormattingEnabled = true;
            this.cbClass.ItemHeight = 30;
            this.cbClass.Items.AddRange(new object[] {
            "早班",
            "晚班",
            "夜班",
            "中班"});
            this.cbClass.Location = new System.Drawing.Point(372, 24);
            this.cbClass.Margin = new System.Windows.Forms.Padding(4);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(128, 36);
            this.cbClass.TabIndex = 64;
            this.cbClass.ValueMember = "Code";
            // 
            // tbxRecMan
            // 
            this.tbxRecMan.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.tbxRecMan.BindingMaps = null;
            this.tbxRecMan.CustomHeight = 0;
            this.tbxRecMan.CustomLeft = 0;
            this.tbxRecMan.DataSource = null;
            this.tbxRecMan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxRecMan.ForeColor = System.Drawing.Color.Gainsboro;
            this.tbxRecMan.Hint = "请输入员工编码/名称";
            this.tbxRecMan.Location = new System.Drawing.Point(142, 177);
            this.tbxRecMan.Margin = new System.Windows.Forms.Padding(4);
            this.tbxRecMan.MaxLength = 32767;
            this.tbxRecMan.MaxScrollHeight = 0;
            this.tbxRecMan.MinScrollHeight = 0;
            this.tbxRecMan.MinWidth = 0;
            this.tbxRecMan.Multiline = false;
            this.tbxRecMan.Name = "tbxRecMan";
            this.tbxRecMan.PasswordChar = '\0';
            this.tbxRecMan.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxRecMan.SelectedText = "";
            this.tbxRecMan.SelectionLength = 0;
            this.tbxRecMan.SelectionStart = 0;
            this.tbxRecMan.Size = new System.Drawing.Size(240, 48);
            this.tbxRecMan.SplitString = null;
            this.tbxRecMan.TabIndex = 0;
            this.tbxRecMan.TabStop = false;
            this.tbxRecMan.UseSystemPasswordChar = false;
            this.tbxRecMan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxRecMan_KeyPress);
            this.tbxRecMan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TbxRecMan_KeyUp);
            this.tbxRecMan.Leave += new System.EventHandler(this.tbxRecMan_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(45, 197);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 65;
            this.label12.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(63, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 25);
            this.label2.TabIndex = 63;
            this.label2.Text = "收件员";
            // 
            // txtWeight
            // 
            this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWeight.DataSource = null;
            this.txtWeight.Enabled = false;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Hint = "";
            this.txtWeight.Location = new System.Drawing.Point(903, 174);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.Multiline = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWeight.SelectedText = "";
            this.txtWeight.SelectionLength = 0;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(134, 48);
            this.txtWeight.TabIndex = 2;
            this.txtWeight.TabStop = false;
            this.txtWeight.UseSystemPasswordChar = false;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("华文仿宋", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(804, 187);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 57;
            this.label10.Text = "重量（KG）";
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(531, 174);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Multiline = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(240, 48);
            this.txtCode.TabIndex = 1;
            this.txtCode.TabStop = false;
            this.txtCode.UseSystemPasswordChar = false;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(417, 193);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 55;
            this.label11.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(432, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 25);
            this.label1.TabIndex = 54;
            this.label1.Text = "运单号";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox4.Location = new System.Drawing.Point(0, 364);
            this.textBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(1924, 2);
            this.textBox4.TabIndex = 30;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // FrmScanReceiptNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1924, 1042);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmScanReceiptNew";
            this.Text = "正向件扫描";
            this.Load += new System.EventHandler(this.ScanReceipt_Load);
            this.Resize += new System.EventHandler(this.FrmScanReceiptNew_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelrolling.ResumeLayout(false);
            this.panelrolling.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelNumber.ResumeLayout(false);
            this.panelNumber.PerformLayout();
            this.panelLWH.ResumeLayout(false);
            this.panelLWH.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblUploadFail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblUnUpload;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblUploaded;
        private System.Windows.Forms.Label label18;
        private CXListView listView1;
        private System.Windows.Forms.ColumnHeader col序号;
        private System.Windows.Forms.ColumnHeader col运单编号;
        private System.Windows.Forms.ColumnHeader col收件员;
        private System.Windows.Forms.ColumnHeader col重量;
        private System.Windows.Forms.ColumnHeader col长宽高;
        private System.Windows.Forms.ColumnHeader col扫描时间;
        private System.Windows.Forms.ColumnHeader col货物类型;
        private System.Windows.Forms.ColumnHeader col班次;
        private System.Windows.Forms.ColumnHeader col状态;
        private System.Windows.Forms.ColumnHeader col内容;
        private CxFlatUI.CxFlatTextBox txt_height;
        private CxFlatUI.CxFlatTextBox txt_width;
        private CxFlatUI.CxFlatTextBox txt_long;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ToolTip toolTip1;
        private CxFlatUI.CxAutoCompleteTextBox tbxRecMan;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private CxFlatUI.CxFlatTextBox txtWeight;
        private System.Windows.Forms.Label label10;
        private CxFlatUI.CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lbNumBer;
        private System.Windows.Forms.Label label5;
        private ClientData.CxFlatComboboxNoWheel cbClass;
        private CxFlatButton btnClear;
        private System.Windows.Forms.Label label4;
        private ClientData.CxFlatComboboxNoWheel cbGoods;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panelNumber;
        private System.Windows.Forms.Panel panelLWH;
        private CxFlatButton btnDelete;
        private System.Windows.Forms.Panel panelrolling;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private CxFlatButton btn_setBalance;
        private CxFlatUI.CxFlatCheckBox cbInputWeight;
        private CxFlatUI.CxFlatCheckBox cb_benable;
        private CxFlatUI.CxAutoCompleteTextBox tbxTargetSite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader colTargetSite;
        private CxFlatUI.CxFlatCheckBox checkbxRealName;
        private CxFlatUI.CxFlatCheckBox checkbxBisMan;
        private CxFlatUI.CxFlatCheckBox checkbxAutoTargetSite;
        private System.Windows.Forms.ColumnHeader colRealName;
        private CxFlatUI.CxFlatCheckBox cxSplitCheckBox;
        private CxFlatUI.CxFlatCheckBox checkBXLayer;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbSplit;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comBoxUploadSecond;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblCode;
        private CxFlatButton cxFlatBtnExport;
        private System.Windows.Forms.Label lblUploadFatal;
        private System.Windows.Forms.Label label21;
        private CxFlatButton ctxHistory;
    }
}
