/*
 * Crops the regions checked in the column combo from each scanned waybill picture on a background
 * thread, and submits one record per crop with the sending site, province, creator and channel.
 * StartUploadWorker keeps one ThirdBillImportTask per user code and key in UploadPictureManager
 * and runs ProcessPictures on that task's own thread. After each picture, ProcessPictures marshals
 * RunUploadFlow onto the UI thread, which compares the static crop count with the grid row count
 * times the number of checked regions. Once every crop exists, it stops the workers, re-encodes
 * non-JPEG crops, packs them twenty to an archive, renames each archive by its MD5 and queues the
 * upload on the thread pool.
 */
using DevExpress.XtraEditors;
using DRARELOR.WayBill.Utilities;
using DotNet.Business;
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DotNet.Utilities;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DotNet.Model;
using System.IO;
using System.Drawing;
namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 已完成切图的图片数量
        /// </summary>
        static int pendingFlag = 0;

        /// <summary>
        /// Set once in the constructor from GetBillRule, before the designer controls are built.
        /// </summary>
        private string ImagePrefix;

        /// <summary>
        /// Loaded once by the static constructor (FrmOtherBill.StaticCtor.cs), from the user's company. Every
        /// form instance then shares it as the source of the province id on each crop record.
        /// </summary>
        private static readonly BaseOrganizeEntity baseOrganizeEntity;
        /// <summary>
        /// The area looked up by the company's ProvinceId. Its FullName becomes SendProvince
        /// on every crop record.
        /// </summary>
        private static readonly BaseAreaEntity areaInfo;

        private static readonly string BillTypeCodeA;
        private static readonly string BillTypeCodeB;
        private static readonly string settingKeyC;
        private static readonly string BillTypeCodeC;
        private static readonly string BillTypeCodeD;
        private static readonly string BillTypeCodeE;

        /// <summary>
        /// Maps the user code, an underscore and the caller's key to the ThirdBillImportTask
        /// running for that key. StopAllUploads empties it, which lets the same key start a new
        /// task.
        /// </summary>
        public Hashtable UploadPictureManager;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar toolbar;
        private DevExpress.XtraBars.BarButtonItem AddButton;
        private DevExpress.XtraBars.BarButtonItem EditButton;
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
        private DevExpress.XtraBars.BarDockControl dockTop;
        private DevExpress.XtraBars.BarDockControl dockBottom;
        private DevExpress.XtraBars.BarDockControl dockLeft;
        private DevExpress.XtraBars.BarDockControl dockRight;
        private DevExpress.XtraBars.BarButtonItem SaveServerButton;
        private DevExpress.XtraBars.BarButtonItem ExportButton;
        private DevExpress.XtraBars.BarButtonItem ImportButton;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuRefresh;
        private DevExpress.XtraGrid.GridControl BillGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView BillGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colBillCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBlStatus;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraGrid.Columns.GridColumn colBillType;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateBy;
        private DevExpress.XtraGrid.Columns.GridColumn colSendSite;
        private DevExpress.XtraBars.BarButtonItem BugButton;
        private DevExpress.Snap.Extensions.SnapDockManager dockManager;
        private System.Windows.Forms.LinkLabel qqLink;
        private System.Windows.Forms.Label tip3Label;
        private System.Windows.Forms.Label tip5Label;
        private System.Windows.Forms.Label tip2Label;
        private System.Windows.Forms.Label tip4Label;
        private System.Windows.Forms.Label tip1Label;
        private System.Windows.Forms.LinkLabel resizerLink;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockContainer;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private DevExpress.XtraEditors.LabelControl lblThreadHint;
        private DevExpress.XtraEditors.LabelControl lblThreadCount;
        private DevExpress.XtraEditors.ComboBoxEdit cmbThreadCount;
        private DevExpress.XtraEditors.LabelControl lblService;
        private DevExpress.XtraEditors.LabelControl lblWorkFolder;
        private DevExpress.XtraEditors.TextEdit WorkFolderEdit;
        private DevExpress.XtraEditors.SimpleButton btnSetWorkFolder;
        private System.Windows.Forms.FolderBrowserDialog WorkFolderDialog;
        private DevExpress.XtraEditors.SimpleButton btnLoadPicture;
        private DevExpress.XtraBars.BarSubItem ExportDataMenu;
        private DevExpress.XtraBars.BarButtonItem btnSubOne;
        private DevExpress.XtraBars.BarButtonItem CheckNetworkButton;
        private DevExpress.XtraBars.Docking.AutoHideContainer autoHideContainer;
        private DevExpress.XtraEditors.LabelControl lblCutType;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxPicType;
        private DevExpress.XtraEditors.ComboBoxEdit cboService;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashManager;

        public  FrmOtherBill()
        {
            // The bill rule is read before InitializeComponent runs, so it does not depend on any
            // control.
            ImagePrefix = GetBillRule();
            InitializeComponent();
            UploadPictureManager = new Hashtable();
            Load += FrmOtherBill_Load;
        }

        /// <summary>
        /// 按上传图片的路径启动切图线程
        /// </summary>
        /// <param name="uploadPictureList"></param>
        private void StartUploadWorker(List<DrarelorOrderThirdBillEntity> uploadPictureList,string key)
        {
            // First check without the lock, so a key that already has a task returns at once
            // without waiting on the lock.
            if (UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + key] is ThirdBillImportTask == false)
            {
                lock (this)
                {
                    // Checked again inside the lock, so two callers that both passed the first
                    // test cannot start two threads for the same key.
                    if (UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + key] is ThirdBillImportTask == false)
                    {
                        var task = new ThirdBillImportTask();
                        // The task is stored before its thread starts, so a repeat call sees it
                        // even while the first pictures are still being cut.
                        UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + key] = task;
                        task.Bills = uploadPictureList;
                        task.BillFilePath = BaseSystemInfo.UserInfo.Code;
                        task.Worker = new Thread(new ParameterizedThreadStart(ProcessPictures));
                        task.Worker.Priority = ThreadPriority.Normal;
                        // The task object itself is the thread argument. ProcessPictures casts it
                        // back and does nothing if the cast gives null.
                        task.Worker.Start(task);
                        // StartTime is set after Start, so it can trail the moment the worker
                        // actually began.
                        task.StartTime = DateTime.Now;
                    }
                }
            }

        }
        /// <summary>
        /// Runs on the worker thread. Each bill's ModifyBy is treated as the full path of its
        /// source picture, and its file name without extension is used as the bill code.
        /// </summary>
        private void ProcessPictures(object o)
        {
            try
            {
                var task = o as ThirdBillImportTask;
                if (task != null)
                {
                    foreach (var obj in task.Bills)
                    {
                        int regionsDone = 0;
                        // The try sits inside the loop, so a failing picture is logged and the
                        // rest still get cut.
                        try
                        {
                            //切图
                            string cutImagePath = Path.GetDirectoryName(obj.ModifyBy) + @"\CutImage\";
                            int positionImage = 0;
                            // The checked values are read again for every bill, on the UI thread. Each
                            // value "0", "1" or "2" adds one crop; any other value adds nothing.
                            Array checkList = (Array)this.Invoke(new Func<Array>(() => ((List<object>)this.checkedComboBoxPicType.Properties.Items.GetCheckedValues()).ToArray()));
                            for (; positionImage < checkList.Length; positionImage++)
                            {
                                string setNum = checkList.GetValue(positionImage).ToString();
                                string setRightImagePath, setLeftImagePath, setDownImagePath;
                                // All three names are built on every pass, but only the one
                                // matching setNum is used. Pattern: 001_, bill code, current time,
                                // the same time plus one day, then the suffix 42, 43 or 44 and the
                                // source extension. For example, for a bill code of B1 only the
                                // suffix and the extension differ between the left, right and
                                // bottom crops.
                                setLeftImagePath = "001_" + Path.GetFileNameWithoutExtension(obj.ModifyBy) + "_" + (DateTime.Now).ToString("yyyyMMddhhmmssfff") + "_" +
                                                      DateTime.Now.AddDays(1).ToString("yyyyMMddhhmmssfff") + "_42" + Path.GetExtension(obj.ModifyBy);
                                setRightImagePath = "001_" + Path.GetFileNameWithoutExtension(obj.ModifyBy) + "_" + (DateTime.Now).ToString("yyyyMMddhhmmssfff") + "_" +
                                                      DateTime.Now.AddDays(1).ToString("yyyyMMddhhmmssfff") + "_43" + Path.GetExtension(obj.ModifyBy);
                                setDownImagePath = "001_" + Path.GetFileNameWithoutExtension(obj.ModifyBy) + "_" + (DateTime.Now).ToString("yyyyMMddhhmmssfff") + "_" +
                                                      DateTime.Now.AddDays(1).ToString("yyyyMMddhhmmssfff") + "_44" + Path.GetExtension(obj.ModifyBy);
                                // Value "0" cuts the left region and records PicType 42. "1" cuts
                                // the right region with 43, and "2" cuts the bottom region with
                                // 44.
                                if (setNum == "0")
                                {
                                    CutImageHelper.CutImageForDrarelor(obj.ModifyBy, cutImagePath, setLeftImagePath, CutImageHelper.DrarelorPicLocation.Left);
                                    // The count goes up right after the cut returns and before the
                                    // record is submitted. If the submit then throws, the crop is
                                    // counted but not recorded.
                                    pendingFlag++;
                                    regionsDone++;

                                    //! 记录图片信息
                                    DrarelorOrderThirdBillRequestEntity drarelor = new DrarelorOrderThirdBillRequestEntity();
                                    drarelor.BillCode = Path.GetFileNameWithoutExtension(obj.ModifyBy);//运单号
                                    drarelor.BillType = Convert.ToInt32(obj.BillType);
                                    drarelor.PicType = 42;
                                    drarelor.UploadOn = DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
                                    drarelor.SendSite = BaseSystemInfo.UserInfo.CompanyName;
                                    drarelor.SendSiteId = Convert.ToInt32(BaseSystemInfo.UserInfo.CompanyId);
                                    drarelor.SendProvince = areaInfo.FullName;
                                    drarelor.SendProvinceId = Convert.ToInt32(baseOrganizeEntity.ProvinceId);
                                    drarelor.CreateBy = BaseSystemInfo.UserInfo.RealName;
                                    drarelor.CreateUserId = BaseSystemInfo.UserInfo.UserId;
                                    // The channel is taken from the current system selection at
                                    // the moment of each crop, not once per run.
                                    drarelor.Channel = CheckSystemSelection();
                                    SubmitOrderThirdBill(drarelor);
                                    //! 记录图片信息 结束
                                }
                                else if (setNum == "1")
                                {
                                    CutImageHelper.CutImageForDrarelor(obj.ModifyBy, cutImagePath, setRightImagePath, CutImageHelper.DrarelorPicLocation.Right);
                                    pendingFlag++;
                                    regionsDone++;

                                    //! 记录图片信息
                                    DrarelorOrderThirdBillRequestEntity drarelor1 = new DrarelorOrderThirdBillRequestEntity();
                                    drarelor1.BillCode = Path.GetFileNameWithoutExtension(obj.ModifyBy);//运单号
                                    drarelor1.BillType = Convert.ToInt32(obj.BillType);
                                    drarelor1.PicType = 43;
                                    drarelor1.UploadOn = DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
                                    drarelor1.SendSite = BaseSystemInfo.UserInfo.CompanyName;
                                    drarelor1.SendSiteId = Convert.ToInt32(BaseSystemInfo.UserInfo.CompanyId);
                                    drarelor1.SendProvince = areaInfo.FullName;
                                    drarelor1.SendProvinceId = Convert.ToInt32(baseOrganizeEntity.ProvinceId);
                                    drarelor1.CreateBy = BaseSystemInfo.UserInfo.RealName;
                                    drarelor1.CreateUserId = BaseSystemInfo.UserInfo.UserId;
                                    drarelor1.Channel = CheckSystemSelection();
                                    SubmitOrderThirdBill(drarelor1);
                                    //! 记录图片信息 结束
                                }
                                else if (setNum == "2")
                                {
                                    CutImageHelper.CutImageForDrarelor(obj.ModifyBy, cutImagePath, setDownImagePath, CutImageHelper.DrarelorPicLocation.Bottom);
                                    pendingFlag++;
                                    regionsDone++;

                                    //! 记录图片信息
                                    DrarelorOrderThirdBillRequestEntity drarelor2 = new DrarelorOrderThirdBillRequestEntity();
                                    drarelor2.BillCode = Path.GetFileNameWithoutExtension(obj.ModifyBy);//运单号
                                    drarelor2.BillType = Convert.ToInt32(obj.BillType);
                                    drarelor2.PicType = 44;
                                    drarelor2.UploadOn = DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
                                    drarelor2.SendSite = BaseSystemInfo.UserInfo.CompanyName;
                                    drarelor2.SendSiteId = Convert.ToInt32(BaseSystemInfo.UserInfo.CompanyId);
                                    drarelor2.SendProvince = areaInfo.FullName;
                                    drarelor2.SendProvinceId = Convert.ToInt32(baseOrganizeEntity.ProvinceId);
                                    drarelor2.CreateBy = BaseSystemInfo.UserInfo.RealName;
                                    drarelor2.CreateUserId = BaseSystemInfo.UserInfo.UserId;
                                    drarelor2.Channel = CheckSystemSelection();
                                    SubmitOrderThirdBill(drarelor2);
                                    //! 记录图片信息 结束
                                }

                            }
                            // Invoke blocks this worker until RunUploadFlow has finished on the UI
                            // thread. InvokeUploadTask is evaluated first, but RunUploadFlow never
                            // reads its argument.
                            this.Invoke(new PictureCallback(RunUploadFlow), new object[] { InvokeUploadTask(task) });
                        }
                        catch (Exception ex)
                        {
                            new PictureLogHelper().WriteLog("UpdateUploadPictureList  foreach  " + ex.ToString());
                            this.Invoke(new PictureCallback(SkipFailedPicture), new object[] { Tuple.Create(regionsDone, obj.ModifyBy) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new PictureLogHelper().WriteLog("UpdateUploadPictureList ALL " + ex.ToString());
            }
        }
        private void SkipFailedPicture(object state)
        {
            Tuple<int, string> failed = (Tuple<int, string>)state;
            pendingFlag += ((List<object>)this.checkedComboBoxPicType.Properties.Items.GetCheckedValues()).Count() - failed.Item1;
            MessageBox.Show("图片处理失败，已跳过：" + failed.Item2);
            RunUploadFlow(null);
        }

        /// <summary>
        /// Called once after every source picture, and returns early until all expected crops are
        /// counted. Only the call that reaches the target goes on to compress and upload.
        /// </summary>
        private void RunUploadFlow(object o)
        {
            // Shows the row count as the total and the pictures done (crops over checked regions).
            int donePictures = pendingFlag / Math.Max(1, ((List<object>)this.checkedComboBoxPicType.Properties.Items.GetCheckedValues()).Count());
            lblUploadStatus.Text = string.Format("图片状态：总计{0}张图片，成功{1}张，剩余{2}张", BillGridView.RowCount, donePictures, BillGridView.RowCount - donePictures);
            // Target is rows times checked regions. For example, 5 rows and 2 checked regions give
            // 10. After the third picture the count is 6, so it returns, and only the fifth
            // picture's call reaches 10 and continues.
            if (pendingFlag < BillGridView.RowCount * ((List<object>)this.checkedComboBoxPicType.Properties.Items.GetCheckedValues()).Count())
            {
                return;
            }
            // Aborts the workers and clears the task table before packing starts, so later
            // StartUploadWorker calls with the same key begin new tasks.
            StopAllUploads();
            // Import and export stay disabled while the crops are packed, and upload becomes
            // available.
            AddButton.Enabled = false;
            UploadServerButton.Enabled = false;
            CancelUploadButton.Enabled = true;
            SetControlsEnabled(false);
            lblUploadStatus.ForeColor = Color.Green;
            lblUploadStatus.Text = string.Format("图片切图完成：总计{0}张图片，准备压缩", pendingFlag);
            try
            {
                ZipContext zipContext = new ZipContext();
                zipContext.owner = this;
                zipContext.zipFolder = WorkFolderEdit.Text + @"\ZIP\";
                string zipFolder = zipContext.zipFolder;
                // Archives from an earlier run are deleted with their folder, so the folder holds
                // only this run's output before the rename step lists it.
                if (Directory.Exists(zipFolder))
                {
                    Directory.Delete(zipFolder, true);
                }
                Directory.CreateDirectory(zipFolder);
                ZipHelper zip = new ZipHelper();
                string[] imagePathList = Directory.GetFiles(WorkFolderEdit.Text + @"\CutImage\");
                if (imagePathList.Any())
                {
                    foreach (string path in imagePathList)
                    {
                        // Only files whose extension is ".jpg", in any case, are skipped. Every
                        // other crop gets a JPEG copy under the same base name, and the original
                        // file is left in place.
                        if (Path.GetExtension(path).ToLower() != ".jpg")
                        {
                            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                CompressImageAsJpg(stream, WorkFolderEdit.Text + @"\CutImage\" + Path.GetFileNameWithoutExtension(path) + ".jpg", 80);//压缩
                            }
                        }
                    }
                    // The file list is read again after conversion, so the new JPEG copies are
                    // included and the non-JPEG originals are left out.
                    imagePathList = Directory.EnumerateFiles(WorkFolderEdit.Text + @"\CutImage\", "*.jpg").ToArray();//获取已经转化为*.JPG格式的压缩过的图片
                    // Rounds up. For example, 45 JPEGs give Ceiling(2.25) = 3 archives holding 20,
                    // 20 and 5 pictures.
                    double zipNum = Math.Ceiling(imagePathList.Length / 20d);
                    for (int j = 0; j < zipNum; j++)//每20张压缩打包放一个文件夹
                    {
                        IEnumerable<string> imagePath = imagePathList.Skip(j * 20).Take(20);
                        // This time-based name is only temporary, because every archive is renamed
                        // by checksum below.
                        string fileName = DateTime.Now.ToString("yyyyMMddhhmmssfff");
                        zip.ZipManyFilesOrDictorys(imagePath, zipFolder + fileName + ".zip", null);
                    }
                    lblUploadStatus.ForeColor = Color.Green;
                    lblUploadStatus.Text = string.Format("图片压缩完成：总计{0}个压缩包，准备上传", zipNum);
                    //! 重命名文件
                    string[] zipList = Directory.GetFiles(zipFolder);
                    if (zipList.Length>0)
                    {
                        foreach (string item in zipList)
                        {
                            var fileMd5 = ComputeFileMd5(item);
                            // An archive whose checksum comes back empty keeps its temporary name.
                            if (!string.IsNullOrEmpty(fileMd5))
                            {
                                // The final name is the current time, the user's company code and
                                // the file's MD5, followed by .zip.
                                var newItem = DateTime.Now.ToString("yyyyMMddhhmmssfff") + "_" + BaseSystemInfo.UserInfo.CompanyCode + "_" + fileMd5;
                                File.Move(item, zipFolder + newItem + ".zip");
                            }
                        }
                    }

                    // ExportZip runs on a thread-pool thread with the context that points at this
                    // form and the ZIP folder. The lines that follow re-enable the controls
                    // without waiting for the upload to finish.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(zipContext.ExportZip));
                    AddButton.Enabled = true;
                    UploadServerButton.Enabled = true;
                    SetControlsEnabled(true);
                }
            }
            catch (Exception ex)
            {
                // On any failure while packing, the error is logged and the import, export and
                // other controls are enabled again so the user can retry.
                LogException(ex);
                AddButton.Enabled = true;
                UploadServerButton.Enabled = true;
                SetControlsEnabled(true);
            }
        }


        /// <summary>
        /// 停止所有上传线程
        /// </summary>
        private void StopAllUploads()
        {
            // Each value is cast straight to ThirdBillImportTask, so the table must hold only
            // those tasks.
            foreach (object obj in UploadPictureManager.Values)
            {
                ThirdBillImportTask task = (ThirdBillImportTask)obj;
                try
                {
                    // Exceptions from Abort are swallowed, so one failing worker does not stop the
                    // rest from being aborted or the table from being cleared.
                    task.Worker.Abort();
                }
                catch (Exception)
                {
                }
            }
            UploadPictureManager.Clear();
        }
    }
}
