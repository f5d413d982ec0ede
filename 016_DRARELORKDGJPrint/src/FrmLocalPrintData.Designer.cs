using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.CommonModule.UserControl;

namespace DRARELOR.KDGJPrint
{
    partial class FrmLocalPrintData
    {
        private System.ComponentModel.IContainer oe6CWofDb;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barTools;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem qe;
        private DevExpress.XtraBars.BarButtonItem CnabHdCpw;
        private DevExpress.XtraBars.BarButtonItem barEdit;
        private DevExpress.XtraBars.BarButtonItem kD9zut1qH;
        private DevExpress.XtraBars.BarButtonItem barRefresh;
        private DevExpress.XtraBars.BarButtonItem Oqu6ROtUvu;
        private DevExpress.XtraBars.BarButtonItem TdeqqDFx8A;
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
        private ComboBoxEdit ebS6OMKtmc;
        private LabelControl lblOrderNo;
        private MemoEdit u3CA98jrb;
        private LabelControl lblCreateOn;
        private DateEdit EZf6fW3XwE;
        private LabelControl lblTo;
        private DateEdit bHu6C6RPOO;
        private LabelControl lblReceiver;
        private TextEdit qc;
        private LabelControl lblReceiverMobile;
        private TextEdit eit6vaYH9J;
        private SimpleButton nwV6yV14LJ;
        private SimpleButton btnReset;
        private SimpleButton j5gvT3HlW;
        private DevExpress.XtraGrid.GridControl txtSendName;
        private DevExpress.XtraGrid.Views.Grid.GridView C3U6x9Dgpo;
        private System.Windows.Forms.ContextMenuStrip gridMenu;
        private System.Windows.Forms.ToolStripMenuItem SelectAllItem;
        private System.Windows.Forms.ToolStripMenuItem UncheckAllItem;
        private System.Windows.Forms.ToolStripMenuItem FocusedCellItem;
        private PanelControl panelPage;
        private PageCtrl Q3gVYhFIU;
        private System.Windows.Forms.ProgressBar edoE5vK1J;
        private DevExpress.XtraBars.Alerter.AlertControl MBZ63c2KSb;
        private DevExpress.XtraSplashScreen.SplashScreenManager UExqSCvY7d;

