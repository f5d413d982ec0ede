using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.KDGJBSModel.CS.TaobaoGift;
using DRARELOR.KDGJBSModel.CS.TBOrder;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.CommonModule.TBOrder;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Model.APIModel;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJPrint.Utilities.YCH.TBOrder;
using DotNet.Utilities;
using DRARELOR.KDGJUtil;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Utilities.AutoMapping;
using System.Threading.Tasks;
using System.Web;
using DRARELOR.KDGJPrint.Utilities.AppLog;
using DRARELOR.KDGJUtil.Utilities.AppLog;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJTBOrderPrintData : BaseForm
    {
        #region 按钮事件
        /// <summary>
        /// 批量 面单打印 点击事件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="d"></param>
        private void mBinBtnPrintDaiNao_ItemClick(object c, ItemClickEventArgs d)
        {
            // Without this add-in licence the click does nothing and shows no message.
            if (LicenseUtil.HasAddInItem(DRARELORAddIn.BS_API_TAOBAO_ORDER))
            {
                try
                {
                   var printOrderSendlist = new List<OrderBigPenModel>();
                    // This refreshes the sender before the row check. GetSendAddressInfo only
                    // shows a tip when it fails, so the steps below still run with the previous
                    // value of fmALBw1xV.
                    GetSendAddressInfo();
                    if (tIv3g7VBuK.RowCount <= 0)
                    {
                        AppMsg.ShowTipForm("请添加订单数据。", MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The checked rows are kept in a field rather than a local, unlike the other
                    // print handlers.
                    g3WaTuKfX = GetCheckedRecord(tIv3g7VBuK); 
                    if (g3WaTuKfX == null || g3WaTuKfX.Count == 0)
                    {
                        AppMsg.ShowTipForm("请至少选中一条订单记录", MessageBoxIcon.Asterisk);
                        return;
                    }

                    foreach (var item in g3WaTuKfX)
                    {
                        // An order is blocked only when its TradeStatus contains both phrases.
                        // TradeStatus must not be null here. The first match stops the whole
                        // batch, so no order is printed.
                        if (item.TradeStatus.Contains("买家已付款") && item.TradeStatus.Contains("卖家部分发货"))
                        {
                            AppMsg.ShowTipForm(string.Format("订单号{0} 已发货交易成功或已关闭",item.tid),
                                MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    var tempCount = 0;
                    // The progress maximum equals the number of checked orders, so each order
                    // should advance it by one.
                    bcd.Maximum = g3WaTuKfX.Count;
                    bcd.Value = 0;
                    // Printing runs on a worker thread. An exception thrown inside it never
                    // reaches the catch below, which covers only this setup.
                    Task task = new Task(() => PrintCheckedOrders(printOrderSendlist, ref tempCount));
                    task.Start();
                    // No continuation options are given, so OnPrintTaskCompleted runs whether the
                    // task finished, faulted or was cancelled.
                    task.ContinueWith(OnPrintTaskCompleted);
                }
                catch (Exception ex)
                {
                    ProcessException(ex);
                }
            }
        }

        /// <summary>
        /// 地址面单打印
        /// </summary>
        /// <param name="c"></param>
        /// <param name="d"></param>
        private void mBinBtnPrintDizhimiandan_ItemClick(object c, ItemClickEventArgs d)
        {
            if (tIv3g7VBuK.RowCount <= 0)
            {
                AppMsg.ShowTipForm("请添加订单信息。", MessageBoxIcon.Asterisk);
                return;
            }

            GetSendAddressInfo();

            List<DrarelorTBOrderPrintBillEntity> checkedRecord = GetCheckedRecord(tIv3g7VBuK);
            if (checkedRecord.Count == 0)
            {
                AppMsg.ShowTipForm("请至少选中一条订单记录。", MessageBoxIcon.Asterisk);
                return;
            }
            foreach (var item in checkedRecord)
            {
                if (item.TradeStatus.Contains("买家已付款") && item.TradeStatus.Contains("卖家部分发货"))
                {
                    AppMsg.ShowTipForm(string.Format("订单号{0} 已发货交易成功或已关闭", item.tid),
                        MessageBoxIcon.Asterisk);
                    return;
                }
            }

            OrderPrintOrSendModel taobaoEntity = new OrderPrintOrSendModel();
            taobaoEntity.PrinterName = GetPrinterName();
            FrmTBOrderPrintDataDZMD frmPrintTBData = new FrmTBOrderPrintDataDZMD(checkedRecord, taobaoEntity, fmALBw1xV, false);
            frmPrintTBData.Owner = this;
            // The grid is reloaded only when the dialog returns OK.
            if (frmPrintTBData.ShowDialog() == DialogResult.OK)
            {
                bindData();
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmPrintTBData.Dispose();
        }

        /// <summary>
        /// 重新打印 点击事件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="d"></param>
        private void mBinBtnPrintAgain_ItemClick(object c, ItemClickEventArgs d)
        {
            if (tIv3g7VBuK.RowCount <= 0)
            {
                AppMsg.ShowTipForm("请添加订单信息。", MessageBoxIcon.Asterisk);
                return;
            }

            GetSendAddressInfo();

            List<DrarelorTBOrderPrintBillEntity> checkedRecord = GetCheckedRecord(tIv3g7VBuK);
            // Reprint accepts exactly one checked order. Both zero and several checked orders fall
            // to the else branch.
            if (checkedRecord.Count == 1)
            {
                foreach (var item in checkedRecord)
                {
                    // An order counts as unprinted if its status says so or its BillCode equals
                    // the empty string.
                    if (item.PrintStatus == "未打印" || item.BillCode == "")
                    {
                        AppMsg.ShowTipForm(string.Format("订单号{0} 未打印,清先打印后再发货。", item.tid),
                            MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                FrmTBOrderPrintDataCXDY frmPrintTBData = new FrmTBOrderPrintDataCXDY(checkedRecord);
                frmPrintTBData.Owner = this;
                if (frmPrintTBData.ShowDialog() == DialogResult.OK)
                {
                    bindData();
                }
                frmPrintTBData.Dispose();
            }
            else
            {
                AppMsg.ShowTipForm("请选中一条订单记录,重新打印只能一次打印一条数据。", MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 批量 面单打印 点击事件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="d"></param>
        private void mBinBtnPrintStockInDaiNao_ItemClick(object c, ItemClickEventArgs d)
        {
            if (LicenseUtil.HasAddInItem(DRARELORAddIn.BS_API_TAOBAO_ORDER))
            {
                if (tIv3g7VBuK.RowCount <= 0)
                {
                    AppMsg.ShowTipForm("请添加订单信息。", MessageBoxIcon.Asterisk);
                    return;
                }

                GetSendAddressInfo();

                List<DrarelorTBOrderPrintBillEntity> checkedRecord = GetCheckedRecord(tIv3g7VBuK);
                if (checkedRecord.Count == 0)
                {
                    AppMsg.ShowTipForm("请至少选中一条订单记录。", MessageBoxIcon.Asterisk);
                    return;
                }

                foreach (var item in checkedRecord)
                {
                    if (item.TradeStatus.Contains("买家已付款") && item.TradeStatus.Contains("卖家部分发货"))
                    {
                        AppMsg.ShowTipForm(string.Format("订单号{0} 已发货交易成功或已关闭", item.tid),
                            MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                OrderPrintOrSendModel taobaoEntity = new OrderPrintOrSendModel();
                taobaoEntity.PrinterName = GetPrinterName();
                FrmTBOrderPrintDataPTMD frmPrintTBData = new FrmTBOrderPrintDataPTMD(checkedRecord, taobaoEntity, fmALBw1xV);
                frmPrintTBData.Owner = this;
                if (frmPrintTBData.ShowDialog() == DialogResult.OK)
                {
                    bindData();
                }

                frmPrintTBData.Dispose();
            }
        }
        #endregion

        #region 刷新数据 
        private void bindData(object sender = null, System.EventArgs e = null)
        {
            Load_QueryData();
        }
        #endregion

        #region 调用 获取当前发件人信息
        /// <summary>
        /// 调用 获取当前发件人信息
        /// </summary>
        public void GetSendAddressInfo()
        {
            string shopName = "";
            // In cloud print mode SpeedSearchKey is used as the shop name, and the combo box is
            // not checked.
            if (Framework.IsOpenKDCloudPrint)
            {
                shopName = BaseSystemInfo.SpeedSearchKey;
            }
            else
            {
                shopName = cobxTBShopName.Text;
                if (string.IsNullOrEmpty(shopName))
                {
                    AppMsg.ShowTipForm("请至少选中一个店铺 如果没有店铺 清先授权", MessageBoxIcon.Asterisk);
                    return;
                }
            }
            var infoModel = new TBRequestInfo()
            {
                OnlineType = RequestDataType.TaoBao,
                PrintType = "TaoBaoGift"
            };
            StandardResultData<ZpaAddressLibraryResult> addressResult = TBClientHelp.TBSendAddressInfo(shopName,
                infoModel);
            if (addressResult == null || !addressResult.result)
            {
                AppMsg.ShowTipForm("获取当先发件人信息有误:" + Result.toDes(addressResult),
                    MessageBoxIcon.Asterisk);
                return;
            }
            fmALBw1xV = addressResult.data;
            PdAII9kYDq.Visible = true;
            // A print_type of "0" or "1" is shown as offline. Any other value, including null, is
            // shown as online.
            PdAII9kYDq.Text = "当前发件人:" + fmALBw1xV.sender_name + " " + fmALBw1xV.sender_mobile + " " +
                                  fmALBw1xV.sender_prov + " " + fmALBw1xV.sender_city + " " +
                                  fmALBw1xV.sender_address + " 打印模式:" +
                                  (fmALBw1xV.print_type == "0" || fmALBw1xV.print_type == "1"
                                      ? "线下"
                                      : "线上");
        }
        #endregion

        #region 订单管理淘宝设置
        /// <summary>
        /// 订单管理淘宝设置
        /// </summary>
        /// <param name="c"></param>
        /// <param name="d"></param>
        private void mBinBtnSetting_ItemClick(object c, ItemClickEventArgs d)
        {
            if (LicenseUtil.HasAddInItem(DRARELORAddIn.BS_API_TAOBAO_ORDER))
            {
                // Even in cloud print mode, where the lookup uses SpeedSearchKey, the settings
                // page opens only when the combo box holds a shop.
                if (string.IsNullOrEmpty(cobxTBShopName.Text))
                {
                    GetSendAddressInfo();
                    if (string.IsNullOrEmpty(cobxTBShopName.Text))
                    {
                        AppMsg.ShowTipForm("未登录用户,不允许操作淘宝订单", MessageBoxIcon.Hand);
                        return;
                    }
                }

                // The token goes into a query string, so it is URL-encoded. Otherwise characters
                // such as '+', '/' or '=' would change in transit.
                string _whValue = HttpUtility.UrlEncode(BaseSystemInfo.Token);
                ChildFormManagementHelper.Navigate(this.GetFirstOwner(), BaseSystemInfo.AuthorizeApiUrl+ "ElectronicSet/AddressSetList?checkCode=" + _whValue, "设置淘宝发件人",
                    "BrowserForm", "DRARELOR.KDGJPrint", false);
            }
        }
        #endregion

        #region Load_重写界面 释放 对象释放
        /// <summary>
        /// 重写界面 释放 对象释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // bbw is released only on explicit disposal, not from a finalizer. The base call stays
            // last.
            if (disposing)
            {
                if (bbw != null)
                {
                    bbw.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
