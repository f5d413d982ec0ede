/*
 * Handles the bill-picture screen's local data and its searches: clearing the local SQLite stores,
 * pulling picture records from the order service into the local picture table, and querying that
 * table by scan date. A search validates the two date editors, builds the SQL held in the static
 * cmdSqLite, loads the grid through LoadTable, and then asks the service for two counts shown in
 * labels. SyncPictureData and the search share the "user code + 拉取" DATA_STATE value: the sync
 * sends it with its request, and the search filters on it alongside the verified state "核对完毕".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using OrderSDK;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Properties;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Menu handler that empties every local table after the user confirms; any error outside
        /// the inner delete block is swallowed without a message.
        /// </summary>
        private void ClearLocalData(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Users of the two listed company codes are refused with a message, and nothing is
                // deleted for them.
                if (AreStringsEqual(GetCompanyCode(GetCurrentUserInfo()), "02100") || AreStringsEqual(GetCompanyCode(GetCurrentUserInfo()), "88888"))
                {
                    ShowMessageBox("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                }
                else if (ShowMessageBox("您确定要清空本地数据吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    try
                    {
                        // The picture rows live in their own SQLite database, separate from the
                        // bill database cleared below.
                        IDbHelper dbHelper = new SqLiteHelper((string)GetBillPictureConnection());
                        string commandText = "delete from DRARELOR_BILL_PICTUREDATA";
                        ExecuteNonQueryCommand(dbHelper, commandText);
                        // Reloads the grid with the last search query, so it shows the now-empty
                        // picture table.
                        LoadTable(cmdSqLite);
                        dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
                        string billSql = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILLEntity.TableName);
                        string messageSql = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILL_MESSAGEEntity.TableName);
                        string subSql = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILL_SUBEntity.TableName);
                        // The three bill-side deletes are sent as one semicolon-separated batch in
                        // a single call.
                        commandText = string.Concat(new string[] { billSql, ";", messageSql, ";", subSql, ";" });
                        ExecuteNonQueryCommand(dbHelper, commandText);
                        ShowMessageBox("成功清空数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception)
                    {
                        // A failure in either database lands here, so the picture table may
                        // already be empty when the bill tables were not cleared.
                        ShowMessageBox("数据清空失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Downloads the picture records for the current company and time window and writes them
        /// into the local picture table; returns false only when the service gives no usable reply.
        /// </summary>
        private static bool SyncPictureData(object startTime, object endTime)
        {
            string tableName = "DRARELOR_BILL_PICTUREDATA";
            IDbHelper dbHelper = (IDbHelper)CreateDbHelper(CurrentDbType.SQLite, GetBillPictureConnection());
            SQLBuilder builder = new SQLBuilder(dbHelper);
            DRARELOR_BILL_PICTUREManager manager = new DRARELOR_BILL_PICTUREManager(dbHelper);
            DataTable table = new DataTable();
            string response = OrderRequest.Send((string)SerializeToJson(new
            {
                RECORD_SITE_ID = (string)GetCompanyId(GetCurrentUserInfo()),
                START_TIME = (string)startTime,
                END_TIME = (string)endTime,
                DATA_STATE = (string)GetUserCode(GetCurrentUserInfo()) + "拉取"
            }), (string)GetUploadFileUrl(), (Encoding)GetUtf8Encoding(), true, "Test", "PictureQuery", "Test", null);
            // An empty reply or the literal text "null" is treated as no data.
            if (IsNullOrEmptyText(response) || !AreStringsNotEqual(response, "null"))
            {
                return false;
            }
            table = (DataTable)DeserializeJson(response, typeof(DataTable));
            // Records already marked "核对完毕" in the static pictureTable are dropped from the
            // download so a pull does not overwrite local verification work.
            if (FrmBillIdentification.pictureTable != null && FrmBillIdentification.pictureTable.Rows.Count > 0)
            {
                DataRow[] rowArray = FrmBillIdentification.pictureTable.Select("DATA_STATE = '核对完毕'");
                for (int k = 0; k < rowArray.Length; k++)
                {
                    DataRow row = rowArray[k];
                    // Walks backwards so RemoveAt does not shift rows that are still to be
                    // checked.
                    for (int j = table.Rows.Count - 1; j >= 0; j--)
                    {
                        if (AreStringsEqual(row["BILL_CODE"].ToString(), table.Rows[j]["BILL_CODE"].ToString()))
                        {
                            table.Rows.RemoveAt(j);
                        }
                    }
                }
            }
            List<string> list = new List<string>();
            // If every downloaded row was filtered out, nothing is written but the call still
            // counts as a success.
            if (table.Rows.Count <= 0)
            {
                return true;
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // The three date columns are rewritten as "yyyy-MM-dd HH:mm:ss" text, the form
                // SQLite's date() parses in the search's BETWEEN filter.
                table.Rows[i]["SCAN_DATE"] = ConvertObjectToDate(table.Rows[i]["SCAN_DATE"]).ToString("yyyy-MM-dd HH:mm:ss");
                table.Rows[i]["CREATEON"] = ConvertObjectToDate(table.Rows[i]["CREATEON"]).ToString("yyyy-MM-dd HH:mm:ss");
                table.Rows[i]["MODIFIEDON"] = ConvertObjectToDate(table.Rows[i]["MODIFIEDON"]).ToString("yyyy-MM-dd HH:mm:ss");
                list.Add(table.Rows[i]["BILL_CODE"].ToString());
            }
            // Existing local rows with the same bill codes are deleted first, so each bill code
            // ends up with only the freshly downloaded row.
            DeleteBillPictures(manager, ConvertListToArray(list));
            BeginDbTransaction(dbHelper);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Each row becomes one INSERT whose columns are copied by name from the
                // deserialized table, so the service's field names must match the local column
                // names.
                BeginSqlInsert(builder, tableName);
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    SetSqlValue(builder, table.Columns[j].ColumnName, table.Rows[i][table.Columns[j].ColumnName], null);
                }
                EndSqlInsert(builder);
            }
            // A failed commit is logged and rolled back without propagating; the helper is closed
            // and disposed in both cases.
            try
            {
                CommitDbTransaction(dbHelper);
            }
            catch (Exception exception)
            {
                WriteExceptionToFile(GetCurrentUserInfo(), exception, null);
                RollbackDbTransaction(dbHelper);
            }
            finally
            {
                CloseDbHelper(dbHelper);
                DisposeObject(dbHelper);
            }
            return true;
        }
        /// <summary>
        /// Search button handler; the button is disabled while running and re-enabled on every path
        /// shown.
        /// </summary>
        private void SearchPictures(object sender, EventArgs e)
        {
            List<string> list;
            string str = string.Empty;
            DateTime time;
            DateTime time2;
            TimeSpan span;
            this.QueryButton.Enabled = false;
            this.uploadStatusLabel.Text = "";
            if (!this.splashManager.IsSplashFormVisible)
            {
                this.splashManager.ShowWaitForm();
            }
            // Lets the wait form paint before the work on the UI thread continues.
            Application.DoEvents();
            this.splashManager.SetWaitFormCaption("请稍后");
            this.splashManager.SetWaitFormDescription("");
            list = new List<string>();
            str = (string)GetUserCode(GetCurrentUserInfo());
            string startText = this.startDateEdit.Text;
            time = ConvertStringToDate(startText == "" ? null : startText);
            string endText = this.endDateEdit.Text;
            time2 = ConvertStringToDate(endText == "" ? null : endText);
            span = time2.Subtract(time);
            // Both dates are required. The end must come after the start, by no more than two
            // days: a start at midnight and an end two days later at midnight gives TotalDays 2.0
            // and passes, while one minute later gives just over 2.0 and is rejected.
            if (!IsNullOrEmptyText(this.startDateEdit.Text) && !IsNullOrEmptyText(this.endDateEdit.Text))
            {
                if (span.TotalDays <= 0.0)
                {
                    ShowMessageBox("注意：截止时间大于开始时间。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.QueryButton.Enabled = true;
                }
                else if (span.TotalDays > 2.0)
                {
                    ShowMessageBox("注意：只能查询三天内的图片信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.QueryButton.Enabled = true;
                }
                else
                {
                    // The filter compares calendar dates only, so the time part of SCAN_DATE and
                    // of the inputs is ignored; double quotes in the text are doubled.
                    list.Add("date(SCAN_DATE) between date(\"" + EscapeSqlText(this.startDateEdit.Text, "\"") + "\") and date(\"" + EscapeSqlText(this.endDateEdit.Text, "\"") + "\")");
                    if (list.Count <= 0)
                    {
                        cmdSqLite = "select * from DRARELOR_BILL_PICTUREDATA where data_state = '" + EscapeSqlText(str, "'") + "拉取' or data_state = '核对完毕'";
                    }
                    else
                    {
                        // Rows pulled by the current user or already verified are shown, newest
                        // bill codes first.
                        cmdSqLite = "select * from DRARELOR_BILL_PICTUREDATA WHERE (data_state = '" + EscapeSqlText(str, "'") + "拉取' or data_state = '核对完毕') and  " + list[0] + "order by BILL_CODE desc";
                    }
                    try
                    {
                        // The query is stored in the static CommandText as well as cmdSqLite
                        // before loading.
                        FrmBillIdentification.CommandText = FrmBillIdentification.cmdSqLite;
                        LoadTable(cmdSqLite);
                        this.QueryButton.Enabled = true;
                        this.splashManager.CloseWaitForm();
                        // Counts are requested only after the grid has loaded successfully.
                        this.GetSum();
                        this.GetComplete();
                    }
                    catch (Exception exception)
                    {
                        this.splashManager.CloseWaitForm();
                        ShowMessageBox("查询超时，请稍后再试。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        WriteExceptionToFile(GetCurrentUserInfo(), exception, null);
                        this.QueryButton.Enabled = true;
                    }
                }
            }
            else
            {
                ShowMessageBox("注意：请完整填写时间查询。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.QueryButton.Enabled = true;
            }
        }
        /// <summary>
        /// Doubles each occurrence of the given quote so the text stays inside a SQL literal; "a'b"
        /// with "'" becomes "a''b", and null comes back as null.
        /// </summary>
        private static string EscapeSqlText(string text, string quote)
        {
            return text == null ? text : text.Replace(quote, quote + quote);
        }
        /// <summary>
        /// Posts the request to the service method and writes either the returned count or "计数失败"
        /// into the label; exceptions are logged rather than rethrown.
        /// </summary>
        private void RunCountRequest(object request, string method, LabelControl label)
        {
            try
            {
                string response = OrderRequest.Send((string)SerializeToJson(request), (string)GetUploadFileUrl(), (Encoding)GetUtf8Encoding(), true, "Test", method, "Test", null);
                if (IsNullOrEmptyText(response) || !AreStringsNotEqual(response, "null"))
                {
                    label.Text = "计数失败";
                }
                else
                {
                    Requeststatus status = (Requeststatus)DeserializeJson(response, typeof(Requeststatus));
                    // Only the exact message "计数成功！" is accepted; any other message leaves the
                    // label showing failure.
                    if (AreStringsEqual(GetRequestMessage(status), "计数成功！"))
                    {
                        label.Text = GetRequestData(status).ToString();
                    }
                    else
                    {
                        label.Text = "计数失败";
                    }
                }
            }
            catch (Exception exception)
            {
                WriteExceptionToFile(GetCurrentUserInfo(), exception, null);
                label.Text = "计数失败";
            }
        }
        /// <summary>
        /// Counts all records for the company in the date range, passing the editor text as typed.
        /// </summary>
        public void GetSum()
        {
            this.RunCountRequest(new
            {
                RECORD_SITE_ID = (string)GetCompanyId(GetCurrentUserInfo()),
                START_TIME = this.startDateEdit.Text,
                END_TIME = this.endDateEdit.Text
            }, "GetSum", this.SumCountLabel);
        }
        /// <summary>
        /// Same count as GetSum but narrowed to records of the current user's code.
        /// </summary>
        public void GetComplete()
        {
            this.RunCountRequest(new
            {
                RECORD_SITE_ID = (string)GetCompanyId(GetCurrentUserInfo()),
                RECORD_MAN_CODE = (string)GetUserCode(GetCurrentUserInfo()),
                START_TIME = this.startDateEdit.Text,
                END_TIME = this.endDateEdit.Text
            }, "GetComplete", this.CompleteCountLabel);
        }
    }
}
