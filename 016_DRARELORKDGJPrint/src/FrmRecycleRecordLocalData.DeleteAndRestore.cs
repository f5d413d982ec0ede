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
            var mid = comboBoxEdit1.EditValue;
            if (mid == null || string.IsNullOrEmpty(mid.ToString()))
            {
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息",
                                               AppMessage.MSG0000, MessageBoxButtons.OK,
                                               MessageBoxIcon.Information);
                return;
            }
            string orderState = comboBoxEdit2.EditValue.ToString();
            if (orderState == "")
            {
                XtraMessageBox.Show("请选择订单状态",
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
            if (gridViewBills.RowCount <= 0)
            {
                XtraMessageBox.Show("请添加运单信息。",
                                               AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            for (int i = 0; i < gridViewBills.RowCount; i++)
            {
                object is1 = gridViewBills.GetRowCellValue(i, gridViewBills.Columns.ColumnByFieldName("Check"));
                if (is1 == null)
                    continue;
                bool istrue;
                bool.TryParse(is1.ToString(), out istrue);
                if (istrue)
                {
                    string orderNumber = gridViewBills.GetRowCellValue(i, "订单号").ToString();
                    var neworder = m_bills.FirstOrDefault(p => p.TID == orderNumber);
                    SelectOrders.Add(neworder);
                }
            }
            if (!SelectOrders.Any())
            {
                XtraMessageBox.Show("请至少选中一条订单记录。",
                                               AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (XtraMessageBox.Show(string.Format("确定删除选中的{0}条订单吗？", SelectOrders.Count),
                                               AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            List<DrarelorNewOrderPrintBillEntity> newOrder = new List<DrarelorNewOrderPrintBillEntity>();
            foreach (var neworder in SelectOrders)
            {
                DrarelorNewOrderPrintBillEntity newOrder0 = new DrarelorNewOrderPrintBillEntity();
                newOrder0.ID = neworder.ID;
                newOrder0.ENABLED = "2";
                newOrder.Add(newOrder0);
            }
            if (!newOrder.Any())
            {
                XtraMessageBox.Show("请添加订单数据。",
                                              AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }
            splashScreenManager1.SetWaitFormCaption("正在处理,请稍后...");
            splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            //更新订单
            DrarelorModifyInfo mi = new DrarelorModifyInfo();
            mi.type = "4";
            mi.operateType = "3";
            mi.operateTypeName = "";
            mi.createRealname = BaseSystemInfo.CurrentNickName;
            mi.createUsername = BaseSystemInfo.CurrentUserName;
            mi.orderInfo = Newtonsoft.Json.JsonConvert.SerializeObject(newOrder);
            StandardResult<DrarelorQueryUpdateInfo> response = NewOnLineClientHelp.NewOrderModifyInfo(mi, GetSelectOrderInfo(comboBoxEdit1), ORDER_SYNC_STATE);
            if (splashScreenManager1 != null && splashScreenManager1.IsSplashFormVisible)
                splashScreenManager1.CloseWaitForm();
            if (!response.success)
            {
                XtraMessageBox.Show(string.Format("更新订单信息失败,请重新操作！{0}", response.message), AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            if (XtraMessageBox.Show(string.Format("删除成功{0}条数据!", newOrder.Count),
                                               AppMessage.MSG0000, MessageBoxButtons.OK) == DialogResult.OK)
            {
                GetBindDataEvent();
            }

        }

        private void barBtnRestore_ItemClick(object obj, ItemClickEventArgs e)
        {
            var mid = comboBoxEdit1.EditValue;
            if (mid == null || string.IsNullOrEmpty(mid.ToString()))
            {
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息",
                                               AppMessage.MSG0000, MessageBoxButtons.OK,
                                               MessageBoxIcon.Information);
                return;
            }
            string orderState = comboBoxEdit2.EditValue.ToString();
            if (orderState == null)
            {
                XtraMessageBox.Show("请选择订单状态",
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
            if (gridViewBills.RowCount <= 0)
            {
                XtraMessageBox.Show("请添加运单信息。",
                                               AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            for (int i = 0; i < gridViewBills.RowCount; i++)
            {
                object rv_flag = gridViewBills.GetRowCellValue(i, gridViewBills.Columns.ColumnByFieldName("Check"));
                if (rv_flag == null)
                    continue;
                bool istrue;
                bool.TryParse(rv_flag.ToString(), out istrue);
                if (istrue)
                {
                    string orderNumber = gridViewBills.GetRowCellValue(i, "订单号").ToString();
                    var neworder = m_bills.FirstOrDefault(p => p.TID == orderNumber);
                    SelectOrders.Add(neworder);
                }
            }
            if (!SelectOrders.Any())
            {
                XtraMessageBox.Show("请至少选中一条订单记录。",
                AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (XtraMessageBox.Show(string.Format("确定恢复选中的{0}条记录吗？", SelectOrders.Count),
                                               AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            var newOrder = new List<DrarelorNewOrderPrintBillEntity>();
            foreach (var neworder in SelectOrders)
            {
                DrarelorNewOrderPrintBillEntity newOrder0 = new DrarelorNewOrderPrintBillEntity();
                newOrder0.ID = neworder.ID;
                newOrder0.ENABLED = "0";
                newOrder.Add(newOrder0);
            }
            if (!newOrder.Any())
            {
                if (XtraMessageBox.Show("请添加订单数据。",
                                                   AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    GetBindDataEvent();
                }
                return;
            }
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }
            splashScreenManager1.SetWaitFormCaption("正在处理,请稍后...");
            splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            //更新订单
            DrarelorModifyInfo mi = new DrarelorModifyInfo();
            mi.type = "3";
            mi.operateType = "4";
            mi.operateTypeName = "";
            mi.createRealname = BaseSystemInfo.CurrentNickName;
            mi.createUsername = BaseSystemInfo.CurrentUserName;
            mi.orderInfo = Newtonsoft.Json.JsonConvert.SerializeObject(newOrder);
            StandardResult<DrarelorQueryUpdateInfo> response = NewOnLineClientHelp.NewOrderModifyInfo(mi, GetSelectOrderInfo(comboBoxEdit1), ORDER_SYNC_STATE);
            if (splashScreenManager1 != null && splashScreenManager1.IsSplashFormVisible)
                splashScreenManager1.CloseWaitForm();
            if (!response.success)
            {
                XtraMessageBox.Show(string.Format("恢复订单失败,请重新操作！{0}", response.message), AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            XtraMessageBox.Show(string.Format("恢复订单成功！"), AppMessage.MSG0000, MessageBoxButtons.OK);
            GetBindDataEvent();
        }

    }
}
