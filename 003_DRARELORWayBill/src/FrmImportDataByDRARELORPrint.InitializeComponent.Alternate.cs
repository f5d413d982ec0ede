using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using OrderSDK;
using DRARELOR.BillPrint;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Summary;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using NPOI.HSSF.UserModel;
using System.IO.Compression;
namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : DotNet.WinForm.BaseForm
    {
        #region 窗体设计
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportDataByDRARELORPrint));
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.autoStartCheck = new DevExpress.XtraEditors.CheckEdit();
            this.countLabel = new DevExpress.XtraEditors.LabelControl();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.selectAllCheck = new DevExpress.XtraEditors.CheckEdit();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.clearButton = new DevExpress.XtraEditors.SimpleButton();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.openButton = new DevExpress.XtraEditors.SimpleButton();
            this.ImportButton = new DevExpress.XtraEditors.SimpleButton();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.FilePathEdit = new DevExpress.XtraEditors.TextEdit();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.tipLabel = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.BillGrid = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.BandOne = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BandedColumn01 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn02 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn03 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn04 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandTwo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BandedColumn05 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn06 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn07 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn08 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn09 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandThree = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BandedColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandFour = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BandedColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn29 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn19 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn20 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn21 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn22 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn23 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn24 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn25 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandFive = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BandedColumn26 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.BandSix = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.BandedColumn27 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BandedColumn28 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.selectCheckRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.importBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.SplashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FrmWaitForm), true, true);
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoStartCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllCheck.Properties)).BeginInit();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FilePathEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectCheckRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();

            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainerControl1";
            this.splitContainer.Panel1.Controls.Add(this.autoStartCheck);
            this.splitContainer.Panel1.Controls.Add(this.countLabel);
            this.splitContainer.Panel1.Controls.Add(this.infoLabel);
            this.splitContainer.Panel1.Controls.Add(this.selectAllCheck);
            this.splitContainer.Panel1.Controls.Add(this.gridPanel);
            this.splitContainer.Panel1.Controls.Add(this.tipLabel);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.gridControl);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(1264, 562);
            this.splitContainer.SplitterPosition = 78;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "splitContainerControl1";

            this.autoStartCheck.Location = new System.Drawing.Point(971, 7);
            this.autoStartCheck.Name = "ckCheckSignAndBill";
            this.autoStartCheck.Properties.Caption = "检查签收和录单";
            this.autoStartCheck.Size = new System.Drawing.Size(108, 19);
            toolTipItem1.Appearance.Image = GetTipImage();
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = GetTipImage();
            superToolTip1.Items.Add(toolTipItem1);
            this.autoStartCheck.SuperTip = superToolTip1;
            this.autoStartCheck.TabIndex = 21;

            this.countLabel.Appearance.ForeColor = GetLabelForeColor();
            this.countLabel.Location = new System.Drawing.Point(563, 13);
            this.countLabel.Name = "lblSmsRemaingCount";
            this.countLabel.Size = new System.Drawing.Size(7, 14);
            this.countLabel.TabIndex = 20;
            this.countLabel.Text = "0";

            this.infoLabel.Appearance.ForeColor = GetLabelForeColor();
            this.infoLabel.Location = new System.Drawing.Point(508, 12);
            this.infoLabel.Name = "labelControl3";
            this.infoLabel.Size = new System.Drawing.Size(52, 14);
            this.infoLabel.TabIndex = 19;
            this.infoLabel.Text = "短信余额:";

            this.selectAllCheck.Location = new System.Drawing.Point(869, 8);
            this.selectAllCheck.Name = "ckGetFromTaoBao";
            this.selectAllCheck.Properties.Caption = "带出淘宝信息";
            this.selectAllCheck.Size = new System.Drawing.Size(96, 19);
            toolTipTitleItem1.Text = "";
            toolTipItem2.Appearance.Image = GetTipImage();
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = GetTipImage();
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.selectAllCheck.SuperTip = superToolTip2;
            this.selectAllCheck.TabIndex = 18;
            this.selectAllCheck.Visible = false;

            this.gridPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridPanel.Controls.Add(this.clearButton);
            this.gridPanel.Controls.Add(this.StatusLabel);
            this.gridPanel.Controls.Add(this.openButton);
            this.gridPanel.Controls.Add(this.ImportButton);
            this.gridPanel.Controls.Add(this.importButton);
            this.gridPanel.Controls.Add(this.FilePathEdit);
            this.gridPanel.Controls.Add(this.statusLabel);
            this.gridPanel.Location = new System.Drawing.Point(12, 32);
            this.gridPanel.Name = "panel1";
            this.gridPanel.Size = new System.Drawing.Size(1240, 42);
            this.gridPanel.TabIndex = 3;

            this.clearButton.Location = new System.Drawing.Point(796, 10);
            this.clearButton.Name = "btnOpenFile";
            this.clearButton.Size = new System.Drawing.Size(85, 22);
            this.clearButton.TabIndex = 188;
            this.clearButton.Text = "打开Excel文件";
            this.clearButton.Click += new System.EventHandler(this.OnPreviewClick);

            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point(963, 14);
            this.StatusLabel.Name = "lblTime";
            this.StatusLabel.Size = new System.Drawing.Size(35, 14);
            this.StatusLabel.TabIndex = 187;
            this.StatusLabel.Text = "耗时:";

            this.openButton.Location = new System.Drawing.Point(887, 10);
            this.openButton.Name = "btnClose";
            this.openButton.Size = new System.Drawing.Size(70, 22);
            this.openButton.TabIndex = 186;
            this.openButton.Text = "关闭(&Q)";
            this.openButton.Click += new System.EventHandler(this.OnImportButtonClick);

            this.ImportButton.Location = new System.Drawing.Point(715, 10);
            this.ImportButton.Name = "btnSave";
            this.ImportButton.Size = new System.Drawing.Size(75, 22);
            this.ImportButton.TabIndex = 185;
            this.ImportButton.Text = "保存数据(&S)";
            this.ImportButton.Click += new System.EventHandler(this.ImportBills);

            this.importButton.Location = new System.Drawing.Point(637, 10);
            this.importButton.Name = "btnOpenExcel";
            this.importButton.Size = new System.Drawing.Size(70, 22);
            this.importButton.TabIndex = 184;
            this.importButton.Text = "浏览...(&O)";
            this.importButton.Click += new System.EventHandler(this.BrowseExcelFile);

            this.FilePathEdit.Location = new System.Drawing.Point(70, 12);
            this.FilePathEdit.Name = "txtFileFullPath";
            this.FilePathEdit.Properties.Appearance.BackColor = GetFilePathBackColor();
            this.FilePathEdit.Properties.Appearance.Options.UseBackColor = true;
            this.FilePathEdit.Properties.MaxLength = 50;
            this.FilePathEdit.Size = new System.Drawing.Size(561, 20);
            this.FilePathEdit.TabIndex = 22;

            this.statusLabel.Appearance.ForeColor = GetLabelForeColor();
            this.statusLabel.Location = new System.Drawing.Point(7, 14);
            this.statusLabel.Name = "labelControl4";
            this.statusLabel.Size = new System.Drawing.Size(56, 14);
            this.statusLabel.TabIndex = 4;
            this.statusLabel.Text = "Excel文件:";

            this.tipLabel.Appearance.ForeColor = GetTipForeColor();
            this.tipLabel.Location = new System.Drawing.Point(16, 12);
            this.tipLabel.Name = "labelControl1";
            this.tipLabel.Size = new System.Drawing.Size(487, 14);
            this.tipLabel.TabIndex = 0;
            this.tipLabel.Text = "请注意导入的Excel数据字段和Excel模板一致，否则可能无法导入，一次最多导入20000条！";

            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.BillGrid;
            this.gridControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControl.Name = "dgvContainer";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkEditRepository,
            this.selectCheckRepository});
            this.gridControl.Size = new System.Drawing.Size(1264, 479);
            this.gridControl.TabIndex = 8;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BillGrid,
            this.gridView});

            this.BillGrid.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.BillGrid.Appearance.HeaderPanel.Options.UseFont = true;
            this.BillGrid.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.BillGrid.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillGrid.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BillGrid.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.BillGrid.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.BandOne,
            this.BandTwo,
            this.BandThree,
            this.BandFour,
            this.BandFive,
            this.BandSix});
            this.BillGrid.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.BandedColumn01,
            this.BandedColumn02,
            this.BandedColumn03,
            this.BandedColumn04,
            this.BandedColumn05,
            this.BandedColumn06,
            this.BandedColumn07,
            this.BandedColumn08,
            this.BandedColumn09,
            this.BandedColumn10,
            this.BandedColumn11,
            this.BandedColumn12,
            this.BandedColumn13,
            this.BandedColumn14,
            this.BandedColumn15,
            this.BandedColumn16,
            this.BandedColumn17,
            this.BandedColumn19,
            this.BandedColumn18,
            this.BandedColumn20,
            this.BandedColumn21,
            this.BandedColumn22,
            this.BandedColumn23,
            this.BandedColumn24,
            this.BandedColumn26,
            this.BandedColumn27,
            this.BandedColumn28,
            this.BandedColumn29,
            this.BandedColumn25});
            this.BillGrid.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.BillGrid.GridControl = this.gridControl;
            this.BillGrid.GroupPanelText = "使用Contoso录单模板进行导入";
            this.BillGrid.IndicatorWidth = 60;
            this.BillGrid.Name = "bandedGridView1";
            this.BillGrid.OptionsBehavior.AutoPopulateColumns = false;
            this.BillGrid.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.BillGrid.OptionsSelection.MultiSelect = true;
            this.BillGrid.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.BillGrid.OptionsView.ShowFooter = true;
            this.BillGrid.OptionsView.ShowGroupPanel = false;
            this.BillGrid.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnRowIndicatorCustomDraw);

            this.BandOne.AppearanceHeader.Options.UseTextOptions = true;
            this.BandOne.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandOne.Caption = "基本信息";
            this.BandOne.Columns.Add(this.BandedColumn01);
            this.BandOne.Columns.Add(this.BandedColumn02);
            this.BandOne.Columns.Add(this.BandedColumn03);
            this.BandOne.Columns.Add(this.BandedColumn04);
            this.BandOne.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.BandOne.MinWidth = 330;
            this.BandOne.Name = "gridBand1";
            this.BandOne.Width = 330;

            this.BandedColumn01.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn01.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn01.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn01.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn01.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn01.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn01.Caption = "";
            this.BandedColumn01.FieldName = "ID";
            this.BandedColumn01.Name = "dbID";
            this.BandedColumn01.OptionsColumn.FixedWidth = true;
            this.BandedColumn01.Width = 20;

            this.BandedColumn02.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn02.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn02.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn02.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn02.Caption = "";
            this.BandedColumn02.FieldName = "BILL_CODE";
            this.BandedColumn02.Name = "dbBILL_CODE";
            this.BandedColumn02.Visible = true;
            this.BandedColumn02.Width = 107;

            this.BandedColumn03.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn03.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn03.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn03.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn03.Caption = "";
            this.BandedColumn03.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.BandedColumn03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BandedColumn03.FieldName = "SEND_DATE";
            this.BandedColumn03.Name = "dbSEND_DATE";
            this.BandedColumn03.ToolTip = "寄件时间";
            this.BandedColumn03.Visible = true;
            this.BandedColumn03.Width = 107;

            this.BandedColumn04.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn04.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn04.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn04.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn04.Caption = "";
            this.BandedColumn04.FieldName = "SEND_SITE";
            this.BandedColumn04.Name = "dbSEND_SITE";
            this.BandedColumn04.ToolTip = "寄件网点";
            this.BandedColumn04.Visible = true;
            this.BandedColumn04.Width = 116;

            this.BandTwo.AppearanceHeader.Options.UseTextOptions = true;
            this.BandTwo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandTwo.Caption = "寄件人信息";
            this.BandTwo.Columns.Add(this.BandedColumn05);
            this.BandTwo.Columns.Add(this.BandedColumn06);
            this.BandTwo.Columns.Add(this.BandedColumn07);
            this.BandTwo.Columns.Add(this.BandedColumn08);
            this.BandTwo.Columns.Add(this.BandedColumn09);
            this.BandTwo.Columns.Add(this.BandedColumn10);
            this.BandTwo.MinWidth = 520;
            this.BandTwo.Name = "gridBand2";
            this.BandTwo.Width = 520;

            this.BandedColumn05.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn05.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn05.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn05.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn05.Caption = "";
            this.BandedColumn05.FieldName = "SEND_MAN";
            this.BandedColumn05.Name = "dbSEND_MAN";
            this.BandedColumn05.ToolTip = "寄件人";
            this.BandedColumn05.Visible = true;
            this.BandedColumn05.Width = 55;

            this.BandedColumn06.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn06.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn06.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn06.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn06.Caption = "";
            this.BandedColumn06.FieldName = "SEND_PHONE";
            this.BandedColumn06.Name = "dbSEND_PHONE";
            this.BandedColumn06.ToolTip = "寄件电话";
            this.BandedColumn06.Visible = true;
            this.BandedColumn06.Width = 119;

            this.BandedColumn07.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn07.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn07.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn07.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn07.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn07.Caption = "";
            this.BandedColumn07.FieldName = "SEND_PROVINCE";
            this.BandedColumn07.Name = "dbSEND_PROVINCE";
            this.BandedColumn07.ToolTip = "寄件省份";
            this.BandedColumn07.Visible = true;
            this.BandedColumn07.Width = 54;

            this.BandedColumn08.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn08.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn08.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn08.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn08.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn08.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn08.Caption = "";
            this.BandedColumn08.FieldName = "SEND_CITY";
            this.BandedColumn08.Name = "dbSEND_CITY";
            this.BandedColumn08.ToolTip = "寄件城市";
            this.BandedColumn08.Visible = true;
            this.BandedColumn08.Width = 54;

            this.BandedColumn09.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn09.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn09.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn09.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn09.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn09.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn09.Caption = "";
            this.BandedColumn09.FieldName = "SEND_COUNTY";
            this.BandedColumn09.Name = "dbSEND_COUNTY";
            this.BandedColumn09.ToolTip = "寄件区县";
            this.BandedColumn09.Visible = true;
            this.BandedColumn09.Width = 54;

            this.BandedColumn10.Caption = "";
            this.BandedColumn10.FieldName = "LOAD_DEPARTURE";
            this.BandedColumn10.Name = "dbLOAD_DEPARTURE";
            this.BandedColumn10.ToolTip = "寄件详细地址";
            this.BandedColumn10.Visible = true;
            this.BandedColumn10.Width = 182;

            this.BandThree.AppearanceHeader.Options.UseTextOptions = true;
            this.BandThree.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandThree.Caption = "收件人信息";
            this.BandThree.Columns.Add(this.BandedColumn11);
            this.BandThree.Columns.Add(this.BandedColumn12);
            this.BandThree.Columns.Add(this.BandedColumn13);
            this.BandThree.Columns.Add(this.BandedColumn14);
            this.BandThree.Columns.Add(this.BandedColumn15);
            this.BandThree.Columns.Add(this.BandedColumn16);
            this.BandThree.MinWidth = 520;
            this.BandThree.Name = "gridBand3";
            this.BandThree.Width = 520;

            this.BandedColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn11.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn11.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn11.Caption = "";
            this.BandedColumn11.FieldName = "RECEIVE_MAN";
            this.BandedColumn11.Name = "dbRECEIVE_MAN";
            this.BandedColumn11.ToolTip = "收件人";
            this.BandedColumn11.Visible = true;
            this.BandedColumn11.Width = 61;

            this.BandedColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn12.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn12.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn12.Caption = "";
            this.BandedColumn12.FieldName = "RECEIVE_PHONE";
            this.BandedColumn12.Name = "dbRECEIVE_PHONE";
            this.BandedColumn12.ToolTip = "收件电话";
            this.BandedColumn12.Visible = true;
            this.BandedColumn12.Width = 116;

            this.BandedColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn13.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn13.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn13.Caption = "";
            this.BandedColumn13.FieldName = "RECEIVE_PROVINCE";
            this.BandedColumn13.Name = "dbRECEIVE_PROVINCE";
            this.BandedColumn13.ToolTip = "收件省份";
            this.BandedColumn13.Visible = true;
            this.BandedColumn13.Width = 61;

            this.BandedColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn14.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn14.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn14.Caption = "";
            this.BandedColumn14.FieldName = "RECEIVE_CITY";
            this.BandedColumn14.Name = "dbRECEIVE_CITY";
            this.BandedColumn14.ToolTip = "收件城市";
            this.BandedColumn14.Visible = true;
            this.BandedColumn14.Width = 61;

            this.BandedColumn15.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn15.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn15.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn15.Caption = "";
            this.BandedColumn15.FieldName = "RECEIVE_COUNTY";
            this.BandedColumn15.Name = "dbRECEIVE_COUNTY";
            this.BandedColumn15.ToolTip = "收件区县";
            this.BandedColumn15.Visible = true;
            this.BandedColumn15.Width = 73;

            this.BandedColumn16.Caption = "";
            this.BandedColumn16.FieldName = "LOAD_DESTINATION";
            this.BandedColumn16.Name = "dbLOAD_DESTINATION";
            this.BandedColumn16.ToolTip = "收件详细地址";
            this.BandedColumn16.Visible = true;
            this.BandedColumn16.Width = 148;

            this.BandFour.AppearanceHeader.Options.UseTextOptions = true;
            this.BandFour.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandFour.Caption = "其他";
            this.BandFour.Columns.Add(this.BandedColumn17);
            this.BandFour.Columns.Add(this.BandedColumn29);
            this.BandFour.Columns.Add(this.BandedColumn18);
            this.BandFour.Columns.Add(this.BandedColumn19);
            this.BandFour.Columns.Add(this.BandedColumn20);
            this.BandFour.Columns.Add(this.BandedColumn21);
            this.BandFour.Columns.Add(this.BandedColumn22);
            this.BandFour.Columns.Add(this.BandedColumn23);
            this.BandFour.Columns.Add(this.BandedColumn24);
            this.BandFour.Columns.Add(this.BandedColumn25);
            this.BandFour.MinWidth = 650;
            this.BandFour.Name = "gridBand4";
            this.BandFour.Width = 800;

            this.BandedColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn17.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn17.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn17.Caption = "";
            this.BandedColumn17.FieldName = "GOODS_NAME";
            this.BandedColumn17.Name = "dbGOODS_NAME";
            this.BandedColumn17.ToolTip = "物品类型";
            this.BandedColumn17.Visible = true;
            this.BandedColumn17.Width = 66;

            this.BandedColumn29.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn29.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn29.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn29.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn29.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn29.Caption = "";
            this.BandedColumn29.FieldName = "INER_NUM";
            this.BandedColumn29.Name = "dbINER_NUM";
            this.BandedColumn29.Visible = true;

            this.BandedColumn18.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn18.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn18.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn18.Caption = "";
            this.BandedColumn18.FieldName = "FEE_WEIGHT";
            this.BandedColumn18.Name = "dbFEE_WEIGHT";
            this.BandedColumn18.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BandedColumn18.ToolTip = "重量";
            this.BandedColumn18.Visible = true;
            this.BandedColumn18.Width = 69;

            this.BandedColumn19.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn19.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn19.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn19.Caption = "";
            this.BandedColumn19.FieldName = "STORE_PRICE";
            this.BandedColumn19.Name = "dbSTORE_PRICE";
            this.BandedColumn19.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BandedColumn19.Visible = true;

            this.BandedColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn20.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn20.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn20.Caption = "";
            this.BandedColumn20.FieldName = "TRAN_FEE";
            this.BandedColumn20.Name = "dbTRAN_FEE";
            this.BandedColumn20.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BandedColumn20.ToolTip = "运费";
            this.BandedColumn20.Visible = true;

            this.BandedColumn21.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn21.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn21.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn21.Caption = "";
            this.BandedColumn21.FieldName = "TOPAYMENT";
            this.BandedColumn21.Name = "dbTOPAYMENT";
            this.BandedColumn21.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BandedColumn21.ToolTip = "到付款";
            this.BandedColumn21.Visible = true;
            this.BandedColumn21.Width = 83;

            this.BandedColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn22.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn22.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn22.Caption = "";
            this.BandedColumn22.FieldName = "GOODS_PAYMENT";
            this.BandedColumn22.Name = "dbGOODS_PAYMENT";
            this.BandedColumn22.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BandedColumn22.ToolTip = "代收货款";
            this.BandedColumn22.Visible = true;
            this.BandedColumn22.Width = 91;

            this.BandedColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn23.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn23.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn23.Caption = "";
            this.BandedColumn23.FieldName = "RETURN_BILL_CODE";
            this.BandedColumn23.Name = "dbRETURN_BILL_CODE";
            this.BandedColumn23.ToolTip = "回单编号";
            this.BandedColumn23.Visible = true;
            this.BandedColumn23.Width = 97;

            this.BandedColumn24.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn24.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn24.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn24.Caption = "";
            this.BandedColumn24.FieldName = "TAKE_MAN";
            this.BandedColumn24.Name = "dbTAKE_MAN";
            this.BandedColumn24.ToolTip = "揽件人";
            this.BandedColumn24.Visible = true;
            this.BandedColumn24.Width = 76;

            this.BandedColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn25.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn25.Caption = "";
            this.BandedColumn25.FieldName = "REMARK";
            this.BandedColumn25.Name = "dbRemark";
            this.BandedColumn25.ToolTip = "备注";
            this.BandedColumn25.Visible = true;
            this.BandedColumn25.Width = 93;

            this.BandFive.AppearanceHeader.Options.UseTextOptions = true;
            this.BandFive.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandFive.Caption = "短信通知寄件人";
            this.BandFive.Columns.Add(this.BandedColumn26);
            this.BandFive.MinWidth = 100;
            this.BandFive.Name = "gridBand5";
            this.BandFive.Width = 100;

            this.BandedColumn26.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn26.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn26.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn26.Caption = "";
            this.BandedColumn26.ColumnEdit = this.checkEditRepository;
            this.BandedColumn26.FieldName = "SEND_SIGN_TYPE";
            this.BandedColumn26.Name = "dbSEND_SIGN_TYPE";
            this.BandedColumn26.OptionsColumn.FixedWidth = true;
            this.BandedColumn26.ToolTip = "签收发寄件人";
            this.BandedColumn26.Visible = true;
            this.BandedColumn26.Width = 50;

            this.checkEditRepository.AutoHeight = false;
            this.checkEditRepository.Name = "repositoryItemCheckEdit1";
            this.checkEditRepository.ReadOnly = true;
            this.checkEditRepository.ValueChecked = "1";
            this.checkEditRepository.ValueUnchecked = "0";

            this.BandSix.AppearanceHeader.Options.UseTextOptions = true;
            this.BandSix.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandSix.Caption = "短信通知收件人";
            this.BandSix.Columns.Add(this.BandedColumn27);
            this.BandSix.Columns.Add(this.BandedColumn28);
            this.BandSix.MinWidth = 200;
            this.BandSix.Name = "gridBand6";
            this.BandSix.Width = 200;

            this.BandedColumn27.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn27.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn27.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn27.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn27.Caption = "";
            this.BandedColumn27.ColumnEdit = this.checkEditRepository;
            this.BandedColumn27.FieldName = "DISP_RECEIVE_TYPE";
            this.BandedColumn27.Name = "dbDISP_RECEIVE_TYPE";
            this.BandedColumn27.OptionsColumn.FixedWidth = true;
            this.BandedColumn27.ToolTip = "揽件发收件人";
            this.BandedColumn27.Visible = true;
            this.BandedColumn27.Width = 48;

            this.BandedColumn28.AppearanceCell.Options.UseTextOptions = true;
            this.BandedColumn28.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn28.AppearanceHeader.Options.UseTextOptions = true;
            this.BandedColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandedColumn28.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.BandedColumn28.Caption = "";
            this.BandedColumn28.ColumnEdit = this.checkEditRepository;
            this.BandedColumn28.FieldName = "DISP_DISPA_TYPE";
            this.BandedColumn28.Name = "dbDISP_DISPA_TYPE";
            this.BandedColumn28.OptionsColumn.FixedWidth = true;
            this.BandedColumn28.ToolTip = "派件发收件人";
            this.BandedColumn28.Visible = true;
            this.BandedColumn28.Width = 50;

            this.selectCheckRepository.AutoHeight = false;
            this.selectCheckRepository.Name = "repositoryItemCheckEdit2";

            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView1";

            this.importBarButton.Caption = "下载运单Excel导入模板";
            this.importBarButton.Description = "Ctrl+M";
            this.importBarButton.Glyph = GetTemplateGlyph();
            this.importBarButton.Id = 12;
            this.importBarButton.Name = "btnDownLoadBillTemplate";

            this.toolTipController.AutoPopDelay = 8000;
            this.toolTipController.InitialDelay = 10;

            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 562);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportDataByDRARELORPrint";
            this.Text = "导入中通打印助手运单Excel";
            this.UserInfo = ((DotNet.Utilities.BaseUserInfo)(resources.GetObject("$this.UserInfo")));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoStartCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllCheck.Properties)).EndInit();
            this.gridPanel.ResumeLayout(false);
            this.gridPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FilePathEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectCheckRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
