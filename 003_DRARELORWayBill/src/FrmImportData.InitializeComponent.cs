/*
 * Builds the waybill import form's controls, banded preview grid and event wiring.
 */
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// Excel导入运单
    /// </summary>
    public partial class FrmImportData : BaseForm
    {
        /// <summary>
        /// Layout and initialization stay suspended until every control is configured.
        /// </summary>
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
            this.smsRemainingCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.smsBalanceTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.selectAllCheck = new DevExpress.XtraEditors.CheckEdit();
            this.panel = new System.Windows.Forms.Panel();
            this.openFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.timeLabel = new System.Windows.Forms.Label();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.filePathEdit = new DevExpress.XtraEditors.TextEdit();
            this.excelFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.downloadTemplateLabel = new DevExpress.XtraEditors.LabelControl();
            this.excelTemplateLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerLabel = new DevExpress.XtraEditors.LabelControl();
            this.billGrid = new DevExpress.XtraGrid.GridControl();
            this.billBandedView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.basicBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.idColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendSiteColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.orderTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sendManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendPhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadDepartureColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.receiveManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receivePhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadDestinationColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.otherBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.goodsNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.inerNumColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.feeWeightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.storePriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tranFeeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.topaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.goodsPaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.returnBillCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.takeManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.remarkColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderSmsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sendSignTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.receiverSmsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dispReceiveTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dispDispaTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RepositoryCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.downloadTemplateButton = new DevExpress.XtraBars.BarButtonItem();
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
            this.splitContainer.Panel1.Controls.Add(this.smsRemainingCountLabel);
            this.splitContainer.Panel1.Controls.Add(this.smsBalanceTitleLabel);
            this.splitContainer.Panel1.Controls.Add(this.selectAllCheck);
            this.splitContainer.Panel1.Controls.Add(this.panel);
            this.splitContainer.Panel1.Controls.Add(this.downloadTemplateLabel);
            this.splitContainer.Panel1.Controls.Add(this.excelTemplateLabel);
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
            // smsRemainingCountLabel
            // 
            this.smsRemainingCountLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.smsRemainingCountLabel.Location = new System.Drawing.Point(563, 13);
            this.smsRemainingCountLabel.Name = "lblSmsRemaingCount";
            this.smsRemainingCountLabel.Size = new System.Drawing.Size(7, 14);
            this.smsRemainingCountLabel.TabIndex = 20;
            this.smsRemainingCountLabel.Text = "0";
            // 
            // smsBalanceTitleLabel
            // 
            this.smsBalanceTitleLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.smsBalanceTitleLabel.Location = new System.Drawing.Point(508, 12);
            this.smsBalanceTitleLabel.Name = "labelControl3";
            this.smsBalanceTitleLabel.Size = new System.Drawing.Size(52, 14);
            this.smsBalanceTitleLabel.TabIndex = 19;
            this.smsBalanceTitleLabel.Text = "短信余额:";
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
            this.panel.Controls.Add(this.openFileButton);
            this.panel.Controls.Add(this.timeLabel);
            this.panel.Controls.Add(this.closeButton);
            this.panel.Controls.Add(this.saveButton);
            this.panel.Controls.Add(this.browseButton);
            this.panel.Controls.Add(this.filePathEdit);
            this.panel.Controls.Add(this.excelFileLabel);
            this.panel.Location = new System.Drawing.Point(12, 32);
            this.panel.Name = "panel1";
            this.panel.Size = new System.Drawing.Size(1240, 42);
            this.panel.TabIndex = 3;
            // 
            // openFileButton
            // 
            this.openFileButton.Location = new System.Drawing.Point(796, 10);
            this.openFileButton.Name = "btnOpenFile";
            this.openFileButton.Size = new System.Drawing.Size(85, 22);
            this.openFileButton.TabIndex = 188;
            this.openFileButton.Text = "打开Excel文件";
            this.openFileButton.Click += new System.EventHandler(this.ClearButtonClick);
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(963, 14);
            this.timeLabel.Name = "lblTime";
            this.timeLabel.Size = new System.Drawing.Size(35, 14);
            this.timeLabel.TabIndex = 187;
            this.timeLabel.Text = "耗时:";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(887, 10);
            this.closeButton.Name = "btnClose";
            this.closeButton.Size = new System.Drawing.Size(70, 22);
            this.closeButton.TabIndex = 186;
            this.closeButton.Text = "关闭(&Q)";
            this.closeButton.Click += new System.EventHandler(this.StartButtonClick);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(715, 10);
            this.saveButton.Name = "btnSave";
            this.saveButton.Size = new System.Drawing.Size(75, 22);
            this.saveButton.TabIndex = 185;
            this.saveButton.Text = "保存数据(&S)";
            this.saveButton.Click += new System.EventHandler(this.OnImportClick);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(637, 10);
            this.browseButton.Name = "btnOpenExcel";
            this.browseButton.Size = new System.Drawing.Size(70, 22);
            this.browseButton.TabIndex = 184;
            this.browseButton.Text = "浏览...(&O)";
            this.browseButton.Click += new System.EventHandler(this.SelectImportFile);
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
            // excelFileLabel
            // 
            this.excelFileLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.excelFileLabel.Location = new System.Drawing.Point(7, 14);
            this.excelFileLabel.Name = "labelControl4";
            this.excelFileLabel.Size = new System.Drawing.Size(56, 14);
            this.excelFileLabel.TabIndex = 4;
            this.excelFileLabel.Text = "Excel文件:";
            // 
            // downloadTemplateLabel
            // 
            this.downloadTemplateLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.downloadTemplateLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.downloadTemplateLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.downloadTemplateLabel.Location = new System.Drawing.Point(727, 9);
            this.downloadTemplateLabel.Name = "lblDownload";
            this.downloadTemplateLabel.Size = new System.Drawing.Size(134, 14);
            toolTipTitleItem2.Text = "系统消息";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip3.Items.Add(toolTipTitleItem2);
            superToolTip3.Items.Add(toolTipItem3);
            this.downloadTemplateLabel.SuperTip = superToolTip3;
            this.downloadTemplateLabel.TabIndex = 2;
            this.downloadTemplateLabel.Text = "下载运单Excel导入模板";
            this.downloadTemplateLabel.Click += new System.EventHandler(this.HandleImportBillClick);
            // 
            // excelTemplateLabel
            // 
            this.excelTemplateLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.excelTemplateLabel.Location = new System.Drawing.Point(660, 10);
            this.excelTemplateLabel.Name = "labelControl2";
            this.excelTemplateLabel.Size = new System.Drawing.Size(56, 14);
            this.excelTemplateLabel.TabIndex = 1;
            this.excelTemplateLabel.Text = "Excel模板:";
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
            this.basicBand,
            this.senderBand,
            this.receiverBand,
            this.otherBand,
            this.senderSmsBand,
            this.receiverSmsBand});
            this.billBandedView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.idColumn,
            this.billCodeColumn,
            this.sendDateColumn,
            this.sendSiteColumn,
            this.orderTypeColumn,
            this.sendManColumn,
            this.sendPhoneColumn,
            this.sendProvinceColumn,
            this.sendCityColumn,
            this.sendCountyColumn,
            this.loadDepartureColumn,
            this.receiveManColumn,
            this.receivePhoneColumn,
            this.receiveProvinceColumn,
            this.receiveCityColumn,
            this.receiveCountyColumn,
            this.loadDestinationColumn,
            this.goodsNameColumn,
            this.storePriceColumn,
            this.feeWeightColumn,
            this.tranFeeColumn,
            this.topaymentColumn,
            this.goodsPaymentColumn,
            this.returnBillCodeColumn,
            this.takeManColumn,
            this.sendSignTypeColumn,
            this.dispReceiveTypeColumn,
            this.dispDispaTypeColumn,
            this.inerNumColumn,
            this.remarkColumn});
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
            // basicBand
            // 
            this.basicBand.AppearanceHeader.Options.UseTextOptions = true;
            this.basicBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.basicBand.Caption = "基本信息";
            this.basicBand.Columns.Add(this.idColumn);
            this.basicBand.Columns.Add(this.billCodeColumn);
            this.basicBand.Columns.Add(this.sendDateColumn);
            this.basicBand.Columns.Add(this.sendSiteColumn);
            this.basicBand.Columns.Add(this.orderTypeColumn);
            this.basicBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.basicBand.MinWidth = 330;
            this.basicBand.Name = "gridBand1";
            this.basicBand.Width = 395;
            // 
            // idColumn
            // 
            this.idColumn.AppearanceCell.Options.UseTextOptions = true;
            this.idColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.idColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.idColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.idColumn.Caption = "序号";
            this.idColumn.FieldName = "ID";
            this.idColumn.Name = "dbID";
            this.idColumn.OptionsColumn.FixedWidth = true;
            this.idColumn.Width = 20;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.Caption = "运单编号";
            this.billCodeColumn.FieldName = "BILL_CODE";
            this.billCodeColumn.Name = "dbBILL_CODE";
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.Width = 107;
            // 
            // sendDateColumn
            // 
            this.sendDateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.Caption = "寄件时间";
            this.sendDateColumn.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.sendDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.sendDateColumn.FieldName = "SEND_DATE";
            this.sendDateColumn.Name = "dbSEND_DATE";
            this.sendDateColumn.Tag = "";
            this.sendDateColumn.Visible = true;
            this.sendDateColumn.Width = 107;
            // 
            // sendSiteColumn
            // 
            this.sendSiteColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendSiteColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSiteColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendSiteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSiteColumn.Caption = "寄件网点";
            this.sendSiteColumn.FieldName = "SEND_SITE";
            this.sendSiteColumn.Name = "dbSEND_SITE";
            this.sendSiteColumn.Tag = "";
            this.sendSiteColumn.Visible = true;
            this.sendSiteColumn.Width = 116;
            // 
            // orderTypeColumn
            // 
            this.orderTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.orderTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.orderTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderTypeColumn.Caption = "订单类型";
            this.orderTypeColumn.FieldName = "ORDER_TYPE";
            this.orderTypeColumn.Name = "dbORDER_TYPE";
            this.orderTypeColumn.Visible = true;
            this.orderTypeColumn.Width = 65;
            // 
            // senderBand
            // 
            this.senderBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderBand.Caption = "寄件人信息";
            this.senderBand.Columns.Add(this.sendManColumn);
            this.senderBand.Columns.Add(this.sendPhoneColumn);
            this.senderBand.Columns.Add(this.sendProvinceColumn);
            this.senderBand.Columns.Add(this.sendCityColumn);
            this.senderBand.Columns.Add(this.sendCountyColumn);
            this.senderBand.Columns.Add(this.loadDepartureColumn);
            this.senderBand.MinWidth = 520;
            this.senderBand.Name = "gridBand2";
            this.senderBand.Width = 520;
            // 
            // sendManColumn
            // 
            this.sendManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.Caption = "寄件人";
            this.sendManColumn.FieldName = "SEND_MAN";
            this.sendManColumn.Name = "dbSEND_MAN";
            this.sendManColumn.Tag = "";
            this.sendManColumn.Visible = true;
            this.sendManColumn.Width = 55;
            // 
            // sendPhoneColumn
            // 
            this.sendPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.Caption = "寄件电话";
            this.sendPhoneColumn.FieldName = "SEND_PHONE";
            this.sendPhoneColumn.Name = "dbSEND_PHONE";
            this.sendPhoneColumn.Tag = "";
            this.sendPhoneColumn.Visible = true;
            this.sendPhoneColumn.Width = 119;
            // 
            // sendProvinceColumn
            // 
            this.sendProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendProvinceColumn.Caption = "省份";
            this.sendProvinceColumn.FieldName = "SEND_PROVINCE";
            this.sendProvinceColumn.Name = "dbSEND_PROVINCE";
            this.sendProvinceColumn.Tag = "";
            this.sendProvinceColumn.Visible = true;
            this.sendProvinceColumn.Width = 54;
            // 
            // sendCityColumn
            // 
            this.sendCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCityColumn.Caption = "城市";
            this.sendCityColumn.FieldName = "SEND_CITY";
            this.sendCityColumn.Name = "dbSEND_CITY";
            this.sendCityColumn.Tag = "";
            this.sendCityColumn.Visible = true;
            this.sendCityColumn.Width = 54;
            // 
            // sendCountyColumn
            // 
            this.sendCountyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCountyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCountyColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCountyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCountyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCountyColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCountyColumn.Caption = "区县";
            this.sendCountyColumn.FieldName = "SEND_COUNTY";
            this.sendCountyColumn.Name = "dbSEND_COUNTY";
            this.sendCountyColumn.Tag = "";
            this.sendCountyColumn.Visible = true;
            this.sendCountyColumn.Width = 54;
            // 
            // loadDepartureColumn
            // 
            this.loadDepartureColumn.Caption = "详细地址";
            this.loadDepartureColumn.FieldName = "LOAD_DEPARTURE";
            this.loadDepartureColumn.Name = "dbLOAD_DEPARTURE";
            this.loadDepartureColumn.Tag = "";
            this.loadDepartureColumn.Visible = true;
            this.loadDepartureColumn.Width = 182;
            // 
            // receiverBand
            // 
            this.receiverBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverBand.Caption = "收件人信息";
            this.receiverBand.Columns.Add(this.receiveManColumn);
            this.receiverBand.Columns.Add(this.receivePhoneColumn);
            this.receiverBand.Columns.Add(this.receiveProvinceColumn);
            this.receiverBand.Columns.Add(this.receiveCityColumn);
            this.receiverBand.Columns.Add(this.receiveCountyColumn);
            this.receiverBand.Columns.Add(this.loadDestinationColumn);
            this.receiverBand.MinWidth = 520;
            this.receiverBand.Name = "gridBand3";
            this.receiverBand.Width = 520;
            // 
            // receiveManColumn
            // 
            this.receiveManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveManColumn.Caption = "收件人";
            this.receiveManColumn.FieldName = "RECEIVE_MAN";
            this.receiveManColumn.Name = "dbRECEIVE_MAN";
            this.receiveManColumn.Tag = "";
            this.receiveManColumn.Visible = true;
            this.receiveManColumn.Width = 61;
            // 
            // receivePhoneColumn
            // 
            this.receivePhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.Caption = "收件电话";
            this.receivePhoneColumn.FieldName = "RECEIVE_PHONE";
            this.receivePhoneColumn.Name = "dbRECEIVE_PHONE";
            this.receivePhoneColumn.Tag = "";
            this.receivePhoneColumn.Visible = true;
            this.receivePhoneColumn.Width = 116;
            // 
            // receiveProvinceColumn
            // 
            this.receiveProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.Caption = "省份";
            this.receiveProvinceColumn.FieldName = "RECEIVE_PROVINCE";
            this.receiveProvinceColumn.Name = "dbRECEIVE_PROVINCE";
            this.receiveProvinceColumn.Tag = "";
            this.receiveProvinceColumn.Visible = true;
            this.receiveProvinceColumn.Width = 61;
            // 
            // receiveCityColumn
            // 
            this.receiveCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCityColumn.Caption = "城市";
            this.receiveCityColumn.FieldName = "RECEIVE_CITY";
            this.receiveCityColumn.Name = "dbRECEIVE_CITY";
            this.receiveCityColumn.Tag = "";
            this.receiveCityColumn.Visible = true;
            this.receiveCityColumn.Width = 61;
            // 
            // receiveCountyColumn
            // 
            this.receiveCountyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveCountyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCountyColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCountyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveCountyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCountyColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCountyColumn.Caption = "区县";
            this.receiveCountyColumn.FieldName = "RECEIVE_COUNTY";
            this.receiveCountyColumn.Name = "dbRECEIVE_COUNTY";
            this.receiveCountyColumn.Tag = "";
            this.receiveCountyColumn.Visible = true;
            this.receiveCountyColumn.Width = 73;
            // 
            // loadDestinationColumn
            // 
            this.loadDestinationColumn.Caption = "详细地址";
            this.loadDestinationColumn.FieldName = "LOAD_DESTINATION";
            this.loadDestinationColumn.Name = "dbLOAD_DESTINATION";
            this.loadDestinationColumn.Tag = "";
            this.loadDestinationColumn.Visible = true;
            this.loadDestinationColumn.Width = 148;
            // 
            // otherBand
            // 
            this.otherBand.AppearanceHeader.Options.UseTextOptions = true;
            this.otherBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.otherBand.Caption = "其他";
            this.otherBand.Columns.Add(this.goodsNameColumn);
            this.otherBand.Columns.Add(this.inerNumColumn);
            this.otherBand.Columns.Add(this.feeWeightColumn);
            this.otherBand.Columns.Add(this.storePriceColumn);
            this.otherBand.Columns.Add(this.tranFeeColumn);
            this.otherBand.Columns.Add(this.topaymentColumn);
            this.otherBand.Columns.Add(this.goodsPaymentColumn);
            this.otherBand.Columns.Add(this.returnBillCodeColumn);
            this.otherBand.Columns.Add(this.takeManColumn);
            this.otherBand.Columns.Add(this.remarkColumn);
            this.otherBand.MinWidth = 650;
            this.otherBand.Name = "gridBand4";
            this.otherBand.Width = 800;
            // 
            // goodsNameColumn
            // 
            this.goodsNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNameColumn.Caption = "物品类型";
            this.goodsNameColumn.FieldName = "GOODS_NAME";
            this.goodsNameColumn.Name = "dbGOODS_NAME";
            this.goodsNameColumn.Tag = "";
            this.goodsNameColumn.Visible = true;
            this.goodsNameColumn.Width = 66;
            // 
            // inerNumColumn
            // 
            this.inerNumColumn.AppearanceCell.Options.UseTextOptions = true;
            this.inerNumColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inerNumColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.inerNumColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.inerNumColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inerNumColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.inerNumColumn.Caption = "件数";
            this.inerNumColumn.FieldName = "INER_NUM";
            this.inerNumColumn.Name = "dbINER_NUM";
            this.inerNumColumn.Visible = true;
            // 
            // feeWeightColumn
            // 
            this.feeWeightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.feeWeightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.feeWeightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.feeWeightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.feeWeightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.feeWeightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.feeWeightColumn.Caption = "重量";
            this.feeWeightColumn.FieldName = "FEE_WEIGHT";
            this.feeWeightColumn.Name = "dbFEE_WEIGHT";
            this.feeWeightColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.feeWeightColumn.Tag = "";
            this.feeWeightColumn.Visible = true;
            this.feeWeightColumn.Width = 69;
            // 
            // storePriceColumn
            // 
            this.storePriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.storePriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.storePriceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.storePriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.storePriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.storePriceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.storePriceColumn.Caption = "保价金额";
            this.storePriceColumn.FieldName = "STORE_PRICE";
            this.storePriceColumn.Name = "dbSTORE_PRICE";
            this.storePriceColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.storePriceColumn.Visible = true;
            // 
            // tranFeeColumn
            // 
            this.tranFeeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tranFeeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tranFeeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tranFeeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tranFeeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tranFeeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tranFeeColumn.Caption = "运费";
            this.tranFeeColumn.FieldName = "TRAN_FEE";
            this.tranFeeColumn.Name = "dbTRAN_FEE";
            this.tranFeeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.tranFeeColumn.Tag = "";
            this.tranFeeColumn.Visible = true;
            // 
            // topaymentColumn
            // 
            this.topaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.topaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.topaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.topaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.topaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.topaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.topaymentColumn.Caption = "到付款";
            this.topaymentColumn.FieldName = "TOPAYMENT";
            this.topaymentColumn.Name = "dbTOPAYMENT";
            this.topaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.topaymentColumn.Tag = "";
            this.topaymentColumn.Visible = true;
            this.topaymentColumn.Width = 83;
            // 
            // goodsPaymentColumn
            // 
            this.goodsPaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsPaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsPaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsPaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsPaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsPaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsPaymentColumn.Caption = "代收货款";
            this.goodsPaymentColumn.FieldName = "GOODS_PAYMENT";
            this.goodsPaymentColumn.Name = "dbGOODS_PAYMENT";
            this.goodsPaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.goodsPaymentColumn.Tag = "";
            this.goodsPaymentColumn.Visible = true;
            this.goodsPaymentColumn.Width = 91;
            // 
            // returnBillCodeColumn
            // 
            this.returnBillCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.returnBillCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.returnBillCodeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.returnBillCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.returnBillCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.returnBillCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.returnBillCodeColumn.Caption = "回单编号";
            this.returnBillCodeColumn.FieldName = "RETURN_BILL_CODE";
            this.returnBillCodeColumn.Name = "dbRETURN_BILL_CODE";
            this.returnBillCodeColumn.Tag = "";
            this.returnBillCodeColumn.Visible = true;
            this.returnBillCodeColumn.Width = 97;
            // 
            // takeManColumn
            // 
            this.takeManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.takeManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.takeManColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.takeManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.takeManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.takeManColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.takeManColumn.Caption = "揽件人";
            this.takeManColumn.FieldName = "TAKE_MAN";
            this.takeManColumn.Name = "dbTAKE_MAN";
            this.takeManColumn.Tag = "";
            this.takeManColumn.Visible = true;
            this.takeManColumn.Width = 76;
            // 
            // remarkColumn
            // 
            this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remarkColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.remarkColumn.Caption = "备注";
            this.remarkColumn.FieldName = "REMARK";
            this.remarkColumn.Name = "dbRemark";
            this.remarkColumn.Tag = "";
            this.remarkColumn.Visible = true;
            this.remarkColumn.Width = 93;
            // 
            // senderSmsBand
            // 
            this.senderSmsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderSmsBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderSmsBand.Caption = "短信通知寄件人";
            this.senderSmsBand.Columns.Add(this.sendSignTypeColumn);
            this.senderSmsBand.MinWidth = 100;
            this.senderSmsBand.Name = "gridBand5";
            this.senderSmsBand.Width = 100;
            // 
            // sendSignTypeColumn
            // 
            this.sendSignTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendSignTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSignTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendSignTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSignTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendSignTypeColumn.Caption = "签收";
            this.sendSignTypeColumn.ColumnEdit = this.RepositoryCheckEdit1;
            this.sendSignTypeColumn.FieldName = "SEND_SIGN_TYPE";
            this.sendSignTypeColumn.Name = "dbSEND_SIGN_TYPE";
            this.sendSignTypeColumn.OptionsColumn.FixedWidth = true;
            this.sendSignTypeColumn.Tag = "";
            this.sendSignTypeColumn.Visible = true;
            this.sendSignTypeColumn.Width = 50;
            // 
            // RepositoryCheckEdit1
            // 
            this.RepositoryCheckEdit1.AutoHeight = false;
            this.RepositoryCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.RepositoryCheckEdit1.ReadOnly = true;
            this.RepositoryCheckEdit1.ValueChecked = "1";
            this.RepositoryCheckEdit1.ValueUnchecked = "0";
            // 
            // receiverSmsBand
            // 
            this.receiverSmsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverSmsBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverSmsBand.Caption = "短信通知收件人";
            this.receiverSmsBand.Columns.Add(this.dispReceiveTypeColumn);
            this.receiverSmsBand.Columns.Add(this.dispDispaTypeColumn);
            this.receiverSmsBand.MinWidth = 200;
            this.receiverSmsBand.Name = "gridBand6";
            this.receiverSmsBand.Width = 200;
            // 
            // dispReceiveTypeColumn
            // 
            this.dispReceiveTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dispReceiveTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispReceiveTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dispReceiveTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispReceiveTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dispReceiveTypeColumn.Caption = "揽件";
            this.dispReceiveTypeColumn.ColumnEdit = this.RepositoryCheckEdit1;
            this.dispReceiveTypeColumn.FieldName = "DISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.Name = "dbDISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.OptionsColumn.FixedWidth = true;
            this.dispReceiveTypeColumn.Tag = "";
            this.dispReceiveTypeColumn.Visible = true;
            this.dispReceiveTypeColumn.Width = 48;
            // 
            // dispDispaTypeColumn
            // 
            this.dispDispaTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dispDispaTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispDispaTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dispDispaTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispDispaTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dispDispaTypeColumn.Caption = "派件";
            this.dispDispaTypeColumn.ColumnEdit = this.RepositoryCheckEdit1;
            this.dispDispaTypeColumn.FieldName = "DISP_DISPA_TYPE";
            this.dispDispaTypeColumn.Name = "dbDISP_DISPA_TYPE";
            this.dispDispaTypeColumn.OptionsColumn.FixedWidth = true;
            this.dispDispaTypeColumn.Tag = "";
            this.dispDispaTypeColumn.Visible = true;
            this.dispDispaTypeColumn.Width = 50;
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
            // downloadTemplateButton
            // 
            this.downloadTemplateButton.Caption = "下载运单Excel导入模板";
            this.downloadTemplateButton.Description = "Ctrl+M";
            this.downloadTemplateButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.download;
            this.downloadTemplateButton.Id = 12;
            this.downloadTemplateButton.Name = "btnDownLoadBillTemplate";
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
