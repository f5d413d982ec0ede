/*
 * Holds part of the bill entry form's behaviour: a full-screen warning overlay, a small shake of
 * the bill code box, a Taobao order import, a customer address lookup, a portal link, a status
 * refresh and an area table export to Excel. GetUserInformation sends the waybill number with the
 * user's company and employee codes to the order service. It passes the matches to QueryUserForm
 * through setValuesCallback and copies the chosen contact into either the sender or the receiver
 * fields. The sender and receiver area lookups share one cascading province, city and district
 * match, with DefaultLookupValue as the fallback.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using OrderSDK;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录入订单
    /// </summary>
    public partial class FrmEnterBill : DotNet.WinForm.BaseForm
    {
        #region 调整提示面板布局
        /// <summary>
        /// 调整提示面板布局
        /// </summary>
        private void ResizeLayout()
        {
            // lblLoading.Tag acts as the switch: while it is null the overlay and label are sized
            // to the primary screen's working area and show the warning text; any non-null Tag
            // hides both.
            if (lblLoading.Tag == null)
            {
                mainPanel.Visible = true;
                mainPanel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                mainPanel.Height = Screen.PrimaryScreen.WorkingArea.Height;
                lblLoading.Visible = true;
                lblLoading.Width = mainPanel.Width;
                lblLoading.Height = mainPanel.Height;
                lblLoading.Text = (string)GetBillWarningMessage();
            }
            else
            {
                mainPanel.Visible = false;
                lblLoading.Visible = false;
            }
        }
        #endregion

        #region 绑点击编辑事件
        /// <summary>
        /// 绑点击编辑事件
        /// </summary>
        private void OnSourceEditClick(object sender, EventArgs e)
        {
            ShakeControl(BillCodeEdit);
        }
        #endregion

        #region 控件抖动提示
        /// <summary>
        /// 控件抖动提示
        /// </summary>
        private void ShakeControl(Control baseControl)
        {
            // shakeStep is a two-state toggle and shakeTicks counts completed cycles; both are
            // fields, so each call does one half of a cycle. For example, step 0 moves the control
            // 2 pixels right and step 1 moves it back.
            int step = shakeStep;
            if (step == 0)
            {
                baseControl.Location = new Point(baseControl.Location.X + 2, baseControl.Location.Y);
                shakeStep++;
                return;
            }
            // Any step value other than 0 or 1 leaves the control where it is.
            if (step != 1)
            {
                return;
            }
            baseControl.Location = new Point(baseControl.Location.X - 2, baseControl.Location.Y);
            shakeStep = 0;
            shakeTicks++;
            // After four right-and-back cycles the counter is reset, so the next shake starts from
            // zero, and FocusTimer is stopped.
            if (shakeTicks == 4)
            {
                shakeTicks = 0;
                FocusTimer.Stop();
            }
        }
        #endregion

        #region 导入淘宝订单数据
        /// <summary>
        /// 导入淘宝订单数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnImportBarItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Users whose company code is one of these two values are refused before the import
            // dialog is created.
            if (BaseSystemInfo.UserInfo.CompanyCode == "02100" || BaseSystemInfo.UserInfo.CompanyCode == "88888")
            {
                MessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            FrmImportTaoBaoData frmImportTaoBaoData = new FrmImportTaoBaoData();
            frmImportTaoBaoData.Owner = this;
            // A successful import reloads the bill list; the dialog is disposed on both OK and
            // cancel.
            if (frmImportTaoBaoData.ShowDialog() == DialogResult.OK)
            {
                OnLoadBillsClick(null, null);
            }
            frmImportTaoBaoData.Dispose();
        }
        #endregion

        #region 查询客户地址信息GetUserInformation(string type)
        /// <summary>
        /// 查询客户地址信息
        /// </summary>
        public void GetUserInformation(string type)
        {
            try
            {
                // The request body carries the waybill number from ExtraInfoEdit plus the
                // logged-in user's company and employee codes; the raw response text is
                // deserialized into the result entity.
                QueryUserInfoResultEntity resultEntity = JsonConvert.DeserializeObject<QueryUserInfoResultEntity>(
                    OrderRequest.Send(
                        JsonConvert.SerializeObject(new
                        {
                            mail_no = ExtraInfoEdit.Text.Trim(),
                            org_code = BaseSystemInfo.UserInfo.CompanyCode,
                            emp_code = BaseSystemInfo.UserInfo.Code
                        }), RequestKey, Encoding.UTF8,
                        false, "YOUR_APP_ID", "QUERY_USER_INFO", "drarelor", null)
                    .ToString());
                // Returns silently, without showing the selection form, unless the status is
                // SUCCESS and a result list is present.
                if ((string)GetQueryStatusCode(resultEntity) != "SUCCESS" || resultEntity.result == null)
                {
                    return;
                }
                //发送窗体委托
                setValuesCallback = new MyDelegate(QueryUserForm.SetTextValues);
                // The result list is turned into a table and handed to QueryUserForm together with
                // type, which tells the form whether sender or receiver data is wanted.
                setValuesCallback(CommonValidate.ListToTable(resultEntity.result), type);
                // The wait form is closed before the modal selection dialog opens.
                LoadingSplash.CloseWaitForm();
                if (QueryUserForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                object userInfo = GetUserInfoEntity(QueryUserForm);
                // Builds "province-city-district" from the chosen entry; for example, parts P, C
                // and D give "P-C-D".
                string areaText = (string)GetProvince(userInfo) + "-" + (string)GetCity(userInfo) + "-" + (string)GetCountry(userInfo);
                // Only the type values "寄件" (sender) and "收件" (receiver) fill fields; any other
                // value returns after the dialog without changing anything.
                if (type == "寄件")
                {
                    ContactEdit.Text = (string)GetFilterName(userInfo);
                    gleSenderProvince.Text = areaText;
                    //查询地址详情----按省、市、区逐级匹配
                    if (string.IsNullOrEmpty(gleSenderProvince.Text))
                    {
                        DataTable province = gleSenderProvince.Properties.DataSource as DataTable;
                        if (province != null)
                        {
                            DataRow[] provinceRows = province.Rows.Cast<DataRow>().Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains((string)GetProvince(userInfo))).ToArray();
                            if (provinceRows.Length > 0)
                            {
                                DataRow[] cityRows = provinceRows.Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains((string)GetCity(userInfo))).ToArray();
                                if (cityRows.Length > 0)
                                {
                                    DataRow[] countryRows = cityRows.Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains((string)GetCountry(userInfo))).ToArray();
                                    // A district match is applied only when exactly one row
                                    // remains; zero or several matches leave the text unchanged.
                                    if (countryRows.Length == 1)
                                    {
                                        gleSenderProvince.Text = countryRows[0][BaseAreaEntity.FieldFullName].ToString();
                                    }
                                }
                            }
                        }
                    }
                    // If no match was applied, the lookup falls back to DefaultLookupValue.
                    if (string.IsNullOrEmpty(gleSenderProvince.Text))
                    {
                        gleSenderProvince.Text = DefaultLookupValue;
                    }
                    AddressEdit.Text = (string)GetFilterAddress(userInfo);
                }
                else if (type == "收件")
                {
                    ConsigneeMobileEdit.Text = (string)GetFilterName(userInfo);
                    receiverAreaLookup.Text = areaText;
                    //查询地址详情----按省、市、区逐级匹配
                    if (string.IsNullOrEmpty(receiverAreaLookup.Text))
                    {
                        DataTable province = receiverAreaLookup.Properties.DataSource as DataTable;
                        if (province != null)
                        {
                            DataRow[] provinceRows = province.Rows.Cast<DataRow>().Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains((string)GetProvince(userInfo))).ToArray();
                            if (provinceRows.Length > 0)
                            {
                                DataRow[] cityRows = provinceRows.Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains((string)GetCity(userInfo))).ToArray();
                                if (cityRows.Length > 0)
                                {
                                    DataRow[] countryRows = cityRows.Where(dr => dr[BaseAreaEntity.FieldFullName].ToString().Contains((string)GetCountry(userInfo))).ToArray();
                                    if (countryRows.Length == 1)
                                    {
                                        receiverAreaLookup.Text = countryRows[0][BaseAreaEntity.FieldFullName].ToString();
                                    }
                                }
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(receiverAreaLookup.Text))
                    {
                        receiverAreaLookup.Text = DefaultLookupValue;
                    }
                    DeclaredValueEdit.Text = (string)GetFilterAddress(userInfo);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the request, the deserialization or the field filling is passed
                // to ProcessException instead of propagating.
                ProcessException(ex);
            }

        }
        #endregion

        #region 打开网点门户
        /// <summary>
        /// 打开网点门户
        /// </summary>
        private void OpenWaybillPortal(object sender, EventArgs e)
        {
            string uriString;
            // The portal is opened only for a logged-in user; otherwise nothing happens.
            if (BaseSystemInfo.UserIsLogOn)
            {
                uriString = "http://portal.example/system/goto.aspx?OpenId={OpenId}&ReturnURL=/system/main.aspx";
                // The template carries an {OpenId} placeholder; it goes to GetUserParameterValue
                // with the current user info, and the string returned is what opens in the
                // browser.
                uriString = (string)GetUserParameterValue(BaseSystemInfo.UserInfo, uriString, null);
            }
            else
            {
                return;
            }
            OpenUrlInBrowser(uriString);
        }
        #endregion

        #region 刷新状态显示
        /// <summary>
        /// 刷新状态显示
        /// </summary>
        private void UpdateRefreshStatus(object sender, EventArgs e)
        {
            // The link is disabled for the duration of the update and enabled again afterwards.
            refreshLinkLabel.Enabled = false;
            StatusLabel.Text = "正在刷新...";
            // The label ends up showing the current time in invariant-culture format.
            StatusLabel.Text = DateTime.Now.ToString(CultureInfo.InvariantCulture);
            refreshLinkLabel.Enabled = true;
        }
        #endregion

        #region 导出省市区对照表格
        /// <summary>
        /// 导出省市区对照表格
        /// </summary>
        private void ExportAreaTable(object sender, EventArgs e)
        {
            DataTable dt = gleSenderProvince.Properties.DataSource as DataTable;
            // The area table already bound to the sender lookup is exported when it has rows.
            // Otherwise a copy of the cached area table is loaded.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Works on a copy so that renaming and removing columns does not alter the table
                // bound to the lookup.
                dt = dt.Copy();
                dt.Columns[0].ColumnName = "省市区";
                // The simple-spelling column is removed before export, so it never reaches the
                // spreadsheet.
                dt.Columns.Remove(BaseAreaEntity.FieldSimpleSpelling);
                ExcelHelper.ExportExcelFromDataTable(dt, "省市区对照表格", true, null);
                return;
            }
            DataTable area = CommonValidate.GetArea(true).Copy();
            // An empty cached area table produces no export.
            if (area.Rows.Count <= 0)
            {
                return;
            }
            area.Columns[0].ColumnName = "省市区";
            // Only the cached table has its third column renamed to Id; the bound-table path
            // renames just the first column.
            area.Columns[2].ColumnName = "Id";
            area.Columns.Remove(BaseAreaEntity.FieldSimpleSpelling);
            ExcelHelper.ExportExcelFromDataTable(area, "省市区对照表格", true, null);
        }
        #endregion
    }
}
