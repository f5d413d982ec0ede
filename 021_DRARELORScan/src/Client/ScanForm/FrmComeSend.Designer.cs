namespace DRARELOR.Scan.Client.ScanForm
{
    partial class FrmComeSend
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DRARELOR.Scan.ClientData.Models.Truck.CenterTruckLoadTaskDTO centerTruckLoadTaskDTO1 = new DRARELOR.Scan.ClientData.Models.Truck.CenterTruckLoadTaskDTO();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new CxFlatUI.Controls.CXListView();
            this.col序号 = new System.Windows.Forms.ColumnHeader();
            this.col运单编号 = new System.Windows.Forms.ColumnHeader();
            this.col扫描类型 = new System.Windows.Forms.ColumnHeader();
            this.col重量 = new System.Windows.Forms.ColumnHeader();
            this.col扫描时间 = new System.Windows.Forms.ColumnHeader();
            this.col上一站点 = new System.Windows.Forms.ColumnHeader();
            this.col下一站点 = new System.Windows.Forms.ColumnHeader();
            this.col车签 = new System.Windows.Forms.ColumnHeader();
            this.col长宽高 = new System.Windows.Forms.ColumnHeader();
            this.col货物 = new System.Windows.Forms.ColumnHeader();
            this.col班次 = new System.Windows.Forms.ColumnHeader();
            this.col状态 = new System.Windows.Forms.ColumnHeader();
            this.col内容 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelrolling = new System.Windows.Forms.Panel();
            this.ctxHistory = new CxFlatUI.Controls.CxFlatButton();
            this.cxFlatBtnExport = new CxFlatUI.Controls.CxFlatButton();
            this.lblCode = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblUploadFail = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblUnUpload = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblUploaded = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblUploadFatal = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSiteWeightControl = new UCSiteTruckWeightControl();
            this.txtNextSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelNextSite = new System.Windows.Forms.Label();
            this.panelBillCnt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtWeight = new CxFlatUI.CxFlatTextBox();
            this.txtCode = new CxFlatUI.CxFlatTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.uCenterControl = new UCCenterTruckNoCarSignControl();
            this.cUcSiteTruckControl = new DRARELOR.Scan.ClientData.UCSiteTruckControl();
            this.lblUpSiteRequired = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtUpSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.cxChkboxMultiCenter = new CxFlatUI.CxFlatCheckBox();
            this.cxbtnBatchCenter = new CxFlatUI.Controls.CxFlatButton();
            this.ckb_carLoad = new CxFlatUI.CxFlatCheckBox();
            this.cxbtnTrailerBind = new CxFlatUI.Controls.CxFlatButton();
            this.label17 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbInputWeight = new CxFlatUI.CxFlatCheckBox();
            this.cb_benable = new CxFlatUI.CxFlatCheckBox();
            this.btn_setbalance = new CxFlatUI.Controls.CxFlatButton();
            this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
            this.cbGoods = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.cbClass = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelrolling.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBillCnt.SuspendLayout();
            this.panel13.SuspendLayout();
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
            this.panel3.Location = new System.Drawing.Point(0, 280);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1854, 688);
            this.panel3.TabIndex = 16;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col序号,
            this.col运单编号,
            this.col扫描类型,
            this.col重量,
            this.col扫描时间,
            this.col上一站点,
            this.col下一站点,
            this.col车签,
            this.col长宽高,
            this.col货物,
            this.col班次,
            this.col状态,
            this.col内容});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(22, 62);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(1810, 596);
            this.listView1.TabIndex = 83;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // col序号
            // 
            this.col序号.Text = "";
            this.col序号.Width = 0;
            // 
            // col运单编号
            // 
            this.col运单编号.Text = "";
            this.col运单编号.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col运单编号.Width = 220;
            // 
            // col扫描类型
            // 
            this.col扫描类型.Text = "";
            this.col扫描类型.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描类型.Width = 80;
            // 
            // col重量
            // 
            this.col重量.Text = "";
            this.col重量.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col重量.Width = 70;
            // 
            // col扫描时间
            // 
            this.col扫描时间.Text = "";
            this.col扫描时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描时间.Width = 220;
            // 
            // col上一站点
            // 
            this.col上一站点.Text = "";
            this.col上一站点.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // col下一站点
            // 
            this.col下一站点.Text = "";
            this.col下一站点.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // col车签
            // 
            this.col车签.Text = "";
            // 
            // col长宽高
            // 
            this.col长宽高.Text = "";
            this.col长宽高.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col长宽高.Width = 106;
            // 
            // col货物
            // 
            this.col货物.Text = "";
            this.col货物.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col货物.Width = 105;
            // 
            // col班次
            // 
            this.col班次.Text = "";
            this.col班次.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col班次.Width = 78;
            // 
            // col状态
            // 
            this.col状态.Text = "";
            this.col状态.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col状态.Width = 120;
            // 
            // col内容
            // 
            this.col内容.Text = "";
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
            this.panel2.Size = new System.Drawing.Size(1810, 62);
            this.panel2.TabIndex = 81;
            // 
            // panelrolling
            // 
            this.panelrolling.Controls.Add(this.ctxHistory);
            this.panelrolling.Controls.Add(this.cxFlatBtnExport);
            this.panelrolling.Controls.Add(this.lblCode);
            this.panelrolling.Controls.Add(this.labelEnd);
            this.panelrolling.Controls.Add(this.labelStart);
            this.panelrolling.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelrolling.Location = new System.Drawing.Point(850, 0);
            this.panelrolling.Margin = new System.Windows.Forms.Padding(4);
            this.panelrolling.Name = "panelrolling";
            this.panelrolling.Size = new System.Drawing.Size(800, 62);
            this.panelrolling.TabIndex = 71;
            // 
            // ctxHistory
            // 
            this.ctxHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctxHistory.BackColor = System.Drawing.Color.White;
            this.ctxHistory.ButtonType = CxFlatUI.ButtonType.Customized;
            this.ctxHistory.CustomizedColor = System.Drawing.Color.Red;
            this.ctxHistory.Font = new System.Drawing.Font("", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxHistory.ForeColor = System.Drawing.Color.White;
            this.ctxHistory.Location = new System.Drawing.Point(613, 15);
            this.ctxHistory.Margin = new System.Windows.Forms.Padding(4);
            this.ctxHistory.Name = "ctxHistory";
            this.ctxHistory.Radius = 5;
            this.ctxHistory.Size = new System.Drawing.Size(84, 35);
            this.ctxHistory.TabIndex = 118;
            this.ctxHistory.Text = "";
            this.ctxHistory.TextColor = System.Drawing.Color.White;
            this.ctxHistory.Click += new System.EventHandler(this.ctxHistory_Click);
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(702, 14);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(96, 36);
            this.cxFlatBtnExport.TabIndex = 72;
            this.cxFlatBtnExport.Text = "";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.Blue;
            this.lblCode.Location = new System.Drawing.Point(392, 19);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 21);
            this.lblCode.TabIndex = 19;
            this.lblCode.Text = "";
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
            this.labelStart.Text = "";
            this.labelStart.Click += new System.EventHandler(this.label5_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel12);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(850, 62);
            this.panel7.TabIndex = 70;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.lblUploadFail);
            this.panel12.Controls.Add(this.label14);
            this.panel12.Controls.Add(this.lblUnUpload);
            this.panel12.Controls.Add(this.label16);
            this.panel12.Controls.Add(this.lblUploaded);
            this.panel12.Controls.Add(this.label18);
            this.panel12.Controls.Add(this.lblUploadFatal);
            this.panel12.Controls.Add(this.label13);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(850, 62);
            this.panel12.TabIndex = 12;
            // 
            // lblUploadFail
            // 
            this.lblUploadFail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.lblUploadFail.Location = new System.Drawing.Point(459, 20);
            this.lblUploadFail.Name = "lblUploadFail";
            this.lblUploadFail.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFail.TabIndex = 11;
            this.lblUploadFail.Text = "";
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
            this.label14.Text = "";
            // 
            // lblUnUpload
            // 
            this.lblUnUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUnUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.lblUnUpload.Location = new System.Drawing.Point(260, 20);
            this.lblUnUpload.Name = "lblUnUpload";
            this.lblUnUpload.Size = new System.Drawing.Size(90, 20);
            this.lblUnUpload.TabIndex = 9;
            this.lblUnUpload.Text = "";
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
            this.label16.Text = "";
            // 
            // lblUploaded
            // 
            this.lblUploaded.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.lblUploaded.Location = new System.Drawing.Point(84, 20);
            this.lblUploaded.Name = "lblUploaded";
            this.lblUploaded.Size = new System.Drawing.Size(90, 20);
            this.lblUploaded.TabIndex = 72;
            this.lblUploaded.Text = "";
            this.lblUploaded.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.label18.Location = new System.Drawing.Point(0, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(88, 21);
            this.label18.TabIndex = 61;
            this.label18.Text = "";
            // 
            // lblUploadFatal
            // 
            this.lblUploadFatal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFatal.ForeColor = System.Drawing.Color.Red;
            this.lblUploadFatal.Location = new System.Drawing.Point(714, 21);
            this.lblUploadFatal.Name = "lblUploadFatal";
            this.lblUploadFatal.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFatal.TabIndex = 85;
            this.lblUploadFatal.Text = "";
            this.lblUploadFatal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(607, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 21);
            this.label13.TabIndex = 84;
            this.label13.Text = "";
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
            this.panel5.Location = new System.Drawing.Point(22, 658);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1810, 30);
            this.panel5.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1832, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(22, 688);
            this.panel6.TabIndex = 79;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 688);
            this.panel4.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ucSiteWeightControl);
            this.panel1.Controls.Add(this.txtNextSite);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelNextSite);
            this.panel1.Controls.Add(this.panelBillCnt);
            this.panel1.Controls.Add(this.uCenterControl);
            this.panel1.Controls.Add(this.cUcSiteTruckControl);
            this.panel1.Controls.Add(this.lblUpSiteRequired);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.txtUpSite);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panel13);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1854, 280);
            this.panel1.TabIndex = 15;
            // 
            // ucSiteWeightControl
            // 
            this.ucSiteWeightControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucSiteWeightControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSiteWeightControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSiteWeightControl.Location = new System.Drawing.Point(1538, 106);
            this.ucSiteWeightControl.Name = "ucSiteWeightControl";
            this.ucSiteWeightControl.Size = new System.Drawing.Size(316, 172);
            this.ucSiteWeightControl.TabIndex = 103;
            this.ucSiteWeightControl.Visible = false;
            // 
            // txtNextSite
            // 
            this.txtNextSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNextSite.BindingMaps = null;
            this.txtNextSite.CustomHeight = 0;
            this.txtNextSite.CustomLeft = 0;
            this.txtNextSite.DataSource = null;
            this.txtNextSite.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNextSite.Hint = "";
            this.txtNextSite.Location = new System.Drawing.Point(466, 124);
            this.txtNextSite.Margin = new System.Windows.Forms.Padding(4);
            this.txtNextSite.MaxLength = 32767;
            this.txtNextSite.MaxScrollHeight = 0;
            this.txtNextSite.MinScrollHeight = 0;
            this.txtNextSite.MinWidth = 0;
            this.txtNextSite.Multiline = false;
            this.txtNextSite.Name = "txtNextSite";
            this.txtNextSite.PasswordChar = '\0';
            this.txtNextSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNextSite.SelectedText = "";
            this.txtNextSite.SelectionLength = 0;
            this.txtNextSite.SelectionStart = 0;
            this.txtNextSite.Size = new System.Drawing.Size(256, 48);
            this.txtNextSite.SplitString = null;
            this.txtNextSite.TabIndex = 1;
            this.txtNextSite.TabStop = false;
            this.txtNextSite.UseSystemPasswordChar = false;
            this.txtNextSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNextSite_KeyPress);
            this.txtNextSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNextSite_KeyUp);
            this.txtNextSite.Leave += new System.EventHandler(this.TxtNextSite_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(376, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 25);
            this.label3.TabIndex = 91;
            this.label3.Text = "";
            // 
            // labelNextSite
            // 
            this.labelNextSite.AutoSize = true;
            this.labelNextSite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelNextSite.ForeColor = System.Drawing.Color.Red;
            this.labelNextSite.Location = new System.Drawing.Point(362, 140);
            this.labelNextSite.Name = "labelNextSite";
            this.labelNextSite.Size = new System.Drawing.Size(17, 18);
            this.labelNextSite.TabIndex = 92;
            this.labelNextSite.Text = "";
            // 
            // panelBillCnt
            // 
            this.panelBillCnt.Controls.Add(this.label1);
            this.panelBillCnt.Controls.Add(this.label11);
            this.panelBillCnt.Controls.Add(this.txtWeight);
            this.panelBillCnt.Controls.Add(this.txtCode);
            this.panelBillCnt.Controls.Add(this.label10);
            this.panelBillCnt.Location = new System.Drawing.Point(710, 115);
            this.panelBillCnt.Name = "panelBillCnt";
            this.panelBillCnt.Size = new System.Drawing.Size(1310, 68);
            this.panelBillCnt.TabIndex = 89;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(35, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 25);
            this.label1.TabIndex = 29;
            this.label1.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(20, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 32;
            this.label11.Text = "";
            // 
            // txtWeight
            // 
            this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWeight.DataSource = null;
            this.txtWeight.Enabled = false;
            this.txtWeight.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Hint = "";
            this.txtWeight.Location = new System.Drawing.Point(506, 9);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.Multiline = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWeight.SelectedText = "";
            this.txtWeight.SelectionLength = 0;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(98, 48);
            this.txtWeight.TabIndex = 4;
            this.txtWeight.TabStop = false;
            this.txtWeight.UseSystemPasswordChar = false;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(176, 8);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Multiline = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(232, 48);
            this.txtCode.TabIndex = 2;
            this.txtCode.TabStop = false;
            this.txtCode.UseSystemPasswordChar = false;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(416, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 35;
            this.label10.Text = "";
            // 
            // uCenterControl
            // 
            this.uCenterControl.CarSignRequire = false;
            centerTruckLoadTaskDTO1.carSign = null;
            centerTruckLoadTaskDTO1.departType = DRARELOR.Scan.ClientData.Common.Enums.DepartTypeEnum.Site;
            centerTruckLoadTaskDTO1.firstLoadSite = false;
            centerTruckLoadTaskDTO1.hasDowngrade = false;
            centerTruckLoadTaskDTO1.hasTruckInfo = false;
            centerTruckLoadTaskDTO1.hasTruckLoad = false;
            centerTruckLoadTaskDTO1.linkSiteCode = null;
            centerTruckLoadTaskDTO1.linkSiteId = null;
            centerTruckLoadTaskDTO1.linkSiteName = null;
            centerTruckLoadTaskDTO1.loadOperateNo = null;
            centerTruckLoadTaskDTO1.loadStatus = DRARELOR.Scan.ClientData.Common.Enums.LoadTruckStatus.Default;
            centerTruckLoadTaskDTO1.tailTruckCode = null;
            centerTruckLoadTaskDTO1.tailTruckNumber = null;
            centerTruckLoadTaskDTO1.truckCode = null;
            centerTruckLoadTaskDTO1.truckNumber = null;
            centerTruckLoadTaskDTO1.truckNumberType = 0;
            this.uCenterControl.CurrentTruck = centerTruckLoadTaskDTO1;
            this.uCenterControl.Location = new System.Drawing.Point(16, 176);
            this.uCenterControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uCenterControl.Name = "uCenterControl";
            this.uCenterControl.Size = new System.Drawing.Size(1675, 97);
            this.uCenterControl.TabIndex = 86;
            this.uCenterControl.TruckCodeRequire = false;
            // 
            // cUcSiteTruckControl
            // 
            this.cUcSiteTruckControl.CompletedAction = null;
            this.cUcSiteTruckControl.InputingTiggerAction = null;
            this.cUcSiteTruckControl.InputTiggerAction = null;
            this.cUcSiteTruckControl.Location = new System.Drawing.Point(39, 189);
            this.cUcSiteTruckControl.Name = "cUcSiteTruckControl";
            this.cUcSiteTruckControl.Size = new System.Drawing.Size(1493, 63);
            this.cUcSiteTruckControl.TabIndex = 85;
            this.cUcSiteTruckControl.TaskCreatedAction = null;
            this.cUcSiteTruckControl.Visible = false;
            // 
            // lblUpSiteRequired
            // 
            this.lblUpSiteRequired.AutoSize = true;
            this.lblUpSiteRequired.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpSiteRequired.ForeColor = System.Drawing.Color.Red;
            this.lblUpSiteRequired.Location = new System.Drawing.Point(13, 140);
            this.lblUpSiteRequired.Name = "lblUpSiteRequired";
            this.lblUpSiteRequired.Size = new System.Drawing.Size(17, 18);
            this.lblUpSiteRequired.TabIndex = 84;
            this.lblUpSiteRequired.Text = "";
            this.lblUpSiteRequired.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 104);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(1854, 2);
            this.textBox1.TabIndex = 53;
            // 
            // txtUpSite
            // 
            this.txtUpSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtUpSite.BindingMaps = null;
            this.txtUpSite.CustomHeight = 0;
            this.txtUpSite.CustomLeft = 0;
            this.txtUpSite.DataSource = null;
            this.txtUpSite.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUpSite.Hint = "";
            this.txtUpSite.Location = new System.Drawing.Point(117, 124);
            this.txtUpSite.Margin = new System.Windows.Forms.Padding(4);
            this.txtUpSite.MaxLength = 32767;
            this.txtUpSite.MaxScrollHeight = 0;
            this.txtUpSite.MinScrollHeight = 0;
            this.txtUpSite.MinWidth = 0;
            this.txtUpSite.Multiline = false;
            this.txtUpSite.Name = "txtUpSite";
            this.txtUpSite.PasswordChar = '\0';
            this.txtUpSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUpSite.SelectedText = "";
            this.txtUpSite.SelectionLength = 0;
            this.txtUpSite.SelectionStart = 0;
            this.txtUpSite.Size = new System.Drawing.Size(242, 48);
            this.txtUpSite.SplitString = null;
            this.txtUpSite.TabIndex = 0;
            this.txtUpSite.TabStop = false;
            this.txtUpSite.UseSystemPasswordChar = false;
            this.txtUpSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpSite_KeyPress);
            this.txtUpSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUpSite_KeyUp);
            this.txtUpSite.Leave += new System.EventHandler(this.txtUpSite_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(28, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 25);
            this.label2.TabIndex = 30;
            this.label2.Text = "";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.cxChkboxMultiCenter);
            this.panel13.Controls.Add(this.cxbtnBatchCenter);
            this.panel13.Controls.Add(this.ckb_carLoad);
            this.panel13.Controls.Add(this.cxbtnTrailerBind);
            this.panel13.Controls.Add(this.label17);
            this.panel13.Controls.Add(this.comBoxUploadSecond);
            this.panel13.Controls.Add(this.label15);
            this.panel13.Controls.Add(this.label12);
            this.panel13.Controls.Add(this.label7);
            this.panel13.Controls.Add(this.cbInputWeight);
            this.panel13.Controls.Add(this.cb_benable);
            this.panel13.Controls.Add(this.btn_setbalance);
            this.panel13.Controls.Add(this.btnDelete);
            this.panel13.Controls.Add(this.cbGoods);
            this.panel13.Controls.Add(this.cbClass);
            this.panel13.Controls.Add(this.label4);
            this.panel13.Controls.Add(this.label5);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Margin = new System.Windows.Forms.Padding(4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1854, 104);
            this.panel13.TabIndex = 52;
            // 
            // cxChkboxMultiCenter
            // 
            this.cxChkboxMultiCenter.AutoSize = true;
            this.cxChkboxMultiCenter.Font = new System.Drawing.Font("", 9F);
            this.cxChkboxMultiCenter.Location = new System.Drawing.Point(1216, 55);
            this.cxChkboxMultiCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxChkboxMultiCenter.Name = "cxChkboxMultiCenter";
            this.cxChkboxMultiCenter.Size = new System.Drawing.Size(108, 20);
            this.cxChkboxMultiCenter.TabIndex = 95;
            this.cxChkboxMultiCenter.Text = "";
            this.cxChkboxMultiCenter.UseVisualStyleBackColor = true;
            this.cxChkboxMultiCenter.CheckedChanged += new System.EventHandler(this.cxChkboxMultiCenter_CheckedChanged);
            // 
            // cxbtnBatchCenter
            // 
            this.cxbtnBatchCenter.ButtonType = CxFlatUI.ButtonType.Primary;
            this.cxbtnBatchCenter.CustomizedColor = System.Drawing.Color.Empty;
            this.cxbtnBatchCenter.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cxbtnBatchCenter.Location = new System.Drawing.Point(1324, 42);
            this.cxbtnBatchCenter.Name = "cxbtnBatchCenter";
            this.cxbtnBatchCenter.Radius = 10;
            this.cxbtnBatchCenter.Size = new System.Drawing.Size(202, 45);
            this.cxbtnBatchCenter.TabIndex = 94;
            this.cxbtnBatchCenter.Text = "";
            this.cxbtnBatchCenter.TextColor = System.Drawing.Color.White;
            this.cxbtnBatchCenter.Visible = false;
            this.cxbtnBatchCenter.Click += new System.EventHandler(this.cxbtnBatchCenter_Click);
            // 
            // ckb_carLoad
            // 
            this.ckb_carLoad.AutoSize = true;
            this.ckb_carLoad.Font = new System.Drawing.Font("", 9F);
            this.ckb_carLoad.Location = new System.Drawing.Point(1123, 54);
            this.ckb_carLoad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckb_carLoad.Name = "ckb_carLoad";
            this.ckb_carLoad.Size = new System.Drawing.Size(69, 20);
            this.ckb_carLoad.TabIndex = 93;
            this.ckb_carLoad.Text = "";
            this.ckb_carLoad.UseVisualStyleBackColor = true;
            this.ckb_carLoad.Visible = false;
            this.ckb_carLoad.CheckedChanged += new System.EventHandler(this.ckb_carLoad_CheckedChanged);
            // 
            // cxbtnTrailerBind
            // 
            this.cxbtnTrailerBind.BackColor = System.Drawing.Color.White;
            this.cxbtnTrailerBind.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxbtnTrailerBind.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxbtnTrailerBind.Font = new System.Drawing.Font("", 9F);
            this.cxbtnTrailerBind.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxbtnTrailerBind.Location = new System.Drawing.Point(1152, 6);
            this.cxbtnTrailerBind.Margin = new System.Windows.Forms.Padding(4);
            this.cxbtnTrailerBind.Name = "cxbtnTrailerBind";
            this.cxbtnTrailerBind.Radius = 5;
            this.cxbtnTrailerBind.Size = new System.Drawing.Size(141, 36);
            this.cxbtnTrailerBind.TabIndex = 92;
            this.cxbtnTrailerBind.Text = "";
            this.cxbtnTrailerBind.TextColor = System.Drawing.Color.White;
            this.cxbtnTrailerBind.Click += new System.EventHandler(this.cxbtnTrailerBind_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(1505, 15);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 18);
            this.label17.TabIndex = 91;
            this.label17.Text = "";
            // 
            // comBoxUploadSecond
            // 
            this.comBoxUploadSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxUploadSecond.FormattingEnabled = true;
            this.comBoxUploadSecond.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.comBoxUploadSecond.Location = new System.Drawing.Point(1433, 10);
            this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comBoxUploadSecond.Name = "comBoxUploadSecond";
            this.comBoxUploadSecond.Size = new System.Drawing.Size(58, 26);
            this.comBoxUploadSecond.TabIndex = 90;
            this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(1303, 15);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(132, 18);
            this.label15.TabIndex = 89;
            this.label15.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(30, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 80;
            this.label12.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(477, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 18);
            this.label7.TabIndex = 79;
            this.label7.Text = "";
            // 
            // cbInputWeight
            // 
            this.cbInputWeight.AutoSize = true;
            this.cbInputWeight.Font = new System.Drawing.Font("", 9F);
            this.cbInputWeight.Location = new System.Drawing.Point(1010, 54);
            this.cbInputWeight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbInputWeight.Name = "cbInputWeight";
            this.cbInputWeight.Size = new System.Drawing.Size(108, 20);
            this.cbInputWeight.TabIndex = 78;
            this.cbInputWeight.Text = "";
            this.cbInputWeight.UseVisualStyleBackColor = true;
            this.cbInputWeight.CheckedChanged += new System.EventHandler(this.cbInputWeight_CheckedChanged);
            // 
            // cb_benable
            // 
            this.cb_benable.AutoSize = true;
            this.cb_benable.Font = new System.Drawing.Font("", 9F);
            this.cb_benable.Location = new System.Drawing.Point(852, 54);
            this.cb_benable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_benable.Name = "cb_benable";
            this.cb_benable.Size = new System.Drawing.Size(128, 20);
            this.cb_benable.TabIndex = 77;
            this.cb_benable.Text = "";
            this.cb_benable.UseVisualStyleBackColor = true;
            this.cb_benable.CheckedChanged += new System.EventHandler(this.cb_benable_CheckedChanged);
            // 
            // btn_setbalance
            // 
            this.btn_setbalance.ButtonType = CxFlatUI.ButtonType.Default;
            this.btn_setbalance.CustomizedColor = System.Drawing.Color.Empty;
            this.btn_setbalance.Font = new System.Drawing.Font("", 9F);
            this.btn_setbalance.Location = new System.Drawing.Point(852, 6);
            this.btn_setbalance.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setbalance.Name = "btn_setbalance";
            this.btn_setbalance.Radius = 5;
            this.btn_setbalance.Size = new System.Drawing.Size(114, 36);
            this.btn_setbalance.TabIndex = 61;
            this.btn_setbalance.Text = "";
            this.btn_setbalance.TextColor = System.Drawing.Color.White;
            this.btn_setbalance.Click += new System.EventHandler(this.btn_setbalance_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("", 9F);
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Location = new System.Drawing.Point(1010, 6);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Radius = 5;
            this.btnDelete.Size = new System.Drawing.Size(114, 36);
            this.btnDelete.TabIndex = 58;
            this.btnDelete.Text = "";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cbGoods
            // 
            this.cbGoods.DisplayMember = "";
            this.cbGoods.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGoods.Font = new System.Drawing.Font("", 12F);
            this.cbGoods.FormattingEnabled = true;
            this.cbGoods.ItemHeight = 30;
            this.cbGoods.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cbGoods.Location = new System.Drawing.Point(141, 24);
            this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoods.Name = "cbGoods";
            this.cbGoods.Size = new System.Drawing.Size(242, 36);
            this.cbGoods.TabIndex = 50;
            this.cbGoods.ValueMember = "";
            // 
            // cbClass
            // 
            this.cbClass.DisplayMember = "";
            this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClass.Font = new System.Drawing.Font("", 12F);
            this.cbClass.FormattingEnabled = true;
            this.cbClass.ItemHeight = 30;
            this.cbClass.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cbClass.Location = new System.Drawing.Point(555, 26);
            this.cbClass.Margin = new System.Windows.Forms.Padding(4);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(241, 36);
            this.cbClass.TabIndex = 51;
            this.cbClass.ValueMember = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("", 9F);
            this.label4.Location = new System.Drawing.Point(48, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 30;
            this.label4.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("", 9F);
            this.label5.Location = new System.Drawing.Point(495, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 20;
            this.label5.Text = "";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox4.Location = new System.Drawing.Point(0, 278);
            this.textBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(1854, 2);
            this.textBox4.TabIndex = 30;
            // 
            // FrmComeSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1854, 968);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmComeSend";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmComeSend_Load);
            this.Resize += new System.EventHandler(this.FrmComeSend_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelrolling.ResumeLayout(false);
            this.panelrolling.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelBillCnt.ResumeLayout(false);
            this.panelBillCnt.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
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
        private System.Windows.Forms.Label label5;
        private CxFlatUI.CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox4;
        private CxFlatUI.CxFlatTextBox txtWeight;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblUploadFail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblUnUpload;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblUploaded;
        private System.Windows.Forms.Label label18;
        private CxFlatUI.Controls.CXListView listView1;
        private System.Windows.Forms.ColumnHeader col序号;
        private System.Windows.Forms.ColumnHeader col运单编号;
        private System.Windows.Forms.ColumnHeader col下一站点;
        private System.Windows.Forms.ColumnHeader col重量;
        private System.Windows.Forms.ColumnHeader col长宽高;
        private System.Windows.Forms.ColumnHeader col扫描时间;
        private System.Windows.Forms.ColumnHeader col货物;
        private System.Windows.Forms.ColumnHeader col班次;
        private System.Windows.Forms.ColumnHeader col状态;
        private System.Windows.Forms.ColumnHeader col内容;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbGoods;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbClass;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.ColumnHeader col扫描类型;
        private System.Windows.Forms.ColumnHeader col上一站点;
        private CxFlatUI.Controls.CxFlatButton btnDelete;
        private System.Windows.Forms.Panel panelrolling;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private CxFlatUI.Controls.CxFlatButton btn_setbalance;
        private CxFlatUI.CxFlatCheckBox cbInputWeight;
        private CxFlatUI.CxFlatCheckBox cb_benable;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comBoxUploadSecond;
        private System.Windows.Forms.Label label15;
        private CxFlatUI.Controls.CxFlatButton cxbtnTrailerBind;
        private System.Windows.Forms.ColumnHeader col车签;
        private System.Windows.Forms.Label lblCode;
        private CxFlatUI.CxAutoCompleteTextBox txtUpSite;
        private System.Windows.Forms.Label lblUpSiteRequired;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
        private DRARELOR.Scan.ClientData.UCSiteTruckControl cUcSiteTruckControl;
        private CxFlatUI.CxFlatCheckBox ckb_carLoad;
        private UCCenterTruckNoCarSignControl uCenterControl;
        private CxFlatUI.CxFlatCheckBox cxChkboxMultiCenter;
        private CxFlatUI.Controls.CxFlatButton cxbtnBatchCenter;
        private System.Windows.Forms.Panel panelBillCnt;
        private CxFlatUI.CxAutoCompleteTextBox txtNextSite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelNextSite;
        private System.Windows.Forms.Label lblUploadFatal;
        private System.Windows.Forms.Label label13;
        private UCSiteTruckWeightControl ucSiteWeightControl;
        private CxFlatUI.Controls.CxFlatButton ctxHistory;
    }
}
