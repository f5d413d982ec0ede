using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.ImageTrans;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using PictureUpload;

namespace DRARELOR.WayBill
{
    public partial class FrmImageUpload : BaseForm
    {
        private static readonly List<Dictionary<string, bool>> CheckStates = null;
        private static DRARELOR_BILL_PICTUREManager BillPictureManager = null;

        private readonly List<ApplicationErrorInfo> errorInfos = new List<ApplicationErrorInfo>();
        private string PictureFolderPath = (string)GetBillRule();
        private PictureStatus pictureStatus = new PictureStatus();
        private string PdaUrl = "";
        public DataTable errorInfoDataTable = null;
        private List<ApplicationErrorInfo> errorRecords = new List<ApplicationErrorInfo>();
        private static object SyncRoot = new object();
        public List<string> allowCode = new List<string>();
        public static List<string> myArray = null;
        public static List<string> uploadEnd = null;
        public static List<string> uploaderror = null;
        public static List<string> uploaddeleteError;
        public static List<string> delete;

        public Hashtable UploadPictureManager = new Hashtable();

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar mainBar;
        private DevExpress.XtraBars.BarButtonItem AddItem;
        private DevExpress.XtraBars.BarButtonItem ItemSubmit;
        private DevExpress.XtraBars.BarButtonItem ItemSave;
        private DevExpress.XtraBars.BarButtonItem ItemAdd;
        private DevExpress.XtraBars.BarButtonItem DeleteItem;
        private DevExpress.XtraBars.BarButtonItem btnRemoveFile;
        private DevExpress.XtraBars.BarButtonItem btnExport;
        private DevExpress.XtraBars.BarButtonItem btnSettings;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        private DevExpress.XtraBars.BarButtonItem btnLogs;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraBars.BarDockControl dockTop;
        private DevExpress.XtraBars.BarDockControl dockBottom;
        private DevExpress.XtraBars.BarDockControl dockLeft;
        private DevExpress.XtraBars.BarDockControl dockRight;
        private DevExpress.XtraBars.BarButtonItem btnNewBatch;
        private DevExpress.XtraBars.BarButtonItem btnOpenFolder;
        private DevExpress.XtraBars.BarButtonItem btnRetryFailed;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuRefresh;
        private DevExpress.XtraGrid.GridControl GridPictures;
        private DevExpress.XtraGrid.Views.Grid.GridView PictureGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colPictureName;
        private DevExpress.XtraGrid.Columns.GridColumn colPath;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraGrid.Columns.GridColumn colBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colResult;
        private DevExpress.XtraBars.BarButtonItem btnStop;
        private DevExpress.Snap.Extensions.SnapDockManager dockManager;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Label lblFailure;
        private System.Windows.Forms.Label lblRemaining;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockContainer;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private DevExpress.XtraBars.BarSubItem subItemMore;
        private DevExpress.XtraBars.BarButtonItem btnImportList;
        private DevExpress.XtraBars.BarButtonItem btnExportList;
        private DevExpress.XtraBars.BarButtonItem btnPrintList;
        private DevExpress.XtraEditors.LabelControl StatusLabel;
        private System.Windows.Forms.CheckBox CheckThumbnail;
        private System.Windows.Forms.CheckBox CheckDeleteOrgFile;
        private DevExpress.XtraEditors.ComboBoxEdit ComboThreadNumber;
        private DevExpress.XtraEditors.LabelControl lblSite;
        private DevExpress.XtraEditors.LabelControl lblUser;
        private DevExpress.XtraEditors.LabelControl lblBatch;
        private DevExpress.XtraEditors.ComboBoxEdit ComboCity;
        private DevExpress.XtraEditors.LabelControl lblPath;
        private DevExpress.XtraEditors.TextEdit FolderTextEdit;
        private DevExpress.XtraEditors.SimpleButton BtnBrowse;
        private DevExpress.XtraEditors.SimpleButton BtnConfirm;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFilter;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.LabelControl lblHint;
        private System.Windows.Forms.Label lblTitle;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashManager;

        [MethodImpl(MethodImplOptions.NoInlining)]


        public FrmImageUpload()
        {

            InitializeComponent();
            this.Load += new EventHandler(FrmImageUpload_Load);

        }

        /// <summary>
        /// 上传图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartUploadThread(List<DRARELOR_BILL_PICTUREEntity> uploadPictureList, Boolean uploadAllow, Boolean uploadAllowNew, int del, String cmbValue)

