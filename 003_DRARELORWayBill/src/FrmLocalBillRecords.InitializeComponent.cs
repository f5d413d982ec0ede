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
        /// Builds the query panel, banded bill grid and toolbar; Begin/EndInit pairs must stay
        /// matched.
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
            this.bandSender = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnBillNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnBillDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnSendDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandReceiver = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnReceiverName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnReceiverPhone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnReceiverAddress = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnWeight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnPieces = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnFreight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandService = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnServiceType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnPayType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnSignStatus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnSignTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnCreateTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnOperator = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandCustoms = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnCustomsNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnInnerNum = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnFeeWeight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnDutyAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnGoodsName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnGoodsQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnGoodsUnit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnGoodsWeight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnGoodsValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnGoodsOrigin = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandGoods = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnHsCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandExtra = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnExtra1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnExtra2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridViewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.barMain = new DevExpress.XtraBars.Bar();
            this.itemQuery = new DevExpress.XtraBars.BarButtonItem();
            this.itemExport = new DevExpress.XtraBars.BarButtonItem();
            this.itemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.itemClose = new DevExpress.XtraBars.BarButtonItem();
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
            this.bandSender,
            this.bandReceiver,
            this.bandService,
            this.bandCustoms,
            this.bandGoods,
            this.bandExtra});
            this.bandedGridViewBills.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.columnBillNo,
            this.columnBillDate,
            this.columnSendDate,
            this.columnRemark,
            this.columnReceiverName,
            this.columnReceiverPhone,
            this.columnReceiverAddress,
            this.columnWeight,
            this.columnPieces,
            this.columnFreight,
            this.columnServiceType,
            this.columnPayType,
            this.columnSignStatus,
            this.columnSignTime,
            this.columnCreateTime,
            this.columnOperator,
            this.columnCustomsNo,
            this.columnDutyAmount,
            this.columnFeeWeight,
            this.columnGoodsName,
            this.columnGoodsQty,
            this.columnGoodsUnit,
            this.columnGoodsWeight,
            this.columnGoodsValue,
            this.columnHsCode,
            this.columnExtra1,
            this.columnExtra2,
            this.columnInnerNum,
            this.columnGoodsOrigin});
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
            // bandSender
            // 
            this.bandSender.AppearanceHeader.Options.UseTextOptions = true;
            this.bandSender.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandSender.Caption = "基本信息";
            this.bandSender.Columns.Add(this.columnBillNo);
            this.bandSender.Columns.Add(this.columnBillDate);
            this.bandSender.Columns.Add(this.columnSendDate);
            this.bandSender.Columns.Add(this.columnRemark);
            this.bandSender.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.bandSender.MinWidth = 330;
            this.bandSender.Name = "gridBand1";
            this.bandSender.Width = 330;
            // 
            // columnBillNo
            // 
            this.columnBillNo.AppearanceCell.Options.UseTextOptions = true;
            this.columnBillNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnBillNo.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnBillNo.AppearanceHeader.Options.UseTextOptions = true;
            this.columnBillNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnBillNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnBillNo.Caption = "序号";
            this.columnBillNo.FieldName = "ID";
            this.columnBillNo.Name = "dbID";
            this.columnBillNo.OptionsColumn.FixedWidth = true;
            this.columnBillNo.Width = 20;
            // 
            // columnBillDate
            // 
            this.columnBillDate.AppearanceCell.Options.UseTextOptions = true;
            this.columnBillDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnBillDate.AppearanceHeader.Options.UseTextOptions = true;
            this.columnBillDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnBillDate.Caption = "运单编号";
            this.columnBillDate.FieldName = "BILL_CODE";
            this.columnBillDate.Name = "dbBILL_CODE";
            this.columnBillDate.Visible = true;
            this.columnBillDate.Width = 107;
            // 
            // columnSendDate
            // 
            this.columnSendDate.AppearanceCell.Options.UseTextOptions = true;
            this.columnSendDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnSendDate.AppearanceHeader.Options.UseTextOptions = true;
            this.columnSendDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnSendDate.Caption = "寄件时间";
            this.columnSendDate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.columnSendDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.columnSendDate.FieldName = "SEND_DATE";
            this.columnSendDate.Name = "dbSEND_DATE";
            this.columnSendDate.ToolTip = "寄件时间";
            this.columnSendDate.Visible = true;
            this.columnSendDate.Width = 107;
            // 
            // columnRemark
            // 
            this.columnRemark.AppearanceCell.Options.UseTextOptions = true;
            this.columnRemark.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.columnRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnRemark.Caption = "寄件网点";
            this.columnRemark.FieldName = "SEND_SITE";
            this.columnRemark.Name = "dbSEND_SITE";
            this.columnRemark.ToolTip = "寄件网点";
            this.columnRemark.Visible = true;
            this.columnRemark.Width = 116;
            // 
            // bandReceiver
            // 
            this.bandReceiver.AppearanceHeader.Options.UseTextOptions = true;
            this.bandReceiver.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandReceiver.Caption = "寄件人信息";
            this.bandReceiver.Columns.Add(this.columnReceiverName);
            this.bandReceiver.Columns.Add(this.columnReceiverPhone);
            this.bandReceiver.Columns.Add(this.columnReceiverAddress);
            this.bandReceiver.Columns.Add(this.columnWeight);
            this.bandReceiver.Columns.Add(this.columnPieces);
            this.bandReceiver.Columns.Add(this.columnFreight);
            this.bandReceiver.MinWidth = 520;
            this.bandReceiver.Name = "gridBand2";
            this.bandReceiver.Width = 520;
            // 
            // columnReceiverName
            // 
            this.columnReceiverName.AppearanceCell.Options.UseTextOptions = true;
            this.columnReceiverName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnReceiverName.AppearanceHeader.Options.UseTextOptions = true;
            this.columnReceiverName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnReceiverName.Caption = "寄件人";
            this.columnReceiverName.FieldName = "SEND_MAN";
            this.columnReceiverName.Name = "dbSEND_MAN";
            this.columnReceiverName.ToolTip = "寄件人";
            this.columnReceiverName.Visible = true;
            this.columnReceiverName.Width = 55;
            // 
            // columnReceiverPhone
            // 
            this.columnReceiverPhone.AppearanceCell.Options.UseTextOptions = true;
            this.columnReceiverPhone.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnReceiverPhone.AppearanceHeader.Options.UseTextOptions = true;
            this.columnReceiverPhone.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnReceiverPhone.Caption = "寄件电话";
            this.columnReceiverPhone.FieldName = "SEND_PHONE";
            this.columnReceiverPhone.Name = "dbSEND_PHONE";
            this.columnReceiverPhone.ToolTip = "寄件电话";
            this.columnReceiverPhone.Visible = true;
            this.columnReceiverPhone.Width = 119;
            // 
            // columnReceiverAddress
            // 
            this.columnReceiverAddress.AppearanceCell.Options.UseTextOptions = true;
            this.columnReceiverAddress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnReceiverAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.columnReceiverAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnReceiverAddress.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnReceiverAddress.Caption = "省份";
            this.columnReceiverAddress.FieldName = "SEND_PROVINCE";
            this.columnReceiverAddress.Name = "dbSEND_PROVINCE";
            this.columnReceiverAddress.ToolTip = "寄件省份";
            this.columnReceiverAddress.Visible = true;
            this.columnReceiverAddress.Width = 54;
            // 
            // columnWeight
            // 
            this.columnWeight.AppearanceCell.Options.UseTextOptions = true;
            this.columnWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnWeight.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnWeight.AppearanceHeader.Options.UseTextOptions = true;
            this.columnWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnWeight.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnWeight.Caption = "城市";
            this.columnWeight.FieldName = "SEND_CITY";
            this.columnWeight.Name = "dbSEND_CITY";
            this.columnWeight.ToolTip = "寄件城市";
            this.columnWeight.Visible = true;
            this.columnWeight.Width = 54;
            // 
            // columnPieces
            // 
            this.columnPieces.AppearanceCell.Options.UseTextOptions = true;
            this.columnPieces.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnPieces.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnPieces.AppearanceHeader.Options.UseTextOptions = true;
            this.columnPieces.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnPieces.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnPieces.Caption = "区县";
            this.columnPieces.FieldName = "SEND_COUNTY";
            this.columnPieces.Name = "dbSEND_COUNTY";
            this.columnPieces.ToolTip = "寄件区县";
            this.columnPieces.Visible = true;
            this.columnPieces.Width = 54;
            // 
            // columnFreight
            // 
            this.columnFreight.Caption = "详细地址";
            this.columnFreight.FieldName = "LOAD_DEPARTURE";
            this.columnFreight.Name = "dbLOAD_DEPARTURE";
            this.columnFreight.ToolTip = "寄件详细地址";
            this.columnFreight.Visible = true;
            this.columnFreight.Width = 182;
            // 
            // bandService
            // 
            this.bandService.AppearanceHeader.Options.UseTextOptions = true;
            this.bandService.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandService.Caption = "收件人信息";
            this.bandService.Columns.Add(this.columnServiceType);
            this.bandService.Columns.Add(this.columnPayType);
            this.bandService.Columns.Add(this.columnSignStatus);
            this.bandService.Columns.Add(this.columnSignTime);
            this.bandService.Columns.Add(this.columnCreateTime);
            this.bandService.Columns.Add(this.columnOperator);
            this.bandService.MinWidth = 520;
            this.bandService.Name = "gridBand3";
            this.bandService.Width = 520;
            // 
            // columnServiceType
            // 
            this.columnServiceType.AppearanceCell.Options.UseTextOptions = true;
            this.columnServiceType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnServiceType.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnServiceType.AppearanceHeader.Options.UseTextOptions = true;
            this.columnServiceType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnServiceType.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnServiceType.Caption = "收件人";
            this.columnServiceType.FieldName = "RECEIVE_MAN";
            this.columnServiceType.Name = "dbRECEIVE_MAN";
            this.columnServiceType.ToolTip = "收件人";
            this.columnServiceType.Visible = true;
            this.columnServiceType.Width = 61;
            // 
            // columnPayType
            // 
            this.columnPayType.AppearanceCell.Options.UseTextOptions = true;
            this.columnPayType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnPayType.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnPayType.AppearanceHeader.Options.UseTextOptions = true;
            this.columnPayType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnPayType.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnPayType.Caption = "收件电话";
            this.columnPayType.FieldName = "RECEIVE_PHONE";
            this.columnPayType.Name = "dbRECEIVE_PHONE";
            this.columnPayType.ToolTip = "收件电话";
            this.columnPayType.Visible = true;
            this.columnPayType.Width = 116;
            // 
            // columnSignStatus
            // 
            this.columnSignStatus.AppearanceCell.Options.UseTextOptions = true;
            this.columnSignStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnSignStatus.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnSignStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.columnSignStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnSignStatus.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnSignStatus.Caption = "省份";
            this.columnSignStatus.FieldName = "RECEIVE_PROVINCE";
            this.columnSignStatus.Name = "dbRECEIVE_PROVINCE";
            this.columnSignStatus.ToolTip = "收件省份";
            this.columnSignStatus.Visible = true;
            this.columnSignStatus.Width = 61;
            // 
            // columnSignTime
            // 
            this.columnSignTime.AppearanceCell.Options.UseTextOptions = true;
            this.columnSignTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnSignTime.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnSignTime.AppearanceHeader.Options.UseTextOptions = true;
            this.columnSignTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnSignTime.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnSignTime.Caption = "城市";
            this.columnSignTime.FieldName = "RECEIVE_CITY";
            this.columnSignTime.Name = "dbRECEIVE_CITY";
            this.columnSignTime.ToolTip = "收件城市";
            this.columnSignTime.Visible = true;
            this.columnSignTime.Width = 61;
            // 
            // columnCreateTime
            // 
            this.columnCreateTime.AppearanceCell.Options.UseTextOptions = true;
            this.columnCreateTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCreateTime.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCreateTime.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCreateTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCreateTime.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCreateTime.Caption = "区县";
            this.columnCreateTime.FieldName = "RECEIVE_COUNTY";
            this.columnCreateTime.Name = "dbRECEIVE_COUNTY";
            this.columnCreateTime.ToolTip = "收件区县";
            this.columnCreateTime.Visible = true;
            this.columnCreateTime.Width = 73;
            // 
            // columnOperator
            // 
            this.columnOperator.Caption = "详细地址";
            this.columnOperator.FieldName = "LOAD_DESTINATION";
            this.columnOperator.Name = "dbLOAD_DESTINATION";
            this.columnOperator.ToolTip = "收件详细地址";
            this.columnOperator.Visible = true;
            this.columnOperator.Width = 148;
            // 
            // bandCustoms
            // 
            this.bandCustoms.AppearanceHeader.Options.UseTextOptions = true;
            this.bandCustoms.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandCustoms.Caption = "其他";
            this.bandCustoms.Columns.Add(this.columnCustomsNo);
            this.bandCustoms.Columns.Add(this.columnInnerNum);
            this.bandCustoms.Columns.Add(this.columnFeeWeight);
            this.bandCustoms.Columns.Add(this.columnDutyAmount);
            this.bandCustoms.Columns.Add(this.columnGoodsName);
            this.bandCustoms.Columns.Add(this.columnGoodsQty);
            this.bandCustoms.Columns.Add(this.columnGoodsUnit);
            this.bandCustoms.Columns.Add(this.columnGoodsWeight);
            this.bandCustoms.Columns.Add(this.columnGoodsValue);
            this.bandCustoms.Columns.Add(this.columnGoodsOrigin);
            this.bandCustoms.MinWidth = 650;
            this.bandCustoms.Name = "gridBand4";
            this.bandCustoms.Width = 800;
            // 
            // columnCustomsNo
            // 
            this.columnCustomsNo.AppearanceCell.Options.UseTextOptions = true;
            this.columnCustomsNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCustomsNo.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCustomsNo.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCustomsNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCustomsNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCustomsNo.Caption = "物品类型";
            this.columnCustomsNo.FieldName = "GOODS_NAME";
            this.columnCustomsNo.Name = "dbGOODS_NAME";
            this.columnCustomsNo.ToolTip = "物品类型";
            this.columnCustomsNo.Visible = true;
            this.columnCustomsNo.Width = 66;
            // 
            // columnInnerNum
            // 
            this.columnInnerNum.AppearanceCell.Options.UseTextOptions = true;
            this.columnInnerNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnInnerNum.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnInnerNum.AppearanceHeader.Options.UseTextOptions = true;
            this.columnInnerNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnInnerNum.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnInnerNum.Caption = "件数";
            this.columnInnerNum.FieldName = "INER_NUM";
            this.columnInnerNum.Name = "dbINER_NUM";
            this.columnInnerNum.Visible = true;
            // 
            // columnFeeWeight
            // 
            this.columnFeeWeight.AppearanceCell.Options.UseTextOptions = true;
            this.columnFeeWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnFeeWeight.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnFeeWeight.AppearanceHeader.Options.UseTextOptions = true;
            this.columnFeeWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnFeeWeight.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnFeeWeight.Caption = "重量";
            this.columnFeeWeight.FieldName = "FEE_WEIGHT";
            this.columnFeeWeight.Name = "dbFEE_WEIGHT";
            this.columnFeeWeight.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.columnFeeWeight.ToolTip = "重量";
            this.columnFeeWeight.Visible = true;
            this.columnFeeWeight.Width = 69;
            // 
            // columnDutyAmount
            // 
            this.columnDutyAmount.AppearanceCell.Options.UseTextOptions = true;
            this.columnDutyAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnDutyAmount.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnDutyAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.columnDutyAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnDutyAmount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnDutyAmount.Caption = "保价金额";
            this.columnDutyAmount.FieldName = "STORE_PRICE";
            this.columnDutyAmount.Name = "dbSTORE_PRICE";
            this.columnDutyAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.columnDutyAmount.Visible = true;
            // 
            // columnGoodsName
            // 
            this.columnGoodsName.AppearanceCell.Options.UseTextOptions = true;
            this.columnGoodsName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsName.AppearanceHeader.Options.UseTextOptions = true;
            this.columnGoodsName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsName.Caption = "运费";
            this.columnGoodsName.FieldName = "TRAN_FEE";
            this.columnGoodsName.Name = "dbTRAN_FEE";
            this.columnGoodsName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.columnGoodsName.ToolTip = "运费";
            this.columnGoodsName.Visible = true;
            // 
            // columnGoodsQty
            // 
            this.columnGoodsQty.AppearanceCell.Options.UseTextOptions = true;
            this.columnGoodsQty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsQty.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsQty.AppearanceHeader.Options.UseTextOptions = true;
            this.columnGoodsQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsQty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsQty.Caption = "到付款";
            this.columnGoodsQty.FieldName = "TOPAYMENT";
            this.columnGoodsQty.Name = "dbTOPAYMENT";
            this.columnGoodsQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.columnGoodsQty.ToolTip = "到付款";
            this.columnGoodsQty.Visible = true;
            this.columnGoodsQty.Width = 83;
            // 
            // columnGoodsUnit
            // 
            this.columnGoodsUnit.AppearanceCell.Options.UseTextOptions = true;
            this.columnGoodsUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsUnit.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.columnGoodsUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsUnit.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsUnit.Caption = "代收货款";
            this.columnGoodsUnit.FieldName = "GOODS_PAYMENT";
            this.columnGoodsUnit.Name = "dbGOODS_PAYMENT";
            this.columnGoodsUnit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.columnGoodsUnit.ToolTip = "代收货款";
            this.columnGoodsUnit.Visible = true;
            this.columnGoodsUnit.Width = 91;
            // 
            // columnGoodsWeight
            // 
            this.columnGoodsWeight.AppearanceCell.Options.UseTextOptions = true;
            this.columnGoodsWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsWeight.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsWeight.AppearanceHeader.Options.UseTextOptions = true;
            this.columnGoodsWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsWeight.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsWeight.Caption = "回单编号";
            this.columnGoodsWeight.FieldName = "RETURN_BILL_CODE";
            this.columnGoodsWeight.Name = "dbRETURN_BILL_CODE";
            this.columnGoodsWeight.ToolTip = "回单编号";
            this.columnGoodsWeight.Visible = true;
            this.columnGoodsWeight.Width = 97;
            // 
            // columnGoodsValue
            // 
            this.columnGoodsValue.AppearanceCell.Options.UseTextOptions = true;
            this.columnGoodsValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsValue.AppearanceHeader.Options.UseTextOptions = true;
            this.columnGoodsValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsValue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsValue.Caption = "揽件人";
            this.columnGoodsValue.FieldName = "TAKE_MAN";
            this.columnGoodsValue.Name = "dbTAKE_MAN";
            this.columnGoodsValue.ToolTip = "揽件人";
            this.columnGoodsValue.Visible = true;
            this.columnGoodsValue.Width = 76;
            // 
            // columnGoodsOrigin
            // 
            this.columnGoodsOrigin.AppearanceHeader.Options.UseTextOptions = true;
            this.columnGoodsOrigin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnGoodsOrigin.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnGoodsOrigin.Caption = "备注";
            this.columnGoodsOrigin.FieldName = "REMARK";
            this.columnGoodsOrigin.Name = "dbRemark";
            this.columnGoodsOrigin.ToolTip = "备注";
            this.columnGoodsOrigin.Visible = true;
            this.columnGoodsOrigin.Width = 93;
            // 
            // bandGoods
            // 
            this.bandGoods.AppearanceHeader.Options.UseTextOptions = true;
            this.bandGoods.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandGoods.Caption = "短信通知寄件人";
            this.bandGoods.Columns.Add(this.columnHsCode);
            this.bandGoods.MinWidth = 100;
            this.bandGoods.Name = "gridBand5";
            this.bandGoods.Width = 100;
            // 
            // columnHsCode
            // 
            this.columnHsCode.AppearanceCell.Options.UseTextOptions = true;
            this.columnHsCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnHsCode.AppearanceHeader.Options.UseTextOptions = true;
            this.columnHsCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnHsCode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnHsCode.Caption = "签收";
            this.columnHsCode.ColumnEdit = this.repositoryCheckEdit;
            this.columnHsCode.FieldName = "SEND_SIGN_TYPE";
            this.columnHsCode.Name = "dbSEND_SIGN_TYPE";
            this.columnHsCode.OptionsColumn.FixedWidth = true;
            this.columnHsCode.ToolTip = "签收发寄件人";
            this.columnHsCode.Visible = true;
            this.columnHsCode.Width = 50;
            // 
            // bandExtra
            // 
            this.bandExtra.AppearanceHeader.Options.UseTextOptions = true;
            this.bandExtra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandExtra.Caption = "短信通知收件人";
            this.bandExtra.Columns.Add(this.columnExtra1);
            this.bandExtra.Columns.Add(this.columnExtra2);
            this.bandExtra.MinWidth = 200;
            this.bandExtra.Name = "gridBand6";
            this.bandExtra.Width = 200;
            // 
            // columnExtra1
            // 
            this.columnExtra1.AppearanceCell.Options.UseTextOptions = true;
            this.columnExtra1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnExtra1.AppearanceHeader.Options.UseTextOptions = true;
            this.columnExtra1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnExtra1.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnExtra1.Caption = "揽件";
            this.columnExtra1.ColumnEdit = this.repositoryCheckEdit;
            this.columnExtra1.FieldName = "DISP_RECEIVE_TYPE";
            this.columnExtra1.Name = "dbDISP_RECEIVE_TYPE";
            this.columnExtra1.OptionsColumn.FixedWidth = true;
            this.columnExtra1.ToolTip = "揽件发收件人";
            this.columnExtra1.Visible = true;
            this.columnExtra1.Width = 48;
            // 
            // columnExtra2
            // 
            this.columnExtra2.AppearanceCell.Options.UseTextOptions = true;
            this.columnExtra2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnExtra2.AppearanceHeader.Options.UseTextOptions = true;
            this.columnExtra2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnExtra2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnExtra2.Caption = "派件";
            this.columnExtra2.ColumnEdit = this.repositoryCheckEdit;
            this.columnExtra2.FieldName = "DISP_DISPA_TYPE";
            this.columnExtra2.Name = "dbDISP_DISPA_TYPE";
            this.columnExtra2.OptionsColumn.FixedWidth = true;
            this.columnExtra2.ToolTip = "派件发收件人";
            this.columnExtra2.Visible = true;
            this.columnExtra2.Width = 50;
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemQuery, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemExport, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemPrint, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.itemClose, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Tools";
            // 
            // itemQuery
            // 
            this.itemQuery.Caption = "发送";
            this.itemQuery.Glyph = GetEmailGoIcon();
            this.itemQuery.Id = 0;
            this.itemQuery.Name = "btnSend";
            // 
            // itemExport
            // 
            this.itemExport.Caption = "联系负责人QQ";
            this.itemExport.Glyph = GetQqIcon();
            this.itemExport.Id = 1;
            this.itemExport.Name = "btnQQ";
            // 
            // itemPrint
            // 
            this.itemPrint.Caption = "加入运单群";
            this.itemPrint.Glyph = GetGroupIcon();
            this.itemPrint.Id = 4;
            this.itemPrint.Name = "btnJoinQQGroup";
            // 
            // itemClose
            // 
            this.itemClose.Caption = "截图";
            this.itemClose.Glyph = GetSnapScreenIcon();
            this.itemClose.Id = 5;
            this.itemClose.Name = "btnSnapScreen";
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
            this.itemQuery,
            this.itemExport,
            this.itemPrint,
            this.itemClose});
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
