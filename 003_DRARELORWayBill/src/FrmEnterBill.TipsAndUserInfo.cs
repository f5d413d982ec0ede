/*
 * Drives several parts of the waybill-entry form: it toggles a screen-sized warning overlay by the
 * status label's tag, nudges the bill-code box back and forth on a counter, and gates and opens
 * the order-import dialog. A phone lookup sends a JSON request to the sort service and passes any
 * matches to a picker form through a delegate. It then copies the chosen person's name, area and
 * address into the sender or recipient fields, resolving the area against the lookup's table.
 * Other handlers open the web portal for a logged-on user, refresh a sequence counter and export
 * the area list to Excel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using OrderSDK;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录单
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        #region 窗体代码
        /// <summary>
        /// Matches QueryUserForm.SetTextValues: it carries the result rows as a table plus the
        /// lookup type, so the picker can be loaded before it is shown.
        /// </summary>
        public delegate void MyDelegate(DataTable dt, string type);

        //设置提示层
        private void UpdateLayout()
        {
            // A null tag on the status label means the warning should show; any non-null tag hides
            // both the panel and the label.
            if (StatusLabel.Tag == null)
            {
                ProgressPanel.Visible = true;
                // Sized to the primary screen's working area, which excludes the taskbar, and the
                // label fills the panel, so the warning text covers that whole area.
                ProgressPanel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                ProgressPanel.Height = Screen.PrimaryScreen.WorkingArea.Height;
                StatusLabel.Visible = true;
                StatusLabel.Width = ProgressPanel.Width;
                StatusLabel.Height = ProgressPanel.Height;
                StatusLabel.Text = (string)GetBillWarningMessage();
            }
            else
            {
                ProgressPanel.Visible = false;
                StatusLabel.Visible = false;
            }
        }

        private void OnSenderEditActivated(object sender, EventArgs e)
        {
            ShakeControl(BillCodeEdit);
        }

        //抖动控件
        private void ShakeControl(Control ctrl)
        {
            // Two-step nudge: with repeatCount 0 the control moves 2 px right, and with 1 it moves
            // back 2 px, so each pair of calls ends where it started.
            int current = repeatCount;
            if (current == 0)
            {
                ctrl.Location = new Point(ctrl.Location.X + 2, ctrl.Location.Y);
                repeatCount++;
                return;
            }
            if (current == 1)
            {
                ctrl.Location = new Point(ctrl.Location.X - 2, ctrl.Location.Y);
                repeatCount = 0;
                // Each completed right-left pair counts once; on the fourth pair (the eighth call)
                // both counters are back at zero and ResetTimer is stopped, which ends the shake.
                pressCount++;
                if (pressCount == 4)
                {
                    pressCount = 0;
                    ResetTimer.Stop();
                }
            }
        }

        //导入淘宝订单
        private void OnImportTaoBaoClick(object sender, ItemClickEventArgs e)
        {
            // Checked before the dialog is created, so refused accounts only see the message and
            // the method returns.
            if (BaseSystemInfo.UserInfo.CompanyCode == "02100" || BaseSystemInfo.UserInfo.CompanyCode == "88888")
            {
                ShowConfirmMessage("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            FrmImportTaoBaoData frm = new FrmImportTaoBaoData();
            frm.Owner = this;
            // The dialog is modal and owned by this form; only an OK result triggers a refresh,
            // and the dialog is disposed after it closes.
            if (frm.ShowDialog() == DialogResult.OK)
                OnRefreshItemClick(null, null);
            frm.Dispose();
        }

        /// <summary>
        /// 根据电话查询用户信息
        /// </summary>
        public void GetUserInformation(string type, string phone, out string result)
        {
            try
            {
                // The phone number, the user's company code and the user code are serialised as
                // JSON and sent in UTF-8 to SortServiceUrl under the QUERY_USER_INFO method. The
                // reply text is then deserialised into a QueryUserInfoResultEntity.
                QueryUserInfoResultEntity entity = (QueryUserInfoResultEntity)DeserializeJson(OrderRequest.Send((string)SerializeToJson(new { telphone = phone, useSiteCode = BaseSystemInfo.UserInfo.CompanyCode, useCode = BaseSystemInfo.UserInfo.Code }), SortServiceUrl, Encoding.UTF8, false, "YOUR_APP_KEY", "QUERY_USER_INFO", "drarelor", null).ToString(), typeof(QueryUserInfoResultEntity));
                string status = (string)GetStatusCode(entity);
                // result is empty for SUCCESS and for any status other than NOT_FOUND_DATA; only
                // that status and an exception set the not-found message.
                if (status == "SUCCESS")
                {
                    if (entity.result != null)
                    {
                        // The delegate loads the matched rows and the type into QueryUserForm, and
                        // the wait indicator is hidden before the picker opens.
                        fillCallback = new MyDelegate(QueryUserForm.SetTextValues);
                        fillCallback(CommonValidate.ListToTable<DRARELOR.WayBill.Utilities.result>(entity.result), type);
                        HideWaitIndicator(splashManager);
                        if (QueryUserForm.ShowDialog() == DialogResult.OK)
                        {
                            object userInfo = GetUserInfoEntity(QueryUserForm);
                            string province = (string)GetProvince(userInfo);
                            string city = (string)GetCity(userInfo);
                            string country = (string)GetCountry(userInfo);
                            // 寄件 fills the first group of fields and 收件 the second; any other type
                            // still shows the picker but writes nothing.
                            if (type == "寄件")
                            {
                                SenderNameText.Text = (string)GetFilterName(userInfo);
                                // The area is first set as "province-city-district"; if the
                                // editor's text reads back empty, the bound area table is searched
                                // instead.
                                SenderAreaLookUp.Text = string.Concat(new string[] { province, "-", city, "-", country });
                                if (string.IsNullOrEmpty(SenderAreaLookUp.Text))
                                {
                                    DataTable areaTable = SenderAreaLookUp.Properties.DataSource as DataTable;
                                    if (areaTable != null)
                                    {
                                        // Rows are narrowed by full name containing the province,
                                        // then the city, then the district, and a row is used only
                                        // when exactly one is left. For example, 5 province rows,
                                        // 2 city rows and 1 district row pick that row, while 2
                                        // district rows leave the text empty.
                                        DataRow[] provinceRows = areaTable.Rows.Cast<DataRow>().Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains(province)).ToArray();
                                        if (provinceRows.Length > 0)
                                        {
                                            DataRow[] cityRows = provinceRows.Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains(city)).ToArray();
                                            if (cityRows.Length > 0)
                                            {
                                                DataRow[] countryRows = cityRows.Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains(country)).ToArray();
                                                if (countryRows.Length == 1)
                                                    SenderAreaLookUp.Text = countryRows[0][BaseAreaEntity.FieldFullName].ToString();
                                            }
                                        }
                                    }
                                }
                                // If the text is still empty after matching, the area falls back
                                // to CachedValue.
                                if (string.IsNullOrEmpty(SenderAreaLookUp.Text))
                                    SenderAreaLookUp.Text = CachedValue;
                                SenderAddressEdit.Text = (string)GetFilterAddress(userInfo);
                                // The person's uuid is kept in ScanText here; the recipient branch
                                // stores it in LastScanCode instead.
                                ScanText = (string)GetUuid(userInfo);
                            }
                            else if (type == "收件")
                            {
                                ReceiverNameText.Text = (string)GetFilterName(userInfo);
                                // Same resolution as the sender branch, but run against
                                // ReceiverAreaLookUp's bound table.
                                ReceiverAreaLookUp.Text = string.Concat(new string[] { province, "-", city, "-", country });
                                if (string.IsNullOrEmpty(ReceiverAreaLookUp.Text))
                                {
                                    DataTable areaTable = ReceiverAreaLookUp.Properties.DataSource as DataTable;
                                    if (areaTable != null)
                                    {
                                        DataRow[] provinceRows = areaTable.Rows.Cast<DataRow>().Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains(province)).ToArray();
                                        if (provinceRows.Length > 0)
                                        {
                                            DataRow[] cityRows = provinceRows.Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains(city)).ToArray();
                                            if (cityRows.Length > 0)
                                            {
                                                DataRow[] countryRows = cityRows.Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains(country)).ToArray();
                                                if (countryRows.Length == 1)
                                                    ReceiverAreaLookUp.Text = countryRows[0][BaseAreaEntity.FieldFullName].ToString();
                                            }
                                        }
                                    }
                                }
                                if (string.IsNullOrEmpty(ReceiverAreaLookUp.Text))
                                    ReceiverAreaLookUp.Text = CachedValue;
                                ReceiverAddressText.Text = (string)GetFilterAddress(userInfo);
                                LastScanCode = (string)GetUuid(userInfo);
                            }
                        }
                    }
                }
                else if (status == "NOT_FOUND_DATA")
                {
                    HideWaitIndicator(splashManager);
                    result = "未查到用户的信息";
                    return;
                }
                result = "";
            }
            catch (Exception ex)
            {
                // Any failure in the request, parsing or filling reports not found and is logged
                // rather than thrown.
                result = "未查到用户的信息";
                LogException(ex);
            }
        }

        //打开主系统
        private void OpenMainSystem(object sender, EventArgs e)
        {
            // Does nothing unless a user is logged on.
            if (!BaseSystemInfo.UserIsLogOn)
                return;
            string url = "http://portal.example/system/goto.aspx?OpenId={OpenId}&ReturnURL=/system/main.aspx";
            // The portal template, with its {OpenId} placeholder, is passed with the user info to
            // GetUserParameterValue, and the returned URL is opened in the browser.
            url = (string)GetUserParameterValue(BaseSystemInfo.UserInfo, url, null);
            OpenUrlInBrowser(url);
        }

        //刷新
        private void OnRefreshTick(object sender, EventArgs e)
        {
            // loadingHint stays disabled while the next sequence number is fetched and is enabled
            // again afterwards; the label ends up showing that number formatted with the invariant
            // culture.
            loadingHint.Enabled = false;
            statusLabel.Text = "正在刷新...";
            statusLabel.Text = GetNextSequenceNumber().ToString(CultureInfo.InvariantCulture);
            loadingHint.Enabled = true;
        }

        //导出省市区
        private void OnExportAreaClick(object sender, EventArgs e)
        {
            // A copy of the lookup's table is exported when it has rows: its first column is renamed
            // to the 省市区 heading and the simple-spelling column is dropped.
            DataTable areaTable = SenderAreaLookUp.Properties.DataSource as DataTable;
            if (areaTable != null && areaTable.Rows.Count > 0)
            {
                areaTable = areaTable.Copy();
                areaTable.Columns[0].ColumnName = "省市区";
                areaTable.Columns.Remove(BaseAreaEntity.FieldSimpleSpelling);
                ExcelHelper.ExportExcelFromDataTable(areaTable, "示例省市区对照表格", true, null);
                return;
            }
            // Otherwise a copy of the full (cached) area list is loaded and its third column is also
            // renamed to Id; nothing is exported when that list is empty.
            DataTable allAreas = CommonValidate.GetArea(true).Copy();
            if (allAreas.Rows.Count > 0)
            {
                allAreas.Columns[0].ColumnName = "省市区";
                allAreas.Columns[2].ColumnName = "Id";
                allAreas.Columns.Remove(BaseAreaEntity.FieldSimpleSpelling);
                ExcelHelper.ExportExcelFromDataTable(allAreas, "示例省市区对照表格", true, null);
            }
        }
        #endregion 窗体代码
    }
}
