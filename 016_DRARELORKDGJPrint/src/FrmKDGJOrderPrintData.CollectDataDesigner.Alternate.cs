namespace DRARELOR.KDGJPrint
{
    partial class FrmKDGJOrderPrintData
    {
    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKDGJOrderPrintData));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barLeft = new DevExpress.XtraBars.BarDockControl();
            this.barRight = new DevExpress.XtraBars.BarDockControl();
            this.barBottom = new DevExpress.XtraBars.BarDockControl();
            this.barTop = new DevExpress.XtraBars.BarDockControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barLabel_Stores = new DevExpress.XtraBars.BarStaticItem();
            this.barBtn_WaybillNO = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_Query = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_PrintHandWaybill = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barBtn_OrgDetailPrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtn_Batch_Editing = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_HandWorkButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtn_AutoScan = new DevExpress.XtraBars.BarButtonItem();
            this.barItemLabelJxFlag = new DevExpress.XtraBars.BarStaticItem();
            this.barBtn_AutoOpenPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_HandPrinter = new DevExpress.XtraBars.BarButtonItem();
            this.barBtn_YdTypes = new DevExpress.XtraBars.BarStaticItem();
            this.barItemLabelPrintFlag = new DevExpress.XtraBars.BarStaticItem();
            this.barItemLabelPrintShopCode = new DevExpress.XtraBars.BarStaticItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.ResponseResult = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControl_Central = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemButtonEdit_DProductType = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DWeight = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DDiscount = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DDeclareAveragePrice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DDeclareCount = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DDeclarePrice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DAgainWeight = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DAddService = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemSpinEdit_DPrePaidFreight = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView_OrderDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemMemoEdit_Content = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemDateEdit_AppointmentTime = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemLookUpEdit_ExpressType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit_ProductType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemButtonEdit_Weight = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_Discount = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DeclareAveragePrice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DeclareCount = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_DeclarePrice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemSpinEdit_ReceiveOverFee = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemButtonEdit_AgainWeight = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_AddService = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemMemoEdit_Remark = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.barBtn_Filter_Into = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DProductType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DDeclareAveragePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DDeclareCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DDeclarePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DAgainWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DAddService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_DPrePaidFreight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_OrderDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Content)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_AppointmentTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ExpressType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ProductType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Weight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Discount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DeclareAveragePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DeclareCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DeclarePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_ReceiveOverFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_AgainWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_AddService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Remark)).BeginInit();
            this.SuspendLayout();
            // 
            // barLeft
            // 
            this.barLeft.AllowDrop = true;
            this.barLeft.CausesValidation = false;
            this.barLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeft.Location = new System.Drawing.Point(0, 49);
            this.barLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barLeft.Size = new System.Drawing.Size(0, 431);
            // 
            // barRight
            // 
            this.barRight.AllowDrop = true;
            this.barRight.CausesValidation = false;
            this.barRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRight.Location = new System.Drawing.Point(0, 49);
            this.barRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barRight.Size = new System.Drawing.Size(0, 431);
            // 
            // barBottom
            // 
            this.barBottom.AllowDrop = true;
            this.barBottom.CausesValidation = false;
            this.barBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottom.Location = new System.Drawing.Point(0, 480);
            this.barBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barBottom.Size = new System.Drawing.Size(700, 0);
            // 
            // barTop
            // 
            this.barTop.AllowDrop = true;
            this.barTop.CausesValidation = false;
            this.barTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTop.Location = new System.Drawing.Point(0, 0);
            this.barTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barTop.Size = new System.Drawing.Size(700, 49);
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.barManager.DockControls.Add(this.barTop);
            this.barManager.DockControls.Add(this.barBottom);
            this.barManager.DockControls.Add(this.barLeft);
            this.barManager.DockControls.Add(this.barRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtn_Query,
            this.barBtn_WaybillNO,
            this.barLabel_Stores,
            this.barBtn_OrgDetailPrint,
            this.barBtn_Batch_Editing,
            this.barBtn_HandWorkButton,
            this.barBtn_AutoScan,
            this.barItemLabelJxFlag,
            this.barBtn_AutoOpenPrint,
            this.barBtn_HandPrinter,
            this.barBtn_YdTypes,
            this.barItemLabelPrintFlag,
            this.barItemLabelPrintShopCode,
            this.barLargeButtonItem1,
            this.barButtonItem2,
            this.ResponseResult,
            this.barBtn_PrintHandWaybill,
            this.barBtn_Filter_Into});
            this.barManager.MaxItemId = 36;
            // 
            // bar1
            // 
            this.bar1.BarName = "功能栏";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLabel_Stores),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_WaybillNO),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_Query, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_PrintHandWaybill, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_Filter_Into)});
            this.bar1.Text = "Tools";
            // 
            // barLabel_Stores
            // 
            this.barLabel_Stores.Appearance.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.barLabel_Stores.Appearance.Options.UseFont = true;
            this.barLabel_Stores.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barLabel_Stores.Id = 14;
            this.barLabel_Stores.Name = "barLabel_Stores";
            this.barLabel_Stores.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barLabel_Stores.VertAlignment = DevExpress.XtraEditors.VertAlignment.Center;
            this.barLabel_Stores.Width = 200;
            // 
            // barBtn_WaybillNO
            // 
            this.barBtn_WaybillNO.Caption = "打印模板:";
            this.barBtn_WaybillNO.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtn_WaybillNO.Glyph")));
            this.barBtn_WaybillNO.Id = 11;
            this.barBtn_WaybillNO.Name = "barBtn_WaybillNO";
            this.barBtn_WaybillNO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_WaybillNO_ItemClick_1);
            // 
            // barBtn_Query
            // 
            this.barBtn_Query.Caption = "查   询(F2)";
            this.barBtn_Query.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtn_Query.Glyph")));
            this.barBtn_Query.Id = 2;
            this.barBtn_Query.Name = "barBtn_Query";
            this.barBtn_Query.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_Query_ItemClick);
            // 
            // barBtn_PrintHandWaybill
            // 
            this.barBtn_PrintHandWaybill.Caption = "打印手写面单 F4";
            this.barBtn_PrintHandWaybill.Id = 30;
            this.barBtn_PrintHandWaybill.Name = "barBtn_PrintHandWaybill";
            this.barBtn_PrintHandWaybill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_PrintHandWaybill_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 4";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_OrgDetailPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_Batch_Editing, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_HandWorkButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_AutoScan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemLabelJxFlag),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_AutoOpenPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_HandPrinter, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtn_YdTypes),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemLabelPrintFlag),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemLabelPrintShopCode)});
            this.bar2.Text = "Custom 4";
            // 
            // barBtn_OrgDetailPrint
            // 
            this.barBtn_OrgDetailPrint.Appearance.Options.UseFont = true;
            this.barBtn_OrgDetailPrint.Caption = "打印 ";
            this.barBtn_OrgDetailPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtn_OrgDetailPrint.Glyph")));
            this.barBtn_OrgDetailPrint.Id = 5;
            this.barBtn_OrgDetailPrint.Name = "barBtn_OrgDetailPrint";
            this.barBtn_OrgDetailPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_OrgDetailPrint_ItemClick);
            // 
            // barBtn_Batch_Editing
            // 
            this.barBtn_Batch_Editing.Caption = "批量修改";
            this.barBtn_Batch_Editing.Id = 6;
            this.barBtn_Batch_Editing.Name = "barBtn_Batch_Editing";
            this.barBtn_Batch_Editing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_Batch_Editing_ItemClick);
            // 
            // barBtn_HandWorkButton
            // 
            this.barBtn_HandWorkButton.Caption = "打印100面单 Ctrl+F4";
            this.barBtn_HandWorkButton.Id = 8;
            this.barBtn_HandWorkButton.Name = "barBtn_HandWorkButton";
            this.barBtn_HandWorkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_HandWorkButton_ItemClick);
            // 
            // barBtn_AutoScan
            // 
            this.barBtn_AutoScan.BindableChecked = true;
            this.barBtn_AutoScan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtn_AutoScan.Caption = "自动打印(拍照时)";
            this.barBtn_AutoScan.Checked = true;
            this.barBtn_AutoScan.Id = 21;
            this.barBtn_AutoScan.Name = "barBtn_AutoScan";
            this.barBtn_AutoScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_AutoScan_ItemClick);
            // 
            // barItemLabelJxFlag
            // 
            this.barItemLabelJxFlag.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.barItemLabelJxFlag.Appearance.Options.UseForeColor = true;
            this.barItemLabelJxFlag.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barItemLabelJxFlag.Caption = "(多网点)";
            this.barItemLabelJxFlag.Id = 22;
            this.barItemLabelJxFlag.Name = "barItemLabelJxFlag";
            this.barItemLabelJxFlag.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barItemLabelJxFlag.VertAlignment = DevExpress.XtraEditors.VertAlignment.Center;
            // 
            // barBtn_AutoOpenPrint
            // 
            this.barBtn_AutoOpenPrint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtn_AutoOpenPrint.Caption = "自动打印(新单)";
            this.barBtn_AutoOpenPrint.Id = 23;
            this.barBtn_AutoOpenPrint.Name = "barBtn_AutoOpenPrint";
            this.barBtn_AutoOpenPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_AutoOpenPrint_ItemClick);
            // 
            // barBtn_HandPrinter
            // 
            this.barBtn_HandPrinter.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtn_HandPrinter.Caption = "当前打印机：";
            this.barBtn_HandPrinter.Id = 29;
            this.barBtn_HandPrinter.Name = "barBtn_HandPrinter";
            // 
            // barBtn_YdTypes
            // 
            this.barBtn_YdTypes.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barBtn_YdTypes.Caption = "footerbutton";
            this.barBtn_YdTypes.Id = 30;
            this.barBtn_YdTypes.Name = "barBtn_YdTypes";
            // 
            // barItemLabelPrintFlag
            // 
            this.barItemLabelPrintFlag.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.barItemLabelPrintFlag.Appearance.Options.UseForeColor = true;
            this.barItemLabelPrintFlag.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barItemLabelPrintFlag.Id = 31;
            this.barItemLabelPrintFlag.Name = "barItemLabelPrintFlag";
            this.barItemLabelPrintFlag.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barItemLabelPrintFlag.VertAlignment = DevExpress.XtraEditors.VertAlignment.Center;
            // 
            // barItemLabelPrintShopCode
            // 
            this.barItemLabelPrintShopCode.Appearance.ForeColor = System.Drawing.Color.Red;
            this.barItemLabelPrintShopCode.Appearance.Options.UseForeColor = true;
            this.barItemLabelPrintShopCode.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barItemLabelPrintShopCode.Id = 32;
            this.barItemLabelPrintShopCode.Name = "barItemLabelPrintShopCode";
            this.barItemLabelPrintShopCode.TextAlignment = System.Drawing.StringAlignment.Center;
            this.barItemLabelPrintShopCode.VertAlignment = DevExpress.XtraEditors.VertAlignment.Center;
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "绑定站点";
            this.barLargeButtonItem1.Id = 33;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "帮助";
            this.barButtonItem2.Id = 34;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // ResponseResult
            // 
            this.ResponseResult.Id = 35;
            this.ResponseResult.Name = "ResponseResult";
            this.ResponseResult.TextAlignment = System.Drawing.StringAlignment.Near;
            this.ResponseResult.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ResponseResult.VisibleInCustomization = false;
            this.ResponseResult.Width = 300;
            // 
            // barDockControl_Central
            // 
            this.barDockControl_Central.AllowDrop = true;
            this.barDockControl_Central.CausesValidation = false;
            this.barDockControl_Central.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl_Central.Location = new System.Drawing.Point(0, 0);
            this.barDockControl_Central.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControl_Central.Size = new System.Drawing.Size(0, 0);
            // 
            // repositoryItemButtonEdit_DProductType
            // 
            this.repositoryItemButtonEdit_DProductType.AutoHeight = false;
            this.repositoryItemButtonEdit_DProductType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DProductType.Name = "repositoryItemButtonEdit_DProductType";
            // 
            // repositoryItemButtonEdit_DWeight
            // 
            this.repositoryItemButtonEdit_DWeight.AutoHeight = false;
            this.repositoryItemButtonEdit_DWeight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DWeight.Name = "repositoryItemButtonEdit_DWeight";
            // 
            // repositoryItemButtonEdit_DDiscount
            // 
            this.repositoryItemButtonEdit_DDiscount.AutoHeight = false;
            this.repositoryItemButtonEdit_DDiscount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DDiscount.Name = "repositoryItemButtonEdit_DDiscount";
            // 
            // repositoryItemButtonEdit_DDeclareAveragePrice
            // 
            this.repositoryItemButtonEdit_DDeclareAveragePrice.AutoHeight = false;
            this.repositoryItemButtonEdit_DDeclareAveragePrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DDeclareAveragePrice.Name = "repositoryItemButtonEdit_DDeclareAveragePrice";
            // 
            // repositoryItemButtonEdit_DDeclareCount
            // 
            this.repositoryItemButtonEdit_DDeclareCount.AutoHeight = false;
            this.repositoryItemButtonEdit_DDeclareCount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DDeclareCount.Name = "repositoryItemButtonEdit_DDeclareCount";
            // 
            // repositoryItemButtonEdit_DDeclarePrice
            // 
            this.repositoryItemButtonEdit_DDeclarePrice.AutoHeight = false;
            this.repositoryItemButtonEdit_DDeclarePrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DDeclarePrice.Name = "repositoryItemButtonEdit_DDeclarePrice";
            // 
            // repositoryItemButtonEdit_DAgainWeight
            // 
            this.repositoryItemButtonEdit_DAgainWeight.AutoHeight = false;
            this.repositoryItemButtonEdit_DAgainWeight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DAgainWeight.Name = "repositoryItemButtonEdit_DAgainWeight";
            // 
            // repositoryItemButtonEdit_DAddService
            // 
            this.repositoryItemButtonEdit_DAddService.AutoHeight = false;
            this.repositoryItemButtonEdit_DAddService.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DAddService.Name = "repositoryItemButtonEdit_DAddService";
            // 
            // repositoryItemSpinEdit_DPrePaidFreight
            // 
            this.repositoryItemSpinEdit_DPrePaidFreight.AutoHeight = false;
            this.repositoryItemSpinEdit_DPrePaidFreight.Name = "repositoryItemSpinEdit_DPrePaidFreight";
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            repositoryItemCheckEdit1.Appearance.Options.UseBackColor = true;
            repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            repositoryItemCheckEdit1.PictureChecked = global::DRARELOR.KDGJPrint.Properties.Resources.chk_checked;
            repositoryItemCheckEdit1.PictureGrayed = global::DRARELOR.KDGJPrint.Properties.Resources.un_checked;
            repositoryItemCheckEdit1.PictureUnchecked = global::DRARELOR.KDGJPrint.Properties.Resources.un_checked;
            // 
            // gridControl
            // 
            this.gridControl.CausesValidation = false;
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Hand;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.Location = new System.Drawing.Point(0, 49);
            this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.gridView_OrderDetail;
            this.gridControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit1,
            repositoryItemCheckEdit1,
            repositoryItemCheckEdit2,
            this.repositoryItemDateEdit_AppointmentTime,
            this.repositoryItemLookUpEdit_ExpressType,
            this.repositoryItemLookUpEdit_ProductType,
            this.repositoryItemButtonEdit_Weight,
            this.repositoryItemButtonEdit_Discount,
            this.repositoryItemButtonEdit_DeclareAveragePrice,
            this.repositoryItemButtonEdit_DeclareCount,
            this.repositoryItemButtonEdit_DeclarePrice,
            this.repositoryItemSpinEdit_ReceiveOverFee,
            this.repositoryItemButtonEdit_AgainWeight,
            this.repositoryItemButtonEdit_AddService,
            this.repositoryItemMemoEdit_Content,
            this.repositoryItemMemoEdit_Remark});
            this.gridControl.Size = new System.Drawing.Size(700, 430);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_OrderDetail});
            // 
            // gridView_OrderDetail
            // 
            this.gridView_OrderDetail.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11.25F);
            this.gridView_OrderDetail.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView_OrderDetail.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gridView_OrderDetail.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView_OrderDetail.GridControl = this.gridControl;
            this.gridView_OrderDetail.IndicatorWidth = 50;
            this.gridView_OrderDetail.Name = "gridView_OrderDetail";
            this.gridView_OrderDetail.OptionsBehavior.Editable = false;
            this.gridView_OrderDetail.OptionsPrint.AutoWidth = false;
            this.gridView_OrderDetail.OptionsSelection.MultiSelect = true;
            this.gridView_OrderDetail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView_OrderDetail.OptionsView.ShowFooter = true;
            this.gridView_OrderDetail.OptionsView.ShowGroupPanel = false;
            this.gridView_OrderDetail.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_OrderDetail_CustomDrawColumnHeader);
            this.gridView_OrderDetail.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_OrderDetail_CustomDrawRowIndicator);
            this.gridView_OrderDetail.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_OrderDetail_RowCellStyle);
            this.gridView_OrderDetail.TopRowChanged += new System.EventHandler(this.gridView_OrderDetail_TopRowChanged);
            this.gridView_OrderDetail.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_OrderDetail_SelectionChanged);
            this.gridView_OrderDetail.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_OrderDetail_CustomColumnDisplayText);
            this.gridView_OrderDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_OrderDetail_MouseUp);
            this.gridView_OrderDetail.DoubleClick += new System.EventHandler(this.gridView_OrderDetail_DoubleClick);
            // 
            // repositoryItemMemoEdit_Content
            // 
            this.repositoryItemMemoEdit_Content.Name = "repositoryItemMemoEdit_Content";
            // 
            // repositoryItemDateEdit_AppointmentTime
            // 
            this.repositoryItemDateEdit_AppointmentTime.AutoHeight = false;
            this.repositoryItemDateEdit_AppointmentTime.Name = "repositoryItemDateEdit_AppointmentTime";
            // 
            // repositoryItemLookUpEdit_ExpressType
            // 
            this.repositoryItemLookUpEdit_ExpressType.AutoHeight = false;
            this.repositoryItemLookUpEdit_ExpressType.Name = "repositoryItemLookUpEdit_ExpressType";
            // 
            // repositoryItemLookUpEdit_ProductType
            // 
            this.repositoryItemLookUpEdit_ProductType.AutoHeight = false;
            this.repositoryItemLookUpEdit_ProductType.Name = "repositoryItemLookUpEdit_ProductType";
            // 
            // repositoryItemButtonEdit_Weight
            // 
            this.repositoryItemButtonEdit_Weight.AutoHeight = false;
            this.repositoryItemButtonEdit_Weight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_Weight.Name = "repositoryItemButtonEdit_Weight";
            // 
            // repositoryItemButtonEdit_Discount
            // 
            this.repositoryItemButtonEdit_Discount.AutoHeight = false;
            this.repositoryItemButtonEdit_Discount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_Discount.Name = "repositoryItemButtonEdit_Discount";
            // 
            // repositoryItemButtonEdit_DeclareAveragePrice
            // 
            this.repositoryItemButtonEdit_DeclareAveragePrice.AutoHeight = false;
            this.repositoryItemButtonEdit_DeclareAveragePrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DeclareAveragePrice.Name = "repositoryItemButtonEdit_DeclareAveragePrice";
            // 
            // repositoryItemButtonEdit_DeclareCount
            // 
            this.repositoryItemButtonEdit_DeclareCount.AutoHeight = false;
            this.repositoryItemButtonEdit_DeclareCount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DeclareCount.Name = "repositoryItemButtonEdit_DeclareCount";
            // 
            // repositoryItemButtonEdit_DeclarePrice
            // 
            this.repositoryItemButtonEdit_DeclarePrice.AutoHeight = false;
            this.repositoryItemButtonEdit_DeclarePrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_DeclarePrice.Name = "repositoryItemButtonEdit_DeclarePrice";
            // 
            // repositoryItemSpinEdit_ReceiveOverFee
            // 
            this.repositoryItemSpinEdit_ReceiveOverFee.AutoHeight = false;
            this.repositoryItemSpinEdit_ReceiveOverFee.Name = "repositoryItemSpinEdit_ReceiveOverFee";
            // 
            // repositoryItemButtonEdit_AgainWeight
            // 
            this.repositoryItemButtonEdit_AgainWeight.AutoHeight = false;
            this.repositoryItemButtonEdit_AgainWeight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_AgainWeight.Name = "repositoryItemButtonEdit_AgainWeight";
            // 
            // repositoryItemButtonEdit_AddService
            // 
            this.repositoryItemButtonEdit_AddService.AutoHeight = false;
            this.repositoryItemButtonEdit_AddService.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit_AddService.Name = "repositoryItemButtonEdit_AddService";
            // 
            // repositoryItemMemoEdit_Remark
            // 
            this.repositoryItemMemoEdit_Remark.Name = "repositoryItemMemoEdit_Remark";
            // 
            // barBtn_Filter_Into
            // 
            this.barBtn_Filter_Into.Caption = "入库筛选";
            this.barBtn_Filter_Into.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtn_Filter_Into.Glyph")));
            this.barBtn_Filter_Into.Id = 35;
            this.barBtn_Filter_Into.Name = "barBtn_Filter_Into";
            this.barBtn_Filter_Into.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtn_Filter_Into_ItemClick);
            // 
            // FrmKDGJOrderPrintData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 480);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.barDockControl_Central);
            this.Controls.Add(this.barLeft);
            this.Controls.Add(this.barRight);
            this.Controls.Add(this.barBottom);
            this.Controls.Add(this.barTop);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmKDGJOrderPrintData";
            this.Text = "CollectDacolumnData";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DProductType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DDeclareAveragePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DDeclareCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DDeclarePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DAgainWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DAddService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_DPrePaidFreight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_OrderDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Content)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_AppointmentTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ExpressType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_ProductType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Weight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Discount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DeclareAveragePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DeclareCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_DeclarePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_ReceiveOverFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_AgainWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_AddService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Remark)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
    }
}
