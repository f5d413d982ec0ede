using DRARELOR.WayBill.Business;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using Newtonsoft.Json;
using OrderSDK;

namespace DRARELOR.WayBill
{
    /// <summary> 
    /// 运单录单图片列表。 
    /// </summary> 
    public partial class FrmBillIdentification : BaseForm
    {
        #region void ProcessPictureState(DRARELOR_BILL_PicturedataEntity entity)

        /// <summary>
        /// 计算上传状态
        /// </summary>
        /// <param name="entity"></param>
        private void ProcessPictureState(DRARELOR_BILL_PicturedataEntity entity)
        {
            if (entity.Status == 10)
            {
                currentPictureStatus.FailNumber += 1;
                return;
            }

            if (entity.Status == 7)
            {
                currentPictureStatus.RepeatNumber += 1;
                return;
            }

            //成功计数量
            if (entity.Status == 0)
            {
                currentPictureStatus.SuccessNumber += 1;
                return;
            }

            if (entity.Status == 3)
            {
                currentPictureStatus.RejectNumber += 1;
                return;
            }

            //其他计数量
            currentPictureStatus.OtherNumber += 1;
        }

        #endregion

        #region void ReportUploadProgress(object state)

        /// <summary>
        /// 计算并显示图片上传状态
        /// </summary>
        private void ReportUploadProgress(object state)
        {
            int failNumber = currentPictureStatus.FailNumber + currentPictureStatus.RepeatNumber + currentPictureStatus.RejectNumber + currentPictureStatus.OtherNumber;
            //剩余计数量
            int remainNumber = currentPictureStatus.TotalNumber - currentPictureStatus.SuccessNumber - failNumber;

            hintLabel.Text = string.Format("图片{0}状态：总计{1}张图片，成功{0}{2}张，{3}张{0}失败，剩余{4}张未{0}", currentPictureStatus.ActionName, currentPictureStatus.TotalNumber, currentPictureStatus.SuccessNumber, failNumber, remainNumber);

            if (remainNumber != 0)
            {
                return;
            }

            hintLabel.ForeColor = Color.Green;
            hintLabel.Text = string.Format("图片{0}完成：总计{1}张图片，成功{0}{2}张，{3}张{0}失败", currentPictureStatus.ActionName, currentPictureStatus.TotalNumber, currentPictureStatus.SuccessNumber, failNumber);

            //上传完成后按钮开关
            PrintButton.Enabled = true;
            ImportButton.Enabled = true;
            SubmitButton.Enabled = true;
            SetDeleteEnabled(true);
            LoadBills(cmdSqLite);

            try
            {
                MailHelper.SendMail(string.Format(" 网点：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>网点Id：{3}<br/>用户Id：{4}", BaseSystemInfo.UserInfo.CompanyName, BaseSystemInfo.UserInfo.UserName, DateTime.Now, BaseSystemInfo.UserInfo.CompanyId, BaseSystemInfo.UserInfo.Id)
                    + string.Format("<br/>上传总记录：<strong>{0}</strong>条图片录单数据,成功{1}条，失败{2}条</br>", currentPictureStatus.TotalNumber, currentPictureStatus.SuccessNumber, failNumber), "录单图片上传");
            }
            catch (Exception ex)
            {
                new PictureLogHelper().WriteLog("RefreshUploadPicture" + ex.ToString());
            }
        }

        #endregion

        #region void ReleaseUploadPictures()

        /// <summary>
        /// 清理无效的调用实例
        /// </summary>
        private void ReleaseUploadPictures()
        {
            foreach (PictureUploadItem item in UploadPictureManager.Values)
            {
                try
                {
                    item.Uploader.Stop();
                }
                catch (Exception)
                {
                }
            }

            UploadPictureManager.Clear();
        }

        #endregion

        #region FrmBillIdentification_Load(object sender, EventArgs e)

