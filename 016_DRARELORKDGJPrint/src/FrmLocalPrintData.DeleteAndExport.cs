/*
 * Deletes, exports and re-checks the bill records that the local print-data form keeps in a SQLite
 * store. The two export paths differ in source. One rebuilds records for the ticked grid rows
 * through GetExportList. The other re-runs the form's current filter (cmdStr, dbParameters) as a
 * single large page. Both fill Surplus1 with the shop name whose ShopId matches Surplus2. The
 * "pull data" path gathers the ticked records, then BillCodeStar slices them into at most five
 * chunks, and ChangedPriceEvent hands each chunk to its own CheckBillList thread, registered in
 * CheckBillManager.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.CommonModule.UserControl;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 本地数据
    /// </summary>
    public partial class FrmLocalPrintData : BaseForm
    {
        #region 删除数据
        /// <summary>
        /// 删除数据
        /// </summary>
        private void BtnDeleted_ItemClick(object c, ItemClickEventArgs d)
        {
            bool deleteAction = XtraMessageBox.Show("你确定清空本地5月23号以后的本地数据(仅上传服务器备份本地数据,不会删除服务器数据)嘛!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
            if (!deleteAction)
            {
                return;
            }
            // The helper is created before the try block so the finally block can dispose it on
            // every path, including a failed delete.
            IDbHelper db = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            try
            {
                // The delete statement is filled with the current user's code, so its scope is set
                // by that code.
                string strSql = string.Format(SqlStrHelper.CmdDeleteDrarelorBillPrinter, DotNet.Utilities.BaseSystemInfo.UserInfo.Code);

                //删除数据结果
                bool deleteResult = db.ExecuteNonQuery(strSql) > 0;
                // The grid is queried again only when at least one row was removed; a delete that
                // affects zero rows leaves the view as it was.
                if (deleteResult)
                {
                    //重新查询
                    SetSqlWhere(c, d);
                }
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }
        #endregion

        #region 当前查询数据
        /// <summary>
        /// 当前查询数据
        /// </summary>
        private void BtnExportCurrentQuery_ItemClick(object c, ItemClickEventArgs d)
        {
            bool result = gridViewBills.RowCount > 0;
            if (!result)
            {
                XtraMessageBox.Show("请添加订单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //获取导出的数据
            List<DrarelorPrintBillEntity> billCodeList = GetExportList(gridViewBills);
            if (billCodeList.Any())
            {
                string fileName = "Excel文件(*.xlsx)|*.xlsx";
                DataTable dt = ExcelHlHepers.Impotent(billCodeList);
                // The second argument is an xlsx file-dialog filter pattern, not a path.
                AdoHelper.DataTableToExcel(dt, fileName);
            }
            else
            {
                XtraMessageBox.Show("请选择要导出的订单", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region 导出Excel 通用模板
        /// <summary>
        /// 导出Excel 通用模板
        /// </summary>
        private void BtnExcelModuleExport_ItemClick(object c, ItemClickEventArgs d)
        {
            // Page index 1 makes the offset (1 - 1) * 50000 = 0, so the export takes the first
            // 50000 rows of the current filter in one query.
            this.pageCtrl.PageIndex = 1;
            this.pageCtrl.PageSize = 50000;
            IDbHelper db = DBConHelper.DbHelper;

            DataTable dt = db.Fill(string.Format(SqlStrHelper.CmdStrDrarelorBillPrinters, this.cmdStr, DotNet.Utilities.BaseSystemInfo.UserInfo.Code, this.pageCtrl.PageSize, (this.pageCtrl.PageIndex - 1) * this.pageCtrl.PageSize), this.dbParameters);
            
            if (dt == null || dt.Rows.Count <= 0)
            {
                XtraMessageBox.Show("当前还没有要导出的数据，请你添加数据！", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Surplus1 is added empty. It stays null for rows whose Surplus2 is blank or matches
            // no shop.
            dt.Columns.Add("Surplus1");
            if (ShopInfos.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToString(dt.Rows[i]["Surplus2"]) != "")
                    {
                        for (int j = 0; j < ShopInfos.Count; j++)
                        {
                            // The first shop whose ShopId equals Surplus2 wins; the break stops
                            // the search there.
                            if (ShopInfos[j].ShopId == Convert.ToString(dt.Rows[i]["Surplus2"]))
                            {
                                dt.Rows[i]["Surplus1"] = ShopInfos[j].ShopName.ToString();
                                break;
                            }
                        }
                    }

                }
            }
            //保存文件
            string fileName = "Excel文件(*.xlsx)|*.xlsx";
            AdoHelper.DataTableToExcel(dt, fileName);
        }
        #endregion

        #region 获取导出的数据Data
        /// <summary>
        /// 获取导出的数据Data
        /// </summary>
        /// <param name="c"></param>
        private List<DrarelorPrintBillEntity> GetExportList(GridView c)
        {
            List<string> idlist = new List<string>();
            List<DrarelorPrintBillEntity> list = new List<DrarelorPrintBillEntity>();
            if (c.RowCount > 0)
            {
                // The SQLite helper is disposed by the using block, including when a lookup
                // throws.
                using (IDbHelper db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
                {
                    try
                    {
                        DrarelorPrintBillManager dal = new DrarelorPrintBillManager(db);
                        for (int i = 0; i < c.RowCount; i++)
                        {
                            object obj = c.GetRowCellValue(i, c.Columns["Check"]);
                            if (obj != null)
                            {
                                bool result;
                                // A Check value that does not parse leaves result false, so that
                                // row is skipped rather than raising an error.
                                bool.TryParse(obj.ToString(), out result);
                                if (result)
                                {
                                    object objID = c.GetRowCellValue(i, "Id");
                                    // Each ticked row is reloaded from the database by its Id, so
                                    // the export uses stored values, not the grid cells.
                                    DrarelorPrintBillEntity zt = dal.GetObject(objID.ToString());
                                    // The shop-name fill matches the one in the template export:
                                    // first ShopId equal to Surplus2, and only when Surplus2 is
                                    // non-empty.
                                    if (!string.IsNullOrEmpty(zt.Surplus2))
                                    {
                                        if (ShopInfos.Count > 0)
                                        {
                                            for (int m = 0; m < ShopInfos.Count; m++)
                                            {
                                                if (ShopInfos[m].ShopId == zt.Surplus2)
                                                {
                                                    zt.Surplus1 = ShopInfos[m].ShopName.ToString();
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                    list.Add(zt);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is reported and the method still returns the list. The
                        // caller then exports whatever was gathered before the failure.
                        ProcessException(ex);
                    }
                }
            }
            return list;
        }
        #endregion


        #region 拉取数据
        /// <summary>
        /// 拉取选中的运单数据并检查运单信息
        /// </summary>
        private void BillData_ItemClick(object c, ItemClickEventArgs d)
        {
            // barBigPen stays disabled while records are gathered. Each exit below re-enables it:
            // no rows, a lookup failure, nothing ticked, or after dispatch.
            barBigPen.Enabled = false;
            bool hasRows = gridViewBills.RowCount > 0;
            if (!hasRows)
            {
                barPrintAll.Enabled = true;
                XtraMessageBox.Show("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                barBigPen.Enabled = true;
                return;
            }
            List<string> idlist = new List<string>();
            List<DrarelorPrintBillEntity> billCodeList = new List<DrarelorPrintBillEntity>();
            IDbHelper db = DotNet.Utilities.DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            try
            {
                DrarelorPrintBillManager dal = new DrarelorPrintBillManager(db);
                for (int i = 0; i < gridViewBills.RowCount; i++)
                {
                    object obj = gridViewBills.GetRowCellValue(i, gridViewBills.Columns["Check"]);
                    if (obj != null)
                    {
                        bool isCheck;
                        bool.TryParse(obj.ToString(), out isCheck);
                        if (isCheck)
                        {
                            object objID = gridViewBills.GetRowCellValue(i, "Id");
                            // Ticked rows are gathered the same way as in GetExportList, but
                            // without the shop-name fill.
                            billCodeList.Add(dal.GetObject(objID.ToString()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure nothing is looked up: the records read so far are only part of
                // the ticked ones.
                ProcessException(ex);
                barPrintAll.Enabled = true;
                barBigPen.Enabled = true;
                return;
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }

            bool result = billCodeList.Any();
            if (!result)
            {
                barPrintAll.Enabled = true;
                XtraMessageBox.Show("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                barBigPen.Enabled = true;
                return;
            }
            // The wait form is shown only when it is not already up. It is not closed here,
            // because the checks continue on worker threads.
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            splashScreenManager.SetWaitFormCaption("正在智能获取省市区,请耐心等待...");
            splashScreenManager.SetWaitFormDescription(string.Format("正在获取数据：{0}条", billCodeList.Count));
            // BillCodeStar only starts threads and returns, so barBigPen is re-enabled while the
            // checks may still be running.
            BillCodeStar(billCodeList);
            barBigPen.Enabled = true;
        }

        #region  检查运单信息
        /// <summary>
        /// 检查运单信息
        /// </summary>
        /// <param name="billCodeList"></param>
        private void BillCodeStar(List<DrarelorPrintBillEntity> billCodeList)
        {
            // The shared index and count are reset before any worker thread starts.
            BillCodeIndex = 0;
            BillCodeCount = billCodeList.Count;
            bool result = billCodeList.Any();
            if (result)
            {
                // Up to 100 records give one chunk. Above that, the chunk count is count / 100
                // rounded up; for example, 250 records give 3 chunks.
                int queryDtatCount = billCodeList.Count > 100 ? Convert.ToInt32(Math.Ceiling(billCodeList.Count / 100.0D)) : 1;
                // A count above five means more than 500 records, and it is capped at 5; for
                // example, 1200 records give 5 chunks, not 12.
                if (queryDtatCount > 5)
                {
                    if (billCodeList.Count >= 200)
                    {
                        queryDtatCount = 3;
                        if (billCodeList.Count >= 500)
                        {
                            queryDtatCount = 5;
                        }
                    }
                    else
                    {
                        queryDtatCount = 2;
                    }
                }
                // Integer division. For 250 records in 3 chunks, realCount is 83.
                int realCount = billCodeList.Count / queryDtatCount;

                // This call happens before any chunk is dispatched.
                ResholveQueryResult();

                for (int i = 1; i < (queryDtatCount + 1); i++)
                {
                    List<DrarelorPrintBillEntity> qList;
                    if (i == 1)
                    {
                        // Each slice takes realCount + 1 items, so the slices cover every record
                        // even when the count does not divide evenly.
                        qList = billCodeList.Skip((i - 1) * realCount).Take( realCount + 1).ToList();
                    }
                    else
                    {
                        // The start (i - 1) * realCount + (i - 1) equals (i - 1) * (realCount +
                        // 1), so slices are contiguous. For 250 records the slices begin at 0, 84
                        // and 168, and the last holds 82 items. For 1200 records in chunks of 241,
                        // the slices begin at 0, 241, 482, 723 and 964.
                        qList = billCodeList.Skip(((i - 1) * realCount) + (i - 1)).Take( realCount + 1).ToList();
                    }
                    // The 1-based chunk number, formatted with the invariant culture, becomes part
                    // of the registry key.
                    ChangedPriceEvent(qList, i.ToString(CultureInfo.InvariantCulture));
                }
            }

        }
        #endregion

        #region 检查运单信息
        /// <summary>
        /// 检查运单信息
        /// </summary>
        /// <param name="printBillEntities"></param>
        /// <param name="str"></param>
        private void ChangedPriceEvent(List<DrarelorPrintBillEntity> printBillEntities, string str)
        {
            // Entries are keyed by user code plus chunk number, for example "code_2", so each
            // chunk of the current user has its own slot.
            LoadPrintMarkEntity entity = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + str] as LoadPrintMarkEntity;
            if (entity == null)
            {
                entity = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + str] as LoadPrintMarkEntity;
                if (entity == null)
                {
                    entity = new LoadPrintMarkEntity();
                    // The entry is stored in CheckBillManager before its thread starts.
                    CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + str] = entity;
                    entity.PrintBillEntities = printBillEntities;
                    entity.Code = BaseSystemInfo.UserInfo.Code + "---" + str;

                    // Each chunk runs CheckBillList on its own thread and receives the entity,
                    // which carries its bill list and the "code---n" label, as the start argument.
                    entity.Looker = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CheckBillList))
                    {
                        Priority = System.Threading.ThreadPriority.Normal
                    };
                    entity.Looker.Start(entity);
                }
            }
        }
        #endregion
        #endregion
    }
}
