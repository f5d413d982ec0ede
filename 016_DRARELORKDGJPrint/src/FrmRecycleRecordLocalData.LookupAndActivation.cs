/*
 * Turns the loaded order list in m_bills into a grid table, and on activation resets the query
 * screen and loads its data. Activation reloads the shop choices in comboBoxEdit1 and sets
 * dateEdit1 and dateEdit2 to a seven-day range. It then runs GetBindDataEvent on the form's thread
 * and queues a second query through SimpleButtonQuery_Click, which first sets uc_pageCtrl back to
 * page 1. getlookupTB reads the shop selected in comboBoxEdit1, so that choice labels every row it
 * builds.
 */
using DotNet.Utilities;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJUtil;
using System.Management;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 订单列表
    /// </summary>
    public partial class FrmRecycleRecordLocalData : BaseForm
    {

        #region lookuptable
        /// <summary>
        /// Builds one row per order in m_bills. Rows are filled by these column names, so
        /// renaming a column means changing both places.
        /// </summary>
        public DataTable getlookupTB(bool flag)
        {
            // With flag set, a leading boolean "Check" column is added, giving 34 columns instead
            // of 33.
            DataTable DrarelorRecycleRecordLocalDataDataTable = new DataTable();
            if (flag)
            {
                DrarelorRecycleRecordLocalDataDataTable.Columns.Add("Check", typeof(bool));
            }
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("Id", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("买家昵称", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("店铺名称", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("订单号", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("订单类型", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("商品信息", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("平台订单状态", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("打印状态", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("运单号", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("大头笔", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("收件人姓名", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("收件电话", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("收件省份", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("收件城市", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("收件区县", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("收件镇街", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("收件人详细地址", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("物流公司", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("面单类型", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("代收金额", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("到付金额", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("买家备注", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("下单时间", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("付款时间", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("打印时间", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("发件人姓名", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("发件电话", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("发件省份", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("发件城市", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("发件区县", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("发件镇街", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("发件详细地址", typeof(string));
            DrarelorRecycleRecordLocalDataDataTable.Columns.Add("订单来源", typeof(string));

            // shopName is worked out once and used on every row. Platform "P" and shop "S" give
            // "P_S". It stays empty when nothing is selected.
            string shopName = string.Empty;
            // The selection may be null, and every use of chooseShop below checks for that first.
            DrarelorShopInfo chooseShop = GetSelectOrderInfo(comboBoxEdit1);
            if (chooseShop != null)
            {
                shopName = chooseShop.PaltformName + "_" + chooseShop.ShopName;
            }
            string EcommerceFlag = string.Empty;
            foreach (DrarelorNewOrderPrintBillEntity order in m_bills)
            {
                // The source label has three cases. An ORDERTYPE of "0", null or empty gives the
                // offline label. Any other type with no shop or an empty platform name gives the
                // generic online label. Otherwise the label is the platform name, so ORDERTYPE "1"
                // with platform "P" gives "P". Every branch assigns, so a label never carries over
                // from the previous order.
                if (order.ORDERTYPE == "0" || String.IsNullOrEmpty(order.ORDERTYPE))
                { 
                   EcommerceFlag="线下";
                }
                else if (chooseShop == null || String.IsNullOrEmpty(chooseShop.PaltformName))
                {
                    EcommerceFlag = "线上";
                }
                else
                {    
                    EcommerceFlag = chooseShop.PaltformName.ToString();
                }

                DataRow DrarelorRecycleRecordLocalDataDataRow = DrarelorRecycleRecordLocalDataDataTable.NewRow();
                // The "Check" cell is written only when that column exists. Writing a column the
                // table lacks makes DataRow throw an ArgumentException.
                if (flag)
                {
                    DrarelorRecycleRecordLocalDataDataRow["Check"] = false;
                }
                DrarelorRecycleRecordLocalDataDataRow["运单号"] = order.EXPRESS_NO;
                DrarelorRecycleRecordLocalDataDataRow["发件城市"] = order.SEND_CITY;
                DrarelorRecycleRecordLocalDataDataRow["发件省份"] = order.SEND_PROVINCE;
                DrarelorRecycleRecordLocalDataDataRow["下单时间"] = order.ORDERDATE;
                // A null ID is stored as an empty string. The other fields are copied as they are.
                DrarelorRecycleRecordLocalDataDataRow["Id"] = order.ID == null ? "" : order.ID;
                DrarelorRecycleRecordLocalDataDataRow["代收金额"] = order.COLLECTION_MONEY;
                DrarelorRecycleRecordLocalDataDataRow["发件详细地址"] = order.SEND_ADDRESS;
                DrarelorRecycleRecordLocalDataDataRow["收件人详细地址"] = order.REC_ADDRESS;
                DrarelorRecycleRecordLocalDataDataRow["发件区县"] = order.SEND_COUNTY;
                DrarelorRecycleRecordLocalDataDataRow["收件电话"] = order.REC_PHONE;               
                DrarelorRecycleRecordLocalDataDataRow["收件省份"] = order.REC_PROVINCE;
                DrarelorRecycleRecordLocalDataDataRow["平台订单状态"] = order.ORDER_STATUS;
                DrarelorRecycleRecordLocalDataDataRow["发件镇街"] = order.SEND_TOWN;
                DrarelorRecycleRecordLocalDataDataRow["物流公司"] = order.EXPRESS_NAME;
                DrarelorRecycleRecordLocalDataDataRow["收件人姓名"] = order.REC_MAN;
                DrarelorRecycleRecordLocalDataDataRow["发件电话"] = order.SEND_PHONE;
                DrarelorRecycleRecordLocalDataDataRow["收件城市"] = order.REC_CITY;
                DrarelorRecycleRecordLocalDataDataRow["到付金额"] = order.TOPAY_MONEY;
                DrarelorRecycleRecordLocalDataDataRow["买家备注"] = order.BUYER_MESSAGE;
                DrarelorRecycleRecordLocalDataDataRow["买家昵称"] = order.NICKNAME;
                DrarelorRecycleRecordLocalDataDataRow["订单来源"] = EcommerceFlag;
                DrarelorRecycleRecordLocalDataDataRow["面单类型"] = order.TEMPLATE_TYPE;
                DrarelorRecycleRecordLocalDataDataRow["发件人姓名"] = order.SEND_MAN;
                DrarelorRecycleRecordLocalDataDataRow["店铺名称"] = shopName;
                DrarelorRecycleRecordLocalDataDataRow["打印状态"] = order.getPrintStatusName();
                DrarelorRecycleRecordLocalDataDataRow["大头笔"] = order.BIGPEN;
                // Only the text before the first comma of PrintGoodsInfos(1) is kept, so "A,B"
                // shows "A". A result with no comma is shown whole.
                DrarelorRecycleRecordLocalDataDataRow["商品信息"] = order.PrintGoodsInfos(1).Split(',')[0];
                DrarelorRecycleRecordLocalDataDataRow["订单类型"] = order.ORDERTYPE;
                DrarelorRecycleRecordLocalDataDataRow["订单号"] = order.TID;
                DrarelorRecycleRecordLocalDataDataRow["打印时间"] = order.PRINTDATE;
                DrarelorRecycleRecordLocalDataDataRow["付款时间"] = order.PAYDATE;
                DrarelorRecycleRecordLocalDataDataRow["收件区县"] = order.REC_COUNTY;
                DrarelorRecycleRecordLocalDataDataRow["收件镇街"] = order.REC_TOWN;
                // Rows are added in the same order as m_bills.
                DrarelorRecycleRecordLocalDataDataTable.Rows.Add(DrarelorRecycleRecordLocalDataDataRow);
            }
            return DrarelorRecycleRecordLocalDataDataTable;
        }
        #endregion

        #region 刷新
        /// <summary>
        /// 刷新
        /// </summary>
        private void FrmRecycleRecordLocalData_Activated(object sender, EventArgs e)
        {
            try
            {
                // The shop choices are reloaded before the dates are set and before the data bind
                // runs.
                GetDrarelorOrderInfos(comboBoxEdit1);
                // The range starts seven days back at 00:00 and ends today at 23:59. If today is
                // the 10th, it covers the 3rd 00:00 to the 10th 23:59. The strings are assigned to
                // EditValue, and this reset happens every time the handler runs.
                dateEdit1.EditValue = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") + " 00:00";
                dateEdit2.EditValue = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd") + " 23:59";
                // RunSynchronously executes the query (GetBindDataEvent) on the calling thread and finishes before
                // ContinueWith is attached. The query therefore always starts after the load.
                Task task = new Task(new Action(ChangeControlText1));
                task.RunSynchronously();
                // The continuation is queued on the form's message loop through the current
                // synchronization context.
                task.ContinueWith((t) => { SimpleButtonQuery_Click(null, null); }, TaskScheduler.FromCurrentSynchronizationContext());
                // The alert shows before the queued query. That query is posted to the message
                // loop and runs only after this handler returns.
                alertControl.Show(this, "提醒消息", "所有删除的数据都在这里，误删除也可以恢复，老板再也不用担心数据误删了");
            }
            catch (Exception ex)
            {
                // Only failures from the reload, the date setup and the synchronous bind reach
                // this point. The queued query runs later, outside this try.
                ProcessException(ex);
            }
        }

        /// <summary>
        /// Invoke runs UpdateText1 on the thread that owns the form and blocks until it finishes.
        /// When called from that thread it runs the delegate directly, so RunSynchronously
        /// completes the bind in place.
        /// </summary>
        private void ChangeControlText1()
        {
             UpdateControlText1 updateControlText1 = new UpdateControlText1(UpdateText1);
            this.Invoke(updateControlText1);
        }

        /// <summary>
        /// The bind runs inside the Invoke call, so it works on the form's controls from their own
        /// thread.
        /// </summary>
        private void UpdateText1()
        {
            GetBindDataEvent();
         }

        #endregion

        #region 查询
        private void SimpleButtonQuery_Click(object sender, EventArgs e)
        {
            // The button is disabled while the bind runs on the form's thread, so repeat clicks
            // can't start another query until GetBindDataEvent returns.
            btnQuery.Enabled = false;
            // The page goes back to 1 before binding, so a new query does not open on the page
            // index left by earlier results, such as page 3.
            uc_pageCtrl.PageIndex = 1;
            GetBindDataEvent();
            btnQuery.Enabled = true;
        }
        #endregion     
    }
}
