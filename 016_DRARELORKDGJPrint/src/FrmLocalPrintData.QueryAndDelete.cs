/*
 * Filters, resets, imports and deletes locally stored print bills for this form. SetSqlWhere
 * validates the inputs, builds a WHERE fragment with named parameters, stores them in the shared
 * cmdStr and dbParameters fields and calls Bind to reload the grid. btnReset_Click clears both
 * fields and rebinds. The import handler reruns SetSqlWhere after its dialog closes. The delete
 * handler gathers the checked rows and deletes them by Id in one SQLite transaction before
 * rebinding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.EditForm.Helpers;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.CommonModule.Import;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Utilities.Helper;
using Newtonsoft.Json;
namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 本地单据数据
    /// </summary>
    public partial class FrmLocalPrintData : BaseForm
    {
        /// <summary>
        /// 组合SQL语句
        /// </summary>
        private void SetSqlWhere(object sender, EventArgs e)
        {
            // Disabled while the query is built; each validation failure below re-enables it
            // before returning.
            btnQuery.Enabled = false;
            string txtOrderNoids = this.txtOrderNo.Text;
            string startDate = this.dateStart.Text;
            string endDate = this.dateEnd.Text;
            string txtReceiver = this.txtReceiverName.Text;
            string txtReceiverMobile = this.txtReceiverPhone.Text;
            List<KeyValuePair<string, object>> paras = new List<KeyValuePair<string, object>>();
            List<String> whereList = new List<String>();
            whereList.Add(" 1=1 ");
            // Newlines become separators and carriage returns are dropped, so "A1\r\nA2,A3" splits
            // into "A1", "A2" and "A3". Empty pieces, such as one after a trailing comma, are
            // kept.
            string[] pageArray = txtOrderNoids.Replace("\n", ",").Replace("\r", string.Empty).Split(new[] { ',' });
            IDbHelper DbHelper = DBConHelper.DbHelper;

            // When any order number text is present, only the order number filter is used and the
            // date, shop and receiver filters are ignored.
            if (!string.IsNullOrWhiteSpace(txtOrderNoids))
            {
                #region 放单查询订单中多个单号
                // The count includes empty pieces, so 51 entries are rejected even if some are
                // blank.
                bool isPage = pageArray.Count() > 50;
                if (isPage)
                {
                    XtraMessageBox.Show("订单号查询最多50个", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnQuery.Enabled = true;
                    return;
                }

                // Parameter names and values are both generated from pageArray with the same
                // "order" prefix and start index 0, so the two lists must stay in step.
                whereList.Add(string.Format("  and {0} in {1} ", DrarelorPrintBillEntity.FieldOrderNumber, pageArray.GetStringParameterName("order", 0)));
                paras.AddRange(StringExtent.GetStringParameterValue(pageArray, "order", 0));
                #endregion
            }
            else
            {
                #region 筛选条件，时间与店铺必选，检查时间跨度
                if (string.IsNullOrWhiteSpace(startDate))
                {
                    XtraMessageBox.Show("请选择创建开始时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnQuery.Enabled = true;
                    return;
                }

                if (string.IsNullOrWhiteSpace(endDate))
                {
                    XtraMessageBox.Show("请选择创建结束时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnQuery.Enabled = true;
                    return;
                }

                // DateTime.Parse throws on text it cannot read. Days is truncated, so a span of 31
                // days and 23 hours passes, while 32 days is rejected.
                TimeSpan dateDiff = DateTime.Parse(endDate) - DateTime.Parse(startDate);

                //时间跨度大于31天不允许查询，避免导致数据库宕机
                if (dateDiff.Days > 31)
                {
                    XtraMessageBox.Show("最多选择查询31天数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnQuery.Enabled = true;
                    return;
                }

                // An empty or "0" shop id counts as no shop selected.
                string serverWebsite = GetSelectOrderInfo(cmbShop).ShopId;
                if (serverWebsite == null || string.IsNullOrWhiteSpace(serverWebsite.ToString()) || serverWebsite == "0")
                {
                    XtraMessageBox.Show("请选择店铺", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnQuery.Enabled = true;
                    return;
                }
                #endregion

                bool isReceiver = !string.IsNullOrWhiteSpace(txtReceiver);
                bool isReceiverMobile = !string.IsNullOrWhiteSpace(txtReceiverMobile);

                // Both dates were already checked as present, so this branch is always taken here.
                if (!string.IsNullOrWhiteSpace(startDate) && !string.IsNullOrWhiteSpace(endDate))
                {
                    whereList.Add(string.Format("  and {0} between datetime({1}) and datetime({2}) ", DrarelorPrintBillEntity.FieldCreateOn, "$StartDateStr", "$EndDateStr"));
                    paras.Add(new KeyValuePair<string, object>("$StartDateStr", DateTime.Parse(startDate).ToString("yyyy-MM-dd HH:mm:ss")));
                    // Adding one day and subtracting one second gives 23:59:59 of the chosen end
                    // day, so the whole end day falls inside the between range.
                    paras.Add(new KeyValuePair<string, object>("$EndDateStr", DateTime.Parse(endDate).AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                }

                if (isReceiver)
                {
                    // Wrapping the text in % makes this a substring match, and any % or _ typed by
                    // the user also acts as a wildcard.
                    whereList.Add(string.Format("  and {0} like {1} ", DrarelorPrintBillEntity.FieldReceiveMan, "$" + DrarelorPrintBillEntity.FieldReceiveMan));
                    paras.Add(new KeyValuePair<string, object>("$" + DrarelorPrintBillEntity.FieldReceiveMan, "%" + txtReceiver + "%"));
                }

                if (isReceiverMobile)
                {
                    whereList.Add(string.Format("  and {0} like {1} ", DrarelorPrintBillEntity.FieldReceivePhone, "$" + DrarelorPrintBillEntity.FieldReceivePhone));
                    paras.Add(new KeyValuePair<string, object>("$" + DrarelorPrintBillEntity.FieldReceivePhone, "%" + txtReceiverMobile + "%"));
                }

                if (!string.IsNullOrWhiteSpace(serverWebsite.ToString()) && serverWebsite != "0")
                {
                    // The shop id is matched as a substring of the FieldSurplus2 column, not by
                    // equality.
                    whereList.Add(string.Format("  and {0} like {1} ", DrarelorPrintBillEntity.FieldSurplus2, "$" + DrarelorPrintBillEntity.FieldSurplus2));
                    paras.Add(new KeyValuePair<string, object>("$" + DrarelorPrintBillEntity.FieldSurplus2, "%" + serverWebsite + "%"));
                }
            }

            // Every parameter name carries the "$" prefix that the clauses above use as
            // placeholders.
            IDbDataParameter[] parameters = DbHelper.MakeParameters(paras);
            // Because the list starts with " 1=1 ", every later clause can begin with "and".
            cmdStr = String.Join(" ", whereList);
            dbParameters = parameters;
            // The filter and parameters are stored in the form's fields first, so the reload that
            // follows uses this query.
            Bind();

            // The query button is re-enabled here only when MakeParameters returned a non-null
            // array.
            if (parameters != null)
                btnQuery.Enabled = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.dateStart.Text = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            this.dateEnd.Text = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            this.txtOrderNo.Text = "";
            this.dateStart.Text = "";
            this.dateEnd.Text = "";
            this.txtReceiverName.Text = "";
            this.txtReceiverPhone.Text = "";
            // Resets to a match-all condition with no parameters, so Bind reloads without any
            // filter.
            cmdStr = " 1=1 ";
            dbParameters = null;
            Bind();
        }

        private void barExc_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Import is allowed only when the shop selection's string form is non-empty.
            object server = GetSelectOrderInfo(cmbShop);
            if (server != null && !string.IsNullOrWhiteSpace(server.ToString()))
            {
                Form frm = new FrmImportLocalExcel();
                frm.Owner = this;

                bool success = false;

                // Whatever the dialog result, the query is rerun afterwards so the grid reflects
                // any imported rows. The dialog is disposed only when the result is not OK.
                if (((FrmImportLocalExcel)frm).ShowDialog() == DialogResult.OK)
                {
                    success = true;
                }

                if (success)
                {
                    SetSqlWhere(sender, e);
                }
                else
                {
                    frm.Dispose();
                    SetSqlWhere(sender, e);
                }
            }
            else
            {
                XtraMessageBox.Show("您还没有创建店铺，请先进行维护!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void barDownEx_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This handler only warns when no shop is selected and does nothing more.
            object server = GetSelectOrderInfo(cmbShop);
            if (server == null || string.IsNullOrWhiteSpace(server.ToString()))
            {
                XtraMessageBox.Show("您还没有创建店铺，请先进行维护!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 删除选中的记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Disabled so the delete cannot start again while it runs; it is re-enabled on every
            // path that leaves the method.
            barDelete.Enabled = false;

            bool flag = this.gridViewBills.RowCount > 0;
            if (flag)
            {
                List<string> billOneceNoList = new List<string>();
                // A row is selected only when its Check cell is non-null and parses as true.
                // Values that TryParse cannot read become false and are skipped.
                for (int i = 0; i < this.gridViewBills.RowCount; i++)
                {
                    object check = this.gridViewBills.GetRowCellValue(i, this.gridViewBills.Columns["Check"]);
                    if (check == null)
                        continue;

                    bool flag2;
                    bool.TryParse(check.ToString(), out flag2);
                    if (flag2)
                    {
                        // Ids are collected as strings and passed one by one to the manager's
                        // Delete.
                        object id = gridViewBills.GetRowCellValue(i, "Id");
                        billOneceNoList.Add(id.ToString());
                    }
                }

                if (billOneceNoList.Any())
                {
                    // Cancel returns here with nothing deleted.
                    if (XtraMessageBox.Show(string.Format("确定删除选中的{0}条记录吗？", billOneceNoList.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        barDelete.Enabled = true;
                        return;
                    }

                    // Opens its own SQLite connection to the bill print database rather than using
                    // DBConHelper.DbHelper.
                    IDbHelper DbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
                    try
                    {
                        // All deletes share one transaction, so a failure partway rolls back the
                        // earlier ones as well.
                        DbHelper.BeginTransaction();
                        DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DbHelper);
                        foreach (var delOne in billOneceNoList)
                        {
                            manager.Delete(delOne);
                        }

                        DbHelper.CommitTransaction();
                        // The grid reloads only after a successful commit.
                        Bind();
                    }
                    catch (Exception ex)
                    {
                        barDelete.Enabled = true;
                        // Rolls back the whole batch before the exception is reported.
                        DbHelper.RollbackTransaction();
                        ProcessException(ex);
                    }
                    finally
                    {
                        // The connection is closed after both success and failure.
                        if (DbHelper != null) DbHelper.Close();
                    }
                }
                else
                {
                    // Rows exist, but none of them is checked.
                    XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            barDelete.Enabled = true;
        }

    }
}
