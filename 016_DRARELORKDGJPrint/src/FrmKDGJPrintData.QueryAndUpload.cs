/*
 * Handles three toolbar and button actions on the print-data grid, and each one is gated by
 * AppContext.RegulatePasErr with its own code. The query handler builds a SQL filter string and a
 * matching parameter list, stores them in cmdStr and dbParameters, and calls QueryData. The
 * branch-code action collects the Id of every checked row and opens FrmBranchCode, then re-queries
 * when that dialog returns OK. The upload action copies the checked records into printBillList,
 * sizes the progress bar, and runs UploadCheckedRecords on a background task followed by
 * OnTaskCompleted.
 */
using DRARELOR.KDGJPrint.CommonModule.Print;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil;
using DotNet.Utilities;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    {
        #region OnLoad
        /// <summary>
        /// Searches in one of two modes: by a pasted list of order numbers, or by a required date
        /// range plus optional name and phone filters.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A true result stops the query before any input is read.
            if (AppContext.RegulatePasErr(148))
                return;

            string BillData = (string)(this.memoEdit.EditValue);
            //开始-截止 2个时间
            string beginTime = (string)(this.dateEdit1.EditValue);
            string endTime = (string)this.dateEdit2.EditValue;
            string receiveCustomer = (string)this.textEdit1.EditValue;
            string receiveTel = (string)this.textEdit2.EditValue;
            string sendCustomer = (string)this.textEdit3.EditValue;
            string sendTel = (string)this.textEdit4.EditValue;

            // Each placeholder written into a tempList fragment needs a key of the same name in
            // this list, or the query cannot bind it.
            List<KeyValuePair<string, object>> lstGridInsertParameters = new List<KeyValuePair<string, object>>();
            var tempList = new List<string>();
            // The " 1=1 " seed lets every later fragment start with "and", whichever filters are
            // present.
            tempList.Add(" 1=1 ");

            bool isReceiveCustomer = !string.IsNullOrWhiteSpace(receiveCustomer);
            bool isSendCustomer = !string.IsNullOrWhiteSpace(sendCustomer);
            bool isReceiveTel = !string.IsNullOrWhiteSpace(receiveTel);
            bool isSendTel = !string.IsNullOrWhiteSpace(sendTel);
            bool isBillSn = !string.IsNullOrWhiteSpace(BillData);

            bool isBeginTime = !string.IsNullOrWhiteSpace(beginTime);
            bool isEndTime = !string.IsNullOrWhiteSpace(endTime);

            string[] data = null;
            var temp_db = DBConHelper.DbHelper;

            // When order numbers are given, the date, name and phone fields are ignored entirely.
            if (isBillSn)
            {
                //所有订单号都需要转化位",“分隔,这样可以精确搜索.
                string formatBillData = BillData.Replace("\r", "").Replace("\n", ",");
                // For example, "A1\r\nA2\nA3" becomes "A1,A2,A3" and splits into three entries. A
                // blank line still yields an empty entry, and that entry counts toward the limit.
                data = formatBillData.Split(',');
                // The check counts entries after splitting, so 500 are accepted and 501 are
                // rejected.
                if (data.Count() > 500)
                {
                    //订单号"个数最大不能超过500个")
                    MessageBox.Show("订单号查询最多500个", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The same "order" prefix is passed to GetStringParameterName below, so the names
                // in the IN list line up with these values.
                var order_parameter = data.GetStringParameterValue("order");
                lstGridInsertParameters.AddRange(order_parameter);
                tempList.Add(string.Format("  and {0} in {1} ", DrarelorPrintBillEntity.FieldOrderNumber, data.GetStringParameterName("order")));
            }
            else
            {
                // In date mode, both ends of the range must be filled in before anything is
                // parsed.
                if (string.IsNullOrEmpty(beginTime))
                {
                    MessageBox.Show("请选择创建开始时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (string.IsNullOrEmpty(endTime))
                {
                    MessageBox.Show("请选择创建结束时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                DateTime startDate = Convert.ToDateTime(beginTime);
                DateTime enDateTime = Convert.ToDateTime(endTime);

                // Days is truncated to whole days, so a start on day 1 and an end on day 32 gives
                // 31 and passes. An end before the start gives a negative number, which also
                // passes.
                int days = (enDateTime - startDate).Days;
                //最多选择31天数据
                if (days > 31)
                {
                    MessageBox.Show("最多选择查询31天数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // End dates after a fixed cutoff are refused, and the message directs the user to
                // another screen for that data.
                if (enDateTime > new DateTime(2017, 5, 22))
                {
                    MessageBox.Show("这里只可以查询2017.05.22之前本地的数据,如果是5.22以后的数据请前往【订单管理】-【订单管理】导出", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (isBeginTime && isEndTime)
                {
                    // The SQL datetime() function wraps the $-prefixed placeholders, which receive
                    // the formatted strings added just below.
                    tempList.Add(string.Format("  and {0} between datetime({1}) and datetime({2}) ", DrarelorPrintBillEntity.FieldCreateOn, "$StartDateStr", "$EndDateStr"));
                    lstGridInsertParameters.Add(new KeyValuePair<string, object>("$StartDateStr", Convert.ToDateTime(beginTime).ToString("yyyy-MM-dd HH:mm:ss")));
                    // The end value is stretched to the last second of its day, so an end of
                    // midnight becomes 23:59:59 on that day and the whole day is included.
                    lstGridInsertParameters.Add(new KeyValuePair<string, object>("$EndDateStr", Convert.ToDateTime(endTime).AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                }

                if (isReceiveCustomer)
                {
                    // Each name or phone filter uses its column name with a "$" prefix as the
                    // parameter name.
                    tempList.Add(string.Format("  and {0} like {1} ", DrarelorPrintBillEntity.FieldReceiveMan, "$" + DrarelorPrintBillEntity.FieldReceiveMan));
                    // The value is wrapped in % signs, so it matches anywhere in the field: "Li"
                    // matches any name containing "Li".
                    lstGridInsertParameters.Add(new KeyValuePair<string, object>("$" + DrarelorPrintBillEntity.FieldReceiveMan, string.Format("%{0}%", receiveCustomer)));
                }

                if (isReceiveTel)
                {
                    tempList.Add(string.Format("  and {0} like {1} ", DrarelorPrintBillEntity.FieldReceivePhone, "$" + DrarelorPrintBillEntity.FieldReceivePhone));
                    lstGridInsertParameters.Add(new KeyValuePair<string, object>("$" + DrarelorPrintBillEntity.FieldReceivePhone, string.Format("%{0}%", receiveTel)));
                }

                if (isSendCustomer)
                {
                    tempList.Add(string.Format("  and {0} like {1} ", DrarelorPrintBillEntity.FieldSendMan, "$" + DrarelorPrintBillEntity.FieldSendMan));
                    lstGridInsertParameters.Add(new KeyValuePair<string, object>("$" + DrarelorPrintBillEntity.FieldSendMan, string.Format("%{0}%", sendCustomer)));
                }

                if (isSendTel)
                {
                    tempList.Add(string.Format("  and {0} like {1} ", DrarelorPrintBillEntity.FieldSendPhone, "$" + DrarelorPrintBillEntity.FieldSendPhone));
                    lstGridInsertParameters.Add(new KeyValuePair<string, object>("$" + DrarelorPrintBillEntity.FieldSendPhone, string.Format("%{0}%", sendTel)));
                }
            }

            // QueryData reads these two fields, so both must be set before it is called.
            cmdStr = string.Join(" ", tempList);
            dbParameters = temp_db.MakeParameters(lstGridInsertParameters);
            QueryData();
        }


        /// <summary>
        /// Opens the branch-code dialog for the checked rows and refreshes the grid if the dialog
        /// confirms.
        /// </summary>
        private void btnBranchCode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (AppContext.RegulatePasErr(152))
                return;

            // An empty grid gets the same message as a grid with nothing checked.
            var checkCount = gridView.RowCount > 0;

            if (checkCount)
            {
                var idList = new List<string>();

                for (int i = 0; i < gridView.RowCount; i++)
                {
                    // Cells in the Check column that are null are skipped. Other values are parsed
                    // from their text, so anything that is not "True" or "False" counts as
                    // unchecked.
                    var editValue = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                    if (editValue == null)
                    {
                        continue;
                    }

                    bool isChecked;
                    bool.TryParse(editValue.ToString(), out isChecked);

                    if (!isChecked)
                        continue;

                    var Id = gridView.GetRowCellValue(i, "Id");
                    idList.Add(Id.ToString());
                }

                if (idList.Any())
                {
                    Form frm = new FrmBranchCode(idList);
                    frm.Owner = this;

                    // The grid is re-queried with the stored cmdStr and dbParameters only on OK.
                    // The form is disposed whichever result comes back.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        QueryData();
                    }
                    frm.Dispose();
                }
                else
                    MessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                MessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        /// <summary>
        /// Uploads the checked records in the background and reports progress on the progress bar.
        /// </summary>
        private void btnUpload_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This gate is the reverse of the other two handlers: work goes ahead only when the
            // call returns false.
            if (!AppContext.RegulatePasErr(156))
            {
                try
                {
                    bool count = gridView.RowCount > 0;
                    if (count)
                    {
                        // The result is kept in the printBillList field rather than a local
                        // variable.
                        printBillList = GetCheckedRecord(gridView);

                        if (printBillList == null || printBillList.Count == 0)
                        {
                            MessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // tempCount is captured by the lambda below and passed by reference to
                        // UploadCheckedRecords, so it lives in the closure rather than on this
                        // method's stack.
                        int tempCount = 0;
                        // The bar's range equals the number of checked records, so each uploaded
                        // record can be one step.
                        progressBar.Maximum = printBillList.Count;
                        progressBar.Value = 0;
                        var printBillManager = new DrarelorPrintBillManager(DBConHelper.DbHelper);

                        // The task is created and then started explicitly. ContinueWith with no
                        // options runs OnTaskCompleted after the task ends, whether it succeeded
                        // or faulted, on the default task scheduler.
                        Task uploadTask = new Task(() => UploadCheckedRecords(printBillManager, ref tempCount));
                        uploadTask.Start();
                        uploadTask.ContinueWith(OnTaskCompleted);
                    }
                    else
                        MessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    // Only exceptions from the synchronous setup reach this handler. Failures
                    // inside the upload task surface through the task handed to OnTaskCompleted.
                    base.ProcessException(ex);
                }
            }
        }
        #endregion
    }
}
