using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// Excel导入运单
    /// </summary>
    public partial class FrmImportData : BaseForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportData));
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.autoCheck = new DevExpress.XtraEditors.CheckEdit();
            this.totalLabel = new DevExpress.XtraEditors.LabelControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.selectAllCheck = new DevExpress.XtraEditors.CheckEdit();
            this.panel = new System.Windows.Forms.Panel();
            this.clearButton = new DevExpress.XtraEditors.SimpleButton();
            this.label = new System.Windows.Forms.Label();
            this.startButton = new DevExpress.XtraEditors.SimpleButton();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.filePathEdit = new DevExpress.XtraEditors.TextEdit();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryLabel = new DevExpress.XtraEditors.LabelControl();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerLabel = new DevExpress.XtraEditors.LabelControl();
            this.billGrid = new DevExpress.XtraGrid.GridControl();
            this.billBandedView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandHeader6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BillColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn30 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandHeader5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BillColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandHeader4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BillColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandHeader3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BillColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn29 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn19 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn20 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn21 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn22 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn23 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn24 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn25 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandHeader2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BillColumn26 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.bandHeader1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BillColumn27 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BillColumn28 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barButton = new DevExpress.XtraBars.BarButtonItem();
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DRARELOR.WayBill.WaitForm1), true, true);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllCheck.Properties)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billBandedView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainerControl1";
            this.splitContainer.Panel1.Controls.Add(this.autoCheck);
            this.splitContainer.Panel1.Controls.Add(this.totalLabel);
            this.splitContainer.Panel1.Controls.Add(this.titleLabel);
            this.splitContainer.Panel1.Controls.Add(this.selectAllCheck);
            this.splitContainer.Panel1.Controls.Add(this.panel);
            this.splitContainer.Panel1.Controls.Add(this.summaryLabel);
            this.splitContainer.Panel1.Controls.Add(this.infoLabel);
            this.splitContainer.Panel1.Controls.Add(this.headerLabel);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.billGrid);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(1264, 562);
            this.splitContainer.SplitterPosition = 78;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // autoCheck
            // 
            this.autoCheck.Location = new System.Drawing.Point(971, 7);
            this.autoCheck.Name = "ckCheckSignAndBill";
            this.autoCheck.Properties.Caption = "检查签收和录单";
            this.autoCheck.Size = new System.Drawing.Size(108, 19);
            toolTipItem1.Appearance.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            superToolTip1.Items.Add(toolTipItem1);
            this.autoCheck.SuperTip = superToolTip1;
            this.autoCheck.TabIndex = 21;
            // 
            // totalLabel
            // 
            this.totalLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.totalLabel.Location = new System.Drawing.Point(563, 13);
            this.totalLabel.Name = "lblSmsRemaingCount";
            this.totalLabel.Size = new System.Drawing.Size(7, 14);
            this.totalLabel.TabIndex = 20;
            this.totalLabel.Text = "0";
            // 
            // titleLabel
            // 
            this.titleLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Location = new System.Drawing.Point(508, 12);
            this.titleLabel.Name = "labelControl3";
            this.titleLabel.Size = new System.Drawing.Size(52, 14);
            this.titleLabel.TabIndex = 19;
            this.titleLabel.Text = "短信余额:";
            // 
            // selectAllCheck
            // 
            this.selectAllCheck.Location = new System.Drawing.Point(869, 8);
            this.selectAllCheck.Name = "ckGetFromTaoBao";
            this.selectAllCheck.Properties.Caption = "带出淘宝信息";
            this.selectAllCheck.Size = new System.Drawing.Size(96, 19);
            toolTipTitleItem1.Text = "系统消息";
            toolTipItem2.Appearance.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "由于收件人敏感信息淘宝不推送，导入带有淘宝的单号暂时无法完成";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.selectAllCheck.SuperTip = superToolTip2;
            this.selectAllCheck.TabIndex = 18;
            this.selectAllCheck.Visible = false;
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.clearButton);
            this.panel.Controls.Add(this.label);
            this.panel.Controls.Add(this.startButton);
            this.panel.Controls.Add(this.browseButton);
            this.panel.Controls.Add(this.importButton);
            this.panel.Controls.Add(this.filePathEdit);
            this.panel.Controls.Add(this.hintLabel);
            this.panel.Location = new System.Drawing.Point(12, 32);
            this.panel.Name = "panel1";
            this.panel.Size = new System.Drawing.Size(1240, 42);
            this.panel.TabIndex = 3;
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(796, 10);
            this.clearButton.Name = "btnOpenFile";
            this.clearButton.Size = new System.Drawing.Size(85, 22);
            this.clearButton.TabIndex = 188;
            this.clearButton.Text = "打开Excel文件";
            this.clearButton.Click += new System.EventHandler(this.ClearButtonClick);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(963, 14);
            this.label.Name = "lblTime";
            this.label.Size = new System.Drawing.Size(35, 14);
            this.label.TabIndex = 187;
            this.label.Text = "耗时:";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(887, 10);
            this.startButton.Name = "btnClose";
            this.startButton.Size = new System.Drawing.Size(70, 22);
            this.startButton.TabIndex = 186;
            this.startButton.Text = "关闭(&Q)";
            this.startButton.Click += new System.EventHandler(this.StartButtonClick);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(715, 10);
            this.browseButton.Name = "btnSave";
            this.browseButton.Size = new System.Drawing.Size(75, 22);
            this.browseButton.TabIndex = 185;
            this.browseButton.Text = "保存数据(&S)";
            this.browseButton.Click += new System.EventHandler(this.OnImportClick);
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(637, 10);
            this.importButton.Name = "btnOpenExcel";
            this.importButton.Size = new System.Drawing.Size(70, 22);
            this.importButton.TabIndex = 184;
            this.importButton.Text = "浏览...(&O)";
            this.importButton.Click += new System.EventHandler(this.SelectImportFile);
            // 
            // filePathEdit
            // 
            this.filePathEdit.Location = new System.Drawing.Point(70, 12);
            this.filePathEdit.Name = "txtFileFullPath";
            this.filePathEdit.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.filePathEdit.Properties.Appearance.Options.UseBackColor = true;
            this.filePathEdit.Properties.MaxLength = 50;
            this.filePathEdit.Size = new System.Drawing.Size(561, 20);
            this.filePathEdit.TabIndex = 22;
            // 
            // hintLabel
            // 
            this.hintLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hintLabel.Location = new System.Drawing.Point(7, 14);
            this.hintLabel.Name = "labelControl4";
            this.hintLabel.Size = new System.Drawing.Size(56, 14);
            this.hintLabel.TabIndex = 4;
            this.hintLabel.Text = "Excel文件:";
            // 
            // summaryLabel
            // 
            this.summaryLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.summaryLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.summaryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.summaryLabel.Location = new System.Drawing.Point(727, 9);
            this.summaryLabel.Name = "lblDownload";
            this.summaryLabel.Size = new System.Drawing.Size(134, 14);
            toolTipTitleItem2.Text = "系统消息";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip3.Items.Add(toolTipTitleItem2);
            superToolTip3.Items.Add(toolTipItem3);
            this.summaryLabel.SuperTip = superToolTip3;
            this.summaryLabel.TabIndex = 2;
            this.summaryLabel.Text = "下载运单Excel导入模板";
            this.summaryLabel.Click += new System.EventHandler(this.HandleImportBillClick);
            // 
            // infoLabel
            // 
            this.infoLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.infoLabel.Location = new System.Drawing.Point(660, 10);
            this.infoLabel.Name = "labelControl2";
            this.infoLabel.Size = new System.Drawing.Size(56, 14);
            this.infoLabel.TabIndex = 1;
            this.infoLabel.Text = "Excel模板:";
            // 
            // headerLabel
            // 
            this.headerLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.headerLabel.Location = new System.Drawing.Point(16, 12);
            this.headerLabel.Name = "labelControl1";
            this.headerLabel.Size = new System.Drawing.Size(487, 14);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "请注意导入的Excel数据字段和Excel模板一致，否则可能无法导入，一次最多导入20000条！";
            // 
            // billGrid
            // 
            this.billGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billGrid.Location = new System.Drawing.Point(0, 0);
            this.billGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.billGrid.MainView = this.billBandedView;
            this.billGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.billGrid.Name = "dgvContainer";
            this.billGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryCheckEdit1,
            this.RepositoryCheckEdit2});
            this.billGrid.Size = new System.Drawing.Size(1264, 479);
            this.billGrid.TabIndex = 8;
            this.billGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.billBandedView,
            this.gridView});
            // 
            // billBandedView
            // 
            this.billBandedView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.billBandedView.Appearance.GroupPanel.Options.UseFont = true;
            this.billBandedView.Appearance.GroupPanel.Options.UseTextOptions = true;
            this.billBandedView.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billBandedView.Appearance.GroupPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.billBandedView.Appearance.GroupPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.billBandedView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandHeader6,
            this.bandHeader5,
            this.bandHeader4,
            this.bandHeader3,
            this.bandHeader2,
            this.bandHeader1});
            this.billBandedView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.BillColumn1,
            this.BillColumn2,
            this.BillColumn3,
            this.BillColumn4,
            this.BillColumn30,
            this.BillColumn5,
            this.BillColumn6,
            this.BillColumn7,
            this.BillColumn8,
            this.BillColumn9,
            this.BillColumn10,
            this.BillColumn11,
            this.BillColumn12,
            this.BillColumn13,
            this.BillColumn14,
            this.BillColumn15,
            this.BillColumn16,
            this.BillColumn17,
            this.BillColumn19,
            this.BillColumn18,
            this.BillColumn20,
            this.BillColumn21,
            this.BillColumn22,
            this.BillColumn23,
            this.BillColumn24,
            this.BillColumn26,
            this.BillColumn27,
            this.BillColumn28,
            this.BillColumn29,
            this.BillColumn25});
            this.billBandedView.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.billBandedView.GridControl = this.billGrid;
            this.billBandedView.GroupPanelText = "使用星河录单模板进行导入";
            this.billBandedView.IndicatorWidth = 60;
            this.billBandedView.Name = "bandedGridView1";
            this.billBandedView.OptionsBehavior.Editable = false;
            this.billBandedView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.billBandedView.OptionsSelection.MultiSelect = true;
            this.billBandedView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.billBandedView.OptionsView.ShowFooter = true;
            this.billBandedView.OptionsView.ShowGroupPanel = false;
            this.billBandedView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            this.billBandedView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.StyleRowCell);
            this.billBandedView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.FormatColumnDisplayText);
            // 
            // bandHeader6
            // 
            this.bandHeader6.AppearanceHeader.Options.UseTextOptions = true;
            this.bandHeader6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandHeader6.Caption = "基本信息";
            this.bandHeader6.Columns.Add(this.BillColumn1);
            this.bandHeader6.Columns.Add(this.BillColumn2);
            this.bandHeader6.Columns.Add(this.BillColumn3);
            this.bandHeader6.Columns.Add(this.BillColumn4);
            this.bandHeader6.Columns.Add(this.BillColumn30);
            this.bandHeader6.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.bandHeader6.MinWidth = 330;
            this.bandHeader6.Name = "gridBand1";
            this.bandHeader6.Width = 395;
            // 
            // BillColumn1
            // 
            this.BillColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn1.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn1.Caption = "序号";
            this.BillColumn1.FieldName = "ID";
            this.BillColumn1.Name = "dbID";
            this.BillColumn1.OptionsColumn.FixedWidth = true;
            this.BillColumn1.Width = 20;
            // 
            // BillColumn2
            // 
            this.BillColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn2.Caption = "运单编号";
            this.BillColumn2.FieldName = "BILL_CODE";
            this.BillColumn2.Name = "dbBILL_CODE";
            this.BillColumn2.Visible = true;
            this.BillColumn2.Width = 107;
            // 
            // BillColumn3
            // 
            this.BillColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn3.Caption = "寄件时间";
            this.BillColumn3.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.BillColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BillColumn3.FieldName = "SEND_DATE";
            this.BillColumn3.Name = "dbSEND_DATE";
            this.BillColumn3.Tag = "";
            this.BillColumn3.Visible = true;
            this.BillColumn3.Width = 107;
            // 
            // BillColumn4
            // 
            this.BillColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn4.Caption = "寄件网点";
            this.BillColumn4.FieldName = "SEND_SITE";
            this.BillColumn4.Name = "dbSEND_SITE";
            this.BillColumn4.Tag = "";
            this.BillColumn4.Visible = true;
            this.BillColumn4.Width = 116;
            // 
            // BillColumn30
            // 
            this.BillColumn30.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn30.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn30.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn30.Caption = "订单类型";
            this.BillColumn30.FieldName = "ORDER_TYPE";
            this.BillColumn30.Name = "dbORDER_TYPE";
            this.BillColumn30.Visible = true;
            this.BillColumn30.Width = 65;
            // 
            // bandHeader5
            // 
            this.bandHeader5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandHeader5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandHeader5.Caption = "寄件人信息";
            this.bandHeader5.Columns.Add(this.BillColumn5);
            this.bandHeader5.Columns.Add(this.BillColumn6);
            this.bandHeader5.Columns.Add(this.BillColumn7);
            this.bandHeader5.Columns.Add(this.BillColumn8);
            this.bandHeader5.Columns.Add(this.BillColumn9);
            this.bandHeader5.Columns.Add(this.BillColumn10);
            this.bandHeader5.MinWidth = 520;
            this.bandHeader5.Name = "gridBand2";
            this.bandHeader5.Width = 520;
            // 
            // BillColumn5
            // 
            this.BillColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn5.Caption = "寄件人";
            this.BillColumn5.FieldName = "SEND_MAN";
            this.BillColumn5.Name = "dbSEND_MAN";
            this.BillColumn5.Tag = "";
            this.BillColumn5.Visible = true;
            this.BillColumn5.Width = 55;
            // 
            // BillColumn6
            // 
            this.BillColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn6.Caption = "寄件电话";
            this.BillColumn6.FieldName = "SEND_PHONE";
            this.BillColumn6.Name = "dbSEND_PHONE";
            this.BillColumn6.Tag = "";
            this.BillColumn6.Visible = true;
            this.BillColumn6.Width = 119;
            // 
            // BillColumn7
            // 
            this.BillColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn7.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn7.Caption = "省份";
            this.BillColumn7.FieldName = "SEND_PROVINCE";
            this.BillColumn7.Name = "dbSEND_PROVINCE";
            this.BillColumn7.Tag = "";
            this.BillColumn7.Visible = true;
            this.BillColumn7.Width = 54;
            // 
            // BillColumn8
            // 
            this.BillColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn8.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn8.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn8.Caption = "城市";
            this.BillColumn8.FieldName = "SEND_CITY";
            this.BillColumn8.Name = "dbSEND_CITY";
            this.BillColumn8.Tag = "";
            this.BillColumn8.Visible = true;
            this.BillColumn8.Width = 54;
            // 
            // BillColumn9
            // 
            this.BillColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn9.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn9.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn9.Caption = "区县";
            this.BillColumn9.FieldName = "SEND_COUNTY";
            this.BillColumn9.Name = "dbSEND_COUNTY";
            this.BillColumn9.Tag = "";
            this.BillColumn9.Visible = true;
            this.BillColumn9.Width = 54;
            // 
            // BillColumn10
            // 
            this.BillColumn10.Caption = "详细地址";
            this.BillColumn10.FieldName = "LOAD_DEPARTURE";
            this.BillColumn10.Name = "dbLOAD_DEPARTURE";
            this.BillColumn10.Tag = "";
            this.BillColumn10.Visible = true;
            this.BillColumn10.Width = 182;
            // 
            // bandHeader4
            // 
            this.bandHeader4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandHeader4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandHeader4.Caption = "收件人信息";
            this.bandHeader4.Columns.Add(this.BillColumn11);
            this.bandHeader4.Columns.Add(this.BillColumn12);
            this.bandHeader4.Columns.Add(this.BillColumn13);
            this.bandHeader4.Columns.Add(this.BillColumn14);
            this.bandHeader4.Columns.Add(this.BillColumn15);
            this.bandHeader4.Columns.Add(this.BillColumn16);
            this.bandHeader4.MinWidth = 520;
            this.bandHeader4.Name = "gridBand3";
            this.bandHeader4.Width = 520;
            // 
            // BillColumn11
            // 
            this.BillColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn11.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn11.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn11.Caption = "收件人";
            this.BillColumn11.FieldName = "RECEIVE_MAN";
            this.BillColumn11.Name = "dbRECEIVE_MAN";
            this.BillColumn11.Tag = "";
            this.BillColumn11.Visible = true;
            this.BillColumn11.Width = 61;
            // 
            // BillColumn12
            // 
            this.BillColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn12.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn12.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn12.Caption = "收件电话";
            this.BillColumn12.FieldName = "RECEIVE_PHONE";
            this.BillColumn12.Name = "dbRECEIVE_PHONE";
            this.BillColumn12.Tag = "";
            this.BillColumn12.Visible = true;
            this.BillColumn12.Width = 116;
            // 
            // BillColumn13
            // 
            this.BillColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn13.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn13.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn13.Caption = "省份";
            this.BillColumn13.FieldName = "RECEIVE_PROVINCE";
            this.BillColumn13.Name = "dbRECEIVE_PROVINCE";
            this.BillColumn13.Tag = "";
            this.BillColumn13.Visible = true;
            this.BillColumn13.Width = 61;
            // 
            // BillColumn14
            // 
            this.BillColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn14.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn14.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn14.Caption = "城市";
            this.BillColumn14.FieldName = "RECEIVE_CITY";
            this.BillColumn14.Name = "dbRECEIVE_CITY";
            this.BillColumn14.Tag = "";
            this.BillColumn14.Visible = true;
            this.BillColumn14.Width = 61;
            // 
            // BillColumn15
            // 
            this.BillColumn15.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn15.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn15.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn15.Caption = "区县";
            this.BillColumn15.FieldName = "RECEIVE_COUNTY";
            this.BillColumn15.Name = "dbRECEIVE_COUNTY";
            this.BillColumn15.Tag = "";
            this.BillColumn15.Visible = true;
            this.BillColumn15.Width = 73;
            // 
            // BillColumn16
            // 
            this.BillColumn16.Caption = "详细地址";
            this.BillColumn16.FieldName = "LOAD_DESTINATION";
            this.BillColumn16.Name = "dbLOAD_DESTINATION";
            this.BillColumn16.Tag = "";
            this.BillColumn16.Visible = true;
            this.BillColumn16.Width = 148;
            // 
            // bandHeader3
            // 
            this.bandHeader3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandHeader3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandHeader3.Caption = "其他";
            this.bandHeader3.Columns.Add(this.BillColumn17);
            this.bandHeader3.Columns.Add(this.BillColumn29);
            this.bandHeader3.Columns.Add(this.BillColumn18);
            this.bandHeader3.Columns.Add(this.BillColumn19);
            this.bandHeader3.Columns.Add(this.BillColumn20);
            this.bandHeader3.Columns.Add(this.BillColumn21);
            this.bandHeader3.Columns.Add(this.BillColumn22);
            this.bandHeader3.Columns.Add(this.BillColumn23);
            this.bandHeader3.Columns.Add(this.BillColumn24);
            this.bandHeader3.Columns.Add(this.BillColumn25);
            this.bandHeader3.MinWidth = 650;
            this.bandHeader3.Name = "gridBand4";
            this.bandHeader3.Width = 800;
            // 
            // BillColumn17
            // 
            this.BillColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn17.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn17.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn17.Caption = "物品类型";
            this.BillColumn17.FieldName = "GOODS_NAME";
            this.BillColumn17.Name = "dbGOODS_NAME";
            this.BillColumn17.Tag = "";
            this.BillColumn17.Visible = true;
            this.BillColumn17.Width = 66;
            // 
            // BillColumn29
            // 
            this.BillColumn29.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn29.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn29.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn29.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn29.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn29.Caption = "件数";
            this.BillColumn29.FieldName = "INER_NUM";
            this.BillColumn29.Name = "dbINER_NUM";
            this.BillColumn29.Visible = true;
            // 
            // BillColumn18
            // 
            this.BillColumn18.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn18.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn18.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn18.Caption = "重量";
            this.BillColumn18.FieldName = "FEE_WEIGHT";
            this.BillColumn18.Name = "dbFEE_WEIGHT";
            this.BillColumn18.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BillColumn18.Tag = "";
            this.BillColumn18.Visible = true;
            this.BillColumn18.Width = 69;
            // 
            // BillColumn19
            // 
            this.BillColumn19.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn19.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn19.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn19.Caption = "保价金额";
            this.BillColumn19.FieldName = "STORE_PRICE";
            this.BillColumn19.Name = "dbSTORE_PRICE";
            this.BillColumn19.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BillColumn19.Visible = true;
            // 
            // BillColumn20
            // 
            this.BillColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn20.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn20.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn20.Caption = "运费";
            this.BillColumn20.FieldName = "TRAN_FEE";
            this.BillColumn20.Name = "dbTRAN_FEE";
            this.BillColumn20.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BillColumn20.Tag = "";
            this.BillColumn20.Visible = true;
            // 
            // BillColumn21
            // 
            this.BillColumn21.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn21.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn21.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn21.Caption = "到付款";
            this.BillColumn21.FieldName = "TOPAYMENT";
            this.BillColumn21.Name = "dbTOPAYMENT";
            this.BillColumn21.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BillColumn21.Tag = "";
            this.BillColumn21.Visible = true;
            this.BillColumn21.Width = 83;
            // 
            // BillColumn22
            // 
            this.BillColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn22.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn22.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn22.Caption = "代收货款";
            this.BillColumn22.FieldName = "GOODS_PAYMENT";
            this.BillColumn22.Name = "dbGOODS_PAYMENT";
            this.BillColumn22.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BillColumn22.Tag = "";
            this.BillColumn22.Visible = true;
            this.BillColumn22.Width = 91;
            // 
            // BillColumn23
            // 
            this.BillColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn23.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn23.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn23.Caption = "回单编号";
            this.BillColumn23.FieldName = "RETURN_BILL_CODE";
            this.BillColumn23.Name = "dbRETURN_BILL_CODE";
            this.BillColumn23.Tag = "";
            this.BillColumn23.Visible = true;
            this.BillColumn23.Width = 97;
            // 
            // BillColumn24
            // 
            this.BillColumn24.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn24.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn24.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn24.Caption = "揽件人";
            this.BillColumn24.FieldName = "TAKE_MAN";
            this.BillColumn24.Name = "dbTAKE_MAN";
            this.BillColumn24.Tag = "";
            this.BillColumn24.Visible = true;
            this.BillColumn24.Width = 76;
            // 
            // BillColumn25
            // 
            this.BillColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn25.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn25.Caption = "备注";
            this.BillColumn25.FieldName = "REMARK";
            this.BillColumn25.Name = "dbRemark";
            this.BillColumn25.Tag = "";
            this.BillColumn25.Visible = true;
            this.BillColumn25.Width = 93;
            // 
            // bandHeader2
            // 
            this.bandHeader2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandHeader2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandHeader2.Caption = "短信通知寄件人";
            this.bandHeader2.Columns.Add(this.BillColumn26);
            this.bandHeader2.MinWidth = 100;
            this.bandHeader2.Name = "gridBand5";
            this.bandHeader2.Width = 100;
            // 
            // BillColumn26
            // 
            this.BillColumn26.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn26.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn26.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn26.Caption = "签收";
            this.BillColumn26.ColumnEdit = this.RepositoryCheckEdit1;
            this.BillColumn26.FieldName = "SEND_SIGN_TYPE";
            this.BillColumn26.Name = "dbSEND_SIGN_TYPE";
            this.BillColumn26.OptionsColumn.FixedWidth = true;
            this.BillColumn26.Tag = "";
            this.BillColumn26.Visible = true;
            this.BillColumn26.Width = 50;
            // 
            // RepositoryCheckEdit1
            // 
            this.RepositoryCheckEdit1.AutoHeight = false;
            this.RepositoryCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.RepositoryCheckEdit1.ReadOnly = true;
            this.RepositoryCheckEdit1.ValueChecked = "1";
            this.RepositoryCheckEdit1.ValueUnchecked = "0";
            // 
            // bandHeader1
            // 
            this.bandHeader1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandHeader1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandHeader1.Caption = "短信通知收件人";
            this.bandHeader1.Columns.Add(this.BillColumn27);
            this.bandHeader1.Columns.Add(this.BillColumn28);
            this.bandHeader1.MinWidth = 200;
            this.bandHeader1.Name = "gridBand6";
            this.bandHeader1.Width = 200;
            // 
            // BillColumn27
            // 
            this.BillColumn27.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn27.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn27.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn27.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn27.Caption = "揽件";
            this.BillColumn27.ColumnEdit = this.RepositoryCheckEdit1;
            this.BillColumn27.FieldName = "DISP_RECEIVE_TYPE";
            this.BillColumn27.Name = "dbDISP_RECEIVE_TYPE";
            this.BillColumn27.OptionsColumn.FixedWidth = true;
            this.BillColumn27.Tag = "";
            this.BillColumn27.Visible = true;
            this.BillColumn27.Width = 48;
            // 
            // BillColumn28
            // 
            this.BillColumn28.AppearanceCell.Options.UseTextOptions = true;
            this.BillColumn28.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn28.AppearanceHeader.Options.UseTextOptions = true;
            this.BillColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillColumn28.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillColumn28.Caption = "派件";
            this.BillColumn28.ColumnEdit = this.RepositoryCheckEdit1;
            this.BillColumn28.FieldName = "DISP_DISPA_TYPE";
            this.BillColumn28.Name = "dbDISP_DISPA_TYPE";
            this.BillColumn28.OptionsColumn.FixedWidth = true;
            this.BillColumn28.Tag = "";
            this.BillColumn28.Visible = true;
            this.BillColumn28.Width = 50;
            // 
            // RepositoryCheckEdit2
            // 
            this.RepositoryCheckEdit2.AutoHeight = false;
            this.RepositoryCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // gridView
            // 
            this.gridView.GridControl = this.billGrid;
            this.gridView.Name = "gridView1";
            // 
            // barButton
            // 
            this.barButton.Caption = "下载运单Excel导入模板";
            this.barButton.Description = "Ctrl+M";
            this.barButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.download;
            this.barButton.Id = 12;
            this.barButton.Name = "btnDownLoadBillTemplate";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 8000;
            this.toolTipController.InitialDelay = 10;
            // 
            // FrmImportData
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 562);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportData";
            this.Text = "导入运单Excel";
            this.UserInfo = ((DotNet.Utilities.BaseUserInfo)(resources.GetObject("$this.UserInfo")));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllCheck.Properties)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billBandedView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
