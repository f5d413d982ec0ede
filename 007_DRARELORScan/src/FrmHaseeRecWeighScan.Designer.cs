using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.WinForm;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using DRARELOR;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OrderSDK;

namespace DRARELOR.Scan
{
	public partial class FrmHaseeRecWeighScan : BaseForm
    {
        /// <summary>
        /// The min- and max-weight spin edits start at decimal {20000,0,0,65536}, whose scale of 1
        /// gives 2000.0, capped at 10000. The bill code mask accepts up to 16 letters, digits or
        /// dots, or '=' signs plus two digits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHaseeRecWeighScan));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.barManagerForSiteFeeScan = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnIniti = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDel = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPortOption = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExport = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnBug = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkBillIn = new DevExpress.XtraEditors.CheckEdit();
            this.rdbSDK = new System.Windows.Forms.RadioButton();
            this.rdbAuto = new System.Windows.Forms.RadioButton();
            this.rdbDefault = new System.Windows.Forms.RadioButton();

            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkOldVoicePlay = new DevExpress.XtraEditors.CheckEdit();
            this.chkOnlyVoicePlayNumber = new DevExpress.XtraEditors.CheckEdit();

            this.lbS = new System.Windows.Forms.Label();
            this.lbV = new System.Windows.Forms.Label();
            this.tkbVolumeControl = new System.Windows.Forms.TrackBar();
            this.tkbSpeedControl = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkVoicePlay = new DevExpress.XtraEditors.CheckEdit();
            this.ckChangeRemarks = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsReal = new DevExpress.XtraEditors.CheckEdit();
            this.chkScanComponent = new DevExpress.XtraEditors.CheckEdit();
            this.chkBillGrantRecords = new DevExpress.XtraEditors.CheckEdit();
            this.labelClass = new DevExpress.XtraEditors.LabelControl();
            this.labelGoodsType = new DevExpress.XtraEditors.LabelControl();
            this.txtScanMan = new DevExpress.XtraEditors.TextEdit();
            this.lblScanMan = new DevExpress.XtraEditors.LabelControl();
            this.cmbGoodsType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LinkLbText = new System.Windows.Forms.LinkLabel();
            this.lbNumBer = new System.Windows.Forms.Label();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblUnitOfLength3 = new DevExpress.XtraEditors.LabelControl();
            this.lblUnitOfWeight1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            this.txtVolumeWeight = new DevExpress.XtraEditors.TextEdit();
            this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            this.cmbInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblHeight = new DevExpress.XtraEditors.LabelControl();
            this.lblVolumeWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblLength = new DevExpress.XtraEditors.LabelControl();
            this.plOcclusionNumber = new System.Windows.Forms.Panel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lbVoicePlay = new DevExpress.XtraEditors.LabelControl();
            this.RequiredItem3 = new DevExpress.XtraEditors.LabelControl();
            this.RequiredItem1 = new DevExpress.XtraEditors.LabelControl();
            this.lblUnit2 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFileMaxWeight = new DevExpress.XtraEditors.SpinEdit();
            this.chkFileMaxWeight = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditWeight = new DevExpress.XtraEditors.TextEdit();
            this.btnEditCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.lblUnit1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBalanceMinWeight = new DevExpress.XtraEditors.SpinEdit();
            this.chkBalanceMinWeight = new DevExpress.XtraEditors.CheckEdit();
            this.chkManualWeight = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditPiece = new DevExpress.XtraEditors.SpinEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.btnEditUpSiteORrecMan = new DevExpress.XtraEditors.ButtonEdit();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.lblCount = new DevExpress.XtraEditors.LabelControl();
            this.lblWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblUPsite = new DevExpress.XtraEditors.LabelControl();
            this.lblBillCode = new DevExpress.XtraEditors.LabelControl();
            this.gridViewSiteFeeScan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlSiteFeeScan = new DevExpress.XtraGrid.GridControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lbUploadFailCount = new DevExpress.XtraEditors.LabelControl();
            this.lblUploadNotice = new System.Windows.Forms.Label();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lbHint = new System.Windows.Forms.Label();
            this.lbNotUploadedCount = new DevExpress.XtraEditors.LabelControl();
            this.lbAlreadyUploadedCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.timerHaseeRecWeighScan = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForSiteFeeScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.chkBillIn.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOldVoicePlay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyVoicePlayNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbVolumeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSpeedControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVoicePlay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckChangeRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsReal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanComponent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBillGrantRecords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGoodsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolumeWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInterval.Properties)).BeginInit();
            this.plOcclusionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFileMaxWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileMaxWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBalanceMinWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBalanceMinWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPiece.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditUpSiteORrecMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSiteFeeScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSiteFeeScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManagerForSiteFeeScan
            // 
            this.barManagerForSiteFeeScan.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManagerForSiteFeeScan.DockControls.Add(this.barDockControlTop);
            this.barManagerForSiteFeeScan.DockControls.Add(this.barDockControlBottom);
            this.barManagerForSiteFeeScan.DockControls.Add(this.barDockControlLeft);
            this.barManagerForSiteFeeScan.DockControls.Add(this.barDockControlRight);
            this.barManagerForSiteFeeScan.Form = this;
            this.barManagerForSiteFeeScan.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnIniti,
            this.barBtnDel,
            this.barBtnPortOption,
            this.btnBug,
            this.barBtnExport});
            this.barManagerForSiteFeeScan.MaxItemId = 8;
            // 
            // bar1
            // 
            this.bar1.BarAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.bar1.BarAppearance.Normal.ForeColor = System.Drawing.Color.Black;
            this.bar1.BarAppearance.Normal.Options.UseFont = true;
            this.bar1.BarAppearance.Normal.Options.UseForeColor = true;
            this.bar1.BarName = "工具";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(140, 211);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnIniti, "", false, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnDel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnPortOption, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnExport, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "工具";
            // 
            // barBtnIniti
            // 
            this.barBtnIniti.Caption = "初始化";
            this.barBtnIniti.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtnIniti.Glyph")));
            this.barBtnIniti.Id = 0;
            this.barBtnIniti.Name = "barBtnIniti";
            this.barBtnIniti.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnIniti_ItemClick);
            // 
            // barBtnDel
            // 
            this.barBtnDel.Caption = "删除选择";
            this.barBtnDel.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtnDel.Glyph")));
            this.barBtnDel.Id = 1;
            this.barBtnDel.Name = "barBtnDel";
            toolTipTitleItem1.Text = "Ctrl+D";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.barBtnDel.SuperTip = superToolTip1;
            this.barBtnDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDel_ItemClick);
            // 
            // barBtnPortOption
            // 
            this.barBtnPortOption.Caption = "串口配置";
            this.barBtnPortOption.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtnPortOption.Glyph")));
            this.barBtnPortOption.Id = 4;
            this.barBtnPortOption.Name = "barBtnPortOption";
            this.barBtnPortOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPortOption_ItemClick);
            // 
            // barBtnExport
            // 
            this.barBtnExport.Caption = "导出";
            this.barBtnExport.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtnExport.Glyph")));
            this.barBtnExport.Id = 7;
            this.barBtnExport.Name = "barBtnExport";
            this.barBtnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExport_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1293, 33);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 570);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1293, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 33);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 537);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1293, 33);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 537);
            // 
            // btnBug
            // 
            this.btnBug.Caption = "Bug反馈";
            this.btnBug.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.btnBug.Id = 6;
            this.btnBug.Name = "btnBug";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.chkBillIn);
            this.panelControl1.Controls.Add(this.rdbSDK);
            this.panelControl1.Controls.Add(this.rdbAuto);
            this.panelControl1.Controls.Add(this.rdbDefault);

            this.panelControl1.Controls.Add(this.linkLabel1);
            this.panelControl1.Controls.Add(this.panel1);
            this.panelControl1.Controls.Add(this.chkVoicePlay);
            this.panelControl1.Controls.Add(this.ckChangeRemarks);
            this.panelControl1.Controls.Add(this.chkIsReal);
            this.panelControl1.Controls.Add(this.chkScanComponent);
            this.panelControl1.Controls.Add(this.chkBillGrantRecords);
            this.panelControl1.Controls.Add(this.labelClass);
            this.panelControl1.Controls.Add(this.labelGoodsType);
            this.panelControl1.Controls.Add(this.txtScanMan);
            this.panelControl1.Controls.Add(this.lblScanMan);
            this.panelControl1.Controls.Add(this.cmbGoodsType);
            this.panelControl1.Controls.Add(this.cmbClass);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 33);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1293, 132);
            this.panelControl1.TabIndex = 0;
            // 
            // chkBillIn
            // 
            this.chkBillIn.Location = new System.Drawing.Point(342, 89);
            this.chkBillIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBillIn.MenuManager = this.barManagerForSiteFeeScan;
            this.chkBillIn.Name = "chkBillIn";
            this.chkBillIn.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkBillIn.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkBillIn.Properties.Appearance.Options.UseFont = true;
            this.chkBillIn.Properties.Appearance.Options.UseForeColor = true;
            this.chkBillIn.Properties.Caption = "检查是否录单";
            this.chkBillIn.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkBillIn.Size = new System.Drawing.Size(112, 22);
            this.chkBillIn.TabIndex = 10;
            this.chkBillIn.TabStop = false;
            this.chkBillIn.Visible = false;
            this.chkBillIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkBillIn_KeyUp);
            // 
            // rdbSDK
            // 
            this.rdbSDK.AutoSize = true;
            this.rdbSDK.Font = new System.Drawing.Font("Tahoma", 10.5F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))));
            this.rdbSDK.ForeColor = System.Drawing.Color.Red;
            this.rdbSDK.Location = new System.Drawing.Point(766, 15);
            this.rdbSDK.Name = "rdbSDK";
            this.rdbSDK.Size = new System.Drawing.Size(86, 21);
            this.rdbSDK.TabIndex = 59;
            this.rdbSDK.TabStop = true;
            this.rdbSDK.Text = "视觉扫描";
            this.rdbSDK.UseVisualStyleBackColor = true;
            this.rdbSDK.Visible = false;
            this.rdbSDK.CheckedChanged += new System.EventHandler(this.rdbSDK_CheckedChanged);
            this.rdbSDK.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbSDK_KeyUp);
            // 
            // rdbAuto
            // 
            this.rdbAuto.AutoSize = true;
            this.rdbAuto.Font = new System.Drawing.Font("Tahoma", 10.5F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))));
            this.rdbAuto.ForeColor = System.Drawing.Color.Red;
            this.rdbAuto.Location = new System.Drawing.Point(673, 15);
            this.rdbAuto.Name = "rdbAuto";
            this.rdbAuto.Size = new System.Drawing.Size(86, 21);
            this.rdbAuto.TabIndex = 58;
            this.rdbAuto.TabStop = true;
            this.rdbAuto.Text = "自动扫描";
            this.rdbAuto.UseVisualStyleBackColor = true;
            this.rdbAuto.CheckedChanged += new System.EventHandler(this.rdbAuto_CheckedChanged);
            this.rdbAuto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbAuto_KeyUp);
            // 
            // rdbDefault
            // 
            this.rdbDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbDefault.AutoSize = true;
            this.rdbDefault.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.rdbDefault.ForeColor = System.Drawing.Color.Red;
            this.rdbDefault.Location = new System.Drawing.Point(582, 15);
            this.rdbDefault.Name = "rdbDefault";
            this.rdbDefault.Size = new System.Drawing.Size(86, 21);
            this.rdbDefault.TabIndex = 57;
            this.rdbDefault.TabStop = true;
            this.rdbDefault.Text = "巴枪扫描";
            this.rdbDefault.UseVisualStyleBackColor = true;
            this.rdbDefault.CheckedChanged += new System.EventHandler(this.rdbDefault_CheckedChanged);
            this.rdbDefault.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbDefault_KeyUp);

            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(882, 20);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(199, 14);
            this.linkLabel1.TabIndex = 51;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "点击下载神州收件称重扫描使用说明";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkOldVoicePlay);
            this.panel1.Controls.Add(this.chkOnlyVoicePlayNumber);
            this.panel1.Controls.Add(this.lbS);
            this.panel1.Controls.Add(this.lbV);
            this.panel1.Controls.Add(this.tkbVolumeControl);
            this.panel1.Controls.Add(this.tkbSpeedControl);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(582, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 74);
            this.panel1.TabIndex = 50;
            // 
            // chkOldVoicePlay
            // 
            this.chkOldVoicePlay.Location = new System.Drawing.Point(11, 44);
            this.chkOldVoicePlay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOldVoicePlay.Name = "chkOldVoicePlay";
            this.chkOldVoicePlay.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkOldVoicePlay.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkOldVoicePlay.Properties.Appearance.Options.UseFont = true;
            this.chkOldVoicePlay.Properties.Appearance.Options.UseForeColor = true;
            this.chkOldVoicePlay.Properties.Caption = "播报重量和业务员";
            this.chkOldVoicePlay.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkOldVoicePlay.Size = new System.Drawing.Size(145, 22);
            this.chkOldVoicePlay.TabIndex = 53;
            this.chkOldVoicePlay.TabStop = false;
            this.chkOldVoicePlay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkOldVoicePlay_KeyUp);
            // 
            // chkOnlyVoicePlayNumber
            // 
            this.chkOnlyVoicePlayNumber.Location = new System.Drawing.Point(196, 44);
            this.chkOnlyVoicePlayNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOnlyVoicePlayNumber.Name = "chkOnlyVoicePlayNumber";
            this.chkOnlyVoicePlayNumber.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkOnlyVoicePlayNumber.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkOnlyVoicePlayNumber.Properties.Appearance.Options.UseFont = true;
            this.chkOnlyVoicePlayNumber.Properties.Appearance.Options.UseForeColor = true;
            this.chkOnlyVoicePlayNumber.Properties.Caption = "播报流水线数字报层";
            this.chkOnlyVoicePlayNumber.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkOnlyVoicePlayNumber.Size = new System.Drawing.Size(164, 22);
            this.chkOnlyVoicePlayNumber.TabIndex = 51;
            this.chkOnlyVoicePlayNumber.TabStop = false;
            this.chkOnlyVoicePlayNumber.CheckedChanged += new System.EventHandler(this.chkOnlyVoicePlayNumber_CheckedChanged);
            this.chkOnlyVoicePlayNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkOnlyVoicePlayNumber_KeyUp);
            // 
            // lbS
            // 
            this.lbS.Location = new System.Drawing.Point(327, 16);
            this.lbS.Name = "lbS";
            this.lbS.Size = new System.Drawing.Size(57, 17);
            this.lbS.TabIndex = 49;
            this.lbS.Text = "(正常)";
            // 
            // lbV
            // 
            this.lbV.Location = new System.Drawing.Point(142, 14);
            this.lbV.Name = "lbV";
            this.lbV.Size = new System.Drawing.Size(57, 17);
            this.lbV.TabIndex = 48;
            this.lbV.Text = "(静音)";
            // 
            // tkbVolumeControl
            // 
            this.tkbVolumeControl.AutoSize = false;
            this.tkbVolumeControl.Location = new System.Drawing.Point(49, 7);
            this.tkbVolumeControl.Name = "tkbVolumeControl";
            this.tkbVolumeControl.Size = new System.Drawing.Size(96, 30);
            this.tkbVolumeControl.TabIndex = 43;
            this.tkbVolumeControl.Value = 10;
            this.tkbVolumeControl.Scroll += new System.EventHandler(this.tkbVolumeControl_Scroll);
            this.tkbVolumeControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tkbVolumeControl_KeyUp);
            // 
            // tkbSpeedControl
            // 
            this.tkbSpeedControl.AutoSize = false;
            this.tkbSpeedControl.Location = new System.Drawing.Point(235, 7);
            this.tkbSpeedControl.Name = "tkbSpeedControl";
            this.tkbSpeedControl.Size = new System.Drawing.Size(96, 30);
            this.tkbSpeedControl.TabIndex = 47;
            this.tkbSpeedControl.Scroll += new System.EventHandler(this.tkbSpeedControl_Scroll);
            this.tkbSpeedControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tkbSpeedControl_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 17);
            this.label1.TabIndex = 44;
            this.label1.Text = "音量：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.label2.Location = new System.Drawing.Point(195, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 17);
            this.label2.TabIndex = 46;
            this.label2.Text = "语速：";
            // 
            // chkVoicePlay
            // 
            this.chkVoicePlay.Location = new System.Drawing.Point(342, 52);
            this.chkVoicePlay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkVoicePlay.Name = "chkVoicePlay";
            this.chkVoicePlay.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkVoicePlay.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkVoicePlay.Properties.Appearance.Options.UseFont = true;
            this.chkVoicePlay.Properties.Appearance.Options.UseForeColor = true;
            this.chkVoicePlay.Properties.Caption = "开启语音播报";
            this.chkVoicePlay.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkVoicePlay.Size = new System.Drawing.Size(112, 22);
            this.chkVoicePlay.TabIndex = 49;
            this.chkVoicePlay.TabStop = false;
            this.chkVoicePlay.CheckedChanged += new System.EventHandler(this.chkVoicePlay_CheckedChanged);
            this.chkVoicePlay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkVoicePlay_KeyUp);
            // 
            // ckChangeRemarks
            // 
            this.ckChangeRemarks.Location = new System.Drawing.Point(198, 89);
            this.ckChangeRemarks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckChangeRemarks.Name = "ckChangeRemarks";
            this.ckChangeRemarks.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.ckChangeRemarks.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ckChangeRemarks.Properties.Appearance.Options.UseFont = true;
            this.ckChangeRemarks.Properties.Appearance.Options.UseForeColor = true;
            this.ckChangeRemarks.Properties.Caption = "保留备注信息";
            this.ckChangeRemarks.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.ckChangeRemarks.Size = new System.Drawing.Size(118, 22);
            this.ckChangeRemarks.TabIndex = 43;
            this.ckChangeRemarks.TabStop = false;
            this.ckChangeRemarks.CheckedChanged += new System.EventHandler(this.ckChangeRemarks_CheckedChanged);
            this.ckChangeRemarks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ckChangeRemarks_KeyUp);
            // 
            // chkIsReal
            // 
            this.chkIsReal.Location = new System.Drawing.Point(198, 49);
            this.chkIsReal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIsReal.Name = "chkIsReal";
            this.chkIsReal.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsReal.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkIsReal.Properties.Appearance.Options.UseFont = true;
            this.chkIsReal.Properties.Appearance.Options.UseForeColor = true;
            this.chkIsReal.Properties.Caption = "预检单号实名";
            this.chkIsReal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkIsReal.Size = new System.Drawing.Size(141, 22);
            this.chkIsReal.TabIndex = 16;
            this.chkIsReal.TabStop = false;
            this.chkIsReal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkIsReal_KeyUp);
            // 
            // chkScanComponent
            // 
            this.chkScanComponent.Location = new System.Drawing.Point(20, 49);
            this.chkScanComponent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkScanComponent.Name = "chkScanComponent";
            this.chkScanComponent.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkScanComponent.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkScanComponent.Properties.Appearance.Options.UseFont = true;
            this.chkScanComponent.Properties.Appearance.Options.UseForeColor = true;
            this.chkScanComponent.Properties.Caption = "检查是否收件扫描";
            this.chkScanComponent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkScanComponent.Size = new System.Drawing.Size(141, 22);
            this.chkScanComponent.TabIndex = 15;
            this.chkScanComponent.TabStop = false;
            this.chkScanComponent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkScanComponent_KeyUp);
            // 
            // chkBillGrantRecords
            // 
            this.chkBillGrantRecords.Location = new System.Drawing.Point(20, 89);
            this.chkBillGrantRecords.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBillGrantRecords.MenuManager = this.barManagerForSiteFeeScan;
            this.chkBillGrantRecords.Name = "chkBillGrantRecords";
            this.chkBillGrantRecords.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkBillGrantRecords.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkBillGrantRecords.Properties.Appearance.Options.UseFont = true;
            this.chkBillGrantRecords.Properties.Appearance.Options.UseForeColor = true;
            this.chkBillGrantRecords.Properties.Caption = "收件员/客户取记录";
            this.chkBillGrantRecords.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkBillGrantRecords.Size = new System.Drawing.Size(149, 22);
            this.chkBillGrantRecords.TabIndex = 5;
            this.chkBillGrantRecords.TabStop = false;
            this.chkBillGrantRecords.CheckedChanged += new System.EventHandler(this.chkBillGrantRecords_CheckedChanged);
            this.chkBillGrantRecords.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkBillGrantRecords_KeyUp);
            // 
            // labelClass
            // 
            this.labelClass.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.labelClass.Location = new System.Drawing.Point(9, 18);
            this.labelClass.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelClass.Name = "labelClass";
            this.labelClass.Size = new System.Drawing.Size(42, 17);
            this.labelClass.TabIndex = 6;
            this.labelClass.Text = "班次：";
            // 
            // labelGoodsType
            // 
            this.labelGoodsType.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.labelGoodsType.Location = new System.Drawing.Point(187, 18);
            this.labelGoodsType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelGoodsType.Name = "labelGoodsType";
            this.labelGoodsType.Size = new System.Drawing.Size(70, 17);
            this.labelGoodsType.TabIndex = 7;
            this.labelGoodsType.Text = "货物类型：";
            // 
            // txtScanMan
            // 
            this.txtScanMan.Location = new System.Drawing.Point(454, 14);
            this.txtScanMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtScanMan.MenuManager = this.barManagerForSiteFeeScan;
            this.txtScanMan.Name = "txtScanMan";
            this.txtScanMan.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.txtScanMan.Properties.Appearance.Options.UseFont = true;
            this.txtScanMan.Properties.ReadOnly = true;
            this.txtScanMan.Size = new System.Drawing.Size(114, 24);
            this.txtScanMan.TabIndex = 2;
            this.txtScanMan.TabStop = false;
            this.txtScanMan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtScanMan_KeyUp);
            // 
            // lblScanMan
            // 
            this.lblScanMan.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblScanMan.Location = new System.Drawing.Point(392, 18);
            this.lblScanMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblScanMan.Name = "lblScanMan";
            this.lblScanMan.Size = new System.Drawing.Size(56, 17);
            this.lblScanMan.TabIndex = 8;
            this.lblScanMan.Text = "扫描人：";
            // 
            // cmbGoodsType
            // 
            this.cmbGoodsType.Location = new System.Drawing.Point(263, 14);
            this.cmbGoodsType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbGoodsType.MenuManager = this.barManagerForSiteFeeScan;
            this.cmbGoodsType.Name = "cmbGoodsType";
            this.cmbGoodsType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.cmbGoodsType.Properties.Appearance.Options.UseFont = true;
            this.cmbGoodsType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGoodsType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbGoodsType.Size = new System.Drawing.Size(114, 24);
            this.cmbGoodsType.TabIndex = 1;
            this.cmbGoodsType.TabStop = false;
            this.cmbGoodsType.SelectedIndexChanged += new System.EventHandler(this.cmbGoodsType_SelectedIndexChanged);
            this.cmbGoodsType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbGoodsType_KeyUp);
            // 
            // cmbClass
            // 
            this.cmbClass.Location = new System.Drawing.Point(57, 14);
            this.cmbClass.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbClass.MenuManager = this.barManagerForSiteFeeScan;
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.cmbClass.Properties.Appearance.Options.UseFont = true;
            this.cmbClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbClass.Size = new System.Drawing.Size(114, 24);
            this.cmbClass.TabIndex = 0;
            this.cmbClass.TabStop = false;
            this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
            this.cmbClass.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbClass_KeyUp);
            // 
            // LinkLbText
            // 
            this.LinkLbText.AutoSize = true;
            this.LinkLbText.Location = new System.Drawing.Point(786, 128);
            this.LinkLbText.Name = "LinkLbText";
            this.LinkLbText.Size = new System.Drawing.Size(103, 14);
            this.LinkLbText.TabIndex = 46;
            this.LinkLbText.TabStop = true;
            this.LinkLbText.Text = "点此下载配置文档";
            this.LinkLbText.Visible = false;
            this.LinkLbText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLbText_LinkClicked);
            // 
            // lbNumBer
            // 
            this.lbNumBer.AutoSize = true;
            this.lbNumBer.Font = new System.Drawing.Font("Tahoma", 70F);
            this.lbNumBer.Location = new System.Drawing.Point(790, 13);
            this.lbNumBer.Name = "lbNumBer";
            this.lbNumBer.Size = new System.Drawing.Size(99, 113);
            this.lbNumBer.TabIndex = 47;
            this.lbNumBer.Text = "0";
            this.lbNumBer.Visible = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblUnitOfLength3);
            this.panelControl2.Controls.Add(this.lblUnitOfWeight1);
            this.panelControl2.Controls.Add(this.spinEditHeight);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.spinEditWidth);
            this.panelControl2.Controls.Add(this.txtVolumeWeight);
            this.panelControl2.Controls.Add(this.spinEditLength);
            this.panelControl2.Controls.Add(this.cmbInterval);
            this.panelControl2.Controls.Add(this.lblHeight);
            this.panelControl2.Controls.Add(this.lblVolumeWeight);
            this.panelControl2.Controls.Add(this.lblWidth);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.lblLength);
            this.panelControl2.Controls.Add(this.plOcclusionNumber);
            this.panelControl2.Controls.Add(this.LinkLbText);
            this.panelControl2.Controls.Add(this.RequiredItem3);
            this.panelControl2.Controls.Add(this.lbNumBer);
            this.panelControl2.Controls.Add(this.RequiredItem1);
            this.panelControl2.Controls.Add(this.lblUnit2);
            this.panelControl2.Controls.Add(this.spinEditFileMaxWeight);
            this.panelControl2.Controls.Add(this.chkFileMaxWeight);
            this.panelControl2.Controls.Add(this.spinEditWeight);
            this.panelControl2.Controls.Add(this.btnEditCustomer);
            this.panelControl2.Controls.Add(this.lblCustomerName);
            this.panelControl2.Controls.Add(this.lblUnit1);
            this.panelControl2.Controls.Add(this.spinEditBalanceMinWeight);
            this.panelControl2.Controls.Add(this.chkBalanceMinWeight);
            this.panelControl2.Controls.Add(this.chkManualWeight);
            this.panelControl2.Controls.Add(this.spinEditPiece);
            this.panelControl2.Controls.Add(this.txtRemark);
            this.panelControl2.Controls.Add(this.btnEditUpSiteORrecMan);
            this.panelControl2.Controls.Add(this.txtBillCode);
            this.panelControl2.Controls.Add(this.lblRemark);
            this.panelControl2.Controls.Add(this.lblCount);
            this.panelControl2.Controls.Add(this.lblWeight);
            this.panelControl2.Controls.Add(this.lblUPsite);
            this.panelControl2.Controls.Add(this.lblBillCode);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 165);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1293, 169);
            this.panelControl2.TabIndex = 1;
            // 
            // lblUnitOfLength3
            // 
            this.lblUnitOfLength3.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblUnitOfLength3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblUnitOfLength3.Location = new System.Drawing.Point(349, 123);
            this.lblUnitOfLength3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblUnitOfLength3.Name = "lblUnitOfLength3";
            this.lblUnitOfLength3.Size = new System.Drawing.Size(19, 17);
            this.lblUnitOfLength3.TabIndex = 33;
            this.lblUnitOfLength3.Text = "CM";
            this.lblUnitOfLength3.Visible = false;
            // 
            // lblUnitOfWeight1
            // 
            this.lblUnitOfWeight1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblUnitOfWeight1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblUnitOfWeight1.Location = new System.Drawing.Point(706, 20);
            this.lblUnitOfWeight1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblUnitOfWeight1.Name = "lblUnitOfWeight1";
            this.lblUnitOfWeight1.Size = new System.Drawing.Size(17, 17);
            this.lblUnitOfWeight1.TabIndex = 30;
            this.lblUnitOfWeight1.Text = "KG";
            this.lblUnitOfWeight1.Visible = false;
            // 
            // spinEditHeight
            // 
            this.spinEditHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spinEditHeight.Location = new System.Drawing.Point(282, 117);
            this.spinEditHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditHeight.Name = "spinEditHeight";
            this.spinEditHeight.Properties.Appearance.Font = new System.Drawing.Font("宋体", 15.75F);
            this.spinEditHeight.Properties.Appearance.Options.UseFont = true;
            this.spinEditHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditHeight.Properties.Mask.EditMask = "n";
            this.spinEditHeight.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEditHeight.Size = new System.Drawing.Size(59, 28);
            this.spinEditHeight.TabIndex = 29;
            this.spinEditHeight.Visible = false;
            this.spinEditHeight.EditValueChanged += new System.EventHandler(this.spinEditLength_EditValueChanged);
            this.spinEditHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LenKeyUp);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(1090, 128);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(15, 14);
            this.labelControl1.TabIndex = 58;
            this.labelControl1.Text = "秒";
            // 
            // spinEditWidth
            // 
            this.spinEditWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spinEditWidth.Location = new System.Drawing.Point(175, 117);
            this.spinEditWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditWidth.Name = "spinEditWidth";
            this.spinEditWidth.Properties.Appearance.Font = new System.Drawing.Font("宋体", 15.75F);
            this.spinEditWidth.Properties.Appearance.Options.UseFont = true;
            this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditWidth.Properties.Mask.EditMask = "n";
            this.spinEditWidth.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEditWidth.Size = new System.Drawing.Size(59, 28);
            this.spinEditWidth.TabIndex = 28;
            this.spinEditWidth.Visible = false;
            this.spinEditWidth.EditValueChanged += new System.EventHandler(this.spinEditLength_EditValueChanged);
            this.spinEditWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LenKeyUp);
            // 
            // txtVolumeWeight
            // 
            this.txtVolumeWeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVolumeWeight.Enabled = false;
            this.txtVolumeWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtVolumeWeight.Location = new System.Drawing.Point(631, 13);
            this.txtVolumeWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVolumeWeight.Name = "txtVolumeWeight";
            this.txtVolumeWeight.Properties.Appearance.Font = new System.Drawing.Font("宋体", 15.75F);
            this.txtVolumeWeight.Properties.Appearance.Options.UseFont = true;
            this.txtVolumeWeight.Properties.Mask.EditMask = "n";
            this.txtVolumeWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtVolumeWeight.Size = new System.Drawing.Size(66, 28);
            this.txtVolumeWeight.TabIndex = 28;
            this.txtVolumeWeight.TabStop = false;
            this.txtVolumeWeight.Visible = false;
            // 
            // spinEditLength
            // 
            this.spinEditLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLength.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spinEditLength.Location = new System.Drawing.Point(67, 117);
            this.spinEditLength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditLength.Name = "spinEditLength";
            this.spinEditLength.Properties.Appearance.Font = new System.Drawing.Font("宋体", 15.75F);
            this.spinEditLength.Properties.Appearance.Options.UseFont = true;
            this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditLength.Properties.Mask.EditMask = "n";
            this.spinEditLength.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEditLength.Size = new System.Drawing.Size(59, 28);
            this.spinEditLength.TabIndex = 27;
            this.spinEditLength.Visible = false;
            this.spinEditLength.EditValueChanged += new System.EventHandler(this.spinEditLength_EditValueChanged);
            this.spinEditLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LenKeyUp);
            // 
            // cmbInterval
            // 
            this.cmbInterval.AllowDrop = true;
            this.cmbInterval.EditValue = "30";
            this.cmbInterval.Location = new System.Drawing.Point(1037, 123);
            this.cmbInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbInterval.MenuManager = this.barManagerForSiteFeeScan;
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.cmbInterval.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.cmbInterval.Properties.Appearance.Options.UseFont = true;
            this.cmbInterval.Properties.Appearance.Options.UseForeColor = true;
            this.cmbInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInterval.Properties.Items.AddRange(new object[] {
            "5",
            "10",
            "30",
            "60"});
            this.cmbInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbInterval.Size = new System.Drawing.Size(47, 24);
            this.cmbInterval.TabIndex = 57;
            this.cmbInterval.TabStop = false;
            this.cmbInterval.SelectedValueChanged += new System.EventHandler(this.cmbInterval_SelectedValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblHeight.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblHeight.Location = new System.Drawing.Point(240, 123);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(42, 17);
            this.lblHeight.TabIndex = 32;
            this.lblHeight.Text = "高度：";
            this.lblHeight.Visible = false;
            // 
            // lblVolumeWeight
            // 
            this.lblVolumeWeight.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblVolumeWeight.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblVolumeWeight.Location = new System.Drawing.Point(565, 19);
            this.lblVolumeWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblVolumeWeight.Name = "lblVolumeWeight";
            this.lblVolumeWeight.Size = new System.Drawing.Size(60, 17);
            this.lblVolumeWeight.TabIndex = 29;
            this.lblVolumeWeight.Text = "体积重：";
            this.lblVolumeWeight.Visible = false;
            // 
            // lblWidth
            // 
            this.lblWidth.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblWidth.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblWidth.Location = new System.Drawing.Point(132, 122);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(42, 17);
            this.lblWidth.TabIndex = 31;
            this.lblWidth.Text = "宽度：";
            this.lblWidth.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Location = new System.Drawing.Point(928, 128);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(105, 14);
            this.labelControl3.TabIndex = 56;
            this.labelControl3.Text = "数据上传时间：";
            // 
            // lblLength
            // 
            this.lblLength.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblLength.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblLength.Location = new System.Drawing.Point(24, 122);
            this.lblLength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(42, 17);
            this.lblLength.TabIndex = 30;
            this.lblLength.Text = "长度：";
            this.lblLength.Visible = false;
            // 
            // plOcclusionNumber
            // 
            this.plOcclusionNumber.Controls.Add(this.labelControl5);
            this.plOcclusionNumber.Controls.Add(this.lbVoicePlay);
            this.plOcclusionNumber.Location = new System.Drawing.Point(731, 14);
            this.plOcclusionNumber.Name = "plOcclusionNumber";
            this.plOcclusionNumber.Size = new System.Drawing.Size(173, 139);
            this.plOcclusionNumber.TabIndex = 48;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("宋体", 15F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Location = new System.Drawing.Point(23, 84);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(147, 20);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "未开启数字报层";
            // 
            // lbVoicePlay
            // 
            this.lbVoicePlay.Appearance.Font = new System.Drawing.Font("宋体", 15F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVoicePlay.Location = new System.Drawing.Point(23, 34);
            this.lbVoicePlay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbVoicePlay.Name = "lbVoicePlay";
            this.lbVoicePlay.Size = new System.Drawing.Size(147, 20);
            this.lbVoicePlay.TabIndex = 16;
            this.lbVoicePlay.Text = "未开启语音播报";
            // 
            // RequiredItem3
            // 
            this.RequiredItem3.Location = new System.Drawing.Point(25, 113);
            this.RequiredItem3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RequiredItem3.Name = "RequiredItem3";
            this.RequiredItem3.Size = new System.Drawing.Size(7, 14);
            this.RequiredItem3.TabIndex = 38;
            this.RequiredItem3.Text = "*";
            // 
            // RequiredItem1
            // 
            this.RequiredItem1.Location = new System.Drawing.Point(381, 21);
            this.RequiredItem1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RequiredItem1.Name = "RequiredItem1";
            this.RequiredItem1.Size = new System.Drawing.Size(7, 14);
            this.RequiredItem1.TabIndex = 36;
            this.RequiredItem1.Text = "*";
            // 
            // lblUnit2
            // 
            this.lblUnit2.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblUnit2.Location = new System.Drawing.Point(1112, 56);
            this.lblUnit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(17, 17);
            this.lblUnit2.TabIndex = 35;
            this.lblUnit2.Text = "KG";
            // 
            // spinEditFileMaxWeight
            // 
            this.spinEditFileMaxWeight.EditValue = new decimal(new int[] {
            20000,
            0,
            0,
            65536});
            this.spinEditFileMaxWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spinEditFileMaxWeight.Location = new System.Drawing.Point(1048, 54);
            this.spinEditFileMaxWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditFileMaxWeight.MenuManager = this.barManagerForSiteFeeScan;
            this.spinEditFileMaxWeight.Name = "spinEditFileMaxWeight";
            this.spinEditFileMaxWeight.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.spinEditFileMaxWeight.Properties.Appearance.Options.UseFont = true;
            this.spinEditFileMaxWeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditFileMaxWeight.Properties.Mask.EditMask = "n";
            this.spinEditFileMaxWeight.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEditFileMaxWeight.Size = new System.Drawing.Size(57, 20);
            this.spinEditFileMaxWeight.TabIndex = 34;
            this.spinEditFileMaxWeight.TabStop = false;
            this.spinEditFileMaxWeight.EditValueChanged += new System.EventHandler(this.spinEditFileMaxWeight_EditValueChanged);
            this.spinEditFileMaxWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.spinEditFileMaxWeight_KeyUp);
            // 
            // chkFileMaxWeight
            // 
            this.chkFileMaxWeight.Location = new System.Drawing.Point(926, 53);
            this.chkFileMaxWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkFileMaxWeight.Name = "chkFileMaxWeight";
            this.chkFileMaxWeight.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkFileMaxWeight.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkFileMaxWeight.Properties.Appearance.Options.UseFont = true;
            this.chkFileMaxWeight.Properties.Appearance.Options.UseForeColor = true;
            this.chkFileMaxWeight.Properties.Caption = "文件最大重量";
            this.chkFileMaxWeight.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkFileMaxWeight.Size = new System.Drawing.Size(126, 22);
            this.chkFileMaxWeight.TabIndex = 33;
            this.chkFileMaxWeight.TabStop = false;
            this.chkFileMaxWeight.CheckedChanged += new System.EventHandler(this.chkFileMaxWeight_CheckedChanged);
            this.chkFileMaxWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkFileMaxWeight_KeyUp);
            // 
            // spinEditWeight
            // 
            this.spinEditWeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spinEditWeight.Location = new System.Drawing.Point(454, 58);
            this.spinEditWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditWeight.MenuManager = this.barManagerForSiteFeeScan;
            this.spinEditWeight.Name = "spinEditWeight";
            this.spinEditWeight.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.spinEditWeight.Properties.Appearance.Options.UseFont = true;
            this.spinEditWeight.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEditWeight.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.spinEditWeight.Properties.Mask.EditMask = "n2";
            this.spinEditWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.spinEditWeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.spinEditWeight.Size = new System.Drawing.Size(260, 36);
            this.spinEditWeight.TabIndex = 6;
            this.spinEditWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.spinEditWeight_KeyUp);
            // 
            // btnEditCustomer
            // 
            this.btnEditCustomer.EditValue = "";
            this.btnEditCustomer.Location = new System.Drawing.Point(454, 110);
            this.btnEditCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditCustomer.Name = "btnEditCustomer";
            this.btnEditCustomer.Properties.Appearance.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEditCustomer.Properties.Appearance.Options.UseFont = true;
            this.btnEditCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "Select", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", 1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "Delete", null, true)});
            this.btnEditCustomer.Size = new System.Drawing.Size(260, 28);
            this.btnEditCustomer.TabIndex = 3;
            this.btnEditCustomer.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditCustomer_ButtonClick);
            this.btnEditCustomer.EditValueChanged += new System.EventHandler(this.btnEditCustomer_EditValueChanged);
            this.btnEditCustomer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnEditCustomer_KeyUp);
            this.btnEditCustomer.Leave += new System.EventHandler(this.btnEditCustomer_Leave);
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblCustomerName.Location = new System.Drawing.Point(381, 118);
            this.lblCustomerName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(75, 14);
            this.lblCustomerName.TabIndex = 15;
            this.lblCustomerName.Text = "客户名称：";
            // 
            // lblUnit1
            // 
            this.lblUnit1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblUnit1.Location = new System.Drawing.Point(1112, 16);
            this.lblUnit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(17, 17);
            this.lblUnit1.TabIndex = 11;
            this.lblUnit1.Text = "KG";
            // 
            // spinEditBalanceMinWeight
            // 
            this.spinEditBalanceMinWeight.EditValue = new decimal(new int[] {
            20000,
            0,
            0,
            65536});
            this.spinEditBalanceMinWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spinEditBalanceMinWeight.Location = new System.Drawing.Point(1048, 14);
            this.spinEditBalanceMinWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditBalanceMinWeight.MenuManager = this.barManagerForSiteFeeScan;
            this.spinEditBalanceMinWeight.Name = "spinEditBalanceMinWeight";
            this.spinEditBalanceMinWeight.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.spinEditBalanceMinWeight.Properties.Appearance.Options.UseFont = true;
            this.spinEditBalanceMinWeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBalanceMinWeight.Properties.Mask.EditMask = "n";
            this.spinEditBalanceMinWeight.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEditBalanceMinWeight.Size = new System.Drawing.Size(57, 20);
            this.spinEditBalanceMinWeight.TabIndex = 19;
            this.spinEditBalanceMinWeight.TabStop = false;
            this.spinEditBalanceMinWeight.EditValueChanged += new System.EventHandler(this.spinEditBalanceMinWeight_EditValueChanged);
            this.spinEditBalanceMinWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.spinEditBalanceMinWeight_KeyUp);
            // 
            // chkBalanceMinWeight
            // 
            this.chkBalanceMinWeight.Location = new System.Drawing.Point(926, 13);
            this.chkBalanceMinWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBalanceMinWeight.Name = "chkBalanceMinWeight";
            this.chkBalanceMinWeight.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkBalanceMinWeight.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkBalanceMinWeight.Properties.Appearance.Options.UseFont = true;
            this.chkBalanceMinWeight.Properties.Appearance.Options.UseForeColor = true;
            this.chkBalanceMinWeight.Properties.Caption = "称重最小重量";
            this.chkBalanceMinWeight.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkBalanceMinWeight.Size = new System.Drawing.Size(126, 22);
            this.chkBalanceMinWeight.TabIndex = 9;
            this.chkBalanceMinWeight.TabStop = false;
            this.chkBalanceMinWeight.CheckedChanged += new System.EventHandler(this.chkBalanceMinWeight_CheckedChanged);
            this.chkBalanceMinWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkBalanceMinWeight_KeyUp);
            // 
            // chkManualWeight
            // 
            this.chkManualWeight.Location = new System.Drawing.Point(926, 93);
            this.chkManualWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkManualWeight.Name = "chkManualWeight";
            this.chkManualWeight.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkManualWeight.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.chkManualWeight.Properties.Appearance.Options.UseFont = true;
            this.chkManualWeight.Properties.Appearance.Options.UseForeColor = true;
            this.chkManualWeight.Properties.Caption = "手工输入重量";
            this.chkManualWeight.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkManualWeight.Size = new System.Drawing.Size(126, 22);
            this.chkManualWeight.TabIndex = 8;
            this.chkManualWeight.TabStop = false;
            this.chkManualWeight.CheckedChanged += new System.EventHandler(this.chkManualWeight_CheckedChanged);
            this.chkManualWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkManualWeight_KeyUp);
            // 
            // spinEditPiece
            // 
            this.spinEditPiece.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditPiece.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.spinEditPiece.Location = new System.Drawing.Point(455, 14);
            this.spinEditPiece.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditPiece.MenuManager = this.barManagerForSiteFeeScan;
            this.spinEditPiece.Name = "spinEditPiece";
            this.spinEditPiece.Properties.Appearance.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.spinEditPiece.Properties.Appearance.Options.UseFont = true;
            this.spinEditPiece.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditPiece.Properties.Mask.EditMask = "d";
            this.spinEditPiece.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEditPiece.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditPiece.Properties.ReadOnly = true;
            this.spinEditPiece.Size = new System.Drawing.Size(104, 28);
            this.spinEditPiece.TabIndex = 4;
            this.spinEditPiece.TabStop = false;
            this.spinEditPiece.KeyUp += new System.Windows.Forms.KeyEventHandler(this.spinEditPiece_KeyUp);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(87, 106);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MenuManager = this.barManagerForSiteFeeScan;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.Appearance.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.Properties.Appearance.Options.UseFont = true;
            this.txtRemark.Properties.MaxLength = 50;
            this.txtRemark.Size = new System.Drawing.Size(260, 28);
            this.txtRemark.TabIndex = 5;
            this.txtRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemark_KeyPress);
            this.txtRemark.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRemark_KeyUp);
            // 
            // btnEditUpSiteORrecMan
            // 
            this.btnEditUpSiteORrecMan.EditValue = "";
            this.btnEditUpSiteORrecMan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEditUpSiteORrecMan.Location = new System.Drawing.Point(87, 14);
            this.btnEditUpSiteORrecMan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditUpSiteORrecMan.MenuManager = this.barManagerForSiteFeeScan;
            this.btnEditUpSiteORrecMan.Name = "btnEditUpSiteORrecMan";
            this.btnEditUpSiteORrecMan.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnEditUpSiteORrecMan.Properties.Appearance.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEditUpSiteORrecMan.Properties.Appearance.Options.UseBackColor = true;
            this.btnEditUpSiteORrecMan.Properties.Appearance.Options.UseFont = true;
            this.btnEditUpSiteORrecMan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "Select", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", "Delete", null, true)});
            this.btnEditUpSiteORrecMan.Size = new System.Drawing.Size(288, 28);
            this.btnEditUpSiteORrecMan.TabIndex = 0;
            this.btnEditUpSiteORrecMan.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Question;
            this.btnEditUpSiteORrecMan.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditUpSiteORrecMan_ButtonClick);
            this.btnEditUpSiteORrecMan.EditValueChanged += new System.EventHandler(this.btnEditUpSiteORrecMan_EditValueChanged);
            this.btnEditUpSiteORrecMan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnEditUpSiteORrecMan_KeyUp);
            this.btnEditUpSiteORrecMan.Leave += new System.EventHandler(this.btnEditUpSiteORrecMan_Leave);
            // 
            // txtBillCode
            // 
            this.txtBillCode.EditValue = "";
            this.txtBillCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBillCode.Location = new System.Drawing.Point(87, 58);
            this.txtBillCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillCode.MenuManager = this.barManagerForSiteFeeScan;
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtBillCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtBillCode.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtBillCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtBillCode.Properties.Appearance.Options.UseFont = true;
            this.txtBillCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtBillCode.Properties.Mask.EditMask = "[a-zA-Z0-9.]{0,16}|[=]+\\d{0,2}";
            this.txtBillCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBillCode.Size = new System.Drawing.Size(288, 36);
            this.txtBillCode.TabIndex = 2;
            this.txtBillCode.TextChanged += new System.EventHandler(this.txtBillCode_TextChanged);
            this.txtBillCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillCode_KeyPress);
            // 
            // lblRemark
            // 
            this.lblRemark.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblRemark.Location = new System.Drawing.Point(41, 115);
            this.lblRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(45, 14);
            this.lblRemark.TabIndex = 18;
            this.lblRemark.Text = "备注：";
            // 
            // lblCount
            // 
            this.lblCount.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblCount.Location = new System.Drawing.Point(409, 19);
            this.lblCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(45, 14);
            this.lblCount.TabIndex = 16;
            this.lblCount.Text = "件数：";
            // 
            // lblWeight
            // 
            this.lblWeight.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblWeight.Location = new System.Drawing.Point(382, 71);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(75, 14);
            this.lblWeight.TabIndex = 17;
            this.lblWeight.Text = "电子称重：";
            // 
            // lblUPsite
            // 
            this.lblUPsite.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUPsite.Location = new System.Drawing.Point(24, 20);
            this.lblUPsite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblUPsite.Name = "lblUPsite";
            this.lblUPsite.Size = new System.Drawing.Size(60, 14);
            this.lblUPsite.TabIndex = 12;
            this.lblUPsite.Text = "业务员：";
            // 
            // lblBillCode
            // 
            this.lblBillCode.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblBillCode.Location = new System.Drawing.Point(9, 69);
            this.lblBillCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.Size = new System.Drawing.Size(75, 14);
            this.lblBillCode.TabIndex = 14;
            this.lblBillCode.Text = "运单编号：";
            // 
            // gridViewSiteFeeScan
            // 
            this.gridViewSiteFeeScan.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gridViewSiteFeeScan.Appearance.FocusedRow.Options.UseBackColor = true;// 设置行的背景颜色（当有焦点行时，变蓝色）
            this.gridViewSiteFeeScan.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridViewSiteFeeScan.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridViewSiteFeeScan.Appearance.Row.Options.UseFont = true;
            this.gridViewSiteFeeScan.Appearance.Row.Options.UseForeColor = true;
            this.gridViewSiteFeeScan.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gridViewSiteFeeScan.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewSiteFeeScan.GridControl = this.gridControlSiteFeeScan;
            this.gridViewSiteFeeScan.Name = "gridViewSiteFeeScan";
            this.gridViewSiteFeeScan.OptionsBehavior.Editable = false;
            this.gridViewSiteFeeScan.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridViewSiteFeeScan.OptionsCustomization.AllowFilter = false;
            this.gridViewSiteFeeScan.OptionsCustomization.AllowSort = false;
            this.gridViewSiteFeeScan.OptionsSelection.MultiSelect = true;
            this.gridViewSiteFeeScan.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewSiteFeeScan.OptionsView.ShowFooter = true;
            this.gridViewSiteFeeScan.OptionsView.ShowGroupPanel = false;
            this.gridViewSiteFeeScan.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridViewSiteFeeScan_RowCellClick);
            this.gridViewSiteFeeScan.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewSiteFeeScan_RowCellStyle);
            this.gridViewSiteFeeScan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewSiteFeeScan_KeyUp);
            // 
            // gridControlSiteFeeScan
            // 
            this.gridControlSiteFeeScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSiteFeeScan.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlSiteFeeScan.Location = new System.Drawing.Point(2, 41);
            this.gridControlSiteFeeScan.MainView = this.gridViewSiteFeeScan;
            this.gridControlSiteFeeScan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlSiteFeeScan.MenuManager = this.barManagerForSiteFeeScan;
            this.gridControlSiteFeeScan.Name = "gridControlSiteFeeScan";
            this.gridControlSiteFeeScan.Size = new System.Drawing.Size(1289, 193);
            this.gridControlSiteFeeScan.TabIndex = 2;
            this.gridControlSiteFeeScan.TabStop = false;
            this.gridControlSiteFeeScan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSiteFeeScan});
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.gridControlSiteFeeScan);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 334);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1293, 236);
            this.panelControl3.TabIndex = 7;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lbUploadFailCount);
            this.panelControl4.Controls.Add(this.lblUploadNotice);
            this.panelControl4.Controls.Add(this.labelControl8);
            this.panelControl4.Controls.Add(this.lbHint);
            this.panelControl4.Controls.Add(this.lbNotUploadedCount);
            this.panelControl4.Controls.Add(this.lbAlreadyUploadedCount);
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.labelControl4);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1289, 39);
            this.panelControl4.TabIndex = 8;
            // 
            // lbUploadFailCount
            // 
            this.lbUploadFailCount.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbUploadFailCount.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbUploadFailCount.Location = new System.Drawing.Point(366, 11);
            this.lbUploadFailCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbUploadFailCount.Name = "lbUploadFailCount";
            this.lbUploadFailCount.Size = new System.Drawing.Size(36, 17);
            this.lbUploadFailCount.TabIndex = 64;
            this.lbUploadFailCount.Text = "0 /单";
            // 
            // lblUploadNotice
            // 
            this.lblUploadNotice.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadNotice.ForeColor = System.Drawing.Color.Red;
            this.lblUploadNotice.Location = new System.Drawing.Point(440, 11);
            this.lblUploadNotice.Name = "lblUploadNotice";
            this.lblUploadNotice.Size = new System.Drawing.Size(356, 22);
            this.lblUploadNotice.TabIndex = 59;
            this.lblUploadNotice.Text = "扫描数据无需手动上传，稍后会自动上传服务器。";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl8.Location = new System.Drawing.Point(283, 11);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(75, 17);
            this.labelControl8.TabIndex = 63;
            this.labelControl8.Text = "上传失败：";
            // 
            // lbHint
            // 
            this.lbHint.AutoSize = true;
            this.lbHint.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbHint.ForeColor = System.Drawing.Color.Red;
            this.lbHint.Location = new System.Drawing.Point(812, 11);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(17, 17);
            this.lbHint.TabIndex = 57;
            this.lbHint.Text = "*";
            this.lbHint.Visible = false;
            // 
            // lbNotUploadedCount
            // 
            this.lbNotUploadedCount.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbNotUploadedCount.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbNotUploadedCount.Location = new System.Drawing.Point(223, 11);
            this.lbNotUploadedCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbNotUploadedCount.Name = "lbNotUploadedCount";
            this.lbNotUploadedCount.Size = new System.Drawing.Size(36, 17);
            this.lbNotUploadedCount.TabIndex = 53;
            this.lbNotUploadedCount.Text = "0 /单";
            // 
            // lbAlreadyUploadedCount
            // 
            this.lbAlreadyUploadedCount.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbAlreadyUploadedCount.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lbAlreadyUploadedCount.Location = new System.Drawing.Point(80, 11);
            this.lbAlreadyUploadedCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbAlreadyUploadedCount.Name = "lbAlreadyUploadedCount";
            this.lbAlreadyUploadedCount.Size = new System.Drawing.Size(36, 17);
            this.lbAlreadyUploadedCount.TabIndex = 52;
            this.lbAlreadyUploadedCount.Text = "0 /单";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Green;
            this.labelControl2.Location = new System.Drawing.Point(14, 11);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 17);
            this.labelControl2.TabIndex = 50;
            this.labelControl2.Text = "已上传：";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Location = new System.Drawing.Point(157, 11);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 17);
            this.labelControl4.TabIndex = 51;
            this.labelControl4.Text = "未上传：";
            // 
            // timerHaseeRecWeighScan
            // 
            this.timerHaseeRecWeighScan.Interval = 1000;
            // 
            // FrmHaseeRecWeighScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1293, 570);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmHaseeRecWeighScan";
            this.Text = "神州收件称重";
            this.Activated += new System.EventHandler(this.FrmHaseeRecWeighScan_Activated);
            this.Deactivate += new System.EventHandler(this.FrmHaseeRecWeighScan_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHaseeRecWeighScan_FormClosing);
            this.Load += new System.EventHandler(this.FrmHaseeRecWeighScan_Load);
            this.Enter += new System.EventHandler(this.FrmHaseeRecWeighScan_Enter);
            this.Leave += new System.EventHandler(this.FrmHaseeRecWeighScan_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForSiteFeeScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBillIn.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOldVoicePlay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyVoicePlayNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbVolumeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbSpeedControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVoicePlay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckChangeRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsReal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanComponent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBillGrantRecords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGoodsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolumeWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInterval.Properties)).EndInit();
            this.plOcclusionNumber.ResumeLayout(false);
            this.plOcclusionNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFileMaxWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileMaxWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBalanceMinWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBalanceMinWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPiece.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditUpSiteORrecMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSiteFeeScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSiteFeeScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
