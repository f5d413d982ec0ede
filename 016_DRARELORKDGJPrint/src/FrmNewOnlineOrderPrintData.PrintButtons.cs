/*
 * Handles the print-and-ship form's toolbar actions for the orders checked in the bills grid. The
 * two print buttons check the shop and the orders, then open a modal dialog: FrmNewPrintDataDZMD
 * or FrmNewPrintDataPTMD. After that dialog closes with OK, they reload the grid with
 * BindData("0"). Deleting runs in two steps. btnDeleteOrder_Click disables its button, shows a
 * wait form and hands the orders to NewOnLineClientHelp.UpdateBillState. Callback then closes the
 * wait form, re-enables the button, reports the outcome and reloads the grid. The remaining
 * toolbar overrides only forward to the base form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJBSModel.CS;
using DevExpress.XtraGrid.Columns;
using DotNet.Model;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJModel.Search;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Controls;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 打印发货新版本
    /// </summary>
    public partial class FrmNewOnlineOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// 电子面单打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void brtnPrintDZMD_Click(object sender, System.EventArgs e)
        {
            if (r6fMvUJFqPUuONQxrj.lODl1RDF65dSJbW8P9.HhN6wrolJ(484))
            {
                return;
            }
            // The shop is checked before the row count here, so an empty grid with no shop
            // selected gets the shop message rather than "请添加订单信息".
            if (GetEditValue(cbmShop) == null || string.IsNullOrWhiteSpace(GetEditValue(cbmShop).ToString()))
            {
                ShowMessageBox("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // This counts every row in the grid, not only the checked ones. A filled grid with
            // nothing checked passes this test and is caught by the models.Any() check further
            // down.
            var OrderCount = GetRowCount(gridViewBills);
            if (OrderCount > 0)
            {

                var models = GetCheckedRecord(gridViewBills);
                // The first checked order that fails a check stops the whole batch with a message
                // naming its Tid, so nothing is printed until every selected order passes.
                foreach (var model in models)
                {
                    // An order whose print status is "1" is refused before its bill code is looked
                    // at. Only orders that pass both checks reach the dialog.
                    if (StringEquals(GetPrintStatus(model), "1"))
                    {
                        ShowMessageBox(FormatString("订单号{0} 不允许打印,请先获取运单号和大头笔", GetTid(model)), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (IsNullOrEmpty(GetBillCode(model)))
                    {
                        ShowMessageBox(FormatString("订单号{0} 运单号为空,请在打印发货中先获取运单号", GetTid(model)), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                if (models.Any())
                {
                    var searchModel = new OrderPrintOrSendModel();
                    SetStoreId(searchModel, GetSelectedShopId());
                    //获取所在的订单数据源
                    var sordersource = GetSelectOrderSource(cbmOrderSource);
                    var sordertype = GetSelectOrderInfo(cbmShop);
                    // The dialog gets the checked models together with the selected shop's order
                    // info, the order source and the business type text.
                    FrmNewPrintDataDZMD frm = new FrmNewPrintDataDZMD(models, sordertype, sordersource, GetEditValue(cbmbusinessType).ToString());
                    SetOwner(frm, this);
                    // The grid is reloaded only when the dialog returns OK. With any other result
                    // the rows stay as they were.
                    if (ShowFormDialog(frm) == System.Windows.Forms.DialogResult.OK)
                    {
                        BindData("0");
                    }
                    // The dialog is disposed whatever its result. A form shown with ShowDialog is
                    // not disposed when it closes, so each click would otherwise leave one behind.
                    DisposeForm(frm);
                }
                else
                {
                    ShowMessageBox("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ShowMessageBox("请添加订单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 运单打印相当于之前的现在打印订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void brtnPrintPTMD_Click(object sender, System.EventArgs e)
        {
            if (!r6fMvUJFqPUuONQxrj.lODl1RDF65dSJbW8P9.HhN6wrolJ(480))
            {
                return;
            }
            #region 运单打印  ↑
            // The flag is set to true only when the user presses Cancel on the waybill warning,
            // and then the handler stops.
            var isExisitWayBill = default(bool);
            var OrderCount = GetRowCount(gridViewBills);
            if (OrderCount > 0)
            {
                // Unlike the electronic-waybill handler, the shop is checked only after the grid
                // is known to have rows.
                if (GetEditValue(cbmShop) == null || string.IsNullOrWhiteSpace(GetEditValue(cbmShop).ToString()))
                {
                    ShowMessageBox("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                var models = GetCheckedRecord(gridViewBills);
                int waybillCount = 0;
                // Orders whose BILL_CODE is not blank are counted. For example, with 5 checked
                // orders of which 3 already carry a bill code, waybillCount ends at 3.
                foreach (var model in models)
                {
                    bool ishaswaybill = !string.IsNullOrWhiteSpace(model.BILL_CODE);
                    if (ishaswaybill)
                    {
                        waybillCount += 1;
                        continue;
                    }
               
                }
                if (waybillCount > 0)
                {
                    // With waybillCount at 3 the prompt reports 3 orders. OK goes on to print all
                    // checked orders, including those 3, and Cancel leaves the handler.
                    isExisitWayBill = ShowMessageBox(FormatString("检测到{0}条数据已经有运单号,如果继续打印会浪费运单,谨慎操作,是否继续打印？", waybillCount),
                        AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel;
                }
                if (isExisitWayBill)
                {
                    return;
                }
                // Reached when no order carries a bill code or the user pressed OK. If nothing is
                // checked, the count was 0, no prompt was shown, and the user gets the
                // select-an-order message.
                if (models.Any())
                {
                    FrmNewPrintDataPTMD frm = new FrmNewPrintDataPTMD(models, GetSelectOrderInfo(cbmShop), GetSelectOrderSource(cbmOrderSource), GetEditValue(cbmbusinessType).ToString());
                    SetOwner(frm, this);
                    if (ShowFormDialog(frm) == System.Windows.Forms.DialogResult.OK)
                    {
                        BindData("0");
                    }
                    DisposeForm(frm);
                }
                else
                {
                    ShowMessageBox("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ShowMessageBox("请添加订单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion
        }

        private void BtnRefresh_Click(object sender, System.EventArgs e)
        {
            // Reloads the grid with the same "0" argument the print dialogs use after they
            // succeed.
            BindData("0");
        }

        /// <summary>
        /// This override and the ones after it only call the base form's handler and add no
        /// behaviour of their own.
        /// </summary>
        public override void tspBuyPrinterFromJD_Click(object sender, EventArgs e)
        {
            base.tspBuyPrinterFromJD_Click(sender, e);
        }

        public override void tspBuyPrinterFromTaoBao_Click(object sender, EventArgs e)
        {
            base.tspBuyPrinterFromTaoBao_Click(sender, e);
        }

        public override void tspCalculator_Click(object sender, EventArgs e)
        {
            base.tspCalculator_Click(sender, e);
        }

        public override void tspBuyPrinterFromBrateLix_Click(object sender, EventArgs e)
        {
            base.tspBuyPrinterFromBrateLix_Click(sender, e);
        }

        public override void TspCheckNetWorkClick(object sender, EventArgs e)
        {
            base.TspCheckNetWorkClick(sender, e);
        }

        public override void TspNotePadClick(object sender, EventArgs e)
        {
            base.TspNotePadClick(sender, e);
        }

        public override void TspOpenElecFolderClick(object sender, EventArgs e)
        {
            base.TspOpenElecFolderClick(sender, e);
        }

        /// <summary>
        /// 删除选中订单
        /// </summary>
        private void btnDeleteOrder_Click(object sender, System.EventArgs e)
        {
            #region 删除选中订单

            // This check runs before the button is disabled, so returning here leaves the button
            // enabled.
            if (!r6fMvUJFqPUuONQxrj.lODl1RDF65dSJbW8P9.HhN6wrolJ(488))
            {
                return;
            }
            // The button stays disabled while the request is pending. Every return below
            // re-enables it, except the empty-list return, and on the confirmed path it is
            // re-enabled only in Callback.
            SetEnabled(btnDeleteOrder, false);
            List<DrarelorNewOrderPrintBillEntity> list = null;
            var OrderCount = GetRowCount(gridViewBills);
            if (OrderCount > 0)
            {
                if (GetEditValue(cbmShop) == null || string.IsNullOrWhiteSpace(GetEditValue(cbmShop).ToString()))
                {
                    SetEnabled(btnDeleteOrder, true);
                    ShowMessageBox("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                bool isCancel = default(bool);
                var models = GetCheckedRecord(gridViewBills);
                // GetOrderCount is used on the checked records. A null result or a count of 0
                // stops the delete, and the button is re-enabled first.
                if (models == null || GetOrderCount(models) == 0)
                {
                    SetEnabled(btnDeleteOrder, true);
                    ShowMessageBox("请至少选中一条订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The request carries new entities that hold only each order's id and an enabled
                // value of "1". The grid rows themselves are not sent.
                list = new List<DrarelorNewOrderPrintBillEntity>();
                foreach (var item in models)
                {
                    DrarelorNewOrderPrintBillEntity model = new DrarelorNewOrderPrintBillEntity();
                    SetOrderId(model, GetOrderId(item));
                    SetOrderEnabled(model, "1");
                    list.Add(model);
                }
                if (!list.Any())
                {
                    return;
                }
                // The prompt shows the number of entities built, which matches the number of
                // checked orders.
                isCancel = ShowMessageBox(FormatString("确定删除选中的{0}条订单吗？", GetOrderCount(list)), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
                if (isCancel)
                {
                    SetEnabled(btnDeleteOrder, true);
                    return;
                }
                // The wait form is shown only if it is not already up, so a second open is never
                // attempted.
                if (!IsSplashFormVisible(splashScreenManager1))
                {
                    ShowWaitForm(splashScreenManager1);
                }
            }
            else
            {
                SetEnabled(btnDeleteOrder, true);
                ShowMessageBox("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Reached only after the user confirms, because every other branch has already
            // returned.
            SetWaitFormCaption(splashScreenManager1, "正在处理,请稍后...");
            SetWaitFormDescription(splashScreenManager1, "(若数据多建议缩小时间范围)");
            // The handler returns right after this call. Callback is passed in, along with
            // _shopSelect, _sordersource, the values "3" and "3", and the label "删除".
            NewOnLineClientHelp.UpdateBillState(list, new Action<List<DrarelorNewOrderPrintBillEntity>, List<object>>(Callback), _shopSelect, _sordersource, "3", "3", "删除");
            #endregion
        }

        public void Callback(List<DrarelorNewOrderPrintBillEntity> callback_list, List<object> callback_errorlist)
        {
            // BeginInvoke queues the body on the form's UI thread, so it can touch controls and
            // the splash manager whichever thread calls Callback.
            BeginInvoke(new EventHandler(delegate
            {
                // The wait form and the disabled 删除 button from btnDeleteOrder_Click end here.
                if (splashScreenManager1 != null && IsSplashFormVisible(splashScreenManager1))
                {
                    splashScreenManager1.CloseWaitForm();
                }
                SetEnabled(btnDeleteOrder, true);

                // An empty error list gives a single information message with the number of orders
                // handled.
                if (callback_errorlist.Count == 0)
                {
                    ShowMessageBox("成功处理的记录" + callback_list.Count + "条", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    var dataerr = new System.Text.StringBuilder("");
                    // The success count comes before the failures and is left out when nothing
                    // succeeded. For example, 2 successes and one failed order X build
                    // "成功处理的记录2条订单号：X未能成功处理;" followed by a line break.
                    if (callback_list.Any())
                    {
                        dataerr.Append("成功处理的记录" + callback_list.Count + "条");
                    }
                    // Each error item is written into the text as it is, followed by a line break.
                    foreach (var item in callback_errorlist)
                    {
                        dataerr.Append("订单号：" + item + "未能成功处理;\r\n");
                    }
                    ShowMessageBox(dataerr.ToString(), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ShowMessageBox(dataerr.ToString());
                }
                // The list is queried again without the orders just handled.
                BindData("0");
            }));
        }

        /// <summary>
        /// The body is empty, so raising this handler has no effect.
        /// </summary>
        private void NoAction_Handler(object sender, System.EventArgs e)
        {
        }

    }
}
