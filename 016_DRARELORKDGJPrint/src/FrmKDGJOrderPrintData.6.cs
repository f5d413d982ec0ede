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
using DRARELOR.KDGJModel.Print;
using DRARELOR.KDGJPrint.CommonModule.Order;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.CommonModule.SendLetter;
using DRARELOR.KDGJPrint.Manager.SendLetter;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Model;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJModel.UploadOrder;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.PrintStretegyFactory;
using DRARELOR.KDGJPrint.Utilities.HttpInvoker;
using DRARELOR.KDGJPrint.Utilities.Other;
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
                int count = cO431WxLye.RowCount;
                if (count > 0)
                {
                    avr = GetCheckedRecord(cO431WxLye);
                    if (avr == null || avr.Count == 0)
                    {
                        XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The progress bar's range is the number of checked records, and it restarts
                    // at zero on every submission.
                    lE7IUKPpKD.Maximum = avr.Count;
                    lE7IUKPpKD.Value = 0;

                    // dowork runs on a thread-pool thread, so this try/catch covers only the
                    // setup. Exceptions thrown inside dowork land on the task and never reach
                    // ProcessException.
                    Task task = new Task(dowork);
                    task.Start();
                    // ContinueWith is given no scheduler, so aww runs off the UI thread once
                    // dowork ends, whether dowork succeeded or failed.
                    task.ContinueWith(aww);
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
            oqoIYtmesy.Visible = false;
            // With ten rows or fewer the scroll button stays hidden.
            if (cO431WxLye.RowCount <= 10)
            {
                return;
            }
            topRow = cO431WxLye.RowCount / 2;
            Type type = cO431WxLye.GetType();
            type.GetField("fViewInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            // The grid's scroll position is read from its private scrollInfo field by reflection.
            // If that read gives null, the button stays hidden.
            ScrollInfo scrollInfo = type.GetField("scrollInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cO431WxLye) as ScrollInfo;
            if (scrollInfo == null) return;
            // Past the halfway row the button offers a jump to the top, otherwise a jump to the
            // bottom. With 40 rows the threshold is 20, so position 25 shows "返回顶部".
            if (scrollInfo.VScrollPosition > topRow)
            {
                oqoIYtmesy.Visible = true;
                oqoIYtmesy.Text = "返回顶部";
            }
            else
            {
                oqoIYtmesy.Visible = true;
                oqoIYtmesy.Text = "返回底部";
            }
        }

        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if ((e.Column.FieldName == "打印状态"))
            {
                if (string.IsNullOrEmpty(e.DisplayText))
                {
                    // Only the displayed text changes; the cell value itself stays empty.
                    e.DisplayText = "等待提交给打印机";
                }
            }
        }

        private void btnRoll_Click(object sender, System.EventArgs e)
        {
            int topRow = cO431WxLye.TopRowIndex;
            // The button caption doubles as its mode, so these strings must exactly match the ones
            // set in gridView1_ColumnFilterChanged.
            if (oqoIYtmesy.Text == "返回顶部")
            {
                if (topRow == 0)
                {
                    cO431WxLye.TopRowIndex = cO431WxLye.RowCount - 1;
                }
                cO431WxLye.TopRowIndex = 0;
                // This ticks the Check cell of the row that was at the top before the jump, not
                // the row now shown.
                cO431WxLye.SetRowCellValue(topRow, cO431WxLye.Columns["Check"], true);
            }
            else if (oqoIYtmesy.Text == "返回底部")
            {
                if (topRow == cO431WxLye.RowCount - 1)
                {
                    cO431WxLye.TopRowIndex = 0;
                }
                cO431WxLye.TopRowIndex = cO431WxLye.RowCount - 1;
                cO431WxLye.SetRowCellValue(topRow, cO431WxLye.Columns["Check"], true);
            }
        }
        #endregion

        #region 查询时计算查询日期 清空查询条件
        private void btnClearOrderNumber_Click(object sender, System.EventArgs e)
        {
            oj4ImV1Bu4.Text = "";
            oj4ImV1Bu4.Focus();
        }

        private void clearQueryCondition(object sender, System.EventArgs e)
        {
            EJtIPio7r4.Text = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            awi.Text = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");
            oj4ImV1Bu4.Text = "";
            EJtIPio7r4.Text = "";
            awi.Text = "";
            EU8IVUjgQp.Text = "";
            ayNITEPvFy.Text = "";
            // The stored filter is reset to an always-true condition with no parameters, so no
            // earlier filter is carried over.
            cmdStr = " 1=1 ";
            dbParameters = null;
            Tae0kPbml();
        }
        #endregion
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            int max = 500;
            // Order numbers may be separated by newlines or commas, and empty entries are dropped,
            // so "A1\nA2,,A3" gives three numbers.
            var mailNos = oj4ImV1Bu4.Text.Replace("\n", ",").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Date range, print status and platform are required only when no order numbers are
            // entered. When numbers are entered, only the 500 limit applies.
            if (string.IsNullOrWhiteSpace(oj4ImV1Bu4.Text))
            {
                string orderStartTime = EJtIPio7r4.Text;
                if (string.IsNullOrEmpty(orderStartTime))
                {
                    XtraMessageBox.Show("请选择下单开始时间", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string orderEndTime = awi.Text;
                if (string.IsNullOrEmpty(orderEndTime))
                {
                    XtraMessageBox.Show("请选择下单结束时间", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                TimeSpan time = Convert.ToDateTime(orderEndTime) - Convert.ToDateTime(orderStartTime);
                // Days is the whole-day part of the span, so a 7-day range passes and an 8-day
                // range is rejected.
                if (time.Days > 7)
                {
                    XtraMessageBox.Show("最多选择查询7天数据", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                object printStatus = VKNIaQfrij.EditValue;
                if (printStatus == null || string.IsNullOrEmpty(printStatus.ToString()))
                {
                    XtraMessageBox.Show("请选择打印状态", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                object shopId = sD3I1xdExo.EditValue;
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
            if (avs)
            {
                fmALBw1xV();
            }
            else
            {
                awm();
                // The sender dialog is only offered. The list below is reloaded whether or not the
                // user maintains a sender.
                if (fNw3Cb5AsR == null)
                {
                    if (XtraMessageBox.Show("未填写默认发件人,请维护发件人后获取订单 是否维护默认发件人？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        FrmAddSendMan frm = new FrmAddSendMan();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
            }
            Tae0kPbml();
        }

        #region 打印订单
        /// <summary>
        /// 打印选中的订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barPrintOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (cO431WxLye.RowCount <= 0)
            {
                XtraMessageBox.Show("请添加运单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<DrarelorOrderPrintBillEntity> printBills = new List<DrarelorOrderPrintBillEntity>();
            // This SQLite helper belongs to this method and is closed in finally, including on the
            // early return below.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            try
            {
                DrarelorOrderPrintBillManager printBillManager = new DrarelorOrderPrintBillManager(dbHelper);
                int emptyBigPenCount = 0;
                for (int i = 0; i < cO431WxLye.RowCount; i++)
                {
                    object check = cO431WxLye.GetRowCellValue(i, cO431WxLye.Columns["Check"]);
                    if (check != null)
                    {
                        bool isChecked;
                        // A Check value that is not a boolean parses as false, and the row is
                        // skipped.
                        bool.TryParse(check.ToString(), out isChecked);
                        if (isChecked)
                        {
                            object id = cO431WxLye.GetRowCellValue(i, "Id");
                            object bigPen = cO431WxLye.GetRowCellValue(i, "大头笔");
                            if (bigPen == null || string.IsNullOrWhiteSpace(bigPen.ToString()))
                            {
                                emptyBigPenCount++;
                            }
                            DrarelorOrderPrintBillEntity printBill = (DrarelorOrderPrintBillEntity)printBillManager.GetObject(id.ToString());
                            printBills.Add(printBill);
                        }
                    }
                }
                // Rows with an empty 大头笔 are still loaded, but any one of them cancels the whole
                // print and the message reports how many there are.
                if (emptyBigPenCount > 0)
                {
                    XtraMessageBox.Show(string.Format("选择的订单有 {0} 条大头笔为空 请点击系统上方更新大头笔", emptyBigPenCount), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
            if (!printBills.Any())
            {
                XtraMessageBox.Show("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            OrderPrintOrSendModel printOrSendModel = new OrderPrintOrSendModel();
            printOrSendModel.ShopId = MwYNrJjrp();
            FrmOrderPrintDataPTMD frmPrint = new FrmOrderPrintDataPTMD(printBills, printOrSendModel);
            frmPrint.Owner = this;
            // Only an OK result refreshes the list, and the refresh follows the same avs switch as
            // the query.
            if (frmPrint.ShowDialog() == DialogResult.OK)
            {
                if (avs)
                {
                    wF7QUjg9y();
                }
                else
                {
                    NfXsm1uO2();
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmPrint.Dispose();
        }
        #endregion

    }
}
