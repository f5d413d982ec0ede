using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录单图片上传
    /// </summary>
    public partial class FrmImageUpload : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 页面Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmImageUpload_Load(object sender, EventArgs e)
        {
            try
            {
                string esMessage = (string)GetEsValue();
                if (!string.IsNullOrEmpty(esMessage))
                {
                    ShowMessageBox(esMessage, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CloseForm(this);
                }

                this.DeleteBillPictureFiles();

                #region 加载用户偏好设置

                this.LoadParameters();

                #endregion

                System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
                strMsg.AppendLine("1.图片名称必须是运单号");
                strMsg.AppendLine("2.必须符合示例快递面单规则");
                strMsg.AppendLine("3.录单图片大小不可超过100KB");
                strMsg.AppendLine("4.系统负责人QQ：10000000");

                ShowMessageBoxStd(strMsg.ToString(), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ProcessFormException(this, ex, GetBillPictureProjectUserId());
            }
        }

        /// <summary>
        /// 清理单据图片库里面七天前的文件
        /// </summary>
        private void DeleteBillPictureFiles()
        {
            #region
            string path = GetStartupPath() + "\\bak\\pic\\";

            ArrayList keepFolders = new ArrayList();
            for (int i = 0; i < 7; i++)
            {
                string newPath = path + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd");

                keepFolders.Add(newPath);
            }

            if (!Directory.Exists(path))
            {
                return;
            }

            string[] files = Directory.GetDirectories(path);

            foreach (string file in files)
            {
                if (keepFolders.Contains(file))
                {
                    continue;
                }

                if (!Directory.Exists(file + "\\bill"))
                {
                    continue;
                }

                try
                {
                    Directory.Delete(file + "\\bill", true);
                }
                catch (Exception) { }
            }
            #endregion
        }

        /// <summary>
        /// 添加图片上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UploadPictures(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int failCount = 0;

            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "选择图片";

            DotNet.Business.BaseParameterManager bllPara = new DotNet.Business.BaseParameterManager(new DotNet.Utilities.SqLiteHelper((string)GetBillSqliteConnection()), (DotNet.Utilities.BaseUserInfo)GetUserInfo(), DotNet.Model.BaseParameterEntity.TableName);

            string describe = string.Empty;

            string file = (string)GetParameterValue(bllPara, "BaseParameter", "User", "BillPicture", "LastFolder");

            if (!string.IsNullOrEmpty(file) && Directory.Exists(file))
            {
                openFileDialog.InitialDirectory = file;
            }

            decimal num;
            decimal.TryParse((string)GetCompanyId(GetUserInfo()), out num);

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            SetBarItemEnabled(AddItem, false);
            SetBarItemEnabled(DeleteItem, false);
            SetBarItemEnabled(ItemSave, true);
            this.SetControlsEnabled(false);
            StatusLabel.Text = "";
            StatusLabel.ForeColor = GetBlueColor();

            pictureStatus = new Model.PictureStatus();
            SetAllCount(pictureStatus, openFileDialog.FileNames.Length);
            SetPictureType(pictureStatus, "添加");

            string[] safeFiles = openFileDialog.SafeFileNames;
            string[] files = openFileDialog.FileNames;

            describe = files[0].Substring(0, files[0].Length - safeFiles[0].Length);

            if (!IsSplashFormVisible(splashManager))
            {
                ShowWaitForm2(splashManager);
            }
            Application.DoEvents();
            SetWaitFormCaption2(splashManager, "请稍后");
            SetWaitFormDescription3(splashManager, "");

            DotNet.Utilities.SqLiteHelper helper = new DotNet.Utilities.SqLiteHelper((string)GetBillSqliteConnection());
            Business.DRARELOR_BILL_PICTUREManager bllPicture = new Business.DRARELOR_BILL_PICTUREManager(helper);
            BeginTransaction3(helper);

            int fileCount = openFileDialog.FileNames.Length;
            for (int i = 0; i < fileCount; i++)
            {
                string fileName = safeFiles[i];
                string billCode = fileName.Substring(0, fileName.LastIndexOf('.'));
                string path = files[i];

                Model.DRARELOR_BILL_PICTUREEntity entity = new Model.DRARELOR_BILL_PICTUREEntity();
                SetPictureId(entity, Guid.NewGuid().ToString());
                SetBillCode(entity, billCode);
                SetScanDate(entity, DateTime.Now);
                SetRecordMan(entity, GetUserRealName(GetUserInfo()));
                SetRecordManCode(entity, GetUserCode(GetUserInfo()));
                SetRecordSite(entity, GetCompanyName(GetUserInfo()));
                SetRecordSiteId(entity, num);
                SetRecordSiteCode(entity, GetCompanyCode(GetUserInfo()));
                SetPicturePath(entity, path);

                if (!IsValidBillCode(GetBillCode(entity), PictureFolderPath))
                {
                    failCount++;
                    continue;
                }

                if (new FileInfo((string)GetPicturePath(entity)).Length > 100 * 1000)
                {
                    SetDataStateCode(entity, decimal.Zero);
                    SetDataState(entity, EnumType.EnumPictureUploadStates.PictureUpload_StatesShow((byte)0));
                }
                else
                {
                    SetDataStateCode(entity, decimal.Zero);
                    SetDataState(entity, EnumType.EnumPictureUploadStates.PictureUpload_StatesShow((byte)0));
                }

                bllPicture.Add(entity, false, false);
            }

            try
            {
                CommitDbTransaction(helper);
            }
            catch (Exception)
            {
                RollbackDbTransaction(helper);
            }

            this.BindData();
            System.Threading.Thread.Sleep(1000);
            CloseSplashWaitForm(splashManager);

            if (failCount != 0)
            {
                ShowMessageBox(string.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", fileCount - failCount, failCount), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ShowMessageBox(string.Format("本次成功添加{0}张图片。", fileCount), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            bllPara = new DotNet.Business.BaseParameterManager(new DotNet.Utilities.SqLiteHelper((string)GetBillSqliteConnection()), (DotNet.Utilities.BaseUserInfo)GetUserInfo(), DotNet.Model.BaseParameterEntity.TableName);
            SetSystemParameter(bllPara, "BaseParameter", "User", "BillPicture", "LastFolder", describe);
            SetSystemParameter(bllPara, "BaseParameter", "User", "BillPicture", "WorkFloder", describe);

            FolderTextEdit.Text = describe;

            SetBarItemEnabled(AddItem, true);
            SetBarItemEnabled(DeleteItem, true);
            SetBarItemEnabled(ItemSave, false);
            this.SetControlsEnabled(true);
        }

        private void LoadPictureRecords(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetBarItemEnabled(ItemAdd, false);

            if (!IsSplashFormVisible(splashManager))
            {
                ShowWaitForm2(splashManager);
            }
            Application.DoEvents();
            SetWaitFormCaption2(splashManager, "请稍后");
            SetWaitFormDescription3(splashManager, "");

            this.BindData();

            string caption;
            if (GetViewRowCount(PictureGridView) == 0)
            {
                caption = "未找到录单图片记录";
            }
            else
            {
                caption = string.Format("成功加载{0}条录单图片上传记录", GetViewRowCount(PictureGridView));
            }
            SetWaitFormCaption2(splashManager, caption);

            System.Threading.Thread.Sleep(1000);
            CloseSplashWaitForm(splashManager);

            SetBarItemEnabled(ItemAdd, true);
        }

        private void DeleteSelectedRecords(object sender, ItemClickEventArgs e)
        {
            #region
            if (GetViewRowCount(PictureGridView) <= 0)
            {
                ShowMessageBox("本地无数据，请添加。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string[] ids = (string[])GetSelectedIds(PictureGridView, DRARELOR.WayBill.Model.DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, DotNet.Utilities.BaseBusinessLogic.SelectedColumn, true);

            if (ids.Length < 1)
            {
                ShowMessageBox("请至少选中一条记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (ShowMessageBox(string.Format("确定删除{0}条记录吗？", ids.Length), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                DeleteBillPictures3(new Business.DRARELOR_BILL_PICTUREManager(), ids);
                this.BindData();
                ShowMessageBox(string.Format("成功删除{0}条记录。", ids.Length), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
        }
    }
}