        /// <summary>
        /// 界面加载事件
        /// </summary>
        /// <param name="sender">系统对象</param>
        /// <param name="e">事件对象属性及方法</param>
        public void FrmBillIdentification_Load(object sender, EventArgs e)
        {
            try
            {
                string path = PicturePathHelper.Default.GetBillPath(string.Empty);
                if (!Directory.Exists(path))
                {
                    MessageBox.Show(path, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }

                DeleteExpiredBackups();
                NoOpInitialize();

                this.bandedGridView.OptionsBehavior.AutoExpandAllGroups = true;
                this.bandedGridView.OptionsView.ColumnAutoWidth = true;
                this.bandedGridView.VertScrollVisibility = ScrollVisibility.Auto;
                this.bandedGridView.HorzScrollVisibility = ScrollVisibility.Auto;
                this.bandedGridView.OptionsCustomization.AllowGroup = false;
                this.bandedGridView.OptionsCustomization.AllowFilter = false;
                this.bandedGridView.OptionsCustomization.AllowColumnMoving = false;
                this.bandedGridView.OptionsMenu.EnableColumnMenu = false;
                this.bandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                this.bandedGridView.OptionsSelection.MultiSelect = true;
            }
            catch (Exception ex)
            {
                this.ShowErrorMessage(ex, GetBaseServiceMethodName());
            }
        }

        #endregion

        #region void DeleteExpiredBackups()

        /// <summary>
        /// 扫描备份图片目录，保留最近7天，其余日期下的bill目录直接删除，减少占用的硬盘空间
        /// </summary>
        private void DeleteExpiredBackups()
        {
            string path = Application.StartupPath + "\\bak\\pic\\";
            ArrayList keepPaths = new ArrayList();
            for (int days = 0; days < 7; days++)
            {
                keepPaths.Add(path + DateTime.Now.AddDays(-days).ToString("yyyy-MM-dd"));
            }

            if (!Directory.Exists(path))
            {
                return;
            }

            string[] dirPaths = Directory.GetDirectories(path);
            for (int i = 0; i < dirPaths.Length; i++)
            {
                string dirPath = dirPaths[i];
                if (keepPaths.Contains(dirPath))
                {
                    continue;
                }

                if (!Directory.Exists(dirPath + "\\bill"))
                {
                    continue;
                }

                try
                {
                    Directory.Delete(dirPath + "\\bill", true);
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 补录图片按钮事件
        /// </summary>
        /// <param name="sender">系统对象</param>
        /// <param name="e">事件对象属性及方法</param>
        private void OnImageUploadClick(object sender, ItemClickEventArgs e)
        {
            if (BaseSystemInfo.UserInfo.CompanyCode == "02100" || BaseSystemInfo.UserInfo.CompanyCode == "88888")
            {
                MessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }

            new FrmImageUpload().ShowDialog();
        }

        /// <summary>
        /// 删除所选记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeleteBillClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (BaseSystemInfo.UserInfo.CompanyCode == "02100" || BaseSystemInfo.UserInfo.CompanyCode == "88888")
                {
                    MessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }

                if (this.bandedGridView.RowCount > 0)
                {

                    string[] strA = this.bandedGridView.GetCheckedRows("BILL_CODE", "Check", true);
                    if (strA.Length == 0)
                    {
                        MessageBox.Show("请至少选中一条记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (MessageBox.Show(string.Format("确定删除{0}条记录吗？", strA.Length), AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        var resultStatus = (Requeststatus)JsonConvert.DeserializeObject(OrderRequest.Send(JsonConvert.SerializeObject(strA), BaseSystemInfo.WebHostUrl, Encoding.UTF8,
                            true, "Test", "GetModifyState", "Test"), typeof(Requeststatus));
                        if (resultStatus.Status.ToString() == "True")
                        {
                            try
                            {
                                IDbHelper dbHelper = DbHelperFactory.CreateDbHelper(CurrentDbType.SQLite, GetBillPictureSqliteConnection());
                                SQLBuilder sqlBuilder = new SQLBuilder(dbHelper);
                                new DRARELOR_BILL_PICTUREManager(dbHelper).BatchRemove(strA);
                                if (DeleteBillByCodes(strA))
                                {
                                    DeleteBillAndUpdateOcr(strA);
                                }
                                MessageBox.Show(string.Format("成功删除{0}条记录。", strA.Length), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                LoadBills(cmdSqLite);
                            }
                            catch (System.Exception ex)
                            {
                                LogUtil.WriteException(BaseSystemInfo.UserInfo, ex, null);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("本地无数据，请查询。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                LogUtil.WriteException(BaseSystemInfo.UserInfo, ex, null);
            }
        }

        // 刷新数据
        public void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DeleteButton.Enabled = false;
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            splashManager.SetWaitFormCaption("正在加载...");
            splashManager.SetWaitFormDescription("");

            LoadBills(CommandString);

            string caption = this.bandedGridView.RowCount == 0
                ? "未找到录单图片记录"
                : string.Format("成功加载{0}条录单记录", this.bandedGridView.RowCount);
            splashManager.SetWaitFormCaption(caption);
            Thread.Sleep(1000);
            splashManager.CloseWaitForm();
            this.DeleteButton.Enabled = true;
        }

        public void btnRefresh_ItemClick(object sender, ItemClickEventArgs e, DataTable table)
        {
            this.DeleteButton.Enabled = false;
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            splashManager.SetWaitFormCaption("正在加载...");
            splashManager.SetWaitFormDescription("");

            BindGridData(table);

            string caption = this.bandedGridView.RowCount == 0
                ? "未找到录单图片记录"
                : string.Format("成功加载{0}条录单记录", this.bandedGridView.RowCount);
            splashManager.SetWaitFormCaption(caption);
            Thread.Sleep(1500);
            splashManager.CloseWaitForm();
            this.DeleteButton.Enabled = true;
        }

        #endregion
    }
}
