using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DotNet.WinForm;
using DotNet.Utilities;
using DotNet.Business;
using DotNet.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using OrderSDK;
using ICSharpCode.SharpZipLib.Zip;
using Snap = DevExpress.Snap;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPrinting;
using DRARELOR.Scan;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using Microsoft.Office.Interop.Word;
using DevExpress.XtraReports.UI;
using System.Dynamic;
using DRARELOR.BillPrint;
using System.Net.Http;
using System.Web.Script.Serialization;
using DRARELOR.WayBill.WayBillEntity;
using System.Management;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using DotNet.IService;

namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill : BaseForm
    {
        private void InitializeFormLayout()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOtherBill));
            this.SplashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.AddButton = new DevExpress.XtraBars.BarButtonItem();
            this.openFolderButton = new DevExpress.XtraBars.BarButtonItem();
            this.RefreshButton2 = new DevExpress.XtraBars.BarButtonItem();
            this.RefreshButton = new DevExpress.XtraBars.BarButtonItem();
            this.refreshButton = new DevExpress.XtraBars.BarButtonItem();
            this.UploadButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportSubItem = new DevExpress.XtraBars.BarSubItem();
            this.clearButton = new DevExpress.XtraBars.BarButtonItem();
            this.exitButton = new DevExpress.XtraBars.BarButtonItem();
            this.helpButton = new DevExpress.XtraBars.BarButtonItem();
            this.aboutButton = new DevExpress.XtraBars.BarButtonItem();
            this.importButton = new DevExpress.XtraBars.BarButtonItem();
            this.reloadButton = new DevExpress.XtraBars.BarButtonItem();
            this.checkNetworkButton = new DevExpress.XtraBars.BarButtonItem();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.snapDockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.components);
            this.autoHideContainer = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.folderLink = new System.Windows.Forms.LinkLabel();
            this.successLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.UploadEndButton = new DevExpress.XtraBars.BarButtonItem();
            this.previewButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportButton = new DevExpress.XtraBars.BarButtonItem();
            this.batchMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BillGrid = new DevExpress.XtraGrid.GridControl();
            this.BillGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.billNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.createByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.weightColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pictureColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.filterPanel = new DevExpress.XtraEditors.PanelControl();
            this.checkLabel = new DevExpress.XtraEditors.LabelControl();
            this.ActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.BrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.WorkDirectoryEdit = new DevExpress.XtraEditors.TextEdit();
            this.siteLabel = new DevExpress.XtraEditors.LabelControl();
            this.CompanyComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateLabel = new DevExpress.XtraEditors.LabelControl();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.shopLabel = new DevExpress.XtraEditors.LabelControl();
            this.ThreadCountComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.StatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.ColumnSelector = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.WorkFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapDockManager)).BeginInit();
            this.autoHideContainer.SuspendLayout();
            this.dockPanel.SuspendLayout();
            this.dockContainer.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BillGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
            this.filterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WorkDirectoryEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThreadCountComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnSelector.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar});
            this.barManager.DockControls.Add(this.topDock);
            this.barManager.DockControls.Add(this.bottomDock);
            this.barManager.DockControls.Add(this.leftDock);
            this.barManager.DockControls.Add(this.rightDock);
            this.barManager.DockManager = this.snapDockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.AddButton,
            this.openFolderButton,
            this.RefreshButton2,
            this.refreshButton,
            this.UploadEndButton,
            this.previewButton,
            this.saveButton,
            this.RefreshButton,
            this.UploadButton,
            this.clearButton,
            this.exitButton,
            this.helpButton,
            this.aboutButton,
            this.exportButton,
            this.importButton,
            this.reloadButton,
            this.exportSubItem,
            this.batchMenuItem,
            this.checkNetworkButton});
            this.barManager.MaxItemId = 23;
            // 
            // mainBar
            // 
            this.mainBar.BarName = "工具";
            this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.FloatLocation = new System.Drawing.Point(700, 246);
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.AddButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.openFolderButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.RefreshButton2, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.RefreshButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.refreshButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.UploadButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.exportSubItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.reloadButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.checkNetworkButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "工具";
            // 
            // AddButton
            // 
            this.AddButton.Caption = "添加(F3)";
            this.AddButton.Description = "F3";
            this.AddButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.AddButton.Id = 0;
            this.AddButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.AddButton.Name = "btnAdd";
            this.AddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportPictures);
            // 
            // openFolderButton
            // 
            this.openFolderButton.Caption = "编辑(E)";
            this.openFolderButton.Description = "Ctrl+E";
            this.openFolderButton.Enabled = false;
            this.openFolderButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.openFolderButton.Id = 1;
            this.openFolderButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.openFolderButton.Name = "btnEdit";
            this.openFolderButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.openFolderButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NoOpClick);
            // 
            // RefreshButton2
            // 
            this.RefreshButton2.Caption = "删除(Del)";
            this.RefreshButton2.Description = "Delete";
            this.RefreshButton2.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.RefreshButton2.Id = 2;
            this.RefreshButton2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.RefreshButton2.Name = "btnDelete";
            this.RefreshButton2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteSelectedRecords);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Caption = "取消(Q)";
            this.RefreshButton.Description = "Ctrl+Q";
            this.RefreshButton.Enabled = false;
            this.RefreshButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.Cancel;
            this.RefreshButton.Id = 10;
            this.RefreshButton.Name = "btnCancel";
            this.RefreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RefreshFormState);
            // 
            // refreshButton
            // 
            this.refreshButton.Caption = "刷新(F5)";
            this.refreshButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.refreshButton.Id = 3;
            this.refreshButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.refreshButton.Name = "btnRefresh";
            this.refreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadPictureRecords);
            // 
            // UploadButton
            // 
            this.UploadButton.Caption = "上传服务器(F2)";
            this.UploadButton.Description = "F2";
            this.UploadButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.UploadButton.Id = 3;
            this.UploadButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeGlyph")));
            this.UploadButton.Name = "btnSave";
            this.UploadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadBillPictures);
            // 
            // exportSubItem
            // 
            this.exportSubItem.Caption = "导出";
            this.exportSubItem.Glyph = global::DRARELOR.WayBill.Properties.Resources.Export;
            this.exportSubItem.Id = 20;
            this.exportSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.clearButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exitButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.aboutButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.importButton)});
            this.exportSubItem.Name = "btnExportData";
            // 
            // clearButton
            // 
            this.clearButton.Caption = "Word";
            this.clearButton.Enabled = false;
            this.clearButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.Word;
            this.clearButton.Id = 10;
            this.clearButton.Name = "btnExportWord";
            this.clearButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.clearButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToWord);
            // 
            // exitButton
            // 
            this.exitButton.Caption = "PDF";
            this.exitButton.Enabled = false;
            this.exitButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.Pdf;
            this.exitButton.Id = 11;
            this.exitButton.Name = "btnExportPDF";
            this.exitButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.exitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToPdf);
            // 
            // helpButton
            // 
            this.helpButton.Caption = "CSV";
            this.helpButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.Csv;
            this.helpButton.Id = 12;
            this.helpButton.Name = "btnExportCSV";
            this.helpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportTypeTwo);
            // 
            // aboutButton
            // 
            this.aboutButton.Caption = "Excel(xls)";
            this.aboutButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExcelXls;
            this.aboutButton.Id = 13;
            this.aboutButton.Name = "btnExportExcelForxls";
            this.aboutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportTypeThree);
            // 
            // importButton
            // 
            this.importButton.Caption = "HTML";
            this.importButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.Html;
            this.importButton.Id = 15;
            this.importButton.Name = "btnExportHTML";
            this.importButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportTypeFive);
            // 
            // reloadButton
            // 
            this.reloadButton.Caption = "Bug反馈(B)";
            this.reloadButton.Description = "CTRL+B";
            this.reloadButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.reloadButton.Id = 18;
            this.reloadButton.Name = "btnBug";
            this.reloadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenFunctionModule);
            // 
            // checkNetworkButton
            // 
            this.checkNetworkButton.Caption = "检查网络";
            this.checkNetworkButton.Id = 22;
            this.checkNetworkButton.Name = "btnCheckNetWork";
            this.checkNetworkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowVersionInfo);
            // 
            // topDock
            // 
            this.topDock.CausesValidation = false;
            this.topDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.topDock.Location = new System.Drawing.Point(0, 0);
            this.topDock.Size = new System.Drawing.Size(1020, 37);
            // 
            // bottomDock
            // 
            this.bottomDock.CausesValidation = false;
            this.bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDock.Location = new System.Drawing.Point(0, 561);
            this.bottomDock.Size = new System.Drawing.Size(1020, 0);
            // 
            // leftDock
            // 
            this.leftDock.CausesValidation = false;
            this.leftDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftDock.Location = new System.Drawing.Point(0, 37);
            this.leftDock.Size = new System.Drawing.Size(0, 524);
            // 
            // rightDock
            // 
            this.rightDock.CausesValidation = false;
            this.rightDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightDock.Location = new System.Drawing.Point(1020, 37);
            this.rightDock.Size = new System.Drawing.Size(0, 524);
            // 
            // snapDockManager
            // 
            this.snapDockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.autoHideContainer});
            this.snapDockManager.Form = this;
            this.snapDockManager.MenuManager = this.barManager;
            this.snapDockManager.SnapControl = null;
            this.snapDockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // autoHideContainer
            // 
            this.autoHideContainer.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.autoHideContainer.Controls.Add(this.dockPanel);
            this.autoHideContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.autoHideContainer.Location = new System.Drawing.Point(1000, 37);
            this.autoHideContainer.Name = "hideContainerRight";
            this.autoHideContainer.Size = new System.Drawing.Size(20, 524);
            // 
            // dockPanel
            // 
            this.dockPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dockPanel.Appearance.Options.UseBackColor = true;
            this.dockPanel.Controls.Add(this.dockContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel.ID = new System.Guid("a242c38e-1d80-4fe6-b460-b7f05fabf586");
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Name = "dockPanel2";
            this.dockPanel.OriginalSize = new System.Drawing.Size(257, 200);
            this.dockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel.SavedIndex = 0;
            this.dockPanel.Size = new System.Drawing.Size(257, 524);
            this.dockPanel.Text = "录单图片注意事项";
            this.dockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockContainer
            // 
            this.dockContainer.Controls.Add(this.folderLink);
            this.dockContainer.Controls.Add(this.successLabel);
            this.dockContainer.Controls.Add(this.countLabel);
            this.dockContainer.Controls.Add(this.helpLink);
            this.dockContainer.Controls.Add(this.titleLabel);
            this.dockContainer.Controls.Add(this.totalLabel);
            this.dockContainer.Controls.Add(this.statusLabel);
            this.dockContainer.Location = new System.Drawing.Point(4, 23);
            this.dockContainer.Name = "dockPanel2_Container";
            this.dockContainer.Size = new System.Drawing.Size(249, 497);
            this.dockContainer.TabIndex = 0;
            // 
            // folderLink
            // 
            this.folderLink.AutoSize = true;
            this.folderLink.BackColor = System.Drawing.Color.Transparent;
            this.folderLink.Location = new System.Drawing.Point(4, 189);
            this.folderLink.Name = "linkLabel2";
            this.folderLink.Size = new System.Drawing.Size(174, 14);
            this.folderLink.TabIndex = 7;
            this.folderLink.TabStop = true;
            this.folderLink.Text = "7.安装及使用图片批量处理工具";
            this.folderLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenResizerWebsite);
            // 
            // successLabel
            // 
            this.successLabel.AutoSize = true;
            this.successLabel.BackColor = System.Drawing.Color.Transparent;
            this.successLabel.Location = new System.Drawing.Point(3, 13);
            this.successLabel.Name = "label1";
            this.successLabel.Size = new System.Drawing.Size(162, 14);
            this.successLabel.TabIndex = 1;
            this.successLabel.Text = "1.录单图片名称必须是运单号";
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.BackColor = System.Drawing.Color.Transparent;
            this.countLabel.Location = new System.Drawing.Point(3, 40);
            this.countLabel.Name = "label2";
            this.countLabel.Size = new System.Drawing.Size(138, 14);
            this.countLabel.TabIndex = 2;
            this.countLabel.Text = "2.必须符合远航面单规则";
            // 
            // helpLink
            // 
            this.helpLink.AutoSize = true;
            this.helpLink.BackColor = System.Drawing.Color.Transparent;
            this.helpLink.Location = new System.Drawing.Point(4, 160);
            this.helpLink.Name = "linkLabel1";
            this.helpLink.Size = new System.Drawing.Size(99, 14);
            this.helpLink.TabIndex = 6;
            this.helpLink.TabStop = true;
            this.helpLink.Text = "6.Q聊系统负责人";
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ContactQQ);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Location = new System.Drawing.Point(3, 72);
            this.titleLabel.Name = "label3";
            this.titleLabel.Size = new System.Drawing.Size(173, 14);
            this.titleLabel.TabIndex = 3;
            this.titleLabel.Text = "3.录单图片大小不可超过100KB";
            // 
            // totalLabel
            // 
            this.totalLabel.AutoSize = true;
            this.totalLabel.BackColor = System.Drawing.Color.Transparent;
            this.totalLabel.Location = new System.Drawing.Point(3, 104);
            this.totalLabel.Name = "label10";
            this.totalLabel.Size = new System.Drawing.Size(217, 14);
            this.totalLabel.TabIndex = 4;
            this.totalLabel.Text = "4.有问题可以点击“Bug反馈”联系负责人";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Location = new System.Drawing.Point(4, 132);
            this.statusLabel.Name = "label12";
            this.statusLabel.Size = new System.Drawing.Size(231, 14);
            this.statusLabel.TabIndex = 5;
            this.statusLabel.Text = "5.系统负责人电话：000-0000 0000-0000";
            // 
            // UploadEndButton
            // 
            this.UploadEndButton.Caption = "保存服务器";
            this.UploadEndButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.UploadEndButton.Id = 8;
            this.UploadEndButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.UploadEndButton.Name = "btnSave1";
            // 
            // previewButton
            // 
            this.previewButton.Caption = "导出";
            this.previewButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.previewButton.Id = 4;
            this.previewButton.Name = "btnExport";
            // 
            // saveButton
            // 
            this.saveButton.Caption = "导入";
            this.saveButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.saveButton.Id = 5;
            this.saveButton.Name = "btnImport1";
            // 
            // exportButton
            // 
            this.exportButton.Caption = "Excel(xlsx)";
            this.exportButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExcelXlsx;
            this.exportButton.Id = 14;
            this.exportButton.Name = "btnExcelForxlsx";
            this.exportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportTypeFour);
            // 
            // batchMenuItem
            // 
            this.batchMenuItem.Caption = "barButtonItem1";
            this.batchMenuItem.Id = 21;
            this.batchMenuItem.Name = "barButtonItem1";
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.contextSeparator,
            this.deleteMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = global::DRARELOR.WayBill.Properties.Resources.Delete;
            this.copyMenuItem.Name = "tsmDelete";
            this.copyMenuItem.Size = new System.Drawing.Size(100, 22);
            this.copyMenuItem.Text = "";
            this.copyMenuItem.Click += new System.EventHandler(this.DeleteMenuClick);
            // 
            // contextSeparator
            // 
            this.contextSeparator.Name = "toolStripSeparator1";
            this.contextSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = global::DRARELOR.WayBill.Properties.Resources.Refresh;
            this.deleteMenuItem.Name = "tsmRefresh";
            this.deleteMenuItem.Size = new System.Drawing.Size(100, 22);
            this.deleteMenuItem.Text = "";
            this.deleteMenuItem.Click += new System.EventHandler(this.CloseFormClick);
            // 
            // BillGrid
            // 
            this.BillGrid.ContextMenuStrip = this.gridContextMenu;
            this.BillGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BillGrid.Location = new System.Drawing.Point(0, 116);
            this.BillGrid.MainView = this.BillGridView;
            this.BillGrid.Name = "gridFile";
            this.BillGrid.Size = new System.Drawing.Size(1000, 445);
            this.BillGrid.TabIndex = 8;
            this.BillGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BillGridView});
            // 
            // BillGridView
            // 
            this.BillGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.billNoColumn,
            this.statusColumn,
            this.createByColumn,
            this.dateColumn,
            this.weightColumn,
            this.pictureColumn});
            this.BillGridView.GridControl = this.BillGrid;
            this.BillGridView.IndicatorWidth = 40;
            this.BillGridView.Name = "gridView2";
            this.BillGridView.OptionsView.ColumnAutoWidth = false;
            this.BillGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.BillGridView.OptionsView.EnableAppearanceOddRow = true;
            this.BillGridView.OptionsView.ShowGroupPanel = false;
            this.BillGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.weightColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.BillGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            this.BillGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.FormatBillTypeColumn);
            // 
            // billNoColumn
            // 
            this.billNoColumn.FieldName = "Selected";
            this.billNoColumn.Name = "colSelected";
            this.billNoColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.billNoColumn.Visible = true;
            this.billNoColumn.VisibleIndex = 0;
            this.billNoColumn.Width = 20;
            // 
            // statusColumn
            // 
            this.statusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.statusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusColumn.Caption = "";
            this.statusColumn.FieldName = "BILL_CODE";
            this.statusColumn.Name = "colBILL_CODE";
            this.statusColumn.OptionsColumn.ReadOnly = true;
            this.statusColumn.Visible = true;
            this.statusColumn.VisibleIndex = 1;
            this.statusColumn.Width = 120;
            // 
            // createByColumn
            // 
            this.createByColumn.AppearanceCell.Options.UseTextOptions = true;
            this.createByColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.createByColumn.Caption = "";
            this.createByColumn.FieldName = "CREATE_BY";
            this.createByColumn.Name = "colCREATE_BY";
            this.createByColumn.OptionsColumn.ReadOnly = true;
            this.createByColumn.Visible = true;
            this.createByColumn.VisibleIndex = 2;
            this.createByColumn.Width = 120;
            // 
            // dateColumn
            // 
            this.dateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateColumn.Caption = "";
            this.dateColumn.FieldName = "SEND_SITE";
            this.dateColumn.Name = "colSEND_SITE";
            this.dateColumn.OptionsColumn.ReadOnly = true;
            this.dateColumn.Visible = true;
            this.dateColumn.VisibleIndex = 3;
            this.dateColumn.Width = 160;
            // 
            // weightColumn
            // 
            this.weightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.weightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.Caption = "";
            this.weightColumn.FieldName = "BILL_TYPE";
            this.weightColumn.Name = "colBILL_TYPE";
            this.weightColumn.OptionsColumn.ReadOnly = true;
            this.weightColumn.Visible = true;
            this.weightColumn.VisibleIndex = 4;
            this.weightColumn.Width = 200;
            // 
            // pictureColumn
            // 
            this.pictureColumn.AppearanceCell.Options.UseTextOptions = true;
            this.pictureColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pictureColumn.Caption = "";
            this.pictureColumn.FieldName = "BL_STATUS";
            this.pictureColumn.Name = "colBL_STATUS";
            this.pictureColumn.OptionsColumn.ReadOnly = true;
            this.pictureColumn.Visible = true;
            this.pictureColumn.VisibleIndex = 5;
            this.pictureColumn.Width = 200;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.tif,*.tiff,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff;*.png";
            this.openFileDialog.Multiselect = true;
            // 
            // filterPanel
            // 
            this.filterPanel.Controls.Add(this.checkLabel);
            this.filterPanel.Controls.Add(this.ActionButton);
            this.filterPanel.Controls.Add(this.BrowseButton);
            this.filterPanel.Controls.Add(this.WorkDirectoryEdit);
            this.filterPanel.Controls.Add(this.siteLabel);
            this.filterPanel.Controls.Add(this.CompanyComboBox);
            this.filterPanel.Controls.Add(this.dateLabel);
            this.filterPanel.Controls.Add(this.hintLabel);
            this.filterPanel.Controls.Add(this.shopLabel);
            this.filterPanel.Controls.Add(this.ThreadCountComboBox);
            this.filterPanel.Controls.Add(this.StatusLabel);
            this.filterPanel.Controls.Add(this.ColumnSelector);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterPanel.Location = new System.Drawing.Point(0, 37);
            this.filterPanel.Name = "panelSignInput";
            this.filterPanel.Size = new System.Drawing.Size(1000, 79);
            this.filterPanel.TabIndex = 15;
            // 
            // checkLabel
            // 
            this.checkLabel.Location = new System.Drawing.Point(233, 32);
            this.checkLabel.Name = "labelControl4";
            this.checkLabel.Size = new System.Drawing.Size(60, 14);
            this.checkLabel.TabIndex = 25;
            this.checkLabel.Text = "切图类型：";
            // 
            // ActionButton
            // 
            this.ActionButton.Location = new System.Drawing.Point(818, 26);
            this.ActionButton.Name = "btnLoadPicture";
            this.ActionButton.Size = new System.Drawing.Size(75, 23);
            this.ActionButton.TabIndex = 24;
            this.ActionButton.Text = "加载图片";
            this.ActionButton.Click += new System.EventHandler(this.ImportBills);
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(737, 26);
            this.BrowseButton.Name = "btnSetWorkFloder";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 23;
            this.BrowseButton.Text = "选择文件夹";
            this.BrowseButton.Click += new System.EventHandler(this.LoadWorkFolderSetting);
            // 
            // WorkDirectoryEdit
            // 
            this.WorkDirectoryEdit.Enabled = false;
            this.WorkDirectoryEdit.Location = new System.Drawing.Point(509, 29);
            this.WorkDirectoryEdit.Name = "txtWorkFolder";
            this.WorkDirectoryEdit.Size = new System.Drawing.Size(222, 20);
            this.WorkDirectoryEdit.TabIndex = 21;
            // 
            // siteLabel
            // 
            this.siteLabel.Location = new System.Drawing.Point(443, 32);
            this.siteLabel.Name = "lblWorkFolder";
            this.siteLabel.Size = new System.Drawing.Size(60, 14);
            this.siteLabel.TabIndex = 9;
            this.siteLabel.Text = "工作目录：";
            // 
            // CompanyComboBox
            // 
            this.CompanyComboBox.EditValue = "";
            this.CompanyComboBox.Location = new System.Drawing.Point(102, 29);
            this.CompanyComboBox.MenuManager = this.barManager;
            this.CompanyComboBox.Name = "cmbService";
            this.CompanyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CompanyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CompanyComboBox.Size = new System.Drawing.Size(123, 20);
            this.CompanyComboBox.TabIndex = 8;
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(24, 32);
            this.dateLabel.Name = "labelControl3";
            this.dateLabel.Size = new System.Drawing.Size(72, 14);
            this.dateLabel.TabIndex = 7;
            this.dateLabel.Text = "选择服务商：";
            // 
            // hintLabel
            // 
            this.hintLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.hintLabel.Location = new System.Drawing.Point(155, 9);
            this.hintLabel.Name = "labelControl2";
            this.hintLabel.Size = new System.Drawing.Size(324, 14);
            this.hintLabel.TabIndex = 6;
            this.hintLabel.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
            // 
            // shopLabel
            // 
            this.shopLabel.Location = new System.Drawing.Point(36, 6);
            this.shopLabel.Name = "labelControl1";
            this.shopLabel.Size = new System.Drawing.Size(60, 14);
            this.shopLabel.TabIndex = 5;
            this.shopLabel.Text = "线程数量：";
            // 
            // ThreadCountComboBox
            // 
            this.ThreadCountComboBox.EditValue = "1";
            this.ThreadCountComboBox.Location = new System.Drawing.Point(103, 6);
            this.ThreadCountComboBox.MenuManager = this.barManager;
            this.ThreadCountComboBox.Name = "cmbThreadNo";
            this.ThreadCountComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ThreadCountComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ThreadCountComboBox.Size = new System.Drawing.Size(46, 20);
            this.ThreadCountComboBox.TabIndex = 4;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new System.Drawing.Point(24, 59);
            this.StatusLabel.Name = "lblUploadStatus";
            this.StatusLabel.Size = new System.Drawing.Size(48, 14);
            this.StatusLabel.TabIndex = 1;
            this.StatusLabel.Text = "操作状态";
            // 
            // ColumnSelector
            // 
            this.ColumnSelector.EditValue = "1";
            this.ColumnSelector.Location = new System.Drawing.Point(309, 29);
            this.ColumnSelector.MenuManager = this.barManager;
            this.ColumnSelector.Name = "cmbPicType";
            this.ColumnSelector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ColumnSelector.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("0", "寄件人"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "收件人（推荐）", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "增值服务（推荐有费用面单）")});
            this.ColumnSelector.Size = new System.Drawing.Size(123, 20);
            this.ColumnSelector.TabIndex = 26;
            // 
            // FrmOtherBill
            // 
            this.ClientSize = new System.Drawing.Size(1020, 561);
            this.Controls.Add(this.BillGrid);
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.autoHideContainer);
            this.Controls.Add(this.leftDock);
            this.Controls.Add(this.rightDock);
            this.Controls.Add(this.bottomDock);
            this.Controls.Add(this.topDock);
            this.Name = "FrmOtherBill";
            this.Text = "第三方录单";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleShortcutKeys);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapDockManager)).EndInit();
            this.autoHideContainer.ResumeLayout(false);
            this.dockPanel.ResumeLayout(false);
            this.dockContainer.ResumeLayout(false);
            this.dockContainer.PerformLayout();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BillGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WorkDirectoryEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThreadCountComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnSelector.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
