/*
 * Backs the toolbar and context-menu actions of the bill grid: deleting checked bills, refreshing,
 * downloading the import template, importing from Excel, copying the focused cell, and exporting
 * to xls, xlsx, csv, HTML, Word or PDF. The grid exports take their rows from the DataView bound
 * to gridView, while the full export queries the database for the logged-in user. Delete and
 * import both finish by calling QueryData so the grid reloads from the database. Deletion opens
 * its own SQLite helper and transaction rather than using the shared DBConHelper.DbHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using Newtonsoft.Json;
using DotNet.Utilities;

using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraGrid.Columns;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// KDGJPrintData
    /// </summary>
    public partial class FrmKDGJPrintData : BaseForm
    {
        #region 点击删除订单事件 -- btbDel_Click8
        /// <summary>
        /// 点击删除订单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btbDel_Click8(object sender, ItemClickEventArgs e)
        {
            if (gridView.RowCount > 0)
            {
                List<string> ids = new List<string>();
                // Only rows whose Check cell parses as true are collected; for example, if 3 of 10
                // rows are ticked, ids holds those 3 Id values and the prompt reports 3.
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    // A row with no Check value is skipped rather than treated as unchecked text.
                    object check = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                    if (check == null)
                    {
                        continue;
                    }
                    bool IsCheck = false;
                    // Boolean.TryParse accepts "True"/"False" in any case; any other text leaves
                    // IsCheck false, so the row is not deleted.
                    Boolean.TryParse(check.ToString(), out IsCheck);
                    if (IsCheck)
                    {
                        object Id = gridView.GetRowCellValue(i, "Id");
                        ids.Add(Id.ToString());
                    }
                }
                if (ids.Any())
                {
                    bool beSure = XtraMessageBox.Show(string.Format("确定删除选中的{0}条记录吗？删除之前建议将数据导出Excel", ids.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    ==
                    System.Windows.Forms.DialogResult.Cancel;
                    // beSure is true when the user pressed Cancel, so this branch aborts with
                    // nothing touched.
                    if (beSure)
                    {
                        return;
                    }
                    // This helper is opened here and closed in the finally block, so it is not
                    // shared with the rest of the form.
                    IDbHelper db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
                    try
                    {
                        // Every recycle-copy and delete below runs in this one transaction, so a
                        // failure on any id rolls back all of them, including earlier ones.
                        db.BeginTransaction();
                        DrarelorPrintBillManager drarelorBillManager = new DrarelorPrintBillManager(db);
                        foreach (string id in ids)
                        {
                            DrarelorPrintBillEntity model = drarelorBillManager.GetObject(id);
                            if (model != null)
                            {
                                // CurrentTableName is shared state on the manager, and switching
                                // it points the insert at the recycle table.
                                drarelorBillManager.CurrentTableName = "DRARELOR_RECYCLE_BILL";
                                drarelorBillManager.AddToRecycleBill(model, true, false, this.GetSite());//添加到回收箱
                                // The name must be restored before Delete; otherwise Delete would
                                // run against the recycle table and the bill would stay in place.
                                drarelorBillManager.CurrentTableName = DrarelorPrintBillEntity.TableName;
                            }
                            // The delete runs even when GetObject found nothing, so that id is
                            // removed without a recycle copy.
                            drarelorBillManager.Delete(id);
                        }
                        db.CommitTransaction();
                        // QueryData runs only after a successful commit, so the grid shows the
                        // rows that are left.
                        QueryData();
                    }
                    catch (Exception exc)
                    {
                        // After rollback no bill is deleted or recycled, and ProcessException
                        // reports the error.
                        db.RollbackTransaction();
                        ProcessException(exc);
                    }
                    finally
                    {
                        if (db != null)
                        {
                            db.Close();
                        }
                    }
                }
                else
                {
                    // Shown when rows exist but none are checked; the outer else covers an empty
                    // grid with the same message.
                    XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        #endregion

        /// <summary>
        /// Reloads the grid through QueryData with no other state change.
        /// </summary>
        void btnRefresh_Click1(object sender, ItemClickEventArgs e)
        {
            QueryData();
        }

        #region 下载模板 -- DownloadExcelTemple_ItemClick2
        /// <summary>
        /// 下载模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadExcelTemple_ItemClick2(object sender, ItemClickEventArgs e)
        {
            // The "ImportBill" key selects which template is offered; its meaning is set in
            // DownloadTemplate.
            DownloadTemplate.DownloadExcelTemplate("ImportBill");
        }
        #endregion

        /// <summary>
        /// Excel 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportBill_ItemClick1(object sender, ItemClickEventArgs e)
        {
            FrmImportFreeExcel frmImportFreeExcel = new FrmImportFreeExcel();
            // The grid is reloaded only when the import dialog returns OK; cancelling leaves the
            // current rows as they are.
            bool refresh = frmImportFreeExcel.ShowDialog() == DialogResult.OK;
            if (refresh)
            {
                QueryData();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            frmImportFreeExcel.Dispose();
        }

        /// <summary>
        /// 导出Excel（xls）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportXls_ItemClick(object sender, ItemClickEventArgs e)
        {
            var data = new System.Data.DataTable();
            bool noData = gridView.RowCount == 0;
            if (noData)
            {
                XtraMessageBox.Show("本地暂无数据，请添加", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (gridView.RowCount > 0)
            {
                // DataView.Table is the whole underlying table, so the file gets every loaded row,
                // including rows a grid filter hides.
                data = ((DataView)gridView.DataSource).Table;
            }
            if (data == null || data.Rows.Count <= 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string saveFileDialogFilter = "Excel文件(*.xls)|*.xls";
            // The filter string fixes the save dialog to .xls; the xlsx handler below differs only
            // in this filter.
            AdoHelper.DataTableToExcel(data, saveFileDialogFilter);
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExperot_ItemClick(object sender, ItemClickEventArgs e)
        {
            var data = new System.Data.DataTable();
            bool noData = gridView.RowCount == 0;
            if (noData)
            {
                XtraMessageBox.Show("本地暂无数据，请添加", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (gridView.RowCount > 0)
            {
                data = ((DataView)gridView.DataSource).Table;
            }
            if (data == null || data.Rows.Count <= 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string saveFileDialogFilter = "Excel文件(*.xlsx)|*.xlsx";
            // Same steps as the xls export, but the save dialog offers .xlsx.
            AdoHelper.DataTableToExcel(data, saveFileDialogFilter);
        }

        /// <summary>
        /// 导出全部数据到Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the grid exports, this reads every bill for the logged-in user straight from
            // the database, so rows not loaded in the grid are included.
            DataTable data = DBConHelper.DbHelper.Fill(string.Format(SqlStrHelper.CmdStrCountDrarelorBillPrinterALL, GlobalVariable.LoginUserId()));
            // The raw query result is converted into the export layout before the empty check, so
            // an empty check after conversion catches both no rows and a null result.
            data = AdoHelper.ConvertToExportTable(data);
            if (data == null || data.Rows.Count <= 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string saveFileDialogFilter = "Excel文件(*.xlsx)|*.xlsx";
            AdoHelper.DataTableToExcel(data, saveFileDialogFilter);
        }

        #region 导出csv文件 -- ExportFileCsv_ItemClick
        /// <summary>
        /// 导出csv文件
        /// </summary>
        private void ExportFileCsv_ItemClick(object sender, ItemClickEventArgs e)
        {
            var data = new System.Data.DataTable();
            bool noData = gridView.RowCount == 0;
            if (noData)
            {
                XtraMessageBox.Show("本地暂无数据，请添加", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (gridView.RowCount > 0)
            {
                // As in the Excel exports, the whole table behind the DataView is written, not
                // only the visible rows.
                data = ((DataView)gridView.DataSource).Table;
            }
            if (data == null || data.Rows.Count <= 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string saveFileDialogFilter = "Excel文件(*.csv)|*.csv";
            //导出到文件（csv）
            AdoHelper.SaveDataToExcelcsv(data, saveFileDialogFilter);
        }

        #endregion

        #region 复制单元格内容 -- copyCellValue_Click
        /// <summary>
        /// 复制当前单元格内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyCellValue_Click(object sender, EventArgs e)
        {
            // With no focused row there is no cell to read, so nothing is copied.
            if (gridView.GetFocusedRow() == null)
            {
                return;
            }
            // The value comes from the focused column of the focused row and is copied as its
            // ToString text.
            string value = gridView.GetFocusedRowCellValue(gridView.FocusedColumn.FieldName).ToString();
            Clipboard.SetText(value);
        }
        #endregion

        /// <summary>
        /// 导出Html
        /// </summary>
        private void btnExportHtml_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This exports through gridView itself rather than its DataSource, so the output follows the
            // current grid view. The Word and PDF exports below do the same.
            ExportHelper.Export(ExportEnum.Html, gridControlBills, gridView, "");
        }

        /// <summary>
        /// 导出Word
        /// </summary>
        private void btnExportWord_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same call as the HTML export; only ExportEnum.Word changes the output format.
            ExportHelper.Export(ExportEnum.Word, gridControlBills, gridView, "");
        }

        /// <summary>
        /// 导出Pdf
        /// </summary>
        private void btnExportPdf_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ExportEnum.Pdf selects the format; the empty last argument is passed the same way in
            // all three grid-based exports.
            ExportHelper.Export(ExportEnum.Pdf, gridControlBills, gridView, "");
        }
    }
}