        /// <summary>
        /// 本地打印数据：店铺与查询条件、工具栏、表格、分页和上传进度
        /// </summary>
        private void InitializeComponent()
        {
            this.oe6CWofDb = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.oe6CWofDb);
            this.barTools = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.qe = new DevExpress.XtraBars.BarButtonItem();
            this.CnabHdCpw = new DevExpress.XtraBars.BarButtonItem();
            this.barEdit = new DevExpress.XtraBars.BarButtonItem();
            this.kD9zut1qH = new DevExpress.XtraBars.BarButtonItem();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.Oqu6ROtUvu = new DevExpress.XtraBars.BarButtonItem();
            this.TdeqqDFx8A = new DevExpress.XtraBars.BarButtonItem();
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
            this.ebS6OMKtmc = new ComboBoxEdit();
            this.lblOrderNo = new LabelControl();
            this.u3CA98jrb = new MemoEdit();
            this.lblCreateOn = new LabelControl();
            this.EZf6fW3XwE = new DateEdit();
            this.lblTo = new LabelControl();
            this.bHu6C6RPOO = new DateEdit();
            this.lblReceiver = new LabelControl();
            this.qc = new TextEdit();
            this.lblReceiverMobile = new LabelControl();
            this.eit6vaYH9J = new TextEdit();
            this.nwV6yV14LJ = new SimpleButton();
            this.btnReset = new SimpleButton();
            this.j5gvT3HlW = new SimpleButton();
            this.txtSendName = new DevExpress.XtraGrid.GridControl();
            this.C3U6x9Dgpo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.oe6CWofDb);
            this.SelectAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UncheckAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FocusedCellItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelPage = new PanelControl();
            this.Q3gVYhFIU = new PageCtrl();
            this.edoE5vK1J = new System.Windows.Forms.ProgressBar();
            this.MBZ63c2KSb = new DevExpress.XtraBars.Alerter.AlertControl(this.oe6CWofDb);
            this.UExqSCvY7d = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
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
            this.qe, this.CnabHdCpw, this.barEdit, this.kD9zut1qH, this.barRefresh, this.Oqu6ROtUvu, this.TdeqqDFx8A,
            this.barPrintBranchCode, this.barImport, this.barExc, this.barImportBill, this.barImportRetail, this.barDownEx,
            this.barExport, this.barExportCurrentQuery, this.barExcelModuleExport, this.barDeleted});
            this.barTools.BarName = "Tools";
            this.barTools.Text = "Tools";
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.ItemLinks.Add(this.qe);
            this.barTools.ItemLinks.Add(this.CnabHdCpw);
            this.barTools.ItemLinks.Add(this.barEdit);
            this.barTools.ItemLinks.Add(this.kD9zut1qH);
            this.barTools.ItemLinks.Add(this.barRefresh);
            this.barTools.ItemLinks.Add(this.Oqu6ROtUvu);
            this.barTools.ItemLinks.Add(this.TdeqqDFx8A);
            this.barTools.ItemLinks.Add(this.barPrintBranchCode);
            this.barTools.ItemLinks.Add(this.barImport);
            this.barTools.ItemLinks.Add(this.barExport);
            this.barTools.ItemLinks.Add(this.barDeleted);
            this.qe.Caption = "新增";
            this.qe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BN_ADD_ItemClick);
            this.CnabHdCpw.Caption = "新增本地订单";
            this.CnabHdCpw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddLocalData_ItemClick);
            this.barEdit.Caption = "编辑";
            this.barEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BN_EDIT_ItemClick);
            this.kD9zut1qH.Caption = "删除";
            this.kD9zut1qH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDelete_ItemClick);
            this.barRefresh.Caption = "刷新";
            this.barRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BN_REFRESH_ItemClick);
            this.Oqu6ROtUvu.Caption = "上传打印";
            this.Oqu6ROtUvu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPrintAll_Click);
            this.TdeqqDFx8A.Caption = "获取大头笔";
            this.TdeqqDFx8A.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BillData_ItemClick);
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
            this.panelQuery.Controls.Add(this.ebS6OMKtmc);
            this.panelQuery.Controls.Add(this.lblOrderNo);
            this.panelQuery.Controls.Add(this.u3CA98jrb);
            this.panelQuery.Controls.Add(this.lblCreateOn);
            this.panelQuery.Controls.Add(this.EZf6fW3XwE);
            this.panelQuery.Controls.Add(this.lblTo);
            this.panelQuery.Controls.Add(this.bHu6C6RPOO);
            this.panelQuery.Controls.Add(this.lblReceiver);
            this.panelQuery.Controls.Add(this.qc);
            this.panelQuery.Controls.Add(this.lblReceiverMobile);
            this.panelQuery.Controls.Add(this.eit6vaYH9J);
            this.panelQuery.Controls.Add(this.nwV6yV14LJ);
            this.panelQuery.Controls.Add(this.btnReset);
            this.panelQuery.Controls.Add(this.j5gvT3HlW);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuery.Size = new System.Drawing.Size(1000, 76);
            this.lblShop.Location = new System.Drawing.Point(8, 10);
            this.lblShop.Text = "店铺";
            this.ebS6OMKtmc.Location = new System.Drawing.Point(44, 6);
            this.ebS6OMKtmc.Size = new System.Drawing.Size(140, 20);
            this.lblOrderNo.Location = new System.Drawing.Point(8, 44);
            this.lblOrderNo.Text = "订单号";
            this.u3CA98jrb.Location = new System.Drawing.Point(56, 32);
            this.u3CA98jrb.Size = new System.Drawing.Size(128, 40);
            this.lblCreateOn.Location = new System.Drawing.Point(196, 10);
            this.lblCreateOn.Text = "创建时间";
            this.EZf6fW3XwE.Location = new System.Drawing.Point(256, 6);
            this.EZf6fW3XwE.Size = new System.Drawing.Size(110, 20);
            this.lblTo.Location = new System.Drawing.Point(372, 10);
            this.lblTo.Text = "至";
            this.bHu6C6RPOO.Location = new System.Drawing.Point(392, 6);
            this.bHu6C6RPOO.Size = new System.Drawing.Size(110, 20);
            this.lblReceiver.Location = new System.Drawing.Point(196, 44);
            this.lblReceiver.Text = "收件人";
            this.qc.Location = new System.Drawing.Point(256, 40);
            this.qc.Size = new System.Drawing.Size(110, 20);
            this.lblReceiverMobile.Location = new System.Drawing.Point(372, 44);
            this.lblReceiverMobile.Text = "收件电话";
            this.eit6vaYH9J.Location = new System.Drawing.Point(432, 40);
            this.eit6vaYH9J.Size = new System.Drawing.Size(110, 20);
            this.nwV6yV14LJ.Location = new System.Drawing.Point(560, 4);
            this.nwV6yV14LJ.Size = new System.Drawing.Size(60, 24);
            this.nwV6yV14LJ.Text = "查询";
            this.nwV6yV14LJ.Click += new System.EventHandler(this.SetSqlWhere);
            this.btnReset.Location = new System.Drawing.Point(626, 4);
            this.btnReset.Size = new System.Drawing.Size(60, 24);
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.j5gvT3HlW.Location = new System.Drawing.Point(692, 4);
            this.j5gvT3HlW.Size = new System.Drawing.Size(70, 24);
            this.j5gvT3HlW.Text = "返回底部";
            this.j5gvT3HlW.Visible = false;
            // 
            // txtSendName, C3U6x9Dgpo
            // 
            this.txtSendName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSendName.MainView = this.C3U6x9Dgpo;
            this.txtSendName.ContextMenuStrip = this.gridMenu;
            this.txtSendName.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.C3U6x9Dgpo });
            this.C3U6x9Dgpo.GridControl = this.txtSendName;
            // 勾选随选中：gridViewBill_MouseDown 先切换原焦点行，gridView_SelectionChanged 再只勾选中单元格所在的行；表格本身不编辑
            this.C3U6x9Dgpo.OptionsBehavior.Editable = false;
            this.C3U6x9Dgpo.OptionsSelection.MultiSelect = true;
            this.C3U6x9Dgpo.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.C3U6x9Dgpo.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
            this.C3U6x9Dgpo.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.C3U6x9Dgpo.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
            this.C3U6x9Dgpo.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.C3U6x9Dgpo.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            this.C3U6x9Dgpo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewBill_MouseDown);
            this.C3U6x9Dgpo.DoubleClick += new System.EventHandler(this.btnEdit_Click);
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
            this.panelPage.Controls.Add(this.Q3gVYhFIU);
            this.panelPage.Controls.Add(this.edoE5vK1J);
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPage.Size = new System.Drawing.Size(1000, 30);
            this.Q3gVYhFIU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Q3gVYhFIU.CurrentPageChange += new System.EventHandler(this.BN_REFRESH_ItemClick);
            this.edoE5vK1J.Dock = System.Windows.Forms.DockStyle.Right;
            this.edoE5vK1J.Size = new System.Drawing.Size(200, 30);
            // 
            // FrmLocalPrintData
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.txtSendName);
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
