using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Speech.Synthesis;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 电子秤扫描（称重到件扫描）：窗体的字段和控件（字段的写法同网点收费扫描 FrmSiteFeeScan）
    /// </summary>
    public partial class FrmElectronicBalanceScan
    {
        private string upperSite_IsOpenAccount;
        private decimal weight;
        private decimal piece;
        private decimal transferFee;
        private decimal scanFee;
        private decimal paijianFee;
        private SpeechSynthesizer speech;
        private static int rate;
        private CheckEdit chkBillIn;
        private ComboBoxEdit cmbGoodsType;
        private ComboBoxEdit cmbClass;
        private SpinEdit spinEditBalanceMinWeight;
        private CheckEdit chkBalanceMinWeight;
        private CheckEdit chkManualWeight;
        private CheckEdit chkLockDispatchSite;
        private SpinEdit spinEditPiece;
        private TextEdit txtRemark;
        private ButtonEdit btnEditDispatchSite;
        public TextEdit txtBillCode;
        private TextEdit spinEditWeight;
        private SpinEdit spinEditFileMaxWeight;
        private CheckEdit chkFileMaxWeight;
        private CheckEdit chkNoCalcFee;
        private CheckEdit chkVoicePlay;
        private TrackBar tkbSpeedControl;
        private TrackBar tkbVolumeControl;
        private Label lbV;
        private Label lbS;
        private Panel panel1;
        private CheckEdit ckChangeRemarks;
        private LabelControl lbAlreadyUploadedCount;
        private RadioButton rdbSDK;
        private RadioButton rdbAuto;
        private RadioButton rdbDefault;
        private ComboBoxEdit cmbInterval;
        private LabelControl lbUploadFailCount;
        private string LicensingSnCode { get; set; }
        private string AutomaticSnCode { get; set; }
        private SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        private Dictionary<int, string> myDictionary = new Dictionary<int, string>();
        // 称重到件扫描：ObElectronicBalanceScan 按这个扫描类型删除已上传的数据
        private string currentlyScanType = ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2);
        private string strBillCode = string.Empty;
        private decimal isInsureValueBill = default(decimal);
        private string strBagNo = string.Empty;
        private string classCode = string.Empty;
        private string className = string.Empty;
        private string transferCenter = string.Empty;
        private string goodsTypeCode = string.Empty;
        private string goodsTypeName = string.Empty;
        private string upperSiteId = string.Empty;
        private string upperSiteCode = string.Empty;
        private string upperSite = string.Empty;
        private decimal upperSite_ResidualAmount = default(decimal);
        private string resultUpSiteAndSiteResidualAmount = string.Empty;
        private string dispatchSiteId = string.Empty;
        private string dispatchSiteCode = string.Empty;
        private string dispatchSite = string.Empty;
        private string remark = string.Empty;
        private bool isGetDispatchSiteInfo = false;
        private bool isInputNewUpperSite = false;
        private string resultSiteResidualAmount = string.Empty;
        private string resultSiteFromGrantRecords = string.Empty;
        private SurfaceInvoke surfaceInvoke = null;
        private string voicePlayText = null;
        private string RFID = string.Empty;
        private int scanCount = 0;
        private bool isRun = false;
        private bool hasSDKScan = false;
        private bool IsContinue = true;
        private decimal serialFactValue = default(decimal);
        private bool NeedArrears { get; set; } = false;
        private string tipMsg = null;
        public DRARELORCommissioned drarelorCom = DrarelorCommissionedUtil.CreateCommissioned();
        private string m_ReceviedType = string.Empty;
        private DataTable calcPriceRuleDt = null;
        private string FWeight = string.Empty;
        private string resultSiteResidualAmount_1 = string.Empty;
        private string resultSiteResidualAmount_2 = string.Empty;
        private string resultSiteFromGrantRecords_1 = string.Empty;
        private string resultSiteFromGrantRecords_2 = string.Empty;
        private string resultUpSiteAndSiteResidualAmount_1 = string.Empty;
        private string resultUpSiteAndSiteResidualAmount_2 = string.Empty;
        private int autoUploadSucessCounter = 0;
        private IContainer components = null;
        private CheckEdit chkUpSite;
        private CheckEdit chkBillGrantSite;
        private ButtonEdit btnEditUpSite;
        private SpinEdit spinEditLength;
        private SpinEdit spinEditWidth;
        private SpinEdit spinEditHeight;
        private TextEdit txtVolumeWeight;
        internal GridControl gridControlElecBalanceComeScan;
        private GridView gridViewElecBalanceComeScan;
        public static CallbackDelegate callback;
        public static CallbackDelegateEx callbackEx;
        public static CallbackDelegatePic callbackPic;
        private string billGrantSite = string.Empty;
        private string billGrantSiteCode = string.Empty;
        private string billGrantSiteId = string.Empty;
        private string resultUpSiteInfo_1 = string.Empty;
        private string resultUpSiteInfo_2 = string.Empty;
        private int autoFailCounter = 0;
        private string lwh = string.Empty;
        private decimal volumeWeight = decimal.Zero;
        private PictureLogHelper logHelper = new PictureLogHelper();
        private string cmdStr = UCHelper.cmdStrForElecBalanceScan;
        private DataTable dt = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkBillIn = new DevExpress.XtraEditors.CheckEdit();
            this.cmbGoodsType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditBalanceMinWeight = new DevExpress.XtraEditors.SpinEdit();
            this.chkBalanceMinWeight = new DevExpress.XtraEditors.CheckEdit();
            this.chkManualWeight = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockDispatchSite = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditPiece = new DevExpress.XtraEditors.SpinEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.btnEditDispatchSite = new DevExpress.XtraEditors.ButtonEdit();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.spinEditWeight = new DevExpress.XtraEditors.TextEdit();
            this.spinEditFileMaxWeight = new DevExpress.XtraEditors.SpinEdit();
            this.chkFileMaxWeight = new DevExpress.XtraEditors.CheckEdit();
            this.chkNoCalcFee = new DevExpress.XtraEditors.CheckEdit();
            this.chkVoicePlay = new DevExpress.XtraEditors.CheckEdit();
            this.tkbSpeedControl = new System.Windows.Forms.TrackBar();
            this.tkbVolumeControl = new System.Windows.Forms.TrackBar();
            this.lbV = new System.Windows.Forms.Label();
            this.lbS = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckChangeRemarks = new DevExpress.XtraEditors.CheckEdit();
            this.lbAlreadyUploadedCount = new DevExpress.XtraEditors.LabelControl();
            this.rdbSDK = new System.Windows.Forms.RadioButton();
            this.rdbAuto = new System.Windows.Forms.RadioButton();
            this.rdbDefault = new System.Windows.Forms.RadioButton();
            this.cmbInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbUploadFailCount = new DevExpress.XtraEditors.LabelControl();
            this.chkUpSite = new DevExpress.XtraEditors.CheckEdit();
            this.chkBillGrantSite = new DevExpress.XtraEditors.CheckEdit();
            this.btnEditUpSite = new DevExpress.XtraEditors.ButtonEdit();
            this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditHeight = new DevExpress.XtraEditors.SpinEdit();
            this.txtVolumeWeight = new DevExpress.XtraEditors.TextEdit();
            this.gridControlElecBalanceComeScan = new DevExpress.XtraGrid.GridControl();
            this.gridViewElecBalanceComeScan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbDefault
            // 
            this.rdbDefault.Name = "rdbDefault";
            this.rdbDefault.Text = "巴枪扫描";
            this.rdbDefault.Location = new System.Drawing.Point(8, 8);
            this.rdbDefault.Size = new System.Drawing.Size(110, 22);
            this.rdbDefault.AutoSize = true;
            // 
            // rdbAuto
            // 
            this.rdbAuto.Name = "rdbAuto";
            this.rdbAuto.Text = "自动扫描";
            this.rdbAuto.Location = new System.Drawing.Point(126, 8);
            this.rdbAuto.Size = new System.Drawing.Size(110, 22);
            this.rdbAuto.AutoSize = true;
            // 
            // rdbSDK
            // 
            this.rdbSDK.Name = "rdbSDK";
            this.rdbSDK.Text = "视觉扫描";
            this.rdbSDK.Location = new System.Drawing.Point(244, 8);
            this.rdbSDK.Size = new System.Drawing.Size(110, 22);
            this.rdbSDK.AutoSize = true;
            // 
            // chkUpSite
            // 
            this.chkUpSite.Name = "chkUpSite";
            this.chkUpSite.Properties.Caption = "获取上一站";
            this.chkUpSite.Location = new System.Drawing.Point(362, 8);
            this.chkUpSite.Size = new System.Drawing.Size(110, 22);
            // 
            // chkBillGrantSite
            // 
            this.chkBillGrantSite.Name = "chkBillGrantSite";
            this.chkBillGrantSite.Properties.Caption = "检查发放网点";
            this.chkBillGrantSite.Location = new System.Drawing.Point(480, 8);
            this.chkBillGrantSite.Size = new System.Drawing.Size(110, 22);
            // 
            // chkBillIn
            // 
            this.chkBillIn.Name = "chkBillIn";
            this.chkBillIn.Properties.Caption = "检查是否录单";
            this.chkBillIn.Location = new System.Drawing.Point(598, 8);
            this.chkBillIn.Size = new System.Drawing.Size(110, 22);
            // 
            // chkNoCalcFee
            // 
            this.chkNoCalcFee.Name = "chkNoCalcFee";
            this.chkNoCalcFee.Properties.Caption = "暂不计费";
            this.chkNoCalcFee.Location = new System.Drawing.Point(716, 8);
            this.chkNoCalcFee.Size = new System.Drawing.Size(110, 22);
            // 
            // chkLockDispatchSite
            // 
            this.chkLockDispatchSite.Name = "chkLockDispatchSite";
            this.chkLockDispatchSite.Properties.Caption = "锁定目的网点";
            this.chkLockDispatchSite.Location = new System.Drawing.Point(834, 8);
            this.chkLockDispatchSite.Size = new System.Drawing.Size(110, 22);
            // 
            // ckChangeRemarks
            // 
            this.ckChangeRemarks.Name = "ckChangeRemarks";
            this.ckChangeRemarks.Properties.Caption = "保留备注";
            this.ckChangeRemarks.Location = new System.Drawing.Point(952, 8);
            this.ckChangeRemarks.Size = new System.Drawing.Size(110, 22);
            // 
            // chkVoicePlay
            // 
            this.chkVoicePlay.Name = "chkVoicePlay";
            this.chkVoicePlay.Properties.Caption = "语音播报";
            this.chkVoicePlay.Location = new System.Drawing.Point(1070, 8);
            this.chkVoicePlay.Size = new System.Drawing.Size(110, 22);
            // 
            // chkManualWeight
            // 
            this.chkManualWeight.Name = "chkManualWeight";
            this.chkManualWeight.Properties.Caption = "手动输入重量";
            this.chkManualWeight.Location = new System.Drawing.Point(8, 42);
            this.chkManualWeight.Size = new System.Drawing.Size(110, 22);
            // 
            // chkBalanceMinWeight
            // 
            this.chkBalanceMinWeight.Name = "chkBalanceMinWeight";
            this.chkBalanceMinWeight.Properties.Caption = "最小重量";
            this.chkBalanceMinWeight.Location = new System.Drawing.Point(126, 42);
            this.chkBalanceMinWeight.Size = new System.Drawing.Size(110, 22);
            // 
            // spinEditBalanceMinWeight
            // 
            this.spinEditBalanceMinWeight.Name = "spinEditBalanceMinWeight";
            this.spinEditBalanceMinWeight.Location = new System.Drawing.Point(244, 42);
            this.spinEditBalanceMinWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // chkFileMaxWeight
            // 
            this.chkFileMaxWeight.Name = "chkFileMaxWeight";
            this.chkFileMaxWeight.Properties.Caption = "文件最大重量";
            this.chkFileMaxWeight.Location = new System.Drawing.Point(382, 42);
            this.chkFileMaxWeight.Size = new System.Drawing.Size(110, 22);
            // 
            // spinEditFileMaxWeight
            // 
            this.spinEditFileMaxWeight.Name = "spinEditFileMaxWeight";
            this.spinEditFileMaxWeight.Location = new System.Drawing.Point(500, 42);
            this.spinEditFileMaxWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbInterval
            // 
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Location = new System.Drawing.Point(638, 42);
            this.cmbInterval.Size = new System.Drawing.Size(130, 22);
            // 
            // lbAlreadyUploadedCount
            // 
            this.lbAlreadyUploadedCount.Name = "lbAlreadyUploadedCount";
            this.lbAlreadyUploadedCount.Location = new System.Drawing.Point(776, 42);
            this.lbAlreadyUploadedCount.Size = new System.Drawing.Size(110, 22);
            // 
            // lbUploadFailCount
            // 
            this.lbUploadFailCount.Name = "lbUploadFailCount";
            this.lbUploadFailCount.Location = new System.Drawing.Point(894, 42);
            this.lbUploadFailCount.Size = new System.Drawing.Size(110, 22);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.tkbVolumeControl);
            this.panel1.Controls.Add(this.tkbSpeedControl);
            this.panel1.Controls.Add(this.lbV);
            this.panel1.Controls.Add(this.lbS);
            this.panel1.Visible = false;
            this.panel1.Location = new System.Drawing.Point(1012, 42);
            this.panel1.Size = new System.Drawing.Size(300, 30);
            // 
            // txtBillCode
            // 
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Location = new System.Drawing.Point(8, 76);
            this.txtBillCode.Size = new System.Drawing.Size(180, 22);
            // 
            // spinEditWeight
            // 
            this.spinEditWeight.Name = "spinEditWeight";
            this.spinEditWeight.Location = new System.Drawing.Point(196, 76);
            this.spinEditWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditPiece
            // 
            this.spinEditPiece.Name = "spinEditPiece";
            this.spinEditPiece.Location = new System.Drawing.Point(334, 76);
            this.spinEditPiece.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbClass
            // 
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Location = new System.Drawing.Point(472, 76);
            this.cmbClass.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbGoodsType
            // 
            this.cmbGoodsType.Name = "cmbGoodsType";
            this.cmbGoodsType.Location = new System.Drawing.Point(610, 76);
            this.cmbGoodsType.Size = new System.Drawing.Size(130, 22);
            // 
            // btnEditUpSite
            // 
            this.btnEditUpSite.Name = "btnEditUpSite";
            this.btnEditUpSite.Location = new System.Drawing.Point(8, 110);
            this.btnEditUpSite.Size = new System.Drawing.Size(130, 22);
            // 
            // btnEditDispatchSite
            // 
            this.btnEditDispatchSite.Name = "btnEditDispatchSite";
            this.btnEditDispatchSite.Location = new System.Drawing.Point(146, 110);
            this.btnEditDispatchSite.Size = new System.Drawing.Size(130, 22);
            // 
            // txtRemark
            // 
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Location = new System.Drawing.Point(284, 110);
            this.txtRemark.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditLength
            // 
            this.spinEditLength.Name = "spinEditLength";
            this.spinEditLength.Location = new System.Drawing.Point(422, 110);
            this.spinEditLength.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditWidth
            // 
            this.spinEditWidth.Name = "spinEditWidth";
            this.spinEditWidth.Location = new System.Drawing.Point(560, 110);
            this.spinEditWidth.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditHeight
            // 
            this.spinEditHeight.Name = "spinEditHeight";
            this.spinEditHeight.Location = new System.Drawing.Point(698, 110);
            this.spinEditHeight.Size = new System.Drawing.Size(130, 22);
            // 
            // txtVolumeWeight
            // 
            this.txtVolumeWeight.Name = "txtVolumeWeight";
            this.txtVolumeWeight.Location = new System.Drawing.Point(836, 110);
            this.txtVolumeWeight.Size = new System.Drawing.Size(130, 22);
            this.tkbVolumeControl.Name = "tkbVolumeControl";
            this.tkbVolumeControl.Maximum = 10;
            this.tkbVolumeControl.AutoSize = false;
            this.tkbVolumeControl.Location = new System.Drawing.Point(0, 2);
            this.tkbVolumeControl.Size = new System.Drawing.Size(70, 26);
            this.tkbSpeedControl.Name = "tkbSpeedControl";
            this.tkbSpeedControl.Maximum = 10;
            this.tkbSpeedControl.AutoSize = false;
            this.tkbSpeedControl.Location = new System.Drawing.Point(75, 2);
            this.tkbSpeedControl.Size = new System.Drawing.Size(70, 26);
            this.lbV.Name = "lbV";
            this.lbV.Text = "(最大)";
            this.lbV.Location = new System.Drawing.Point(150, 2);
            this.lbV.Size = new System.Drawing.Size(70, 26);
            this.lbS.Name = "lbS";
            this.lbS.Text = "(正常)";
            this.lbS.Location = new System.Drawing.Point(225, 2);
            this.lbS.Size = new System.Drawing.Size(70, 26);
            this.tkbVolumeControl.Value = 10;
            // 
            // gridControlElecBalanceComeScan
            // 
            this.gridControlElecBalanceComeScan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlElecBalanceComeScan.Location = new System.Drawing.Point(8, 144);
            this.gridControlElecBalanceComeScan.MainView = this.gridViewElecBalanceComeScan;
            this.gridControlElecBalanceComeScan.Name = "gridControlElecBalanceComeScan";
            this.gridControlElecBalanceComeScan.Size = new System.Drawing.Size(1084, 448);
            this.gridControlElecBalanceComeScan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewElecBalanceComeScan});
            // 
            // gridViewElecBalanceComeScan
            // 
            this.gridViewElecBalanceComeScan.GridControl = this.gridControlElecBalanceComeScan;
            this.gridViewElecBalanceComeScan.Name = "gridViewElecBalanceComeScan";
            this.gridViewElecBalanceComeScan.OptionsBehavior.Editable = false;
            // 
            // FrmElectronicBalanceScan
            // 
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.rdbDefault);
            this.Controls.Add(this.rdbAuto);
            this.Controls.Add(this.rdbSDK);
            this.Controls.Add(this.chkUpSite);
            this.Controls.Add(this.chkBillGrantSite);
            this.Controls.Add(this.chkBillIn);
            this.Controls.Add(this.chkNoCalcFee);
            this.Controls.Add(this.chkLockDispatchSite);
            this.Controls.Add(this.ckChangeRemarks);
            this.Controls.Add(this.chkVoicePlay);
            this.Controls.Add(this.chkManualWeight);
            this.Controls.Add(this.chkBalanceMinWeight);
            this.Controls.Add(this.spinEditBalanceMinWeight);
            this.Controls.Add(this.chkFileMaxWeight);
            this.Controls.Add(this.spinEditFileMaxWeight);
            this.Controls.Add(this.cmbInterval);
            this.Controls.Add(this.lbAlreadyUploadedCount);
            this.Controls.Add(this.lbUploadFailCount);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtBillCode);
            this.Controls.Add(this.spinEditWeight);
            this.Controls.Add(this.spinEditPiece);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.cmbGoodsType);
            this.Controls.Add(this.btnEditUpSite);
            this.Controls.Add(this.btnEditDispatchSite);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.spinEditLength);
            this.Controls.Add(this.spinEditWidth);
            this.Controls.Add(this.spinEditHeight);
            this.Controls.Add(this.txtVolumeWeight);
            this.Controls.Add(this.gridControlElecBalanceComeScan);
            this.Name = "FrmElectronicBalanceScan";
            this.Text = "电子秤扫描";
            this.Load += new System.EventHandler(this.FrmElectronicBalanceScan_Load);
            this.Enter += new System.EventHandler(this.FrmElectronicBalanceScan_Enter);
            this.Leave += new System.EventHandler(this.FrmElectronicBalanceScan_Leave);
            this.txtBillCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillCode_KeyPress);
            this.txtBillCode.TextChanged += new System.EventHandler(this.txtBillCode_TextChanged);
            this.chkVoicePlay.CheckedChanged += new System.EventHandler(this.chkVoicePlay_CheckedChanged);
            this.ckChangeRemarks.CheckedChanged += new System.EventHandler(this.ckChangeRemarks_CheckedChanged);
            this.tkbVolumeControl.Scroll += new System.EventHandler(this.tkbVolumeControl_Scroll);
            this.tkbSpeedControl.Scroll += new System.EventHandler(this.tkbSpeedControl_Scroll);
            this.rdbDefault.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbDefault_KeyUp);
            this.rdbAuto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbAuto_KeyUp);
            this.rdbSDK.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdbSDK_KeyUp);
            this.cmbClass.SelectedIndexChanged += new System.EventHandler(this.cmbClass_SelectedIndexChanged);
            this.cmbGoodsType.SelectedIndexChanged += new System.EventHandler(this.cmbGoodsType_SelectedIndexChanged);
            this.btnEditUpSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditUpSite_ButtonClick);
            this.cmbInterval.SelectedValueChanged += new System.EventHandler(this.cmbInterval_SelectedValueChanged);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
