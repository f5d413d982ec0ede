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
    /// 神州到件称重（哈斯平衡秤）：窗体的字段和控件（写法同 FrmElectronicBalanceScan.Designer.cs）
    /// </summary>
    public partial class FrmHaseeBalanceScan
    {
        private static int volume = 100;
        private static int rate;
        private SpeechSynthesizer speech;
        private RadioButton rdbSDK;
        private RadioButton rdbAuto;
        private RadioButton rdbDefault;
        private CheckEdit chkManualWeight;
        private CheckEdit chkVoicePlay;
        private CheckEdit chkOldVoicePlay;
        private CheckEdit chkOnlyVoicePlayNumber;
        private CheckEdit ckChangeRemarks;
        private SpinEdit spinEditBalanceMinWeight;
        public TextEdit txtBillCode;
        private TextEdit spinEditWeight;
        private SpinEdit spinEditPiece;
        private ComboBoxEdit cmbClass;
        private ComboBoxEdit cmbGoodsType;
        private ButtonEdit btnEditUpSite;
        private TextEdit txtRemark;
        private ComboBoxEdit cmbInterval;
        private LabelControl lbAlreadyUploadedCount;
        private LabelControl lbUploadFailCount;
        private LabelControl lbVoicePlay;
        private LinkLabel LinkLbText;
        private Label lbNumBer;
        private Panel plOcclusionNumber;
        private Panel panel1;
        private TrackBar tkbVolumeControl;
        private TrackBar tkbSpeedControl;
        private Label lbV;
        private Label lbS;
        internal GridControl gridControlHaseeBalanceScan;
        private GridView gridViewHaseeBalanceScan;
        private IContainer components = null;
        private string LicensingSnCode { get; set; }
        private string AutomaticSnCode { get; set; }
        private SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        // 神州到件称重：ObHaseeBalanceScan 保存到 DRARELOR_SCAN_HASEECOME，列表读同一张表
        private string cmdStr = UCHelper.cmdStrForHaseeCome;
        private string currentlyScanType = ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2);
        private Dictionary<int, string> myDictionary = new Dictionary<int, string>();
        private DataTable dt = null;
        private PictureLogHelper logHelper = new PictureLogHelper();
        public DRARELORCommissioned drarelorCom = DrarelorCommissionedUtil.CreateCommissioned();
        public static CallbackDelegate callback;
        public static CallbackDelegateEx callbackEx;
        public static CallbackDelegatePic callbackPic;
        private string m_ReceviedType = string.Empty;
        private string voicePlayText = null;
        private string strBillCode = string.Empty;
        private string classCode = string.Empty;
        private string className = string.Empty;
        private string goodsTypeCode = string.Empty;
        private string goodsTypeName = string.Empty;
        private string upperSiteId = string.Empty;
        private string upperSiteCode = string.Empty;
        private string upperSite = string.Empty;
        private string RFID = string.Empty;
        private int scanCount = 0;
        private bool hasSDKScan = false;
        private decimal serialFactValue = default(decimal);
        private int autoUploadSucessCounter = 0;
        private int autofailCount = 0;

        public delegate void CallbackDelegate(string barcode, string weigth, string picPath);
        public delegate void CallbackDelegateEx(string barcode, string weigth);
        public delegate void CallbackDelegatePic(string barcode, string picPath, int picType);

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdbSDK = new System.Windows.Forms.RadioButton();
            this.rdbAuto = new System.Windows.Forms.RadioButton();
            this.rdbDefault = new System.Windows.Forms.RadioButton();
            this.chkManualWeight = new DevExpress.XtraEditors.CheckEdit();
            this.chkVoicePlay = new DevExpress.XtraEditors.CheckEdit();
            this.chkOldVoicePlay = new DevExpress.XtraEditors.CheckEdit();
            this.chkOnlyVoicePlayNumber = new DevExpress.XtraEditors.CheckEdit();
            this.ckChangeRemarks = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditBalanceMinWeight = new DevExpress.XtraEditors.SpinEdit();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.spinEditWeight = new DevExpress.XtraEditors.TextEdit();
            this.spinEditPiece = new DevExpress.XtraEditors.SpinEdit();
            this.cmbClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbGoodsType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnEditUpSite = new DevExpress.XtraEditors.ButtonEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.cmbInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbAlreadyUploadedCount = new DevExpress.XtraEditors.LabelControl();
            this.lbUploadFailCount = new DevExpress.XtraEditors.LabelControl();
            this.lbVoicePlay = new DevExpress.XtraEditors.LabelControl();
            this.LinkLbText = new System.Windows.Forms.LinkLabel();
            this.lbNumBer = new System.Windows.Forms.Label();
            this.plOcclusionNumber = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tkbVolumeControl = new System.Windows.Forms.TrackBar();
            this.tkbSpeedControl = new System.Windows.Forms.TrackBar();
            this.lbV = new System.Windows.Forms.Label();
            this.lbS = new System.Windows.Forms.Label();
            this.gridControlHaseeBalanceScan = new DevExpress.XtraGrid.GridControl();
            this.gridViewHaseeBalanceScan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // 
            // rdbSDK
            // 
            this.rdbSDK.Name = "rdbSDK";
            this.rdbSDK.Text = "视觉扫描";
            this.rdbSDK.Location = new System.Drawing.Point(8, 8);
            this.rdbSDK.Size = new System.Drawing.Size(130, 22);
            // 
            // rdbAuto
            // 
            this.rdbAuto.Name = "rdbAuto";
            this.rdbAuto.Text = "自动扫描";
            this.rdbAuto.Location = new System.Drawing.Point(146, 8);
            this.rdbAuto.Size = new System.Drawing.Size(130, 22);
            // 
            // rdbDefault
            // 
            this.rdbDefault.Name = "rdbDefault";
            this.rdbDefault.Text = "巴枪扫描";
            this.rdbDefault.Location = new System.Drawing.Point(284, 8);
            this.rdbDefault.Size = new System.Drawing.Size(130, 22);
            // 
            // chkManualWeight
            // 
            this.chkManualWeight.Name = "chkManualWeight";
            this.chkManualWeight.Properties.Caption = "手工输入重量";
            this.chkManualWeight.Location = new System.Drawing.Point(422, 8);
            this.chkManualWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // chkVoicePlay
            // 
            this.chkVoicePlay.Name = "chkVoicePlay";
            this.chkVoicePlay.Properties.Caption = "开启语音播报";
            this.chkVoicePlay.Location = new System.Drawing.Point(560, 8);
            this.chkVoicePlay.Size = new System.Drawing.Size(130, 22);
            // 
            // chkOldVoicePlay
            // 
            this.chkOldVoicePlay.Name = "chkOldVoicePlay";
            this.chkOldVoicePlay.Properties.Caption = "播报重量和业务员";
            this.chkOldVoicePlay.Location = new System.Drawing.Point(698, 8);
            this.chkOldVoicePlay.Size = new System.Drawing.Size(130, 22);
            // 
            // chkOnlyVoicePlayNumber
            // 
            this.chkOnlyVoicePlayNumber.Name = "chkOnlyVoicePlayNumber";
            this.chkOnlyVoicePlayNumber.Properties.Caption = "播报流水线数字报层";
            this.chkOnlyVoicePlayNumber.Location = new System.Drawing.Point(836, 8);
            this.chkOnlyVoicePlayNumber.Size = new System.Drawing.Size(130, 22);
            // 
            // ckChangeRemarks
            // 
            this.ckChangeRemarks.Name = "ckChangeRemarks";
            this.ckChangeRemarks.Properties.Caption = "保留备注信息";
            this.ckChangeRemarks.Location = new System.Drawing.Point(974, 8);
            this.ckChangeRemarks.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditBalanceMinWeight
            // 
            this.spinEditBalanceMinWeight.Name = "spinEditBalanceMinWeight";
            this.spinEditBalanceMinWeight.Location = new System.Drawing.Point(8, 38);
            this.spinEditBalanceMinWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // txtBillCode
            // 
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Location = new System.Drawing.Point(146, 38);
            this.txtBillCode.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditWeight
            // 
            this.spinEditWeight.Name = "spinEditWeight";
            this.spinEditWeight.Location = new System.Drawing.Point(284, 38);
            this.spinEditWeight.Size = new System.Drawing.Size(130, 22);
            // 
            // spinEditPiece
            // 
            this.spinEditPiece.Name = "spinEditPiece";
            this.spinEditPiece.Location = new System.Drawing.Point(422, 38);
            this.spinEditPiece.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbClass
            // 
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Location = new System.Drawing.Point(560, 38);
            this.cmbClass.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbGoodsType
            // 
            this.cmbGoodsType.Name = "cmbGoodsType";
            this.cmbGoodsType.Location = new System.Drawing.Point(698, 38);
            this.cmbGoodsType.Size = new System.Drawing.Size(130, 22);
            // 
            // btnEditUpSite
            // 
            this.btnEditUpSite.Name = "btnEditUpSite";
            this.btnEditUpSite.Location = new System.Drawing.Point(836, 38);
            this.btnEditUpSite.Size = new System.Drawing.Size(130, 22);
            // 
            // txtRemark
            // 
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Location = new System.Drawing.Point(974, 38);
            this.txtRemark.Size = new System.Drawing.Size(130, 22);
            // 
            // cmbInterval
            // 
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Location = new System.Drawing.Point(8, 68);
            this.cmbInterval.Size = new System.Drawing.Size(130, 22);
            // 
            // lbAlreadyUploadedCount
            // 
            this.lbAlreadyUploadedCount.Name = "lbAlreadyUploadedCount";
            this.lbAlreadyUploadedCount.Text = "0 /单";
            this.lbAlreadyUploadedCount.Location = new System.Drawing.Point(146, 68);
            this.lbAlreadyUploadedCount.Size = new System.Drawing.Size(130, 22);
            // 
            // lbUploadFailCount
            // 
            this.lbUploadFailCount.Name = "lbUploadFailCount";
            this.lbUploadFailCount.Text = "0 /单";
            this.lbUploadFailCount.Location = new System.Drawing.Point(284, 68);
            this.lbUploadFailCount.Size = new System.Drawing.Size(130, 22);
            // 
            // lbVoicePlay
            // 
            this.lbVoicePlay.Name = "lbVoicePlay";
            this.lbVoicePlay.Text = "未开启语音播报";
            this.lbVoicePlay.Location = new System.Drawing.Point(422, 68);
            this.lbVoicePlay.Size = new System.Drawing.Size(130, 22);
            // 
            // LinkLbText
            // 
            this.LinkLbText.Name = "LinkLbText";
            this.LinkLbText.Text = "点此下载配置文档";
            this.LinkLbText.Location = new System.Drawing.Point(560, 68);
            this.LinkLbText.Size = new System.Drawing.Size(130, 22);
            // 
            // lbNumBer
            // 
            this.lbNumBer.Name = "lbNumBer";
            this.lbNumBer.Text = "0";
            this.lbNumBer.Location = new System.Drawing.Point(698, 68);
            this.lbNumBer.Size = new System.Drawing.Size(130, 22);
            // 
            // plOcclusionNumber
            // 
            this.plOcclusionNumber.Name = "plOcclusionNumber";
            this.plOcclusionNumber.Location = new System.Drawing.Point(836, 68);
            this.plOcclusionNumber.Size = new System.Drawing.Size(300, 22);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Location = new System.Drawing.Point(8, 98);
            this.panel1.Size = new System.Drawing.Size(300, 22);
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
            // gridControlHaseeBalanceScan
            // 
            this.gridControlHaseeBalanceScan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlHaseeBalanceScan.Location = new System.Drawing.Point(8, 128);
            this.gridControlHaseeBalanceScan.MainView = this.gridViewHaseeBalanceScan;
            this.gridControlHaseeBalanceScan.Name = "gridControlHaseeBalanceScan";
            this.gridControlHaseeBalanceScan.Size = new System.Drawing.Size(1084, 464);
            this.gridControlHaseeBalanceScan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHaseeBalanceScan});
            // 
            // gridViewHaseeBalanceScan
            // 
            this.gridViewHaseeBalanceScan.GridControl = this.gridControlHaseeBalanceScan;
            this.gridViewHaseeBalanceScan.Name = "gridViewHaseeBalanceScan";
            this.gridViewHaseeBalanceScan.OptionsBehavior.Editable = false;
            // 
            // FrmHaseeBalanceScan
            // 
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.rdbSDK);
            this.Controls.Add(this.rdbAuto);
            this.Controls.Add(this.rdbDefault);
            this.Controls.Add(this.chkManualWeight);
            this.Controls.Add(this.chkVoicePlay);
            this.Controls.Add(this.chkOldVoicePlay);
            this.Controls.Add(this.chkOnlyVoicePlayNumber);
            this.Controls.Add(this.ckChangeRemarks);
            this.Controls.Add(this.spinEditBalanceMinWeight);
            this.Controls.Add(this.txtBillCode);
            this.Controls.Add(this.spinEditWeight);
            this.Controls.Add(this.spinEditPiece);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.cmbGoodsType);
            this.Controls.Add(this.btnEditUpSite);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.cmbInterval);
            this.Controls.Add(this.lbAlreadyUploadedCount);
            this.Controls.Add(this.lbUploadFailCount);
            this.Controls.Add(this.lbVoicePlay);
            this.Controls.Add(this.LinkLbText);
            this.Controls.Add(this.lbNumBer);
            this.Controls.Add(this.plOcclusionNumber);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gridControlHaseeBalanceScan);
            this.Name = "FrmHaseeBalanceScan";
            this.Text = "神州到件称重";
            this.Load += new System.EventHandler(this.FrmHaseeBalanceScan_Load);
            this.Enter += new System.EventHandler(this.FrmHaseeBalanceScan_Enter);
            this.Leave += new System.EventHandler(this.FrmHaseeBalanceScan_Leave);
            this.txtBillCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillCode_KeyPress);
            this.txtBillCode.TextChanged += new System.EventHandler(this.txtBillCode_TextChanged);
            this.chkVoicePlay.CheckedChanged += new System.EventHandler(this.chkVoicePlay_CheckedChanged);
            this.ckChangeRemarks.CheckedChanged += new System.EventHandler(this.ckChangeRemarks_CheckedChanged);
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
            this.btnEditUpSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditUpSite_ButtonClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
