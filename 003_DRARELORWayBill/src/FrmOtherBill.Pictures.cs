/*
 * Lets a user add bill pictures by picking image files, keeps their records in a local SQLite
 * table, lists them in a grid and deletes selected ones. The load handler checks the session and
 * applies default settings. The upload handler turns each picked file name into a bill code and
 * adds one record per valid, not-yet-stored code inside a single transaction, then remembers the
 * folder the files came from. The refresh and delete handlers both end by calling BindGridData, so
 * the grid shows the table's state after each change.
 */
using DevExpress.Snap.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using OrderSDK;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using UploadFileSDK;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片
    /// </summary>
    public partial class FrmOtherBill : BaseForm
    {
        #region Load
        /// <summary>
        /// 加载事件
        /// </summary>
        public void FrmOtherBill_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-empty return value is an error text for the user; an empty or null one
                // means the session is usable.
                string message = (string)GetSessionUser();
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBoxEx.Show(message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Close is requested but the method does not return here, so
                    // LoadDefaultSettings below still runs.
                    this.Close();
                }
                LoadDefaultSettings();
            }
            catch (Exception ex)
            {
                // Any exception from the session check or the default settings is passed on
                // together with the picture manager's user id.
                ProcessFormException(this, ex, GetBillPictureManagerUserId());
            }

        }
        #endregion

        #region 导入
        private void UploadPictures(object sender, ItemClickEventArgs e)
        {
            int errorCount = 0;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "";

            #region 获取记录最后文件夹
            BaseParameterManager pm = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetUserInfo(), BaseParameterEntity.TableName);
            string str = string.Empty;
            // The folder used in the previous upload is kept as a user parameter; it is only
            // applied when it still exists on disk.
            string LastFolder = Convert.ToString(pm.GetValue("BaseParameter", "User", "BillPicture", "ThirdLastFolder"));
            if (!string.IsNullOrEmpty(LastFolder) && Directory.Exists(LastFolder))
            {
                openFileDialog.InitialDirectory = LastFolder;
            }
            #endregion

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            AddButton.Enabled = false;
            UploadServerButton.Enabled = false;
            CancelUploadButton.Enabled = true;
            // Add and upload stay off while the batch runs, and only cancel is left on; all three
            // are reset at the end of the method.
            SetControlsEnabled(false);
            lblUploadStatus.Text = "";
            lblUploadStatus.ForeColor = Color.Blue;

            string[] safeNames = openFileDialog.SafeFileNames;
            string[] picArray = openFileDialog.FileNames;

            #region 获取文件夹结尾
            // Cuts the bare file name off the first full path to get its folder, e.g.
            // "C:\pics\A123.jpg" minus "A123.jpg" gives "C:\pics\". Every picked file comes from
            // this one folder.
            str = picArray[0].Substring(0, picArray[0].Length - safeNames[0].Length);
            #endregion

            // Show the wait form.
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            // Lets the wait form paint before the long loop blocks the UI thread.
            Application.DoEvents();
            SetWaitCaption(splashManager, "请稍后");

            SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
            DrarelorOrderThirdBillManager manager = new DrarelorOrderThirdBillManager { DbHelper = dbHelper };
            // Every insert in the loop below runs inside this one transaction, so they are
            // committed or rolled back together.
            BeginDbTransaction(dbHelper);
            int pictureCount = openFileDialog.FileNames.Length;

            #region 遍历数据
            for (int i = 0; i < pictureCount; i++)
            {
                string fileName = safeNames[i];
                // The bill code is the file name up to its last dot, e.g. "A123.x.jpg" gives
                // "A123.x".
                string BillCode = fileName.Substring(0, fileName.LastIndexOf('.'));
                string picPath = picArray[i];

                DrarelorOrderThirdBillEntity entity = new DrarelorOrderThirdBillEntity();
                entity.BillCode = BillCode;
                entity.BillType = GetBillTypeCode(entity.BillCode);
                SetOrderCreateBy(entity, GetRealName(GetUserInfo()));
                SetOrderCreateOn(entity, DateTime.Now);
                SetCreateUserId2(entity, GetUserId(GetUserInfo()));
                SetSendSite(entity, GetCompanyName(GetUserInfo()));
                SetBlStatus(entity, decimal.Zero);
                // The full local path of the picture is stored in the modify-by field of the
                // record.
                SetModifyBy(entity, picPath);

                // Codes that fail the prefix check are counted as errors and get no record.
                if (!CheckBillCode(entity.BillCode, ImagePrefix))
                {
                    errorCount++;
                    continue;
                }

                // A code that is already stored is skipped without an error, so it still counts
                // toward the success number shown later.
                if (!ManagerExists(manager, entity.BillCode))
                {
                    manager.Add(entity, false, false);
                }
            }
            #endregion

            string failure = null;
            try
            {
                CommitDbTransaction(dbHelper);
            }
            catch (Exception ex)
            {
                // On a failed commit every insert of this batch is undone and the error text is
                // kept for the message below.
                RollbackDbTransaction(dbHelper);
                failure = ex.Message;
            }
            BindGridData();
            // Keeps the wait form up for one second after the grid is rebound.
            System.Threading.Thread.Sleep(1000);

            splashManager.CloseWaitForm();

            if (failure != null)
            {
                MessageBoxEx.Show("添加失败。" + failure, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (errorCount != 0)
            {
                // Example: picking 10 files of which 3 fail the code check reports 7 added and 3
                // failed.
                MessageBoxEx.Show(string.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", pictureCount - errorCount, errorCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBoxEx.Show("本次成功添加" + pictureCount + "张图片。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            #region 缓存最后文件夹
            pm = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetUserInfo(), BaseParameterEntity.TableName);
            // The folder is saved even when the commit failed, so the next dialog opens there.
            pm.SetValue("BaseParameter", "User", "BillPicture", "ThirdLastFolder", str);
            if (WorkFolderEdit.Text == "")
            {
                // An empty work folder is filled with this folder, both in the stored parameter
                // and in the edit box.
                pm.SetValue("BaseParameter", "User", "BillPicture", "ThirdWorkFloder", str);
                //更新文件夹地址
                WorkFolderEdit.Text = str;
            }
            #endregion

            AddButton.Enabled = true;
            UploadServerButton.Enabled = true;
            CancelUploadButton.Enabled = false;
            SetControlsEnabled(true);
        }
        #endregion

        #region 历史数据
        /// <summary>
        /// Reloads the grid from the local table and shows how many records it now holds.
        /// </summary>
        private void LoadPictureRecords(object sender, ItemClickEventArgs e)
        {
            RefreshButton.Enabled = false;

            // Show the wait form.
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            SetWaitCaption(splashManager, "请稍后");
            SetWaitFormText(splashManager, "");

            BindGridData();

            // RowCount is read after the rebind, so the caption reflects the newly loaded data.
            string msg = (BillGridView.RowCount == 0) ? "未找到录单图片记录" : "成功加载{0}条录单图片上传记录".FormatWith(BillGridView.RowCount);
            SetWaitCaption(splashManager, msg);
            // Keeps the result caption on the wait form for one second before closing it.
            System.Threading.Thread.Sleep(1000);
            splashManager.CloseWaitForm();

            RefreshButton.Enabled = true;
        }
        #endregion

        #region 删除
        /// <summary>
        /// Deletes the records whose rows are marked in the grid, all inside one transaction, after
        /// the user confirms.
        /// </summary>
        private void DeleteSelectedRecords(object sender, ItemClickEventArgs e)
        {
            if (BillGridView.RowCount <= 0)
            {
                MessageBoxEx.Show("本地无数据，请添加。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Collects the bill-code values of the marked rows; despite its name, the array holds
            // bill codes and not paths.
            string[] filePath = LoadSelectedIds(BillGridView, DrarelorOrderThirdBillEntity.FieldBillCode, BaseBusinessLogic.SelectedColumn, true) as string[];
            if (filePath.Length > 0)
            {
                // The confirm box defaults to Cancel, so pressing Enter does not delete.
                if (MessageBoxEx.Show("确定删除" + filePath.Length + "条记录吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    DrarelorOrderThirdBillManager manager = new DrarelorOrderThirdBillManager();
                    try
                    {
                        StartDbTransaction(GetDbHelper(manager));
                        string[] deletefilePath = filePath;
                        foreach (string entity in deletefilePath)
                        {
                            DeleteBill(manager, entity);
                        }
                        // The grid is only rebound and success shown after every delete has
                        // committed.
                        CommitDbHelperTransaction(GetDbHelper(manager));
                        BindGridData();
                        MessageBoxEx.Show("成功删除" + filePath.Length + "条记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception)
                    {
                        // If any delete fails, all deletes of this batch are rolled back and no
                        // message is shown to the user.
                        RollbackDbHelperTransaction(GetDbHelper(manager));
                    }
                }
            }
            else
            {
                MessageBoxEx.Show("请至少选中一条记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

    }
}
