/*
 * Code-behind for the form that shows one picture record and its bill details and lets the user
 * pick area values from two grid lookups. A caller passes a picture entity to SetTextValues, which
 * keeps it in PictureData and copies its fields into the form's labels. On Load, a wait form stays
 * up while InitData runs and LoadAreaOptions binds one area table to both CityLookup and
 * SenderLookup and attaches their key and value-change handlers. Closing asks for confirmation
 * while the save button is enabled, and clicking save disables it, so after a save the form closes
 * without a prompt.
 */
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
    public partial class FrmImageModify : BaseForm
    {
        /// <summary>
        /// Static, so one list is shared by every instance of this form and outlives each of them;
        /// it is emptied only when the user confirms the close prompt in ConfirmFormClosing.
        /// </summary>
        private static readonly List<Dictionary<string, bool>> IsListType = new List<Dictionary<string, bool>>();
        private readonly List<ApplicationErrorInfo> applicationErrors = new List<ApplicationErrorInfo>();
        private static DotNet.Utilities.SqLiteHelper sqliteHelper;
        /// <summary>
        /// Filled from the "ServiceInterfaceUrl" app setting when the form object is constructed,
        /// before InitializeComponent runs.
        /// </summary>
        private string selectedImagePath = ConfigurationManager.GetAppSettingsValue("ServiceInterfaceUrl");
        private PictureStatus pictureStatus = new PictureStatus();
        private string billNumber = string.Empty;
        /// <summary>
        /// Starts as an empty entity and is replaced by the entity passed to SetTextValues.
        /// </summary>
        private DRARELOR_BILL_PicturedataEntity PictureData = new DRARELOR_BILL_PicturedataEntity();

        /// <summary>
        /// Set only by the constructor that takes the calling identification form; it stays null
        /// when the parameterless constructor is used.
        /// </summary>
        FrmBillIdentification CallerForm;

        /// <summary>
        /// Designer-created components and controls follow; InitializeComponent creates and lays
        /// them out, and the rest of this file reads and writes them by these names.
        /// </summary>
        private IContainer Components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarButtonItem selectImageItem;
        private DevExpress.XtraBars.BarButtonItem saveItem;
        private DevExpress.XtraBars.BarButtonItem deleteItem;
        private DevExpress.XtraBars.BarButtonItem clearItem;
        private DevExpress.XtraBars.BarButtonItem closeItem;
        private DevExpress.XtraBars.BarButtonItem rotateItem;
        private DevExpress.XtraBars.BarButtonItem zoomItem;
        private DevExpress.XtraBars.BarButtonItem printItem;
        private DevExpress.XtraBars.BarDockControl topDock;
        private DevExpress.XtraBars.BarDockControl bottomDock;
        private DevExpress.XtraBars.BarDockControl leftDock;
        private DevExpress.XtraBars.BarDockControl rightDock;
        private DevExpress.XtraBars.BarButtonItem cropItem;
        private DevExpress.XtraBars.BarButtonItem resetItem;
        private DevExpress.XtraBars.BarButtonItem undoItem;
        private ContextMenuStrip imageContextMenu;
        private ToolStripMenuItem contextDeleteItem;
        private ToolStripSeparator contextSeparator;
        private ToolStripMenuItem contextOpenItem;
        private OpenFileDialog imageOpenDialog;
        private DevExpress.Snap.Extensions.SnapDockManager dockManager;
        private FolderBrowserDialog folderDialog;
        private DevExpress.XtraBars.BarButtonItem exitItem;
        private DevExpress.XtraEditors.SimpleButton browseButton;
        private DevExpress.XtraEditors.SimpleButton uploadButton;
        private Panel headerPanel;
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.LabelControl dateLabel;
        private DevExpress.XtraEditors.LabelControl areaLabel;
        private DevExpress.XtraEditors.LabelControl addressLabel;
        private GroupBox infoGroup;
        private Panel infoPanel;
        private DevExpress.XtraEditors.LabelControl senderLabel;
        private DevExpress.XtraEditors.LabelControl receiverLabel;
        private DevExpress.XtraEditors.LabelControl weightLabel;
        private DevExpress.XtraEditors.LabelControl remarkLabel;
        private DevExpress.XtraEditors.TextEdit ProvinceEdit;
        private DevExpress.XtraEditors.TextEdit DetailEdit;
        private DevExpress.XtraEditors.LabelControl DetailLabel;
        private DevExpress.XtraEditors.LabelControl AreaLabel;
        private DevExpress.XtraEditors.LabelControl SerialLabel;
        private GroupBox detailGroup;
        private Panel detailPanel;
        private GroupBox pictureGroup;
        private Panel pictureHostPanel;
        private GroupBox previewGroup;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraEditors.LabelControl noteLabel;
        private DevExpress.XtraEditors.LabelControl timeLabel;
        private DevExpress.XtraEditors.LabelControl serialLabel;
        private Panel toolPanel;
        private DevExpress.XtraEditors.LabelControl collectorLabel;
        private DevExpress.XtraEditors.MemoEdit RemarkMemo;
        private DevExpress.XtraEditors.GridLookUpEdit SenderLookup;
        private DevExpress.XtraGrid.Views.Grid.GridView areaView;
        private DevExpress.XtraGrid.Columns.GridColumn areaNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn areaCodeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn areaLevelColumn;
        private DevExpress.XtraEditors.MemoEdit ContentMemo;
        private DevExpress.XtraEditors.LabelControl descriptionLabel;
        private DevExpress.XtraEditors.LabelControl contactLabel;
        private DevExpress.XtraEditors.LabelControl unitLabel;
        private DevExpress.XtraEditors.LabelControl countLabel;
        private DevExpress.XtraEditors.LabelControl ReceiverLabel;
        private DevExpress.XtraEditors.LabelControl PhoneLabel;
        private DevExpress.XtraEditors.LabelControl DateLabel;
        private DevExpress.XtraEditors.LabelControl NameLabel;
        private Panel footerPanel;
        private GroupBox optionGroup;
        private Panel optionPanel;
        private DevExpress.XtraEditors.TextEdit NameEdit;
        private DevExpress.XtraEditors.TextEdit AddressEdit;
        private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn levelColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView optionView;
        private DevExpress.XtraEditors.GridLookUpEdit CityLookup;
        private GroupBox pathGroup;
        private Panel pathPanel;
        private SplashScreenManager splashManager;

        public FrmImageModify()
        {
            InitializeComponent();
            // The Load handler is attached after InitializeComponent, so splashManager and the
            // lookups already exist when FrmImageModify_Load runs.
            Load += FrmImageModify_Load;
        }
        public FrmImageModify(FrmBillIdentification father)
        {
            // The caller is stored before InitializeComponent, so it is already set by the time
            // any handler can run.
            CallerForm = father;
            InitializeComponent();
            Load += FrmImageModify_Load;
        }
        #region 设置页面文本框值
        /// <summary>
        /// 设置值
        /// </summary>
        public void SetTextValues(object sender, DRARELOR_BILL_PicturedataEntity picture)
        {
            // Keeps the whole entity, not just the displayed text, so later code on this form can
            // read fields that have no label.
            this.PictureData = picture;
            areaLabel.Text = picture.TeamName;
            addressLabel.Text = picture.IdentifyAddress;
            DetailLabel.Text = picture.ItemRemark;
            AreaLabel.Text = picture.TeamCode;
            // Joins three fields with hyphens; for example BillCode "B1", ParcelCode "P2" and
            // PictureName "img" show as "B1-P2-img".
            SerialLabel.Text = $"{picture.BillCode}-{picture.ParcelCode}-{picture.PictureName}";
            collectorLabel.Text = picture.CollectName;
            ReceiverLabel.Text = picture.ContactPerson;
            PhoneLabel.Text = picture.ContactPhone;
            // Same hyphen join, here of organisation code, organisation name and shoot version.
            DateLabel.Text = $"{picture.OrgCode}-{picture.OrgName}-{picture.ShootVersion}";
            NameLabel.Text = picture.Operators;
            // noteLabel and statusLabel repeat the team name and identify address already shown in
            // areaLabel and addressLabel.
            noteLabel.Text = picture.TeamName;
            statusLabel.Text = picture.IdentifyAddress;
        }

        #endregion
        #region 图片重新设置相关
        private void LoadAreaOptions()
        {
            try
            {
                // A bound table that already has rows means the options were loaded before;
                // returning here keeps the data from being bound again and stops the handlers
                // below from being attached a second time, which would make each of them run twice
                // per event. Only SenderLookup is checked, because both lookups are bound
                // together.
                DataTable dbAlreadyExist = SenderLookup.Properties.DataSource as DataTable;
                if (dbAlreadyExist?.Rows.Count > 0)
                {
                    return;
                }
                var baseArea = DRARELOR.WayBill.Utilities.CommonValidate.GetArea(true);
                // An area table with zero rows leaves both lookups unbound and without handlers.
                if (baseArea?.Rows.Count <= 0)
                {
                    return;
                }
                // The same table is bound to both lookups, with the full-name field used as both
                // the display member and the value member.
                SetLookUpEditDataSource(this.CityLookup, baseArea, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                CityLookup.EditValueChanging += OptionLookUpChanging;
                // KeyUp is wired to the handler named KeyDown; it therefore runs when the key is
                // released, after the editor text has taken the keystroke.
                CityLookup.KeyUp += OptionLookUpKeyDown;
                this.CityLookup.EditValueChanged += OptionLookUpValidateFormat;
                SetLookUpEditDataSource(this.SenderLookup, baseArea, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                SenderLookup.KeyUp += AreaLookUpKeyDown;
                SenderLookup.EditValueChanging += AreaLookUpChanging;
                this.SenderLookup.EditValueChanged += AreaLookUpValidateFormat;
            }
            catch (Exception ex)
            {
                // Any failure while loading or binding is passed to the shared exception handler
                // together with the form type and method name, so Load continues and closes the
                // wait form.
                ExceptionHandler.Handle(this, ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void AreaLookUpKeyDown(object sender, KeyEventArgs e)
        {
            // With the text cleared, the dropdown is opened so the full list is shown instead of
            // being matched against an empty string.
            if (string.IsNullOrEmpty(SenderLookup.Text))
            {
                SenderLookup.ShowPopup();
                return;
            }
            StringFormat(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        /// <summary>
        /// Handles the value-changing event, which fires before the new value is applied. The
        /// sender is captured in a local and StringFormat is posted with BeginInvoke, so it runs
        /// only after this handler returns and the change has gone through. The empty-text check
        /// reads the text as it was before the change.
        /// </summary>
        private void AreaLookUpChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var _sender = sender;
            if (string.IsNullOrEmpty(SenderLookup.Text))
                return;
            BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate ()
            {
                StringFormat(_sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }));
        }
        private void AreaLookUpValidateFormat(object sender, EventArgs e)
        {
            // When the editor text equals the fixed sample-format string, the dropdown is opened
            // so the user picks a real entry.
            if (SenderLookup.Text == "格式：湖北省-宜昌市-宜都市")
            {
                SenderLookup.ShowPopup();
            }
        }
        /// <summary>
        /// Same deferred formatting as AreaLookUpChanging, applied to CityLookup.
        /// </summary>
        private void OptionLookUpChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var _sender = sender;
            if (string.IsNullOrEmpty(CityLookup.Text))
                return;
            BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate ()
            {
                StringFormat(_sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }));
        }
        /// <summary>
        /// Same as AreaLookUpKeyDown, but for CityLookup: opens the dropdown on empty text,
        /// otherwise formats using the same two area fields.
        /// </summary>
        private void OptionLookUpKeyDown(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(CityLookup.Text))
            {
                CityLookup.ShowPopup();
                return;
            }
            StringFormat(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }
        /// <summary>
        /// Same sample-format check as AreaLookUpValidateFormat, applied to CityLookup.
        /// </summary>
        private void OptionLookUpValidateFormat(object sender, EventArgs e)
        {
            if (CityLookup.Text == "格式：湖北省-宜昌市-宜都市")
            {
                CityLookup.ShowPopup();
            }
        }
        #endregion

        public void FrmImageModify_Load(object sender, EventArgs e)
        {
            // The wait form is shown only if one is not already visible, because the splash
            // manager can hold one wait form at a time.
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            InitData();
            splashManager.SetWaitFormDescription("请稍后");
            // Runs after InitData and while the wait form is still showing, so fetching and
            // binding the area table happens behind it.
            LoadAreaOptions();
            splashManager.CloseWaitForm();
            // The window is locked to a fixed border with no maximize button only after loading is
            // done.
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        private void ConfirmFormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while saveItem is enabled; once SaveItemClick has disabled
            // it, the form closes with no question.
            if (saveItem.Enabled)
            {
                // Button2 (Cancel) is the default, so pressing Enter keeps the form open.
                if (MessageBox.Show("确定关闭图片上传吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // On OK the shared static list is cleared and the close goes ahead.
                    IsListType.Clear();
                    return;
                }
                // Any answer other than OK cancels the close.
                e.Cancel = true;
            }
        }
        private void SaveItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Disabling the button first blocks a second click while saving runs, and it also
            // means ConfirmFormClosing no longer prompts.
            saveItem.Enabled = false;
            SetSavingState(true);
            RefreshPictureList();
        }
        private void IgnoredKeyDown(object sender, KeyEventArgs e)
        {
        }
        private void RefreshPictureList()
        {
        }
        private void SetSavingState(bool saving)
        {
        }
    }
}
