/*
 * Lays out the import window: a top panel holds the file path and buttons, and a banded grid below
 * binds waybill fields, shows fee sums in its footer and routes events to handlers.
 */
#region Imports
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using DotNet.WinForm;
#endregion

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入快递管家运单Excel
    /// </summary>
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        /// <summary>
        /// Each BeginInit and SuspendLayout is closed by a matching EndInit or ResumeLayout at the
        /// end, so settings apply together; the SMS flag columns show "1" as checked and "0" as
        /// unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmImportDataDRARELORCustomer));
            this.splitContainer = new SplitContainerControl();
            this.confirmCheck = new CheckEdit();
            this.dateLabel = new LabelControl();
            this.timeLabel = new LabelControl();
            this.autoCloseCheck = new CheckEdit();
            this.toolPanel = new Panel();
            this.closeButton = new SimpleButton();
            this.noticeLabel = new Label();
            this.saveButton = new SimpleButton();
            this.importButton = new SimpleButton();
            this.browseButton = new SimpleButton();
            this.filePathEdit = new TextEdit();
            this.titleLabel = new LabelControl();
            this.labelInfo = new LabelControl();
            this.gridControl = new GridControl();
            this.billGridView = new BandedGridView();
            this.feeBand = new GridBand();
            this.senderNameColumn = new BandedGridColumn();
            this.senderPhoneColumn = new BandedGridColumn();
            this.senderAddressColumn = new BandedGridColumn();
            this.receiverNameColumn = new BandedGridColumn();
            this.importFlagColumn = new BandedGridColumn();
            this.gridBand2 = new GridBand();
            this.receiverPhoneColumn = new BandedGridColumn();
            this.receiverAddressColumn = new BandedGridColumn();
            this.billCodeColumn = new BandedGridColumn();
            this.colSEND_CITY = new BandedGridColumn();
            this.colSEND_COUNTY = new BandedGridColumn();
            this.goodsWeightColumn = new BandedGridColumn();
            this.goodsBand = new GridBand();
            this.goodsVolumeColumn = new BandedGridColumn();
            this.freightColumn = new BandedGridColumn();
            this.insuranceColumn = new BandedGridColumn();
            this.codFeeColumn = new BandedGridColumn();
            this.packageFeeColumn = new BandedGridColumn();
            this.payTypeColumn = new BandedGridColumn();
            this.receiverBand = new GridBand();
            this.serviceTypeColumn = new BandedGridColumn();
            this.selectColumn = new BandedGridColumn();
            this.transferDateColumn = new BandedGridColumn();
            this.remarkColumn = new BandedGridColumn();
            this.statusColumn = new BandedGridColumn();
            this.errorMessageColumn = new BandedGridColumn();
            this.orderTimeColumn = new BandedGridColumn();
            this.signTimeColumn = new BandedGridColumn();
            this.courierColumn = new BandedGridColumn();
            this.branchColumn = new BandedGridColumn();
            this.gridBand5 = new GridBand();
            this.regionColumn = new BandedGridColumn();
            this.checkEditSelect = new RepositoryItemCheckEdit();
            this.headerBand = new GridBand();
            this.dispatchColumn = new BandedGridColumn();
            this.settleColumn = new BandedGridColumn();
            this.checkEditFlag = new RepositoryItemCheckEdit();
            this.detailGridView = new GridView();
            this.menuItem = new BarButtonItem();
            this.splashManager = new SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.tipController = new ToolTipController();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.confirmCheck.Properties)).BeginInit();
            ((ISupportInitialize)(this.autoCloseCheck.Properties)).BeginInit();
            this.toolPanel.SuspendLayout();
            ((ISupportInitialize)(this.filePathEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.billGridView)).BeginInit();
            ((ISupportInitialize)(this.checkEditSelect)).BeginInit();
            ((ISupportInitialize)(this.checkEditFlag)).BeginInit();
            ((ISupportInitialize)(this.detailGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainerControl1";
            this.splitContainer.Panel1.Controls.Add(this.confirmCheck);
            this.splitContainer.Panel1.Controls.Add(this.dateLabel);
            this.splitContainer.Panel1.Controls.Add(this.timeLabel);
            this.splitContainer.Panel1.Controls.Add(this.autoCloseCheck);
            this.splitContainer.Panel1.Controls.Add(this.toolPanel);
            this.splitContainer.Panel1.Controls.Add(this.labelInfo);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.gridControl);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new Size(1264, 562);
            this.splitContainer.SplitterPosition = 78;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // confirmCheck
            // 
            this.confirmCheck.Location = new Point(971, 7);
            this.confirmCheck.Name = "ckCheckSignAndBill";
            this.confirmCheck.Properties.Caption = "检查签收和录单";
            this.confirmCheck.Size = new Size(108, 19);
            toolTipItem1.Appearance.Image = global::DRARELOR.WayBill.Properties.Resources.Info;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = global::DRARELOR.WayBill.Properties.Resources.Info;
            superToolTip1.Items.Add(toolTipItem1);
            this.confirmCheck.SuperTip = superToolTip1;
            this.confirmCheck.TabIndex = 21;
            // 
            // dateLabel
            // 
            this.dateLabel.Appearance.ForeColor = Color.Blue;
            this.dateLabel.Location = new Point(563, 13);
            this.dateLabel.Name = "lblSmsRemaingCount";
            this.dateLabel.Size = new Size(7, 14);
            this.dateLabel.TabIndex = 20;
            this.dateLabel.Text = "0";
            // 
            // timeLabel
            // 
            this.timeLabel.Appearance.ForeColor = Color.Blue;
            this.timeLabel.Location = new Point(508, 12);
            this.timeLabel.Name = "labelControl3";
            this.timeLabel.Size = new Size(52, 14);
            this.timeLabel.TabIndex = 19;
            this.timeLabel.Text = "短信余额:";
            // 
            // autoCloseCheck
            // 
            this.autoCloseCheck.Location = new Point(869, 8);
            this.autoCloseCheck.Name = "ckGetFromTaoBao";
            this.autoCloseCheck.Properties.Caption = "带出淘宝信息";
            this.autoCloseCheck.Size = new Size(96, 19);
            toolTipTitleItem1.Text = "系统消息";
            toolTipItem2.Appearance.Image = global::DRARELOR.WayBill.Properties.Resources.Info;
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = global::DRARELOR.WayBill.Properties.Resources.Info;
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "由于收件人敏感信息淘宝不推送，导入带有淘宝的单号暂时无法完成";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.autoCloseCheck.SuperTip = superToolTip2;
            this.autoCloseCheck.TabIndex = 18;
            this.autoCloseCheck.Visible = false;
            // 
            // toolPanel
            // 
            this.toolPanel.BorderStyle = BorderStyle.FixedSingle;
            this.toolPanel.Controls.Add(this.closeButton);
            this.toolPanel.Controls.Add(this.noticeLabel);
            this.toolPanel.Controls.Add(this.saveButton);
            this.toolPanel.Controls.Add(this.importButton);
            this.toolPanel.Controls.Add(this.browseButton);
            this.toolPanel.Controls.Add(this.filePathEdit);
            this.toolPanel.Controls.Add(this.titleLabel);
            this.toolPanel.Location = new Point(12, 32);
            this.toolPanel.Name = "panel1";
            this.toolPanel.Size = new Size(1240, 42);
            this.toolPanel.TabIndex = 3;
            // 
            // closeButton
            // 
            this.closeButton.Location = new Point(796, 10);
            this.closeButton.Name = "btnOpenFile";
            this.closeButton.Size = new Size(85, 22);
            this.closeButton.TabIndex = 188;
            this.closeButton.Text = "打开Excel文件";
            this.closeButton.Click += new System.EventHandler(this.ValidateFilePath);
            // 
            // noticeLabel
            // 
            this.noticeLabel.AutoSize = true;
            this.noticeLabel.Location = new Point(963, 14);
            this.noticeLabel.Name = "lblTime";
            this.noticeLabel.Size = new Size(35, 14);
            this.noticeLabel.TabIndex = 187;
            this.noticeLabel.Text = "耗时:";
            // 
            // saveButton
            // 
            this.saveButton.Location = new Point(887, 10);
            this.saveButton.Name = "btnClose";
            this.saveButton.Size = new Size(70, 22);
            this.saveButton.TabIndex = 186;
            this.saveButton.Text = "关闭(&Q)";
            this.saveButton.Click += new System.EventHandler(this.OnImportButtonClick);
            // 
            // importButton
            // 
            this.importButton.Location = new Point(715, 10);
            this.importButton.Name = "btnSave";
            this.importButton.Size = new Size(75, 22);
            this.importButton.TabIndex = 185;
            this.importButton.Text = "保存数据(&S)";
            this.importButton.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // browseButton
            // 
            this.browseButton.Location = new Point(637, 10);
            this.browseButton.Name = "btnOpenExcel";
            this.browseButton.Size = new Size(70, 22);
            this.browseButton.TabIndex = 184;
            this.browseButton.Text = "浏览...(&O)";
            this.browseButton.Click += new System.EventHandler(this.BrowseFile);
            // 
            // filePathEdit
            // 
            this.filePathEdit.Location = new Point(70, 12);
            this.filePathEdit.Name = "txtFileFullPath";
            this.filePathEdit.Properties.Appearance.BackColor = Color.White;
            this.filePathEdit.Properties.Appearance.Options.UseBackColor = true;
            this.filePathEdit.Properties.MaxLength = 50;
            this.filePathEdit.Size = new Size(561, 20);
            this.filePathEdit.TabIndex = 22;
            // 
            // titleLabel
            // 
            this.titleLabel.Appearance.ForeColor = Color.Blue;
            this.titleLabel.Location = new Point(7, 14);
            this.titleLabel.Name = "labelControl4";
            this.titleLabel.Size = new Size(56, 14);
            this.titleLabel.TabIndex = 4;
            this.titleLabel.Text = "Excel文件:";
            // 
            // labelInfo
            // 
            this.labelInfo.Appearance.ForeColor = Color.Red;
            this.labelInfo.Location = new Point(16, 12);
            this.labelInfo.Name = "labelControl1";
            this.labelInfo.Size = new Size(487, 14);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "请注意导入的Excel数据字段和Excel模板一致，否则可能无法导入，一次最多导入20000条！";
            // 
            // gridControl
            // 
            this.gridControl.Dock = DockStyle.Fill;
            this.gridControl.Location = new Point(0, 0);
            this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.billGridView;
            this.gridControl.Margin = new Padding(3, 5, 3, 5);
            this.gridControl.Name = "dgvContainer";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] { this.checkEditSelect, this.checkEditFlag });
            this.gridControl.Size = new Size(1264, 479);
            this.gridControl.TabIndex = 8;
            this.gridControl.ViewCollection.AddRange(new BaseView[] { this.billGridView, this.detailGridView });
            // 
            // billGridView
            // 
            this.billGridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.billGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.billGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.billGridView.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.billGridView.Appearance.HeaderPanel.TextOptions.VAlignment = VertAlignment.Center;
            this.billGridView.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            this.billGridView.Bands.AddRange(new GridBand[] { this.feeBand, this.gridBand2, this.goodsBand, this.receiverBand, this.gridBand5, this.headerBand });
            this.billGridView.Columns.AddRange(new BandedGridColumn[] {
                this.senderNameColumn,
                this.senderPhoneColumn,
                this.senderAddressColumn,
                this.receiverNameColumn,
                this.importFlagColumn,
                this.receiverPhoneColumn,
                this.receiverAddressColumn,
                this.billCodeColumn,
                this.colSEND_CITY,
                this.colSEND_COUNTY,
                this.goodsWeightColumn,
                this.goodsVolumeColumn,
                this.freightColumn,
                this.insuranceColumn,
                this.codFeeColumn,
                this.packageFeeColumn,
                this.payTypeColumn,
                this.serviceTypeColumn,
                this.remarkColumn,
                this.transferDateColumn,
                this.statusColumn,
                this.errorMessageColumn,
                this.orderTimeColumn,
                this.signTimeColumn,
                this.courierColumn,
                this.regionColumn,
                this.dispatchColumn,
                this.settleColumn,
                this.selectColumn,
                this.branchColumn});
            this.billGridView.CustomizationFormBounds = new Rectangle(1018, 440, 220, 211);
            this.billGridView.GridControl = this.gridControl;
            this.billGridView.GroupPanelText = "使用远航录单模板进行导入";
            this.billGridView.IndicatorWidth = 60;
            this.billGridView.Name = "bandedGridView1";
            this.billGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.billGridView.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            this.billGridView.OptionsSelection.MultiSelect = true;
            this.billGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.billGridView.OptionsView.ShowFooter = true;
            this.billGridView.OptionsView.ShowGroupPanel = false;
            this.billGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            this.billGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.bandedGridView1_RowCellStyle);
            this.billGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.FormatOrderTypeText);
            // 
            // feeBand
            // 
            this.feeBand.AppearanceHeader.Options.UseTextOptions = true;
            this.feeBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.feeBand.Caption = "基本信息";
            this.feeBand.Columns.Add(this.senderNameColumn);
            this.feeBand.Columns.Add(this.senderPhoneColumn);
            this.feeBand.Columns.Add(this.senderAddressColumn);
            this.feeBand.Columns.Add(this.receiverNameColumn);
            this.feeBand.Columns.Add(this.importFlagColumn);
            this.feeBand.Fixed = FixedStyle.Left;
            this.feeBand.MinWidth = 330;
            this.feeBand.Name = "gridBand1";
            this.feeBand.Width = 395;
            // 
            // senderNameColumn
            // 
            this.senderNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderNameColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.senderNameColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.senderNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderNameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.senderNameColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.senderNameColumn.Caption = "序号";
            this.senderNameColumn.FieldName = "ID";
            this.senderNameColumn.Name = "dbID";
            this.senderNameColumn.OptionsColumn.FixedWidth = true;
            this.senderNameColumn.Width = 20;
            // 
            // senderPhoneColumn
            // 
            this.senderPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderPhoneColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.senderPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderPhoneColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.senderPhoneColumn.Caption = "运单编号";
            this.senderPhoneColumn.FieldName = "BILL_CODE";
            this.senderPhoneColumn.Name = "dbBILL_CODE";
            this.senderPhoneColumn.Visible = true;
            this.senderPhoneColumn.Width = 107;
            // 
            // senderAddressColumn
            // 
            this.senderAddressColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderAddressColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.senderAddressColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderAddressColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.senderAddressColumn.Caption = "寄件时间";
            this.senderAddressColumn.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.senderAddressColumn.DisplayFormat.FormatType = FormatType.DateTime;
            this.senderAddressColumn.FieldName = "SEND_DATE";
            this.senderAddressColumn.Name = "dbSEND_DATE";
            this.senderAddressColumn.ToolTip = "寄件时间";
            this.senderAddressColumn.Visible = true;
            this.senderAddressColumn.Width = 107;
            // 
            // receiverNameColumn
            // 
            this.receiverNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverNameColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.receiverNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverNameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.receiverNameColumn.Caption = "寄件网点";
            this.receiverNameColumn.FieldName = "SEND_SITE";
            this.receiverNameColumn.Name = "dbSEND_SITE";
            this.receiverNameColumn.ToolTip = "寄件网点";
            this.receiverNameColumn.Visible = true;
            this.receiverNameColumn.Width = 116;
            // 
            // importFlagColumn
            // 
            this.importFlagColumn.AppearanceCell.Options.UseTextOptions = true;
            this.importFlagColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.importFlagColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.importFlagColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.importFlagColumn.Caption = "订单类型";
            this.importFlagColumn.FieldName = "ORDER_TYPE";
            this.importFlagColumn.Name = "dbORDER_TYPE";
            this.importFlagColumn.Visible = true;
            this.importFlagColumn.Width = 65;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand2.Caption = "寄件人信息";
            this.gridBand2.Columns.Add(this.receiverPhoneColumn);
            this.gridBand2.Columns.Add(this.receiverAddressColumn);
            this.gridBand2.Columns.Add(this.billCodeColumn);
            this.gridBand2.Columns.Add(this.colSEND_CITY);
            this.gridBand2.Columns.Add(this.colSEND_COUNTY);
            this.gridBand2.Columns.Add(this.goodsWeightColumn);
            this.gridBand2.MinWidth = 520;
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 520;
            // 
            // receiverPhoneColumn
            // 
            this.receiverPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverPhoneColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.receiverPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverPhoneColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.receiverPhoneColumn.Caption = "寄件人";
            this.receiverPhoneColumn.FieldName = "SEND_MAN";
            this.receiverPhoneColumn.Name = "dbSEND_MAN";
            this.receiverPhoneColumn.ToolTip = "寄件人";
            this.receiverPhoneColumn.Visible = true;
            this.receiverPhoneColumn.Width = 55;
            // 
            // receiverAddressColumn
            // 
            this.receiverAddressColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverAddressColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.receiverAddressColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverAddressColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.receiverAddressColumn.Caption = "寄件电话";
            this.receiverAddressColumn.FieldName = "SEND_PHONE";
            this.receiverAddressColumn.Name = "dbSEND_PHONE";
            this.receiverAddressColumn.ToolTip = "寄件电话";
            this.receiverAddressColumn.Visible = true;
            this.receiverAddressColumn.Width = 119;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.billCodeColumn.Caption = "省份";
            this.billCodeColumn.FieldName = "SEND_PROVINCE";
            this.billCodeColumn.Name = "dbSEND_PROVINCE";
            this.billCodeColumn.ToolTip = "寄件省份";
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.Width = 54;
            // 
            // colSEND_CITY
            // 
            this.colSEND_CITY.AppearanceCell.Options.UseTextOptions = true;
            this.colSEND_CITY.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colSEND_CITY.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.colSEND_CITY.AppearanceHeader.Options.UseTextOptions = true;
            this.colSEND_CITY.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colSEND_CITY.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.colSEND_CITY.Caption = "城市";
            this.colSEND_CITY.FieldName = "SEND_CITY";
            this.colSEND_CITY.Name = "dbSEND_CITY";
            this.colSEND_CITY.ToolTip = "寄件城市";
            this.colSEND_CITY.Visible = true;
            this.colSEND_CITY.Width = 54;
            // 
            // colSEND_COUNTY
            // 
            this.colSEND_COUNTY.AppearanceCell.Options.UseTextOptions = true;
            this.colSEND_COUNTY.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colSEND_COUNTY.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.colSEND_COUNTY.AppearanceHeader.Options.UseTextOptions = true;
            this.colSEND_COUNTY.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colSEND_COUNTY.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.colSEND_COUNTY.Caption = "区县";
            this.colSEND_COUNTY.FieldName = "SEND_COUNTY";
            this.colSEND_COUNTY.Name = "dbSEND_COUNTY";
            this.colSEND_COUNTY.ToolTip = "寄件区县";
            this.colSEND_COUNTY.Visible = true;
            this.colSEND_COUNTY.Width = 54;
            // 
            // goodsWeightColumn
            // 
            this.goodsWeightColumn.Caption = "详细地址";
            this.goodsWeightColumn.FieldName = "LOAD_DEPARTURE";
            this.goodsWeightColumn.Name = "dbLOAD_DEPARTURE";
            this.goodsWeightColumn.ToolTip = "寄件详细地址";
            this.goodsWeightColumn.Visible = true;
            this.goodsWeightColumn.Width = 182;
            // 
            // goodsBand
            // 
            this.goodsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.goodsBand.Caption = "收件人信息";
            this.goodsBand.Columns.Add(this.goodsVolumeColumn);
            this.goodsBand.Columns.Add(this.freightColumn);
            this.goodsBand.Columns.Add(this.insuranceColumn);
            this.goodsBand.Columns.Add(this.codFeeColumn);
            this.goodsBand.Columns.Add(this.packageFeeColumn);
            this.goodsBand.Columns.Add(this.payTypeColumn);
            this.goodsBand.MinWidth = 520;
            this.goodsBand.Name = "gridBand3";
            this.goodsBand.Width = 520;
            // 
            // goodsVolumeColumn
            // 
            this.goodsVolumeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsVolumeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.goodsVolumeColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.goodsVolumeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsVolumeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.goodsVolumeColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.goodsVolumeColumn.Caption = "收件人";
            this.goodsVolumeColumn.FieldName = "RECEIVE_MAN";
            this.goodsVolumeColumn.Name = "dbRECEIVE_MAN";
            this.goodsVolumeColumn.ToolTip = "收件人";
            this.goodsVolumeColumn.Visible = true;
            this.goodsVolumeColumn.Width = 61;
            // 
            // freightColumn
            // 
            this.freightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.freightColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.freightColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.freightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.freightColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.freightColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.freightColumn.Caption = "收件电话";
            this.freightColumn.FieldName = "RECEIVE_PHONE";
            this.freightColumn.Name = "dbRECEIVE_PHONE";
            this.freightColumn.ToolTip = "收件电话";
            this.freightColumn.Visible = true;
            this.freightColumn.Width = 116;
            // 
            // insuranceColumn
            // 
            this.insuranceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.insuranceColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.insuranceColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.insuranceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.insuranceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.insuranceColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.insuranceColumn.Caption = "省份";
            this.insuranceColumn.FieldName = "RECEIVE_PROVINCE";
            this.insuranceColumn.Name = "dbRECEIVE_PROVINCE";
            this.insuranceColumn.ToolTip = "收件省份";
            this.insuranceColumn.Visible = true;
            this.insuranceColumn.Width = 61;
            // 
            // codFeeColumn
            // 
            this.codFeeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.codFeeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.codFeeColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.codFeeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.codFeeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.codFeeColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.codFeeColumn.Caption = "城市";
            this.codFeeColumn.FieldName = "RECEIVE_CITY";
            this.codFeeColumn.Name = "dbRECEIVE_CITY";
            this.codFeeColumn.ToolTip = "收件城市";
            this.codFeeColumn.Visible = true;
            this.codFeeColumn.Width = 61;
            // 
            // packageFeeColumn
            // 
            this.packageFeeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.packageFeeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.packageFeeColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.packageFeeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.packageFeeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.packageFeeColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.packageFeeColumn.Caption = "区县";
            this.packageFeeColumn.FieldName = "RECEIVE_COUNTY";
            this.packageFeeColumn.Name = "dbRECEIVE_COUNTY";
            this.packageFeeColumn.ToolTip = "收件区县";
            this.packageFeeColumn.Visible = true;
            this.packageFeeColumn.Width = 73;
            // 
            // payTypeColumn
            // 
            this.payTypeColumn.Caption = "详细地址";
            this.payTypeColumn.FieldName = "LOAD_DESTINATION";
            this.payTypeColumn.Name = "dbLOAD_DESTINATION";
            this.payTypeColumn.ToolTip = "收件详细地址";
            this.payTypeColumn.Visible = true;
            this.payTypeColumn.Width = 148;
            // 
            // receiverBand
            // 
            this.receiverBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.receiverBand.Caption = "其他";
            this.receiverBand.Columns.Add(this.serviceTypeColumn);
            this.receiverBand.Columns.Add(this.selectColumn);
            this.receiverBand.Columns.Add(this.transferDateColumn);
            this.receiverBand.Columns.Add(this.remarkColumn);
            this.receiverBand.Columns.Add(this.statusColumn);
            this.receiverBand.Columns.Add(this.errorMessageColumn);
            this.receiverBand.Columns.Add(this.orderTimeColumn);
            this.receiverBand.Columns.Add(this.signTimeColumn);
            this.receiverBand.Columns.Add(this.courierColumn);
            this.receiverBand.Columns.Add(this.branchColumn);
            this.receiverBand.MinWidth = 650;
            this.receiverBand.Name = "gridBand4";
            this.receiverBand.Width = 800;
            // 
            // serviceTypeColumn
            // 
            this.serviceTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.serviceTypeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.serviceTypeColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.serviceTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.serviceTypeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.serviceTypeColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.serviceTypeColumn.Caption = "物品类型";
            this.serviceTypeColumn.FieldName = "GOODS_NAME";
            this.serviceTypeColumn.Name = "dbGOODS_NAME";
            this.serviceTypeColumn.ToolTip = "物品类型";
            this.serviceTypeColumn.Visible = true;
            this.serviceTypeColumn.Width = 66;
            // 
            // selectColumn
            // 
            this.selectColumn.AppearanceCell.Options.UseTextOptions = true;
            this.selectColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.selectColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.selectColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.selectColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.selectColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.selectColumn.Caption = "件数";
            this.selectColumn.FieldName = "INER_NUM";
            this.selectColumn.Name = "dbINER_NUM";
            this.selectColumn.Visible = true;
            // 
            // transferDateColumn
            // 
            this.transferDateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.transferDateColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.transferDateColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.transferDateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.transferDateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.transferDateColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.transferDateColumn.Caption = "重量";
            this.transferDateColumn.FieldName = "FEE_WEIGHT";
            this.transferDateColumn.Name = "dbFEE_WEIGHT";
            this.transferDateColumn.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.transferDateColumn.ToolTip = "重量";
            this.transferDateColumn.Visible = true;
            this.transferDateColumn.Width = 69;
            // 
            // remarkColumn
            // 
            this.remarkColumn.AppearanceCell.Options.UseTextOptions = true;
            this.remarkColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.remarkColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.remarkColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.remarkColumn.Caption = "保价金额";
            this.remarkColumn.FieldName = "STORE_PRICE";
            this.remarkColumn.Name = "dbSTORE_PRICE";
            this.remarkColumn.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.remarkColumn.Visible = true;
            // 
            // statusColumn
            // 
            this.statusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.statusColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.statusColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.statusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.statusColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.statusColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.statusColumn.Caption = "运费";
            this.statusColumn.FieldName = "TRAN_FEE";
            this.statusColumn.Name = "dbTRAN_FEE";
            this.statusColumn.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.statusColumn.ToolTip = "运费";
            this.statusColumn.Visible = true;
            // 
            // errorMessageColumn
            // 
            this.errorMessageColumn.AppearanceCell.Options.UseTextOptions = true;
            this.errorMessageColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.errorMessageColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.errorMessageColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.errorMessageColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.errorMessageColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.errorMessageColumn.Caption = "到付款";
            this.errorMessageColumn.FieldName = "TOPAYMENT";
            this.errorMessageColumn.Name = "dbTOPAYMENT";
            this.errorMessageColumn.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.errorMessageColumn.ToolTip = "到付款";
            this.errorMessageColumn.Visible = true;
            this.errorMessageColumn.Width = 83;
            // 
            // orderTimeColumn
            // 
            this.orderTimeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.orderTimeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.orderTimeColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.orderTimeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.orderTimeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.orderTimeColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.orderTimeColumn.Caption = "代收货款";
            this.orderTimeColumn.FieldName = "GOODS_PAYMENT";
            this.orderTimeColumn.Name = "dbGOODS_PAYMENT";
            this.orderTimeColumn.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.orderTimeColumn.ToolTip = "代收货款";
            this.orderTimeColumn.Visible = true;
            this.orderTimeColumn.Width = 91;
            // 
            // signTimeColumn
            // 
            this.signTimeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.signTimeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.signTimeColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.signTimeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.signTimeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.signTimeColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.signTimeColumn.Caption = "回单编号";
            this.signTimeColumn.FieldName = "RETURN_BILL_CODE";
            this.signTimeColumn.Name = "dbRETURN_BILL_CODE";
            this.signTimeColumn.ToolTip = "回单编号";
            this.signTimeColumn.Visible = true;
            this.signTimeColumn.Width = 97;
            // 
            // courierColumn
            // 
            this.courierColumn.AppearanceCell.Options.UseTextOptions = true;
            this.courierColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.courierColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.courierColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.courierColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.courierColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.courierColumn.Caption = "揽件人";
            this.courierColumn.FieldName = "TAKE_MAN";
            this.courierColumn.Name = "dbTAKE_MAN";
            this.courierColumn.ToolTip = "揽件人";
            this.courierColumn.Visible = true;
            this.courierColumn.Width = 76;
            // 
            // branchColumn
            // 
            this.branchColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.branchColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.branchColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.branchColumn.Caption = "备注";
            this.branchColumn.FieldName = "REMARK";
            this.branchColumn.Name = "dbRemark";
            this.branchColumn.ToolTip = "备注";
            this.branchColumn.Visible = true;
            this.branchColumn.Width = 93;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand5.Caption = "短信通知寄件人";
            this.gridBand5.Columns.Add(this.regionColumn);
            this.gridBand5.MinWidth = 100;
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 100;
            // 
            // regionColumn
            // 
            this.regionColumn.AppearanceCell.Options.UseTextOptions = true;
            this.regionColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.regionColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.regionColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.regionColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.regionColumn.Caption = "签收";
            this.regionColumn.ColumnEdit = this.checkEditSelect;
            this.regionColumn.FieldName = "SEND_SIGN_TYPE";
            this.regionColumn.Name = "dbSEND_SIGN_TYPE";
            this.regionColumn.OptionsColumn.FixedWidth = true;
            this.regionColumn.ToolTip = "签收发寄件人";
            this.regionColumn.Visible = true;
            this.regionColumn.Width = 50;
            // 
            // checkEditSelect
            // 
            this.checkEditSelect.AutoHeight = false;
            this.checkEditSelect.Name = "repositoryItemCheckEdit1";
            this.checkEditSelect.ReadOnly = true;
            this.checkEditSelect.ValueChecked = "1";
            this.checkEditSelect.ValueUnchecked = "0";
            // 
            // headerBand
            // 
            this.headerBand.AppearanceHeader.Options.UseTextOptions = true;
            this.headerBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.headerBand.Caption = "短信通知收件人";
            this.headerBand.Columns.Add(this.dispatchColumn);
            this.headerBand.Columns.Add(this.settleColumn);
            this.headerBand.MinWidth = 200;
            this.headerBand.Name = "gridBand6";
            this.headerBand.Width = 200;
            // 
            // dispatchColumn
            // 
            this.dispatchColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dispatchColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.dispatchColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dispatchColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.dispatchColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.dispatchColumn.Caption = "揽件";
            this.dispatchColumn.ColumnEdit = this.checkEditSelect;
            this.dispatchColumn.FieldName = "DISP_RECEIVE_TYPE";
            this.dispatchColumn.Name = "dbDISP_RECEIVE_TYPE";
            this.dispatchColumn.OptionsColumn.FixedWidth = true;
            this.dispatchColumn.ToolTip = "揽件发收件人";
            this.dispatchColumn.Visible = true;
            this.dispatchColumn.Width = 48;
            // 
            // settleColumn
            // 
            this.settleColumn.AppearanceCell.Options.UseTextOptions = true;
            this.settleColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.settleColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.settleColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.settleColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.settleColumn.Caption = "派件";
            this.settleColumn.ColumnEdit = this.checkEditSelect;
            this.settleColumn.FieldName = "DISP_DISPA_TYPE";
            this.settleColumn.Name = "dbDISP_DISPA_TYPE";
            this.settleColumn.OptionsColumn.FixedWidth = true;
            this.settleColumn.ToolTip = "派件发收件人";
            this.settleColumn.Visible = true;
            this.settleColumn.Width = 50;
            // 
            // checkEditFlag
            // 
            this.checkEditFlag.AutoHeight = false;
            this.checkEditFlag.Name = "repositoryItemCheckEdit2";
            // 
            // detailGridView
            // 
            this.detailGridView.GridControl = this.gridControl;
            this.detailGridView.Name = "gridView1";
            // 
            // menuItem
            // 
            this.menuItem.Caption = "下载运单Excel导入模板";
            this.menuItem.Description = "Ctrl+M";
            this.menuItem.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExcelTemplate;
            this.menuItem.Id = 12;
            this.menuItem.Name = "btnDownLoadBillTemplate";
            // 
            // tipController
            // 
            this.tipController.AutoPopDelay = 8000;
            this.tipController.InitialDelay = 10;
            // 
            // FrmImportDataDRARELORCustomer
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1264, 562);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportDataDRARELORCustomer";
            this.Text = "导入快递管家运单Excel";
            this.UserInfo = ((BaseUserInfo)(resources.GetObject("$this.UserInfo")));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImportDataDRARELORCustomer_FormClosing);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.confirmCheck.Properties)).EndInit();
            ((ISupportInitialize)(this.autoCloseCheck.Properties)).EndInit();
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            ((ISupportInitialize)(this.filePathEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.billGridView)).EndInit();
            ((ISupportInitialize)(this.checkEditSelect)).EndInit();
            ((ISupportInitialize)(this.checkEditFlag)).EndInit();
            ((ISupportInitialize)(this.detailGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
