using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using DevExpress.Data;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.YCH;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAgainOrderPrintData
    {
        /// <summary>
        /// 下单时间按倒序排时为 "1"，否则 "0"
        /// </summary>
        private string IsDescending()
        {
            GridColumn column = gridViewOrder.Columns["下单时间"];
            return column != null && column.SortOrder == ColumnSortOrder.Descending ? "1" : "0";
        }

        private void SetGridFont(GridView view, Font font)
        {
            view.Appearance.Row.Font = font;
            view.Appearance.HeaderPanel.Font = font;
        }

        /// <summary>
        /// 当前登录用户
        /// </summary>
        private string GetUserId()
        {
            return BaseSystemInfo.UserInfo.Id;
        }

        /// <summary>
        /// 打印结束：把打印过的订单记为已打印(打印时间为现在)传给服务器，提示结果，重新查询
        /// </summary>
        private void StartPriData(Task task, List<DrarelorNewOrderPrintBillEntity> list)
        {
            Invoke(new Action(() =>
            {
                simpleButton1.Enabled = true;
                if (task.IsFaulted)
                {
                    alertControl.Show(this, new AlertInfo(AppMessage.MSG0000, "打印失败:" + task.Exception.GetBaseException().Message));
                    return;
                }
                string printDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                foreach (DrarelorNewOrderPrintBillEntity item in list)
                {
                    item.PRINT_STATUS = "3";
                    item.PRINTDATE = printDate;
                }
                NewOnLineClientHelp.UpdateBillState(list, (updated, errors) =>
                {
                    alertControl.Show(this, new AlertInfo(AppMessage.MSG0000, string.Format("打印{0}条，更新失败{1}条", list.Count, errors.Count)));
                }, GetSelectOrderInfo(cbShop), GetSelectOrderSource(cbOrderSource));
                QueryOrderListBill();
            }));
        }
    }
}
