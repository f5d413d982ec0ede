/*
 * Fetches a page of remote orders into a local print-bill table and refreshes the list from that
 * table. FromNetWork shows a wait form, clears the table, and builds a search from the date,
 * status, tracking-number, recipient and pager controls. It then posts the search as signed JSON
 * to the web API and stores each returned order after filling default sender details and turning
 * status codes into text. Both methods end by calling BindListData and closing the wait form.
 * FromNetWork1 does only the rebind, with no network call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using DevExpress.XtraBars.Alerter;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        #region 事件处理

        /// <summary>
        /// 远程获取数据
        /// </summary>
        private void FromNetWork()
        {
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }

            splashScreenManager1.SetWaitFormCaption("正在查询,请稍后...");
            splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            string action = "GetDrarelorOrderPageList";
            DrarelorOrderPrintBillManager orderBillManager = new DrarelorOrderPrintBillManager(DBConHelper.DbHelper);
            var deleteSql = " delete from DRARELOR_ORDER_PRINT_BILL ";
            // Every row is removed before the request is sent, so the table only ever holds the
            // page that this call fetches.
            orderBillManager.ExecuteNonQuery(deleteSql);
            HttpUtil httpUtil = new HttpUtil();

            string url = BaseSystemInfo.WebApiUrl + @"api/KDGJ/ZTOKDGJ";

            string strWhere = GetSourcePlatformName();
            string beginTime = "";
            string endTime = "";
            // The end date is read only when a begin date is given, so both bounds are sent as a
            // pair or both stay empty.
            if (dateEdit1.Text != "")
            {
                DateTime dtBegin = Convert.ToDateTime(dateEdit1.Text);
                beginTime = dtBegin.ToString("yyyy-MM-dd HH:mm:ss");
                DateTime dtEnd1 = Convert.ToDateTime(dateEdit2.Text);
                // Adding a day and then taking away a second makes the end bound include the whole
                // chosen end day, ending at 23:59:59.
                dtEnd1 = dtEnd1.AddDays(1);
                dtEnd1 = dtEnd1.AddSeconds(-1);
                endTime = dtEnd1.ToString("yyyy-MM-dd HH:mm:ss");
            }

            OrderSearchModel query = new OrderSearchModel();
            query.StartTime = beginTime;
            query.EndTime = endTime;
            // The second status label maps to 2 and the third to 3. Any other value, including
            // null, maps to 1.
            query.Status = object.Equals(comboBoxEdit1.EditValue, "已打印,未发货") ? 2 : object.Equals(comboBoxEdit1.EditValue, "已打印,已发货") ? 3 : 1;
            query.StoreId = strWhere;
            // An empty tracking-number box gives 0. Otherwise the check box picks 1 when ticked
            // and 2 when not.
            query.SearchType = string.IsNullOrEmpty(memoEdit1.Text.Trim()) ? 0 : checkEdit1.Checked ? 1 : 2;
            // Carriage returns are dropped and newlines become commas before the split, so
            // "A\r\nB" gives ["A","B"]. A trailing newline adds an empty last entry.
            query.MailNo = string.IsNullOrEmpty(memoEdit1.Text.Trim()) ? null : memoEdit1.Text.Trim().Replace("\r", "").Replace("\n", ",").Split(',');
            // The query model holds no station, province or city.
            query.RecName = textEdit1.Text;
            query.RecPhone = textEdit2.Text;
            query.PageIndex = pageCtrl1.PageIndex;
            query.PageSize = pageCtrl1.PageSize;

            string myParam = JsonConvert.SerializeObject(query);

            var param = new[]{
            new KeyValuePair<string, string>("action", action),
            new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
            new KeyValuePair<string, string>("data",HttpUtility.UrlEncode(myParam, Encoding.UTF8)),
            new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
            new KeyValuePair<string, string>("sign",SecretUtil.md5(myParam)),
            new KeyValuePair<string, string>("version","1.0")};

            var StandardResult = httpUtil.HttpPostStringSync<StandardResult<DrarelorOrderPrintBillEntity>>(url, param.ToList());
            if (StandardResult.success && StandardResult.data != null)
            {
                // The pager keeps its current index and takes its total from the count the server
                // returns.
                pageCtrl1.SetPageCtrl(pageCtrl1.PageIndex, StandardResult.Count);
                foreach (DrarelorOrderPrintBillEntity drarelorOrder in StandardResult.data)
                {
                    // Sender details come from the default sender only when one is set and
                    // the order's sender name is blank.
                    if (defaultReceiving_user != null && string.IsNullOrWhiteSpace(drarelorOrder.SendMan))
                    {
                        drarelorOrder.SendMan = defaultReceiving_user.Realname;
                        drarelorOrder.SendCity = defaultReceiving_user.Province + " " + defaultReceiving_user.City;
                        drarelorOrder.SendAddress = defaultReceiving_user.Address;
                        drarelorOrder.SendPhone = defaultReceiving_user.Mobile;
                        drarelorOrder.SendCompany = defaultReceiving_user.Company;
                        drarelorOrder.SendPostcode = "";
                        // The departure is copied from the address that was just set, so it always
                        // matches the default sender's address.
                        drarelorOrder.SendDeparture = drarelorOrder.SendAddress;
                        // The sender book entry holds no device, station or employee, so those are not filled.
                    }

                    // A status outside 1 to 4 leaves PrintStatus as received.
                    if (drarelorOrder.PrintStatus == "1")
                        drarelorOrder.PrintStatus = "未打印";
                    if (drarelorOrder.PrintStatus == "2")
                        drarelorOrder.PrintStatus = "已打印,未发货";
                    if (drarelorOrder.PrintStatus == "3")
                        drarelorOrder.PrintStatus = "已打印,已发货";
                    if (drarelorOrder.PrintStatus == "4")
                        drarelorOrder.PrintStatus = "已打印";

                    drarelorOrder.ModifiedOn = System.DateTime.Now;
                    // Each order is saved with a fresh modified time, one row per returned order.
                    orderBillManager.Add(drarelorOrder, true, false);
                }
            }
            else
            {
                // This runs when the call reports failure or returns no data, and it shows the
                // server's message.
                alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000, "获取远程订单异常:" + StandardResult.msg));
            }
            orderBillManager = null;
            // The list is rebound on both success and failure, so it reflects whatever the table
            // now holds.
            BindListData();
            if (splashScreenManager1 != null && splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// 远程下载
        /// </summary>
        private void FromNetWork1()
        {
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }

            splashScreenManager1.SetWaitFormCaption("正在查询,请稍后...");
            splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            // Shows rows already in the local table without calling the API.
            BindListData();
            if (splashScreenManager1 != null)
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
        #endregion
    }
}
