/*
 * Fetches "big pen" remarks for the selected Taobao orders and uploads them. CreatePrintDataSource
 * runs on a background task. For each selected order it posts a progress update, asks
 * ApiDataAccessHelper for a remark built from the sender and receiver addresses, and collects one
 * OrderBigPenModel per order that got a remark. If none did, it shows an error and stops.
 * Otherwise it sends the list through TBClientHelp, shows the result and runs FinishGetBigPen on
 * the UI thread, while a continuation reports faults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;


using DRARELOR.KDGJPrint.Utilities.Help;
using DRARELOR.KDGJPrint.AddBillForm;

using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.PrintHelper;
using DRARELOR.KDGJUtil;

using DRARELOR.KDGJBSModel.CS.TBOrder;
using DRARELOR.KDGJPrint.yth;
using DRARELOR.KDGJPrint.Utilities.YCH;

using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 查询打印淘宝面单大头笔的窗体
    /// </summary> 
    public partial class FrmKDGJTBOrderPrintData : BaseForm
    {
        /// <summary>
        /// 发件人消息的处理
        /// </summary>
        protected delegate void UpdateControlText1();

        /// <summary>
        /// 获取大头笔的数据源组装.
        /// </summary>
        private void CreatePrintDataSource()
        {
            // Filled inside the task; tempCount counts the entries actually added, not the orders
            // visited.
            List<OrderBigPenModel> printOrderSendlist = new List<OrderBigPenModel>();
            int tempCount = 0;

            // The method returns as soon as the task starts, so callers cannot assume remarks
            // exist yet.
            Task t = Task.Factory.StartNew(() =>
            {
                //组装数据源
                List<OrderBigPenModel> resultPrintList = printOrderSendlist;
                foreach (DrarelorTBOrderPrintBillEntity item in this.selectedOrderList)
                {
                    // BeginInvoke queues UpdateProgress without waiting, once per order, including
                    // orders later skipped for lacking a remark.
                    this.progressControl.BeginInvoke(new Action(this.UpdateProgress));

                    //发件人数据
                    List<string> listReceive = new List<string>()
                    {
                        this.senderAddress.SenderProvince,
                        this.senderAddress.SenderCity,
                        this.senderAddress.SenderCountry
                    };

                    // Despite the names, listSend holds the receiver's province, city and county,
                    // while listReceive holds the sender's; each is joined with commas before the
                    // call.
                    List<string> listSend = new List<string>()
                    {
                        item.RECEIVE_PROVINCE,
                        item.RECEIVE_CITY,
                        item.RECEIVE_COUNTY
                    };

                    string remark = ApiDataAccessHelper.GetRemaike(string.Join(",", listReceive), this.senderAddress.SenderTown + this.senderAddress.SenderAddr, string.Join(",", listSend), item.RECEIVE_ADDRESS);
                    if (string.IsNullOrEmpty(remark))
                    {
                        // Orders without a remark are dropped silently, so the uploaded list can
                        // be shorter than the selection.
                        continue;
                    }

                    resultPrintList.Add(new OrderBigPenModel()
                    {
                        OrderCode = item.ORDER_NUMBER,
                        BigPen = remark,
                        SendAddress = this.senderAddress.SenderTown + this.senderAddress.SenderAddr,
                        SendCity = this.senderAddress.SenderCity,
                        SendProvince = this.senderAddress.SenderProvince,
                        SendCounty = this.senderAddress.SenderCountry,
                        SendMan = this.senderAddress.SenderName,
                        SendPhone = this.senderAddress.SenderPhone,
                        Ati = BaseSystemInfo.Ati,
                        UserIp = BaseSystemInfo.UserIp,
                        StoreId = this.GetStoreId(),
                        Platform = "TaoBao",
                        CrmId = BaseSystemInfo.CUSTOMERID,
                        UserNick = BaseSystemInfo.CurrentUserName
                    });
                    tempCount++;
                }

                // With zero remarks the task returns before uploading, so FinishGetBigPen is not
                // invoked on this path.
                if (tempCount <= 0)
                {
                    XtraMessageBox.Show("获取失败，请设置发件人信息 并 检查您的所有省市区地址是否正确，并保证网络畅通。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // All collected entries go up in one call; the resulting message box is shown from
                // the worker thread.
                StandardResult result = TBClientHelp.UpdateTBOrderBigPen(printOrderSendlist, "");
                if (!result.status)
                {
                    XtraMessageBox.Show(string.Format("获取大头笔失败,失败原因:{0}", result.msg), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    XtraMessageBox.Show(result.msg, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Invoke blocks the worker until the UI thread has run FinishGetBigPen, which
                // happens only after the upload response.
                this.Invoke(new Action(this.FinishGetBigPen));
            });
            t.ContinueWith((task) =>
            {
                // An exception thrown before the Invoke above ends the task here, so
                // FinishGetBigPen is skipped and only this generic message appears.
                if (task.IsFaulted)
                {
                    XtraMessageBox.Show("获取失败，请检查您的所有省市区地址是否正确，并保证网络畅通。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }
    }
}
