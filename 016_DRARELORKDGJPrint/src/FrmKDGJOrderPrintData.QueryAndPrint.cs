/*
 * Lets the user query orders, reset the filters, scroll the order grid and send checked orders to
 * printing. btnQuery_Click checks the input and then reloads the grid through FromNetWork. The two
 * print handlers read the rows whose "Check" cell is true. submitPrintBills stores the checked
 * rows in the shared checkedOrders field and starts ShowExportOrderBillImage on a task.
 * barPrintOrder_ItemClick loads each checked bill from the local SQLite print store and passes the
 * list to FrmOrderPrintDataPTMD. The scroll button's caption, set in
 * gridView1_ColumnFilterChanged, decides which way btnRoll_Click scrolls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Model;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using System.Threading.Tasks;


namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 订单打印窗体类
    /// </summary>
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        /// <summary>
        /// 订单打印 （提交所选中的订单交给打印机）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void submitPrintBills(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                #region 订单打印

                List<OrderBigPenModel> printOrderSendlist = new List<OrderBigPenModel>();
                DrarelorOrderPrintBillManager printBillManager = new DrarelorOrderPrintBillManager(DBConHelper.DbHelper);
                int count = gridViewBills.RowCount;
                if (count > 0)
                {
                    // The result goes into the form field checkedOrders rather than a local, so it
                    // is set before the background task starts and stays on the form after this
                    // handler returns.
                    checkedOrders = GetCheckedRecord(gridViewBills);
                    if (checkedOrders == null || checkedOrders.Count == 0)
                    {
                        XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The progress bar runs from zero to one step per checked order, so three
                    // checked orders give a maximum of 3.
                    progressBar1.Maximum = checkedOrders.Count;
                    progressBar1.Value = 0;

                    // ShowExportOrderBillImage runs on a thread-pool thread, so this try/catch covers only the
                    // setup. Exceptions thrown inside it land on the task and never reach
                    // ProcessException.
                    Task task = new Task(ShowExportOrderBillImage);
                    task.Start();
                    // ContinueWith is given no scheduler, so HandleFaultedTask runs off the UI thread once
                    // the export ends, whether it succeeded or failed.
                    task.ContinueWith(HandleFaultedTask);
                }
                else
                {
                    XtraMessageBox.Show("请添加运单数据。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                #endregion
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        #region 滚动
        private void gridView1_ColumnFilterChanged(object sender, System.EventArgs e)
        {
            int topRow = default;
            simpleButton2.Visible = false;
            // Grids with ten rows or fewer keep the scroll button hidden.
            if (gridViewBills.RowCount <= 10)
            {
                return;
            }
            // Half the row count is the threshold. With 40 rows, a scroll position past row 20
            // offers "返回顶部" (back to top), and anything else offers "返回底部" (back to bottom).
            topRow = gridViewBills.RowCount / 2;
            Type type = gridViewBills.GetType();
            type.GetField("fViewInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            // The vertical scroll position is read through reflection from a non-public grid field
            // named "scrollInfo". If the grid type has no field of that name, GetField returns
            // null and this line throws.
            ScrollInfo scrollInfo = type.GetField("scrollInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gridViewBills) as ScrollInfo;
            if (scrollInfo == null) return;
            if (scrollInfo.VScrollPosition > topRow)
            {
                simpleButton2.Visible = true;
                // btnRoll_Click compares against these exact captions, so both places must change
                // together.
                simpleButton2.Text = "返回顶部";
            }
            else
            {
                simpleButton2.Visible = true;
                simpleButton2.Text = "返回底部";
            }
        }

        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if ((e.Column.FieldName == "打印状态"))
            {
                // This changes only the text shown in the "打印状态" column, not the cell value. An
                // empty status reads as "等待提交给打印机" (waiting to be sent to the printer).
                if (string.IsNullOrEmpty(e.DisplayText))
                {
                    e.DisplayText = "等待提交给打印机";
                }
            }
        }

        private void btnRoll_Click(object sender, System.EventArgs e)
        {
            // The top row index is captured before any scrolling, and the row at that index is the
            // one marked as checked afterwards.
            int topRow = gridViewBills.TopRowIndex;
            if (simpleButton2.Text == "返回顶部")
            {
                if (topRow == 0)
                {
                    gridViewBills.TopRowIndex = gridViewBills.RowCount - 1;
                }
                gridViewBills.TopRowIndex = 0;
                // SetRowCellValue targets the row that was at the top before the jump, not the row
                // now shown at the top.
                gridViewBills.SetRowCellValue(topRow, gridViewBills.Columns["Check"], true);
            }
            else if (simpleButton2.Text == "返回底部")
            {
                if (topRow == gridViewBills.RowCount - 1)
                {
                    gridViewBills.TopRowIndex = 0;
                }
                gridViewBills.TopRowIndex = gridViewBills.RowCount - 1;
                gridViewBills.SetRowCellValue(topRow, gridViewBills.Columns["Check"], true);
            }
        }
        #endregion

        #region 查询时计算查询日期 清空查询条件
        private void btnClearOrderNumber_Click(object sender, System.EventArgs e)
        {
            memoEdit1.Text = "";
            memoEdit1.Focus();
        }

        private void clearQueryCondition(object sender, System.EventArgs e)
        {
            dateEdit1.Text = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            dateEdit2.Text = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            memoEdit1.Text = "";
            dateEdit1.Text = "";
            dateEdit2.Text = "";
            textEdit2.Text = "";
            textEdit1.Text = "";
            // cmdStr is reset to the always-true SQL condition 1=1 and the parameters are dropped
            // before the list reloads.
            cmdStr = " 1=1 ";
            dbParameters = null;
            FromNetWork();
        }
        #endregion
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // A single query accepts at most 500 order or waybill numbers.
            int max = 500;
            // Line breaks become commas and empty pieces are dropped, so "A\n\nB,C" yields three
            // numbers.
            var mailNos = memoEdit1.Text.Replace("\n", ",").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // The date, print-status and store checks run only when no numbers are entered. A
            // number list skips them and is checked only against the 500 limit.
            if (string.IsNullOrWhiteSpace(memoEdit1.Text))
            {
                string orderStartTime = dateEdit1.Text;
                if (string.IsNullOrEmpty(orderStartTime))
                {
                    XtraMessageBox.Show("请选择下单开始时间", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string orderEndTime = dateEdit2.Text;
                if (string.IsNullOrEmpty(orderEndTime))
                {
                    XtraMessageBox.Show("请选择下单结束时间", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Date text that cannot be parsed makes Convert.ToDateTime throw, and this handler
                // has no catch.
                TimeSpan time = Convert.ToDateTime(orderEndTime) - Convert.ToDateTime(orderStartTime);
                // TimeSpan.Days counts whole days only. The 1st to the 8th gives 7 and passes,
                // while the 1st to the 9th gives 8 and is rejected.
                if (time.Days > 7)
                {
                    XtraMessageBox.Show("最多选择查询7天数据", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                object printStatus = comboBoxEdit1.EditValue;
                if (printStatus == null || string.IsNullOrEmpty(printStatus.ToString()))
                {
                    XtraMessageBox.Show("请选择打印状态", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                object shopId = cmbStoreName.EditValue;
                if (shopId == null || string.IsNullOrEmpty(shopId.ToString()))
                {
                    XtraMessageBox.Show("请选择授权平台", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (mailNos.Count() > max)
            {
                XtraMessageBox.Show($"订单号/运单号查询最多{max}个", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ///获取订单
            if (onlyRebindLocal)
            {
                // When onlyRebindLocal is set, FromNetWork1 runs first and FromNetWork still runs
                // after this branch.
                FromNetWork1();
            }
            else
            {
                LoadDefaultReceivingUser();
                // A missing default sender only offers a maintenance dialog. FromNetWork below
                // runs whether the user picks OK or Cancel.
                if (defaultReceiving_user == null)
                {
                    if (XtraMessageBox.Show("未填写默认发件人,请维护发件人后获取订单 是否维护默认发件人？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        FrmAddSendMan frm = new FrmAddSendMan();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
            }
            FromNetWork();
        }

        #region 打印订单
        /// <summary>
        /// 打印选中的订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barPrintOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewBills.RowCount <= 0)
            {
                XtraMessageBox.Show("请添加运单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<DrarelorOrderPrintBillEntity> printBills = new List<DrarelorOrderPrintBillEntity>();
            // The bills are read from the local SQLite print database, not from
            // DBConHelper.DbHelper as in submitPrintBills.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            try
            {
                DrarelorOrderPrintBillManager printBillManager = new DrarelorOrderPrintBillManager(dbHelper);
                int emptyBigPenCount = 0;
                // Every grid row is scanned, not just the visible ones, and a row counts only when
                // its "Check" value reads as true.
                for (int i = 0; i < gridViewBills.RowCount; i++)
                {
                    object check = gridViewBills.GetRowCellValue(i, gridViewBills.Columns["Check"]);
                    if (check != null)
                    {
                        bool isChecked;
                        // bool.TryParse accepts "True" or "False" in any case. Any other text
                        // leaves isChecked false and the row is skipped.
                        bool.TryParse(check.ToString(), out isChecked);
                        if (isChecked)
                        {
                            object id = gridViewBills.GetRowCellValue(i, "Id");
                            object bigPen = gridViewBills.GetRowCellValue(i, "大头笔");
                            // A checked row whose "大头笔" cell is null or blank is counted, and its
                            // bill is still loaded so the scan can finish.
                            if (bigPen == null || string.IsNullOrWhiteSpace(bigPen.ToString()))
                            {
                                emptyBigPenCount++;
                            }
                            // A null Id makes ToString throw here, and ProcessException handles
                            // it.
                            DrarelorOrderPrintBillEntity printBill = (DrarelorOrderPrintBillEntity)printBillManager.GetObject(id.ToString());
                            printBills.Add(printBill);
                        }
                    }
                }
                // A single blank "大头笔" cancels the whole print and reports how many checked orders
                // lack one.
                if (emptyBigPenCount > 0)
                {
                    XtraMessageBox.Show(string.Format("选择的订单有 {0} 条大头笔为空 请点击系统上方更新大头笔", emptyBigPenCount), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The finally block still closes the SQLite helper after this return.
                    return;
                }
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Close();
                }
            }
            // This check runs after the helper is closed, so an empty selection reports the
            // message without holding the connection open.
            if (!printBills.Any())
            {
                XtraMessageBox.Show("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            OrderPrintOrSendModel printOrSendModel = new OrderPrintOrSendModel();
            // The print form receives the bills together with the source platform name as StoreId.
            printOrSendModel.StoreId = GetSourcePlatformName();
            FrmOrderPrintDataPTMD frmPrint = new FrmOrderPrintDataPTMD(printBills, printOrSendModel);
            frmPrint.Owner = this;
            // Only an OK result refreshes the list, and the refresh follows the same onlyRebindLocal switch as
            // the query.
            if (frmPrint.ShowDialog() == DialogResult.OK)
            {
                if (onlyRebindLocal)
                {
                    FromNetWork1();
                }
                else
                {
                    BindListData();
                }
            }
            // The dialog is disposed whatever result it returns.
            frmPrint.Dispose();
        }
        #endregion

    }
}
