using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraBars;

using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;

using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 其他子母件信息
    /// </summary>
    public partial class FrmOtherBill : DotNet.WinForm.BaseForm
    {
        #region 停止上传
        /// <summary>
        /// 停止所有上传并清空上传列表
        /// </summary>
        private void UploadPictures()
        {
            foreach (PictureUploadRecord uploadRecord in UploadPictureManager.Values)
            {
                try
                {
                    AbortThread(GetUploadItems(uploadRecord));
                }
                catch (Exception)
                {
                }
            }
            UploadPictureManager.Clear();
        }
        #endregion

        #region 加载
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        public void FrmOtherBill_Load(object sender, EventArgs e)
        {
            try
            {
                String strError = (String)GetSessionValue();
                if (!String.IsNullOrEmpty(strError))
                {
                    ShowMessage(strError, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
                InitializeComboBoxes();
            }
            catch (Exception ex)
            {
                ProcessFormException(this, ex, GetProjectManagerUserId());
            }
        }
        #endregion

        #region 导入录单图片
        /// <summary>
        /// 导入录单图片
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void ImportPictures(object sender, ItemClickEventArgs e)
        {
            int intFailCount = 0;

            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "";

            BaseParameterManager baseParameterManager = new BaseParameterManager(new SqLiteHelper((String)GetBillSqliteConnection()),
                (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);

            String LastFolder = String.Empty;
            //上传录单图片路径
            String CurrentFolder = (String)GetParameterValue(baseParameterManager, "BaseParameter", "User", "ThirdBillPicture", "LastFolder");
            if (!String.IsNullOrEmpty(CurrentFolder) && Directory.Exists(CurrentFolder))
            {
                openFileDialog.InitialDirectory = CurrentFolder;
            }

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            AddButton.Enabled = false;
            UploadButton.Enabled = false;
            RefreshButton.Enabled = true;
            SetControlsEnabled(false);
            StatusLabel.Text = "";
            StatusLabel.ForeColor = Color.Blue;

            String[] SafeFileNames = openFileDialog.SafeFileNames;
            String[] FileNames = openFileDialog.FileNames; //录单文件
            LastFolder = FileNames[0].Substring(0, FileNames[0].Length - SafeFileNames[0].Length);

            if (!SplashManager.IsSplashFormVisible)
            {
                SplashManager.ShowWaitForm();
            }
            Application.DoEvents();
            SplashManager.SetWaitFormCaption("请稍后");

            SqLiteHelper sqLiteHelper = new SqLiteHelper((String)GetBillSqliteConnection());
            DrarelorOrderThirdBillManager _DrarelorOrderBillManager = new DrarelorOrderThirdBillManager(sqLiteHelper);
            BeginDbTransaction2(sqLiteHelper);

            int intFileCount = openFileDialog.FileNames.Length;
            for (int i = 0; i < intFileCount; i++)
            {
                String strImageFile = SafeFileNames[i];
                //运单号
                String strBillCode = strImageFile.Substring(0, strImageFile.LastIndexOf('.'));
                String strFileFullName = FileNames[i];

                DrarelorOrderThirdBillEntity OrderBillEntity = new DrarelorOrderThirdBillEntity();
                OrderBillEntity.BillCode = strBillCode;
                OrderBillEntity.BillType = GetBillTypeCode(OrderBillEntity.BillCode);
                SetEntityCreateBy(OrderBillEntity, GetRealName(GetCurrentUserInfo()));
                SetCreateOn(OrderBillEntity, GetCurrentTime());
                SetCreateUserId(OrderBillEntity, GetUserId(GetCurrentUserInfo()));
                SetSendSite(OrderBillEntity, GetCompanyName(GetCurrentUserInfo()));
                SetBlStatus(OrderBillEntity, Decimal.Zero);
                SetModifyBy(OrderBillEntity, strFileFullName);

                if (!IsBillCodeMatch(OrderBillEntity.BillCode, SkipBillNoPrefix))
                {
                    intFailCount++;
                    continue;
                }

                if (!CheckManagerExists(_DrarelorOrderBillManager, OrderBillEntity.BillCode))
                {
                    _DrarelorOrderBillManager.Add(OrderBillEntity, false, false);
                }
            }

            String failure = null;
            try
            {
                CommitDbTransaction(sqLiteHelper);
            }
            catch (Exception ex)
            {
                RollbackDbTransaction(sqLiteHelper);
                failure = ex.Message;
            }
            LoadBillGrid();

            Thread.Sleep(1000);
            SplashManager.CloseWaitForm();

            if (failure != null)
            {
                ShowMessage("添加失败。" + failure, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (intFailCount != 0)
            {
                ShowMessage(String.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", intFileCount - intFailCount, intFailCount),
                    AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowMessage(String.Format("本次成功添加{0}张图片。", intFileCount),
                    AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            baseParameterManager = new BaseParameterManager(new SqLiteHelper((String)GetBillSqliteConnection()),
                (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);
            SetParameterValues(baseParameterManager, "BaseParameter", "User", "BillPicture", "ThirdLastFolder", LastFolder);
            if (WorkDirectoryEdit.Text == "")
            {
                SetParameterValues(baseParameterManager, "BaseParameter", "User", "BillPicture", "ThirdWorkFloder", LastFolder);
                WorkDirectoryEdit.Text = LastFolder;
            }

            AddButton.Enabled = true;
            UploadButton.Enabled = true;
            RefreshButton.Enabled = false;
            SetControlsEnabled(true);
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void DeleteSelectedRecords(object sender, ItemClickEventArgs e)
        {
            if (BillGridView.RowCount <= 0)
            {
                ShowMessage("本地无数据，请添加。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            String[] ChooseColumnValue = (String[])GetSelectedGridIds(BillGridView, DrarelorOrderThirdBillEntity.FieldBillCode,
                DotNet.Utilities.BaseBusinessLogic.SelectedColumn, true);

            if (ChooseColumnValue.Length == 0)
            {
                ShowMessage("请至少选中一条记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (ShowMessageBoxWithIcon(String.Format("确定删除{0}条记录吗？", ChooseColumnValue.Length), AppMessage.MSG0000,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }

            DrarelorOrderThirdBillManager DrarelorOrderThirdBillManager = new DrarelorOrderThirdBillManager();
            try
            {
                BeginDbTransaction(GetManagerDbHelper(DrarelorOrderThirdBillManager));

                String[] AchieveFiles = ChooseColumnValue;
                for (int i = 0; i < AchieveFiles.Length; i++)
                {
                    String _AchieveFiles = AchieveFiles[i];
                    DeleteThirdBill(DrarelorOrderThirdBillManager, _AchieveFiles);
                }

                CommitDbHelperTransaction(GetManagerDbHelper(DrarelorOrderThirdBillManager));
                LoadBillGrid();

                ShowMessage(String.Format("成功删除{0}条记录。", ChooseColumnValue.Length), AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                RollbackDbHelperTransaction(GetManagerDbHelper(DrarelorOrderThirdBillManager));
            }
        }
        #endregion

        #region 刷新
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void LoadPictureRecords(object sender, ItemClickEventArgs e)
        {
            refreshButton.Enabled = false;

            if (!SplashManager.IsSplashFormVisible)
            {
                SplashManager.ShowWaitForm();
            }
            Application.DoEvents();
            SplashManager.SetWaitFormCaption("请稍后");
            SplashManager.SetWaitFormDescription("");

            LoadBillGrid();
            String strInformation = "未找到录单图片记录";
            if (BillGridView.RowCount != 0)
            {
                strInformation = String.Format("成功加载{0}条录单图片上传记录", BillGridView.RowCount);
            }
            SplashManager.SetWaitFormCaption(strInformation);

            Thread.Sleep(1000);
            SplashManager.CloseWaitForm();

            refreshButton.Enabled = true;
        }
        #endregion
    }
}
