using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using grproLib;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.YCH;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 海外购订单普通面单打印：构造(订单窗体的调用处)、打开时载入打印机、普通面单模板和发货人，
    /// 打印代码(.PrintButton/.ReportFields/.ReportValues/.SubmitPrint)调用、没有文件写出的方法
    /// </summary>
    public partial class FrmNewPrintDataPTMD
    {
        /// <param name="orders">勾选的订单</param>
        /// <param name="shopSelect">选中的店铺</param>
        /// <param name="sordersource">选中的订单来源</param>
        /// <param name="orderState">订单窗体选中的订单状态(本窗体不用)</param>
        public FrmNewPrintDataPTMD(List<DrarelorNewOrderPrintBillEntity> orders, DrarelorShopInfo shopSelect, string sordersource, string orderState)
        {
            InitializeComponent();
            gridReport = new GridppReport();
            gridReport.Initialize += BindReportFields;
            gridReport.FetchRecord += AssignedValue;
            expressManager = new BaseExpressManager();
            templateManager = new BaseTemplateManager();
            printDataDictionary = new Dictionary<string, string>();
            printBillList = orders;
            _shopSelect = shopSelect;
            _sordersource = sordersource;
        }

        private void FrmNewPrintDataPTMD_Load(object sender, EventArgs e)
        {
            LoadPrinters();
            LoadTemplates();
            var result = NewOnLineClientHelp.NewOnLineOrdeAddressInfo("DRARELOR");
            if (result.success && result.data != null)
            {
                comboBoxEdit1.Properties.Items.AddRange(result.data.ToArray());
                if (result.data.Count > 0)
                {
                    comboBoxEdit1.SelectedIndex = 0;
                }
            }
            cmbPrinter.SelectedItem = ManagerHelper.GetMDDefaultPrinter("PTMD");
            cmbTemplate.SelectedItem = ManagerHelper.GetMDDefaultTemplatePath("PTMD");
        }

        #region 打印代码调用的方法

        /// <summary>选中的模板对应的规则</summary>
        private bool IsSelectedTemplateRule(KeyValuePair<string, string> rule) { return rule.Key == cmbTemplate.SelectedItem.ToString(); }

        private string GetStartupPath() { return Application.StartupPath; }

        /// <summary>所选快递公司的运单号规则(没有时为空，不限)</summary>
        private object GetBillCodeRule() { return paramValue3 ?? string.Empty; }

        private string TrimText(string text) { return text.Trim(); }
        private void SavePrinterName(string printerName, string mdType) { ManagerHelper.SaveMDPrinterName(printerName, mdType); }
        private void SaveDefaultTemplate(string template, string mdType) { ManagerHelper.SaveMDDefaultPrintTemplate(template, mdType); }
        private void SetProgressMaximum(ProgressBar bar, int maximum) { bar.Maximum = maximum; }
        private long ParseBillNumber(string text) { return Convert.ToInt64(text.Trim()); }
        private string GetSenderPhone(DrarelorShopAddressInfo address) { return address.SenderPhone; }
        private string GetSenderMobile(DrarelorShopAddressInfo address) { return address.SenderMobilePhone; }
        private string GetSendDate(DrarelorNewOrderPrintBillEntity order) { return order.SEND_DATE; }
        private void SetRemark(DrarelorNewOrderPrintBillEntity order, string remark) { order.REMARK = remark; }
        private int IndexOfText(string text, string value) { return text.IndexOf(value); }
        private void StepProgress()
        {
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value = progressBar1.Value + 1;
            }
        }

        // 报表各字段取订单的值
        private string GetBillCode(DrarelorNewOrderPrintBillEntity o) { return o.BILL_CODE; }
        private string GetSendMan(DrarelorNewOrderPrintBillEntity o) { return o.SEND_MAN; }
        private string GetSendProvince(DrarelorNewOrderPrintBillEntity o) { return o.SEND_PROVINCE; }
        private string GetSendCity(DrarelorNewOrderPrintBillEntity o) { return o.SEND_CITY; }
        private string GetSendCounty(DrarelorNewOrderPrintBillEntity o) { return o.SEND_COUNTY; }
        private string GetSendTown(DrarelorNewOrderPrintBillEntity o) { return o.SEND_TOWN; }
        private string GetSendAddress(DrarelorNewOrderPrintBillEntity o) { return o.SEND_ADDRESS; }
        private string GetSendCompany(DrarelorNewOrderPrintBillEntity o) { return o.SEND_COMPANY; }
        private string GetSendPhone(DrarelorNewOrderPrintBillEntity o) { return o.getSEND_Phone(); }
        private string GetRecMan(DrarelorNewOrderPrintBillEntity o) { return o.REC_MAN; }
        private string GetRecProvince(DrarelorNewOrderPrintBillEntity o) { return o.REC_PROVINCE; }
        private string GetRecCity(DrarelorNewOrderPrintBillEntity o) { return o.REC_CITY; }
        private string GetRecCounty(DrarelorNewOrderPrintBillEntity o) { return o.REC_COUNTY; }
        private string GetRecTown(DrarelorNewOrderPrintBillEntity o) { return o.REC_TOWN; }
        private string GetRecAddress(DrarelorNewOrderPrintBillEntity o) { return o.REC_ADDRESS; }
        private string GetRecCompany(DrarelorNewOrderPrintBillEntity o) { return o.REC_COMPANY; }
        private string GetRecPhone(DrarelorNewOrderPrintBillEntity o) { return o.getRec_Phone(); }
        private string GetGoodsInfo(DrarelorNewOrderPrintBillEntity o, int printGoodsType) { return o.PrintGoodsInfos(printGoodsType); }
        private string GetBuyerMessage(DrarelorNewOrderPrintBillEntity o) { return o.BUYER_MESSAGE; }
        private string GetRemark(DrarelorNewOrderPrintBillEntity o) { return o.REMARK; }
        private string GetBigPen(DrarelorNewOrderPrintBillEntity o) { return o.BIGPEN; }
        private string GetTid(DrarelorNewOrderPrintBillEntity o) { return o.TID; }
        private string GetTopayMoney(DrarelorNewOrderPrintBillEntity o) { return o.TOPAY_MONEY; }
        private string GetCollectionMoney(DrarelorNewOrderPrintBillEntity o) { return o.COLLECTION_MONEY; }
        private string GetSendSiteName(DrarelorNewOrderPrintBillEntity o) { return o.SEND_SITENAME; }

        /// <summary>选中的发货人；没选时为 null</summary>
        private DrarelorShopAddressInfo GetSelecSendInfo(ComboBoxEdit cbtSend)
        {
            return cbtSend.SelectedItem as DrarelorShopAddressInfo;
        }

        private string GetServiceStatus(string serviceName)
        {
            return PrinterHelper.CheckServerState(serviceName);
        }

        /// <summary>
        /// 服务端已标为已打印的订单：留下这些(按 ID)，交打印机打印
        /// </summary>
        private bool UpdateBillState(List<DrarelorNewOrderPrintBillEntity> printedList, List<object> errors, DrarelorShopInfo shopSelect, string sordersource, string type, string operateType, string operateTypeName)
        {
            printBillList = printBillList.Where(o => printedList.Any(p => p.ID == o.ID)).ToList();
            errorList = errors;
            SubmitPrint();
            return true;
        }

        private void RunPrintTask()
        {
            gridReport.Print(false);
        }

        private void PrintTaskFinished(Task task)
        {
            if (task.Exception != null)
            {
                LogHelper.LogError(task.Exception.ToString());
            }
        }
        #endregion
    }
}
