using CxFlatUI;
using CxFlatUI.Controls;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.ClientData;
using CxFlatButton = CxFlatUI.Controls.CxFlatButton;

namespace DRARELOR.Scan.Client.ScanForm
{
    partial class FrmScanSendToCenterNoLineNew
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblUploadFail;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblUnUpload;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblUploaded;
        private System.Windows.Forms.Label label17;
        private CXListView listView1;
        private System.Windows.Forms.ColumnHeader col单号;
        private System.Windows.Forms.ColumnHeader col车签;
        private System.Windows.Forms.ColumnHeader col下一站;
        private System.Windows.Forms.ColumnHeader col重量;
        private System.Windows.Forms.ColumnHeader col体积;
        private System.Windows.Forms.ColumnHeader col扫描时间;
        private System.Windows.Forms.ColumnHeader col货物;
        private System.Windows.Forms.ColumnHeader col班次;
        private System.Windows.Forms.ColumnHeader col状态;
        private System.Windows.Forms.ColumnHeader col内容;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolTip toolTip1;
        private CxFlatComboboxNoWheel cbClass;
        private CxFlatTextBox txtWeight;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label5;
        private CxFlatComboboxNoWheel cbGoods;
        private CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ColumnHeader col序号;
        private CxFlatButton btnDelete;
        private System.Windows.Forms.Panel panelrolling;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private CxFlatButton btn_setbalance;
        private CxFlatCheckBox cbInputWeight;
        private CxFlatCheckBox cb_benable;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private CxFlatCheckBox cxSplitCheckBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comBoxUploadSecond;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblCode;
        private CxFlatButton cxFlatBtnExport;
        private UCSiteTruckNoNeedLineControl cUcSiteTruckControl;
        private CxFlatCheckBox cxChkboxMultiCenter;
        private System.Windows.Forms.Panel panelBillCnt;
        private CxFlatButton cxbtnBatchCenter;
        private CxAutoCompleteTextBox txtNextSite;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblUploadFatal;
        private System.Windows.Forms.Label label3;
        private UCSiteTruckWeightControl ucSiteWeightControl;
        private CxFlatButton ctxHistory;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScanSendToCenterNoLineNew));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new CxFlatUI.Controls.CXListView();
            this.col序号 = new System.Windows.Forms.ColumnHeader();
            this.col单号 = new System.Windows.Forms.ColumnHeader();
            this.col车签 = new System.Windows.Forms.ColumnHeader();
            this.col重量 = new System.Windows.Forms.ColumnHeader();
            this.col扫描时间 = new System.Windows.Forms.ColumnHeader();
            this.col下一站 = new System.Windows.Forms.ColumnHeader();
            this.col体积 = new System.Windows.Forms.ColumnHeader();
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
            this.label13 = new System.Windows.Forms.Label();
            this.lblUnUpload = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblUploaded = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblUploadFatal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSiteWeightControl = new UCSiteTruckWeightControl();
            this.txtNextSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cxChkboxMultiCenter = new CxFlatUI.CxFlatCheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cxSplitCheckBox = new CxFlatUI.CxFlatCheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cxbtnBatchCenter = new CxFlatUI.Controls.CxFlatButton();
            this.cbInputWeight = new CxFlatUI.CxFlatCheckBox();
            this.cb_benable = new CxFlatUI.CxFlatCheckBox();
            this.btn_setbalance = new CxFlatUI.Controls.CxFlatButton();
            this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
            this.cbGoods = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbClass = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.cUcSiteTruckControl = new DRARELOR.Scan.ClientData.UCSiteTruckNoNeedLineControl();
            this.panelBillCnt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCode = new CxFlatUI.CxFlatTextBox();
            this.txtWeight = new CxFlatUI.CxFlatTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelrolling.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panelBillCnt.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "开始.PNG");
            this.imageList1.Images.SetKeyName(1, "结束.PNG");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listView1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 292);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1866, 754);
            this.panel3.TabIndex = 16;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col序号,
            this.col单号,
            this.col车签,
            this.col重量,
            this.col扫描时间,
            this.col下一站,
            this.col体积,
            this.col货物,
            this.col班次,
            this.col状态,
            this.col内容});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(22, 62);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(1822, 662);
            this.listView1.TabIndex = 82;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // col序号
            // 
            this.col序号.Text = "序号";
            this.col序号.Width = 0;
            // 
            // col单号
            // 
            this.col单号.Text = "单号";
            this.col单号.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col单号.Width = 160;
            // 
            // col车签
            // 
            this.col车签.Text = "车签";
            this.col车签.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col车签.Width = 130;
            // 
            // col重量
            // 
            this.col重量.Text = "重量(KG)";
            this.col重量.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col重量.Width = 80;
            // 
            // col扫描时间
            // 
            this.col扫描时间.Text = "扫描时间";
            this.col扫描时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描时间.Width = 160;
            // 
            // col下一站
            // 
            this.col下一站.Text = "下一站";
            this.col下一站.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col下一站.Width = 120;
            // 
            // col体积
            // 
            this.col体积.Text = "体积";
            this.col体积.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col体积.Width = 100;
            // 
            // col货物
            // 
            this.col货物.Text = "货物";
            this.col货物.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col货物.Width = 80;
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
            this.panel2.Size = new System.Drawing.Size(1822, 62);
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
            this.panelrolling.Size = new System.Drawing.Size(900, 62);
            this.panelrolling.TabIndex = 17;
            // 
            // ctxHistory
            // 
            this.ctxHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctxHistory.BackColor = System.Drawing.Color.White;
            this.ctxHistory.ButtonType = CxFlatUI.ButtonType.Customized;
            this.ctxHistory.CustomizedColor = System.Drawing.Color.Red;
            this.ctxHistory.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxHistory.ForeColor = System.Drawing.Color.White;
            this.ctxHistory.Location = new System.Drawing.Point(683, 14);
            this.ctxHistory.Margin = new System.Windows.Forms.Padding(4);
            this.ctxHistory.Name = "ctxHistory";
            this.ctxHistory.Radius = 5;
            this.ctxHistory.Size = new System.Drawing.Size(84, 35);
            this.ctxHistory.TabIndex = 118;
            this.ctxHistory.Text = "历史记录";
            this.ctxHistory.TextColor = System.Drawing.Color.White;
            this.ctxHistory.Click += new System.EventHandler(this.ctxHistory_Click);
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(775, 14);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(101, 36);
            this.cxFlatBtnExport.TabIndex = 87;
            this.cxFlatBtnExport.Text = "导出数据";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.Blue;
            this.lblCode.Location = new System.Drawing.Point(411, 17);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 21);
            this.lblCode.TabIndex = 18;
            this.lblCode.Text = "单号：";
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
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
            this.labelStart.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labelStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.labelStart.Location = new System.Drawing.Point(4, 20);
            this.labelStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(426, 18);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = "操作提醒：请逐件扫描上传，避免不必要的纠错和运营问题，谢谢合作";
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
            this.panel7.TabIndex = 7;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
            this.panel12.Controls.Add(this.lblUploadFail);
            this.panel12.Controls.Add(this.label13);
            this.panel12.Controls.Add(this.lblUnUpload);
            this.panel12.Controls.Add(this.label15);
            this.panel12.Controls.Add(this.lblUploaded);
            this.panel12.Controls.Add(this.label17);
            this.panel12.Controls.Add(this.lblUploadFatal);
            this.panel12.Controls.Add(this.label3);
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
            this.lblUploadFail.Location = new System.Drawing.Point(456, 20);
            this.lblUploadFail.Name = "lblUploadFail";
            this.lblUploadFail.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFail.TabIndex = 11;
            this.lblUploadFail.Text = "*";
            this.lblUploadFail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.label13.Location = new System.Drawing.Point(346, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 21);
            this.label13.TabIndex = 10;
            this.label13.Text = "上传失败：";
            // 
            // lblUnUpload
            // 
            this.lblUnUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUnUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.lblUnUpload.Location = new System.Drawing.Point(264, 20);
            this.lblUnUpload.Name = "lblUnUpload";
            this.lblUnUpload.Size = new System.Drawing.Size(90, 20);
            this.lblUnUpload.TabIndex = 9;
            this.lblUnUpload.Text = "*";
            this.lblUnUpload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.label15.Location = new System.Drawing.Point(176, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 21);
            this.label15.TabIndex = 8;
            this.label15.Text = "待上传：";
            // 
            // lblUploaded
            // 
            this.lblUploaded.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.lblUploaded.Location = new System.Drawing.Point(90, 20);
            this.lblUploaded.Name = "lblUploaded";
            this.lblUploaded.Size = new System.Drawing.Size(90, 20);
            this.lblUploaded.TabIndex = 7;
            this.lblUploaded.Text = "*";
            this.lblUploaded.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.label17.Location = new System.Drawing.Point(0, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 21);
            this.label17.TabIndex = 6;
            this.label17.Text = "已上传：";
            // 
            // lblUploadFatal
            // 
            this.lblUploadFatal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFatal.ForeColor = System.Drawing.Color.Red;
            this.lblUploadFatal.Location = new System.Drawing.Point(725, 21);
            this.lblUploadFatal.Name = "lblUploadFatal";
            this.lblUploadFatal.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFatal.TabIndex = 84;
            this.lblUploadFatal.Text = "*";
            this.lblUploadFatal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(618, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 21);
            this.label3.TabIndex = 83;
            this.label3.Text = "超区数据";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.label9.Location = new System.Drawing.Point(264, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 30);
            this.label9.TabIndex = 10;
            this.label9.Text = "1换22;2换34";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.label8.Location = new System.Drawing.Point(135, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 30);
            this.label8.TabIndex = 8;
            this.label8.Text = "待上传：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.label6.Location = new System.Drawing.Point(3, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 30);
            this.label6.TabIndex = 6;
            this.label6.Text = "已上传：";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(22, 724);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1822, 30);
            this.panel5.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1844, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(22, 754);
            this.panel6.TabIndex = 79;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 754);
            this.panel4.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ucSiteWeightControl);
            this.panel1.Controls.Add(this.txtNextSite);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.cUcSiteTruckControl);
            this.panel1.Controls.Add(this.panelBillCnt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1866, 292);
            this.panel1.TabIndex = 15;
            // 
            // ucSiteWeightControl
            // 
            this.ucSiteWeightControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucSiteWeightControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSiteWeightControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSiteWeightControl.Location = new System.Drawing.Point(1536, 108);
            this.ucSiteWeightControl.Name = "ucSiteWeightControl";
            this.ucSiteWeightControl.Size = new System.Drawing.Size(330, 182);
            this.ucSiteWeightControl.TabIndex = 106;
            // 
            // txtNextSite
            // 
            this.txtNextSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNextSite.BackColor = System.Drawing.Color.Transparent;
            this.txtNextSite.BindingMaps = null;
            this.txtNextSite.CustomHeight = 0;
            this.txtNextSite.CustomLeft = 0;
            this.txtNextSite.DataSource = null;
            this.txtNextSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNextSite.ForeColor = System.Drawing.Color.Gainsboro;
            this.txtNextSite.Hint = "下一站";
            this.txtNextSite.Location = new System.Drawing.Point(145, 125);
            this.txtNextSite.Margin = new System.Windows.Forms.Padding(4);
            this.txtNextSite.MaxLength = 32767;
            this.txtNextSite.MaxScrollHeight = 0;
            this.txtNextSite.MinScrollHeight = 0;
            this.txtNextSite.MinWidth = 274;
            this.txtNextSite.Multiline = false;
            this.txtNextSite.Name = "txtNextSite";
            this.txtNextSite.PasswordChar = '\0';
            this.txtNextSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNextSite.SelectedText = "";
            this.txtNextSite.SelectionLength = 0;
            this.txtNextSite.SelectionStart = 0;
            this.txtNextSite.Size = new System.Drawing.Size(278, 48);
            this.txtNextSite.SplitString = null;
            this.txtNextSite.TabIndex = 75;
            this.txtNextSite.TabStop = false;
            this.txtNextSite.UseSystemPasswordChar = false;
            this.txtNextSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNextSite_KeyPress);
            this.txtNextSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNextSite_KeyUp);
            this.txtNextSite.Leave += new System.EventHandler(this.TxtNextSite_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(49, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 25);
            this.label2.TabIndex = 76;
            this.label2.Text = "下一站：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(35, 141);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 77;
            this.label12.Text = "*";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox2.Location = new System.Drawing.Point(0, 290);
            this.textBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(1866, 2);
            this.textBox2.TabIndex = 72;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 106);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(1866, 2);
            this.textBox1.TabIndex = 71;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.cxChkboxMultiCenter);
            this.panel9.Controls.Add(this.label16);
            this.panel9.Controls.Add(this.comBoxUploadSecond);
            this.panel9.Controls.Add(this.label20);
            this.panel9.Controls.Add(this.cxSplitCheckBox);
            this.panel9.Controls.Add(this.label14);
            this.panel9.Controls.Add(this.label7);
            this.panel9.Controls.Add(this.cxbtnBatchCenter);
            this.panel9.Controls.Add(this.cbInputWeight);
            this.panel9.Controls.Add(this.cb_benable);
            this.panel9.Controls.Add(this.btn_setbalance);
            this.panel9.Controls.Add(this.btnDelete);
            this.panel9.Controls.Add(this.cbGoods);
            this.panel9.Controls.Add(this.label4);
            this.panel9.Controls.Add(this.label5);
            this.panel9.Controls.Add(this.cbClass);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1866, 106);
            this.panel9.TabIndex = 70;
            // 
            // cxChkboxMultiCenter
            // 
            this.cxChkboxMultiCenter.AutoSize = true;
            this.cxChkboxMultiCenter.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxChkboxMultiCenter.Location = new System.Drawing.Point(776, 21);
            this.cxChkboxMultiCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxChkboxMultiCenter.Name = "cxChkboxMultiCenter";
            this.cxChkboxMultiCenter.Size = new System.Drawing.Size(108, 20);
            this.cxChkboxMultiCenter.TabIndex = 92;
            this.cxChkboxMultiCenter.Text = "集中有车";
            this.cxChkboxMultiCenter.UseVisualStyleBackColor = true;
            this.cxChkboxMultiCenter.CheckedChanged += new System.EventHandler(this.cxChkboxMultiCenter_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(1263, 73);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(27, 18);
            this.label16.TabIndex = 91;
            this.label16.Text = "秒";
            // 
            // comBoxUploadSecond
            // 
            this.comBoxUploadSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxUploadSecond.FormattingEnabled = true;
            this.comBoxUploadSecond.Items.AddRange(new object[] {
            "5",
            "10",
            "20",
            "30",
            "60"});
            this.comBoxUploadSecond.Location = new System.Drawing.Point(1197, 68);
            this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comBoxUploadSecond.Name = "comBoxUploadSecond";
            this.comBoxUploadSecond.Size = new System.Drawing.Size(55, 26);
            this.comBoxUploadSecond.TabIndex = 90;
            this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(1067, 73);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(132, 18);
            this.label20.TabIndex = 89;
            this.label20.Text = "间隔上传时间：";
            // 
            // cxSplitCheckBox
            // 
            this.cxSplitCheckBox.AutoSize = true;
            this.cxSplitCheckBox.Font = new System.Drawing.Font("宋体", 9F);
            this.cxSplitCheckBox.Location = new System.Drawing.Point(929, 74);
            this.cxSplitCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxSplitCheckBox.Name = "cxSplitCheckBox";
            this.cxSplitCheckBox.Size = new System.Drawing.Size(89, 20);
            this.cxSplitCheckBox.TabIndex = 84;
            this.cxSplitCheckBox.Text = "分件上报";
            this.cxSplitCheckBox.UseVisualStyleBackColor = true;
            this.cxSplitCheckBox.CheckedChanged += new System.EventHandler(this.cxSplitCheckBox_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(32, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 18);
            this.label14.TabIndex = 80;
            this.label14.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(333, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 18);
            this.label7.TabIndex = 79;
            this.label7.Text = "*";
            // 
            // cxbtnBatchCenter
            // 
            this.cxbtnBatchCenter.ButtonType = CxFlatUI.ButtonType.Normal;
            this.cxbtnBatchCenter.CustomizedColor = System.Drawing.Color.Empty;
            this.cxbtnBatchCenter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cxbtnBatchCenter.Location = new System.Drawing.Point(895, 9);
            this.cxbtnBatchCenter.Name = "cxbtnBatchCenter";
            this.cxbtnBatchCenter.Radius = 10;
            this.cxbtnBatchCenter.Size = new System.Drawing.Size(237, 40);
            this.cxbtnBatchCenter.TabIndex = 76;
            this.cxbtnBatchCenter.Text = "集中有车纠错管理";
            this.cxbtnBatchCenter.TextColor = System.Drawing.Color.White;
            this.cxbtnBatchCenter.Visible = false;
            this.cxbtnBatchCenter.Click += new System.EventHandler(this.cxbtnBatchCenter_Click);
            // 
            // cbInputWeight
            // 
            this.cbInputWeight.AutoSize = true;
            this.cbInputWeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cbInputWeight.Location = new System.Drawing.Point(779, 74);
            this.cbInputWeight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbInputWeight.Name = "cbInputWeight";
            this.cbInputWeight.Size = new System.Drawing.Size(108, 20);
            this.cbInputWeight.TabIndex = 78;
            this.cbInputWeight.Text = "输入重量";
            this.cbInputWeight.UseVisualStyleBackColor = true;
            this.cbInputWeight.CheckedChanged += new System.EventHandler(this.cbInputWeight_CheckedChanged);
            // 
            // cb_benable
            // 
            this.cb_benable.AutoSize = true;
            this.cb_benable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cb_benable.Location = new System.Drawing.Point(601, 74);
            this.cb_benable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_benable.Name = "cb_benable";
            this.cb_benable.Size = new System.Drawing.Size(128, 20);
            this.cb_benable.TabIndex = 77;
            this.cb_benable.Text = "电子秤重量";
            this.cb_benable.UseVisualStyleBackColor = true;
            this.cb_benable.CheckedChanged += new System.EventHandler(this.cb_benable_CheckedChanged);
            // 
            // btn_setbalance
            // 
            this.btn_setbalance.ButtonType = CxFlatUI.ButtonType.Light;
            this.btn_setbalance.CustomizedColor = System.Drawing.Color.Empty;
            this.btn_setbalance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setbalance.Location = new System.Drawing.Point(598, 16);
            this.btn_setbalance.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setbalance.Name = "btn_setbalance";
            this.btn_setbalance.Radius = 5;
            this.btn_setbalance.Size = new System.Drawing.Size(114, 36);
            this.btn_setbalance.TabIndex = 65;
            this.btn_setbalance.Text = "连接电子秤";
            this.btn_setbalance.TextColor = System.Drawing.Color.White;
            this.btn_setbalance.Click += new System.EventHandler(this.btn_setbalance_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.Location = new System.Drawing.Point(1162, 11);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Radius = 5;
            this.btnDelete.Size = new System.Drawing.Size(114, 36);
            this.btnDelete.TabIndex = 63;
            this.btnDelete.Text = "删除数据";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            "标准件",
            "自有箱",
            "标准件A",
            "周转箱"});
            this.cbGoods.Location = new System.Drawing.Point(146, 31);
            this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoods.Name = "cbGoods";
            this.cbGoods.Size = new System.Drawing.Size(157, 36);
            this.cbGoods.TabIndex = 58;
            this.cbGoods.ValueMember = "Code";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(50, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 55;
            this.label4.Text = "货物类型：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(351, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 59;
            this.label5.Text = "班次：";
            // 
            // cbClass
            // 
            this.cbClass.BackColor = System.Drawing.SystemColors.Window;
            this.cbClass.DisplayMember = "Name";
            this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbClass.FormattingEnabled = true;
            this.cbClass.ItemHeight = 30;
            this.cbClass.Items.AddRange(new object[] {
            "始发",
            "直达",
            "中转",
            "快件暂存处"});
            this.cbClass.Location = new System.Drawing.Point(413, 31);
            this.cbClass.Margin = new System.Windows.Forms.Padding(4);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(155, 36);
            this.cbClass.TabIndex = 62;
            this.cbClass.ValueMember = "Code";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(1767, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 25);
            this.label10.TabIndex = 52;
            this.label10.Text = "分拨";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox4.Location = new System.Drawing.Point(0, 292);
            this.textBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(1866, 0);
            this.textBox4.TabIndex = 30;
            // 
            // cUcSiteTruckControl
            // 
            this.cUcSiteTruckControl.CompletedAction = null;
            this.cUcSiteTruckControl.InputingTiggerAction = null;
            this.cUcSiteTruckControl.InputTiggerAction = null;
            this.cUcSiteTruckControl.Location = new System.Drawing.Point(0, 196);
            this.cUcSiteTruckControl.Name = "cUcSiteTruckControl";
            this.cUcSiteTruckControl.Size = new System.Drawing.Size(1372, 71);
            this.cUcSiteTruckControl.TabIndex = 73;
            this.cUcSiteTruckControl.TaskCreatedAction = null;
            // 
            // panelBillCnt
            // 
            this.panelBillCnt.Controls.Add(this.label1);
            this.panelBillCnt.Controls.Add(this.label11);
            this.panelBillCnt.Controls.Add(this.txtCode);
            this.panelBillCnt.Controls.Add(this.txtWeight);
            this.panelBillCnt.Controls.Add(this.label18);
            this.panelBillCnt.Location = new System.Drawing.Point(454, 120);
            this.panelBillCnt.Name = "panelBillCnt";
            this.panelBillCnt.Size = new System.Drawing.Size(1385, 63);
            this.panelBillCnt.TabIndex = 74;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(25, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 25);
            this.label1.TabIndex = 54;
            this.label1.Text = "录入写单：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(9, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 56;
            this.label11.Text = "*";
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(167, 4);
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
            this.txtCode.TabIndex = 2;
            this.txtCode.TabStop = false;
            this.txtCode.UseSystemPasswordChar = false;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCode_KeyPress);
            // 
            // txtWeight
            // 
            this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWeight.DataSource = null;
            this.txtWeight.Enabled = false;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Hint = "";
            this.txtWeight.Location = new System.Drawing.Point(516, 4);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.Multiline = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWeight.SelectedText = "";
            this.txtWeight.SelectionLength = 0;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(251, 48);
            this.txtWeight.TabIndex = 3;
            this.txtWeight.TabStop = false;
            this.txtWeight.UseSystemPasswordChar = false;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(418, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 24);
            this.label18.TabIndex = 60;
            this.label18.Text = "重量(KG)：";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // FrmScanSendToCenterNoLineNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1866, 1046);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmScanSendToCenterNoLineNew";
            this.Text = "";
            this.toolTip1.SetToolTip(this, "发件扫描");
            this.Load += new System.EventHandler(this.ScanSend_Load);
            this.Resize += new System.EventHandler(this.FrmScanSendNew_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelrolling.ResumeLayout(false);
            this.panelrolling.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panelBillCnt.ResumeLayout(false);
            this.panelBillCnt.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
