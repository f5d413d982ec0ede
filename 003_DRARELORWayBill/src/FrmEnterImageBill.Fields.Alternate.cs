/*
 * Provides the code-behind for a waybill entry form that shows a bill image beside the entry
 * fields. One instance can be shared through GetInstance, and the constructor hooks the Shown
 * event to ResetDateRange. When the form is first displayed, ResetDateRange checks the current
 * user's data, sets the date limits, fills the combo boxes, starts a background load and fills the
 * status values. BindAreaLookUps loads one area table into both the sender and receiver region
 * lookups and attaches key, changing and leave handlers, which filter the lists by full name or
 * simple spelling as the user types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DRARELOR.Scan.ClientSendMsg;
using DevExpress.XtraRichEdit.Import.OpenXml;
using DevExpress.XtraRichEdit;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 界面处理
    /// </summary>
    public partial class FrmEnterImageBill : BaseForm
    {
        #region 私有方法

        /// <summary>
        /// Holds the shared form returned by GetInstance. Being static, it is shared across the
        /// whole application domain.
        /// </summary>
        private static FrmEnterImageBill Instance = null;

        /// <summary>
        /// 获取相应实例
        /// </summary>
        /// <returns></returns>
        public static FrmEnterImageBill GetInstance()
        {
            if (Instance == null)
            {
                Instance = new FrmEnterImageBill();
            }
            return Instance;
        }

        #endregion

        #region 构造

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEnterImageBill()
        {
            InitializeComponent();
            // Runs the setup on Shown rather than here, so the controls built by
            // InitializeComponent exist and the form is already visible when the checks and
            // loading run.
            this.Shown += new EventHandler(ResetDateRange);
        }

        #endregion

        #region 控件

        private bool disableAddNew;

        /// <summary>
        /// 是否禁止新增内容
        /// </summary>
        [Description("是否禁止新增内容")]
        [Browsable(true)]
        public bool DisableAddNew
        {
            get
            {
                return disableAddNew;
            }
            set
            {
                disableAddNew = value;
            }
        }

        #endregion

        #region 影像查看

        /// <summary>
        /// Static, so every instance reads and writes the same flag. It starts as false.
        /// </summary>
        public static bool EnterBillCodeText = false;

        #endregion

        /// <summary>
        /// Static and readonly, so this one list object is shared by all instances of the form.
        /// </summary>
        private static readonly List<Dictionary<string, bool>> FilterSets = new List<Dictionary<string, bool>>();

        /// <summary>
        /// Static flag shared by all instances; starts false.
        /// </summary>
        public static bool IsOpen = false;

        private static string billCodeCache = string.Empty;

        private static readonly string EmptyRegionText;

        private static DataTable billTable;

        private static int RequiredBillCount;

        private System.ComponentModel.IContainer components;
        private SplitContainerControl splitContainer;
        private PictureEdit billImage;
        private PanelControl topPanel;
        private PanelControl bottomPanel;
        private LabelControl titleLabel;
        private LabelControl subtitleLabel;
        private LabelControl progressLabel;
        private LabelControl CurrentIndexLabel;
        private LabelControl pathLabel;
        private LabelControl LabelUnrecordedCount;
        private PanelControl zoomPanel;
        private LabelControl zoomLabel;
        private ZoomTrackBarControl zoomTrackBar;
        private LabelControl PendingLabel;
        private LabelControl ReadyLabel;
        private PanelControl infoPanel;
        private LabelControl infoLabel;
        private GroupControl checkGroup;
        private SimpleButton browseButton;
        private CheckEdit autoSaveCheck;
        private SimpleButton clearButton;
        private CheckEdit SendSignCheck;
        private CheckEdit CheckPrintLabel;
        private CheckEdit CheckCollectPayment;
        private LabelControl areaLabel;
        private LabelControl billNoLabel;
        private ButtonEdit ProductCodeEdit;
        private DateEdit BillDateEdit;
        private LabelControl beginDateLabel;
        private TextEdit BillNo;
        private LabelControl codeLabel;
        private LabelControl dateLabel;
        private CheckEdit AutoPrintCheck;
        private ButtonEdit customerCodeEdit;
        private LabelControl customerLabel;
        private ButtonEdit RemarkEdit;
        private LabelControl secondaryLabel;
        private ComboBoxEdit statusComboBox;
        private TextEdit InsuredValue;
        private LabelControl remarkLabel;
        private LabelControl weightLabel;
        private LabelControl pieceLabel;
        private LabelControl volumeLabel;
        private LabelControl serviceLabel;
        private LabelControl payLabel;
        private LabelControl sourceLabel;
        private GroupControl areaGroup;
        private GridLookUpEdit LookUpSenderRegion;
        private GridView areaGridView;
        private GridColumn areaCodeColumn;
        private GridColumn areaNameColumn;
        private LabelControl senderAddressLabel;
        private LabelControl senderNameLabel;
        private TextEdit SenderAddress;
        private LabelControl rangeLabel;
        private LabelControl rangeToLabel;
        private LabelControl countLabel;
        private LabelControl totalLabel;
        private TextEdit SenderName;
        private LabelControl totalHintLabel;
        private LabelControl unitLabel;
        private GroupControl secondaryGroup;
        private GridLookUpEdit LookUpReceiverRegion;
        private GridView secondaryGridView;
        private GridColumn secondaryCodeColumn;
        private GridColumn secondaryNameColumn;
        private LabelControl secondaryHintLabel;
        private LabelControl secondaryNoteLabel;
        private TextEdit ReceiverAddress;
        private LabelControl secondaryCodeLabel;
        private LabelControl secondaryNameLabel;
        private LabelControl receiverLabel;
        private LabelControl goodsLabel;
        private TextEdit GoodsNameEdit;
        private LabelControl weightUnitLabel;
        private LabelControl volumeUnitLabel;
        private PanelControl InputPanel;
        private PanelControl buttonPanel;
        private SimpleButton saveButton;
        private LabelControl saveHintLabel;
        private SimpleButton cancelButton;
        private LabelControl branchLabel;
        private ComboBoxEdit branchComboBox;
        private LabelControl typeLabel;
        private SimpleButton printButton;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.Utils.ToolTipController hintToolTipController;
        private BarButtonItem newBarItem;
        private BarButtonItem openBarItem;
        private BarButtonItem saveBarItem;
        private BarButtonItem deleteBarItem;
        private BarButtonItem refreshBarItem;
        private BarButtonItem exportBarItem;
        private BarButtonItem importBarItem;
        private BarButtonItem printBarItem;
        private BarButtonItem closeBarItem;
        private BarButtonItem searchBarItem;
        private BarButtonItem copyBarItem;
        private BarButtonItem pasteBarItem;
        private BarButtonItem undoBarItem;
        private BarButtonItem redoBarItem;
        private BarButtonItem helpBarItem;
        private BarButtonItem settingsBarItem;
        private BarDockControl barDock;
        private BarButtonItem exitBarItem;
        private TextEdit WeightFeeEdit;
        private TextEdit TransitFeeEdit;
        private TextEdit GoodsPaymentEdit;
        private TextEdit TextCollectionFee;
        private TextEdit ReceiverPhone;
        private DateEdit endDateEdit;
        private DateEdit endDateEdit2;
        private LabelControl dateRangeLabel;
        private ButtonEdit scanPathEdit;
        private SimpleButton scanButton;
        private LabelControl scanLabel;
        private SimpleButton uploadButton;
        private System.Windows.Forms.Label statusLabel;
        private LabelControl printLabel;
        private CheckEdit autoFillCheck;
        private TextEdit ReceiptNo;
        private TextEdit PriceRule;
        private SplashScreenManager splashManager;

        /// <summary>
        /// Runs once on Shown. If the user check fails, the form closes and none of the setup below
        /// runs. Otherwise the steps run in order, and any exception stops the remaining steps and
        /// is passed to ProcessException.
        /// </summary>
        private void ResetDateRange(object sender, EventArgs e)
        {
            try
            {
                if (!IsUserDataValid(GetCurrentUserInfo()))
                {
                    // Close() does not return here, so the method returns right after it and the
                    // rest of this block does not run on a closing form.
                    XtraMessageBox.Show("当前用户数据被篡改、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                    Close();
                    return;
                }

                // Sets the upper limits before the text, so the values written just after fall
                // within them.
                endDateEdit.Properties.MaxValue = DateTime.Now;
                endDateEdit2.Properties.MaxValue = DateTime.Now;
                // The range start is the previous day at 12:00:00: the day part comes from
                // DateFormat and the fixed time is appended. The range end is the current moment
                // in DateTimeFormat.
                endDateEdit.Text = string.Concat(DateTime.Now.AddDays(-1).ToString(BaseSystemInfo.DateFormat), " 12:00:00");
                endDateEdit2.Text = DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);

                BillDateEdit.Properties.MaxValue = DateTime.Now;
                // The limit keeps the time of day, so a form shown at 09:30 accepts bill dates
                // back to 09:30 six days earlier, up to the present.
                BillDateEdit.Properties.MinValue = DateTime.Now.AddDays(-6);
                BillDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);

                // Selects the first branch entry, so the combo box needs at least one item when
                // the form is shown.
                branchComboBox.SelectedIndex = 0;
                LoadAllOperateType(statusComboBox);

                // Queues LoadBackgroundData on a thread-pool thread and returns at once. The lines
                // below do not wait for it to finish.
                ThreadPool.QueueUserWorkItem(LoadBackgroundData);

                statusLabel.Text = GetPendingCount().ToString();
                LoadSmsDefaultValues();
                // The two phone rules are kept in the Tag as "begin~end", apart from the typed text.
                ReceiptNo.Tag = string.Concat(GetBeginNumber(), "~", GetEndNumber());
                // PriceRule keeps the same rules as ReceiptNo.
                PriceRule.Tag = ReceiptNo.Tag;

                // Sets the controls' enabled state last, after all the values above have been
                // filled.
                DRARELOR.WayBill.Utilities.CommonValidate.InitEnable(this, false, true);
            }
            catch (Exception exception)
            {
                // The tag text passed here identifies the load step in the exception handling.
                ProcessException(this, exception, "FrmEnterBill_Load");
            }
        }

        private void OnZoomChanged(object sender, EventArgs e)
        {
            // Copies the track bar value straight into the zoom, so a value of 150 shows the image
            // at 150 percent.
            billImage.Properties.ZoomPercent = zoomTrackBar.Value;
        }

        /// <summary>
        /// Acts on the pressed button's Tag, compared without regard to case, so "select" and
        /// "SELECT" both open the customer picker. A button with no tag, or with any other tag,
        /// does nothing.
        /// </summary>
        private void OnCustomerButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            if (e.Button.Tag.ToString().Equals("Select", StringComparison.OrdinalIgnoreCase))
            {
                ShowCustomerSelect();
            }
            else if (e.Button.Tag.ToString().Equals("Delete", StringComparison.OrdinalIgnoreCase))
            {
                // Clears both the shown text and the bound value, so no old customer value stays
                // behind the empty text.
                customerCodeEdit.Text = string.Empty;
                customerCodeEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Fetches the area table once and binds it to both lookups, using the full name as both
        /// the shown text and the value. The handlers are attached only when the table has rows;
        /// with an empty table neither lookup is bound or wired.
        /// </summary>
        private void BindAreaLookUps()
        {
            try
            {
                DataTable areaTable = DRARELOR.WayBill.Utilities.CommonValidate.GetArea(false);

                if (areaTable.Rows.Count > 0)
                {
                    BindLookUpEdit(LookUpSenderRegion, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
                    BindLookUpEdit(LookUpReceiverRegion, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);

                    // The sender lookup uses OnRegionChanging and the receiver lookup uses
                    // OnSecondaryLookUpChanging. The Leave handlers run when focus moves away from
                    // each lookup.
                    LookUpSenderRegion.EditValueChanging += new ChangingEventHandler(OnRegionChanging);
                    LookUpSenderRegion.KeyDown += new KeyEventHandler(OnRegionKeyDown);
                    LookUpReceiverRegion.KeyDown += new KeyEventHandler(OnSecondaryLookUpKeyDown);
                    LookUpReceiverRegion.EditValueChanging += new ChangingEventHandler(OnSecondaryLookUpChanging);
                    LookUpSenderRegion.Leave += new EventHandler(ClearSenderRegionIfDefault);
                    LookUpReceiverRegion.Leave += new EventHandler(ClearReceiverRegionIfDefault);
                }
            }
            catch (Exception exception)
            {
                ProcessException(this, exception, "LoadBaseData");
            }
        }

        /// <summary>
        /// Each key-down handler checks its own lookup's text, not the sender's. Empty text opens
        /// the full list without filtering; otherwise the list is filtered on the full-name and
        /// simple-spelling columns.
        /// </summary>
        private void OnSecondaryLookUpKeyDown(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(LookUpReceiverRegion.Text))
            {
                LookUpReceiverRegion.ShowPopup();
                return;
            }
            FilterLookup(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
        }

        private void OnRegionKeyDown(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(LookUpSenderRegion.Text))
            {
                LookUpSenderRegion.ShowPopup();
                return;
            }
            FilterLookup(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
        }

        /// <summary>
        /// When adding is disabled or the form is read-only, the method returns without setting
        /// Handled. Otherwise it always marks the new value as handled. It reads the receiver
        /// lookup's settings whatever the sender is.
        /// </summary>
        private void OnProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            if (DisableAddNew)
            {
                return;
            }
            if (IsReadOnly())
            {
                return;
            }
            string displayMember = LookUpReceiverRegion.Properties.DisplayMember;
            string displayValue = e.DisplayValue.ToString();
            DataTable dataTable = LookUpReceiverRegion.Properties.DataSource as DataTable;
            if (dataTable != null)
            {
                // Swaps each straight quote for a full-width one before building the filter, so
                // text such as a'b becomes a‘b and does not end the quoted value in the Select
                // expression.
                bool exists = dataTable.Select(string.Format("{0}='{1}'", displayMember, displayValue.Replace("'", "‘"))).Length != 0;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Does nothing while the receiver text is empty. Otherwise the filtering is posted with
        /// BeginInvoke, so it runs after this Changing handler returns and the editor has taken the
        /// new value.
        /// </summary>
        private void OnSecondaryLookUpChanging(object sender, ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(LookUpReceiverRegion.Text))
            {
                return;
            }
            BeginInvoke(new MethodInvoker(delegate
            {
                FilterLookup(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
            }));
        }

        /// <summary>
        /// Applies the same full-name and simple-spelling filter as the key and changing handlers,
        /// to whichever lookup raised the event.
        /// </summary>
        private void ShowAreaDetails(object sender, EventArgs e)
        {
            FilterLookup(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
        }
    }

}
