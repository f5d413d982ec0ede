using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.CommonModule.UserControl;

namespace DRARELOR.KDGJPrint
{
    partial class FrmLocalPrintData
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barTools;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barAdd;
        private DevExpress.XtraBars.BarButtonItem barAddLocal;
        private DevExpress.XtraBars.BarButtonItem barEdit;
        private DevExpress.XtraBars.BarButtonItem barDelete;
        private DevExpress.XtraBars.BarButtonItem barRefresh;
        private DevExpress.XtraBars.BarButtonItem barPrintAll;
        private DevExpress.XtraBars.BarButtonItem barBigPen;
        private DevExpress.XtraBars.BarButtonItem barPrintBranchCode;
        private DevExpress.XtraBars.BarSubItem barImport;
        private DevExpress.XtraBars.BarButtonItem barExc;
        private DevExpress.XtraBars.BarButtonItem barImportBill;
        private DevExpress.XtraBars.BarButtonItem barImportRetail;
        private DevExpress.XtraBars.BarButtonItem barDownEx;
        private DevExpress.XtraBars.BarSubItem barExport;
        private DevExpress.XtraBars.BarButtonItem barExportCurrentQuery;
        private DevExpress.XtraBars.BarButtonItem barExcelModuleExport;
        private DevExpress.XtraBars.BarButtonItem barDeleted;
        private PanelControl panelQuery;
        private LabelControl lblShop;
        private ComboBoxEdit cmbShop;
        private LabelControl lblOrderNo;
        private MemoEdit txtOrderNo;
        private LabelControl lblCreateOn;
        private DateEdit dateStart;
        private LabelControl lblTo;
        private DateEdit dateEnd;
        private LabelControl lblReceiver;
        private TextEdit txtReceiverName;
        private LabelControl lblReceiverMobile;
        private TextEdit txtReceiverPhone;
        private SimpleButton btnQuery;
        private SimpleButton btnReset;
        private SimpleButton btnReturnBottom;
        private DevExpress.XtraGrid.GridControl gridControlBills;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBills;
        private System.Windows.Forms.ContextMenuStrip gridMenu;
        private System.Windows.Forms.ToolStripMenuItem SelectAllItem;
        private System.Windows.Forms.ToolStripMenuItem UncheckAllItem;
        private System.Windows.Forms.ToolStripMenuItem FocusedCellItem;
        private PanelControl panelPage;
        private PageCtrl pageCtrl;
        private System.Windows.Forms.ProgressBar progressBarPrint;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;

