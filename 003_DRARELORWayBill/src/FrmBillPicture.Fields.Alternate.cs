/*
 * Uploads bill pictures on background threads and reports progress in the form's status label.
 * StartUploadWorker stores one FlagHolder per key, made from the current user's code and a worker
 * code, in UploadPictureManager. It then starts a thread that runs RunUploadWorker with that
 * holder. Each picture is sent, given a state code, counted into the shared pictureStatus under a
 * lock, and pushed to the UI through Invoke into RefreshUploadProgress, which finishes the run
 * once nothing remains. StopAllUploadWorkers aborts the registered threads and empties the table.
 * The Load handler checks the session, prunes old backups, loads settings and shows the upload
 * rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using System.IO;
using System.Text;
using System.Threading;
using DevExpress.Snap.Extensions;
using PictureUpload;
using System.Collections;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单图片
    /// </summary>
    public partial class FrmBillPicture : BaseForm
    {
        #region 定义变量
        private static readonly List<Dictionary<string, bool>> StateFlagSets;
        /// <summary>
        /// Field initializers run before the constructor body, so LoadBillRule is called before
        /// InitializeComponent; the cast accepts null but throws if the result is some other
        /// non-string object.
        /// </summary>
        private string WorkFolder = (string)LoadBillRule();
        /// <summary>
        /// 图片上传进度
        /// </summary>
        private PictureStatus pictureStatus = new PictureStatus();
        /// <summary>
        /// Starts empty and is passed as the bill number to every FetchBillPicture call the worker
        /// thread makes.
        /// </summary>
        private string currentBillNo = string.Empty;
        /// <summary>
        /// 图片上传
        /// </summary>
        public Hashtable UploadPictureManager = new Hashtable();
        #endregion

        #region 界面控件
        /// <summary>
        /// The control fields below are used by the shown methods only after InitializeComponent
        /// has run in the constructor.
        /// </summary>
        private IContainer components;
        private BarManager barManager;
        private Bar mainBar;
        private BarButtonItem addBarButton;
        private BarButtonItem barStopUpload;
        private BarButtonItem barRefreshPictures;
        private BarButtonItem barSelectAll;
        private BarButtonItem barClearList;
        private BarButtonItem barRetryFailed;
        private BarButtonItem barOpenFolder;
        private BarButtonItem barSettings;
        private BarButtonItem barExport;
        private BarButtonItem barImport;
        private BarButtonItem barHelp;
        private BarButtonItem barExit;
        private BarDockControl barDockTop;
        private BarDockControl barDockBottom;
        private BarDockControl barDockLeft;
        private BarDockControl barDockRight;
        private BarButtonItem barViewLarge;
        private BarButtonItem barViewDetails;
        private BarButtonItem barPreview;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextMenuRefresh;
        private ToolStripSeparator contextMenuSeparator;
        private ToolStripMenuItem contextMenuOpen;
        private GridControl gridControl;
        private GridView pictureGridView;
        private GridColumn columnBillNo;
        private GridColumn columnPictureName;
        private GridColumn columnStatus;
        private OpenFileDialog openFileDialog;
        private GridColumn columnUploadTime;
        private GridColumn columnResultMessage;
        private GridColumn columnFileSize;
        private BarButtonItem barOptions;
        private SnapDockManager dockManager;
        private LinkLabel linkFeedback;
        private Label labelSuccessCount;
        private Label labelFailCount;
        private Label labelTotalCount;
        private Label labelRemainCount;
        private Label labelTip;
        private LinkLabel linkHelp;
        private DockPanel dockPanel;
        private ControlContainer dockContainer;
        private PanelControl panelMain;
        private CheckBox checkBoxOverwrite;
        private CheckBox checkBoxSubFolders;
        /// <summary>
        /// Written only by RefreshUploadProgress, which the worker reaches through Invoke, so the
        /// label is always changed on the UI thread.
        /// </summary>
        private LabelControl statusLabel;
        private LabelControl labelPath;
        private LabelControl labelDirectory;
        private ComboBoxEdit cmbCity;
        private ComboBoxEdit cmbStatus;
        private LabelControl labelBranch;
        private LabelControl labelUser;
        private TextEdit folderTextEdit;
        private SimpleButton btnSettings;
        private FolderBrowserDialog folderBrowserDialog;
        private SimpleButton btnBrowse;
        private BarSubItem barSubMenu;
        private BarButtonItem barMenuItemUpload;
        private BarButtonItem barMenuItemClear;
        private BarButtonItem barMenuItemAbout;
        private SplashScreenManager splashManager;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBillPicture()
        {
            // Controls are created before the Load handler is attached, so FrmBillPicture_Load can
            // rely on them.
            this.InitializeComponent();
            //加载方法
            this.Load += new EventHandler(this.FrmBillPicture_Load);
        }
        #endregion

        #region 方法

        #region StartUploadWorker 上传录单图片信息
        /// <summary>
        /// 上传录单图片信息
        /// </summary>
        /// <param name="uploadPictureList">图片集合</param>
        /// <param name="IsUpload">是否上传</param>
        /// <param name="IsClear">是否清除</param>
        /// <param name="remainingPicture">剩余图片数量</param>
        /// <param name="UploadWorkerCode">操作人</param>
        private void StartUploadWorker(List<DRARELOR_BILL_PICTUREEntity> uploadPictureList, bool IsUpload, bool IsClear, int remainingPicture, string UploadWorkerCode)
        {
            #region
            // The first lookup is done without a lock. If a holder already exists for this key,
            // the call does nothing, even when a new picture list is supplied, until
            // StopAllUploadWorkers clears the table.
            FlagHolder uploadPictureManagerKey = this.UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + UploadWorkerCode] as FlagHolder;
            if (uploadPictureManagerKey == null)
            {
                // The lookup is repeated inside the lock so that two callers racing with the same
                // key cannot both create a holder and start two threads for it.
                lock (this)
                {
                    uploadPictureManagerKey = this.UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + UploadWorkerCode] as FlagHolder;
                    if (uploadPictureManagerKey == null)
                    {
                        uploadPictureManagerKey = new FlagHolder();
                        this.UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + UploadWorkerCode] = uploadPictureManagerKey;
                        uploadPictureManagerKey.SetUpload(IsUpload);
                        uploadPictureManagerKey.SetActive(IsClear);
                        uploadPictureManagerKey.SetLevel(remainingPicture);
                        uploadPictureManagerKey.PictureList = uploadPictureList;
                        // The holder records the current user's code as its worker code; the
                        // UploadWorkerCode parameter only contributes to the table key.
                        uploadPictureManagerKey.SetWorkerCode(BaseSystemInfo.UserInfo.Code);
                        // The thread receives the holder itself as its argument, so
                        // RunUploadWorker reads the picture list and flags from it.
                        uploadPictureManagerKey.SetThread(new Thread(new ParameterizedThreadStart(this.RunUploadWorker)));
                        uploadPictureManagerKey.GetThread().Priority = ThreadPriority.Normal;
                        uploadPictureManagerKey.GetThread().Start(uploadPictureManagerKey);
                        // The start time is set after Start, so the worker may already be
                        // processing pictures before the time is recorded.
                        uploadPictureManagerKey.SetStartTime(DateTime.Now);
                    }
                }
            }
            #endregion
        }
        #endregion

        #region RunUploadWorker 更新录单图片上传状态
        /// <summary>
        /// 更新录单图片上传状态
        /// </summary>
        /// <param name="a">图片上传状态集合</param>
        private void RunUploadWorker(object a)
        {
            #region
            UiRefreshHandler refreshHandler = null;
            try
            {
                //开始上传
                FlagHolder holder = a as FlagHolder;
                // An argument that is not a FlagHolder makes the thread end at once without doing
                // anything.
                if (holder != null)
                {
                    // Pictures are handled one at a time, in list order, on this worker thread.
                    foreach (DRARELOR_BILL_PICTUREEntity uploadPicture in holder.PictureList)
                    {
                        // The command wraps the picture so that its deletion can be marshalled to
                        // the UI thread as a parameterless Action.
                        PictureDeleteCommand command = new PictureDeleteCommand();
                        command.uploadPicture = uploadPicture;
                        try
                        {
                            //图片上传
                            string fileOption = (string)FetchBillPicture(new BillPictureUploader(), this.currentBillNo, command.uploadPicture, GetPendingCount(holder), HasPendingItems(holder), IsFinished(holder));
                            // A null or empty result removes the picture on the UI thread and
                            // leaves its state code untouched, so it is counted below under
                            // whatever code it already had.
                            if (string.IsNullOrEmpty(fileOption))
                            {
                                this.Invoke(new Action(command.DeleteUploadedPicture));
                            }
                            else
                            {
                                // A non-empty result is mapped to a numeric state code.
                                // UpdatePictureStatus treats codes 0, 3, 7 and 10 specially and
                                // counts every other code as some other failure.
                                SetDataStateCode(command.uploadPicture, Convert.ToDecimal(EnumType.EnumPictureUploadStates.PictureUpload_StatesByShow(fileOption).Value));
                                //完成图片上传
                                UpdateLocalState(new DRARELOR_BILL_PICTUREManager(), GetBillCode(command.uploadPicture), fileOption);
                            }
                        }
                        catch (Exception ex)
                        {
                            //图片上传异常
                            SetDataStateCode(command.uploadPicture, 5m);
                            // The exception is logged and the loop moves on to the next picture
                            // instead of ending the thread.
                            new PictureLogHelper().Write("UpdateUploadPictureList  foreach  " + ex.ToString());
                        }
                        // Counting runs even when the upload threw; such a picture is counted as
                        // failed (code 5).
                        try
                        {
                            //统计上传状态
                            lock (this.pictureStatus)
                            {
                                // The lock serialises counter updates when several workers share
                                // the same pictureStatus.
                                this.UpdatePictureStatus(command.uploadPicture);
                            }
                            //推送录单图片上传状态
                            refreshHandler = new UiRefreshHandler(this.RefreshUploadProgress);
                            // Invoke blocks this thread until the UI thread has run
                            // RefreshUploadProgress, so progress updates appear in upload order.
                            // RefreshUploadProgress reads only pictureStatus, not the value passed
                            // to it.
                            this.Invoke(refreshHandler, new object[] { ReadNextItem(holder) });
                        }
                        catch (Exception ex)
                        {
                            new PictureLogHelper().Write("PushUploadPictureList" + ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by failures outside the per-picture handlers, such as a null
                // PictureList; the thread then ends.
                new PictureLogHelper().Write("UpdateUploadPictureList ALL " + ex.ToString());
            }
            #endregion
        }
        #endregion

        #region UpdatePictureStatus 统计上传状态
        /// <summary>
        /// 统计上传状态
        /// </summary>
        /// <param name="uploadPicture">图片</param>
        private void UpdatePictureStatus(DRARELOR_BILL_PICTUREEntity uploadPicture)
        {
            #region
            // Each code increments exactly one counter. For example, code 10 counts as a bill-code
            // error, 7 as a size error, 0 as a success and 3 as a check error, while 5 (set when
            // an upload throws) counts under other errors.
            if (GetDataStateCode(uploadPicture) == 10m)
            {
                SetBillCodeErrorCount(this.pictureStatus, GetBillCodeErrorCount(this.pictureStatus) + 1);
            }
            else if (GetDataStateCode(uploadPicture) == 7m)
            {
                SetPictureSizeErrorCount(this.pictureStatus, GetPictureSizeErrorCount(this.pictureStatus) + 1);
            }
            else if (GetDataStateCode(uploadPicture) == decimal.Zero)
            {
                SetSuccessCount(this.pictureStatus, GetSuccessCount(this.pictureStatus) + 1);//成功数量
            }
            else if (GetDataStateCode(uploadPicture) == 3m)
            {
                SetCheckErrorCount(this.pictureStatus, GetCheckErrorCount(this.pictureStatus) + 1);
            }
            else
            {
                SetOtherErrorCount(this.pictureStatus, GetOtherErrorCount(this.pictureStatus) + 1);
            }
            #endregion
        }
        #endregion

        #region RefreshUploadProgress 推送录单图片上传状态
        /// <summary>
        /// 推送录单图片上传状态
        /// </summary>
        /// <param name="a">图片上传状态集合</param>
        private void RefreshUploadProgress(object a)
        {
            #region
            //失败数量
            int failCount = GetBillCodeErrorCount(this.pictureStatus) + GetPictureSizeErrorCount(this.pictureStatus) + GetCheckErrorCount(this.pictureStatus) + GetOtherErrorCount(this.pictureStatus);
            //剩余数量
            int unupload = GetAllCount(this.pictureStatus) - GetSuccessCount(this.pictureStatus) - failCount;
            // The {0} slot repeats the status type in several places. For example, with 20 total,
            // 15 successes and 3 failures, the remaining count is 20 - 15 - 3 = 2, and the
            // progress text is shown.
            this.statusLabel.Text = string.Format("图片{0}状态：总计{1}张图片，成功{0}{2}张，{3}张{0}失败，剩余{4}张未{0}", new object[] { GetStatusType(this.pictureStatus), GetAllCount(this.pictureStatus), GetSuccessCount(this.pictureStatus), failCount, unupload });
            // Only an exact zero finishes the run: 20 total with 17 successes and 3 failures does.
            // A negative remainder, from counts exceeding the total, keeps the in-progress text.
            if (unupload != 0)
            {
                return;
            }
            this.statusLabel.ForeColor = Color.Green;
            this.statusLabel.Text = string.Format("图片{0}完成：总计{1}张图片，成功{0}{2}张，{3}张{0}失败", new object[] { GetStatusType(this.pictureStatus), GetAllCount(this.pictureStatus), GetSuccessCount(this.pictureStatus), failCount });
            // Buttons and controls are re-enabled only once the whole run has finished.
            this.addBarButton.Enabled = true;
            this.barRetryFailed.Enabled = true;
            this.SetControlsEnabled(true);
            this.OnUploadFinished();
            try
            {
                // The summary mail is sent after the UI has been restored, so a mail failure is
                // only logged and does not affect the form.
                SendMail(string.Format(" 网点：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>网点Id：{3}<br/>用户Id：{4}", new object[] { BaseSystemInfo.UserInfo.CompanyName, BaseSystemInfo.UserInfo.UserName, DateTime.Now, BaseSystemInfo.UserInfo.CompanyId, BaseSystemInfo.UserInfo.Id })
                    + string.Format("<br/>上传总记录：<strong>{0}</strong>条图片录单数据,成功{1}条，失败{2}条</br>", GetAllCount(this.pictureStatus), GetSuccessCount(this.pictureStatus), failCount), "录单图片上传");
            }
            catch (Exception ex)
            {
                new PictureLogHelper().Write("RefreshUploadPicture" + ex.ToString());
            }
            #endregion
        }
        #endregion

        #region StopAllUploadWorkers 停止所有上传程序
        /// <summary>
        /// 停止所有上传程序
        /// </summary>
        private void StopAllUploadWorkers()
        {
            #region
            // Walking the enumerator by hand, with Dispose in finally, behaves like a foreach over
            // the table's holders.
            IEnumerator enumerator = this.UploadPictureManager.Values.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    FlagHolder UploadPicture = (FlagHolder)enumerator.Current;
                    try
                    {
                        // Each abort is wrapped on its own so that one failure does not stop the
                        // remaining threads from being aborted.
                        UploadPicture.GetThread().Abort();
                    }
                    catch (Exception) { }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            // Clearing the table lets StartUploadWorker create a new holder and thread for a key
            // it saw before. The counters in pictureStatus are not reset here.
            this.UploadPictureManager.Clear();
            #endregion
        }
        #endregion

        #region FrmBillPicture_Load 录单上传图片
        /// <summary>
        /// 录单上传图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmBillPicture_Load(object sender, EventArgs e)
        {
            #region
            try
            {
                string message = (string)GetSessionValue();
                // A non-empty session message means the form must not be used; Close is called,
                // and the rest of this handler is skipped.
                if (!string.IsNullOrEmpty(message))
                {
                    ShowMessageBox(message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                    return;
                }
                // Old backups are pruned before settings load, on every form load.
                this.DeleteExpiredBackupFolders();
                this.LoadSettings();
                // The rules text is rebuilt and shown each time the form loads successfully.
                StringBuilder error = new StringBuilder();
                error.AppendLine("1.录单图片名称必须是运单号");
                error.AppendLine("2.必须符合示例快递面单规则");
                error.AppendLine("3.录单图片大小不可超过100KB");
                error.AppendLine("4.有问题可以点击“Bug反馈”联系负责人");
                error.AppendLine("5.系统负责人电话：000-0000 0000-0");
                ShowSystemMessageBox(error.ToString(), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any exception in the steps above skips the remaining steps and is reported
                // through ProcessFormException.
                ProcessFormException(this, ex, GetProjectManagerUserId());
            }
            #endregion
        }
        #endregion

        #region DeleteExpiredBackupFolders 清理过期的备份图片
        /// <summary>
        /// 清理七天以前的备份图片
        /// </summary>
        private void DeleteExpiredBackupFolders()
        {
            #region
            // Backups live under the application's startup folder, in one subfolder per date.
            string backupPath = GetStartupPath() + "\\bak\\pic\\";
            //保留最近七天的目录
            ArrayList ary = new ArrayList();
            // Builds seven paths to keep: today and each of the six days before it, formatted as
            // yyyy-MM-dd.
            for (int i = 0; i < 7; i++)
            {
                ary.Add(backupPath + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd"));
            }
            // The keep list is built even when no backup folder exists, in which case nothing is
            // deleted.
            if (!Directory.Exists(backupPath))
            {
                return;
            }
            string[] directories = Directory.GetDirectories(backupPath);
            for (int j = 0; j < directories.Length; j++)
            {
                string directoryPath = directories[j];
                // ArrayList.Contains compares the strings exactly, so only directories whose full
                // path matches a built path are kept. For any other folder, only its bill
                // subfolder is removed; the folder itself is left in place.
                if (!ary.Contains(directoryPath) && Directory.Exists(directoryPath + "\\bill"))
                {
                    try
                    {
                        // Deletion is recursive. Failures are ignored, so a locked folder is
                        // simply tried again on the next load.
                        Directory.Delete(directoryPath + "\\bill", true);
                    }
                    catch (Exception) { }
                }
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
