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
            // The wait form is opened only if it is not already showing.
            if (!SJQI68gcGv.IsSplashFormVisible)
            {
                SJQI68gcGv.ShowWaitForm();
            }

            SJQI68gcGv.SetWaitFormCaption("正在查询,请稍后...");
            SJQI68gcGv.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            string action = "GetDrarelorOrderPageList";
            DrarelorOrderPrintBillManager orderBillManager = new DrarelorOrderPrintBillManager(DBConHelper.DbHelper);
            // The local table is emptied before every request, so it holds only the current page
            // and stays empty when the request fails.
            var deleteSql = " delete from DRARELOR_ORDER_PRINT_BILL ";
            orderBillManager.executeSql(deleteSql);
            HttpUtil httpUtil = new HttpUtil();

            string url = BaseSystemInfo.WebApiUrl + @"api/KDGJ/ZTOKDGJ";

            string strWhere = MwYNrJjrp();
            string beginTime = "";
            string endTime = "";
            if (EJtIPio7r4.Text != "")
            {
                DateTime dtBegin = Convert.ToDateTime(EJtIPio7r4.Text);
                beginTime = dtBegin.ToString("yyyy-MM-dd HH:mm:ss");
                // The end day is stretched to its last second, so an end date of D 00:00:00
                // becomes D 23:59:59 and the whole day is included. Both bounds are set only when
                // the begin date is filled.
                DateTime dtEnd1 = Convert.ToDateTime(awi.Text);
                dtEnd1 = dtEnd1.AddDays(1);
                dtEnd1 = dtEnd1.AddSeconds(-1);
                endTime = dtEnd1.ToString("yyyy-MM-dd HH:mm:ss");
            }

            OrderSearchModel query = new OrderSearchModel();
            query.beginTime = beginTime;
            query.endTime = endTime;
            query.stationCode = BaseSystemInfo.StationCode;
            // Only the two printed choices map to 2 and 3; any other choice, null included, asks
            // for status 1.
            query.isSyStatus = object.Equals(VKNIaQfrij.EditValue, "已打印,未发货") ? 2 : object.Equals(VKNIaQfrij.EditValue, "已打印,已发货") ? 3 : 1;
            query.strWhere = strWhere;
            // The print filter is 0 when no waybill numbers are entered; otherwise the check box
            // picks 1 or 2.
            query.isPrinted = string.IsNullOrEmpty(oj4ImV1Bu4.Text.Trim()) ? 0 : mgsIGSeEOD.Checked ? 1 : 2;
            // Each line of the box becomes one waybill number, so "A\r\nB" gives ["A","B"]. A
            // blank or trailing line gives an empty entry.
            query.mainWaybillNos = string.IsNullOrEmpty(oj4ImV1Bu4.Text.Trim()) ? null : oj4ImV1Bu4.Text.Trim().Replace("\r", "").Replace("\n", ",").Split(',');
            query.provinceName = Ov8IBoLysX.EditValue == null ? "" : Ov8IBoLysX.EditValue.ToString();
            query.cityName = rWQI4wDRpi.EditValue == null ? "" : rWQI4wDRpi.EditValue.ToString();
            query.receiverName = ayNITEPvFy.Text;
            query.receiverMobile = EU8IVUjgQp.Text;
            query.pageIndex = WGIIihcy3v.PageIndex;
            query.pageSize = WGIIihcy3v.PageSize;

            string myParam = JsonConvert.SerializeObject(query);

            // The sign is the MD5 of the JSON before URL encoding, while the data field carries
            // the encoded form; both must come from the same myParam.
            var param = new[]{
            new KeyValuePair<string, string>("action", action),
            new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
            new KeyValuePair<string, string>("data",HttpUtility.UrlEncode(myParam, Encoding.UTF8)),
            new KeyValuePair<string, string>("timeStamp", new DateCheck().iGetWebDate().ToString()),
            new KeyValuePair<string, string>("sign",DRARELOR.KDGJUtil.CryptUtil.MD5Encrypt(myParam)),
            new KeyValuePair<string, string>("version","1.0")};

            var StandardResult = httpUtil.HttpPostStringSync<StandardResult<DrarelorOrderPrintBillEntity>>(url, param.ToList());
            if (StandardResult.success && StandardResult.data != null)
            {
                // The pager uses the server's total, not the number of rows in this page.
                WGIIihcy3v.DrawControl(WGIIihcy3v.PageIndex, StandardResult.total);
                foreach (DrarelorOrderPrintBillEntity drarelorOrder in StandardResult.data)
                {
                    // Sender details come from the logged-in user only when that user is known and
                    // the order's sender name is blank.
                    if (fNw3Cb5AsR != null && string.IsNullOrWhiteSpace(drarelorOrder.senderName.Trim()))
                    {
                        drarelorOrder.senderName = fNw3Cb5AsR.RealName;
                        drarelorOrder.senderCity = fNw3Cb5AsR.ProvinceName + " " + fNw3Cb5AsR.CityName;
                        drarelorOrder.senderAddress = fNw3Cb5AsR.Address;
                        drarelorOrder.senderMobile = fNw3Cb5AsR.Mobile;
                        drarelorOrder.senderPhone = fNw3Cb5AsR.Telephone;
                        drarelorOrder.senderCompany = fNw3Cb5AsR.CompanyName;
                        drarelorOrder.senderPostcode = "";
                        drarelorOrder.fromAddress = drarelorOrder.senderAddress;
                        drarelorOrder.deviceNo = fNw3Cb5AsR.DeviceNo;

                        //默认揽件网点为当前登录站点
                        drarelorOrder.downsiteno = fNw3Cb5AsR.StationCode;
                        drarelorOrder.printEmpId = fNw3Cb5AsR.EmpName;
                    }

                    // A status outside 1 to 4 leaves pdaCollext as received.
                    if (drarelorOrder.isSyStatus == "1")
                        drarelorOrder.pdaCollext = "未打印";
                    if (drarelorOrder.isSyStatus == "2")
                        drarelorOrder.pdaCollext = "已打印,未发货";
                    if (drarelorOrder.isSyStatus == "3")
                        drarelorOrder.pdaCollext = "已打印,已发货";
                    if (drarelorOrder.isSyStatus == "4")
                        drarelorOrder.pdaCollext = "已打印";

                    drarelorOrder.printTime = System.DateTime.Now;
                    orderBillManager.Add(drarelorOrder, true, false);
                }
            }
            else
            {
                gdrINn6qxS.Show(this, new AlertInfo(AppMessage.MSG0000, "获取远程订单异常:" + StandardResult.errMessage));
            }
            orderBillManager = null;
            NfXsm1uO2();
            if (SJQI68gcGv != null && SJQI68gcGv.IsSplashFormVisible)
            {
                SJQI68gcGv.CloseWaitForm();
            }
        }

        /// <summary>
        /// 远程下载
        /// </summary>
        private void FromNetWork1()
        {
            if (!SJQI68gcGv.IsSplashFormVisible)
            {
                SJQI68gcGv.ShowWaitForm();
            }

            SJQI68gcGv.SetWaitFormCaption("正在查询,请稍后...");
            SJQI68gcGv.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            NfXsm1uO2();
            if (SJQI68gcGv != null)
            {
                if (SJQI68gcGv.IsSplashFormVisible)
                    SJQI68gcGv.CloseWaitForm();
            }
        }
        #endregion
    }
}
