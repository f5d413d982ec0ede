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
            this.totalCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.progressLabel = new DevExpress.XtraEditors.LabelControl();
            this.skipErrorsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.templateButton = new DevExpress.XtraEditors.SimpleButton();
            this.noteLabel = new System.Windows.Forms.Label();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.filePathEdit = new DevExpress.XtraEditors.TextEdit();
            this.pathLabel = new DevExpress.XtraEditors.LabelControl();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.billGrid = new DevExpress.XtraGrid.GridControl();
            this.billGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.senderBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.receiverNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.waybillCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.receiverDistrictColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverAddressColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bigNoteColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.orderCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.departureAddressColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.recipientBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.goodsAmountColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.destinationColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverPostcodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderPhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.originColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.serviceBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.senderProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.weightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.feeWeightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderDistrictColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderAddressColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderBranchColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderUnitColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderDeptColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderPostcodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.weightBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.createTimeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.selectRepositoryCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.printStatusBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.goodsTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.lengthColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.printRepositoryCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.importBarButton = new DevExpress.XtraBars.BarButtonItem();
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
            this.mainSplitContainer.Panel1.Controls.Add(this.totalCountLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.progressLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.skipErrorsCheck);
            this.mainSplitContainer.Panel1.Controls.Add(this.toolPanel);
            this.mainSplitContainer.Panel1.Controls.Add(this.hintLabel);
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
            // totalCountLabel
            // 
            this.totalCountLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.totalCountLabel.Location = new System.Drawing.Point(563, 13);
            this.totalCountLabel.Name = "lblSmsRemaingCount";
            this.totalCountLabel.Size = new System.Drawing.Size(7, 14);
            this.totalCountLabel.TabIndex = 20;
            this.totalCountLabel.Text = "0";
            // 
            // progressLabel
            // 
            this.progressLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.progressLabel.Location = new System.Drawing.Point(508, 12);
            this.progressLabel.Name = "labelControl3";
            this.progressLabel.Size = new System.Drawing.Size(52, 14);
            this.progressLabel.TabIndex = 19;
            this.progressLabel.Text = "短信余额:";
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
            this.toolPanel.Controls.Add(this.templateButton);
            this.toolPanel.Controls.Add(this.noteLabel);
            this.toolPanel.Controls.Add(this.closeButton);
            this.toolPanel.Controls.Add(this.importButton);
            this.toolPanel.Controls.Add(this.browseButton);
            this.toolPanel.Controls.Add(this.filePathEdit);
            this.toolPanel.Controls.Add(this.pathLabel);
            this.toolPanel.Location = new System.Drawing.Point(12, 32);
            this.toolPanel.Name = "panel1";
            this.toolPanel.Size = new System.Drawing.Size(1240, 42);
            this.toolPanel.TabIndex = 3;
            // 
            // templateButton
            // 
            this.templateButton.Location = new System.Drawing.Point(796, 10);
            this.templateButton.Name = "btnOpenFile";
            this.templateButton.Size = new System.Drawing.Size(85, 22);
            this.templateButton.TabIndex = 188;
            this.templateButton.Text = "打开Excel文件";
            this.templateButton.Click += new System.EventHandler(this.OnConfirmClick);
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(963, 14);
            this.noteLabel.Name = "lblTime";
            this.noteLabel.Size = new System.Drawing.Size(35, 14);
            this.noteLabel.TabIndex = 187;
            this.noteLabel.Text = "耗时:";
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
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(715, 10);
            this.importButton.Name = "btnSave";
            this.importButton.Size = new System.Drawing.Size(75, 22);
            this.importButton.TabIndex = 185;
            this.importButton.Text = "保存数据(&S)";
            this.importButton.Click += new System.EventHandler(this.ImportBills);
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
            // pathLabel
            // 
            this.pathLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.pathLabel.Location = new System.Drawing.Point(7, 14);
            this.pathLabel.Name = "labelControl4";
            this.pathLabel.Size = new System.Drawing.Size(56, 14);
            this.pathLabel.TabIndex = 4;
            this.pathLabel.Text = "Excel文件:";
            // 
            // hintLabel
            // 
            this.hintLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.hintLabel.Location = new System.Drawing.Point(16, 12);
            this.hintLabel.Name = "labelControl1";
            this.hintLabel.Size = new System.Drawing.Size(487, 14);
            this.hintLabel.TabIndex = 0;
            this.hintLabel.Text = "请注意导入的Excel数据字段和Excel模板一致，否则可能无法导入，一次最多导入20000条！";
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
            this.senderBand,
            this.receiverBand,
            this.recipientBand,
            this.serviceBand,
            this.weightBand,
            this.printStatusBand});
            this.billGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.receiverNameColumn,
            this.waybillCodeColumn,
            this.receiverProvinceColumn,
            this.receiverCityColumn,
            this.receiverDistrictColumn,
            this.receiverAddressColumn,
            this.bigNoteColumn,
            this.billCodeColumn,
            this.orderCodeColumn,
            this.departureAddressColumn,
            this.goodsAmountColumn,
            this.destinationColumn,
            this.receiverPostcodeColumn,
            this.senderNameColumn,
            this.senderPhoneColumn,
            this.originColumn,
            this.senderProvinceColumn,
            this.senderDistrictColumn,
            this.feeWeightColumn,
            this.senderAddressColumn,
            this.sendDateColumn,
            this.senderBranchColumn,
            this.senderUnitColumn,
            this.senderDeptColumn,
            this.createTimeColumn,
            this.goodsTypeColumn,
            this.lengthColumn,
            this.weightColumn,
            this.senderPostcodeColumn});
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
            // senderBand
            // 
            this.senderBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderBand.Caption = "基本信息";
            this.senderBand.Columns.Add(this.receiverNameColumn);
            this.senderBand.Columns.Add(this.waybillCodeColumn);
            this.senderBand.Columns.Add(this.receiverProvinceColumn);
            this.senderBand.Columns.Add(this.receiverCityColumn);
            this.senderBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.senderBand.MinWidth = 330;
            this.senderBand.Name = "gridBand1";
            this.senderBand.Width = 330;
            // 
            // receiverNameColumn
            // 
            this.receiverNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiverNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiverNameColumn.Caption = "序号";
            this.receiverNameColumn.FieldName = "ID";
            this.receiverNameColumn.Name = "dbID";
            this.receiverNameColumn.OptionsColumn.ReadOnly = true;
            this.receiverNameColumn.Width = 20;
            // 
            // waybillCodeColumn
            // 
            this.waybillCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.waybillCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.waybillCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.waybillCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.waybillCodeColumn.Caption = "运单编号";
            this.waybillCodeColumn.FieldName = "BILL_CODE";
            this.waybillCodeColumn.Name = "dbBILL_CODE";
            this.waybillCodeColumn.Visible = true;
            this.waybillCodeColumn.Width = 107;
            // 
            // receiverProvinceColumn
            // 
            this.receiverProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverProvinceColumn.Caption = "寄件时间";
            this.receiverProvinceColumn.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.receiverProvinceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.receiverProvinceColumn.FieldName = "SEND_DATE";
            this.receiverProvinceColumn.Name = "dbSEND_DATE";
            this.receiverProvinceColumn.ToolTip = "寄件时间";
            this.receiverProvinceColumn.Visible = true;
            this.receiverProvinceColumn.Width = 107;
            // 
            // receiverCityColumn
            // 
            this.receiverCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverCityColumn.Caption = "寄件网点";
            this.receiverCityColumn.FieldName = "SEND_SITE";
            this.receiverCityColumn.Name = "dbSEND_SITE";
            this.receiverCityColumn.ToolTip = "寄件网点";
            this.receiverCityColumn.Visible = true;
            this.receiverCityColumn.Width = 116;
            // 
            // receiverBand
            // 
            this.receiverBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverBand.Caption = "寄件人信息";
            this.receiverBand.Columns.Add(this.receiverDistrictColumn);
            this.receiverBand.Columns.Add(this.receiverAddressColumn);
            this.receiverBand.Columns.Add(this.bigNoteColumn);
            this.receiverBand.Columns.Add(this.billCodeColumn);
            this.receiverBand.Columns.Add(this.orderCodeColumn);
            this.receiverBand.Columns.Add(this.departureAddressColumn);
            this.receiverBand.MinWidth = 520;
            this.receiverBand.Name = "gridBand2";
            this.receiverBand.Width = 520;
            // 
            // receiverDistrictColumn
            // 
            this.receiverDistrictColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverDistrictColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverDistrictColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverDistrictColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverDistrictColumn.Caption = "寄件人";
            this.receiverDistrictColumn.FieldName = "SEND_MAN";
            this.receiverDistrictColumn.Name = "dbSEND_MAN";
            this.receiverDistrictColumn.ToolTip = "寄件人";
            this.receiverDistrictColumn.Visible = true;
            this.receiverDistrictColumn.Width = 55;
            // 
            // receiverAddressColumn
            // 
            this.receiverAddressColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverAddressColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverAddressColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverAddressColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverAddressColumn.Caption = "寄件电话";
            this.receiverAddressColumn.FieldName = "SEND_PHONE";
            this.receiverAddressColumn.Name = "dbSEND_PHONE";
            this.receiverAddressColumn.ToolTip = "寄件电话";
            this.receiverAddressColumn.Visible = true;
            this.receiverAddressColumn.Width = 119;
            // 
            // bigNoteColumn
            // 
            this.bigNoteColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bigNoteColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bigNoteColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bigNoteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bigNoteColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bigNoteColumn.Caption = "省份";
            this.bigNoteColumn.FieldName = "SEND_PROVINCE";
            this.bigNoteColumn.Name = "dbSEND_PROVINCE";
            this.bigNoteColumn.ToolTip = "寄件省份";
            this.bigNoteColumn.Visible = true;
            this.bigNoteColumn.Width = 54;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.billCodeColumn.Caption = "城市";
            this.billCodeColumn.FieldName = "SEND_CITY";
            this.billCodeColumn.Name = "dbSEND_CITY";
            this.billCodeColumn.ToolTip = "寄件城市";
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.Width = 54;
            // 
            // orderCodeColumn
            // 
            this.orderCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.orderCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderCodeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.orderCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.orderCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.orderCodeColumn.Caption = "区县";
            this.orderCodeColumn.FieldName = "SEND_COUNTY";
            this.orderCodeColumn.Name = "dbSEND_COUNTY";
            this.orderCodeColumn.ToolTip = "寄件区县";
            this.orderCodeColumn.Visible = true;
            this.orderCodeColumn.Width = 54;
            // 
            // departureAddressColumn
            // 
            this.departureAddressColumn.Caption = "详细地址";
            this.departureAddressColumn.FieldName = "LOAD_DEPARTURE";
            this.departureAddressColumn.Name = "dbLOAD_DEPARTURE";
            this.departureAddressColumn.ToolTip = "寄件详细地址";
            this.departureAddressColumn.Visible = true;
            this.departureAddressColumn.Width = 182;
            // 
            // recipientBand
            // 
            this.recipientBand.AppearanceHeader.Options.UseTextOptions = true;
            this.recipientBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.recipientBand.Caption = "收件人信息";
            this.recipientBand.Columns.Add(this.goodsAmountColumn);
            this.recipientBand.Columns.Add(this.destinationColumn);
            this.recipientBand.Columns.Add(this.receiverPostcodeColumn);
            this.recipientBand.Columns.Add(this.senderNameColumn);
            this.recipientBand.Columns.Add(this.senderPhoneColumn);
            this.recipientBand.Columns.Add(this.originColumn);
            this.recipientBand.MinWidth = 520;
            this.recipientBand.Name = "gridBand3";
            this.recipientBand.Width = 520;
            // 
            // goodsAmountColumn
            // 
            this.goodsAmountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsAmountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsAmountColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsAmountColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsAmountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsAmountColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsAmountColumn.Caption = "收件人";
            this.goodsAmountColumn.FieldName = "RECEIVE_MAN";
            this.goodsAmountColumn.Name = "dbRECEIVE_MAN";
            this.goodsAmountColumn.ToolTip = "收件人";
            this.goodsAmountColumn.Visible = true;
            this.goodsAmountColumn.Width = 61;
            // 
            // destinationColumn
            // 
            this.destinationColumn.AppearanceCell.Options.UseTextOptions = true;
            this.destinationColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.destinationColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.destinationColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.destinationColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.destinationColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.destinationColumn.Caption = "收件电话";
            this.destinationColumn.FieldName = "RECEIVE_PHONE";
            this.destinationColumn.Name = "dbRECEIVE_PHONE";
            this.destinationColumn.ToolTip = "收件电话";
            this.destinationColumn.Visible = true;
            this.destinationColumn.Width = 116;
            // 
            // receiverPostcodeColumn
            // 
            this.receiverPostcodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiverPostcodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverPostcodeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiverPostcodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverPostcodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverPostcodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiverPostcodeColumn.Caption = "省份";
            this.receiverPostcodeColumn.FieldName = "RECEIVE_PROVINCE";
            this.receiverPostcodeColumn.Name = "dbRECEIVE_PROVINCE";
            this.receiverPostcodeColumn.ToolTip = "收件省份";
            this.receiverPostcodeColumn.Visible = true;
            this.receiverPostcodeColumn.Width = 61;
            // 
            // senderNameColumn
            // 
            this.senderNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderNameColumn.Caption = "城市";
            this.senderNameColumn.FieldName = "RECEIVE_CITY";
            this.senderNameColumn.Name = "dbRECEIVE_CITY";
            this.senderNameColumn.ToolTip = "收件城市";
            this.senderNameColumn.Visible = true;
            this.senderNameColumn.Width = 61;
            // 
            // senderPhoneColumn
            // 
            this.senderPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderPhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderPhoneColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderPhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderPhoneColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderPhoneColumn.Caption = "区县";
            this.senderPhoneColumn.FieldName = "RECEIVE_COUNTY";
            this.senderPhoneColumn.Name = "dbRECEIVE_COUNTY";
            this.senderPhoneColumn.ToolTip = "收件区县";
            this.senderPhoneColumn.Visible = true;
            this.senderPhoneColumn.Width = 73;
            // 
            // originColumn
            // 
            this.originColumn.Caption = "详细地址";
            this.originColumn.FieldName = "LOAD_DESTINATION";
            this.originColumn.Name = "dbLOAD_DESTINATION";
            this.originColumn.ToolTip = "收件详细地址";
            this.originColumn.Visible = true;
            this.originColumn.Width = 148;
            // 
            // serviceBand
            // 
            this.serviceBand.AppearanceHeader.Options.UseTextOptions = true;
            this.serviceBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.serviceBand.Caption = "其他";
            this.serviceBand.Columns.Add(this.senderProvinceColumn);
            this.serviceBand.Columns.Add(this.weightColumn);
            this.serviceBand.Columns.Add(this.feeWeightColumn);
            this.serviceBand.Columns.Add(this.senderDistrictColumn);
            this.serviceBand.Columns.Add(this.senderAddressColumn);
            this.serviceBand.Columns.Add(this.sendDateColumn);
            this.serviceBand.Columns.Add(this.senderBranchColumn);
            this.serviceBand.Columns.Add(this.senderUnitColumn);
            this.serviceBand.Columns.Add(this.senderDeptColumn);
            this.serviceBand.Columns.Add(this.senderPostcodeColumn);
            this.serviceBand.MinWidth = 650;
            this.serviceBand.Name = "gridBand4";
            this.serviceBand.Width = 800;
            // 
            // senderProvinceColumn
            // 
            this.senderProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderProvinceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderProvinceColumn.Caption = "物品类型";
            this.senderProvinceColumn.FieldName = "GOODS_NAME";
            this.senderProvinceColumn.Name = "dbGOODS_NAME";
            this.senderProvinceColumn.ToolTip = "物品类型";
            this.senderProvinceColumn.Visible = true;
            this.senderProvinceColumn.Width = 66;
            // 
            // weightColumn
            // 
            this.weightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.weightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.weightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightColumn.Caption = "件数";
            this.weightColumn.FieldName = "INER_NUM";
            this.weightColumn.Name = "dbINER_NUM";
            this.weightColumn.Visible = true;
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
            // senderDistrictColumn
            // 
            this.senderDistrictColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderDistrictColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderDistrictColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderDistrictColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderDistrictColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderDistrictColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderDistrictColumn.Caption = "保价金额";
            this.senderDistrictColumn.FieldName = "STORE_PRICE";
            this.senderDistrictColumn.Name = "dbSTORE_PRICE";
            this.senderDistrictColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.senderDistrictColumn.Visible = true;
            // 
            // senderAddressColumn
            // 
            this.senderAddressColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderAddressColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderAddressColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderAddressColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderAddressColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderAddressColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderAddressColumn.Caption = "运费";
            this.senderAddressColumn.FieldName = "TRAN_FEE";
            this.senderAddressColumn.Name = "dbTRAN_FEE";
            this.senderAddressColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.senderAddressColumn.ToolTip = "运费";
            this.senderAddressColumn.Visible = true;
            // 
            // sendDateColumn
            // 
            this.sendDateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendDateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendDateColumn.Caption = "到付款";
            this.sendDateColumn.FieldName = "TOPAYMENT";
            this.sendDateColumn.Name = "dbTOPAYMENT";
            this.sendDateColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.sendDateColumn.ToolTip = "到付款";
            this.sendDateColumn.Visible = true;
            this.sendDateColumn.Width = 83;
            // 
            // senderBranchColumn
            // 
            this.senderBranchColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderBranchColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderBranchColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderBranchColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderBranchColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderBranchColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderBranchColumn.Caption = "代收货款";
            this.senderBranchColumn.FieldName = "GOODS_PAYMENT";
            this.senderBranchColumn.Name = "dbGOODS_PAYMENT";
            this.senderBranchColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.senderBranchColumn.ToolTip = "代收货款";
            this.senderBranchColumn.Visible = true;
            this.senderBranchColumn.Width = 91;
            // 
            // senderUnitColumn
            // 
            this.senderUnitColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderUnitColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderUnitColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderUnitColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderUnitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderUnitColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderUnitColumn.Caption = "回单编号";
            this.senderUnitColumn.FieldName = "RETURN_BILL_CODE";
            this.senderUnitColumn.Name = "dbRETURN_BILL_CODE";
            this.senderUnitColumn.ToolTip = "回单编号";
            this.senderUnitColumn.Visible = true;
            this.senderUnitColumn.Width = 97;
            // 
            // senderDeptColumn
            // 
            this.senderDeptColumn.AppearanceCell.Options.UseTextOptions = true;
            this.senderDeptColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderDeptColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderDeptColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderDeptColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderDeptColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderDeptColumn.Caption = "揽件人";
            this.senderDeptColumn.FieldName = "TAKE_MAN";
            this.senderDeptColumn.Name = "dbTAKE_MAN";
            this.senderDeptColumn.ToolTip = "揽件人";
            this.senderDeptColumn.Visible = true;
            this.senderDeptColumn.Width = 76;
            // 
            // senderPostcodeColumn
            // 
            this.senderPostcodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.senderPostcodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderPostcodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.senderPostcodeColumn.Caption = "备注";
            this.senderPostcodeColumn.FieldName = "REMARK";
            this.senderPostcodeColumn.Name = "dbRemark";
            this.senderPostcodeColumn.ToolTip = "备注";
            this.senderPostcodeColumn.Visible = true;
            this.senderPostcodeColumn.Width = 93;
            // 
            // weightBand
            // 
            this.weightBand.AppearanceHeader.Options.UseTextOptions = true;
            this.weightBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightBand.Caption = "短信通知寄件人";
            this.weightBand.Columns.Add(this.createTimeColumn);
            this.weightBand.MinWidth = 100;
            this.weightBand.Name = "gridBand5";
            this.weightBand.Width = 100;
            // 
            // createTimeColumn
            // 
            this.createTimeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.createTimeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.createTimeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.createTimeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.createTimeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.createTimeColumn.Caption = "签收";
            this.createTimeColumn.ColumnEdit = this.selectRepositoryCheck;
            this.createTimeColumn.FieldName = "SEND_SIGN_TYPE";
            this.createTimeColumn.Name = "dbSEND_SIGN_TYPE";
            this.createTimeColumn.OptionsColumn.ReadOnly = true;
            this.createTimeColumn.ToolTip = "签收发寄件人";
            this.createTimeColumn.Visible = true;
            this.createTimeColumn.Width = 50;
            // 
            // selectRepositoryCheck
            // 
            this.selectRepositoryCheck.AutoHeight = false;
            this.selectRepositoryCheck.Name = "repositoryItemCheckEdit1";
            this.selectRepositoryCheck.ReadOnly = true;
            this.selectRepositoryCheck.ValueChecked = "1";
            this.selectRepositoryCheck.ValueUnchecked = "0";
            // 
            // printStatusBand
            // 
            this.printStatusBand.AppearanceHeader.Options.UseTextOptions = true;
            this.printStatusBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.printStatusBand.Caption = "短信通知收件人";
            this.printStatusBand.Columns.Add(this.goodsTypeColumn);
            this.printStatusBand.Columns.Add(this.lengthColumn);
            this.printStatusBand.MinWidth = 200;
            this.printStatusBand.Name = "gridBand6";
            this.printStatusBand.Width = 200;
            // 
            // goodsTypeColumn
            // 
            this.goodsTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsTypeColumn.Caption = "揽件";
            this.goodsTypeColumn.ColumnEdit = this.selectRepositoryCheck;
            this.goodsTypeColumn.FieldName = "DISP_RECEIVE_TYPE";
            this.goodsTypeColumn.Name = "dbDISP_RECEIVE_TYPE";
            this.goodsTypeColumn.OptionsColumn.ReadOnly = true;
            this.goodsTypeColumn.ToolTip = "揽件发收件人";
            this.goodsTypeColumn.Visible = true;
            this.goodsTypeColumn.Width = 48;
            // 
            // lengthColumn
            // 
            this.lengthColumn.AppearanceCell.Options.UseTextOptions = true;
            this.lengthColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lengthColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.lengthColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lengthColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lengthColumn.Caption = "派件";
            this.lengthColumn.ColumnEdit = this.selectRepositoryCheck;
            this.lengthColumn.FieldName = "DISP_DISPA_TYPE";
            this.lengthColumn.Name = "dbDISP_DISPA_TYPE";
            this.lengthColumn.OptionsColumn.ReadOnly = true;
            this.lengthColumn.ToolTip = "派件发收件人";
            this.lengthColumn.Visible = true;
            this.lengthColumn.Width = 50;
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
            // importBarButton
            // 
            this.importBarButton.Caption = "下载运单Excel导入模板";
            this.importBarButton.Description = "Ctrl+M";
            this.importBarButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.download;
            this.importBarButton.Id = 12;
            this.importBarButton.Name = "btnDownLoadBillTemplate";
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
