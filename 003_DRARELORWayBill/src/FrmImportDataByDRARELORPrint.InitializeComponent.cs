/*
 * Builds the import window: a top panel holding the file path box, the action buttons and the SMS
 * balance labels, above a banded grid whose six bands group read-only waybill columns bound by
 * field name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;



using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.WinForm;

using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;

namespace DRARELOR.WayBill
{   
    /// <summary>
    /// 导入Excel数据。
    /// </summary>
    public partial class FrmImportDataByDRARELORPrint : BaseForm
    {

        /// <summary>
        /// Each control's settings sit between BeginInit/SuspendLayout and EndInit/ResumeLayout, so
        /// they take effect together. The three SMS columns show string values through a check
        /// editor: "1" is checked and "0" is unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1;
            DevExpress.Utils.ToolTipItem toolTipItem1;
            DevExpress.Utils.SuperToolTip superToolTip2;
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1;
            DevExpress.Utils.ToolTipItem toolTipItem2;
            System.ComponentModel.ComponentResourceManager resources;

            superToolTip1 = new DevExpress.Utils.SuperToolTip();
            toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            superToolTip2 = new DevExpress.Utils.SuperToolTip();
            toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportDataByDRARELORPrint));
            this.mainSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.printAfterImportCheck = new DevExpress.XtraEditors.CheckEdit();
            this.smsRemainingCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.smsBalanceTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.skipErrorsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.openFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.timeLabel = new System.Windows.Forms.Label();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.filePathEdit = new DevExpress.XtraEditors.TextEdit();
            this.excelFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.noticeLabel = new DevExpress.XtraEditors.LabelControl();
            this.billGrid = new DevExpress.XtraGrid.GridControl();
            this.billGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.basicBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.idColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendSiteColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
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
            this.selectRepositoryCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.receiverSmsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dispReceiveTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dispDispaTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.printRepositoryCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.downloadTemplateButton = new DevExpress.XtraBars.BarButtonItem();
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.tooltipController = new DevExpress.Utils.ToolTipController();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printAfterImportCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skipErrorsCheck.Properties)).BeginInit();
            this.toolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectRepositoryCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printRepositoryCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Horizontal = false;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "splitContainerControl1";
            this.mainSplitContainer.Panel1.Controls.Add(this.printAfterImportCheck);
            this.mainSplitContainer.Panel1.Controls.Add(this.smsRemainingCountLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.smsBalanceTitleLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.skipErrorsCheck);
            this.mainSplitContainer.Panel1.Controls.Add(this.toolPanel);
            this.mainSplitContainer.Panel1.Controls.Add(this.noticeLabel);
            this.mainSplitContainer.Panel1.Text = "Panel1";
            this.mainSplitContainer.Panel2.Controls.Add(this.billGrid);
            this.mainSplitContainer.Panel2.Text = "Panel2";
            this.mainSplitContainer.Size = new System.Drawing.Size(1264, 562);
            this.mainSplitContainer.SplitterPosition = 78;
            this.mainSplitContainer.TabIndex = 0;
            this.mainSplitContainer.Text = "splitContainerControl1";
            // 
            // printAfterImportCheck
            // 
            this.printAfterImportCheck.Location = new System.Drawing.Point(971, 7);
            this.printAfterImportCheck.Name = "ckCheckSignAndBill";
            this.printAfterImportCheck.Properties.Caption = "检查签收和录单";
            this.printAfterImportCheck.Size = new System.Drawing.Size(108, 19);
            toolTipItem1.Appearance.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            superToolTip1.Items.Add(toolTipItem1);
            this.printAfterImportCheck.SuperTip = superToolTip1;
            this.printAfterImportCheck.TabIndex = 21;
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
            // skipErrorsCheck
            // 
            this.skipErrorsCheck.Location = new System.Drawing.Point(869, 8);
            this.skipErrorsCheck.Name = "ckGetFromTaoBao";
            this.skipErrorsCheck.Properties.Caption = "带出淘宝信息";
            this.skipErrorsCheck.Size = new System.Drawing.Size(96, 19);
            toolTipTitleItem1.Text = "";
            toolTipItem2.Appearance.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.skipErrorsCheck.SuperTip = superToolTip2;
            this.skipErrorsCheck.TabIndex = 18;
            this.skipErrorsCheck.Visible = false;
            // 
            // toolPanel
            // 
            this.toolPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolPanel.Controls.Add(this.openFileButton);
            this.toolPanel.Controls.Add(this.timeLabel);
            this.toolPanel.Controls.Add(this.closeButton);
            this.toolPanel.Controls.Add(this.saveButton);
            this.toolPanel.Controls.Add(this.browseButton);
            this.toolPanel.Controls.Add(this.filePathEdit);
            this.toolPanel.Controls.Add(this.excelFileLabel);
            this.toolPanel.Location = new System.Drawing.Point(12, 32);
            this.toolPanel.Name = "panel1";
            this.toolPanel.Size = new System.Drawing.Size(1240, 42);
            this.toolPanel.TabIndex = 3;
            // 
            // openFileButton
            // 
            this.openFileButton.Location = new System.Drawing.Point(796, 10);
            this.openFileButton.Name = "btnOpenFile";
            this.openFileButton.Size = new System.Drawing.Size(85, 22);
            this.openFileButton.TabIndex = 188;
            this.openFileButton.Text = "打开Excel文件";
            this.openFileButton.Click += new System.EventHandler(this.OnConfirmClick);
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
            this.closeButton.Click += new System.EventHandler(this.OnSearchClick);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(715, 10);
            this.saveButton.Name = "btnSave";
            this.saveButton.Size = new System.Drawing.Size(75, 22);
            this.saveButton.TabIndex = 185;
            this.saveButton.Text = "保存数据(&S)";
            this.saveButton.Click += new System.EventHandler(this.ImportBills);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(637, 10);
            this.browseButton.Name = "btnOpenExcel";
            this.browseButton.Size = new System.Drawing.Size(70, 22);
            this.browseButton.TabIndex = 184;
            this.browseButton.Text = "浏览...(&O)";
            this.browseButton.Click += new System.EventHandler(this.BrowseTemplateFile);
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
            // noticeLabel
            // 
            this.noticeLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.noticeLabel.Location = new System.Drawing.Point(16, 12);
            this.noticeLabel.Name = "labelControl1";
            this.noticeLabel.Size = new System.Drawing.Size(487, 14);
            this.noticeLabel.TabIndex = 0;
            this.noticeLabel.Text = "请注意导入的Excel数据字段和Excel模板一致，否则可能无法导入，一次最多导入20000条！";
            // 
            // billGrid
            // 
            this.billGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billGrid.Location = new System.Drawing.Point(0, 0);
            this.billGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.billGrid.MainView = this.billGridView;
            this.billGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.billGrid.Name = "dgvContainer";
            this.billGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.selectRepositoryCheck,
            this.printRepositoryCheck});
            this.billGrid.Size = new System.Drawing.Size(1264, 479);
            this.billGrid.TabIndex = 8;
            this.billGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.billGridView,
            this.detailGridView});
            // 
            // billGridView
            // 
            this.billGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.billGridView.Appearance.GroupPanel.Options.UseFont = true;
            this.billGridView.Appearance.GroupPanel.Options.UseTextOptions = true;
            this.billGridView.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billGridView.Appearance.GroupPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.billGridView.Appearance.GroupPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.billGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.basicBand,
            this.senderBand,
            this.receiverBand,
            this.otherBand,
            this.senderSmsBand,
            this.receiverSmsBand});
            this.billGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.idColumn,
            this.billCodeColumn,
            this.sendDateColumn,
            this.sendSiteColumn,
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
            this.billGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.billGridView.GridControl = this.billGrid;
            this.billGridView.GroupPanelText = "使用范例录单模板进行导入";
            this.billGridView.IndicatorWidth = 60;
            this.billGridView.Name = "bandedGridView1";
            this.billGridView.OptionsBehavior.Editable = false;
            this.billGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.billGridView.OptionsSelection.MultiSelect = true;
            this.billGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.billGridView.OptionsView.ShowFooter = true;
            this.billGridView.OptionsView.ShowGroupPanel = false;
            this.billGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnCustomDrawRowIndicator);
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
            this.basicBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.basicBand.MinWidth = 330;
            this.basicBand.Name = "gridBand1";
            this.basicBand.Width = 330;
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
            this.idColumn.OptionsColumn.ReadOnly = true;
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
            this.sendDateColumn.ToolTip = "寄件时间";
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
            this.sendSiteColumn.ToolTip = "寄件网点";
            this.sendSiteColumn.Visible = true;
            this.sendSiteColumn.Width = 116;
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
            this.sendManColumn.ToolTip = "寄件人";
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
            this.sendPhoneColumn.ToolTip = "寄件电话";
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
            this.sendProvinceColumn.ToolTip = "寄件省份";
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
            this.sendCityColumn.ToolTip = "寄件城市";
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
            this.sendCountyColumn.ToolTip = "寄件区县";
            this.sendCountyColumn.Visible = true;
            this.sendCountyColumn.Width = 54;
            // 
            // loadDepartureColumn
            // 
            this.loadDepartureColumn.Caption = "详细地址";
            this.loadDepartureColumn.FieldName = "LOAD_DEPARTURE";
            this.loadDepartureColumn.Name = "dbLOAD_DEPARTURE";
            this.loadDepartureColumn.ToolTip = "寄件详细地址";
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
            this.receiveManColumn.ToolTip = "收件人";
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
            this.receivePhoneColumn.ToolTip = "收件电话";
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
            this.receiveProvinceColumn.ToolTip = "收件省份";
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
            this.receiveCityColumn.ToolTip = "收件城市";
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
            this.receiveCountyColumn.ToolTip = "收件区县";
            this.receiveCountyColumn.Visible = true;
            this.receiveCountyColumn.Width = 73;
            // 
            // loadDestinationColumn
            // 
            this.loadDestinationColumn.Caption = "详细地址";
            this.loadDestinationColumn.FieldName = "LOAD_DESTINATION";
            this.loadDestinationColumn.Name = "dbLOAD_DESTINATION";
            this.loadDestinationColumn.ToolTip = "收件详细地址";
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
            this.goodsNameColumn.ToolTip = "物品类型";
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
            this.feeWeightColumn.ToolTip = "重量";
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
            this.tranFeeColumn.ToolTip = "运费";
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
            this.topaymentColumn.ToolTip = "到付款";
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
            this.goodsPaymentColumn.ToolTip = "代收货款";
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
            this.returnBillCodeColumn.ToolTip = "回单编号";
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
            this.takeManColumn.ToolTip = "揽件人";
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
            this.remarkColumn.ToolTip = "备注";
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
            this.sendSignTypeColumn.ColumnEdit = this.selectRepositoryCheck;
            this.sendSignTypeColumn.FieldName = "SEND_SIGN_TYPE";
            this.sendSignTypeColumn.Name = "dbSEND_SIGN_TYPE";
            this.sendSignTypeColumn.OptionsColumn.ReadOnly = true;
            this.sendSignTypeColumn.ToolTip = "签收发寄件人";
            this.sendSignTypeColumn.Visible = true;
            this.sendSignTypeColumn.Width = 50;
            // 
            // selectRepositoryCheck
            // 
            this.selectRepositoryCheck.AutoHeight = false;
            this.selectRepositoryCheck.Name = "repositoryItemCheckEdit1";
            this.selectRepositoryCheck.ReadOnly = true;
            this.selectRepositoryCheck.ValueChecked = "1";
            this.selectRepositoryCheck.ValueUnchecked = "0";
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
            this.dispReceiveTypeColumn.ColumnEdit = this.selectRepositoryCheck;
            this.dispReceiveTypeColumn.FieldName = "DISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.Name = "dbDISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.OptionsColumn.ReadOnly = true;
            this.dispReceiveTypeColumn.ToolTip = "揽件发收件人";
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
            this.dispDispaTypeColumn.ColumnEdit = this.selectRepositoryCheck;
            this.dispDispaTypeColumn.FieldName = "DISP_DISPA_TYPE";
            this.dispDispaTypeColumn.Name = "dbDISP_DISPA_TYPE";
            this.dispDispaTypeColumn.OptionsColumn.ReadOnly = true;
            this.dispDispaTypeColumn.ToolTip = "派件发收件人";
            this.dispDispaTypeColumn.Visible = true;
            this.dispDispaTypeColumn.Width = 50;
            // 
            // printRepositoryCheck
            // 
            this.printRepositoryCheck.AutoHeight = false;
            this.printRepositoryCheck.Name = "repositoryItemCheckEdit2";
            // 
            // detailGridView
            // 
            this.detailGridView.GridControl = this.billGrid;
            this.detailGridView.Name = "gridView1";
            // 
            // downloadTemplateButton
            // 
            this.downloadTemplateButton.Caption = "下载运单Excel导入模板";
            this.downloadTemplateButton.Description = "Ctrl+M";
            this.downloadTemplateButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.download;
            this.downloadTemplateButton.Id = 12;
            this.downloadTemplateButton.Name = "btnDownLoadBillTemplate";
            // 
            // tooltipController
            // 
            this.tooltipController.AutoPopDelay = 8000;
            this.tooltipController.InitialDelay = 10;
            // 
            // FrmImportDataByDRARELORPrint
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 562);
            this.Controls.Add(this.mainSplitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportDataByDRARELORPrint";
            this.Text = "导入示例打印助手运单Excel";
            this.UserInfo = ((DotNet.Utilities.BaseUserInfo)(resources.GetObject("$this.UserInfo")));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnWindowClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printAfterImportCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skipErrorsCheck.Properties)).EndInit();
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectRepositoryCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printRepositoryCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
