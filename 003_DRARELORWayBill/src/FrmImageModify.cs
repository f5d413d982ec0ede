/*
 * Shows one waybill picture's bill code, send site, sender and receiver names, phones,
 * province-city-county areas and route ends in labels, and sets up two grid lookups over one
 * shared area table. On load, a wait form covers the area load. That load fills both lookups and
 * wires their type-to-filter handlers only once, because it returns early when the category lookup
 * already has rows. Typing non-empty text filters a lookup by full name and simple spelling, while
 * an empty box or the format hint on entry opens the drop-down instead. While the upload button is
 * still enabled, closing asks for confirmation, and confirming clears the shared flags list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DRARELOR.WayBill.Model;
using DotNet.Model;


namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片修正窗体
    /// </summary>
    public partial class FrmImageModify : DotNet.WinForm.BaseForm
    {
        #region 成员字段
        /// <summary>
        /// Static, so one list is shared by every instance of this form; a confirmed close while
        /// upload is still enabled empties it for all of them.
        /// </summary>
        private static readonly List<Dictionary<string, bool>> ValidationFlags = new List<Dictionary<string, bool>>();

        /// <summary>
        /// 异常信息集合
        /// </summary>
        private readonly List<ApplicationErrorInfo> ApplicationErrors = new List<ApplicationErrorInfo>();

        /// <summary>
        /// 本地数据库数据访问对象
        /// </summary>
        private static DotNet.Utilities.SqLiteHelper LocalDatabase;

        /// <summary>
        /// Read once per instance during construction by casting GetBillRule's result to string;
        /// the cast throws if that result is neither a string nor null.
        /// </summary>
        private string SessionUser = (string)GetBillRule();

        //操作状态
        private PictureStatus PictureState = new PictureStatus();

        private string PictureNumber = string.Empty;

        //定义图片具体信息
        private DRARELOR_BILL_PicturedataEntity picEntity = new DRARELOR_BILL_PicturedataEntity();

        //定义父窗体
        private new FrmBillIdentification ParentForm;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private BarManager barManager;
        /// <summary>
        /// Its Enabled state serves as the pending marker: clicking it disables it, and FormClosing
        /// only asks for confirmation while it is still enabled.
        /// </summary>
        private BarButtonItem saveItem;
        private BarButtonItem uploadItem;
        private BarButtonItem deleteItem;
        private BarButtonItem selectItem;
        private BarButtonItem browseItem;
        private BarButtonItem clearItem;
        private BarButtonItem previewItem;
        private BarButtonItem rotateItem;
        private BarDockControl topDock;
        private BarDockControl bottomDock;
        private BarDockControl leftDock;
        private BarDockControl rightDock;
        private BarButtonItem openItem;
        private BarButtonItem printItem;
        private BarButtonItem refreshItem;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextOpenItem;
        private ToolStripSeparator contextSeparator;
        private ToolStripMenuItem contextDeleteItem;
        private OpenFileDialog openFileDialog;
        private DevExpress.Snap.Extensions.SnapDockManager dockManager;
        private FolderBrowserDialog folderDialog;
        private BarButtonItem exportItem;
        private SimpleButton browseButton;
        private SimpleButton confirmButton;
        private Panel toolPanel;
        private LabelControl labelHeading;
        private LabelControl labelSubheading;
        private LabelControl labelFooterOne;
        private LabelControl labelFooterTwo;
        private GroupBox pictureGroup;
        private Panel pictureInfoPanel;
        private LabelControl pictureNoLabel;
        private LabelControl pictureTypeLabel;
        private LabelControl pictureSizeLabel;
        private LabelControl pictureDateLabel;
        private TextEdit SendPhoneEdit;
        private TextEdit SendManEdit;
        private LabelControl SendManLabel;
        private LabelControl SendPhoneLabel;
        private LabelControl SendAreaLabel;
        private GroupBox billGroup;
        private Panel billPanel;
        private GroupBox senderGroup;
        private Panel senderPanel;
        private GroupBox receiverGroup;
        private LabelControl senderNameLabel;
        private LabelControl senderPhoneLabel;
        private LabelControl receiverNameTitle;
        private LabelControl receiverAddressTitle;
        private Panel receiverPanel;
        private LabelControl LoadDepartureLabel;
        private MemoEdit LoadDepartureMemo;
        /// <summary>
        /// Bound to the area table in LoadAreaData; whether its data source already has rows
        /// decides whether that load runs again.
        /// </summary>
        private GridLookUpEdit ReceiveAreaLookUp;
        private GridView areaGridView;
        private GridColumn areaNameColumn;
        private GridColumn areaCodeColumn;
        private GridColumn areaLevelColumn;
        private MemoEdit LoadDestinationMemo;
        private LabelControl noteLabel;
        private LabelControl noteTitleLabel;
        private LabelControl signLabel;
        private LabelControl signTitleLabel;
        private LabelControl ReceiveManLabel;
        private LabelControl ReceivePhoneLabel;
        private LabelControl ReceiveAreaLabel;
        private LabelControl LoadDestinationLabel;
        private Panel footerPanel;
        private GroupBox areaGroup;
        private Panel areaPanel;
        private TextEdit ReceivePhoneEdit;
        private TextEdit ReceiveManEdit;
        private GridColumn provinceColumn;
        private GridColumn cityColumn;
        private GridColumn countyColumn;
        private GridView dimensionGridView;
        /// <summary>
        /// Second area picker bound to the same table instance as the category lookup; its handlers
        /// filter it or open it in the same way.
        /// </summary>
        private GridLookUpEdit SendAreaLookUp;
        private GroupBox countyGroup;
        private Panel countyPanel;
        /// <summary>
        /// Drives the wait form around loading; FrmImageModify_Load only shows it when it is not
        /// already visible.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashManager;
        #endregion

        #region 构造函数
        /// <summary>
        /// 默认构造器
        /// </summary>
        public FrmImageModify()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent so the controls the handler touches already
            // exist when Load fires.
            this.Load += new EventHandler(this.FrmImageModify_Load);
        }

        /// <summary>
        /// 带参构造器
        /// </summary>
        public FrmImageModify(FrmBillIdentification father)
        {
            //接收父窗体
            this.ParentForm = father;
            // The reference is stored before the controls are built; this field hides the
            // inherited ParentForm with a FrmBillIdentification-typed one.
            InitializeComponent();
            this.Load += new EventHandler(this.FrmImageModify_Load);
        }

        /// <summary>
        /// 设置字段值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="picture"></param>
        public void SetTextValues(object sender, DRARELOR_BILL_PicturedataEntity picture)
        {
            // The entity is kept as the picture currently shown; the labels below only read from
            // it and nothing here writes values back.
            this.picEntity = picture;

            #region 赋值

            labelFooterOne.Text = (string)GetBillCode(picture);
            labelFooterTwo.Text = (string)GetSendSite(picture);
            SendManLabel.Text = (string)GetSendMan(picture);
            SendPhoneLabel.Text = (string)GetSendPhone(picture);
            // Joins the three parts with hyphens, so province A, city B and county C give "A-B-C";
            // string.Concat treats a null part as empty, so a missing city gives "A--C".
            SendAreaLabel.Text = string.Concat((string)GetSendProvince(picture), "-", (string)GetSendCity(picture), "-", (string)GetSendCounty(picture));
            LoadDepartureLabel.Text = (string)GetLoadDeparture(picture);
            ReceiveManLabel.Text = (string)GetReceiveMan(picture);
            ReceivePhoneLabel.Text = (string)GetReceivePhone(picture);
            // Builds the receiver's area text the same way as the sender's, with a null part again
            // giving an empty segment between hyphens.
            ReceiveAreaLabel.Text = string.Concat((string)GetReceiveProvince(picture), "-", (string)GetReceiveCity(picture), "-", (string)GetReceiveCounty(picture));
            LoadDestinationLabel.Text = (string)GetLoadDestination(picture);
            senderPhoneLabel.Text = (string)GetBillCode(picture);
            senderNameLabel.Text = (string)GetSendSite(picture);

            #endregion
        }
        #endregion

        #region 区域

        /// <summary>
        /// 加载区域数据
        /// </summary>
        private void LoadAreaData()
        {
            DataTable areaTable = null;
            try
            {
                // The category lookup's rows act as the already-loaded marker, so the area table
                // is not fetched again and no handler is subscribed a second time.
                DataTable dataSource = ReceiveAreaLookUp.Properties.DataSource as DataTable;
                if (dataSource != null && dataSource.Rows.Count > 0)
                {
                    return;
                }

                // When the returned table has no rows, neither lookup is bound or wired, and the
                // next load fetches again.
                areaTable = Utilities.CommonValidate.GetArea(true);
                if (areaTable.Rows.Count > 0)
                {
                    // Both lookups get the same table instance, with the full-name field passed
                    // for both field arguments.
                    InitGridLookUpEdit(SendAreaLookUp, areaTable, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    // The filter runs on KeyUp, after the key has been processed, so the lookup
                    // text already includes the character just typed.
                    SendAreaLookUp.EditValueChanging += new ChangingEventHandler(CountyChanging);
                    SendAreaLookUp.KeyUp += new KeyEventHandler(CountyKeyDown);
                    SendAreaLookUp.Enter += new EventHandler(ValidateCountyText);

                    InitGridLookUpEdit(ReceiveAreaLookUp, areaTable, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    ReceiveAreaLookUp.KeyUp += new KeyEventHandler(AreaKeyDown);
                    ReceiveAreaLookUp.EditValueChanging += new ChangingEventHandler(AreaChanging);
                    ReceiveAreaLookUp.Enter += new EventHandler(ValidateAreaText);
                }
            }
            catch (Exception ex)
            {
                // Any failure while fetching or binding goes to ProcessFormException with the
                // project-manager user id, and the load continues past this method.
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
            }
        }

        /// <summary>
        /// 区域输入时筛选
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">e表示按钮值</param>
        private void AreaKeyDown(object sender, KeyEventArgs e)
        {
            // Non-empty text passes the full-name and simple-spelling fields to FilterLookup; an
            // empty box opens the whole list instead.
            if (!string.IsNullOrEmpty(ReceiveAreaLookUp.Text))
            {
                FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
            else
            {
                ReceiveAreaLookUp.ShowPopup();
            }
        }

        /// <summary>
        /// 当编辑区域内容改变时触发。
        /// </summary>
        /// <param name="sender">the event sender object.</param>
        /// <param name="e"></param>
        private void AreaChanging(object sender, ChangingEventArgs e)
        {
            // A fresh closure captures the sender on every change, and BeginInvoke queues
            // ApplyAreaNames to run after this changing event returns; the emptiness test here
            // reads the text before the pending change.
            AreaChangingClosure closure = new AreaChangingClosure();
            closure.sender = sender;
            if (!string.IsNullOrEmpty(ReceiveAreaLookUp.Text))
            {
                this.BeginInvoke(new MethodInvoker(closure.ApplyAreaNames));
            }
        }

        /// <summary>
        /// 区域为格式提示时弹出下拉框
        /// </summary>
        private void ValidateAreaText(object sender, EventArgs e)
        {
            // Only the exact format-hint text opens the popup on entry; any other text, including
            // empty, leaves it closed.
            if (ReceiveAreaLookUp.Text == "格式：湖北省-宜昌市-宜都市")
            {
                ReceiveAreaLookUp.ShowPopup();
            }
        }

        /// <summary>
        /// 当编辑区县内容改变时触发。
        /// </summary>
        /// <param name="sender">the event sender object.</param>
        /// <param name="e"></param>
        private void CountyChanging(object sender, ChangingEventArgs e)
        {
            // Same deferred pattern as AreaChanging: ApplyAreaFilter is queued with the captured
            // sender, and it is only queued when the county text is non-empty before the change.
            CountyChangingClosure closure = new CountyChangingClosure();
            closure.sender = sender;
            if (!string.IsNullOrEmpty(SendAreaLookUp.Text))
            {
                this.BeginInvoke(new MethodInvoker(closure.ApplyAreaFilter));
            }
        }

        /// <summary>
        /// 区县输入时筛选
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">e表示按钮值</param>
        private void CountyKeyDown(object sender, KeyEventArgs e)
        {
            // Mirrors AreaKeyDown for the county lookup, filtering on the same two fields or
            // opening the list when empty.
            if (!string.IsNullOrEmpty(SendAreaLookUp.Text))
            {
                FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
            else
            {
                SendAreaLookUp.ShowPopup();
            }
        }

        /// <summary>
        /// 区县为格式提示时弹出下拉框
        /// </summary>
        private void ValidateCountyText(object sender, EventArgs e)
        {
            // Opens the county list on entry only when the box still shows the format hint.
            if (SendAreaLookUp.Text == "格式：湖北省-宜昌市-宜都市")
            {
                SendAreaLookUp.ShowPopup();
            }
        }

        #endregion

        #region 窗体加载事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件执行中传递的参数</param>
        public void FrmImageModify_Load(object sender, EventArgs e)
        {
            // The check avoids showing a second wait form when one is already visible.
            if (!this.splashManager.IsSplashFormVisible)
            {
                this.splashManager.ShowWaitForm();
            }
            ProcessPendingEvents();
            this.splashManager.SetWaitFormCaption("请稍后");

            //加载区域
            LoadAreaData();

            // Closed unconditionally; because LoadAreaData catches its own exceptions, this line
            // is also reached after a failed load.
            this.splashManager.CloseWaitForm();
            // The window is fixed in size and cannot be maximized once loading is done.
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        #endregion

        #region 关闭窗体

        /// <summary>
        /// 关闭之前操作
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">表示基类，当中触发form关闭控件具体意图</param>
        private void FrmImageModify_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After the upload button has been clicked, which disables it, the form closes without
            // a prompt.
            if (uploadItem.Enabled)
            {
                // Cancel is the default button, so pressing Enter on the prompt keeps the form
                // open.
                if (ShowMessageBoxWithDefault("确定关闭图片上传吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // Clears the static list shared across all instances, not only this form's
                    // entries.
                    ValidationFlags.Clear();
                }
                else
                {
                    // Cancelling the close keeps the form open and leaves ValidationFlags
                    // untouched.
                    e.Cancel = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUploadItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Disabled first, so further clicks raise no event and FormClosing stops asking for
            // confirmation.
            this.uploadItem.Enabled = false;
            SetWaitCursor(true);
            ClearPreview();
        }

        /// <summary>
        /// 键盘KeyDown方法
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">e表示按钮值</param>
        private void HandleEmptyKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ClearPreview()
        {
        }

        private void SetWaitCursor(bool wait)
        {
        }
    }
}
