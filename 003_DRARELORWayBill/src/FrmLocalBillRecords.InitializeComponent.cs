/*
 * Builds a filter panel, toolbar and read-only banded grid of bill records.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 功能描述：本地录单记录
    /// </summary>
    public partial class FrmLocalBillRecords : BaseForm
    {
        /// <summary>
        /// BeginInit/EndInit pairs make these property settings apply as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1;
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2;
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3;
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4;
            this.components = new System.ComponentModel.Container();
            serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelToolbar = new DevExpress.XtraEditors.PanelControl();
            this.billNoSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.labelBillNo = new DevExpress.XtraEditors.LabelControl();
            this.memoRemark = new DevExpress.XtraEditors.MemoEdit();
            this.senderSelector = new DevExpress.XtraEditors.ButtonEdit();
            this.dateStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelDateStart = new DevExpress.XtraEditors.LabelControl();
            this.labelDateEnd = new DevExpress.XtraEditors.LabelControl();
            this.labelSender = new DevExpress.XtraEditors.LabelControl();
            this.checkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.gridBills = new DevExpress.XtraGrid.GridControl();
            this.bandedGridViewBills = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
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
            this.receiverSmsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dispReceiveTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dispDispaTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridViewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.barMain = new DevExpress.XtraBars.Bar();
            this.sendItem = new DevExpress.XtraBars.BarButtonItem();
            this.qqItem = new DevExpress.XtraBars.BarButtonItem();
            this.joinQqGroupItem = new DevExpress.XtraBars.BarButtonItem();
            this.snapScreenItem = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuManager = new DevExpress.XtraBars.BarManager(this.components);
            this.dockTop = new DevExpress.XtraBars.BarDockControl();
            this.dockBottom = new DevExpress.XtraBars.BarDockControl();
            this.dockLeft = new DevExpress.XtraBars.BarDockControl();
            this.dockRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelToolbar)).BeginInit();
            this.panelToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.billNoSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.senderSelector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).BeginInit();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barMenuManager)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryCheckEdit
            // 
            this.repositoryCheckEdit.AutoHeight = false;
            this.repositoryCheckEdit.Name = "repositoryItemCheckEdit1";
            this.repositoryCheckEdit.ReadOnly = true;
            this.repositoryCheckEdit.ValueChecked = "1";
            this.repositoryCheckEdit.ValueUnchecked = "0";
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.billNoSearch);
            this.panelToolbar.Controls.Add(this.labelBillNo);
            this.panelToolbar.Controls.Add(this.memoRemark);
            this.panelToolbar.Controls.Add(this.senderSelector);
            this.panelToolbar.Controls.Add(this.dateStart);
            this.panelToolbar.Controls.Add(this.dateEnd);
            this.panelToolbar.Controls.Add(this.labelDateStart);
            this.panelToolbar.Controls.Add(this.labelDateEnd);
            this.panelToolbar.Controls.Add(this.labelSender);
            this.panelToolbar.Controls.Add(this.checkSelectAll);
            this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolbar.Location = new System.Drawing.Point(0, 31);
            this.panelToolbar.Name = "panelControl1";
            this.panelToolbar.Size = new System.Drawing.Size(1008, 152);
            this.panelToolbar.TabIndex = 42;
            // 
            // billNoSearch
            // 
            this.billNoSearch.EditValue = "";
            this.billNoSearch.Location = new System.Drawing.Point(467, 81);
            this.billNoSearch.Name = "btnEditDispMan";
            this.billNoSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "Select", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "Delete", null, true)});
            this.billNoSearch.Size = new System.Drawing.Size(111, 20);
            this.billNoSearch.TabIndex = 65;
            this.billNoSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnQueryButtonPressed);
            this.billNoSearch.EditValueChanged += new System.EventHandler(this.AppendDotToBillNo);
            // 
            // labelBillNo
            // 
            this.labelBillNo.Location = new System.Drawing.Point(413, 84);
            this.labelBillNo.Name = "labelControl12";
            this.labelBillNo.Size = new System.Drawing.Size(48, 14);
            this.labelBillNo.TabIndex = 66;
            this.labelBillNo.Text = "录入人：";
            // 
            // memoRemark
            // 
            this.memoRemark.Location = new System.Drawing.Point(10, 24);
            this.memoRemark.Name = "memoEditBillCode";
            this.memoRemark.Properties.NullValuePrompt = "请输入单号";
            this.memoRemark.Properties.NullValuePromptShowForEmptyValue = true;
            this.memoRemark.Size = new System.Drawing.Size(167, 122);
            this.memoRemark.TabIndex = 37;
            // 
            // senderSelector
            // 
            this.senderSelector.EditValue = "";
            this.senderSelector.Enabled = false;
            this.senderSelector.Location = new System.Drawing.Point(258, 81);
            this.senderSelector.Name = "btnEditScanSite";
            this.senderSelector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "Select", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", "Delete", null, true)});
            this.senderSelector.Size = new System.Drawing.Size(111, 20);
            this.senderSelector.TabIndex = 40;
            this.senderSelector.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSenderButtonPressed);
            // 
            // dateStart
            // 
            this.dateStart.EditValue = null;
            this.dateStart.Location = new System.Drawing.Point(467, 40);
            this.dateStart.Name = "dateEditEndTime";
            this.dateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateStart.Size = new System.Drawing.Size(111, 20);
            this.dateStart.TabIndex = 39;
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = null;
            this.dateEnd.Location = new System.Drawing.Point(258, 40);
            this.dateEnd.Name = "dateEditStartTime";
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEnd.Size = new System.Drawing.Size(111, 20);
            this.dateEnd.TabIndex = 38;
            // 
            // labelDateStart
            // 
            this.labelDateStart.Location = new System.Drawing.Point(192, 85);
            this.labelDateStart.Name = "labelControl5";
            this.labelDateStart.Size = new System.Drawing.Size(60, 14);
            this.labelDateStart.TabIndex = 57;
            this.labelDateStart.Text = "录单网点：";
            // 
            // labelDateEnd
            // 
            this.labelDateEnd.Location = new System.Drawing.Point(406, 43);
            this.labelDateEnd.Name = "labelControl4";
            this.labelDateEnd.Size = new System.Drawing.Size(60, 14);
            this.labelDateEnd.TabIndex = 56;
            this.labelDateEnd.Text = "截至时间：";
            // 
            // labelSender
            // 
            this.labelSender.Location = new System.Drawing.Point(192, 44);
            this.labelSender.Name = "labelControl3";
            this.labelSender.Size = new System.Drawing.Size(60, 14);
            this.labelSender.TabIndex = 55;
            this.labelSender.Text = "开始时间：";
            // 
            // checkSelectAll
            // 
            this.checkSelectAll.Location = new System.Drawing.Point(9, 2);
            this.checkSelectAll.Name = "chkBillCodeSerch";
            this.checkSelectAll.Properties.Caption = "按单号查询";
            this.checkSelectAll.Size = new System.Drawing.Size(85, 19);
            this.checkSelectAll.TabIndex = 50;
            this.checkSelectAll.CheckedChanged += new System.EventHandler(this.OnDateChanged);
            // 
            // gridBills
            // 
            this.gridBills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBills.Location = new System.Drawing.Point(0, 0);
            this.gridBills.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridBills.MainView = this.bandedGridViewBills;
            this.gridBills.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridBills.Name = "dgvContainer";
            this.gridBills.Size = new System.Drawing.Size(1008, 547);
            this.gridBills.TabIndex = 43;
            this.gridBills.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridViewBills,
            this.gridViewDetail});
            // 
            // bandedGridViewBills
            // 
            this.bandedGridViewBills.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.bandedGridViewBills.Appearance.HeaderPanel.Options.UseFont = true;
            this.bandedGridViewBills.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.bandedGridViewBills.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridViewBills.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedGridViewBills.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridViewBills.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.basicBand,
            this.senderBand,
            this.receiverBand,
            this.otherBand,
            this.senderSmsBand,
            this.receiverSmsBand});
            this.bandedGridViewBills.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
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
            this.bandedGridViewBills.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.bandedGridViewBills.GridControl = this.gridBills;
            this.bandedGridViewBills.GroupPanelText = "使用远帆录单模板进行导入";
            this.bandedGridViewBills.IndicatorWidth = 60;
            this.bandedGridViewBills.Name = "bandedGridView1";
            this.bandedGridViewBills.OptionsBehavior.Editable = false;
            this.bandedGridViewBills.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.bandedGridViewBills.OptionsSelection.MultiSelect = true;
            this.bandedGridViewBills.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.bandedGridViewBills.OptionsView.AllowCellMerge = true;
            this.bandedGridViewBills.OptionsView.ColumnAutoWidth = false;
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
            this.sendSignTypeColumn.ColumnEdit = this.repositoryCheckEdit;
            this.sendSignTypeColumn.FieldName = "SEND_SIGN_TYPE";
            this.sendSignTypeColumn.Name = "dbSEND_SIGN_TYPE";
            this.sendSignTypeColumn.OptionsColumn.FixedWidth = true;
            this.sendSignTypeColumn.ToolTip = "签收发寄件人";
            this.sendSignTypeColumn.Visible = true;
            this.sendSignTypeColumn.Width = 50;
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
            this.dispReceiveTypeColumn.ColumnEdit = this.repositoryCheckEdit;
            this.dispReceiveTypeColumn.FieldName = "DISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.Name = "dbDISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.OptionsColumn.FixedWidth = true;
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
            this.dispDispaTypeColumn.ColumnEdit = this.repositoryCheckEdit;
            this.dispDispaTypeColumn.FieldName = "DISP_DISPA_TYPE";
            this.dispDispaTypeColumn.Name = "dbDISP_DISPA_TYPE";
            this.dispDispaTypeColumn.OptionsColumn.FixedWidth = true;
            this.dispDispaTypeColumn.ToolTip = "派件发收件人";
            this.dispDispaTypeColumn.Visible = true;
            this.dispDispaTypeColumn.Width = 50;
            // 
            // gridViewDetail
            // 
            this.gridViewDetail.GridControl = this.gridBills;
            this.gridViewDetail.Name = "gridView1";
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridBills);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 183);
            this.panelGrid.Name = "panel1";
            this.panelGrid.Size = new System.Drawing.Size(1008, 547);
            this.panelGrid.TabIndex = 44;
            // 
            // barMain
            // 
            this.barMain.BarName = "Tools";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.sendItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.qqItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.joinQqGroupItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.snapScreenItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Tools";
            // 
            // sendItem
            // 
            this.sendItem.Caption = "发送";
            this.sendItem.Glyph = GetEmailGoIcon();
            this.sendItem.Id = 0;
            this.sendItem.Name = "btnSend";
            // 
            // qqItem
            // 
            this.qqItem.Caption = "联系负责人QQ";
            this.qqItem.Glyph = GetQqIcon();
            this.qqItem.Id = 1;
            this.qqItem.Name = "btnQQ";
            // 
            // joinQqGroupItem
            // 
            this.joinQqGroupItem.Caption = "加入运单群";
            this.joinQqGroupItem.Glyph = GetGroupIcon();
            this.joinQqGroupItem.Id = 4;
            this.joinQqGroupItem.Name = "btnJoinQQGroup";
            // 
            // snapScreenItem
            // 
            this.snapScreenItem.Caption = "截图";
            this.snapScreenItem.Glyph = GetSnapScreenIcon();
            this.snapScreenItem.Id = 5;
            this.snapScreenItem.Name = "btnSnapScreen";
            // 
            // barMenuManager
            // 
            this.barMenuManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barMenuManager.DockControls.Add(this.dockTop);
            this.barMenuManager.DockControls.Add(this.dockBottom);
            this.barMenuManager.DockControls.Add(this.dockLeft);
            this.barMenuManager.DockControls.Add(this.dockRight);
            this.barMenuManager.Form = this;
            this.barMenuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.sendItem,
            this.qqItem,
            this.joinQqGroupItem,
            this.snapScreenItem});
            this.barMenuManager.MaxItemId = 6;
            // 
            // dockTop
            // 
            this.dockTop.CausesValidation = false;
            this.dockTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockTop.Location = new System.Drawing.Point(0, 0);
            this.dockTop.Size = new System.Drawing.Size(1008, 31);
            // 
            // dockBottom
            // 
            this.dockBottom.CausesValidation = false;
            this.dockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockBottom.Location = new System.Drawing.Point(0, 730);
            this.dockBottom.Size = new System.Drawing.Size(1008, 0);
            // 
            // dockLeft
            // 
            this.dockLeft.CausesValidation = false;
            this.dockLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockLeft.Location = new System.Drawing.Point(0, 31);
            this.dockLeft.Size = new System.Drawing.Size(0, 699);
            // 
            // dockRight
            // 
            this.dockRight.CausesValidation = false;
            this.dockRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockRight.Location = new System.Drawing.Point(1008, 31);
            this.dockRight.Size = new System.Drawing.Size(0, 699);
            // 
            // FrmLocalBillRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelToolbar);
            this.Controls.Add(this.dockLeft);
            this.Controls.Add(this.dockRight);
            this.Controls.Add(this.dockBottom);
            this.Controls.Add(this.dockTop);
            this.Name = "FrmLocalBillRecords";
            this.Text = "本地录单记录查询";
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelToolbar)).EndInit();
            this.panelToolbar.ResumeLayout(false);
            this.panelToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.billNoSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.senderSelector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).EndInit();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barMenuManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
