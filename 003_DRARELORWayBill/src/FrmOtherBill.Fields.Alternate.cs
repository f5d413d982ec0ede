/*
 * Cuts each bill image into the regions checked in ColumnSelector on a background thread and
 * submits one request per cut region. Once every grid row has been cut, it converts, zips, renames
 * and queues the archives for upload. StartCutPictures registers one PictureUploadRecord per user
 * and business type in UploadPictureManager and starts CutPicturesWorker with it. The worker
 * counts every cut region in the static UploadStage and reports each image back on the UI thread
 * through UpdateProgressWorker, or through SkipFailedPicture after a failure. UpdateProgressWorker
 * runs the zip stage on the UI thread once UploadStage reaches the row count times the checked
 * region count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Model;
using System.IO;
using DRARELOR.WayBill.Utilities;
using DevExpress.XtraGrid.Columns;
using DotNet.Model;
using System.Threading;
using DotNet.IService;

namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmOtherBill()
        {
            InitializeRuntime();
            // The result of LoadBillRule is cast directly, so a non-string value throws
            // InvalidCastException here, while a null result leaves SkipBillNoPrefix null.
            this.SkipBillNoPrefix = (string)LoadBillRule();
            // The table is created in the constructor, before the form loads, so StartCutPictures
            // always has a table to look up and write into.
            this.UploadPictureManager = new Hashtable();
            this.InitializeFormLayout();
            this.Load += this.FrmOtherBill_Load;
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        private void StartCutPictures(List<DrarelorOrderThirdBillEntity> uploadPictureList, string businessType)
        {
            // The key joins the user code and the business type, for example "U01" and "B" give
            // "U01_B". If a record already exists under it, the method returns without starting
            // work and ignores the new list.
            FrmOtherBill.PictureUploadRecord uploadPictureManager = this.UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + businessType] as FrmOtherBill.PictureUploadRecord;
            if (uploadPictureManager == null) {
                // The second lookup inside the lock means that when two calls race past the first
                // check, only one of them creates a record and starts a thread for the key.
                lock (this) {
                    uploadPictureManager = (this.UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + businessType] as FrmOtherBill.PictureUploadRecord);
                    if (uploadPictureManager == null) {
                        uploadPictureManager = new FrmOtherBill.PictureUploadRecord();
                        this.UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + businessType] = uploadPictureManager;
                        // The list and user code are set before Start, and Start passes the record
                        // itself as the thread state that CutPicturesWorker casts back.
                        uploadPictureManager.UploadPictureList = uploadPictureList;
                        uploadPictureManager.SetUserCode(BaseSystemInfo.UserInfo.Code);
                        uploadPictureManager.SetWorkThread(new Thread(new ParameterizedThreadStart(this.CutPicturesWorker)));
                        uploadPictureManager.GetWorkThread().Priority = ThreadPriority.Normal;
                        uploadPictureManager.GetWorkThread().Start(uploadPictureManager);
                        // The start time is recorded after Start, so the worker may already be
                        // processing images when it is set.
                        uploadPictureManager.SetStartTime(DateTime.Now);
                    }
                }
            }
        }

        /// <summary>
        /// 线程遍历
        /// </summary>
        private void CutPicturesWorker(object state)
        {
            try {
                FrmOtherBill.PictureUploadRecord info = state as FrmOtherBill.PictureUploadRecord;
                // A state that is not a PictureUploadRecord makes the worker end without cutting
                // anything or touching the progress.
                if (info != null) {
                    foreach (DrarelorOrderThirdBillEntity current in info.UploadPictureList) {
                        int regionsDone = 0;
                        try {
                            // Cut files go to a CutImage folder beside the source image, for
                            // example C:\scan\A1.png writes into C:\scan\CutImage\.
                            string outputPath = Path.GetDirectoryName(current.ImageName) + "\\CutImage\\";
                            // The checked regions are read from the UI control through the UI
                            // thread and re-read for every image, so a change made during the run
                            // applies to later images.
                            object[] checkedValues = (object[])this.Invoke(new Func<object[]>(() => this.ColumnSelector.Properties.Items.GetCheckedValues().ToArray()));
                            // Only the checked values "0", "1" and "2" map to a region (left,
                            // right and bottom); any other value is passed over without a cut or a
                            // count.
                            for (int num = 0; num < checkedValues.Length; num++) {
                                string text = checkedValues[num].ToString();
                                if (text == "0") {
                                    // The output name is "001_", the source base name, the current
                                    // time, the same time one day later, and the picture type
                                    // suffix plus the original extension, for example
                                    // 001_A1_<now>_<tomorrow>_42.png for A1.png.
                                    string text2 = "001_" + Path.GetFileNameWithoutExtension(current.ImageName) + "_" + DateTime.Now.ToString("yyyyMMddhhmmssfff") + "_" + DateTime.Now.AddDays(1.0).ToString("yyyyMMddhhmmssfff") + "_42" + Path.GetExtension(current.ImageName);
                                    CutImageHelper.CutImageForDrarelor(current.ImageName, outputPath, text2, CutImageHelper.DrarelorPicLocation.Left);
                                    // Both counters are raised right after the cut and before the
                                    // request is built, so a region whose request later throws is
                                    // already counted when the catch block reports regionsDone.
                                    UploadStage++;
                                    regionsDone++;
                                    // Each cut region gets its own request carrying the bill code
                                    // (the source base name), bill type, picture type and the
                                    // current user's site, area and province.
                                    DrarelorOrderThirdBillRequestEntity thirdBill = new DrarelorOrderThirdBillRequestEntity();
                                    SetRequestBillCode(thirdBill, Path.GetFileNameWithoutExtension(current.ImageName));
                                    // Convert.ToInt32 throws on a BillType that is not numeric,
                                    // which sends the image to the per-image catch below.
                                    SetRequestBillType(thirdBill, Convert.ToInt32(current.BillType));
                                    SetRequestPicType(thirdBill, 42);
                                    SetRequestUploadOn(thirdBill, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                                    SetRequestSendSite(thirdBill, BaseSystemInfo.UserInfo.CompanyName);
                                    SetRequestSendSiteId(thirdBill, Convert.ToInt32(BaseSystemInfo.UserInfo.CompanyId));
                                    SetRequestSendArea(thirdBill, AreaInfo.FullName);
                                    SetRequestSendProvinceId(thirdBill, Convert.ToInt32(OrganizeInfo.ProvinceId));
                                    SetRequestCreateBy(thirdBill, BaseSystemInfo.UserInfo.RealName);
                                    SetRequestCreateUserId(thirdBill, BaseSystemInfo.UserInfo.Id);
                                    SetRequestChannel(thirdBill, GetCompanyCode());
                                    SubmitThirdBillOrder(thirdBill);
                                } else if (text == "1") {
                                    // This branch differs from the left one only in the 43 suffix,
                                    // the Right location and the picture type, so the three
                                    // branches must be changed together.
                                    string text3 = "001_" + Path.GetFileNameWithoutExtension(current.ImageName) + "_" + DateTime.Now.ToString("yyyyMMddhhmmssfff") + "_" + DateTime.Now.AddDays(1.0).ToString("yyyyMMddhhmmssfff") + "_43" + Path.GetExtension(current.ImageName);
                                    CutImageHelper.CutImageForDrarelor(current.ImageName, outputPath, text3, CutImageHelper.DrarelorPicLocation.Right);
                                    UploadStage++;
                                    regionsDone++;
                                    DrarelorOrderThirdBillRequestEntity thirdBill = new DrarelorOrderThirdBillRequestEntity();
                                    SetRequestBillCode(thirdBill, Path.GetFileNameWithoutExtension(current.ImageName));
                                    SetRequestBillType(thirdBill, Convert.ToInt32(current.BillType));
                                    SetRequestPicType(thirdBill, 43);
                                    SetRequestUploadOn(thirdBill, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                                    SetRequestSendSite(thirdBill, BaseSystemInfo.UserInfo.CompanyName);
                                    SetRequestSendSiteId(thirdBill, Convert.ToInt32(BaseSystemInfo.UserInfo.CompanyId));
                                    SetRequestSendArea(thirdBill, AreaInfo.FullName);
                                    SetRequestSendProvinceId(thirdBill, Convert.ToInt32(OrganizeInfo.ProvinceId));
                                    SetRequestCreateBy(thirdBill, BaseSystemInfo.UserInfo.RealName);
                                    SetRequestCreateUserId(thirdBill, BaseSystemInfo.UserInfo.Id);
                                    SetRequestChannel(thirdBill, GetCompanyCode());
                                    SubmitThirdBillOrder(thirdBill);
                                } else if (text == "2") {
                                    // The bottom branch uses suffix and picture type 44 with the
                                    // Bottom location; otherwise it matches the other two.
                                    string newFileName = "001_" + Path.GetFileNameWithoutExtension(current.ImageName) + "_" + DateTime.Now.ToString("yyyyMMddhhmmssfff") + "_" + DateTime.Now.AddDays(1.0).ToString("yyyyMMddhhmmssfff") + "_44" + Path.GetExtension(current.ImageName);
                                    CutImageHelper.CutImageForDrarelor(current.ImageName, outputPath, newFileName, CutImageHelper.DrarelorPicLocation.Bottom);
                                    UploadStage++;
                                    regionsDone++;
                                    DrarelorOrderThirdBillRequestEntity thirdBill = new DrarelorOrderThirdBillRequestEntity();
                                    SetRequestBillCode(thirdBill, Path.GetFileNameWithoutExtension(current.ImageName));
                                    SetRequestBillType(thirdBill, Convert.ToInt32(current.BillType));
                                    SetRequestPicType(thirdBill, 44);
                                    SetRequestUploadOn(thirdBill, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                                    SetRequestSendSite(thirdBill, BaseSystemInfo.UserInfo.CompanyName);
                                    SetRequestSendSiteId(thirdBill, Convert.ToInt32(BaseSystemInfo.UserInfo.CompanyId));
                                    SetRequestSendArea(thirdBill, AreaInfo.FullName);
                                    SetRequestSendProvinceId(thirdBill, Convert.ToInt32(OrganizeInfo.ProvinceId));
                                    SetRequestCreateBy(thirdBill, BaseSystemInfo.UserInfo.RealName);
                                    SetRequestCreateUserId(thirdBill, BaseSystemInfo.UserInfo.Id);
                                    SetRequestChannel(thirdBill, GetCompanyCode());
                                    SubmitThirdBillOrder(thirdBill);
                                }
                            }
                            UiUpdateHandler handler = new UiUpdateHandler(this.UpdateProgressWorker);
                            // Control.Invoke is synchronous, so the worker waits here until the
                            // progress update returns, including a full zip stage when this image
                            // was the last one.
                            this.Invoke(handler, new object[] { GetUploadResult(info) });
                        } catch (Exception ex) {
                            new PictureLogHelper().WriteLog("UpdateUploadPictureList  foreach  " + ex.ToString());
                            // A failing image is still accounted for: with three regions checked
                            // and a failure during the second cut, regionsDone is 1 and
                            // SkipFailedPicture adds the remaining 2.
                            this.Invoke(new UiUpdateHandler(this.SkipFailedPicture), new object[] { Tuple.Create(regionsDone, current.ImageName) });
                        }
                    }
                }
            } catch (Exception ex) {
                // This outer catch only logs, so an error outside the per-image block ends the run
                // without any progress update.
                new PictureLogHelper().WriteLog("UpdateUploadPictureList ALL " + ex.ToString());
            }
        }

        /// <summary>
        /// Maps "&lt;user code&gt;_&lt;business type&gt;" to its PictureUploadRecord; it is written
        /// only under lock(this) in StartCutPictures, while its first lookup there happens without
        /// the lock.
        /// </summary>
        public Hashtable UploadPictureManager;

        private void SkipFailedPicture(object state)
        {
            // The state is the Tuple of regions already counted and image path that
            // CutPicturesWorker passes through Invoke.
            Tuple<int, string> failed = (Tuple<int, string>)state;
            // The top-up is the checked region count minus the regions already counted, so the
            // image adds a full image's share to UploadStage and the completion test can still be
            // reached.
            UploadStage += this.ColumnSelector.Properties.Items.GetCheckedValues().Count() - failed.Item1;
            // The message box is modal and runs inside the worker's Invoke, so the worker stays
            // blocked until the user closes it.
            MessageBox.Show("图片处理失败，已跳过：" + failed.Item2);
            // Passing null is harmless because UpdateProgressWorker never reads its state
            // argument.
            this.UpdateProgressWorker(null);
        }

        /// <summary>
        /// 图片尺寸压缩补充
        /// </summary>
        private void UpdateProgressWorker(object state)
        {
            // UploadStage counts cut regions, not rows, so it is divided by the checked region
            // count to show images.
            int donePictures = UploadStage / Math.Max(1, this.ColumnSelector.Properties.Items.GetCheckedValues().Count());
            // The total is the grid row count and the remainder is that count minus the finished
            // images, for example 4 rows, 3 regions and UploadStage 7 show 2 done and 2 remaining.
            this.StatusLabel.Text = string.Format("图片状态：总计{0}张图片，成功{1}张，剩余{2}张", this.BillGridView.RowCount, donePictures, this.BillGridView.RowCount - donePictures);
            // The run counts as complete when UploadStage reaches rows times checked regions, for
            // example 4 rows with 3 regions need 12, and only then does the zip stage start.
            if (UploadStage >= this.BillGridView.RowCount * this.ColumnSelector.Properties.Items.GetCheckedValues().ToArray().Count()) {
                this.UploadPictures();
                // Adding and uploading are disabled while the zip stage runs; they are enabled
                // again after the archives are queued or after an exception.
                this.AddButton.Enabled = false;
                this.UploadButton.Enabled = false;
                this.RefreshButton.Enabled = true;
                this.SetControlsEnabled(false);
                this.StatusLabel.ForeColor = GetGreenColor();
                // The count shown here is UploadStage, the number of cut regions, not the number
                // of rows.
                this.StatusLabel.Text = string.Format("图片切图完成：总计{0}张图片，准备压缩", UploadStage);
                try {
                    FrmOtherBill.ZipJob zipJob = new FrmOtherBill.ZipJob();
                    zipJob.owner = this;
                    zipJob.zipFolder = this.WorkDirectoryEdit.Text + "\\ZIP\\";
                    // The ZIP folder is deleted with its contents and recreated, so only archives
                    // built in this pass are renamed and queued.
                    if (Directory.Exists(zipJob.zipFolder)) {
                        Directory.Delete(zipJob.zipFolder, true);
                    }
                    Directory.CreateDirectory(zipJob.zipFolder);
                    ZipHelper zipHelper = new ZipHelper();
                    // The zip stage reads the CutImage folder under the work directory; when it
                    // holds no files, nothing is zipped or queued.
                    string[] array = Directory.GetFiles(this.WorkDirectoryEdit.Text + "\\CutImage\\");
                    if (array.Any<string>()) {
                        string[] array2 = array;
                        for (int i = 0; i < array2.Length; i++) {
                            string text = array2[i];
                            // The extension test is lowercased, so .JPG and .jpg both count as
                            // JPEG; every other file is saved again as a .jpg copy with the same
                            // base name, and the original stays in place.
                            if (Path.GetExtension(text).ToLower() != ".jpg") {
                                using (Stream stream = new FileStream(text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                                    this.SaveCompressedJpg(stream, this.WorkDirectoryEdit.Text + "\\CutImage\\" + Path.GetFileNameWithoutExtension(text) + ".jpg", 80);
                                }
                            }
                        }
                        // The list is read again so that the copies just written are included, and
                        // only *.jpg files go into the archives.
                        array = Directory.EnumerateFiles(this.WorkDirectoryEdit.Text + "\\CutImage\\", "*.jpg").ToArray<string>();
                        // Files are packed 20 per archive, rounded up, for example 45 files give 3
                        // archives holding 20, 20 and 5.
                        double num = Math.Ceiling((double)array.Length / 20.0);
                        for (int j = 0; j < (int)num; j++) {
                            IEnumerable<string> sourcePaths = array.Skip(j * 20).Take(20);
                            // Each archive is named by the current time down to milliseconds; it
                            // is renamed again below.
                            string timeFileName = DateTime.Now.ToString("yyyyMMddhhmmssfff");
                            zipHelper.ZipManyFilesOrDictorys(sourcePaths, zipJob.zipFolder + timeFileName + ".zip", null);
                        }
                        this.StatusLabel.ForeColor = GetGreenColor();
                        this.StatusLabel.Text = string.Format("图片压缩完成：总计{0}个压缩包，准备上传", num);
                        string[] files = Directory.GetFiles(zipJob.zipFolder);
                        if (files.Length != 0) {
                            string[] array3 = files;
                            for (int k = 0; k < array3.Length; k++) {
                                string fileFullPath = array3[k];
                                string fileMd5 = this.ComputeFileMd5(fileFullPath);
                                // Archives whose MD5 comes back empty keep their time-based name;
                                // the others are renamed to time, company code and MD5.
                                if (!string.IsNullOrEmpty(fileMd5)) {
                                    string newZipFileName = DateTime.Now.ToString("yyyyMMddhhmmssfff") + "_" + BaseSystemInfo.UserInfo.CompanyCode + "_" + fileMd5;
                                    File.Move(fileFullPath, zipJob.zipFolder + newZipFileName + ".zip");
                                }
                            }
                        }
                        // The upload runs on a thread-pool thread through the ZipJob, whose owner
                        // field refers back to this form, so the UI thread returns here without
                        // waiting for it.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(zipJob.UploadZipFiles));
                        this.AddButton.Enabled = true;
                        this.UploadButton.Enabled = true;
                        this.SetControlsEnabled(true);
                    }
                } catch (Exception ex) {
                    // Any failure in the zip stage is logged and the buttons and controls are
                    // enabled again so the user can retry.
                    LogException(ex);
                    this.AddButton.Enabled = true;
                    this.UploadButton.Enabled = true;
                    this.SetControlsEnabled(true);
                }
            }
        }

        /// <summary>
        /// Static, so all instances of the form share one count; it counts cut regions, not images,
        /// and is raised both by the worker and by SkipFailedPicture.
        /// </summary>
        private static int UploadStage;
        /// <summary>
        /// Holds the string returned by LoadBillRule in the constructor.
        /// </summary>
        private string SkipBillNoPrefix;
        /// <summary>
        /// OrganizeInfo and AreaInfo are static and read by the worker thread for the province id
        /// and area name of each request.
        /// </summary>
        private static readonly BaseOrganizeEntity OrganizeInfo;
        private static readonly BaseAreaEntity AreaInfo;
        private static readonly string BillTemplate;
        private static readonly string InsuredPrefix;
        private static readonly string ContactUserId;
        private static readonly string ExpressPrefix;
        private static readonly string ServiceKey;
        private static readonly string BillRule;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar mainBar;
        private DevExpress.XtraBars.BarButtonItem AddButton;
        private DevExpress.XtraBars.BarButtonItem openFolderButton;
        private DevExpress.XtraBars.BarButtonItem RefreshButton2;
        private DevExpress.XtraBars.BarButtonItem RefreshButton;
        private DevExpress.XtraBars.BarButtonItem refreshButton;
        private DevExpress.XtraBars.BarButtonItem UploadButton;
        private DevExpress.XtraBars.BarButtonItem clearButton;
        private DevExpress.XtraBars.BarButtonItem exitButton;
        private DevExpress.XtraBars.BarButtonItem helpButton;
        private DevExpress.XtraBars.BarButtonItem aboutButton;
        private DevExpress.XtraBars.BarButtonItem exportButton;
        private DevExpress.XtraBars.BarButtonItem importButton;
        private DevExpress.XtraBars.BarDockControl topDock;
        private DevExpress.XtraBars.BarDockControl bottomDock;
        private DevExpress.XtraBars.BarDockControl leftDock;
        private DevExpress.XtraBars.BarDockControl rightDock;
        private DevExpress.XtraBars.BarButtonItem UploadEndButton;
        private DevExpress.XtraBars.BarButtonItem previewButton;
        private DevExpress.XtraBars.BarButtonItem saveButton;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripSeparator contextSeparator;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private DevExpress.XtraGrid.GridControl BillGrid;
        /// <summary>
        /// Its RowCount is the total number of images in the progress text and in the completion
        /// test.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView BillGridView;
        private DevExpress.XtraGrid.Columns.GridColumn billNoColumn;
        private DevExpress.XtraGrid.Columns.GridColumn statusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pictureColumn;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraGrid.Columns.GridColumn weightColumn;
        private DevExpress.XtraGrid.Columns.GridColumn otherColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dateColumn;
        private DevExpress.XtraBars.BarButtonItem reloadButton;
        private DevExpress.Snap.Extensions.SnapDockManager snapDockManager;
        private System.Windows.Forms.LinkLabel helpLink;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label successLabel;
        private System.Windows.Forms.LinkLabel folderLink;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockContainer;
        private DevExpress.XtraEditors.PanelControl filterPanel;
        /// <summary>
        /// StatusLabel, written by the progress and zip steps, is a different field from
        /// statusLabel above; the names differ only in case.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl StatusLabel;
        private DevExpress.XtraEditors.LabelControl hintLabel;
        private DevExpress.XtraEditors.LabelControl shopLabel;
        private DevExpress.XtraEditors.ComboBoxEdit ThreadCountComboBox;
        private DevExpress.XtraEditors.LabelControl dateLabel;
        private DevExpress.XtraEditors.LabelControl siteLabel;
        /// <summary>
        /// Its text is the base folder for the CutImage files that are zipped and for the ZIP
        /// output folder.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit WorkDirectoryEdit;
        private DevExpress.XtraEditors.SimpleButton BrowseButton;
        private System.Windows.Forms.FolderBrowserDialog WorkFolderDialog;
        private DevExpress.XtraEditors.SimpleButton ActionButton;
        private DevExpress.XtraBars.BarSubItem menuSubItem;
        private DevExpress.XtraBars.BarButtonItem batchMenuItem;
        private DevExpress.XtraBars.BarButtonItem singleMenuItem;
        private DevExpress.XtraBars.Docking.AutoHideContainer autoHideContainer;
        private DevExpress.XtraEditors.LabelControl checkLabel;
        /// <summary>
        /// Its checked values "0", "1" and "2" choose the left, right and bottom cuts, and their
        /// count sets both the progress divisor and the completion target.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit ColumnSelector;
        private DevExpress.XtraEditors.ComboBoxEdit CompanyComboBox;
        private DevExpress.XtraSplashScreen.SplashScreenManager SplashManager;
    }
}
