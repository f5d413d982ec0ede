using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.CommonModule;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJBSModel.CS ;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraGrid.Views.Grid ;
using DevExpress.XtraBars.Alerter;
namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAgainOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        private void btnSelect_Click(object sender, EventArgs e)
        {           
            string[] arr;           
            int count;
            btnQuery.Enabled = false;
            count = 500;
            Ordercode = string.Empty;
            arr = memoOrderCode.Text.Replace("\n", ",").Replace("\r", string.Empty).Split(',');
            if (!string.IsNullOrEmpty(memoOrderCode.Text))
            {
                if (arr.Count() > 1)
                {
                    for (var i = 0; i < arr.Count(); i++)
                    {
                        if (arr[i] != null && !string.IsNullOrEmpty(arr[i].ToString().Trim()))
                        {
                            Ordercode = Ordercode + arr[i].ToString().Trim() + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(Ordercode.ToString().Trim()))
                    {
                        Ordercode = Ordercode.Substring(0, Ordercode.ToString().Length - 1);
                    }
                    else
                    {
                        Ordercode = string.Empty;
                    }
                }
                else
                {
                    Ordercode = memoOrderCode.Text.Trim();
                }
                if (arr.Count() > count)
                {
                    btnQuery.Enabled = true;
                    XtraMessageBox.Show("订单号/运单号查询最多" + count + "个", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                string beginTime = dtBeginTime.Text;
                if (Validator.StrIsNullOrEmpty(beginTime))
                {
                    btnQuery.Enabled = true;
                    XtraMessageBox.Show("请选择下单开始时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string endTime = dtEndTime.Text;
                if (Validator.StrIsNullOrEmpty(endTime))
                {
                    btnQuery.Enabled = true;
                    XtraMessageBox.Show("请选择下单结束时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                TimeSpan span = Convert.ToDateTime(endTime) - Convert.ToDateTime(beginTime);
                if (span.Days > 31)
                {
                    btnQuery.Enabled = true;
                    XtraMessageBox.Show("最多选择查询31天数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                object source = cbOrderSource.EditValue;
                if (source == null || Validator.StrIsNullOrEmpty(source.ToString()))
                {
                    btnQuery.Enabled = true;
                    XtraMessageBox.Show("请选择订单来源", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            pageCtrl.PageIndex = 1;
            QueryOrderListBill();
            btnQuery.Enabled = true;
        }

        private void pageCtrl_PageChanged(object sender, EventArgs e)
        {
            QueryOrderListBill();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (gridViewOrder.RowCount > 0)
            {
                List<Model.DrarelorNewOrderPrintBillEntity> list = GetCheckedRecord(gridViewOrder);
                if (list.Any())
                {
                    foreach (var item in list)
                    {
                        if (item.TEMPLATE_TYPE == "普通面单")
                        {
                            XtraMessageBox.Show(string.Format("订单号{0} 是普通面单,普通大面单是不可以重复打印的哦。", item.TID), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (string.IsNullOrEmpty(item.BILL_CODE))
                        {
                            XtraMessageBox.Show(string.Format("订单号{0} 运单号为空,请在打印发货中先获取运单号", item.TID), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (item.PRINT_STATUS == "1")
                        {
                            XtraMessageBox.Show(string.Format("订单号{0} 没有获取运单号和大头笔,请在打印发货中先获取运单号和大头笔", item.TID), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    FrmNewOrderDataCXDY frmCXDY = new FrmNewOrderDataCXDY(list, GetSelectOrderInfo(cbShop), GetSelectOrderSource(cbOrderSource), cbShopCode.EditValue.ToString());
                    frmCXDY.Owner = this;
                    if (frmCXDY.ShowDialog() == DialogResult.OK)
                    {
                        QueryOrderListBill();
                    }
                    frmCXDY.Dispose();
                }
                else
                {
                    XtraMessageBox.Show("请选中需要操作的订单。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                XtraMessageBox.Show("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public override void tspBuyPrinterFromJD_Click(object sender, EventArgs e)
        {           
            base.tspBuyPrinterFromJD_Click(sender,e);
        }

        public override void tspBuyPrinterFromTaoBao_Click(object sender, EventArgs e)
        {           
            base.tspBuyPrinterFromTaoBao_Click(sender, e);
        }

        public override void tspCalculator_Click(object sender, EventArgs e)
        { 
            base.tspCalculator_Click(sender, e);
        }

        public override void tspBuyPrinterFromZtBest_Click(object sender, EventArgs e)
        {           
            base.tspBuyPrinterFromZtBest_Click(sender, e);
        }

        /// <summary>
        /// 检测网络状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void TspCheckNetWorkClick(object sender, EventArgs e)
        {           
            base.TspCheckNetWorkClick(sender, e);
        }

        public override void TspNotePadClick(object sender, EventArgs e)
        {           
            base.TspNotePadClick(sender, e);
        }

        /// <summary>
        /// 打开电子面单文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void TspOpenElecFolderClick(object sender, EventArgs e)
        {           
            base.TspOpenElecFolderClick(sender, e);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            object shop = cbShop.EditValue;
            if (shop == null || Validator.StrIsNullOrEmpty(shop.ToString()))
            {
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            splashScreenManager.SetWaitFormCaption("正下载,请稍后...");
            splashScreenManager.SetWaitFormDescription("");
            try
            {
                string beginTime = "";
                string endTime = "";
                string payType;
                string customerType;
                if (dtBeginTime.Text != "")
                {
                    DateTime time = Convert.ToDateTime(dtBeginTime.Text);
                    beginTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                    time = Convert.ToDateTime(dtEndTime.Text);
                    time = time.AddDays(1);
                    time = time.AddSeconds(-1);
                    endTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                }
                payType = "";
                customerType = "1";
                string orderSource = GetSelectOrderSource(cbOrderSource);
                if (cbBillType.EditValue.ToString() == "普通")
                {
                    payType = "0";
                }
                else if (cbBillType.EditValue.ToString() == "代收货款")
                {
                    payType = "1";
                }
                else if (cbBillType.EditValue.ToString() == "到付")
                {
                    payType = "3";
                }
                else if (cbBillType.EditValue.ToString() == "优鲜送")
                {
                    payType = "4";
                }
                if (cbCustomerType.EditValue.ToString() == "散客")
                {
                    customerType = "2";
                    payType = "0";
                }
                DrarelorQueryInfo queryInfo = new DrarelorQueryInfo();
                queryInfo.tid = chkOrderCode.Checked ? "" : memoOrderCode.Text;
                queryInfo.billCode = chkAgentNo.Checked ? memoOrderCode.Text : "";
                queryInfo.UserId = GetUserId();
                queryInfo.orderStatus = GetNewOrderStateInfo(cbNewOrderState).ToString();
                queryInfo.enabled = "0";
                queryInfo.createDateFrom = beginTime;
                queryInfo.createDateTo = endTime;
                queryInfo.recMan = txtCustomerName.Text.Trim();
                queryInfo.recPhone = txtCustomerCode.Text.Trim();
                queryInfo.ordertype = payType;
                queryInfo.businessType = customerType;
                queryInfo.storeId = cbShopCode.EditValue.ToString() == "全部" ? "" : cbShopCode.EditValue.ToString();
                queryInfo.ordersource = orderSource;
                queryInfo.pageNumber = pageCtrl.PageIndex.ToString();
                queryInfo.pageSize = pageCtrl.PageSize.ToString();
                DrarelorShopInfo shopInfo = GetSelectOrderInfo(cbShop);
                Utilities.ExcelHlHepers.getSelectServiceTable("订单查询", queryInfo, pageCtrl.RecordCount, shopInfo, orderSource, null);
            }
            catch (Exception ex)
            {
                alertControl.Show(this, new DevExpress.XtraBars.Alerter.AlertInfo(AppMessage.MSG0000, "网络异常 请重新操作:" + ex.Message + "  " + ex.StackTrace));
            }
            if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
            }
        }
    }
}
