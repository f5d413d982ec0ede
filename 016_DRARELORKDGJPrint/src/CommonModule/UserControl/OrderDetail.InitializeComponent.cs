/*
 * Builds the control's layout: a right-docked panel with show/hide and save buttons beside a tab
 * control with three pages: order labels, sender and receiver fields with province/city handlers,
 * and a hidden picture-and-grid page.
 */
#region Using directives

using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using System.Resources;

#endregion

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    #region OrderDetail 类
    public partial class OrderDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Layout is suspended and BeginInit is called on each editor before any property is set,
        /// so settings apply together when EndInit and ResumeLayout run at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.xTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.txtTopayMoney = new DevExpress.XtraEditors.TextEdit();
            this.txtCollectionMoney = new DevExpress.XtraEditors.TextEdit();
            this.txtSendTown = new DevExpress.XtraEditors.TextEdit();
            this.cbxSendCounty = new System.Windows.Forms.ComboBox();
            this.cbxSendCity = new System.Windows.Forms.ComboBox();
            this.cbxSendProvince = new System.Windows.Forms.ComboBox();
            this.cbxRecCounty = new System.Windows.Forms.ComboBox();
            this.txtRecTown = new DevExpress.XtraEditors.TextEdit();
            this.cbxRecCity = new System.Windows.Forms.ComboBox();
            this.cbxRecProvince = new System.Windows.Forms.ComboBox();
            this.cbxOrderType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.lbTopayMoney = new DevExpress.XtraEditors.LabelControl();
            this.lbCollectionMoney = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSendMoblie = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtSendCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtSendPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtSendMan = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRecMoblie = new DevExpress.XtraEditors.TextEdit();
            this.txtRecCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtRecPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtRecMan = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtRecAdderss = new DevExpress.XtraEditors.MemoEdit();
            this.txtSendAddress = new DevExpress.XtraEditors.MemoEdit();
            this.xTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.PrintCounts = new DevExpress.XtraEditors.LabelControl();
            this.BuyerMessage = new DevExpress.XtraEditors.LabelControl();
            this.PrintDate = new DevExpress.XtraEditors.LabelControl();
            this.SendDate = new DevExpress.XtraEditors.LabelControl();
            this.PaymentDisplay = new DevExpress.XtraEditors.LabelControl();
            this.OrderDate = new DevExpress.XtraEditors.LabelControl();
            this.PayDate = new DevExpress.XtraEditors.LabelControl();
            this.ExpressName = new DevExpress.XtraEditors.LabelControl();
            this.TID = new DevExpress.XtraEditors.LabelControl();
            this.ShopID = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btoShowOrHide = new DevExpress.XtraEditors.SimpleButton();
            this.btoSave = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.xTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopayMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectionMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOrderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendMoblie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecMoblie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecAdderss.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendAddress.Properties)).BeginInit();
            this.xTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xTabPage3
            // 
            this.xTabPage3.Controls.Add(this.pictureEdit1);
            this.xTabPage3.Controls.Add(this.gridControl1);
            this.xTabPage3.Name = "xTabPage3";
            this.xTabPage3.PageVisible = false;
            this.xTabPage3.Size = new System.Drawing.Size(1306, 169);
            this.xTabPage3.Text = "商品信息";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(3, 3);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit1.Size = new System.Drawing.Size(209, 163);
            this.pictureEdit1.TabIndex = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(213, 3);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1090, 163);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            // 
            // xTabPage2
            // 
            this.xTabPage2.Controls.Add(this.txtTopayMoney);
            this.xTabPage2.Controls.Add(this.txtCollectionMoney);
            this.xTabPage2.Controls.Add(this.txtSendTown);
            this.xTabPage2.Controls.Add(this.cbxSendCounty);
            this.xTabPage2.Controls.Add(this.cbxSendCity);
            this.xTabPage2.Controls.Add(this.cbxSendProvince);
            this.xTabPage2.Controls.Add(this.cbxRecCounty);
            this.xTabPage2.Controls.Add(this.txtRecTown);
            this.xTabPage2.Controls.Add(this.cbxRecCity);
            this.xTabPage2.Controls.Add(this.cbxRecProvince);
            this.xTabPage2.Controls.Add(this.cbxOrderType);
            this.xTabPage2.Controls.Add(this.txtRemark);
            this.xTabPage2.Controls.Add(this.labelControl16);
            this.xTabPage2.Controls.Add(this.lbTopayMoney);
            this.xTabPage2.Controls.Add(this.lbCollectionMoney);
            this.xTabPage2.Controls.Add(this.labelControl11);
            this.xTabPage2.Controls.Add(this.label2);
            this.xTabPage2.Controls.Add(this.txtSendMoblie);
            this.xTabPage2.Controls.Add(this.labelControl10);
            this.xTabPage2.Controls.Add(this.labelControl9);
            this.xTabPage2.Controls.Add(this.txtSendCompany);
            this.xTabPage2.Controls.Add(this.labelControl8);
            this.xTabPage2.Controls.Add(this.txtSendPhone);
            this.xTabPage2.Controls.Add(this.labelControl7);
            this.xTabPage2.Controls.Add(this.labelControl6);
            this.xTabPage2.Controls.Add(this.txtSendMan);
            this.xTabPage2.Controls.Add(this.label1);
            this.xTabPage2.Controls.Add(this.txtRecMoblie);
            this.xTabPage2.Controls.Add(this.txtRecCompany);
            this.xTabPage2.Controls.Add(this.labelControl5);
            this.xTabPage2.Controls.Add(this.labelControl3);
            this.xTabPage2.Controls.Add(this.labelControl2);
            this.xTabPage2.Controls.Add(this.txtRecPhone);
            this.xTabPage2.Controls.Add(this.labelControl1);
            this.xTabPage2.Controls.Add(this.txtRecMan);
            this.xTabPage2.Controls.Add(this.labelControl4);
            this.xTabPage2.Controls.Add(this.txtRecAdderss);
            this.xTabPage2.Controls.Add(this.txtSendAddress);
            this.xTabPage2.Name = "xTabPage2";
            this.xTabPage2.Size = new System.Drawing.Size(1306, 169);
            this.xTabPage2.Text = "物流信息";
            // 
            // txtTopayMoney
            // 
            this.txtTopayMoney.EditValue = "";
            this.txtTopayMoney.Location = new System.Drawing.Point(1012, 51);
            this.txtTopayMoney.Name = "txtTopayMoney";
            this.txtTopayMoney.Size = new System.Drawing.Size(204, 20);
            this.txtTopayMoney.TabIndex = 55;
            // 
            // txtCollectionMoney
            // 
            this.txtCollectionMoney.EditValue = "";
            this.txtCollectionMoney.Location = new System.Drawing.Point(1012, 51);
            this.txtCollectionMoney.Name = "txtCollectionMoney";
            this.txtCollectionMoney.Size = new System.Drawing.Size(141, 20);
            this.txtCollectionMoney.TabIndex = 54;
            // 
            // txtSendTown
            // 
            this.txtSendTown.EditValue = "";
            this.txtSendTown.Location = new System.Drawing.Point(785, 85);
            this.txtSendTown.Name = "txtSendTown";
            this.txtSendTown.Size = new System.Drawing.Size(87, 20);
            this.txtSendTown.TabIndex = 53;
            // 
            // cbxSendCounty
            // 
            this.cbxSendCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSendCounty.FormattingEnabled = true;
            this.cbxSendCounty.Location = new System.Drawing.Point(694, 85);
            this.cbxSendCounty.Name = "cbxSendCounty";
            this.cbxSendCounty.Size = new System.Drawing.Size(81, 22);
            this.cbxSendCounty.TabIndex = 52;
            // 
            // cbxSendCity
            // 
            this.cbxSendCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSendCity.FormattingEnabled = true;
            this.cbxSendCity.Location = new System.Drawing.Point(607, 85);
            this.cbxSendCity.Name = "cbxSendCity";
            this.cbxSendCity.Size = new System.Drawing.Size(81, 22);
            this.cbxSendCity.TabIndex = 51;
            this.cbxSendCity.SelectedIndexChanged += new System.EventHandler(this.cbxSendCity_SelectedIndexChanged);
            // 
            // cbxSendProvince
            // 
            this.cbxSendProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSendProvince.FormattingEnabled = true;
            this.cbxSendProvince.Location = new System.Drawing.Point(517, 85);
            this.cbxSendProvince.Name = "cbxSendProvince";
            this.cbxSendProvince.Size = new System.Drawing.Size(81, 22);
            this.cbxSendProvince.TabIndex = 50;
            this.cbxSendProvince.SelectedIndexChanged += new System.EventHandler(this.cbxSendProvince_SelectedIndexChanged);
            // 
            // cbxRecCounty
            // 
            this.cbxRecCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRecCounty.FormattingEnabled = true;
            this.cbxRecCounty.Location = new System.Drawing.Point(242, 85);
            this.cbxRecCounty.Name = "cbxRecCounty";
            this.cbxRecCounty.Size = new System.Drawing.Size(83, 22);
            this.cbxRecCounty.TabIndex = 49;
            // 
            // txtRecTown
            // 
            this.txtRecTown.EditValue = "";
            this.txtRecTown.Location = new System.Drawing.Point(344, 85);
            this.txtRecTown.Name = "txtRecTown";
            this.txtRecTown.Size = new System.Drawing.Size(80, 20);
            this.txtRecTown.TabIndex = 48;
            // 
            // cbxRecCity
            // 
            this.cbxRecCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRecCity.FormattingEnabled = true;
            this.cbxRecCity.Location = new System.Drawing.Point(145, 85);
            this.cbxRecCity.Name = "cbxRecCity";
            this.cbxRecCity.Size = new System.Drawing.Size(83, 22);
            this.cbxRecCity.TabIndex = 46;
            this.cbxRecCity.SelectedIndexChanged += new System.EventHandler(this.cbxRecCity_SelectedIndexChanged);
            // 
            // cbxRecProvince
            // 
            this.cbxRecProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRecProvince.FormattingEnabled = true;
            this.cbxRecProvince.Location = new System.Drawing.Point(58, 85);
            this.cbxRecProvince.Name = "cbxRecProvince";
            this.cbxRecProvince.Size = new System.Drawing.Size(81, 22);
            this.cbxRecProvince.TabIndex = 45;
            this.cbxRecProvince.SelectedIndexChanged += new System.EventHandler(this.cbxRecProvince_SelectedIndexChanged);
            this.cbxRecProvince.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxRecProvince_KeyDown);
            // 
            // cbxOrderType
            // 
            this.cbxOrderType.EditValue = "普通订单";
            this.cbxOrderType.Enabled = false;
            this.cbxOrderType.Location = new System.Drawing.Point(1012, 15);
            this.cbxOrderType.Name = "cbxOrderType";
            this.cbxOrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxOrderType.Properties.Items.AddRange(new object[] {
            "普通订单",
            "代收货款",
            "",
            "到付订单",
            "优鲜送"});
            this.cbxOrderType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxOrderType.Size = new System.Drawing.Size(204, 20);
            this.cbxOrderType.TabIndex = 41;
            this.cbxOrderType.SelectedIndexChanged += new System.EventHandler(this.cbxOrderType_SelectedIndexChanged);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(1012, 85);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(204, 64);
            this.txtRemark.TabIndex = 40;
            this.txtRemark.Visible = false;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(945, 85);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 14);
            this.labelControl16.TabIndex = 39;
            this.labelControl16.Text = "买家留言";
            this.labelControl16.Visible = false;
            // 
            // lbTopayMoney
            // 
            this.lbTopayMoney.Location = new System.Drawing.Point(945, 51);
            this.lbTopayMoney.Name = "lbTopayMoney";
            this.lbTopayMoney.Size = new System.Drawing.Size(48, 14);
            this.lbTopayMoney.TabIndex = 36;
            this.lbTopayMoney.Text = "到付金额";
            // 
            // lbCollectionMoney
            // 
            this.lbCollectionMoney.Location = new System.Drawing.Point(945, 51);
            this.lbCollectionMoney.Name = "lbCollectionMoney";
            this.lbCollectionMoney.Size = new System.Drawing.Size(48, 14);
            this.lbCollectionMoney.TabIndex = 35;
            this.lbCollectionMoney.Text = "代收金额";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(945, 15);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(48, 14);
            this.labelControl11.TabIndex = 34;
            this.labelControl11.Text = "订单类型";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(902, -6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 175);
            this.label2.TabIndex = 32;
            this.label2.Text = " ";
            // 
            // txtSendMoblie
            // 
            this.txtSendMoblie.EditValue = "";
            this.txtSendMoblie.Location = new System.Drawing.Point(748, 51);
            this.txtSendMoblie.Name = "txtSendMoblie";
            this.txtSendMoblie.Size = new System.Drawing.Size(124, 20);
            this.txtSendMoblie.TabIndex = 31;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(694, 51);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(48, 14);
            this.labelControl10.TabIndex = 30;
            this.labelControl10.Text = "电话号码";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(694, 15);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 29;
            this.labelControl9.Text = "发件单位";
            // 
            // txtSendCompany
            // 
            this.txtSendCompany.EditValue = "";
            this.txtSendCompany.Location = new System.Drawing.Point(748, 15);
            this.txtSendCompany.Name = "txtSendCompany";
            this.txtSendCompany.Size = new System.Drawing.Size(124, 20);
            this.txtSendCompany.TabIndex = 28;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(463, 85);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 22;
            this.labelControl8.Text = "发件地址";
            // 
            // txtSendPhone
            // 
            this.txtSendPhone.EditValue = "";
            this.txtSendPhone.Location = new System.Drawing.Point(517, 51);
            this.txtSendPhone.Name = "txtSendPhone";
            this.txtSendPhone.Size = new System.Drawing.Size(155, 20);
            this.txtSendPhone.TabIndex = 20;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(463, 51);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 19;
            this.labelControl7.Text = "手机号码";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(475, 15);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 18;
            this.labelControl6.Text = "发件人";
            // 
            // txtSendMan
            // 
            this.txtSendMan.EditValue = "";
            this.txtSendMan.Location = new System.Drawing.Point(517, 15);
            this.txtSendMan.Name = "txtSendMan";
            this.txtSendMan.Size = new System.Drawing.Size(155, 20);
            this.txtSendMan.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(441, -4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 178);
            this.label1.TabIndex = 16;
            this.label1.Text = " ";
            // 
            // txtRecMoblie
            // 
            this.txtRecMoblie.EditValue = "";
            this.txtRecMoblie.Location = new System.Drawing.Point(269, 51);
            this.txtRecMoblie.Name = "txtRecMoblie";
            this.txtRecMoblie.Size = new System.Drawing.Size(155, 20);
            this.txtRecMoblie.TabIndex = 15;
            // 
            // txtRecCompany
            // 
            this.txtRecCompany.EditValue = "";
            this.txtRecCompany.Location = new System.Drawing.Point(269, 15);
            this.txtRecCompany.Name = "txtRecCompany";
            this.txtRecCompany.Size = new System.Drawing.Size(155, 20);
            this.txtRecCompany.TabIndex = 14;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(215, 51);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 13;
            this.labelControl5.Text = "电话号码";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(215, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "收件单位";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(2, 85);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "收件地址";
            // 
            // txtRecPhone
            // 
            this.txtRecPhone.EditValue = "";
            this.txtRecPhone.Location = new System.Drawing.Point(58, 51);
            this.txtRecPhone.Name = "txtRecPhone";
            this.txtRecPhone.Size = new System.Drawing.Size(137, 20);
            this.txtRecPhone.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(2, 51);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "手机号码";
            // 
            // txtRecMan
            // 
            this.txtRecMan.EditValue = "";
            this.txtRecMan.Location = new System.Drawing.Point(58, 15);
            this.txtRecMan.Name = "txtRecMan";
            this.txtRecMan.Size = new System.Drawing.Size(135, 20);
            this.txtRecMan.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(14, 15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "收件人";
            // 
            // txtRecAdderss
            // 
            this.txtRecAdderss.EditValue = "";
            this.txtRecAdderss.Location = new System.Drawing.Point(58, 113);
            this.txtRecAdderss.Name = "txtRecAdderss";
            this.txtRecAdderss.Size = new System.Drawing.Size(366, 46);
            this.txtRecAdderss.TabIndex = 11;
            // 
            // txtSendAddress
            // 
            this.txtSendAddress.EditValue = "";
            this.txtSendAddress.Location = new System.Drawing.Point(517, 113);
            this.txtSendAddress.Name = "txtSendAddress";
            this.txtSendAddress.Size = new System.Drawing.Size(355, 46);
            this.txtSendAddress.TabIndex = 27;
            // 
            // xTabPage1
            // 
            this.xTabPage1.Controls.Add(this.label3);
            this.xTabPage1.Controls.Add(this.label13);
            this.xTabPage1.Controls.Add(this.label12);
            this.xTabPage1.Controls.Add(this.label11);
            this.xTabPage1.Controls.Add(this.label10);
            this.xTabPage1.Controls.Add(this.label9);
            this.xTabPage1.Controls.Add(this.label8);
            this.xTabPage1.Controls.Add(this.label7);
            this.xTabPage1.Controls.Add(this.label6);
            this.xTabPage1.Controls.Add(this.label5);
            this.xTabPage1.Controls.Add(this.label4);
            this.xTabPage1.Controls.Add(this.labelControl13);
            this.xTabPage1.Controls.Add(this.PrintCounts);
            this.xTabPage1.Controls.Add(this.BuyerMessage);
            this.xTabPage1.Controls.Add(this.PrintDate);
            this.xTabPage1.Controls.Add(this.SendDate);
            this.xTabPage1.Controls.Add(this.PaymentDisplay);
            this.xTabPage1.Controls.Add(this.OrderDate);
            this.xTabPage1.Controls.Add(this.PayDate);
            this.xTabPage1.Controls.Add(this.ExpressName);
            this.xTabPage1.Controls.Add(this.TID);
            this.xTabPage1.Controls.Add(this.ShopID);
            this.xTabPage1.Name = "xTabPage1";
            this.xTabPage1.Size = new System.Drawing.Size(1306, 169);
            this.xTabPage1.Text = "订单信息";
            this.xTabPage1.TooltipIconType = DevExpress.Utils.ToolTipIconType.Error;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 14);
            this.label3.TabIndex = 54;
            this.label3.Text = "label3";
            this.label3.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(648, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 14);
            this.label13.TabIndex = 53;
            this.label13.Text = "label13";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(354, 141);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 14);
            this.label12.TabIndex = 52;
            this.label12.Text = "label12";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(648, 105);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 14);
            this.label11.TabIndex = 51;
            this.label11.Text = "label11";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(354, 105);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 14);
            this.label10.TabIndex = 50;
            this.label10.Text = "label10";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(76, 105);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 14);
            this.label9.TabIndex = 49;
            this.label9.Text = "label9";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(648, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 14);
            this.label8.TabIndex = 48;
            this.label8.Text = "label8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(354, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 14);
            this.label7.TabIndex = 47;
            this.label7.Text = "label7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(76, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 14);
            this.label6.TabIndex = 46;
            this.label6.Text = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(354, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 14);
            this.label5.TabIndex = 45;
            this.label5.Text = "label5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(76, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 14);
            this.label4.TabIndex = 44;
            this.label4.Text = "label4";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(292, 105);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(56, 14);
            this.labelControl13.TabIndex = 24;
            this.labelControl13.Text = "打印状态 :";
            // 
            // PrintCounts
            // 
            this.PrintCounts.Location = new System.Drawing.Point(292, 141);
            this.PrintCounts.Name = "PrintCounts";
            this.PrintCounts.Size = new System.Drawing.Size(56, 14);
            this.PrintCounts.TabIndex = 22;
            this.PrintCounts.Text = "打印次数 :";
            // 
            // BuyerMessage
            // 
            this.BuyerMessage.Location = new System.Drawing.Point(598, 141);
            this.BuyerMessage.Name = "BuyerMessage";
            this.BuyerMessage.Size = new System.Drawing.Size(44, 14);
            this.BuyerMessage.TabIndex = 21;
            this.BuyerMessage.Text = "大头笔 :";
            // 
            // PrintDate
            // 
            this.PrintDate.Location = new System.Drawing.Point(12, 105);
            this.PrintDate.Name = "PrintDate";
            this.PrintDate.Size = new System.Drawing.Size(56, 14);
            this.PrintDate.TabIndex = 17;
            this.PrintDate.Text = "打印时间 :";
            // 
            // SendDate
            // 
            this.SendDate.Location = new System.Drawing.Point(292, 59);
            this.SendDate.Name = "SendDate";
            this.SendDate.Size = new System.Drawing.Size(56, 14);
            this.SendDate.TabIndex = 14;
            this.SendDate.Text = "发货时间 :";
            // 
            // PaymentDisplay
            // 
            this.PaymentDisplay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.PaymentDisplay.Location = new System.Drawing.Point(62, 93);
            this.PaymentDisplay.Name = "PaymentDisplay";
            this.PaymentDisplay.Size = new System.Drawing.Size(164, 0);
            this.PaymentDisplay.TabIndex = 13;
            // 
            // OrderDate
            // 
            this.OrderDate.Location = new System.Drawing.Point(12, 59);
            this.OrderDate.Name = "OrderDate";
            this.OrderDate.Size = new System.Drawing.Size(56, 14);
            this.OrderDate.TabIndex = 12;
            this.OrderDate.Text = "下单时间 :";
            // 
            // PayDate
            // 
            this.PayDate.Location = new System.Drawing.Point(598, 105);
            this.PayDate.Name = "PayDate";
            this.PayDate.Size = new System.Drawing.Size(44, 14);
            this.PayDate.TabIndex = 11;
            this.PayDate.Text = "集包地 :";
            // 
            // ExpressName
            // 
            this.ExpressName.Location = new System.Drawing.Point(586, 59);
            this.ExpressName.Name = "ExpressName";
            this.ExpressName.Size = new System.Drawing.Size(56, 14);
            this.ExpressName.TabIndex = 10;
            this.ExpressName.Text = "发件物流 :";
            // 
            // TID
            // 
            this.TID.Location = new System.Drawing.Point(292, 17);
            this.TID.Name = "TID";
            this.TID.Size = new System.Drawing.Size(56, 14);
            this.TID.TabIndex = 2;
            this.TID.Text = "订单编号 :";
            // 
            // ShopID
            // 
            this.ShopID.Location = new System.Drawing.Point(12, 17);
            this.ShopID.Name = "ShopID";
            this.ShopID.Size = new System.Drawing.Size(56, 14);
            this.ShopID.TabIndex = 0;
            this.ShopID.Text = "所属店铺 :";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.panelControl1.Controls.Add(this.btoShowOrHide);
            this.panelControl1.Controls.Add(this.btoSave);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(1230, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(83, 198);
            this.panelControl1.TabIndex = 3;
            // 
            // btoShowOrHide
            // 
            this.btoShowOrHide.Dock = System.Windows.Forms.DockStyle.Top;
            this.btoShowOrHide.Location = new System.Drawing.Point(2, 2);
            this.btoShowOrHide.Name = "btoShowOrHide";
            this.btoShowOrHide.Size = new System.Drawing.Size(79, 24);
            this.btoShowOrHide.TabIndex = 2;
            this.btoShowOrHide.Text = "显示↑↑";
            this.btoShowOrHide.Click += new System.EventHandler(this.btoShowOrHide_Click);
            // 
            // btoSave
            // 
            this.btoSave.Location = new System.Drawing.Point(3, 39);
            this.btoSave.Name = "btoSave";
            this.btoSave.Size = new System.Drawing.Size(75, 30);
            this.btoSave.TabIndex = 1;
            this.btoSave.Text = "保存修改";
            this.btoSave.Click += new System.EventHandler(this.btoSave_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new System.Drawing.Point(1, 1);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1312, 198);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xTabPage1,
            this.xTabPage2,
            this.xTabPage3});
            // 
            // OrderDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "OrderDetail";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(1314, 200);
            this.xTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xTabPage2.ResumeLayout(false);
            this.xTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopayMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectionMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOrderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendMoblie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecMoblie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecAdderss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendAddress.Properties)).EndInit();
            this.xTabPage1.ResumeLayout(false);
            this.xTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
    #endregion
}
