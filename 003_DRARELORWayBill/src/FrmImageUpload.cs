/*
 * Runs picture uploads for this form on a background thread. StartUploadTask creates one
 * PictureCounter per user-and-code key in UploadPictureManager and starts UploadPictures with it.
 * For each picture, UploadPictures asks the remote service whether the picture is a duplicate,
 * saves new ones through BillPictureUploader, and sends an upload request carrying the returned
 * path. A "True" state deletes the record on the UI thread; any other state sets state code 5.
 * After every picture the outcome is tallied into CurrentPictureStatus and RefreshUploadProgress
 * is run on the UI thread, which finishes the batch once nothing remains, while StopAllUploads
 * aborts the workers and empties the key table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using DevExpress.XtraGrid;
using DRARELOR.WayBill.Business;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DotNet.WinForm;
using DotNet.Utilities;
using DevExpress.XtraSplashScreen;
using OrderSDK;
using BillPictureUpload;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录单图片上传窗体
    /// </summary>
    public partial class FrmImageUpload : BaseForm
    {
        private static readonly List<Dictionary<string, bool>> PictureFlagMaps;
        /// <summary>
        /// Static, so it is shared by every instance of the form; UploadPictures uses it from the
        /// worker thread and RefreshUploadProgress uses it from the UI thread.
        /// </summary>
        private static DRARELOR_BILL_PICTUREManager PictureManager = new DRARELOR_BILL_PICTUREManager();
        /// <summary>
        /// 处理过程中出现的错误信息
        /// </summary> 
        private readonly List<ApplicationErrorInfo> ApplicationErrors;
        /// <summary>
        /// Set once in the constructor and not changed afterwards by the methods here.
        /// </summary>
        private string UploadPath;
        /// <summary>
        /// 图片状态
        /// </summary>
        private PictureStatus CurrentPictureStatus;
        /// <summary>
        /// Starts empty in the constructor and is passed as the key argument to InvokeSaveEntity
        /// for every picture.
        /// </summary>
        private string RequestKey;
        public DataTable errorInfoDataTable; // 错误信息数据表
        /// <summary>
        /// 处理过程中出现的错误信息
        /// </summary> 
        private List<ApplicationErrorInfo> ErrorInfoList;
        /// <summary>
        /// Static, so deleting finished records is serialised across every open instance of the
        /// form, not just this one.
        /// </summary>
        private static object thisLock = new object();
        /// <summary>
        /// Holds the codes whose records RefreshUploadProgress deletes when a batch completes; it
        /// is then replaced with a new empty list so the next batch starts clean.
        /// </summary>
        public List<string> allowCode;
        public static List<string> myArray;
        public static List<string> uploadEnd;
        public static List<string> uploaderror;
        /// <summary>
        /// Static list shared by all instances; the worker appends a bill code with failure text
        /// for each picture whose save, upload or post-upload delete failed.
        /// </summary>
        public static List<string> uploaddeleteError;
        public static List<string> delete;
        /// <summary>
        /// 线程管理者.
        /// </summary>
        public Hashtable UploadPictureManager = new Hashtable();
        private System.ComponentModel.IContainer Components;
        private DevExpress.XtraBars.BarManager MainBarManager;
        private DevExpress.XtraBars.Bar ToolBar;
        private DevExpress.XtraBars.BarButtonItem AddButton;
        private DevExpress.XtraBars.BarButtonItem DeleteButton;
        private DevExpress.XtraBars.BarButtonItem CancelUploadButton;
        private DevExpress.XtraBars.BarButtonItem RefreshButton;
        private DevExpress.XtraBars.BarButtonItem UploadServerButton;
        private DevExpress.XtraBars.BarButtonItem ExportWordButton;
        private DevExpress.XtraBars.BarButtonItem ExportPdfButton;
        private DevExpress.XtraBars.BarButtonItem ExportCsvButton;
        private DevExpress.XtraBars.BarButtonItem ExportXlsButton;
        private DevExpress.XtraBars.BarButtonItem ExportXlsxButton;
        private DevExpress.XtraBars.BarButtonItem ExportHtmlButton;
        private DevExpress.XtraBars.BarDockControl TopDockControl;
        private DevExpress.XtraBars.BarDockControl BottomDockControl;
        private DevExpress.XtraBars.BarDockControl LeftDockControl;
        private DevExpress.XtraBars.BarDockControl RightDockControl;
        private DevExpress.XtraBars.BarButtonItem SaveServerButton;
        private DevExpress.XtraBars.BarButtonItem ExportButton;
        private DevExpress.XtraBars.BarButtonItem ImportButton;
        private System.Windows.Forms.ContextMenuStrip GridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem RefreshMenuItem;
        private GridControl pictureGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView pictureGridView;
        private GridColumn SelectColumn;
        private GridColumn BillCodeColumn;
        private GridColumn DataStateColumn;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private GridColumn PicturePathColumn;
        private GridColumn RecordManColumn;
        private GridColumn RecordSiteColumn;
        private DevExpress.XtraBars.BarButtonItem BugButton;
        private DevExpress.Snap.Extensions.SnapDockManager DockManager;
        private System.Windows.Forms.Label Tip3Label;
        private System.Windows.Forms.Label Tip4Label;
        private System.Windows.Forms.Label Tip2Label;
        private System.Windows.Forms.Label Tip1Label;
        private DevExpress.XtraBars.Docking.DockPanel NoticeDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer NoticeDockContainer;
        private DevExpress.XtraEditors.PanelControl ProgressPanel;
        private System.Windows.Forms.FolderBrowserDialog FolderDialog;
        private DevExpress.XtraBars.BarSubItem ExportDataMenu;
        private DevExpress.XtraBars.BarButtonItem ManualButton;
        private DevExpress.XtraBars.BarButtonItem CheckNetworkButton;
        private DevExpress.XtraBars.BarButtonItem ClearDataButton;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private System.Windows.Forms.CheckBox ThumbnailPictureCheck;
        private System.Windows.Forms.CheckBox DeleteUploadedFileCheck;
        private DevExpress.XtraEditors.ComboBoxEdit ThreadCountCombo;
        private DevExpress.XtraEditors.LabelControl ThreadCountLabel;
        private DevExpress.XtraEditors.LabelControl ThreadHintLabel;
        private DevExpress.XtraEditors.LabelControl ServerLabel;
        private DevExpress.XtraEditors.ComboBoxEdit UrlTypeCombo;
        private DevExpress.XtraEditors.LabelControl WorkFolderLabel;
        private DevExpress.XtraEditors.TextEdit edtErr;
        private DevExpress.XtraEditors.SimpleButton SetWorkFolderButton;
        private DevExpress.XtraEditors.SimpleButton LoadPictureButton;
        private DevExpress.XtraEditors.LabelControl AreaLabel;
        private DevExpress.XtraEditors.ComboBoxEdit OcrCombo;
        private DevExpress.XtraEditors.LabelControl BillTypeLabel;
        private DevExpress.XtraEditors.LabelControl BillKindLabel;
        private System.Windows.Forms.Label Tip5Label;
        private SplashScreenManager splashManager;


        /// <summary>
        /// Fields are initialised before InitializeUploadForm builds the controls, and
        /// FrmImageUpload_Load is attached to Load so it runs when the form first loads.
        /// </summary>
        public FrmImageUpload()
        {
            ApplicationErrors = new List<ApplicationErrorInfo>();
            // The result of FetchBillRule is cast to string, so the constructor throws if that
            // call returns a non-string object.
            UploadPath = (string)FetchBillRule();
            CurrentPictureStatus = new PictureStatus();
            RequestKey = string.Empty;
            ErrorInfoList = new List<ApplicationErrorInfo>();
            allowCode = new List<string>();
            InitializeUploadForm();
            Load += FrmImageUpload_Load;
        }
        /// <summary>
        /// 启用一条新的线程进行上传
        /// </summary>
        private void StartUploadTask(List<DRARELOR_BILL_PICTUREEntity> uploadPictureList, bool isCover, bool cbMove, int locationNumbers, string code)
        {
            // The key is the current user's code and the code argument joined by an underscore,
            // e.g. user "U1" and code "A" give "U1_A". If a counter already exists under that key
            // the call does nothing, so a second start for the same pair launches no new thread
            // while the entry remains.
            PictureCounter tUploadPictureManager = UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + code] as PictureCounter;
            if (tUploadPictureManager == null)
            {
                //如果集合中键不存在则新增
                lock (this)
                {
                    // Second lookup inside the lock: another caller may have added the key between
                    // the first check and taking the lock. Without it, two threads could start for
                    // one key.
                    tUploadPictureManager = UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + code] as PictureCounter;
                    if (tUploadPictureManager == null)
                    {
                        tUploadPictureManager = new PictureCounter();
                        // The counter is stored before its thread starts, so a caller that takes
                        // the lock afterwards sees the key and returns.
                        UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + code] = tUploadPictureManager;
                        // The isCover flag is stored as IsRunning and locationNumbers as Progress;
                        // the worker receives the whole counter as its argument.
                        tUploadPictureManager.IsRunning = isCover;
                        tUploadPictureManager.CbMove = cbMove;
                        tUploadPictureManager.Progress = locationNumbers;
                        tUploadPictureManager.Pictures = uploadPictureList;
                        tUploadPictureManager.Name = BaseSystemInfo.UserInfo.Code;
                        tUploadPictureManager.WorkerThread = new Thread(new ParameterizedThreadStart(UploadPictures));
                        tUploadPictureManager.WorkerThread.Priority = ThreadPriority.Normal;
                        //线程开启
                        tUploadPictureManager.WorkerThread.Start(tUploadPictureManager);
                        // StartTime is recorded after Start, so the worker may already be
                        // processing pictures when it is set.
                        tUploadPictureManager.StartTime = DateTime.Now;
                    }
                }
            }
        }
        /// <summary>
        /// 上传图片并更改录单的图片状态
        /// </summary>
        /// <param name="a"></param>
        private void UploadPictures(object a)
        {
            // Runs on the worker thread. The outer catch logs any failure so the thread ends
            // quietly; an unhandled exception on a thread would otherwise end the process.
            try
            {
                var logContext = new FormLogContext();
                logContext.form = this;
                // If the argument is not a PictureCounter, the as-cast gives null and the whole
                // loop is skipped.
                var uploadPictureManager = a as PictureCounter;
                var uploader = new BillPictureUploader();
                var requeststatus = new Requeststatus();
                logContext.logHelper = new PictureLogHelper();
                if (uploadPictureManager != null)
                {
                    foreach (DRARELOR_BILL_PICTUREEntity uploadPicture in uploadPictureManager.Pictures)
                    {
                        // Each picture gets its own delete context that holds the shared log
                        // context, so DeleteAndLog, run on the UI thread, acts on this picture.
                        var deleteContext = new PictureDeleteContext();
                        deleteContext.logContext = logContext;
                        deleteContext.uploadPicture = uploadPicture;
                        try
                        {
                            try
                            {
                                // Duplicate check: the picture is serialised to JSON with every
                                // space removed and sent as a PictureUnique request, and the reply
                                // is deserialised into a Requeststatus.
                                requeststatus = (Requeststatus)DeserializeJson(OrderRequest.Send(((string)SerializeToJson(uploadPicture)).Replace(" ", ""), (string)GetUploadFileUrl(), Encoding.UTF8, true, "Test", "PictureUnique", "Test", null), typeof(Requeststatus));
                            }
                            catch (Exception exception)
                            {
                                WriteLogEntry(logContext.logHelper, "客户端请求查询图片是否重复接口错误信息:" + exception);
                                requeststatus = new Requeststatus();
                            }

                            //如果请求成功且不重复
                            if (GetStatusMessage(requeststatus).ToString() == "请求成功！")
                            {
                                // Reached only on the exact success message without the duplicate
                                // suffix. The picture is saved first, and the returned path
                                // decides whether the upload request is sent.
                                string tPath = (string)InvokeSaveEntity(uploader, RequestKey, uploadPicture, GetNestedCount(uploadPictureManager), CheckNestedFlag(uploadPictureManager), IsNestedReady(uploadPictureManager));
                                // An empty path or either of the two failure strings from the save
                                // means no upload. Those pictures take the else branch, get state
                                // code 5 and a local failure note.
                                if (!string.IsNullOrEmpty(tPath) && tPath != "图片不存在" && tPath != "录单图片上传失败")
                                {
                                    try
                                    {
                                        try
                                        {
                                            WriteLogEntry(logContext.logHelper, "开始上传图片:" + GetBillCode(uploadPicture));
                                            // The saved path is written into the entity before it
                                            // is serialised, so the PictureUpload request carries
                                            // it; unlike the duplicate check, spaces are kept in
                                            // this JSON.
                                            SetPicturePath(uploadPicture, tPath);
                                            requeststatus = (Requeststatus)DeserializeJson(OrderRequest.Send((string)SerializeToJson(uploadPicture), (string)GetUploadFileUrl(), Encoding.UTF8, true, "Test", "PictureUpload", "Test", null), typeof(Requeststatus));
                                        }
                                        catch (Exception exception)
                                        {
                                            WriteLogEntry(logContext.logHelper, "客户端请求上传接口错误信息:" + exception.Message);
                                            requeststatus = new Requeststatus();
                                        }
                                    }
                                    finally
                                    {
                                        // Runs in finally, so the state is checked even if the
                                        // upload request threw; only a state string of "True"
                                        // counts as uploaded.
                                        if (GetRequestState(requeststatus).ToString() == "True")
                                        {
                                            try
                                            {
                                                // Invoke blocks the worker until DeleteAndLog has
                                                // run on the UI thread, so grid changes never
                                                // overlap with the next picture.
                                                Invoke(new Action(deleteContext.DeleteAndLog));
                                            }
                                            catch (Exception exception)
                                            {
                                                // A delete failure is added to the shared error list
                                                // and logged by bill code; the picture still counts
                                                // toward progress below.
                                                uploaddeleteError.Add(GetBillCode(uploadPicture) + "图片上传异常" + exception);
                                                WriteLogEntry(logContext.logHelper, "删除失败:" + GetBillCode(uploadPicture));
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                uploaddeleteError.Add(GetBillCode(uploadPicture) + "图片上传失败");
                                                // State code 5 matches none of the named branches in
                                                // UpdatePictureStatus, so the picture is counted as
                                                // an other error.
                                                SetDataStateCode(uploadPicture, 5M);
                                                WriteLogEntry(logContext.logHelper, "图片上传失败:" + GetBillCode(uploadPicture));
                                            }
                                            catch (Exception exception)
                                            {
                                                WriteLogEntry(logContext.logHelper, GetBillCode(uploadPicture) + "图片上传失败后异常" + exception.ToString());
                                                WriteLogEntry(logContext.logHelper, "图片上传失败异常:" + GetBillCode(uploadPicture));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //状态为上传失败

                                    SetDataStateCode(uploadPicture, 5M);

                                    // Records the failure reason against the bill code through the
                                    // shared PictureManager, and the same text goes into the error
                                    // list.
                                    UpdateLocalPictureState(PictureManager, GetBillCode(uploadPicture), "请求上海接口返回图片路径失败");

                                    uploaddeleteError.Add(GetBillCode(uploadPicture) + "请求上海接口返回图片路径失败");
                                }
                            }
                            //如果图片重复直接改变状态不上传 
                            else if (GetStatusMessage(requeststatus).ToString() == "请求成功！图片信息重复！")
                            {
                                // Duplicates skip the save and the upload; they get state 5 and a
                                // local note, so they are also counted as other errors.
                                SetDataStateCode(uploadPicture, 5M);
                                UpdateLocalPictureState(PictureManager, GetBillCode(uploadPicture), "图片信息重复");
                            }
                        }
                        catch (Exception exception)
                        {
                            // Catches failures for this picture only, so the loop moves on to the
                            // next picture.
                            WriteLogEntry(logContext.logHelper, "UpdateUploadPictureList  foreach  " + exception.ToString());
                        }
                        //每次上传完成刷新界面
                        try
                        {
                            //刷新数据
                            UpdatePictureStatus(uploadPicture);
                            // Counting runs on the worker thread, then RefreshUploadProgress runs
                            // on the UI thread through Invoke. This runs for every picture
                            // whatever its outcome, so each picture lowers the remaining count by
                            // one.
                            Invoke(new ProgressCallback(RefreshUploadProgress), new object[] { GetNestedValue(uploadPictureManager) });
                        }
                        catch (Exception exception)
                        {
                            WriteLogEntry(logContext.logHelper, "PushUploadPictureList" + exception.ToString());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // A fresh log helper is created here because the one in logContext belongs to the
                // try block and is out of scope in this catch.
                WriteLogEntry(new PictureLogHelper(), "UpdateUploadPictureList ALL " + exception.ToString());
            }
        }

        /// <summary>
        /// 按图片状态统计数量
        /// </summary>
        /// <param name="a"></param>
        private void UpdatePictureStatus(DRARELOR_BILL_PICTUREEntity a)
        {
            // Maps the state code to exactly one counter: 10 to bill-code errors, 7 to
            // picture-size errors, 0 to successes, 3 to check errors, and anything else, including
            // 5, to other errors.
            if (GetDataStateCode(a) == 10M)
            {
                SetBillCodeErrorCount(CurrentPictureStatus, GetBillCodeErrorCount(CurrentPictureStatus) + 1);
            }
            else if (GetDataStateCode(a) == 7M)
            {
                SetPictureSizeErrorCount(CurrentPictureStatus, GetPictureSizeErrorCount(CurrentPictureStatus) + 1);
            }
            else if (GetDataStateCode(a) == 0M)
            {
                SetSuccessCount(CurrentPictureStatus, GetSuccessCount(CurrentPictureStatus) + 1);
            }
            else if (GetDataStateCode(a) == 3M)
            {
                SetCheckErrorCount(CurrentPictureStatus, GetCheckErrorCount(CurrentPictureStatus) + 1);
            }
            else
            {
                SetOtherErrorCount(CurrentPictureStatus, GetOtherErrorCount(CurrentPictureStatus) + 1);
            }
        }
        /// <summary>
        /// 刷新上传进度
        /// </summary>
        /// <param name="obj"></param>
        private void RefreshUploadProgress(object obj)
        {
            // The four error counters are summed, and surplus is the total minus successes and
            // errors. Example: total 10, success 6 and errors 3 give surplus 1, so only the
            // progress text is updated.
            int countError = GetBillCodeErrorCount(CurrentPictureStatus) + GetPictureSizeErrorCount(CurrentPictureStatus) + GetCheckErrorCount(CurrentPictureStatus) + GetOtherErrorCount(CurrentPictureStatus);
            int surplus = GetAllCount(CurrentPictureStatus) - GetSuccessCount(CurrentPictureStatus) - countError;
            statusLabel.Text = string.Format("图片{0}状态：总计{1}张图片，成功{0}{2}张，{3}张{0}失败，剩余{4}张未{0}", GetPictureType(CurrentPictureStatus), GetAllCount(CurrentPictureStatus), GetSuccessCount(CurrentPictureStatus), countError, surplus);
            // Only an exact zero finishes the batch; any other value, including a negative one,
            // returns after the text update.
            if (surplus != 0)
            {
                return;
            }
            //上传完成
            statusLabel.ForeColor = GetGreenColor();
            statusLabel.Text = string.Format("图片{0}完成：总计{1}张图片，成功{0}{2}张，{3}张{0}失败", GetPictureType(CurrentPictureStatus), GetAllCount(CurrentPictureStatus), GetSuccessCount(CurrentPictureStatus), countError);
            AddButton.Enabled = true;
            UploadServerButton.Enabled = true;
            SetControlsEnabled(true);
            lock (thisLock)
            {
                // Deletes the records for every code gathered in allowCode under the static lock;
                // the grid is reloaded afterwards so the removed rows disappear.
                DeleteBillPictureRecords(PictureManager, ToStringArray(allowCode));
            }
            LoadPictureGrid();
            // A new list replaces the old one rather than clearing it.
            allowCode = new List<string>();
            try
            {
                // The mail body is HTML built from the user's company and user details, the time
                // and the final counts. A send failure is only logged, so the completed state
                // shown above stays.
                SendQuickMail(string.Format(" 网点：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>网点Id：{3}<br/>用户Id：{4}", GetCompanyName(BaseSystemInfo.UserInfo), GetUserName(BaseSystemInfo.UserInfo), DateTime.Now, GetCompanyId(BaseSystemInfo.UserInfo), GetUserId(BaseSystemInfo.UserInfo)) + string.Format("<br/>上传总记录：<strong>{0}</strong>条图片录单数据,成功{1}条，失败{2}条</br>", GetAllCount(CurrentPictureStatus), GetSuccessCount(CurrentPictureStatus), countError), "录单图片上传");
            }
            catch (Exception ex)
            {
                WriteLogEntry(new PictureLogHelper(), "RefreshUploadPicture" + ex.ToString());
            }
        }

        /// <summary>
        /// 停止所有上传线程
        /// </summary>
        private void StopAllUploads()
        {
            // Enumerates the counters by hand and disposes the enumerator in finally, the same way
            // a foreach would.
            IEnumerator enumerator = UploadPictureManager.Values.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    var uploadPictureManager = (PictureCounter)enumerator.Current;
                    try
                    {
                        // Each thread is stopped inside its own try, so one failure does not keep
                        // the rest from being stopped; errors here are ignored.
                        AbortThread(GetNestedItems(uploadPictureManager));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            finally
            {
                var disposable = enumerator as IDisposable;
                disposable?.Dispose();
            }
            // Clearing the table lets StartUploadTask create fresh counters and threads for the
            // same keys later.
            UploadPictureManager.Clear();
        }
        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmImageUpload_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-empty result is shown to the user in a message box and the form is closed.
                string str = (string)InvokeParameterlessSave();
                if (!string.IsNullOrEmpty(str))
                {
                    XtraMessageBox.Show(str, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                    return;
                }
                // Cleanup and the settings load run before the rules message box. That box lists
                // the naming, label-format and 100 KB size rules that pictures must meet, plus a
                // support contact.
                CleanupExpiredPictures();
                LoadSettings();
                StringBuilder text = new StringBuilder();
                text.AppendLine("1.图片名称必须是运单号");
                text.AppendLine("2.必须符合示例快递面单规则");
                text.AppendLine("3.录单图片大小不可超过100KB");
                text.AppendLine("4.系统负责人QQ：10001000");
                MessageBox.Show(text.ToString(), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any load failure is passed to the shared exception handler together with this
                // form and a user id.
                ProcessFormException(this, ex, GetBillPictureProjectManagerUserId());
            }
        }
    }
}
