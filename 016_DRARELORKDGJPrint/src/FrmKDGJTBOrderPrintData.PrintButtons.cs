/*
 * Handles the toolbar buttons of a Taobao order print form: batch waybill printing, address
 * waybill printing, reprinting one order, a second batch print dialog, and opening the sender
 * settings page. Each print handler follows the same order: refresh the sender through
 * GetSendAddressInfo, take the checked rows of gridViewBills, and reject the batch if any order is
 * not paid or partly shipped. It then either starts a background print task or opens a modal
 * dialog, and calls bindData to reload the grid only when that dialog returns OK.
 * GetSendAddressInfo shares its result with the other code through the shopSender field and a
 * status label.
 */
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.KDGJBSModel.CS.TBOrder;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DotNet.Utilities;
using DRARELOR.KDGJUtil;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Web;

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
            // Without the Taobao order add-in the click does nothing and shows no message.
            if (LicenseUtil.HasAddInItem(DRARELORAddIn.BS_API_TAOBAO_ORDER))
            {
                try
                {
                   // This list starts empty and is only handed to the print worker below.
                   var printOrderSendlist = new List<OrderBigPenModel>();
                    // This refreshes the sender before the row check. GetSendAddressInfo only
                    // shows a tip when it fails, so the steps below still run with the previous
                    // value of shopSender.
                    GetSendAddressInfo();
                    if (gridViewBills.RowCount <= 0)
                    {
                        AppMsg.ShowTipForm("请添加订单数据。", MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The checked rows are kept in the form field bigPenOrders rather than a
                    // local, so they stay set after this handler returns while the task runs.
                    bigPenOrders = GetCheckedRecord(gridViewBills); 
                    if (bigPenOrders == null || bigPenOrders.Count == 0)
                    {
                        AppMsg.ShowTipForm("请至少选中一条订单记录", MessageBoxIcon.Asterisk);
                        return;
                    }

                    foreach (var item in bigPenOrders)
                    {
                        // An order is blocked unless its status is paid or partly shipped (shipped,
                        // finished or closed). TradeStatus must not be null here. The first match
                        // stops the whole batch, so no order is printed.
                        if (!item.ORDER_STATUS.Contains("买家已付款") && !item.ORDER_STATUS.Contains("卖家部分发货"))
                        {
                            AppMsg.ShowTipForm(string.Format("订单号{0} 已发货交易成功或已关闭",item.ORDER_NUMBER),
                                MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    var tempCount = 0;
                    // The progress bar range equals the number of checked orders. For example, 5
                    // orders give 0..5, and the value is reset to 0 before the task starts.
                    prbMessage.Maximum = bigPenOrders.Count;
                    prbMessage.Value = 0;
                    Task task = new Task(() => PrintCheckedOrders(printOrderSendlist, ref tempCount));
                    task.Start();
                    task.ContinueWith(OnPrintTaskCompleted);
                }
                catch (Exception ex)
                {
                    // This catch only covers the synchronous steps above; an exception thrown
                    // inside the task reaches OnPrintTaskCompleted through the task instead.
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
            // Unlike the batch handlers, this one has no add-in check, and the sender is refreshed
            // only after the row check passes.
            if (gridViewBills.RowCount <= 0)
            {
                AppMsg.ShowTipForm("请添加订单信息。", MessageBoxIcon.Asterisk);
                return;
            }

            GetSendAddressInfo();

            List<DrarelorTBOrderPrintBillEntity> checkedRecord = GetCheckedRecord(gridViewBills);
            if (checkedRecord.Count == 0)
            {
                AppMsg.ShowTipForm("请至少选中一条订单记录。", MessageBoxIcon.Asterisk);
                return;
            }
            foreach (var item in checkedRecord)
            {
                if (!item.ORDER_STATUS.Contains("买家已付款") && !item.ORDER_STATUS.Contains("卖家部分发货"))
                {
                    AppMsg.ShowTipForm(string.Format("订单号{0} 已发货交易成功或已关闭", item.ORDER_NUMBER),
                        MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Only StoreId is set on the request model before it is handed to the dialog.
            OrderPrintOrSendModel taobaoEntity = new OrderPrintOrSendModel();
            taobaoEntity.StoreId = GetGoodsNM();
            // The checked entities are converted by ToOrderPrintBills before they reach the
            // address dialog.
            FrmOrderPrintDataDZMD frmPrintTBData = new FrmOrderPrintDataDZMD(ToOrderPrintBills(checkedRecord), taobaoEntity, false);
            frmPrintTBData.Owner = this;
            // The grid is reloaded only on OK; cancelling leaves the current rows and their
            // statuses as they are.
            if (frmPrintTBData.ShowDialog() == DialogResult.OK)
            {
                bindData();
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            frmPrintTBData.Dispose();
        }

        /// <summary>
        /// 重新打印 点击事件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="d"></param>
        private void mBinBtnPrintAgain_ItemClick(object c, ItemClickEventArgs d)
        {
            if (gridViewBills.RowCount <= 0)
            {
                AppMsg.ShowTipForm("请添加订单信息。", MessageBoxIcon.Asterisk);
                return;
            }

            GetSendAddressInfo();

            List<DrarelorTBOrderPrintBillEntity> checkedRecord = GetCheckedRecord(gridViewBills);
            // Exactly one checked row is required; zero or two or more rows go to the message in
            // the else branch.
            if (checkedRecord.Count == 1)
            {
                foreach (var item in checkedRecord)
                {
                    // A row counts as unprinted when its print status reads not printed or its
                    // bill code is the empty string, and reprinting is then refused.
                    if (item.PRINT_STATUS == "未打印" || item.BILLCODE == "")
                    {
                        AppMsg.ShowTipForm(string.Format("订单号{0} 未打印,清先打印后再发货。", item.ORDER_NUMBER),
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
                if (gridViewBills.RowCount <= 0)
                {
                    AppMsg.ShowTipForm("请添加订单信息。", MessageBoxIcon.Asterisk);
                    return;
                }

                GetSendAddressInfo();

                List<DrarelorTBOrderPrintBillEntity> checkedRecord = GetCheckedRecord(gridViewBills);
                if (checkedRecord.Count == 0)
                {
                    AppMsg.ShowTipForm("请至少选中一条订单记录。", MessageBoxIcon.Asterisk);
                    return;
                }

                foreach (var item in checkedRecord)
                {
                    if (!item.ORDER_STATUS.Contains("买家已付款") && !item.ORDER_STATUS.Contains("卖家部分发货"))
                    {
                        AppMsg.ShowTipForm(string.Format("订单号{0} 已发货交易成功或已关闭", item.ORDER_NUMBER),
                            MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                OrderPrintOrSendModel taobaoEntity = new OrderPrintOrSendModel();
                taobaoEntity.StoreId = GetGoodsNM();
                // Unlike the address dialog, this dialog receives the checked entities without
                // conversion.
                FrmTBOrderPrintDataPTMD frmPrintTBData = new FrmTBOrderPrintDataPTMD(checkedRecord, taobaoEntity);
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
        /// <summary>
        /// The optional sender and event arguments let this serve both as an event handler and as a
        /// plain call; either way it only reruns Load_QueryData.
        /// </summary>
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
            // In cloud print mode the shop name comes from SpeedSearchKey, and the shop combo is
            // not checked.
            if (Framework.IsOpenKDCloudPrint)
            {
                shopName = BaseSystemInfo.SpeedSearchKey;
            }
            else
            {
                shopName = cbmShop.Text;
                if (string.IsNullOrEmpty(shopName))
                {
                    AppMsg.ShowTipForm("请至少选中一个店铺 如果没有店铺 清先授权", MessageBoxIcon.Asterisk);
                    // Returning here skips the request, so shopSender and the label keep their
                    // previous values.
                    return;
                }
            }
            // The platform is fixed to TaoBao, and the store id comes from the same GetGoodsNM
            // call the print dialogs use.
            var infoModel = new TBAdressInfo()
            {
                Platform = "TaoBao",
                StoreId = GetGoodsNM()
            };
            StandardResultData<ZpaAddressLibraryResult> addressResult = TBClientHelp.TBSendAddressInfo(shopName,
                infoModel);
            // On a null result or a false status, the tip shows the returned message, or nothing
            // after the prefix when the result is null.
            if (addressResult == null || !addressResult.status)
            {
                AppMsg.ShowTipForm("获取当先发件人信息有误:" + (addressResult == null ? "" : addressResult.msg),
                    MessageBoxIcon.Asterisk);
                return;
            }
            // Only this success path replaces shopSender and makes the sender label visible.
            shopSender = addressResult.data;
            labelControl6.Visible = true;
            // The print mode text depends on SingleSource: "0" or "1" shows offline, and any other
            // value, such as "2" or null, shows online.
            labelControl6.Text = "当前发件人:" + shopSender.SenderName + " " + shopSender.SenderMobilePhone + " " +
                                  shopSender.SenderProvince + " " + shopSender.SenderCity + " " +
                                  shopSender.SenderAddr + " 打印模式:" +
                                  (shopSender.SingleSource == "0" || shopSender.SingleSource == "1"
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
                // The sender lookup is only attempted when the shop combo is empty, and the combo
                // text is checked again afterwards before the page can open.
                if (string.IsNullOrEmpty(cbmShop.Text))
                {
                    GetSendAddressInfo();
                    if (string.IsNullOrEmpty(cbmShop.Text))
                    {
                        AppMsg.ShowTipForm("未登录用户,不允许操作淘宝订单", MessageBoxIcon.Hand);
                        return;
                    }
                }

                // The token is URL-encoded because it travels as a query string value; for
                // example, a space becomes "+".
                string _whValue = HttpUtility.UrlEncode(BaseSystemInfo.Token);
                // The browser form opens under the MDI parent when there is one, otherwise under
                // this form.
                ChildFormManagementHelper.Navigate((this.MdiParent ?? this), BaseSystemInfo.AuthorizeApiUrl+ "ElectronicSet/AddressSetList?checkCode=" + _whValue, "设置淘宝发件人",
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
            // components is released only on explicit disposal, not from a finalizer. The base call stays
            // last.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