        {
            StateItem uploadThreadInfoV2 = UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + cmbValue] as StateItem;
            if (uploadThreadInfoV2 == null)
            {
                lock (this)
                {
                    uploadThreadInfoV2 = UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + cmbValue] as StateItem;
                    if (uploadThreadInfoV2 == null)
                    {

                        uploadThreadInfoV2 = new StateItem();
                        UploadPictureManager[BaseSystemInfo.UserInfo.Code + "_" + cmbValue] = uploadThreadInfoV2;
                        uploadThreadInfoV2.uploadAllow = uploadAllow;

                        uploadThreadInfoV2.uploadAllowNew = uploadAllowNew;


                        uploadThreadInfoV2.delete = del;
                        uploadThreadInfoV2.uploadPictureList = uploadPictureList;
                        uploadThreadInfoV2.userCode = BaseSystemInfo.UserInfo.Code;
                        uploadThreadInfoV2.thread = new Thread(new ParameterizedThreadStart(UploadPicturesWorker));
                        uploadThreadInfoV2.thread.Priority = ThreadPriority.Normal;



                        uploadThreadInfoV2.thread.Start(uploadThreadInfoV2);
                        uploadThreadInfoV2.startTime = System.DateTime.Now;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadPicturesWorker(object par1)
        {
                        PictureLogHelper logHelpertt = new PictureLogHelper();
            try
            {
                StateItem uploadThreadInfoV2 = par1 as StateItem;
                BillPictureUploader pictureUploader = new BillPictureUploader();
                DRARELOR.WayBill.Model.Requeststatus response = new DRARELOR.WayBill.Model.Requeststatus();
                if (uploadThreadInfoV2 != null)
                {
                foreach (DRARELOR_BILL_PICTUREEntity uploadPicture in uploadThreadInfoV2.uploadPictureList)
                {
                    try
                    {
                        try
                        {
                            response = (DRARELOR.WayBill.Model.Requeststatus)DeserializeJson(OrderSDK.OrderRequest.Send(((string)SerializeToJson(uploadPicture)).Replace(" ", ""), (string)GetUploadFileUrl(), System.Text.Encoding.UTF8, true, "Test", "PictureUnique", "Test", null), typeof(DRARELOR.WayBill.Model.Requeststatus));

                        }
                        catch (Exception ex)
                        {
                            logHelpertt.WriteLog("客户端请求查询图片是否重复接口错误信息:" + ex);
                            response = new DRARELOR.WayBill.Model.Requeststatus();
                        }
                        if (GetRequestMessage(response).ToString() == "请求成功！")
                        {
                            String fileLocalPath = (string)QueryBillPictures(pictureUploader, PdaUrl, uploadPicture, GetStateCount(uploadThreadInfoV2), HasStateFlag(uploadThreadInfoV2), CheckStateFlag(uploadThreadInfoV2));

                            if (!string.IsNullOrEmpty(fileLocalPath) && fileLocalPath != "" && fileLocalPath != ".")
                            {
                               try
                                {
                                   try
                                    {
                                       logHelpertt.WriteLog("开始上传图片:" + GetBillCode(uploadPicture));
                                       //发送图片到上海接口
                                       SetPicturePath(uploadPicture, fileLocalPath);
                                       response = (DRARELOR.WayBill.Model.Requeststatus)DeserializeJson(OrderSDK.OrderRequest.Send((string)SerializeToJson(uploadPicture), (string)GetUploadFileUrl(), System.Text.Encoding.UTF8, true, "Test", "PictureUpload", "Test", null), typeof(DRARELOR.WayBill.Model.Requeststatus));
                                    }
                                   catch (Exception ex)
                                    {
                                        logHelpertt.WriteLog("客户端请求上传接口错误信息:" + OrderSDK.JsonHelper.ExceptionToJson(ex));
                                        response = new DRARELOR.WayBill.Model.Requeststatus();

                                    }
                                }
                                finally
                                {

                                    
                                    // 判断是否上传图片成功
                                        if (GetRequestState(response).ToString() == "True")
                                        {
                                            try
                                            {
                                                this.Invoke((Action)delegate()
                                                {
                                                   
                                                    SetButtonStatus(pictureStatus);

                                                });
                                            }
                                            catch (Exception ex)
                                            {
                                                uploaddeleteError.Add(GetBillCode(uploadPicture) + "图片上传异常" + ex);
                                                logHelpertt.WriteLog("删除失败:" + GetBillCode(uploadPicture));
                                            }
                                        }
                                        else
                                        {

                                            try
                                            {
                                                uploaddeleteError.Add(GetBillCode(uploadPicture) + "图片上传失败");

                                                SetDataStateCode(uploadPicture, 5);

                                                logHelpertt.WriteLog("图片上传失败:" + GetBillCode(uploadPicture));
                                            
                                            }
                                            catch (Exception ex)
                                            {
                                                logHelpertt.WriteLog(GetBillCode(uploadPicture) + "图片上传失败后异常" + ex.ToString());
                                                logHelpertt.WriteLog("图片上传失败异常:" + GetBillCode(uploadPicture));
                                            }
                                        }
                                        
                                        
                                    }
                                


                            }
                            else
                            {
                                SetDataStateCode(uploadPicture, 5);
                                UpdateLocalPictureState(BillPictureManager, GetBillCode(uploadPicture), "请求上海接口返回图片路径失败");
                                uploaddeleteError.Add(GetBillCode(uploadPicture) + "请求上海接口返回图片路径失败");
                              
                            }
                        }
                        else if (GetRequestMessage(response).ToString() == "请求成功！图片信息重复！")
                        {
                            SetDataStateCode(uploadPicture, 5);
                            UpdateLocalPictureState(BillPictureManager, GetBillCode(uploadPicture), "图片信息重复");
                        }
                    }
                    catch (Exception ex)
                    {
                        logHelpertt.WriteLog("UpdateUploadPictureList  foreach  " + ex.ToString());
                    }
                    try
                    {
                        UpdatePictureCounters(uploadPicture);

                        this.Invoke(new RefreshStatusCallback(RefreshUploadStatus), new object[] { GetStateItems(uploadThreadInfoV2) });



                    }
                    catch (Exception ex)
                    {
                       logHelpertt.WriteLog("PushUploadPictureList" + ex.ToString());
                    }

                }
                }


            }
            catch (Exception ex)
            {
                new PictureLogHelper().WriteLog("UpdateUploadPictureList ALL " + ex.ToString());
            }
        }



        // 统计录单上传图片成功、失败等情况
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePictureCounters(DRARELOR_BILL_PICTUREEntity uploadPicture)
        {

            
                if (GetDataStateCode(uploadPicture) == 10)
                {
                    PictureStatus tempstr = this.pictureStatus;
                    int dd = GetBillCodeErrorCount(tempstr);
                    SetBillCodeErrorCount(tempstr, dd + 1);
                   
                }
                else if (GetDataStateCode(uploadPicture) == 7)
                {
                    PictureStatus tempstr = this.pictureStatus;
                    int dd = GetPictureSizeErrorCount(tempstr);
                    SetPictureSizeErrorCount(tempstr, dd + 1);
                }
                else if (GetDataStateCode(uploadPicture) == 0)
                {
                    PictureStatus tempstr = this.pictureStatus;
                    int dd = GetSuccessCount(tempstr);
                    SetSuccessCount(tempstr, dd + 1);
                }
                else if (GetDataStateCode(uploadPicture) == 3)
                {
                    PictureStatus tempstr = this.pictureStatus;
                    int dd = GetCheckErrorCount(tempstr);
                    SetCheckErrorCount(tempstr, dd + 1);
                }
                else
                {
                    PictureStatus tempstr = this.pictureStatus;
                    int dd = GetOtherErrorCount(tempstr);
                    SetOtherErrorCount(tempstr, dd + 1);

                }
            
            
        }

        // 刷新统计录单上传图片成功，剩余条数上传等情况
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshUploadStatus(object par1)
        {
            int b = GetBillCodeErrorCount(pictureStatus) + GetPictureSizeErrorCount(pictureStatus) + GetCheckErrorCount(pictureStatus) + GetOtherErrorCount(pictureStatus);
            int c = GetAllCount(pictureStatus) - GetSuccessCount(pictureStatus) - b;
            StatusLabel.Text = string.Format("图片{0}状态：总计{1}张图片，成功{0}{2}张，{3}张{0}失败，剩余{4}张未{0}", GetPictureType(pictureStatus), GetAllCount(pictureStatus), GetSuccessCount(pictureStatus), b, c);
            if (c != 0)
            {
                return;
            }
            StatusLabel.ForeColor = Color.Green;
            StatusLabel.Text = string.Format("图片{0}完成：总计{1}张图片，成功{0}{2}张，{3}张{0}失败", GetPictureType(pictureStatus), GetAllCount(pictureStatus), GetSuccessCount(pictureStatus), b);
            AddItem.Enabled = true;
            DeleteItem.Enabled = true;
            SetControlsEnabled(true);
            Object obj = SyncRoot;
            Boolean lockWasTaken = false;
            try
            {
                System.Threading.Monitor.Enter(obj, ref lockWasTaken);
                DeleteBillPictures3(BillPictureManager, allowCode.ToArray());
            }
            finally
            {
                if (lockWasTaken) System.Threading.Monitor.Exit(obj);
            }
            Save();
            allowCode = new List<string>();
            try
            {
                SendQuickMail(string.Format(" 网点：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>网点Id：{3}<br/>用户Id：{4}", GetCompanyName(GetUserInfo()), GetUserName(GetUserInfo()), DateTime.Now, GetCompanyId(GetUserInfo()), GetUserId(GetUserInfo())) + string.Format("<br/>上传总记录：<strong>{0}</strong>条图片录单数据,成功{1}条，失败{2}条</br>", GetAllCount(pictureStatus), GetSuccessCount(pictureStatus), b), "录单图片上传");
            }
            catch (Exception ex)
            {
                new PictureLogHelper().WriteLog("RefreshUploadPicture" + ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearUploadThreads()
        {
            foreach (StateItem item in UploadPictureManager.Values)
            {
                try
                {
                    item.thread.Abort();
                }
                catch (Exception)
                {
                }
            }

            UploadPictureManager.Clear();

        }
    }
}
