using System;
using System.Collections.Generic;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 重新打印(补打面单)：订单窗体打开时交来的订单、店铺和订单来源，打开时载入打印机和电子面单模板
    /// </summary>
    public partial class FrmNewOrderDataCXDY
    {
        /// <param name="orders">选中的已打印订单</param>
        /// <param name="shopSelect">选中的店铺</param>
        /// <param name="sordersource">选中的订单来源</param>
        /// <param name="orderState">订单窗体选中的订单状态(本窗体不用)</param>
        public FrmNewOrderDataCXDY(List<DrarelorNewOrderPrintBillEntity> orders, DrarelorShopInfo shopSelect, string sordersource, string orderState)
        {
            InitializeComponent();
            MyReport = new grproLib.GridppReport();
            MyReport.Initialize += MyReport_Initialize;
            MyReport.FetchRecord += MyReport_FetchRecord;
            source = orders;
            _shopSelect = shopSelect;
            _sordersource = sordersource;
        }

        /// <summary>
        /// 打印机、电子面单模板，选上上次用的
        /// </summary>
        private void FrmNewOrderData_Load(object sender, EventArgs e)
        {
            LoadPrinters();
            LoadPrintInfo();
            comboBoxEdit1.SelectedItem = ManagerHelper.GetMDDefaultPrinter("DZMD");
            comboBoxEdit2.SelectedItem = ManagerHelper.GetMDDefaultTemplatePath("DZMD");
        }
    }
}