        /// <summary>
        /// 本地打印数据：店铺与查询条件、工具栏、表格、分页和上传进度
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barTools = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barAddLocal = new DevExpress.XtraBars.BarButtonItem();
            this.barEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintAll = new DevExpress.XtraBars.BarButtonItem();
            this.barBigPen = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintBranchCode = new DevExpress.XtraBars.BarButtonItem();
            this.barImport = new DevExpress.XtraBars.BarSubItem();
            this.barExc = new DevExpress.XtraBars.BarButtonItem();
            this.barImportBill = new DevExpress.XtraBars.BarButtonItem();
            this.barImportRetail = new DevExpress.XtraBars.BarButtonItem();
            this.barDownEx = new DevExpress.XtraBars.BarButtonItem();
            this.barExport = new DevExpress.XtraBars.BarSubItem();
            this.barExportCurrentQuery = new DevExpress.XtraBars.BarButtonItem();
            this.barExcelModuleExport = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleted = new DevExpress.XtraBars.BarButtonItem();
            this.panelQuery = new PanelControl();
            this.lblShop = new LabelControl();
            this.cmbShop = new ComboBoxEdit();
            this.lblOrderNo = new LabelControl();
            this.txtOrderNo = new MemoEdit();
            this.lblCreateOn = new LabelControl();
            this.dateStart = new DateEdit();
            this.lblTo = new LabelControl();
            this.dateEnd = new DateEdit();
            this.lblReceiver = new LabelControl();
            this.txtReceiverName = new TextEdit();
            this.lblReceiverMobile = new LabelControl();
            this.txtReceiverPhone = new TextEdit();
            this.btnQuery = new SimpleButton();
            this.btnReset = new SimpleButton();
            this.btnReturnBottom = new SimpleButton();
            this.gridControlBills = new DevExpress.XtraGrid.GridControl();
            this.gridViewBills = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SelectAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UncheckAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FocusedCellItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelPage = new PanelControl();
            this.pageCtrl = new PageCtrl();
            this.progressBarPrint = new System.Windows.Forms.ProgressBar();
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            this.SuspendLayout();
            // 
            // barManager, barTools
            // 
            this.barManager.Bars.Add(this.barTools);
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barAdd, this.barAddLocal, this.barEdit, this.barDelete, this.barRefresh, this.barPrintAll, this.barBigPen,
            this.barPrintBranchCode, this.barImport, this.barExc, this.barImportBill, this.barImportRetail, this.barDownEx,
            this.barExport, this.barExportCurrentQuery, this.barExcelModuleExport, this.barDeleted});
            this.barTools.BarName = "Tools";
            this.barTools.Text = "Tools";
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.ItemLinks.Add(this.barAdd);
            this.barTools.ItemLinks.Add(this.barAddLocal);
            this.barTools.ItemLinks.Add(this.barEdit);
            this.barTools.ItemLinks.Add(this.barDelete);
            this.barTools.ItemLinks.Add(this.barRefresh);
            this.barTools.ItemLinks.Add(this.barPrintAll);
            this.barTools.ItemLinks.Add(this.barBigPen);
            this.barTools.ItemLinks.Add(this.barPrintBranchCode);
            this.barTools.ItemLinks.Add(this.barImport);
            this.barTools.ItemLinks.Add(this.barExport);
            this.barTools.ItemLinks.Add(this.barDeleted);
            this.barAdd.Caption = "新增";
            this.barAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BN_ADD_ItemClick);
            this.barAddLocal.Caption = "新增本地订单";
            this.barAddLocal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddLocalData_ItemClick);
            this.barEdit.Caption = "编辑";
            this.barEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BN_EDIT_ItemClick);
            this.barDelete.Caption = "删除";
            this.barDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelete_ItemClick);
            this.barRefresh.Caption = "刷新";
            this.barRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BN_REFRESH_ItemClick);
            this.barPrintAll.Caption = "上传打印";
            this.barPrintAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPrintAll_Click);
            this.barBigPen.Caption = "获取大头笔";
            this.barBigPen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BillData_ItemClick);
            this.barPrintBranchCode.Caption = "网点编码";
            this.barPrintBranchCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintBranchCode_ItemClick);
            this.barImport.Caption = "导入";
            this.barImport.AddItems(new DevExpress.XtraBars.BarItem[] { this.barExc, this.barImportBill, this.barImportRetail, this.barDownEx });
            this.barExc.Caption = "导入本地Excel";
            this.barExc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExc_ItemClick);
            this.barImportBill.Caption = "导入订单";
            this.barImportBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportBill);
            this.barImportRetail.Caption = "导入零售订单";
            this.barImportRetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportRetailExcel);
            this.barDownEx.Caption = "下载模板";
            this.barDownEx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDownEx_ItemClick);
            this.barExport.Caption = "导出";
            this.barExport.AddItems(new DevExpress.XtraBars.BarItem[] { this.barExportCurrentQuery, this.barExcelModuleExport });
            this.barExportCurrentQuery.Caption = "导出当前查询";
            this.barExportCurrentQuery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExportCurrentQuery_ItemClick);
            this.barExcelModuleExport.Caption = "按模板导出";
            this.barExcelModuleExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExcelModuleExport_ItemClick);
            this.barDeleted.Caption = "清空";
            this.barDeleted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnDeleted_ItemClick);
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.lblShop);
            this.panelQuery.Controls.Add(this.cmbShop);
            this.panelQuery.Controls.Add(this.lblOrderNo);
            this.panelQuery.Controls.Add(this.txtOrderNo);
            this.panelQuery.Controls.Add(this.lblCreateOn);
            this.panelQuery.Controls.Add(this.dateStart);
            this.panelQuery.Controls.Add(this.lblTo);
            this.panelQuery.Controls.Add(this.dateEnd);
            this.panelQuery.Controls.Add(this.lblReceiver);
            this.panelQuery.Controls.Add(this.txtReceiverName);
            this.panelQuery.Controls.Add(this.lblReceiverMobile);
            this.panelQuery.Controls.Add(this.txtReceiverPhone);
            this.panelQuery.Controls.Add(this.btnQuery);
            this.panelQuery.Controls.Add(this.btnReset);
            this.panelQuery.Controls.Add(this.btnReturnBottom);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuery.Size = new System.Drawing.Size(1000, 76);
            this.lblShop.Location = new System.Drawing.Point(8, 10);
            this.lblShop.Text = "店铺";
            this.cmbShop.Location = new System.Drawing.Point(44, 6);
            this.cmbShop.Size = new System.Drawing.Size(140, 20);
            this.lblOrderNo.Location = new System.Drawing.Point(8, 44);
            this.lblOrderNo.Text = "订单号";
            this.txtOrderNo.Location = new System.Drawing.Point(56, 32);
            this.txtOrderNo.Size = new System.Drawing.Size(128, 40);
            this.lblCreateOn.Location = new System.Drawing.Point(196, 10);
            this.lblCreateOn.Text = "创建时间";
            this.dateStart.Location = new System.Drawing.Point(256, 6);
            this.dateStart.Size = new System.Drawing.Size(110, 20);
            this.lblTo.Location = new System.Drawing.Point(372, 10);
            this.lblTo.Text = "至";
            this.dateEnd.Location = new System.Drawing.Point(392, 6);
            this.dateEnd.Size = new System.Drawing.Size(110, 20);
            this.lblReceiver.Location = new System.Drawing.Point(196, 44);
            this.lblReceiver.Text = "收件人";
            this.txtReceiverName.Location = new System.Drawing.Point(256, 40);
            this.txtReceiverName.Size = new System.Drawing.Size(110, 20);
            this.lblReceiverMobile.Location = new System.Drawing.Point(372, 44);
            this.lblReceiverMobile.Text = "收件电话";
            this.txtReceiverPhone.Location = new System.Drawing.Point(432, 40);
            this.txtReceiverPhone.Size = new System.Drawing.Size(110, 20);
            this.btnQuery.Location = new System.Drawing.Point(560, 4);
            this.btnQuery.Size = new System.Drawing.Size(60, 24);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.SetSqlWhere);
            this.btnReset.Location = new System.Drawing.Point(626, 4);
            this.btnReset.Size = new System.Drawing.Size(60, 24);
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.btnReturnBottom.Location = new System.Drawing.Point(692, 4);
            this.btnReturnBottom.Size = new System.Drawing.Size(70, 24);
            this.btnReturnBottom.Text = "返回底部";
            this.btnReturnBottom.Visible = false;
            // 
            // gridControlBills, gridViewBills
            // 
            this.gridControlBills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBills.MainView = this.gridViewBills;
            this.gridControlBills.ContextMenuStrip = this.gridMenu;
            this.gridControlBills.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewBills });
            this.gridViewBills.GridControl = this.gridControlBills;
            // 勾选随选中：gridViewBill_MouseDown 先切换原焦点行，gridView_SelectionChanged 再只勾选中单元格所在的行；表格本身不编辑
            this.gridViewBills.OptionsBehavior.Editable = false;
            this.gridViewBills.OptionsSelection.MultiSelect = true;
            this.gridViewBills.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewBills.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
            this.gridViewBills.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridViewBills.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
            this.gridViewBills.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gridViewBills.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            this.gridViewBills.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewBill_MouseDown);
            this.gridViewBills.DoubleClick += new System.EventHandler(this.btnEdit_Click);
            // 
            // gridMenu
            // 
            this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.SelectAllItem, this.UncheckAllItem, this.FocusedCellItem });
            this.SelectAllItem.Text = "全选";
            this.SelectAllItem.Click += new System.EventHandler(this.SelectAllItem_Click);
            this.UncheckAllItem.Text = "取消全选";
            this.UncheckAllItem.Click += new System.EventHandler(this.UncheckAllItem_Click);
            this.FocusedCellItem.Text = "复制";
            this.FocusedCellItem.Click += new System.EventHandler(this.FocusedCellItem_Click);
            // 
            // panelPage
            // 
            this.panelPage.Controls.Add(this.pageCtrl);
            this.panelPage.Controls.Add(this.progressBarPrint);
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPage.Size = new System.Drawing.Size(1000, 30);
            this.pageCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageCtrl.CurrentPageChange += new System.EventHandler(this.BN_REFRESH_ItemClick);
            this.progressBarPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.progressBarPrint.Size = new System.Drawing.Size(200, 30);
            // 
            // FrmLocalPrintData
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.gridControlBills);
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.panelQuery);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmLocalPrintData";
            this.Text = "本地打印数据";
            this.Load += new System.EventHandler(this.FrmLocalPrintData_Load);
            this.ResumeLayout(false);
        }
    }
}
