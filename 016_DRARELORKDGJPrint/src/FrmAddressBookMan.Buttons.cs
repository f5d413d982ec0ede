/*
 * Button handlers for the address book form: delete the checked entries inside a SQLite
 * transaction, refresh the grid, import from Excel through a modal dialog, export the current
 * page, open the sender information window, and open an order dialog for one checked entry. The
 * handlers that use the grid first check gridView.SelectedRowsCount and then the entity list from
 * GetCheckedUserRecord. Each of these disables its button at the start and enables it again on
 * every exit path. A successful delete or import rebinds the grid through SendManDataBind, so the
 * grid shows the database after the change. Export uses the form's paging control together with
 * its cmdStr and dbParameters filter fields.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.KDGJPrint.Utilities;

#endregion

namespace DRARELOR.KDGJPrint
{
    public partial class FrmAddressBookMan : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        #region 按钮事件
        /// <summary>
        /// 删除地址簿信息
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The button is disabled first so a second click cannot start another delete while
            // dialogs or the database call are pending; each return below enables it again.
            simpleButton3.Enabled = false;
            if (gridView.SelectedRowsCount <= 0)
            {
                simpleButton3.Enabled = true;
                XtraMessageBox.Show("请选择地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // SelectedRowsCount only shows that some row is selected, but the delete acts on the
            // entities built by GetCheckedUserRecord, so an empty list needs its own check.
            List<DrarelorUserEntity> list = this.GetCheckedUserRecord(gridView);
            if (!list.Any())
            {
                XtraMessageBox.Show("请选择地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                simpleButton3.Enabled = true;
                return;
            }
            if (XtraMessageBox.Show(string.Format("确定删除选中的{0}条地址簿信息吗？", list.Count()), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                simpleButton3.Enabled = true;
                return;
            }
            //连接数据库
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            try
            {
                // All ids are deleted in one transaction, so an exception leaves the catch block
                // to roll back every row at once.
                dbHelper.BeginTransaction();
                DrarelorUserManager userManager = new DrarelorUserManager(dbHelper);
                // Ids are passed as strings in an object array; for example, entries with Id 3 and
                // 7 become {"3", "7"}.
                object[] userIds = list.Select(p => p.Id.ToString()).ToArray();
                int c;
                // c holds the count returned by Delete, and the commit and success message happen
                // only when it is above zero.
                c = userManager.Delete(userIds);
                if (c > 0)
                {
                    //提交事务
                    dbHelper.CommitTransaction();
                    if (XtraMessageBox.Show(string.Format("成功删除{0}条地址簿信息。", c), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        simpleButton3.Enabled = true;
                        // Calling the refresh handler rebinds the grid, so the deleted rows
                        // disappear from view.
                        this.btnRefresh_Click(sender, e);
                    }
                    else
                    {
                        simpleButton3.Enabled = true;
                        dbHelper.RollbackTransaction();
                        XtraMessageBox.Show("删除失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch
            { 
                simpleButton3.Enabled = true;
                dbHelper.RollbackTransaction();
            }
            finally
            {
                // The finally block closes the connection whether the delete committed, found
                // nothing, or threw.
                simpleButton3.Enabled = true;
                if (dbHelper != null)
                { 
                    dbHelper.Close();
                }
            }
            simpleButton3.Enabled = true;
        }

        /// <summary>
        /// 刷新地址簿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.SendManDataBind();
        }

        /// <summary>
        /// 导入Excel中的数据到地址簿中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            simpleButton4.Enabled = false;
            FrmImportExcelForSendMan importExcelForSendMan = new FrmImportExcelForSendMan();
            // The grid is rebound only when the import dialog returns OK, and a cancelled import
            // leaves the current data in place.
            if (importExcelForSendMan.ShowDialog() == DialogResult.OK)
            {
                simpleButton4.Enabled = true;
                this.SendManDataBind();
            }
            simpleButton4.Enabled = true;
            // The dialog is disposed explicitly because a form shown with ShowDialog is not
            // disposed when it closes.
            importExcelForSendMan.Dispose();
        }

        /// <summary>
        ///导出Excle数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The page size and the number of skipped rows, (PageIndex - 1) * PageSize, are
            // formatted into the query, so page 3 with 20 rows per page skips 40 rows. The current
            // filter text and user name are formatted in as well.
            DataTable dt = DBConHelper.DbHelper.Fill(string.Format(SqlStrHelper.CmdStrForSendUserPageImportExcle, pageCtrl.PageSize, (pageCtrl.PageIndex - 1) * pageCtrl.PageSize, cmdStr, BaseSystemInfo.CurrentUserName), dbParameters);

            // A null table and a table with no rows both lead to the same message.
            if (dt == null || dt.Rows.Count <= 0)
            {
                XtraMessageBox.Show("当前还没有要导出的数据，请你添加数据！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string sfilter = "Excel文件(*.xlsx)|*.xlsx";

            ExcelHelper.ExportExcel(dt);
        }

        /// <summary>
        /// 发件人信息维护
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendInfo_Click(object sender, EventArgs e)
        {
            // The string key tells the base form's OpenWindowToHome which window to open.
            base.OpenWindowToHome("sendInfomation");
        }

        /// <summary>
        /// 地址簿里添加订单信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOrder_Click(object sender, EventArgs e)
        {
            simpleButton7.Enabled = false;
            if (gridView.SelectedRowsCount <= 0)
            {
                simpleButton7.Enabled = true;
                XtraMessageBox.Show("请选择地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<DrarelorUserEntity> list = this.GetCheckedUserRecord(gridView);
            if (list == null || !list.Any())
            {
                XtraMessageBox.Show("请选择地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                simpleButton7.Enabled = true;
                return;
            }
            // Exactly one checked record is required because it becomes the single receiver passed
            // to the order dialog.
            if (list.Count() != 1)
            {
                simpleButton7.Enabled = true;
                XtraMessageBox.Show("一次只能够选中一条记录作为收件人地址。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DrarelorUserEntity receiver = list.FirstOrDefault();
            // The receiver needs a name, province, city, address and at least one phone number, so
            // an empty mobile with a filled telephone passes this check.
            if (string.IsNullOrEmpty(receiver.Realname)
                || string.IsNullOrEmpty(receiver.Province)
                || string.IsNullOrEmpty(receiver.City)
                || string.IsNullOrEmpty(receiver.Address)
                || (string.IsNullOrEmpty(receiver.Mobile) && string.IsNullOrEmpty(receiver.TelePhone)))
            {
                simpleButton7.Enabled = true;
                XtraMessageBox.Show("收件人信息不能为空。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The checked entity goes to the dialog's constructor, and setting Owner ties the
            // modal dialog to this form.
            DRARELOR.KDGJPrint.CommonModule.SendMan.FrmAddOrderInfoByAddress addOrderInfo = new DRARELOR.KDGJPrint.CommonModule.SendMan.FrmAddOrderInfoByAddress(list.FirstOrDefault());
            addOrderInfo.Owner = this;
            addOrderInfo.ShowDialog();
            // Disposing after ShowDialog returns frees the modal form, which closing alone does
            // not do.
            addOrderInfo.Dispose();
            simpleButton7.Enabled = true;
        }
        #endregion

    }
}
