// The members FrmOtherBill's files and designer name and no built file held, written from their callers. The toolbar
// handlers, the bill-type check, the MD5 and the FTP send follow the alternate rendering (FrmOtherBill.ExportAndBillType.Alternate.cs,
// FrmOtherBill.FormEvents.Alternate.cs: ExportType*, NoOpClick, ImportBills, LoadWorkFolderSetting, GetBillTypeCode, ComputeFileMd5,
// UploadDailyBills) under the names this rendering's designer wires and with this rendering's controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using Newtonsoft.Json;
using OrderSDK;

namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill
    {
        /// <summary>One cutting thread per user and batch key: its bills, the user code, the thread and its start.</summary>
        private sealed class ThirdBillImportTask
        {
            public List<DrarelorOrderThirdBillEntity> Bills;
            public string BillFilePath;
            public Thread Worker;
            public DateTime StartTime;
        }

        private delegate void PictureCallback(object state);

        /// <summary>What RunUploadFlow receives after each picture (it reads nothing of it).</summary>
        private static object InvokeUploadTask(ThirdBillImportTask task)
        {
            return task.BillFilePath;
        }

        /// <summary>Handed to the thread pool once the crops are packed: ExportZip sends the archives of zipFolder.</summary>
        private sealed class ZipContext
        {
            public FrmOtherBill owner;
            public string zipFolder;

            public void ExportZip(object state)
            {
                try
                {
                    owner.UploadDailyBills(zipFolder);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }
        }

        internal static object GetSessionUser() { return SessionServices.DatabaseUpgrader.RunUpgrade(); }
        internal static void SetOrderCreateBy(object entity, object value) { ((DrarelorOrderThirdBillEntity)entity).CreateBy = (string)value; }
        internal static void SetOrderCreateOn(object entity, DateTime value) { ((DrarelorOrderThirdBillEntity)entity).CreateOn = value; }
        internal static object GetOrganizeObject(object manager, object id) { return ((BaseOrganizeManager)manager).GetObject((string)id); }
        internal static object GetAreaObject(object manager, object id) { return ((BaseAreaManager)manager).GetObject((string)id); }
        internal static object GetToBillRuleObject() { return BillHelper.GetToBillRule(); }
        internal static object GetGoodsPayBillRuleObject() { return BillHelper.GetGoodsPayBillRule(); }
        internal static object GetDangDangBillRuleObject() { return BillHelper.GetDangDangBillRule(); }
        internal static object GetElecBillRuleObject() { return BillHelper.GetElecBillRule(); }
        internal static void ProcessFormException(object a, object b, object c) => ((BaseForm)a).ProcessException((Exception)b, (string)c);

        /// <summary>Reloads the grid from the local table.</summary>
        private void BindGridData()
        {
            LoadThirdBillData();
        }

        private void PrepareGridView(GridView view)
        {
            SetColumnsToUpper(view);
        }

        /// <summary>Records one cut region of a third-party bill on the server.</summary>
        private static void SubmitOrderThirdBill(DrarelorOrderThirdBillRequestEntity request)
        {
            OrderRequest.Send(JsonConvert.SerializeObject(request), DrarelorInterfaceUrlUtil.GetUploadFile, Encoding.UTF8, true, "Test", "OrderThirdBill", "Test", null);
        }

        /// <summary>Saves the picture read from the stream as a JPEG of the given quality.</summary>
        private static void CompressImageAsJpg(Stream stream, string fileName, int quality)
        {
            using (Image image = Image.FromStream(stream))
            {
                ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                using (EncoderParameters parameters = new EncoderParameters(1))
                {
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                    image.Save(fileName, codec, parameters);
                }
            }
        }

        private string ComputeFileMd5(string filename)
        {
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    byte[] retVal = (byte[])ComputeStreamHash(new System.Security.Cryptography.MD5CryptoServiceProvider(), fs);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// -2 an electronic-rule code outside the internal ranges, -1 a code off the bill rule, 3 insured, 1 collect,
        /// 0 to-pay, 2 an ordinary bill (the texts GridBillStatusDisplayText shows).
        /// </summary>
        private int GetBillTypeCode(string billCode)
        {
            if (CheckBillCode(billCode, BillTypeCodeE))
            {
                if (!CheckElecBillInternal(billCode))
                {
                    return -2;
                }
            }
            else if (!CheckBillCode(billCode, ImagePrefix))
            {
                return -1;
            }
            if (CheckBillCode(billCode, BillTypeCodeC))
            {
                return 3;
            }
            if (CheckBillCode(billCode, BillTypeCodeD))
            {
                return 3;
            }
            if (CheckBillCode(billCode, BillTypeCodeB))
            {
                return 1;
            }
            if (CheckBillCode(billCode, BillTypeCodeA))
            {
                return 0;
            }
            return 2;
        }

        /// <summary>Sends the archives of dir by FTP into /date/company code/, then clears the local records.</summary>
        private void UploadDailyBills(string dir)
        {
            string user = "<FTP_USER>";
            string pwd = "<FTP_PASSWORD>";
            FTPClientHelper fTP = new FTPClientHelper("upload.example", ".", user, pwd, 1021);
            string dateFolder = DateTime.Now.ToString("yyyyMMdd");
            string companyCode = BaseSystemInfo.UserInfo.CompanyCode;

            string[] tempFloder = fTP.GetFileList("/");
            if (tempFloder.Length != 0 && !tempFloder.Contains(dateFolder))
            {
                CreateRemoteDirectory(fTP, dateFolder);
                ChangeRemoteDirectory(fTP, "/" + dateFolder);
            }

            string[] toDayFile = fTP.GetFileList("/" + dateFolder + "/");
            if (toDayFile.Length != 0 && !toDayFile.Contains(companyCode))
            {
                ChangeRemoteDirectory(fTP, "/" + dateFolder);
                CreateRemoteDirectory(fTP, companyCode);
                ChangeRemoteDirectory(fTP, "/" + dateFolder + "/" + companyCode);
            }

            InvokeOnControl(this, new Action(ShowUploadingText));
            new FTPClientHelper((string)GetRemoteHost(fTP), string.Format("/{0}/{1}/", dateFolder, companyCode), user, pwd, 1021).Put(dir, "*.zip");

            DrarelorOrderThirdBillManager manager = new DrarelorOrderThirdBillManager();
            try
            {
                BeginDbTransaction(GetDbHelper(manager));
                DeleteRecord(manager);
                CommitDbHelperTransaction(GetDbHelper(manager));
                InvokeOnControl(this, new Action(LoadThirdBillData));
            }
            catch (Exception)
            {
                RollbackDbHelperTransaction(GetDbHelper(manager));
            }
        }

        #region 设计器按钮
        private void OnNoOpClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ExportToWord(object sender, ItemClickEventArgs e)
        {
            if (CheckWordInstalled())
            {
                new GridExporter().Export(ExportFormat.Word, BillGrid, BillGridView);
            }
            else
            {
                ShowConfirmBox("电脑未安装Word，无法导出", AppMessage.MSG0000);
            }
        }

        private void ExportSheet1(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Pdf, BillGrid, BillGridView);
        }

        private void ExportSheet2(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Csv, BillGrid, BillGridView);
        }

        private void ExportSheet3(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Excel, BillGrid, BillGridView);
        }

        private void ExportSheet4(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Xlsx, BillGrid, BillGridView);
        }

        private void ExportSheet5(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Html, BillGrid, BillGridView);
        }

        private void ShowVersionInfo(object sender, ItemClickEventArgs e)
        {
            try
            {
                ShowConfirmBox(GetNetworkIpInfo(), AppMessage.MSG0000);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>加载图片: adds every picture of the work folder as a local record.</summary>
        private void AddThirdBillPictures(object sender, EventArgs e)
        {
            if (WorkFolderEdit.Text == "")
            {
                MessageBoxEx.Show("请先设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!Directory.Exists(WorkFolderEdit.Text))
            {
                MessageBoxEx.Show("工作目录错误，请重新设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string[] inputFiles = (string[])ListFileSystemEntries(WorkFolderEdit.Text);
            int maxCount = inputFiles.Length; //最大数量
            int errorCount = 0; //失败数量

            AddButton.Enabled = false;
            UploadServerButton.Enabled = false;
            CancelUploadButton.Enabled = true;
            SetControlsEnabled(false);
            lblUploadStatus.Text = "";
            lblUploadStatus.ForeColor = Color.Blue;
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            SetWaitCaption(splashManager, "请稍后");
            SetWaitFormText(splashManager, "正在添加...");

            SqLiteHelper helper = new SqLiteHelper((string)GetBillSqliteConnection());
            DrarelorOrderThirdBillManager manager = new DrarelorOrderThirdBillManager { DbHelper = helper };
            BeginDbTransaction(helper);
            for (int i = 0; i < maxCount; i++)
            {
                string path = inputFiles[i];
                string pic = string.Empty;
                try
                {
                    pic = path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1);
                    pic = pic.Substring(0, pic.LastIndexOf('.'));
                }
                catch (Exception) { pic = ""; }

                DrarelorOrderThirdBillEntity entity = new DrarelorOrderThirdBillEntity();
                entity.BillCode = pic;
                entity.BillType = GetBillTypeCode(entity.BillCode);
                SetOrderCreateBy(entity, GetRealName(GetUserInfo()));
                SetCreateUserId2(entity, GetUserId(GetUserInfo()));
                SetOrderCreateOn(entity, DateTime.Now);
                SetSendSite(entity, GetCompanyName(GetUserInfo()));
                SetBlStatus(entity, decimal.Zero);
                SetModifyBy(entity, path);

                if (!CheckBillCode(entity.BillCode, ImagePrefix))
                {
                    errorCount++;
                    continue;
                }
                if (!ManagerExists(manager, entity.BillCode))
                {
                    manager.Add(entity, false, false);
                }
            }

            string failure = null;
            try
            {
                CommitDbTransaction(helper);
            }
            catch (Exception ex)
            {
                RollbackDbTransaction(helper);
                failure = ex.Message;
            }
            finally
            {
                CloseDbHelper(helper);
                DisposeDbHelper(helper);
            }

            Thread.Sleep(1000);
            splashManager.CloseWaitForm();
            LoadThirdBillData();
            if (failure != null)
            {
                MessageBoxEx.Show("添加失败。" + failure, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (errorCount != 0)
            {
                MessageBoxEx.Show(string.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", maxCount - errorCount, errorCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBoxEx.Show(string.Format("本次成功添加{0}张图片。", maxCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            AddButton.Enabled = true;
            UploadServerButton.Enabled = true;
            CancelUploadButton.Enabled = false;
            SetControlsEnabled(true);
        }

        /// <summary>选择文件夹: shows the saved work folder and saves the one chosen.</summary>
        private void InitWorkFolder(object sender, EventArgs e)
        {
            BaseParameterManager GetParam = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);

            string path = GetParam.GetValue("BaseParameter", "User", "BillPicture", "ThirdWorkFloder") as string;
            if (!string.IsNullOrEmpty(path))
            {
                if (Directory.Exists(path))
                {
                    WorkFolderEdit.Text = path;
                }
            }
            if (WorkFolderDialog.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = WorkFolderDialog.SelectedPath;
                GetParam.SetValue("BaseParameter", "User", "BillPicture", "ThirdWorkFloder", selectedPath);
                WorkFolderEdit.Text = selectedPath;
            }
        }
        #endregion
    }
}
