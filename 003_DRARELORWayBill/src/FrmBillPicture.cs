/*
 * Uploads waybill-entry pictures on background threads and keeps live counts of each picture's
 * result for the form. QueueUpload starts at most one worker thread per key, where the key joins
 * the logged-in user's code and a user code; each worker walks its picture list and saves each
 * picture through the shared upload service. After each save it records the result's state code
 * and adds it to one counter of the shared PictureStatus. It then calls RefreshUploadStatus on the
 * UI thread. When nothing is left, the refresh re-enables the controls, deletes records for
 * allowCode under a static lock, reloads the grid and mails a summary. UploadPictureManager holds
 * the workers until StopAllUploads aborts them and empties it, and loading the form checks the
 * session, prunes backup folders and loads parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BillPictureUpload;
using DevExpress.Snap.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;


namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录单图片上传
    /// </summary>
    public partial class FrmBillPicture : BaseForm
    {
        /// <summary>
        /// 上传线程
        /// </summary>
        private static readonly List<Dictionary<string, bool>> BillStateCache = new List<Dictionary<string, bool>>();

        /// <summary>
        /// Set once in the constructor from GetBillRule, before InitializeComponent runs.
        /// </summary>
        private string currentFolder;

        /// <summary>
        ///当前录单图片状态
        /// </summary>
        private PictureStatus pictureStatus;

        /// <summary>
        /// 录单图片业务操作类
        /// </summary>
        private static DRARELOR_BILL_PICTUREManager BillPictureManager = new DRARELOR_BILL_PICTUREManager();

        /// <summary>
        /// Static, so every worker thread of every form instance passes the same service object to
        /// SaveBillPicture.
        /// </summary>
        private static BillPictureUploader PictureService = new BillPictureUploader();

        /// <summary>
        /// Starts empty in the constructor and is handed unchanged to every SaveBillPicture call.
        /// </summary>
        private string pdaUrl;

        /// <summary>
        /// 线程闭锁对象
        /// </summary>
        public Hashtable UploadPictureManager;

        /// <summary>
        /// 允许上传的废弃code
        /// </summary>
        public List<string> allowCode;

        /// <summary>
        /// Static rather than per instance, so DeleteBillPictures3 calls from all open forms run
        /// one at a time.
        /// </summary>
        private static object SyncLock = new object();

        private IContainer components;
        private BarManager barManager;
        private Bar mainBar;
        private BarButtonItem addButton;
        private BarButtonItem editButton;
        private BarButtonItem deleteButton;
        private BarButtonItem cancelButton;
        private BarButtonItem refreshButton;
        private BarButtonItem uploadServerButton;
        private BarButtonItem exportWordButton;
        private BarButtonItem exportPdfButton;
        private BarButtonItem exportCsvButton;
        private BarButtonItem exportXlsButton;
        private BarButtonItem exportXlsxButton;
        private BarButtonItem exportHtmlButton;
        private BarDockControl leftDock;
        private BarDockControl rightDock;
        private BarDockControl topDock;
        private BarDockControl bottomDock;
        private BarButtonItem saveServerButton;
        private BarButtonItem exportButton;
        private BarButtonItem importButton;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem refreshMenuItem;
        private GridControl pictureGrid;
        private GridView pictureGridView;
        private GridColumn selectedColumn;
        private GridColumn billCodeColumn;
        private GridColumn dataStateColumn;
        private OpenFileDialog openFileDialog;
        private GridColumn pathColumn;
        private GridColumn recordManColumn;
        private GridColumn recordSiteColumn;
        private BarButtonItem bugButton;
        private SnapDockManager dockManager;
        private LinkLabel qqLink;
        private Label tip3Label;
        private Label tip5Label;
        private Label tip2Label;
        private Label tip4Label;
        private Label tip1Label;
        private LinkLabel resizerLink;
        private DockPanel noticeDockPanel;
        private ControlContainer noticeDockContainer;
        private PanelControl optionsPanel;
        private CheckBox deleteUploadedFileCheck;
        private CheckBox thumbnailPictureCheck;
        private LabelControl uploadStatusLabel;
        private LabelControl hintLabel;
        private LabelControl threadCountLabel;
        private ComboBoxEdit threadCountCombo;
        private ComboBoxEdit urlTypeCombo;
        private LabelControl serverLabel;
        private LabelControl workFolderLabel;
        private TextEdit workFolderEdit;
        private SimpleButton setWorkFolderButton;
        private FolderBrowserDialog folderBrowserDialog;
        private SimpleButton loadPictureButton;
        private BarSubItem exportDataMenu;
        private BarButtonItem settingsMenuItem;
        private BarButtonItem checkNetworkButton;
        private BarButtonItem clearDataButton;
        private SplashScreenManager splashScreenManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmBillPicture"/> class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public FrmBillPicture()
        {
            //初始化数据
            this.currentFolder = (string)GetBillRule();
            //初始化状态
            this.pictureStatus = new PictureStatus();
            this.pdaUrl = string.Empty;
            //初始化Hashtable
            this.UploadPictureManager = new Hashtable();
            //初始化
            this.allowCode = new List<string>();
            // Fields are set before the designer code runs, and the Load handler is attached last,
            // so FrmBillPicture_Load sees initialised collections.
            this.InitializeComponent();
            //事件处理
            this.Load += this.FrmBillPicture_Load;
        }

        /// <summary>
        /// 更新图片上传状态线程
        /// </summary>
        /// <param name="uploadPictureList">录单图片集合</param>
        /// <param name="isCoverByCode">是否更新已有Code录单图片状态(不管成功失败都进行覆盖)</param>
        /// <param name="isUpdatePicture">是否更新指定录单图片</param>
        /// <param name="time">时间</param>
        /// <param name="userCode">用户Code</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void QueueUpload(
            List<DRARELOR_BILL_PICTUREEntity> uploadPictureList,
            bool isCoverByCode,
            bool isUpdatePicture,
            int time,
            string userCode)
        {
            // The key joins the two codes with an underscore, for example logged-in code A01 and
            // userCode U7 give A01_U7, so each pair gets exactly one worker.
            IBillItemSource Threa = this.UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + userCode] as IBillItemSource;
            if (Threa == null)
            {
                // The second lookup inside the lock stops two callers that both saw no entry from
                // each starting a worker for the same key. If an entry already exists, the method
                // returns without touching it, and the passed list is not queued.
                lock (this)
                {
                    Threa = this.UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + userCode] as IBillItemSource;
                    if (Threa == null)
                    {
                        Threa = new IBillItemSource();
                        this.UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + userCode] = Threa;
                        Threa.SetCoverByCode(isCoverByCode);
                        Threa.SetUpdatePicture(isUpdatePicture);
                        Threa.SetTimeRange(time);
                        // The list and the flags are set before Start, so the worker thread sees
                        // them all when it begins.
                        Threa.Pictures = uploadPictureList;
                        Threa.SetStatusText(DotNet.Utilities.BaseSystemInfo.UserInfo.Code);
                        // The thread receives the source object itself as its start parameter,
                        // which ProcessUploadList casts back.
                        Threa.SetWorkerThread(new Thread(new ParameterizedThreadStart(this.ProcessUploadList)));

                        //设置优先级
                        Threa.GetWorkerThread().Priority = ThreadPriority.Normal;

                        //启动线程
                        Threa.GetWorkerThread().Start(Threa);

                        //记录时间
                        Threa.SetLastUpdated(DateTime.Now);
                    }
                }
            }
        }

        /// <summary>
        /// 更新录单图片上传状态
        /// </summary>
        /// <param name="para">线程参数,描述录单图片数据集合</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ProcessUploadList(Object para)
        {
            // The outer catch logs anything that escapes the per-item handling, such as a failure
            // while enumerating, and the thread then ends.
            try
            {
                IBillItemSource uploadpicture = para as IBillItemSource;
                if (uploadpicture != null)
                {
                    // Items are handled one after another on this worker thread. Each item has two
                    // separate try blocks, so a failure on one picture is logged and the loop goes
                    // on to the next.
                    foreach (DRARELOR_BILL_PICTUREEntity item in uploadpicture.Pictures)
                    {
                        UploadItemContext context = new UploadItemContext();
                        context.owner = this;
                        context.uploadPicture = item;
                        try
                        {
                            // C# evaluates arguments left to right, so GetItemCount and
                            // HasNextItem are read before AdvanceItem runs its step for this item.
                            string status = (string)SaveBillPicture(
                                PictureService,
                                this.pdaUrl,
                                context.uploadPicture,
                                GetItemCount(uploadpicture),
                                HasNextItem(uploadpicture),
                                AdvanceItem(uploadpicture));

                            // A non-empty status string is mapped to a state code and also written
                            // to the local record by bill code. An empty string is taken as
                            // success.
                            if (!IsEmptyString(status))
                            {
                                SetDataStateCode(context.uploadPicture, EnumPictureUploadStates.PictureUpload_StatesByShow(status).Value);
                                UpdateLocalPictureState(BillPictureManager, GetBillCode(context.uploadPicture), status);
                            }
                            else
                            {
                                // Zero is the success code that UpdatePictureStatus counts. Invoke
                                // runs the context's Execute on the UI thread and blocks this
                                // worker until it finishes.
                                SetDataStateCode(context.uploadPicture, decimal.Zero);
                                this.Invoke(new Action(context.Execute));
                            }
                        }
                        catch (Exception ex)
                        {
                            // If the save throws, the item is marked failed (code 5), and the block
                            // below counts it as a failure.
                            SetDataStateCode(context.uploadPicture, 5m);
                            WritePictureLog(new PictureLogHelper(), "UpdateUploadPictureList  foreach  " + ex);
                        }

                        // Kept apart from the save block, so every item is counted and refreshed
                        // even when its save failed. This lets the remaining count reach zero.
                        try
                        {
                            // Runs on the worker thread and changes the shared pictureStatus
                            // counters that the UI-thread refresh reads.
                            lock (this.pictureStatus)
                            {
                                this.UpdatePictureStatus(context.uploadPicture);
                            }

                            RefreshCallback callback = new RefreshCallback(this.RefreshUploadStatus);
                            // Invoke is synchronous, so the worker waits for each refresh to
                            // finish before it takes the next picture.
                            this.Invoke(callback, new object[] { GetItemValue(uploadpicture) });
                        }
                        catch (Exception ex)
                        {
                            WritePictureLog(new PictureLogHelper(), "PushUploadPictureList" + ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WritePictureLog(new PictureLogHelper(), "UpdateUploadPictureList ALL " + ex);
            }
        }

        /// <summary>
        /// 更新录单图片的状态
        /// </summary>
        /// <param name="item">录单图片实体</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void UpdatePictureStatus(DRARELOR_BILL_PICTUREEntity item)
        {
            // Each call adds exactly one to exactly one counter, chosen by the item's state code.
            // For example, code 7 raises only the picture-size error count.
            PictureStatus status = this.pictureStatus;
            if (GetDataStateCode(item) == 10m)
            {
                // 运单号错误
                var billCodeErrorCount = GetBillCodeErrorCount(status);
                SetBillCodeErrorCount(status, billCodeErrorCount + 1);
            }
            else if (GetDataStateCode(item) == 7m)
            {
                // 图片大小错误
                var pictureSizeErrorCount = GetPictureSizeErrorCount(status);
                SetPictureSizeErrorCount(status, pictureSizeErrorCount + 1);
            }
            else if (GetDataStateCode(item) == decimal.Zero)
            {
                // 成功
                var successCount = GetSuccessCount(status);
                SetSuccessCount(status, successCount + 1);
            }
            else if (GetDataStateCode(item) == 3m)
            {
                // 校验错误
                var checkErrorCount = GetCheckErrorCount(status);
                SetCheckErrorCount(status, checkErrorCount + 1);
            }
            else
            {
                // 其他状态
                var otherErrorCount = GetOtherErrorCount(status);
                // Every code other than 10, 7, 0 and 3 falls here, including any code returned by
                // the status mapping.
                SetOtherErrorCount(status, otherErrorCount + 1);
            }
        }

        /// <summary>
        /// 刷新录单图片
        /// </summary>
        /// <param name="para">参数</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void RefreshUploadStatus(Object para)
        {
            // Failures are the sum of the four error counters. For example, with 20 in total, 12
            // successes and errors of 3, 1, 2 and 0, failCount is 6 and remainCount is 2.
            int failCount = GetBillCodeErrorCount(this.pictureStatus)
                            + GetPictureSizeErrorCount(this.pictureStatus)
                            + GetCheckErrorCount(this.pictureStatus)
                            + GetOtherErrorCount(this.pictureStatus);
            int remainCount = GetAllCount(this.pictureStatus) - GetSuccessCount(this.pictureStatus) - failCount;

            //更新状态信息
            this.uploadStatusLabel.Text = string.Format(
                        "图片{0}状态：总计{1}张图片，成功{0}{2}张，{3}张{0}失败，剩余{4}张未{0}",
                        GetPictureType(this.pictureStatus),
                        GetAllCount(this.pictureStatus),
                        GetSuccessCount(this.pictureStatus),
                        failCount,
                        remainCount);

            // 全部结束
            if (remainCount != 0)
            {
                // While pictures remain, only the progress text changes. The completion steps
                // below run only when success plus failures equals the total.
                return;
            }

            this.uploadStatusLabel.ForeColor = GetGreenColor();
            this.uploadStatusLabel.Text = string.Format(
                   "图片{0}完成：总计{1}张图片，成功{0}{2}张，{3}张{0}失败",
                   GetPictureType(this.pictureStatus),
                   GetAllCount(this.pictureStatus),
                   GetSuccessCount(this.pictureStatus),
                   failCount);
            // Turns the upload buttons and the other controls back on, so a new batch can be
            // started.
            this.addButton.Enabled = true;
            this.uploadServerButton.Enabled = true;
            this.SetControlsEnabled(true);

            // Deletes the records whose codes were collected in allowCode during the batch.
            lock (SyncLock)
            {
                DeleteBillPictures3(BillPictureManager, this.allowCode.ToArray());
            }

            // Starts a new empty list for the next batch, so the codes just deleted are not sent
            // again.
            this.allowCode = new List<string>();
            // Reloading after the deletion makes the grid show only the records that remain.
            this.LoadPictureGrid();

            // A mail failure is only logged, so the completed status and the re-enabled controls
            // stay in place.
            try
            {
                QuickSendMail(
                    string.Concat(
                        string.Format(
                            " 网点：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>网点Id：{3}<br/>用户Id：{4}",
                            GetCompanyName(GetCurrentUserInfo()),
                            GetUserName(GetCurrentUserInfo()),
                            DateTime.Now,
                            GetCompanyId(GetCurrentUserInfo()),
                            GetUserId(GetCurrentUserInfo())),
                        string.Format(
                            "<br/>上传总记录：<strong>{0}</strong>条图片录单数据,成功{1}条，失败{2}条</br>",
                            GetAllCount(this.pictureStatus),
                            GetSuccessCount(this.pictureStatus),
                            failCount)),
                    "录单图片上传");
            }
            catch (Exception ex)
            {
                WritePictureLog(new PictureLogHelper(), "RefreshUploadPicture" + ex);
            }
        }

        /// <summary>
        /// Aborts every registered worker thread and ignores any exception from each abort.
        /// Clearing the table afterwards lets QueueUpload create new workers for the same keys.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void StopAllUploads()
        {
            foreach (IBillItemSource Threa in UploadPictureManager.Values)
            {
                try
                {
                    AbortThread(GetSourceItem(Threa));
                }
                catch (Exception)
                {
                }
            }

            UploadPictureManager.Clear();
        }

        /// <summary>
        /// 网点访问
        /// </summary>
        /// <param name="sender">Sender对象</param>
        /// <param name="e">e参数</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void FrmBillPicture_Load(object sender, EventArgs e)
        {
            // Any exception during loading is passed to ProcessFormException together with the
            // picture project manager's user id.
            try
            {
                // A non-empty string from the session check is shown to the user, and the form is
                // then closed.
                string code = (string)GetCurrentUserSession();
                if (!IsEmptyString(code))
                {
                    ShowXtraMessage(code, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Close does not end this method, so it returns here and the cleanup, the
                    // parameter loading and the usage notes below do not run.
                    this.Close();
                    return;
                }

                // Old backups are pruned before the parameters are loaded.
                this.CleanLocalPictureFiles();
                this.LoadParameters();

                // 录单图片使用说明
                StringBuilder sbr = new StringBuilder();
                sbr.AppendLine("1.录单图片名称必须是运单号");
                sbr.AppendLine("2.必须符合本公司面单规则");
                sbr.AppendLine("3.录单图片大小不可超过100KB");
                sbr.AppendLine("4.有问题可以点击“Bug反馈”联系负责人");
                sbr.AppendLine("5.系统负责人电话：010-5550 0100-1");
                ShowMessage(sbr.ToString(), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ProcessFormException(this, ex, GetPictureProjectManagerUserId());
            }
        }

        /// <summary>
        /// 清理7天以前本地图片目录下的bill文件夹
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void CleanLocalPictureFiles()
        {
            // 备份数据
            string localBillPath = GetStartupPath() + @"\bak\pic\";
            // Builds the paths to keep: today and the six days before it, each named in yyyy-MM-dd
            // form under the backup folder.
            var folderlist = new ArrayList();
            for (int i = 0; i < 7; i++)
            {
                string currentFolderPath = localBillPath + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd");
                folderlist.Add(currentFolderPath);
            }

            // If no backup folder exists, there is nothing to prune.
            if (!Directory.Exists(localBillPath))
            {
                return;
            }

            // GetDirectories returns full paths that begin with localBillPath, so they match the
            // kept paths exactly when the date name matches. Folders with other names are never on
            // the keep list.
            string[] billSubPaths = Directory.GetDirectories(localBillPath);
            foreach (var billSubPath in billSubPaths)
            {
                // Folders for the last seven days are left untouched. Older dated folders keep
                // their own directory, and only their bill subfolder is removed.
                if (folderlist.Contains(billSubPath))
                {
                    continue;
                }

                if (!Directory.Exists(billSubPath + @"\bill"))
                {
                    continue;
                }

                try
                {
                    // The delete is recursive, and a failure such as a locked file is ignored so
                    // that the other folders are still pruned.
                    Directory.Delete(billSubPath + @"\bill", true);
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }
    }
}
