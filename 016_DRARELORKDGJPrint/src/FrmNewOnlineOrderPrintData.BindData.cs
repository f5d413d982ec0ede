/*
 * Builds an order query from the form's filter controls, sends it through
 * NewOnLineClientHelp.NewOrderQueryInfo, and stores the returned bills in printBillList for the
 * grid. BindData reads the shop, source, order-type, business-type, print-state, date and
 * recipient controls, turns them into the codes the query object expects, and updates the pager
 * from the result count. The Ordercode field carries a searched code into the query and is cleared
 * after a successful query. The hasSerch flag decides whether the shop check and the wait form
 * run, so a call with any other value relies on its caller for both.
 */
namespace DRARELOR.KDGJPrint
{
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSplashScreen;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using System;
    using System.Windows.Forms;
    using DRARELOR.KDGJBSModel.CS;
    using DRARELOR.KDGJModel;
    using DRARELOR.KDGJPrint.AddBillForm;
    using DRARELOR.KDGJPrint.CommonModule.UserControl;
    using DRARELOR.KDGJPrint.Model;
    using DRARELOR.KDGJPrint.Utilities.YCH;
    using DRARELOR.KDGJUtil;

    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        /// <summary>
        /// With hasSerch at its default "0", an empty shop selection stops the query before
        /// anything is sent; any other value skips that check and leaves the wait form alone.
        /// </summary>
        private void BindData(string hasSerch = "0")
        {
            #region variable
            object objShopinfoId = null;
            string OrderCodeBeginDate = "";
            string OrderCodeEndDate = "";
            string OrderType = "";
            string OrderXgType = "1";
            string OrderSource;
            DateTime dTime;
            DrarelorQueryInfo BillInfo;
            DrarelorShopInfo onLineClient;
            StandardResult<DrarelorNewOrderPrintBillEntity> objResult;
            #endregion

            #region valid
            if (hasSerch == "0")
            {
                objShopinfoId = this.cbmShop.EditValue;
                if (objShopinfoId == null || string.IsNullOrEmpty(objShopinfoId.ToString()))
                {
                    XtraMessageBox.Show("请选择店铺,如果没有请先维护店铺信息!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (!this.splashScreenManager1.IsSplashFormVisible)
                {
                    this.splashScreenManager1.ShowWaitForm();
                }
                this.splashScreenManager1.SetWaitFormCaption("正在查询,请稍后...");
                this.splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            }
            #endregion

            try
            {
                #region Checked
                OrderSource = this.GetSelectOrderSource(cbmOrderSource);

                // Each of the four recognised order-type labels maps to "0", "1", "3" or "4"; any
                // other label leaves OrderType as an empty string.
                if (string.Equals(this.cbmOrderType.EditValue.ToString(), "普通"))
                {
                    OrderType = "0";
                }
                else if (string.Equals(this.cbmOrderType.EditValue.ToString(), "代收货款"))
                {
                    OrderType = "1";
                }
                else if (string.Equals(this.cbmOrderType.EditValue.ToString(), "到付"))
                {
                    OrderType = "3";
                }
                else if (string.Equals(this.cbmOrderType.EditValue.ToString(), "优鲜送"))
                {
                    OrderType = "4";
                }

                // The first business-type label sets businessType "2" and forces OrderType to "0",
                // replacing whatever the order-type combo chose.
                if (string.Equals(this.cbmbusinessType.EditValue.ToString(), "散客"))
                {
                    OrderXgType = "2";
                    OrderType = "0";
                }
                else if (string.Equals(this.cbmbusinessType.EditValue.ToString(), "普通"))
                {
                    OrderXgType = "1";
                }

                // Only the start box is tested, so a filled start date with an empty or invalid
                // end date makes Convert.ToDateTime throw, which the catch below reports as an
                // alert.
                if (this.txtStartData.Text != "")
                {
                    dTime = Convert.ToDateTime(this.txtStartData.Text);
                    OrderCodeBeginDate = dTime.ToString("yyyy-MM-dd HH:mm:ss");
                    dTime = Convert.ToDateTime(this.txtEndData.Text);
                    OrderCodeEndDate = dTime.ToString("yyyy-MM-dd HH:mm:ss");
                }

                // A code already held in Ordercode takes precedence over the text box; it is reset
                // only after a successful query.
                if (string.IsNullOrEmpty(Ordercode))
                {
                    Ordercode = this.txtOrders.Text;
                }

                BillInfo = new DrarelorQueryInfo();
                // The two check boxes decide which field the code fills: checkEdit2 sends it as
                // billCode, checkEdit1 as tid; with both checked it goes to both, and with neither
                // it is not sent.
                BillInfo.billCode = checkEdit2.Checked ? this.Ordercode : "";
                BillInfo.tid = checkEdit1.Checked ? this.Ordercode : "";
                BillInfo.storeId = this.GetSelectedShopId();
                // Labels other than the three named states send "12".
                BillInfo.printStatus = string.Equals(cbmPrintState.EditValue.ToString(), "已打印") ? "3" : (string.Equals(cbmPrintState.EditValue.ToString(), "未打印") ? "1" : (string.Equals(cbmPrintState.EditValue.ToString(), "待打印") ? "2" : "12")); ///待打印:2,已打印:3,未打印1,合计:12
                BillInfo.sorttype = "2";
                BillInfo.createDateFrom = OrderCodeBeginDate;
                BillInfo.sortcolumn = "0";
                BillInfo.createDateTo = OrderCodeEndDate;
                BillInfo.recMan = this.txtRecName.Text.Trim();
                BillInfo.recPhone = this.txtRecPhone.Text.Trim();
                BillInfo.ordertype = OrderType;
                BillInfo.businessType = OrderXgType;
                BillInfo.other = "";
                BillInfo.ordersource = OrderSource;
                BillInfo.pageNumber = pageCtrl1.PageIndex.ToString();
                BillInfo.pageSize = pageCtrl1.PageSize.ToString();

                onLineClient = this.GetSelectOrderInfo(cbmShop);
                // The selected shop info and source go in alongside the query object.
                objResult = NewOnLineClientHelp.NewOrderQueryInfo(BillInfo, onLineClient, OrderSource);
                if (objResult.success && objResult.data != null)
                {
                    this.Ordercode = "";
                    this.printBillList = objResult.data;

                    // Paging is reset from the returned Count while keeping the current page
                    // index.
                    pageCtrl1.SetPageCtrl(pageCtrl1.PageIndex, objResult.Count, 500);
                }
                else
                {
                    // A failed or empty result keeps the previous printBillList and pager state.
                    alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000, "获取订单异常,请重新操作！:" + objResult.msg));
                }

                if (onLineClient != null && onLineClient.PaltformId == "TaoBao")
                {
                    YchLogHelper.SendLog(BaseSystemInfo.topAppKey, "read Taobao Data");
                }

                // Runs after both the success and the failure branch, but not when an exception
                // jumps to the catch.
                this.InitializeControlValue();
                #endregion

            }
            catch (Exception ex)
            {
                alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000, "获取订单异常,请重新操作！:" + ex.Message));
            }

            // The wait form is closed under the same flag that opened it, so it is closed even
            // when the query threw.
            if (hasSerch == "0")
            {
                if (this.splashScreenManager1 != null && this.splashScreenManager1.IsSplashFormVisible)
                {
                    this.splashScreenManager1.CloseWaitForm();
                }
            }
        }

    }
}
