/*
 * Declares the waybill picture form's fields and constructor, and uploads picture records on a
 * background thread. The constructor creates the working collections, builds the layout, sets the
 * query dates to today and two days earlier, and inserts a check column into the picture band.
 * StartUploadThread registers at most one PictureUploadItem per user code in UploadPictureManager
 * and starts a worker thread running UploadPictures. The worker posts each entity as form values
 * signed with an MD5 digest and sets Status to 5 on any failure. It reports progress to the form
 * through Invoke and finally shows any collected errors in a FrmImageError window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Snap.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : BaseForm
    {
        /// <summary>
        /// These static fields are shared by every instance of the form, unlike the instance fields
        /// below.
        /// </summary>
        private static SqLiteHelper sqLiteHelper;
        private static DataTable billPictureTable;
        private static DataRow currentBillRow;
        private static readonly List<Dictionary<string, bool>> checkStateLists;
        /// <summary>
        /// Upload errors gathered for the end-of-run error window; the worker thread reads it,
        /// shows it, then clears it.
        /// </summary>
        private readonly List<ApplicationErrorInfo> errorList;
        private RepositoryItemCheckEdit checkEditRepository;
        private string currentKey;
        private PictureStatus currentPictureStatus;
        private string searchText;
        public static string cmdSqLite;
        private MyDelegate myEventHandler;
        private DRARELOR_BILL_PicturedataEntity pictureEntity;
        private List<DRARELOR_BILL_PicturedataEntity> uploadPictureList;
        /// <summary>
        /// Maps a key of user code plus "_1" to a PictureUploadItem, so a user's upload is started
        /// only while no item is stored under that key.
        /// </summary>
        public Hashtable UploadPictureManager;
        public static string CommandString;
        private System.ComponentModel.IContainer components;
        private BarManager barManager;
        private Bar mainBar;
        private BarButtonItem PrintButton;
        private BarButtonItem SubmitButton;
        private BarButtonItem btnUpload;
        private BarButtonItem btnCancel;
        private BarButtonItem DeleteButton;
        private BarButtonItem ImportButton;
        private BarButtonItem helpButton;
        private BarButtonItem checkButton;
        private BarButtonItem uploadButton;
        private BarButtonItem browseButton;
        private BarButtonItem queryBarButton;
        private BarButtonItem exitButton;
        private BarDockControl topBarDock;
        private BarDockControl bottomBarDock;
        private BarDockControl leftBarDock;
        private BarDockControl rightBarDock;
        private BarButtonItem btnReset;
        private BarButtonItem saveButton;
        private BarButtonItem closeButton;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem deleteMenuItem;
        private OpenFileDialog openFileDialog;
        private BarButtonItem openFolderButton;
        private SnapDockManager snapDockManager;
        private LinkLabel helpLink;
        private Label totalLabel;
        private Label successLabel;
        private Label failureLabel;
        private Label statusLabel;
        private LinkLabel detailLink;
        private DockPanel dockPanel;
        private ControlContainer dockContainer;
        private PanelControl filterPanel;
        private FolderBrowserDialog folderBrowserDialog;
        private BarSubItem reportSubItem;
        private BarButtonItem exportExcelButton;
        private BarButtonItem exportTextButton;
        private BarButtonItem printReportButton;
        private DateEdit endDateEdit;
        private LabelControl startDateLabel;
        private DateEdit startDateEdit;
        private LabelControl endDateLabel;
        private SimpleButton queryButton;
        private SimpleButton queryButton2;
        private GridControl billGrid;
        private GridView pictureGridView;
        private GridColumn checkColumn;
        private GridColumn pathColumn;
        private GridColumn statusColumn;
        private GridColumn countColumn;
        private BandedGridView bandedGridView;
        private BandedGridColumn waybillNoColumn;
        private BandedGridColumn senderColumn;
        private BandedGridColumn receiverColumn;
        private BandedGridColumn weightColumn;
        private BandedGridColumn dateColumn;
        private BandedGridColumn branchColumn;
        private BandedGridColumn imageColumn;
        private BandedGridColumn uploadColumn;
        private BandedGridColumn remarkColumn;
        private BandedGridColumn errorColumn;
        private BandedGridColumn sortColumn;
        private BandedGridColumn thumbnailColumn;
        private BandedGridColumn fileSizeColumn;
        private BandedGridColumn checkStatusColumn;
        private BandedGridColumn timeColumn;
        private BandedGridColumn operatorColumn;
        private BandedGridColumn serialColumn;
        private RepositoryItemCheckEdit selectRepositoryCheckEdit;
        private RepositoryItemCheckEdit uploadRepositoryCheckEdit;
        private GridView errorGridView;
        private BandedGridColumn errorCodeColumn;
        private NotifyIcon trayIcon;
        private LabelControl hintLabel;
        private BandedGridColumn messageColumn;
        private BandedGridColumn timestampColumn;
        private GridBand imageBand;
        private GridBand infoBand;
        private GridBand statusBand;
        private GridBand pictureBand;
        private Label progressLabel;
        private BarButtonItem cancelButton;
        private LabelControl pathLabel;
        private LabelControl countLabel;
        private LabelControl completeLabel;
        private LabelControl elapsedLabel;
        private LabelControl remainingLabel;
        private Label noticeLabel;
        private BarButtonItem restartButton;
        private SplashScreenManager splashManager;

        /// <summary>
        /// Subscriptions are forwarded to the private myEventHandler delegate field rather than a
        /// compiler-generated one.
        /// </summary>
        public event MyDelegate MyEvent
        {
            add { myEventHandler += value; }
            remove { myEventHandler -= value; }
        }

        public FrmBillIdentification()
        {
            // The column is created before InitializeLayout runs, but it can only be configured
            // and inserted into pictureBand after the layout exists.
            var gridColumn = new BandedGridColumn();
            uploadPictureList = new List<DRARELOR_BILL_PicturedataEntity>();
            errorList = new List<ApplicationErrorInfo>();
            checkEditRepository = new RepositoryItemCheckEdit();
            InitializeLayout();
            Load += FrmBillIdentification_Load;
            // Dates are assigned as short date strings; the start date is two days before the end
            // date, so the default query covers three calendar days.
            endDateEdit.EditValue = DateTime.Now.ToShortDateString();
            startDateEdit.EditValue = DateTime.Now.AddDays(-2).ToShortDateString();
            UploadPictureManager = new Hashtable();
            gridColumn.Caption = "Check";
            gridColumn.Visible = true;
            gridColumn.VisibleIndex = 0;
            gridColumn.ColumnEdit = new RepositoryItemCheckEdit();
            gridColumn.OptionsColumn.AllowEdit = true;
            // Inserting at index 0 places the new column first within the picture band.
            pictureBand.Columns.Insert(0, gridColumn);
            // Hides whatever column the banded view's collection returns for the key "Check".
            bandedGridView.Columns["Check"].Visible = false;
            // The current branch from the login helper becomes the form's working key.
            currentKey = LoginHelper.CurrentBranch;
            currentPictureStatus = new PictureStatus();
            searchText = string.Empty;
            pictureEntity = new DRARELOR_BILL_PicturedataEntity();
        }

        private void StartUploadThread(List<DRARELOR_BILL_PicturedataEntity> uploadPictureList)
        {
            // num never changes, so the key is always "<user code>_1": one upload slot per user.
            var num = 1;
            var item = UploadPictureManager[
                string.Concat(BaseSystemInfo.UserInfo.Code, "_", num)] as PictureUploadItem;
            // This is a double-checked lock. The cheap first lookup skips locking when an upload
            // already exists, and the second lookup inside the lock stops two concurrent callers
            // from both creating an item and thread. If an item is found, the passed list is not
            // uploaded.
            if (item == null)
            {
                lock (this)
                {
                    item = UploadPictureManager[
                        string.Concat(BaseSystemInfo.UserInfo.Code, "_", num)] as PictureUploadItem;
                    if (item == null)
                    {
                        item = new PictureUploadItem();
                        UploadPictureManager[
                            string.Concat(BaseSystemInfo.UserInfo.Code, "_", num)] = item;
                        // The item keeps a reference to the caller's list, and the worker thread
                        // iterates that same list.
                        item.PictureList = uploadPictureList;
                        item.UserCode = BaseSystemInfo.UserInfo.Code;
                        item.UploadThread = new Thread(UploadPictures);
                        item.UploadThread.Priority = ThreadPriority.Normal;
                        // The item itself is the thread's state argument, which UploadPictures
                        // unpacks.
                        item.UploadThread.Start(item);
                        // StartTime is set after Start, so the thread may already be running
                        // before StartTime holds a value.
                        item.StartTime = DateTime.Now;
                    }
                }
            }
        }

        private void UploadPictures(object state)
        {
            try
            {
                // Any state that is not a PictureUploadItem ends the run at once without logging.
                if (!(state is PictureUploadItem item)) return;
                var errors = new List<ApplicationErrorInfo>();
                foreach (var entity in item.PictureList)
                {
                    try
                    {
                        // The target URL is read from the ImageUrl app setting on every iteration.
                        string text = ConfigurationManager.AppSettings["ImageUrl"];
                        var mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
                        // The digest is Base64(MD5(UTF-8 bytes of the entity's JSON followed by
                        // "Test"))). "Test" is the same value sent as sourceId, and the JSON is
                        // serialized again below, so both serializations of the same entity must
                        // match for the digest to agree.
                        var bytes = Encoding.GetEncoding("UTF-8")
                            .GetBytes(string.Concat(JsonConvert.SerializeObject(entity), "Test"));
                        var dataDigest = Convert.ToBase64String(mD5CryptoServiceProvider.ComputeHash(bytes));
                        mD5CryptoServiceProvider.Dispose();
                        byte[] response;
                        using (var webClient = new WebClient())
                        {
                            var nameValueCollection =
                                new NameValueCollection {{"strJson", JsonConvert.SerializeObject(entity)}, {"sourceId", "Test"}, {"dataDigest", dataDigest}, {"msg_type", "PictureDataUpload"}};
                            // UploadValues sends the collection as a form-encoded POST and blocks
                            // until the response bytes arrive.
                            response = webClient.UploadValues(text, nameValueCollection);
                        }
                        // The response is decoded with CommonHelper's encoding and parsed as
                        // dynamic JSON, so a missing Message property throws at runtime and lands
                        // in the catch below.
                        dynamic result = JsonConvert.DeserializeObject(
                            CommonHelper.GetEncoding().GetString(response));
                        // Any Message other than the expected success literal marks the entity
                        // with Status 5. Only on success is the entity persisted through
                        // DRARELOR_BILL_PICTUREManager.
                        if (!(result.Message.ToString() == "请求成功！"))
                            entity.Status = 5;

                        else
                            new DRARELOR_BILL_PICTUREManager().Update(entity);
                    }
                    catch (Exception ex)
                    {
                        // Network, parsing and update failures also mark Status 5 and are logged,
                        // and the loop moves on to the next entity.
                        entity.Status = 5;
                        new PictureLogHelper().Error("UpdateUploadPictureList  foreach  " + ex);
                    }

                    // This separate try ensures a failure in state handling or progress reporting
                    // for one entity does not stop the remaining uploads.
                    try
                    {
                        ProcessPictureState(entity);
                        // Invoke marshals ReportUploadProgress onto the UI thread with the whole
                        // item and blocks the worker until the form has handled it.
                        Invoke(new ResultCallback(ReportUploadProgress), item);
                    }
                    catch (Exception ex)
                    {
                        new PictureLogHelper().Error("PushUploadPictureList" + ex);
                    }
                }

                // The worker waits 1.5 seconds after the last entity before showing errors.
                Thread.Sleep(1500);
                errorList.AddRange(errors);
                // The lambda runs synchronously on the UI thread via Invoke, so
                // OrderBy(...).ToList() copies the errors, sorted by BillCode, before
                // errorList.Clear() runs below. The window is owned by this form.
                if (errorList.Count > 0)
                    Invoke((MethodInvoker)(() => new FrmImageError
                    {
                        ErrorList = errorList.OrderBy(errorInfo => errorInfo.BillCode).ToList()
                    }.Show(this)));
                errorList.Clear();
            }
            catch (Exception ex)
            {
                // The outer catch logs anything the inner handlers miss, such as a failing Invoke
                // when showing the error window, so the thread ends without an unhandled
                // exception.
                new PictureLogHelper().Error("UpdateUploadPictureList ALL " + ex);
            }
        }
    }
}
