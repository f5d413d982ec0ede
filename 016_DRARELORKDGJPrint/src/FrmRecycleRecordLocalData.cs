/*
 * Queries one page of orders for the shop picked in comboBoxEdit1 and shows them in the bills
 * grid. GetBindDataEvent checks the shop and order-source choices, then builds a DrarelorQueryInfo
 * from the date editors and uc_pageCtrl's current page. It sends the query through
 * NewOnLineClientHelp while a wait form is shown. On success it rebuilds m_bills and updates the
 * pager's total before BindGridData runs. SelectShopId supplies the store id by reading the same
 * shop combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJBSModel.CS;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.YCH;


namespace DRARELOR.KDGJPrint
{
    public partial class FrmRecycleRecordLocalData : AddBillForm.BaseForm
    {
        #region 全局变量
        /// <summary>
        /// Bills of the current page; replaced by a new list on each successful query and left as
        /// it was when a query fails.
        /// </summary>
        private List<DrarelorNewOrderPrintBillEntity> m_bills;

        #endregion

        private IContainer components;

        #region 右键操作

        private AlertControl alertControl;
        private ContextMenuStrip billMenuStrip;

        private ToolStripMenuItem 查看订单ToolStripMenuItem;

        private ToolStripMenuItem 补打单据ToolStripMenuItem;
        private ToolStripMenuItem 修改单据信息ToolStripMenuItem;
        private ToolStripMenuItem 修改订单信息ToolStripMenuItem;
        private AlertControl alertControl3;
        #endregion

        #region  窗体属性控件

        private PanelControl panelControl4;
        public GridControl gridControlBills;
        private GridView gridViewBills;
        private Bar bar2;


        private ComboBoxEdit comboBoxEdit1;
        private LabelControl labelControl2;
        private ComboBoxEdit comboBoxEdit2;
        private LabelControl labelControl1;
        private SimpleButton btnQuery;
        private DateEdit dateEdit1;
        private LabelControl labelControl16;
        private DateEdit dateEdit2;
        private LabelControl labelControl15;
        private Bar bar3;
        private BarManager barManager1;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarButtonItem barButtonItem9;

        private PanelControl xtraScrollableControl1;
        private DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl uc_pageCtrl;
        private SimpleButton btnSearch;
        private SimpleButton btnExport;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private GridView gridView1;
        private SplashScreenManager splashScreenManager1;
        private PanelControl panelControl3;

        #endregion

        #region 包裹柜状态


        /// <summary>
        /// 获取当前要查看的店铺账户
        /// </summary>
        private string SelectShopId()
        {
            string ShopId;
            // A null shop gives an empty string, so storeId in the query is "" rather than null.
            DrarelorShopInfo _shopInfo = GetSelectOrderInfo(comboBoxEdit1);
            if (_shopInfo != null)
            {
                ShopId = _shopInfo.ShopId;
            }
            else
            {
                ShopId = "";
            }
            return ShopId;
        }


        #endregion


        #region  查询数据

        /// <summary>
        /// 绑定数据请求
        /// </summary>
        private void GetBindDataEvent()
        {
            var shopValue = comboBoxEdit1.EditValue;
            // Both checks return before the wait form is shown, so there is nothing to close on
            // these paths.
            if (shopValue == null || string.IsNullOrEmpty(shopValue.ToString()))
            {
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var tempevale = comboBoxEdit2.EditValue;
            // Only a missing selection stops the query here; an empty text passes on and maps to
            // "0" below.
            string stateText = tempevale == null ? null : tempevale.ToString();
            if (stateText == null)
            {
                XtraMessageBox.Show("请选择订单状态", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string state;
            // Exactly "线上" gives "1"; any other text, including an empty one, gives "0". The value
            // is used both as ordersource and as the helper's third argument.
            if (stateText == "线上")
            {
                state = "1";
            }
            else
            {
                state = "0";
            }

            // Checking visibility first avoids opening a second wait form when one is already
            // showing.
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }
            splashScreenManager1.SetWaitFormCaption("正在查询,请稍后...");
            splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");

            try
            {
                string beginTime = "";
                string endTime = "";
                // Only dateEdit1 is tested; when it has text both editors are parsed, and text in
                // dateEdit2 that cannot be parsed throws into the catch below.
                if (dateEdit1.Text != "")
                {
                    beginTime = Convert.ToDateTime(dateEdit1.Text).ToString("yyyy-MM-dd HH:mm:ss");
                    endTime = Convert.ToDateTime(dateEdit2.Text).ToString("yyyy-MM-dd HH:mm:ss");
                }

                // Paging values come from the pager as strings, so a query requests whichever page
                // the pager currently points at.
                DrarelorQueryInfo queryInfo = new DrarelorQueryInfo
                {
                    enabled = "1",
                    storeId = SelectShopId(),
                    createDateFrom = beginTime,
                    ordersource = state,
                    createDateTo = endTime,
                    pageNumber = uc_pageCtrl.PageIndex.ToString(),
                    pageSize = uc_pageCtrl.PageSize.ToString()
                };

                var result = NewOnLineClientHelp.NewOrderQueryInfo(queryInfo, GetSelectOrderInfo(comboBoxEdit1), state);
                if (result.success && result.data != null)
                {
                    #region 查询出数据绑定表格展示
                    m_bills = new List<DrarelorNewOrderPrintBillEntity>();
                    // The pager's total comes from result.Count, not from the number of items in
                    // result.data.
                    uc_pageCtrl.SetPageCtrl(uc_pageCtrl.PageIndex, result.Count, 500);
                    foreach (var bill in result.data)
                    {
                        // The grid and later steps read BILL_CODE, so it is filled from the
                        // service's EXPRESS_NO.
                        bill.BILL_CODE = bill.EXPRESS_NO;
                        m_bills.Add(bill);
                    }
                    #endregion
                }
                else
                {
                    // A failed result leaves m_bills untouched, so the BindGridData call that
                    // follows binds the previous list.
                    alertControl3.Show(this, AppMessage.MSG0000, "获取订单异常,请重新操作！:" + result.msg);
                }
                BindGridData();
            }
            catch (Exception ex)
            {
                // Errors from date parsing, the service call or binding all end here and are shown
                // as an alert rather than rethrown.
                alertControl.Show(this, AppMessage.MSG0000, "获取订单异常,请重新操作！:" + ex.Message);
            }
            // Reached after both the success and error paths, because the catch does not rethrow.
            if (splashScreenManager1 != null && splashScreenManager1.IsSplashFormVisible)
                splashScreenManager1.CloseWaitForm();

        }

        #endregion

    }
}
