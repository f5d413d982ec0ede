using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DotNet.Model;
using DotNet.Utilities;
using System.IO;

using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using System.Security.Cryptography;
using DotNet.WinForm;
using System.Management;

namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill : BaseForm
    {
        private void ImportBills(object sender, EventArgs e)
        {
            if (IsSameText(GetControlText(WorkDirectoryEdit), ""))
            {
                ShowMessage("请先设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!CheckDirectoryExists(GetControlText(WorkDirectoryEdit)))
            {
                ShowMessage("工作目录错误，请重新设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string[] inputFiles = (string[])GetFileSystemEntries(GetControlText(WorkDirectoryEdit));
            int maxCount = inputFiles.Length; //最大数量
            int errorCount = 0; //失败数量

            decimal companyId;
            decimal.TryParse((string)GetCompanyId(GetCurrentUserInfo()), out companyId);

            SetBarItemEnabled(AddButton, false);
            SetBarItemEnabled(UploadButton, false);
            SetBarItemEnabled(RefreshButton, true);
            SetControlsEnabled(false);
            SetControlText(StatusLabel, "");
            SetControlForeColor(StatusLabel, GetBlueColor());
            if (!IsSplashVisible(SplashManager))
            {
                ShowWaitDialog(SplashManager);
            }
            ProcessPendingEvents();
            SetWaitDialogCaption(SplashManager, "请稍后");
            SetWaitFormDescription4(SplashManager, "正在添加...");

            SqLiteHelper helper = new SqLiteHelper((string)GetBillSqliteConnection());
            DrarelorOrderThirdBillManager manager = new DrarelorOrderThirdBillManager(helper);
            BeginDbTransaction2(helper);
            for (int i = 0; i < maxCount; i++)
            {
                string path = inputFiles[i];
                string pic = string.Empty;
                try
                {
                    pic = (string)GetSubstring(path, GetLastIndexOfChar(path, '\\') + 1, GetTextLength(path) - GetLastIndexOfChar(path, '\\') - 1);
                    pic = (string)GetSubstring(pic, 0, GetLastIndexOfChar(pic, '.'));
                }
                catch (Exception) { pic = ""; }

                DrarelorOrderThirdBillEntity entity = new DrarelorOrderThirdBillEntity();
                SetEntityBillCode(entity, pic);
                entity.BillType = ToDecimalValue(GetBillTypeCode((string)GetEntityBillCode(entity)));
                SetEntityCreateBy(entity, GetRealName(GetCurrentUserInfo()));
                SetCreateUserId(entity, GetUserId(GetCurrentUserInfo()));
                SetCreateOn(entity, GetCurrentTime());
                SetSendSite(entity, GetCompanyName(GetCurrentUserInfo()));
                SetBlStatus(entity, decimal.Zero);
                SetModifyBy(entity, path);

                if (!IsBillCodeMatch(GetEntityBillCode(entity), SkipBillNoPrefix))
                {
                    errorCount++;
                    continue;
                }
                if (!CheckManagerExists(manager, GetEntityBillCode(entity)))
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

            SleepThread(1000);
            CloseSplashWaitForm(SplashManager);
            LoadBillGrid();
            if (failure != null)
            {
                ShowMessage("添加失败。" + failure, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (errorCount != 0)
            {
                ShowMessage(FormatText("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", maxCount - errorCount, errorCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowMessage(FormatTextWith("本次成功添加{0}张图片。", maxCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            SetBarItemEnabled(AddButton, true);
            SetBarItemEnabled(UploadButton, true);
            SetBarItemEnabled(RefreshButton, false);
            SetControlsEnabled(true);
        }

        private void ExportToWord(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (IsWordInstalled())
            {
                new Export.GridExporter().Export(ExportFormat.ExportFormat.Word, BillGrid, BillGridView);
            }
            else
            {
                ShowMessageBox("电脑未安装Word，无法导出", AppMessage.MSG0000);
            }
        }

        private void ExportTypeOne(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Excel, BillGrid, BillGridView);
        }

        private void ExportTypeTwo(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Pdf, BillGrid, BillGridView);
        }

        private void ExportTypeThree(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Html, BillGrid, BillGridView);
        }

        private void ExportTypeFour(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Rtf, BillGrid, BillGridView);
        }

        private void ExportTypeFive(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Text, BillGrid, BillGridView);
        }

        private void ShowVersionInfo(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ShowMessageBox(GetIpInfo(), AppMessage.MSG0000);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        private void NoOpClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private int GetBillTypeCode(string billCode)
        {
            if (IsRegexMatch(billCode, BillRule))
            {
                if (!IsElectronicBill(billCode))
                {
                    return -2;
                }
            }
            else if (!IsRegexMatch(billCode, SkipBillNoPrefix))
            {
                return -1;
            }

            if (IsRegexMatch(billCode, ExpressPrefix))
            {
                return 3;
            }
            if (IsRegexMatch(billCode, InsuredBillRule))
            {
                return 3;
            }
            if (IsRegexMatch(billCode, InsuredPrefix))
            {
                return 1;
            }
            if (IsRegexMatch(billCode, BillTemplate))
            {
                return 0;
            }
            return 2;
        }

        private string ComputeFileMd5(string filename)
        {
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                try
                {
                    byte[] retVal = (byte[])ComputeStreamHash(new System.Security.Cryptography.MD5CryptoServiceProvider(), fs);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
                finally
                {
                    if (fs != null) DisposeResource(fs);
                }
            }
            catch (System.Exception)
            {
                return "";
            }
        }

        private void UploadDailyBills(string dir)
        {
            DailyUploadState state = new DailyUploadState();
            state.Owner = this;
            GetFileNameList(dir);
            string user = "<FTP_USER>";
            string pwd = "<FTP_PASSWORD>";
            FTPClientHelper fTP = new FTPClientHelper("upload.example", ".", user, pwd, 1021);
            state.dateFolder = GetCurrentTime().ToString("yyyyMMdd");

            string[] tempFloder = fTP.GetFileList("/");
            if (tempFloder.Length != 0 && !Enumerable.Contains<string>(tempFloder, state.dateFolder))
            {
                MakeFtpDirectory(fTP, state.dateFolder);
                ChangeFtpDirectory(fTP, ConcatStrings("/", state.dateFolder));
                InvokeDelegate(this, new Action(state.ShowDateFolderCreated));
            }

            string[] toDayFile = fTP.GetFileList((string)JoinThreeStrings("/", state.dateFolder, "/"));
            if (toDayFile.Length != 0 && !Enumerable.Contains<string>(toDayFile, (string)GetCompanyCode(GetCurrentUserInfo())))
            {
                ChangeFtpDirectory(fTP, ConcatStrings("/", state.dateFolder));
                MakeFtpDirectory(fTP, GetCompanyCode(GetCurrentUserInfo()));
                ChangeFtpDirectory(fTP, JoinFourStrings("/", state.dateFolder, "/", GetCompanyCode(GetCurrentUserInfo())));
                InvokeDelegate(this, new Action(state.ShowCompanyFolderCreated));
            }

            InvokeDelegate(this, new Action(ShowUploadingStatus));
            PutFtpFile(new FTPClientHelper((string)GetFtpRemoteHost(fTP), (string)FormatText("/{0}/{1}/", state.dateFolder, GetCompanyCode(GetCurrentUserInfo())), user, pwd, 1021), dir, "*.zip");

            DrarelorOrderThirdBillManager manager = new DrarelorOrderThirdBillManager();
            try
            {
                DeleteTaskState task = new DeleteTaskState();
                task.UploadState = state;
                BeginDbTransaction(GetManagerDbHelper(manager));
                task.deleteResult = DeleteCurrentRecord(manager);
                CommitDbHelperTransaction(GetManagerDbHelper(manager));
                InvokeDelegate(this, new Action(task.ShowDeleteResult));
            }
            catch (Exception)
            {
                RollbackDbHelperTransaction(GetManagerDbHelper(manager));
            }
        }

        private void FormatBillTypeColumn(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (IsSameText(GetGridColumnFieldName(GetColumnFromEventArgs(e)), DrarelorOrderThirdBillEntity.FieldBillType))
            {
                string billType = (string)TrimString(GetDisplayTextValue(e).ToString());
                SetDisplayText(e, GetBillTypeName(ToInt32Value(billType)));
            }
            if (IsSameText(GetGridColumnFieldName(GetColumnFromEventArgs(e)), DrarelorOrderThirdBillEntity.FieldBlStatus))
            {
                string status = (string)TrimString(GetDisplayTextValue(e).ToString());
                if (IsSameText(status, "0"))
                {
                    SetDisplayText(e, "");
                    return;
                }
                SetDisplayText(e, "");
            }
        }

        private string GetBillTypeName(int billType)
        {
            switch (billType)
            {
                case -1:
                    return "非法的普通面单";
                case -2:
                    return "非法单号";
                case 3:
                    return "保价面单";
                case 1:
                    return "代收";
                case 0:
                    return "到付";
                case 2:
                    return "普通面单";
                default:
                    return "普通面单";
            }
        }

        private string GetCompanyCode()
        {
            string companyName = (string)GetControlText(CompanyComboBox);
            IsSameText(companyName, "示例公司");
            return "0";
        }
    }
}
