namespace DRARELOR.Scan
{
    /// <summary>
    /// 网点收费扫描：窗体的控件（写法同 FrmElectronicBalanceScan.Designer.cs）
    /// </summary>
    public partial class FrmSiteFeeScan
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkBillIn = new DevExpress.XtraEditors.CheckEdit();
            this.chkBillGrantRecords = new DevExpress.XtraEditors.CheckEdit();
            this.chkEarliestUpSite = new DevExpress.XtraEditors.CheckEdit();
            this.cmbGoodsType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditBalanceMinWeight = new DevExpress.XtraEditors.SpinEdit();
            this.chkBalanceMinWeight = new DevExpress.XtraEditors.CheckEdit();
            this.chkManualWeight = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockDispatchSite = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditPiece = new DevExpress.XtraEditors.SpinEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.btnEditDispatchSite = new DevExpress.XtraEditors.ButtonEdit();
            this.btnEditUpSiteORrecMan = new DevExpress.XtraEditors.ButtonEdit();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.spinEditWeight = new DevExpress.XtraEditors.TextEdit();
            this.spinEditFileMaxWeight = new DevExpress.XtraEditors.SpinEdit();
            this.chkFileMaxWeight = new DevExpress.XtraEditors.CheckEdit();
            this.gridControlSiteFeeScan = new DevExpress.XtraGrid.GridControl();
            this.gridViewSiteFeeScan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnEditCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.chkNoCalcFee = new DevExpress.XtraEditors.CheckEdit();
            this.chkDispatchSite = new DevExpress.XtraEditors.CheckEdit();
            this.chkScanComponent = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsReal = new DevExpress.XtraEditors.CheckEdit();
            this.chkVoicePlay = new DevExpress.XtraEditors.CheckEdit();
            this.tkbSpeedControl = new System.Windows.Forms.TrackBar();
            this.tkbVolumeControl = new System.Windows.Forms.TrackBar();
            this.lbV = new System.Windows.Forms.Label();
            this.lbS = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckChangeRemarks = new DevExpress.XtraEditors.CheckEdit();
            this.LinkLbText = new System.Windows.Forms.LinkLabel();
            this.chkNumBer = new DevExpress.XtraEditors.CheckEdit();
            this.lbNumBer = new System.Windows.Forms.Label();
            this.chkOnlyVoicePlayNumber = new DevExpress.XtraEditors.CheckEdit();
            this.chkOldVoicePlay = new DevExpress.XtraEditors.CheckEdit();
            this.lbAlreadyUploadedCount = new DevExpress.XtraEditors.LabelControl();
            this.plOcclusionNumber = new System.Windows.Forms.Panel();
            this.rdbSDK = new System.Windows.Forms.RadioButton();
            this.rdbAuto = new System.Windows.Forms.RadioButton();
            this.rdbDefault = new System.Windows.Forms.RadioButton();
            this.cmbInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbUploadFailCount = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // chkBillIn
            // 
            this.chkBillIn.Name = "chkBillIn";
            this.chkBillIn.Properties.Caption = "检查是否录单";
            this.chkBillIn.Location = new System.Drawing.Point(8, 8);
            this.chkBillIn.Size = new System.Drawing.Size(130, 22);
            // 
            // chkBillGrantRecords
            // 
            this.chkBillGrantRecords.Name = "chkBillGrantRecords";
            this.chkBillGrantRecords.Properties.Caption = "收件员/客户取记录";
            this.chkBillGrantRecords.Location = new System.Drawing.Point(146, 8);
            this.chkBillGrantRecords.Size = new System.Drawing.Size(130, 22);
            // 
            // chkEarliestUpSite
            // 
            this.chkEarliestUpSite.Name = "chkEarliestUpSite";
            this.chkEarliestUpSite.Location = new System.Drawing.Point(284, 8);
            this.chkEarliestUpSite.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbGoodsType
            // 
            this.cmbGoodsType.Name = "cmbGoodsType";
            this.cmbGoodsType.Location = new System.Drawing.Point(422, 8);
            this.cmbGoodsType.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbClass
            // 
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Location = new System.Drawing.Point(560, 8);
            this.cmbClass.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditBalanceMinWeight
            // 
            this.spinEditBalanceMinWeight.Name = "spinEditBalanceMinWeight";
            this.spinEditBalanceMinWeight.Location = new System.Drawing.Point(698, 8);
            this.spinEditBalanceMinWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // chkBalanceMinWeight
            // 
            this.chkBalanceMinWeight.Name = "chkBalanceMinWeight";
            this.chkBalanceMinWeight.Properties.Caption = "称重最小重量";
            this.chkBalanceMinWeight.Location = new System.Drawing.Point(836, 8);
            this.chkBalanceMinWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // chkManualWeight
            // 
            this.chkManualWeight.Name = "chkManualWeight";
            this.chkManualWeight.Properties.Caption = "手工输入重量";
            this.chkManualWeight.Location = new System.Drawing.Point(974, 8);
            this.chkManualWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // chkLockDispatchSite
            // 
            this.chkLockDispatchSite.Name = "chkLockDispatchSite";
            this.chkLockDispatchSite.Location = new System.Drawing.Point(8, 38);
            this.chkLockDispatchSite.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditPiece
            // 
            this.spinEditPiece.Name = "spinEditPiece";
            this.spinEditPiece.Location = new System.Drawing.Point(146, 38);
            this.spinEditPiece.Size = new System.Drawing.Size(130, 22);
            // 
            // txtRemark
            // 
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Location = new System.Drawing.Point(284, 38);
            this.txtRemark.Size = new System.Drawing.Size(130, 22);
            // 
            // btnEditDispatchSite
            // 
            this.btnEditDispatchSite.Name = "btnEditDispatchSite";
            this.btnEditDispatchSite.Location = new System.Drawing.Point(422, 38);
            this.btnEditDispatchSite.Size = new System.Drawing.Size(130, 22);
            // 
            // btnEditUpSiteORrecMan
            // 
            this.btnEditUpSiteORrecMan.Name = "btnEditUpSiteORrecMan";
            this.btnEditUpSiteORrecMan.Location = new System.Drawing.Point(560, 38);
            this.btnEditUpSiteORrecMan.Size = new System.Drawing.Size(130, 22);
            // 
            // txtBillCode
            // 
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Location = new System.Drawing.Point(698, 38);
            this.txtBillCode.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditWeight
            // 
            this.spinEditWeight.Name = "spinEditWeight";
            this.spinEditWeight.Location = new System.Drawing.Point(836, 38);
            this.spinEditWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditFileMaxWeight
            // 
            this.spinEditFileMaxWeight.Name = "spinEditFileMaxWeight";
            this.spinEditFileMaxWeight.Location = new System.Drawing.Point(974, 38);
            this.spinEditFileMaxWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // chkFileMaxWeight
            // 
            this.chkFileMaxWeight.Name = "chkFileMaxWeight";
            this.chkFileMaxWeight.Properties.Caption = "文件最大重量";
            this.chkFileMaxWeight.Location = new System.Drawing.Point(8, 68);
            this.chkFileMaxWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // btnEditCustomer
            // 
            this.btnEditCustomer.Name = "btnEditCustomer";
            this.btnEditCustomer.Location = new System.Drawing.Point(146, 68);
            this.btnEditCustomer.Size = new System.Drawing.Size(130, 22);
            // 
            // chkNoCalcFee
            // 
            this.chkNoCalcFee.Name = "chkNoCalcFee";
            this.chkNoCalcFee.Location = new System.Drawing.Point(284, 68);
            this.chkNoCalcFee.Size = new System.Drawing.Size(130, 22);
            // 
            // chkDispatchSite
            // 
            this.chkDispatchSite.Name = "chkDispatchSite";
            this.chkDispatchSite.Location = new System.Drawing.Point(422, 68);
            this.chkDispatchSite.Size = new System.Drawing.Size(130, 22);
            // 
            // chkScanComponent
            // 
            this.chkScanComponent.Name = "chkScanComponent";
            this.chkScanComponent.Properties.Caption = "检查是否收件扫描";
            this.chkScanComponent.Location = new System.Drawing.Point(560, 68);
            this.chkScanComponent.Size = new System.Drawing.Size(130, 22);
            // 
            // chkIsReal
            // 
            this.chkIsReal.Name = "chkIsReal";
            this.chkIsReal.Properties.Caption = "预检单号实名";
            this.chkIsReal.Location = new System.Drawing.Point(698, 68);
            this.chkIsReal.Size = new System.Drawing.Size(130, 22);
            // 
            // chkVoicePlay
            // 
            this.chkVoicePlay.Name = "chkVoicePlay";
            this.chkVoicePlay.Properties.Caption = "开启语音播报";
            this.chkVoicePlay.Location = new System.Drawing.Point(836, 68);
            this.chkVoicePlay.Size = new System.Drawing.Size(130, 22);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Location = new System.Drawing.Point(974, 68);
            this.panel1.Size = new System.Drawing.Size(300, 22);
            // 
            // ckChangeRemarks
            // 
            this.ckChangeRemarks.Name = "ckChangeRemarks";
            this.ckChangeRemarks.Properties.Caption = "保留备注信息";
            this.ckChangeRemarks.Location = new System.Drawing.Point(8, 98);
            this.ckChangeRemarks.Size = new System.Drawing.Size(130, 22);
            // 
            // LinkLbText
            // 
            this.LinkLbText.Name = "LinkLbText";
            this.LinkLbText.Text = "点此下载配置文档";
            this.LinkLbText.Location = new System.Drawing.Point(146, 98);
            this.LinkLbText.Size = new System.Drawing.Size(130, 22);
            // 
            // chkNumBer
            // 
            this.chkNumBer.Name = "chkNumBer";
            this.chkNumBer.Location = new System.Drawing.Point(284, 98);
            this.chkNumBer.Size = new System.Drawing.Size(130, 22);
            // 
            // lbNumBer
            // 
            this.lbNumBer.Name = "lbNumBer";
            this.lbNumBer.Text = "0";
            this.lbNumBer.Location = new System.Drawing.Point(422, 98);
            this.lbNumBer.Size = new System.Drawing.Size(130, 22);
            // 
            // chkOnlyVoicePlayNumber
            // 
            this.chkOnlyVoicePlayNumber.Name = "chkOnlyVoicePlayNumber";
            this.chkOnlyVoicePlayNumber.Properties.Caption = "播报流水线数字报层";
            this.chkOnlyVoicePlayNumber.Location = new System.Drawing.Point(560, 98);
            this.chkOnlyVoicePlayNumber.Size = new System.Drawing.Size(130, 22);
            // 
            // chkOldVoicePlay
            // 
            this.chkOldVoicePlay.Name = "chkOldVoicePlay";
            this.chkOldVoicePlay.Properties.Caption = "播报重量和业务员";
            this.chkOldVoicePlay.Location = new System.Drawing.Point(698, 98);
            this.chkOldVoicePlay.Size = new System.Drawing.Size(130, 22);
            // 
            // lbAlreadyUploadedCount
            // 
            this.lbAlreadyUploadedCount.Name = "lbAlreadyUploadedCount";
            this.lbAlreadyUploadedCount.Text = "0 /单";
            this.lbAlreadyUploadedCount.Location = new System.Drawing.Point(836, 98);
            this.lbAlreadyUploadedCount.Size = new System.Drawing.Size(130, 22);
            // 
            // plOcclusionNumber
            // 
            this.plOcclusionNumber.Name = "plOcclusionNumber";
            this.plOcclusionNumber.Location = new System.Drawing.Point(974, 98);
            this.plOcclusionNumber.Size = new System.Drawing.Size(300, 22);
            // 
            // rdbSDK
            // 
            this.rdbSDK.Name = "rdbSDK";
            this.rdbSDK.Text = "视觉扫描";
            this.rdbSDK.Location = new System.Drawing.Point(8, 128);
            this.rdbSDK.Size = new System.Drawing.Size(130, 22);
            // 
            // rdbAuto
            // 
            this.rdbAuto.Name = "rdbAuto";
            this.rdbAuto.Text = "自动扫描";
            this.rdbAuto.Location = new System.Drawing.Point(146, 128);
            this.rdbAuto.Size = new System.Drawing.Size(130, 22);
            // 
            // rdbDefault
            // 
            this.rdbDefault.Name = "rdbDefault";
            this.rdbDefault.Text = "巴枪扫描";
            this.rdbDefault.Location = new System.Drawing.Point(284, 128);
            this.rdbDefault.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbInterval
            // 
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Location = new System.Drawing.Point(422, 128);
            this.cmbInterval.Size = new System.Drawing.Size(130, 22);
            // 
            // lbUploadFailCount
            // 
            this.lbUploadFailCount.Name = "lbUploadFailCount";
            this.lbUploadFailCount.Text = "0 /单";
            this.lbUploadFailCount.Location = new System.Drawing.Point(560, 128);
            this.lbUploadFailCount.Size = new System.Drawing.Size(130, 22);
            this.panel1.Controls.Add(this.tkbVolumeControl);
            this.tkbVolumeControl.Name = "tkbVolumeControl";
            this.tkbVolumeControl.Maximum = 10;
            this.tkbVolumeControl.AutoSize = false;
            this.tkbVolumeControl.Location = new System.Drawing.Point(0, 2);
            this.tkbVolumeControl.Size = new System.Drawing.Size(70, 26);
            this.panel1.Controls.Add(this.tkbSpeedControl);
            this.tkbSpeedControl.Name = "tkbSpeedControl";
            this.tkbSpeedControl.Maximum = 10;
            this.tkbSpeedControl.AutoSize = false;
            this.tkbSpeedControl.Location = new System.Drawing.Point(75, 2);
            this.tkbSpeedControl.Size = new System.Drawing.Size(70, 26);
            this.panel1.Controls.Add(this.lbV);
            this.lbV.Name = "lbV";
            this.lbV.Text = "(静音)";
            this.lbV.Location = new System.Drawing.Point(150, 2);
            this.lbV.Size = new System.Drawing.Size(70, 26);
            this.panel1.Controls.Add(this.lbS);
            this.lbS.Name = "lbS";
            this.lbS.Text = "(正常)";
            this.lbS.Location = new System.Drawing.Point(225, 2);
            this.lbS.Size = new System.Drawing.Size(70, 26);
            this.panel1.Visible = false;
            this.tkbVolumeControl.Value = 10;
            // 
            // gridControlSiteFeeScan
            // 
            this.gridControlSiteFeeScan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlSiteFeeScan.Location = new System.Drawing.Point(8, 158);
            this.gridControlSiteFeeScan.MainView = this.gridViewSiteFeeScan;
            this.gridControlSiteFeeScan.Name = "gridControlSiteFeeScan";
            this.gridControlSiteFeeScan.Size = new System.Drawing.Size(1084, 434);
            this.gridControlSiteFeeScan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSiteFeeScan});
            // 
            // gridViewSiteFeeScan
            // 
            this.gridViewSiteFeeScan.GridControl = this.gridControlSiteFeeScan;
            this.gridViewSiteFeeScan.Name = "gridViewSiteFeeScan";
            this.gridViewSiteFeeScan.OptionsBehavior.Editable = false;
            // 
            // FrmSiteFeeScan
            // 
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.chkBillIn);
            this.Controls.Add(this.chkBillGrantRecords);
            this.Controls.Add(this.chkEarliestUpSite);
            this.Controls.Add(this.cmbGoodsType);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.spinEditBalanceMinWeight);
            this.Controls.Add(this.chkBalanceMinWeight);
            this.Controls.Add(this.chkManualWeight);
            this.Controls.Add(this.chkLockDispatchSite);
            this.Controls.Add(this.spinEditPiece);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnEditDispatchSite);
            this.Controls.Add(this.btnEditUpSiteORrecMan);
            this.Controls.Add(this.txtBillCode);
            this.Controls.Add(this.spinEditWeight);
            this.Controls.Add(this.spinEditFileMaxWeight);
            this.Controls.Add(this.chkFileMaxWeight);
            this.Controls.Add(this.btnEditCustomer);
            this.Controls.Add(this.chkNoCalcFee);
            this.Controls.Add(this.chkDispatchSite);
            this.Controls.Add(this.chkScanComponent);
            this.Controls.Add(this.chkIsReal);
            this.Controls.Add(this.chkVoicePlay);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ckChangeRemarks);
            this.Controls.Add(this.LinkLbText);
            this.Controls.Add(this.chkNumBer);
            this.Controls.Add(this.lbNumBer);
            this.Controls.Add(this.chkOnlyVoicePlayNumber);
            this.Controls.Add(this.chkOldVoicePlay);
            this.Controls.Add(this.lbAlreadyUploadedCount);
            this.Controls.Add(this.plOcclusionNumber);
            this.Controls.Add(this.rdbSDK);
            this.Controls.Add(this.rdbAuto);
            this.Controls.Add(this.rdbDefault);
            this.Controls.Add(this.cmbInterval);
            this.Controls.Add(this.lbUploadFailCount);
            this.Controls.Add(this.gridControlSiteFeeScan);
            this.Name = "FrmSiteFeeScan";
            this.Text = "网点收费扫描";
            this.Load += new System.EventHandler(this.FrmSiteFeeScan_Load);
            this.Enter += new System.EventHandler(this.FrmSiteFeeScan_Enter);
            this.Leave += new System.EventHandler(this.FrmSiteFeeScan_Leave);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSiteFeeScan_KeyDown);
            this.btnEditUpSiteORrecMan.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditUpSiteORrecMan_ButtonClick);
            this.btnEditDispatchSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditDispatchSite_ButtonClick);
            this.txtBillCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillCode_KeyPress);
            this.txtBillCode.TextChanged += new System.EventHandler(this.txtBillCode_TextChanged);
            this.chkVoicePlay.CheckedChanged += new System.EventHandler(this.chkVoicePlay_CheckedChanged);
            this.ckChangeRemarks.CheckedChanged += new System.EventHandler(this.ckChangeRemarks_CheckedChanged);
            this.chkNumBer.CheckedChanged += new System.EventHandler(this.chkNumBer_CheckedChanged);
            this.chkOnlyVoicePlayNumber.CheckedChanged += new System.EventHandler(this.chkOnlyVoicePlayNumber_CheckedChanged);
            this.tkbVolumeControl.Scroll += new System.EventHandler(this.tkbVolumeControl_Scroll);
            this.tkbSpeedControl.Scroll += new System.EventHandler(this.tkbSpeedControl_Scroll);
            this.LinkLbText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLbText_LinkClicked);
            this.rdbDefault.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbDefault_KeyUp);
            this.rdbAuto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbAuto_KeyUp);
            this.rdbSDK.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbSDK_KeyUp);
            this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
            this.cmbGoodsType.SelectedIndexChanged += new System.EventHandler(this.cmbGoodsType_SelectedIndexChanged);
            this.cmbInterval.SelectedValueChanged += new System.EventHandler(this.cmbInterval_SelectedValueChanged);
            this.gridViewSiteFeeScan.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewSiteFeeScan_RowCellStyle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
