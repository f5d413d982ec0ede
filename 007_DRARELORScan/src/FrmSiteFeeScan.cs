/*
 * Holds the state for a site-fee scanning form and decides how scanned data reaches it. The
 * constructor builds the controls and then calls InitDelegate. InitDelegate reads the receive mode
 * from the scan database unless one is passed in. In the native-receive mode it registers three
 * managed handlers with CamScanerDataListener.dll. In any other mode it registers null for all
 * three. The handler delegates live in static fields, so every instance of the form shares them,
 * and the most recent InitDelegate call decides which handlers are registered. The remaining
 * fields are per-scan values, cached lookup results, counters and the form's controls.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    public partial class FrmSiteFeeScan : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Account-opening flags are kept as strings for the receiving person and the upper site.
        /// They pair with the residual-amount decimals declared further down for the same two
        /// parties.
        /// </summary>
        private string receiveMan_IsOpenAccount;
        private string upperSite_IsOpenAccount;
        private decimal weight;
        private decimal piece;
        private decimal transferFee;
        private decimal scanFee;
        private decimal paijianFee;
        public string currentUploadTypeState;
        private bool _mCheckStatus;
        private bool openHere;
        private string DataSourcesType;
        private string SortingScheme;
        /// <summary>
        /// These static fields hold the delegates handed to the native library. Native code keeps
        /// only a function pointer, so the managed delegate must stay reachable. Holding it in a
        /// static field keeps it from being collected while the library may still call it.
        /// </summary>
        public static CallbackDelegate callback;
        public static CallbackDelegateEx callbackEx;
        public static CallbackDelegatePic callbackPic;
        private SpeechSynthesizer speech;
        /// <summary>
        /// This field is static, so its value is shared by every open instance of the form rather
        /// than kept per instance.
        /// </summary>
        private static int rate;
        private decimal dFWeight;
        private BarManager barManagerForSiteFeeScan;
        private Bar bar1;
        private BarButtonItem barBtnIniti;
        public BarButtonItem barBtnDel;
        private BarButtonItem barBtnPortOption;
        private BarButtonItem barBtnExport;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnBug;
        private PanelControl panelControl1;
        private CheckEdit chkBillIn;
        private CheckEdit chkBillGrantRecords;
        private CheckEdit chkEarliestUpSite;
        private LabelControl labelClass;
        private ComboBoxEdit cmbArea;
        private LabelControl labelGoodsType;
        private TextEdit txtScanMan;
        private LabelControl lblScanMan;
        private ComboBoxEdit cmbGoodsType;
        private LabelControl lblArea;
        private ComboBoxEdit cmbClass;
        private PanelControl panelControl2;
        private LabelControl lblUnit1;
        private SpinEdit spinEditBalanceMinWeight;
        private CheckEdit chkBalanceMinWeight;
        private CheckEdit chkManualWeight;
        private CheckEdit chkLockDispatchSite;
        private SpinEdit spinEditPiece;
        private TextEdit txtRemark;
        private ButtonEdit btnEditDispatchSite;
        private ButtonEdit btnEditUpSiteORrecMan;
        public TextEdit txtBillCode;
        private LabelControl lblCount;
        private LabelControl lblRemark;
        private LabelControl lblWeight;
        private LabelControl lblDispatchSite;
        private LabelControl lblUPsite;
        private LabelControl lblBillCode;
        private LabelControl lblCustomerName;
        private TextEdit spinEditWeight;
        private LabelControl lblUnit2;
        private SpinEdit spinEditFileMaxWeight;
        private CheckEdit chkFileMaxWeight;
        internal GridControl gridControlSiteFeeScan;
        private GridView gridViewSiteFeeScan;
        public ButtonEdit btnEditCustomer;
        private LabelControl RequiredItem1;
        private LabelControl RequiredItem3;
        private LabelControl RequiredItem2;
        private CheckEdit chkNoCalcFee;
        private CheckEdit chkDispatchSite;
        private CheckEdit chkScanComponent;
        private CheckEdit chkIsReal;
        private CheckEdit chkVoicePlay;
        private Label label2;
        private Label label1;
        private TrackBar tkbSpeedControl;
        private TrackBar tkbVolumeControl;
        private Label lbV;
        private Label lbS;
        private Panel panel1;
        private CheckEdit ckChangeRemarks;
        private LinkLabel LinkLbText;
        private CheckEdit chkNumBer;
        private Label lbNumBer;
        private CheckEdit chkOnlyVoicePlayNumber;
        private CheckEdit chkOldVoicePlay;
        private PanelControl panelControl3;
        private PanelControl panelControl4;
        private LabelControl lbNotUploadedCount;
        private LabelControl lbAlreadyUploadedCount;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        public Timer timerSiteFeeScan;
        private Panel plOcclusionNumber;
        private LabelControl labelControl3;
        private RadioButton rdbSDK;
        private RadioButton rdbAuto;
        private RadioButton rdbDefault;
        private Label lbHint;
        private Label lblUploadNotice;
        private LabelControl labelControl5;
        private ComboBoxEdit cmbInterval;
        private LabelControl labelControl1;
        private LabelControl lbUploadFailCount;
        private LabelControl labelControl8;

        /// <summary>
        /// Native entry point that registers the basic data callback. It uses stdcall and marshals
        /// strings as ANSI, so the callback's string arguments arrive in the system code page.
        /// </summary>
        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetCallbackProc", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetCallbackProc(CallbackDelegate callback);

        /// <summary>
        /// Registers the extended data callback. It uses the same DLL, calling convention and
        /// string marshalling as SetCallbackProc.
        /// </summary>
        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetCallbackProcEx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetCallbackProcEx(CallbackDelegateEx callback);

        /// <summary>
        /// Registers the picture callback, which is handled by SetPicData when the native-receive
        /// mode is active.
        /// </summary>
        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetPicCallback", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetPicCallback(CallbackDelegatePic callback);

        private string LicensingSnCode { get; set; }

        private string AutomaticSnCode { get; set; }

        /// <summary>
        /// Three separate SQLite connections: user center, scan data and scan backup. Writes meant
        /// for the backup must go through dbHelperForDrarelorScanBak, not the main scan helper.
        /// </summary>
        private SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        private SqLiteHelper dbHelperForDrarelorScanBak = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection);
        /// <summary>
        /// The command text for this scan type is taken from a shared static on UCHelper once, when
        /// the form is constructed.
        /// </summary>
        private string cmdStr = UCHelper.cmdStrForSiteFeeScan;
        private Dictionary<int, string> myDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Scan records for this form are kept in this table name. Code that reads or writes scans
        /// should use this field rather than repeat the literal.
        /// </summary>
        private string currentlyTableName = "DRARELOR_SCAN_SITEFEE";
        private string currentlyScanTypeDescription = string.Empty;
        private string currentlyScanType = string.Empty;
        /// <summary>
        /// The current working table starts as null, so code that reads it must cope with that
        /// until something assigns a table.
        /// </summary>
        private DataTable dt = null;
        private string strBillCode = string.Empty;
        private decimal isInsureValueBill = default(decimal);
        private string strBagNo = string.Empty;
        private string classCode = string.Empty;
        private string className = string.Empty;
        private string transferCenter = string.Empty;
        private string goodsTypeCode = string.Empty;
        private string goodsTypeName = string.Empty;
        private string fastType = string.Empty;
        private string receiveManId = string.Empty;
        private string receiveManCode = string.Empty;
        private string receiveMan = string.Empty;
        private decimal receiveMan_ResidualAmount = default(decimal);
        private string upperSiteId = string.Empty;
        private string upperSiteCode = string.Empty;
        private string upperSite = string.Empty;
        private decimal upperSite_ResidualAmount = default(decimal);
        private string resultUpSiteAndSiteResidualAmount = string.Empty;
        private string dispatchSiteId = string.Empty;
        private string dispatchSiteCode = string.Empty;
        private string dispatchSite = string.Empty;
        private string remark = string.Empty;
        private string shortcutKey = string.Empty;
        private bool isGetUpSiteInfoORrecManInfo = false;
        private bool isGetCustomerInfo = false;
        private bool isGetDispatchSiteInfo = false;
        private bool isInputNewUpperSite = false;
        private bool isInputNewReceiveMan = false;
        private string regexBill = string.Empty;
        private string regexBag = string.Empty;
        private string regexEBill = string.Empty;
        public string customerId = string.Empty;
        public string customerCode = string.Empty;
        public string customerName = string.Empty;
        public string customerFullName = string.Empty;
        private string resultSiteResidualAmount = string.Empty;
        private string resultRecManResidualAmount = string.Empty;
        private string resultEarliestUpSite = string.Empty;
        private string resultRecManFromGrantRecords = string.Empty;
        private string resultRecManAndRecManResidualAmount = string.Empty;
        private string resultCustomerFromGrantRecords = string.Empty;
        private string resultSiteFromGrantRecords = string.Empty;
        private string isBillExistServer = string.Empty;
        private string[] strArrayDispatchSiteInfo = null;
        /// <summary>
        /// These two thresholds default to 1000 and 4000. The second is four times the first, and
        /// they are compared against elapsed spans elsewhere.
        /// </summary>
        private double maxSpanTime_1 = 1000d;
        private double maxSpanTime_2 = 4000d;
        private string pdaUrl = string.Empty;
        private SurfaceInvoke surfaceInvoke = null;
        private int frequency = 0;
        private string RealNameStatus = string.Empty;
        private string voicePlayText = null;
        private string Slogan = null;
        private string RFID = string.Empty;
        private int scanCount = 0;
        private int isInitialLoad = 0;
        private bool hasSDKAuthorization = false;
        private string preSDKBillCode = string.Empty;
        private bool isRun = false;
        private bool hasSDKScan = false;
        private bool IsContinue = true;
        private decimal serialFactValue = default(decimal);
        /// <summary>
        /// A fixed two-slot object array. Callers index it at 0 and 1, so adding a third status
        /// means resizing this allocation.
        /// </summary>
        private object[] ValidBalanceStatus = new object[2];

        /// <summary>
        /// The default is false, so no arrears handling applies until something sets this property.
        /// </summary>
        private bool NeedArrears { get; set; } = false;

        private string tipMsg = null;
        private bool isFristCallCenterQF = true;
        /// <summary>
        /// A thread-safe dictionary keyed by string. Entries can be added or read concurrently
        /// without an outer lock, which matters if scans are handled off the UI thread.
        /// </summary>
        private ConcurrentDictionary<string, bool> normalBalanceDic = new ConcurrentDictionary<string, bool>();
        /// <summary>
        /// The commissioned object is created once per form instance by the factory at field
        /// initialization. This happens before the constructor body runs.
        /// </summary>
        public DRARELORCommissioned drarelorCom = DrarelorCommissionedUtil.CreateCommissioned();
        private string m_ReceviedType = string.Empty;
        /// <summary>
        /// One price calculator per form is paired with calcPriceRuleDt, which starts as null until
        /// rules are loaded. The F-prefixed strings that follow carry the fee type, site, goods
        /// type, class, weight, date and sites as text.
        /// </summary>
        private CalculatePrice calcPrice = new CalculatePrice();
        private DataTable calcPriceRuleDt = null;
        private string FFeeType = string.Empty;
        private string FUseSiteID = string.Empty;
        private string FGoodsType = string.Empty;
        private string FClass = string.Empty;
        private string FWeight = string.Empty;
        private string FDate = string.Empty;
        private string FSendSiteID = string.Empty;
        private string FDisSiteID = string.Empty;
        private bool needTC = true;
        /// <summary>
        /// Each lookup result exists twice, once with the _1 suffix and once with _2. The
        /// unsuffixed fields above hold the working value, and the two suffixed copies let two
        /// results be kept side by side.
        /// </summary>
        private string resultSiteResidualAmount_1 = string.Empty;
        private string resultSiteResidualAmount_2 = string.Empty;
        private string resultReceiveManResidualAmount_1 = string.Empty;
        private string resultReceiveManResidualAmount_2 = string.Empty;
        private string resultEarliestUpSite_1 = string.Empty;
        private string resultEarliestUpSite_2 = string.Empty;
        private string resultCustomerFromGrantRecords_1 = string.Empty;
        private string resultCustomerFromGrantRecords_2 = string.Empty;
        private string resultReceiveManFromGrantRecords_1 = string.Empty;
        private string resultReceiveManFromGrantRecords_2 = string.Empty;
        private string resultSiteFromGrantRecords_1 = string.Empty;
        private string resultSiteFromGrantRecords_2 = string.Empty;
        private string isBillExistServer_1 = string.Empty;
        private string isBillExistServer_2 = string.Empty;
        private string[] strArrayDispatchSiteInfo_1 = null;
        private string[] strArrayDispatchSiteInfo_2 = null;
        private string resultUpSiteAndSiteResidualAmount_1 = string.Empty;
        private string resultUpSiteAndSiteResidualAmount_2 = string.Empty;
        private string resultRecManAndRecManResidualAmount_1 = string.Empty;
        private string resultRecManAndRecManResidualAmount_2 = string.Empty;
        /// <summary>
        /// Both automatic-upload counters start at zero for each form instance and are not shared
        /// between instances.
        /// </summary>
        private int autoUploadSucessCounter = 0;
        private int autofailCount = 0;
        /// <summary>
        /// The designer component container, which stays null until InitializeComponent assigns it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Creates the controls first and registers scan handlers last. Any callback the native
        /// library fires after registration therefore reaches a form whose controls already exist.
        /// </summary>
        public FrmSiteFeeScan()
        {
            InitializeComponent();
            // Passing null makes InitDelegate read the stored receive mode instead of forcing one.
            InitDelegate(null);
        }

        /// <summary>
        /// Decides whether scans arrive through native callbacks. With no argument, the mode is
        /// read from the stored parameter SiteFeeScan / RadioButton / ScanType. A non-blank
        /// argument overrides the stored value.
        /// </summary>
        private void InitDelegate(string scanType = null)
        {
            // The parameter manager is built on the scan database helper. The receive mode
            // therefore comes from the scan database, not from the user-center or backup database.
            BaseParameterManager parameterManager = new BaseParameterManager((IDbHelper)dbHelperForDrarelorScan);
            // A null, empty or whitespace-only argument counts as no override. For example,
            // passing "  " still falls back to the stored parameter.
            if (string.IsNullOrWhiteSpace(scanType))
            {
                // The key is read from category SiteFeeScan, item RadioButton, name ScanType. The
                // returned value becomes the mode for this and every later check of
                // m_ReceviedType.
                m_ReceviedType = parameterManager.GetParameter("SiteFeeScan", "RadioButton", "ScanType");
            }
            else
            {
                m_ReceviedType = scanType;
            }

            // This is an ordinal, case-sensitive string comparison against the native-receive
            // literal. Any other stored text, including an empty string, takes the else branch and
            // clears the registrations.
            if (m_ReceviedType.Equals("DLL接收"))
            {
                // Each delegate is stored in its static field before it is passed to the native
                // setter. The reference the native side depends on is thereby already held when
                // registration happens.
                callback = new CallbackDelegate(SetScannerData);
                callbackEx = new CallbackDelegateEx(SetScannerDataEx);
                callbackPic = new CallbackDelegatePic(SetPicData);
                // All three handlers are registered together, so data, extended data and picture
                // callbacks are always switched on as a set.
                SetCallbackProc(callback);
                SetCallbackProcEx(callbackEx);
                SetPicCallback(callbackPic);
            }
            else
            {
                // The statics are reset to null before they are passed. A second form instance in
                // a non-native mode therefore drops the handlers registered by an earlier
                // instance, because the fields are shared.
                callback = null;
                callbackEx = null;
                callbackPic = null;
                // Null is passed to each of the three registration entry points, so the native
                // library is handed no handler for data, extended data or pictures in this mode.
                SetCallbackProc(callback);
                SetCallbackProcEx(callbackEx);
                SetPicCallback(callbackPic);
            }
        }
    }
}
