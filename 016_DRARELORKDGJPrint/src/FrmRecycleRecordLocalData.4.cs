using System;
using System.Linq;
using System.Windows.Forms;

using DRARELOR.KDGJUtil;
using DRARELOR.KDGJBSModel.CS;

using DRARELOR.KDGJPrint.Model;
using System.Collections.Generic;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmRecycleRecordLocalData : BaseForm
    {
        private void barBtnDelete_ItemClick(object obj, ItemClickEventArgs e)
        {
            var mid = nTgwQDNYK.EditValue;
            if (mid == null || string.IsNullOrEmpty(mid.ToString()))
            {
                ClassMessageBox.showMessageBox("请选择店铺,如果没有 请先维护店铺信息",
                                               AppMessage.MSG0000, MessageBoxButtons.OK,
                                               MessageBoxIcon.Information);
                return;
            }
            string orderState = P8mBVSfV6.EditValue.ToString();
            if (orderState == "")
            {
                ClassMessageBox.showMessageBox("请选择订单状态",
                                               AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string ORDER_SYNC_STATE = "";
            if (orderState == "线上")
            {
                ORDER_SYNC_STATE = "1";
            }
            else
            {
                ORDER_SYNC_STATE = "0";
            }
            List<DrarelorNewOrderPrintBillEntity> SelectOrders = new List<DrarelorNewOrderPrintBillEntity>();
            if (KCHorpoCp.RowCount <= 0)
            {
                ClassMessageBox.showMessageBox("请添加运单信息。",
                                               AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            for (int i = 0; i < KCHorpoCp.RowCount; i++)
            {
                object is1 = KCHorpoCp.GetRowCellValue(i, KCHorpoCp.Columns.ColumnByFieldName("Check"));
                if (is1 == null)
                    continue;
                bool istrue;
                bool.TryParse(is1.ToString(), out istrue);
                if (istrue)
                {
                    string orderNumber = KCHorpoCp.GetRowCellValue(i, "订单号").ToString();
                    var neworder = SSMQexaMc.FirstOrDefault(p => p.ORDER_NUMBER == orderNumber);
                    SelectOrders.Add(neworder);
                }
            }
            if (!SelectOrders.Any())
            {
                ClassMessageBox.showMessageBox("请至少选中一条订单记录。",
                                               AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ClassMessageBox.showMessageBox(string.Format("确定删除选中的{0}条订单吗？", SelectOrders.Count),
                                               AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            List<DrarelorNewOrderPrintBillEntity> newOrder = new List<DrarelorNewOrderPrintBillEntity>();
            foreach (var neworder in SelectOrders)
            {
                DrarelorNewOrderPrintBillEntity newOrder0 = new DrarelorNewOrderPrintBillEntity();
                newOrder0.ORDER_BILLNO = neworder.ORDER_BILLNO;
                newOrder0.ORDER_BLACK = "2";
                newOrder.Add(newOrder0);
            }
            if (!newOrder.Any())
            {
                ClassMessageBox.showMessageBox("请添加订单数据。",
                                              AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!ih.IsSplashFormVisible)
            {
                ih.ShowWaitForm();
            }
            ih.SetWaitFormCaption("正在处理,请稍后...");
            ih.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            //更新订单
            DrarelorModifyInfo mi = new DrarelorModifyInfo();
            mi.WARE_HOUSE_ID = "4";
            mi.ORDER_STATE = "3";
            mi.WEIGHT = "";
            mi.MODIFY_MAN = BaseSystemInfo.CurrentNickName;
            mi.ROWGUID = ROWGUID.ToString();
            mi.ORDERS = newOrder.ToArray();
            StandardResult<DrarelorQueryUpdateInfo> response = NewOnLineClientHelp.NewOrderModifyInfo(mi, GetSelectOrderInfo(nTgwQDNYK), ORDER_SYNC_STATE);
            if (ih != null && ih.IsSplashFormVisible)
                ih.CloseWaitForm();
            if (!response.IsSuccessful)
            {
                ClassMessageBox.showMessageBox(string.Format("更新订单信息失败,请重新操作！{0}", response.message), AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            if (ClassMessageBox.showMessageBox(string.Format("删除成功{0}条数据!", newOrder.Count),
                                               AppMessage.MSG0000, MessageBoxButtons.OK) == DialogResult.OK)
            {
                q6NqZQjoD();
            }

        }

        private void barBtnRestore_ItemClick(object obj, ItemClickEventArgs e)
        {
            var mid = nTgwQDNYK.EditValue;
            if (mid == null || string.IsNullOrEmpty(mid.ToString()))
            {
                ClassMessageBox.showMessageBox("请选择店铺,如果没有 请先维护店铺信息",
                                               AppMessage.MSG0000, MessageBoxButtons.OK,
                                               MessageBoxIcon.Information);
                return;
            }
            string orderState = P8mBVSfV6.EditValue.ToString();
            if (orderState == null)
            {
                ClassMessageBox.showMessageBox("请选择订单状态",
                                               AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string ORDER_SYNC_STATE = "";
            if (orderState == "线上")
            {
                ORDER_SYNC_STATE = "1";
            }
            else
            {
                ORDER_SYNC_STATE = "0";
            }
            List<DrarelorNewOrderPrintBillEntity> SelectOrders = new List<DrarelorNewOrderPrintBillEntity>();
            if (KCHorpoCp.RowCount <= 0)
            {
                ClassMessageBox.showMessageBox("请添加运单信息。",
                                               AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            for (int i = 0; i < KCHorpoCp.RowCount; i++)
            {
                object rv_flag = KCHorpoCp.GetRowCellValue(i, KCHorpoCp.Columns.ColumnByFieldName("Check"));
                if (rv_flag == null)
                    continue;
                bool istrue;
                bool.TryParse(rv_flag.ToString(), out istrue);
                if (istrue)
                {
                    string orderNumber = KCHorpoCp.GetRowCellValue(i, "订单号").ToString();
                    var neworder = SSMQexaMc.FirstOrDefault(p => p.ORDER_NUMBER == orderNumber);
                    SelectOrders.Add(neworder);
                }
            }
            if (!SelectOrders.Any())
            {
                ClassMessageBox.showMessageBox("请至少选中一条订单记录。",
                AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ClassMessageBox.showMessageBox(string.Format("确定恢复选中的{0}条记录吗？", SelectOrders.Count),
                                               AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            var newOrder = new List<DrarelorNewOrderPrintBillEntity>();
            foreach (var neworder in SelectOrders)
            {
                DrarelorNewOrderPrintBillEntity newOrder0 = new DrarelorNewOrderPrintBillEntity();
                newOrder0.ORDER_BILLNO = neworder.ORDER_BILLNO;
                newOrder0.ORDER_BLACK = "0";
                newOrder.Add(newOrder0);
            }
            if (!newOrder.Any())
            {
                if (ClassMessageBox.showMessageBox("请添加订单数据。",
                                                   AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    q6NqZQjoD();
                }
                return;
            }
            if (!ih.IsSplashFormVisible)
            {
                ih.ShowWaitForm();
            }
            ih.SetWaitFormCaption("正在处理,请稍后...");
            ih.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            //更新订单
            DrarelorModifyInfo mi = new DrarelorModifyInfo();
            mi.WARE_HOUSE_ID = "3";
            mi.ORDER_STATE = "4";
            mi.WEIGHT = "";
            mi.MODIFY_MAN = BaseSystemInfo.CurrentNickName;
            mi.ROWGUID = ROWGUID.ToString();
            mi.ORDERS = newOrder.ToArray();
            StandardResult<DrarelorQueryUpdateInfo> response = NewOnLineClientHelp.NewOrderModifyInfo(mi, GetSelectOrderInfo(nTgwQDNYK), ORDER_SYNC_STATE);
            if (ih != null && ih.IsSplashFormVisible)
                ih.CloseWaitForm();
            if (!response.IsSuccessful)
            {
                ClassMessageBox.showMessageBox(string.Format("恢复订单失败,请重新操作！{0}", response.message), AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            ClassMessageBox.showMessageBox(string.Format("恢复订单成功！"), AppMessage.MSG0000, MessageBoxButtons.OK);
            q6NqZQjoD();
        }

    }
}
