using System;
using System.IO;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using DotNet.WinForm;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片上传
    /// </summary>
    public partial class FrmBillPicture : BaseForm
    {
        #region 页面加载

        #region 数据加载
        /// <summary>
        /// 数据加载
        /// </summary>
        private void DataBind()
        {
            GridCheckUtil = new GridViewCheckHeadUtil(this.pictureGridView);
            //数据加载
            DataTable dtSource = (DataTable)GetAllBillPictureTable(new DRARELOR_BILL_PICTUREManager());
            //添加多选列
            dtSource.Columns.Add("Check", typeof(bool));
            BindGrid(dtSource, this.pictureGridView);
            this.gridControl.DataSource = dtSource;

            if (this.pictureGridView.RowCount > 0)
            {
                barRefreshPictures.Enabled = true;
            }
            else
            {
                barRefreshPictures.Enabled = false;
                barRetryFailed.Enabled = false;
            }
        }
        #endregion

        #region 控件可用状态
        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        /// <param name="enabled">是否可用</param>
        private void SetControlsEnabled(bool enabled)
        {
            this.cmbCity.Enabled = enabled;
            this.cmbStatus.Enabled = enabled;
            this.checkBoxOverwrite.Enabled = enabled;
            this.checkBoxSubFolders.Enabled = enabled;
            this.btnSettings.Enabled = enabled;
            this.btnBrowse.Enabled = enabled;
            this.barRefreshPictures.Enabled = enabled;
        }
        #endregion

        #region 绑定列表
        /// <summary>
        /// 绑定列表
        /// </summary>
        /// <param name="dataTable">数据源</param>
        /// <param name="gridView">列表</param>
        private void BindGrid(DataTable dataTable, GridView gridView)
        {
            ConvertGridColumnsToUpper(gridView);
            BindCheckHeadTable(GridCheckUtil, dataTable);
        }
        #endregion

        #region 页面初始化
        /// <summary>
        /// 页面初始化，加载上传线程设置值
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void InitializeForm(object sender, EventArgs e)
        {
            BaseParameterManager parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), DotNet.Model.BaseParameterEntity.TableName);
            string threadNum = (string)parameterManager.GetParameterByKey("BaseParameter", "User", "BillPicture", "ThreadNumberCloud");
            threadNum = string.IsNullOrWhiteSpace(threadNum) ? "1" : threadNum;
            string numCount = (string)parameterManager.GetParameterByKey("BaseParameter", "User", "BillPicture", "ThreadNumber");
            numCount = string.IsNullOrWhiteSpace(numCount) ? "1" : numCount;

            //获取系统参数最大值
            BaseParameterManager systemParameterManager = new BaseParameterManager(new SqLiteHelper((string)GetUserCenterDbConnection()), (BaseUserInfo)GetCurrentUserInfo(), "SystemParameter");
            string maxNumber = (string)systemParameterManager.GetParameterByKey("SystemParameter", "System", "PictureUpload", "MaxThreadNumber");
            string maxNumberCloud = (string)systemParameterManager.GetParameterByKey("SystemParameter", "System", "PictureUpload", "MaxThreadNumberCloud");

            if (this.cmbStatus.Text.Contains("上海"))
            {
                maxNumber = maxNumberCloud;
                numCount = threadNum;
            }
            if (string.IsNullOrWhiteSpace(maxNumber))
            {
                maxNumber = "1";
            }

            int max = Convert.ToInt32(maxNumber);
            this.cmbCity.Properties.Items.Clear();
            for (int i = 1; i < max + 1; i++)
            {
                this.cmbCity.Properties.Items.Add(i);
            }

            int intNum = Convert.ToInt32(numCount);

            #region 设置默认值逻辑判断
            //超过最大值时取系统参数最大值
            this.cmbCity.Text = intNum > max ? maxNumber : numCount;
            #endregion
        }
        #endregion

        #endregion
        #region 控件事件

        #region 显示绑定序号列
        /// <summary>
        /// 显示绑定序号列
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void GridRowIndicatorCustomDraw(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(NumberFormatInfo.InvariantInfo);
            }
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 触发菜单项点击
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void RaiseBarItemClick(object sender, EventArgs e)
        {
            DeletePicturesClick(this, new ItemClickEventArgs(barRefreshPictures, barRefreshPictures.Links[0]));
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            LoadPictureRecords(this, null);
        }
        #endregion

        #region 联系客服
        /// <summary>
        /// QQ聊天
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void ChatQQLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (QQHelper.ChatQQ("100000001", false))
            {
                return;
            }
            if (ShowMessageBox("打开QQ聊天失败，是否使用网页打开QQ聊天？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                IsQQChatAvailable("100000001");
            }
        }

        /// <summary>
        /// 打开批量图片压缩工具
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void OpenImageResizerLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://sign.parcel-carrier.example/BatchImageResizer/BatchImageResizer.htm");
        }
        #endregion

        #region 工作目录
        /// <summary>
        /// 工作目录
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void BrowseWorkFolder(object sender, EventArgs e)
        {
            BaseParameterManager baseParameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), DotNet.Model.BaseParameterEntity.TableName);
            string dir = (string)baseParameterManager.GetParameterByKey("BaseParameter", "User", "BillPicture", "WorkFloder");

            if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
            {
                this.folderTextEdit.Text = dir;
            }

            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = folderBrowserDialog.SelectedPath;
                baseParameterManager.SetParameterByKey("BaseParameter", "User", "BillPicture", "WorkFloder", selectedPath);
                this.folderTextEdit.Text = selectedPath;
            }
        }
        #endregion

        #region 上传图片
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void UploadPictures(object sender, EventArgs e)
        {
            //判断是否设置了工作目录
            if (folderTextEdit.Text == "")
            {
                ShowMessageBox("请先设置工作目录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //判断工作目录是否存在
            if (!Directory.Exists(folderTextEdit.Text))
            {
                ShowMessageBox("工作目录错误，请重新设置工作目录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string[] fileName = Directory.GetFiles(folderTextEdit.Text);
            int count = fileName.Length;
            int falsecount = 0;
            decimal pictureDecimal;
            decimal.TryParse((string)GetCompanyId(GetCurrentUserInfo()), out pictureDecimal);

            addBarButton.Enabled = false;
            barRetryFailed.Enabled = false;
            barSelectAll.Enabled = true;
            SetControlsEnabled(false);
            statusLabel.Text = "";
            statusLabel.ForeColor = Color.Blue;
            pictureStatus = new PictureStatus();
            SetAllCount(pictureStatus, openFileDialog.FileNames.Length);
            SetStatusType(pictureStatus, "添加");

            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            splashManager.SetWaitFormCaption("请稍后");
            splashManager.SetWaitFormDescription("");

            #region 数据库记录
            SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
            DRARELOR_BILL_PICTUREManager pictureManager = new DRARELOR_BILL_PICTUREManager(dbHelper);
            BeginDbTransaction(dbHelper);
            for (int i = 0; i < count; i++)
            {
                string filePath = fileName[i];
                string pictureNo = string.Empty;
                try
                {
                    pictureNo = filePath.Substring(filePath.LastIndexOf('\\') + 1, filePath.Length - filePath.LastIndexOf('\\') - 1);
                    pictureNo = pictureNo.Substring(0, pictureNo.LastIndexOf('.'));
                }
                catch (Exception)
                {
                    pictureNo = "";
                }
                string path = fileName[i];

                DRARELOR_BILL_PICTUREEntity pictureEntity = new DRARELOR_BILL_PICTUREEntity();
                SetEntityId(pictureEntity, Guid.NewGuid().ToString());
                SetBillCode(pictureEntity, pictureNo);
                SetScanDate(pictureEntity, DateTime.Now);
                SetRecordMan(pictureEntity, GetRealName(GetCurrentUserInfo()));
                SetRecordManCode(pictureEntity, GetUserCode(GetCurrentUserInfo()));
                SetRecordSite(pictureEntity, GetCompanyName(GetCurrentUserInfo()));
                SetRecordSiteId(pictureEntity, pictureDecimal);
                SetRecordSiteCode(pictureEntity, GetCompanyCode(GetCurrentUserInfo()));
                SetPicturePath(pictureEntity, path);

                //单号错误不添加
                if (!IsBillCodeValid(GetBillCode(pictureEntity), WorkFolder))
                {
                    falsecount++;
                    continue;
                }

                if (new FileInfo(path).Length > 100000)
                {
                    SetUploadState(pictureEntity, 7m);
                    SetDataState(pictureEntity, EnumPictureUploadStates.PictureUpload_StatesShow(7));
                }
                else
                {
                    SetUploadState(pictureEntity, 0m);
                    SetDataState(pictureEntity, EnumPictureUploadStates.PictureUpload_StatesShow(0));
                }
                pictureManager.Add(pictureEntity, false, false);
            }

            string failure = null;
            try
            {
                CommitDbTransaction(dbHelper);
            }
            catch (Exception ex)
            {
                RollbackDbTransaction(dbHelper);
                failure = ex.Message;
            }
            finally
            {
                CloseDbHelper(dbHelper);
                DisposeDbHelper(dbHelper);
            }
            #endregion

            Thread.Sleep(1000);
            splashManager.CloseWaitForm();
            DataBind();//界面显示数据

            if (failure != null)
            {
                ShowMessageBox("添加失败。" + failure, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (falsecount != 0)
            {
                ShowMessageBox(string.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", count - falsecount, falsecount), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowMessageBox(string.Format("本次成功添加{0}张图片。", count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            addBarButton.Enabled = true;
            barRetryFailed.Enabled = true;
            barSelectAll.Enabled = false;
            SetControlsEnabled(true);
        }
        #endregion

        #region 导出word
        /// <summary>
        /// 导出WORD
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void ExportGridWithWord(object sender, ItemClickEventArgs e)
        {
            if (!IsWordInstalled())
            {
                ShowSimpleMessageBox("电脑未安装Word，无法导出", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }
            new Export.GridExporter().ExportGrid(ExportFormat.ExportFormat.Word, gridControl, pictureGridView);
        }
        #endregion

        #region 导出EXCEL
        /// <summary>
        /// 导出EXCEL
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void ExportGridWithMode1(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().ExportGrid(ExportFormat.ExportFormat.Excel, gridControl, pictureGridView);
        }

        /// <summary>
        /// 导出新EXCEL
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        private void ExportGridWithMode2(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().ExportGrid(ExportFormat.ExportFormat.ExcelNew, gridControl, pictureGridView);
        }
        #endregion

        #endregion
    }
}
