/*
 * Drives a waybill picture-identification form. The constructor prepares a banded grid with a
 * hidden Check column, and StartPictureUpload hands a list of picture records to one background
 * thread per logged-in user. That thread posts each record as JSON with an MD5 digest to the
 * upload URL. It deletes the local picture record when the reply carries the success message and
 * marks the record with state 5 otherwise. After each record it updates the picture status and
 * refreshes progress on the UI thread, and after the batch it shows any collected errors in a
 * dialog and clears them; UploadPictureManager and the error list are shared between the UI thread
 * and that worker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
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
        private static SqLiteHelper sqLiteDatabase;
        private static DataTable pictureTable;
        //开放数据查询行，给其他窗口使用
        private static DataRow currentRow;

        private static readonly List<Dictionary<string, bool>> checkStates = new List<Dictionary<string, bool>>();

        /// <summary>
        /// Errors for the current upload batch. After its loop, the worker thread passes them,
        /// sorted by AppSource, to FrmImageError and then empties the list, so each batch starts
        /// with none.
        /// </summary>
        private readonly List<ApplicationErrorInfo> errorList = new List<ApplicationErrorInfo>();
        private RepositoryItemCheckEdit checkEditRepository = new RepositoryItemCheckEdit();
        /// <summary>
        /// Runs before the constructor body, so LoadBillRule is called once per form instance.
        /// Being a field initializer, it can only call a static member. Its object result is cast
        /// directly, so anything other than a string or null throws InvalidCastException.
        /// </summary>
        private string lastBillNo = (string)LoadBillRule();
        /// <summary>
        /// 图片状态显示
        /// </summary>
        private PictureStatus pictureStatus = new PictureStatus();
        private string searchKeyword = string.Empty;
        public static string cmdSqLite;
        /// <summary>
        /// Backing delegate for MyEvent; the custom add and remove accessors combine subscribers
        /// into it and remove them from it.
        /// </summary>
        private MyDelegate imageUploadedHandler;
        private DRARELOR_BILL_PicturedataEntity pictureData = new DRARELOR_BILL_PicturedataEntity();
        private List<DRARELOR_BILL_PicturedataEntity> pictureDataList = new List<DRARELOR_BILL_PicturedataEntity>();
        /// <summary>
        /// Maps a key made of the user code, an underscore and a thread number (user code "U01"
        /// gives "U01_1") to the PictureUploadWorker started for it. StartPictureUpload adds
        /// entries here and does not remove them.
        /// </summary>
        public Hashtable UploadPictureManager = new Hashtable(); //存放要上传的图片的类实例
        public static string CommandText;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar mainBar;
        private DevExpress.XtraBars.BarButtonItem btnLoadPictures;
        private DevExpress.XtraBars.BarButtonItem btnEnterImageBill;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnCancel;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarButtonItem btnSubmit;
        private DevExpress.XtraBars.BarButtonItem btnExportWord;
        private DevExpress.XtraBars.BarButtonItem btnExportPdf;
        private DevExpress.XtraBars.BarButtonItem btnExportCsv;
        private DevExpress.XtraBars.BarButtonItem btnExportXls;
        private DevExpress.XtraBars.BarButtonItem btnExportXlsx;
        private DevExpress.XtraBars.BarButtonItem btnExportHtml;
        private DevExpress.XtraBars.BarDockControl barDockTop;
        private DevExpress.XtraBars.BarDockControl barDockBottom;
        private DevExpress.XtraBars.BarDockControl barDockLeft;
        private DevExpress.XtraBars.BarDockControl barDockRight;
        private DevExpress.XtraBars.BarButtonItem btnSaveServer;
        private DevExpress.XtraBars.BarButtonItem btnExport;
        private DevExpress.XtraBars.BarButtonItem btnImport;
        private System.Windows.Forms.ContextMenuStrip trayContextMenu;
        private System.Windows.Forms.ToolStripMenuItem trayMenuDelete;
        private System.Windows.Forms.ToolStripSeparator trayMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem trayMenuRefresh;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraBars.BarButtonItem btnBug;
        private DevExpress.Snap.Extensions.SnapDockManager snapDockManager;
        private System.Windows.Forms.LinkLabel qqLink;
        private System.Windows.Forms.Label tip3Label;
        private System.Windows.Forms.Label tip2Label;
        private System.Windows.Forms.Label tip6Label;
        private System.Windows.Forms.Label tip1Label;
        private System.Windows.Forms.LinkLabel clearFilterLink;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockContainer;
        private DevExpress.XtraEditors.PanelControl filterPanel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevExpress.XtraBars.BarSubItem exportDataMenu;
        private DevExpress.XtraBars.BarButtonItem reportDailyButton;
        private DevExpress.XtraBars.BarButtonItem btnCheckNetwork;
        private DevExpress.XtraBars.BarButtonItem btnClearData;
        private DevExpress.XtraEditors.DateEdit endDateEdit;
        private DevExpress.XtraEditors.LabelControl toLabel;
        private DevExpress.XtraEditors.DateEdit startDateEdit;
        private DevExpress.XtraEditors.LabelControl uploadTimeLabel;
        private DevExpress.XtraEditors.SimpleButton resetTimeButton;
        private DevExpress.XtraEditors.SimpleButton QueryButton;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn subBillCodeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn subCodeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn subSiteNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn subCreateDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn billCodeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedBillNoColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendManColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendPhoneColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendProvinceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendCityColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendCountyColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn loadDepartureColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveManColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receivePhoneColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveProvinceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveCityColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveCountyColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn loadDestinationColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn toPaymentColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn goodsPaymentColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveRemarkColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit selectAllCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rowCheckEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView errorGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn modifiedOnColumn;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private DevExpress.XtraEditors.LabelControl uploadStatusLabel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn selectedColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendRemarkColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand headerBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand receiverBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand senderBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand otherBand;
        private System.Windows.Forms.Label tip4Label;
        private DevExpress.XtraBars.BarButtonItem exitButton;
        private DevExpress.XtraEditors.LabelControl completeCountTitleLabel;
        private DevExpress.XtraEditors.LabelControl countTitleLabel;
        private DevExpress.XtraEditors.LabelControl CompleteCountLabel;
        private DevExpress.XtraEditors.LabelControl sumCountTitleLabel;
        private DevExpress.XtraEditors.LabelControl SumCountLabel;
        private System.Windows.Forms.Label tip5Label;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashManager;

        /// <summary>
        /// 上传事件
        /// </summary>
        public event MyDelegate MyEvent
        {
            add { imageUploadedHandler += value; }
            remove { imageUploadedHandler -= value; }
        }

        /// <summary>
        /// Wires the Load handler and sets the date filter to run from two days before today
        /// through today, written in short date format.
        /// </summary>
        public FrmBillIdentification()
        {
            InitializeComponent();
            this.Load += new EventHandler(FrmBillIdentification_Load);
            startDateEdit.Text = DateTime.Now.AddDays(-2d).ToShortDateString();
            endDateEdit.Text = DateTime.Now.ToShortDateString();
            // Adds an editable check-box column bound to the Check field as the first column of
            // otherBand. It is then looked up through the view by field name and hidden, so the
            // field stays in the grid without being displayed.
            BandedGridColumn bgcFlag = new BandedGridColumn();
            bgcFlag.FieldName = "Check";
            bgcFlag.Visible = true;
            bgcFlag.VisibleIndex = 0;
            bgcFlag.ColumnEdit = new RepositoryItemCheckEdit();
            bgcFlag.OptionsColumn.AllowEdit = true;
            otherBand.Columns.Insert(0, bgcFlag);
            this.bandedGridView.Columns["Check"].Visible = false;
        }

        /// <summary>
        /// Starts at most one upload thread per user, because the key is the current user's code
        /// with the fixed thread number 1. The first lookup skips the lock when a worker is already
        /// stored, and the second lookup inside the lock stops two concurrent callers from both
        /// creating one. If a worker already exists, the passed list is ignored, and because the
        /// entry stays in the table, later calls for the same user start nothing.
        /// </summary>
        private void StartPictureUpload(List<DRARELOR_BILL_PicturedataEntity> uploadPictureList)
        {
            int threadno = 1;
            var thderkey = string.Concat(BaseSystemInfo.UserInfo.Code, "_", threadno);
            PictureUploadWorker sh = UploadPictureManager[thderkey] as PictureUploadWorker;
            if (sh == null)
            {
                lock (this)
                {
                    sh = UploadPictureManager[thderkey] as PictureUploadWorker;
                    if (sh == null)
                    {
                        sh = new PictureUploadWorker();
                        UploadPictureManager[thderkey] = sh;
                        sh.uploadPictureList = uploadPictureList;
                        sh.SetUserId(BaseSystemInfo.UserInfo.Code);
                        // The worker object itself is passed to Start and arrives as
                        // UploadPicturesWorker's parameter. The start time is recorded only after
                        // the thread is running.
                        sh.SetThreadTask(new Thread(new ParameterizedThreadStart(UploadPicturesWorker)));
                        sh.GetThreadTask().Priority = ThreadPriority.Normal;
                        sh.GetThreadTask().Start(sh);
                        sh.SetThreadStartTime(DateTime.Now);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the background thread, uploading the pictures in the worker's list one at a time
        /// and then reporting collected errors. An exception outside the per-picture handling is
        /// logged and ends the batch.
        /// </summary>
        private void UploadPicturesWorker(object param)
        {
            try
            {
                PictureUploadWorker sh = param as PictureUploadWorker;
                if (sh != null)
                {
                    foreach (DRARELOR_BILL_PicturedataEntity uploadPicture in sh.uploadPictureList)
                    {
                        try
                        {
                            // The upload URL is fetched again for every picture.
                            string url = GetUploadFileUrl();
                            string dataDigest;
                            // The digest is the Base64 MD5 of the UTF-8 bytes of the record's JSON
                            // followed by the same text sent as sourceId, so it pairs with the
                            // strJson and sourceId fields added below. The record is serialized a
                            // second time for strJson.
                            using (var md5 = new MD5CryptoServiceProvider())
                            {
                                dataDigest = Convert.ToBase64String(md5.ComputeHash(Encoding.GetEncoding("UTF-8").GetBytes(JsonConvert.SerializeObject(uploadPicture) + "Test")));
                            }
                            var data = new NameValueCollection();
                            data.Add("strJson", JsonConvert.SerializeObject(uploadPicture));
                            data.Add("sourceId", "Test");
                            data.Add("dataDigest", dataDigest);
                            data.Add("msg_type", "PictureDataUpload");
                            byte[] result;
                            // UploadValues posts the collection as form fields and returns the raw
                            // response body.
                            using (var wb = new WebClient())
                            {
                                result = wb.UploadValues(url, data);
                            }

                            // The reply is parsed dynamically. If it has no Message, the ToString
                            // call fails, and the catch below marks the record with state 5.
                            dynamic message = JsonConvert.DeserializeObject(Encoding.UTF8.GetString(result));
                            // Only an exact match of the fixed success text deletes the local
                            // picture record by bill code; any other reply marks the record with
                            // state 5.
                            if (message.Message.ToString() == "请求成功！")
                            {
                                new DRARELOR_BILL_PICTUREManager().DeleteBillPicture(uploadPicture.BillCode);
                            }
                            else
                            {
                                uploadPicture.DataStateCode = 5;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Network, parsing or delete failures are logged and mark the record
                            // rather than stopping the loop, so the remaining pictures are still
                            // attempted.
                            uploadPicture.DataStateCode = 5;
                            new PictureLogHelper().WriteLogger("UpdateUploadPictureList  foreach  " + ex.ToString());
                        }

                        try
                        {
                            // Runs after either outcome, so the success or state-5 result is
                            // passed on. Invoke is needed because controls must be updated on
                            // their owning thread, and it blocks this thread until
                            // UpdateProgressLabel has run there with the worker's Output.
                            UpdatePictureStatus(uploadPicture);

                            this.Invoke(new PictureUploadCallback(UpdateProgressLabel), new object[] { sh.Output });
                        }
                        catch (Exception ex)
                        {
                            new PictureLogHelper().WriteLogger("PushUploadPictureList" + ex.ToString());
                        }
                    }
                    // Pauses 1.5 seconds after the last picture before checking for errors.
                    Thread.Sleep(1500);
                    if (this.errorList.Count > 0)
                    {
                        // The error dialog is shown modally, owned by this form, on the UI thread.
                        // Invoke keeps the worker waiting until the dialog is closed. The dialog
                        // receives a sorted copy, so clearing errorList afterwards does not touch
                        // what it displayed.
                        this.Invoke(new Action(() => new FrmImageError() { ErrorList = this.errorList.OrderBy(it => it.AppSource).ToList() }.ShowDialog(this)));
                    }

                    // Cleared once the dialog (if any) has closed, so the next batch starts with
                    // an empty list.
                    errorList.Clear();
                }
            }
            catch (Exception ex)
            {
                new PictureLogHelper().WriteLogger("UpdateUploadPictureList ALL " + ex.ToString());
            }
        }
    }
}
