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
    /// 打印代码(.2/.3/.4/.5)对 FrmNewPrintDataPTMD.cs 里字段与控件用的名字，以及它调用、没有文件写出的方法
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
            dja();
            djb();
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

        #region 打印代码对本窗体字段与控件用的名字
        private GridppReport dis { get { return gridReport; } }
        private List<DrarelorNewOrderPrintBillEntity> tbZTA5FZI { get { return printBillList; } set { printBillList = value; } }
        private Dictionary<string, string> YHTrAt2yY { get { return printDataDictionary; } }
        private BaseExpressManager RcC3utY6m { get { return expressManager; } }
        private BaseTemplateManager o3mUnkujJ { get { return templateManager; } }
        private string MKhFXa7CP { get { return paramValue1; } set { paramValue1 = value; } }
        private string j0tcafRWf { get { return paramValue2; } set { paramValue2 = value; } }
        private string Fusbbkr0L { get { return paramValue3; } set { paramValue3 = value; } }
        private string PohsYfogl { get { return paramValue4; } set { paramValue4 = value; } }
        private bool GIGEFQ3wf { get { return printFlag; } set { printFlag = value; } }
        private IContainer ETZHaeRRq { get { return components; } }
        private AlertControl fp1zBN5pX { get { return alertControl; } }
        private ComboBoxEdit ucL6VBmtLW { get { return cmbPrinter; } }
        private ComboBoxEdit jGi6oT8fGU { get { return cmbTemplate; } }
        private ComboBoxEdit Qwx6xNVrhM { get { return comboBoxEdit1; } }
        private TextEdit acB6i818Bw { get { return txtPrintStart; } }
        private ProgressBar dnx6Y1YWur { get { return progressBar1; } }
        private CheckEdit LVh6nWKYgh { get { return checkEdit1; } }
        private CheckEdit diz { get { return checkEdit2; } }
        private IGRField QhbP0w3va { get { return grField1; } set { grField1 = value; } }
        private IGRField spRZ2iUUh { get { return grField2; } set { grField2 = value; } }
        private IGRField IUWtidfe3 { get { return grField3; } set { grField3 = value; } }
        private IGRField yNxyDPy2B { get { return grField4; } set { grField4 = value; } }
        private IGRField woojmmUxq { get { return grField5; } set { grField5 = value; } }
        private IGRField KOvA2X2Xn { get { return grField6; } set { grField6 = value; } }
        private IGRField NbimfP8oO { get { return grField7; } set { grField7 = value; } }
        private IGRField ntx2HmJY4 { get { return grField8; } set { grField8 = value; } }
        private IGRField YPjIgNwgs { get { return grField9; } set { grField9 = value; } }
        private IGRField NrKe9eqCe { get { return grField10; } set { grField10 = value; } }
        private IGRField diu { get { return grField11; } set { grField11 = value; } }
        private IGRField vMLhHDndk { get { return grField12; } set { grField12 = value; } }
        private IGRField diw { get { return grField13; } set { grField13 = value; } }
        private IGRField div { get { return grField14; } set { grField14 = value; } }
        private IGRField YeHwrmyF3 { get { return grField15; } set { grField15 = value; } }
        private IGRField fZ7gCav3w { get { return grField16; } set { grField16 = value; } }
        private IGRField OiVGXLA3l { get { return grField17; } set { grField17 = value; } }
        private IGRField cTYJTm5sT { get { return grField18; } set { grField18 = value; } }
        private IGRField ePxBG8wj0 { get { return grField19; } set { grField19 = value; } }
        private IGRField onZDT1HvO { get { return grField20; } set { grField20 = value; } }
        private IGRField p0vpcZu0y { get { return grField21; } set { grField21 = value; } }
        private IGRField P6URQTNJQ { get { return grField22; } set { grField22 = value; } }
        private IGRField jMBQxHou6 { get { return grField23; } set { grField23 = value; } }
        private IGRField dix { get { return grField24; } set { grField24 = value; } }
        private IGRField KaE1d59RU { get { return grField25; } set { grField25 = value; } }
        #endregion

        #region 打印代码调用的方法
        private bool dUIqLXguA() { return CheckPrintInput(); }

        /// <summary>选中的模板对应的规则</summary>
        private bool AtA5Rs7SL(KeyValuePair<string, string> rule) { return rule.Key == jGi6oT8fGU.SelectedItem.ToString(); }

        private string KUWKpwprVOsibFBL1IdR() { return Application.StartupPath; }

        /// <summary>所选快递公司的运单号规则(没有时为空，不限)</summary>
        private object JlMyWNprI1ljDGc9tb6y() { return Fusbbkr0L ?? string.Empty; }
        private object L8ZeIPprWkyOecsxJZO9() { return Fusbbkr0L ?? string.Empty; }

        private string dje(string text) { return text.Trim(); }
        private void djf(string printerName, string mdType) { ManagerHelper.SaveMDPrinterName(printerName, mdType); }
        private void NLeVkmprtMEgJPKatbBl(string template, string mdType) { ManagerHelper.SaveMDDefaultPrintTemplate(template, mdType); }
        private void djg(ProgressBar bar, int maximum) { bar.Maximum = maximum; }
        private long djh(string text) { return Convert.ToInt64(text.Trim()); }
        private string dji(DrarelorShopAddressInfo address) { return address.SenderPhone; }
        private string djj(DrarelorShopAddressInfo address) { return address.SenderMobilePhone; }
        private string djk(DrarelorNewOrderPrintBillEntity order) { return order.SEND_DATE; }
        private void djl(DrarelorNewOrderPrintBillEntity order, string remark) { order.REMARK = remark; }
        private int djp(string text, string value) { return text.IndexOf(value); }
        private void EY2n5XtCS()
        {
            if (dnx6Y1YWur.Value < dnx6Y1YWur.Maximum)
            {
                dnx6Y1YWur.Value = dnx6Y1YWur.Value + 1;
            }
        }

        // 报表各字段取订单的值
        private string vPwr8Tpr5RuxBwQwyhyZ(DrarelorNewOrderPrintBillEntity o) { return o.BILL_CODE; }
        private string sjy5O9pYcAXSR6p9t00M(DrarelorNewOrderPrintBillEntity o) { return o.SEND_MAN; }
        private string CR47ETpYncY0lPodjXHu(DrarelorNewOrderPrintBillEntity o) { return o.SEND_PROVINCE; }
        private string MPckIWpYeg013Di0eq9X(DrarelorNewOrderPrintBillEntity o) { return o.SEND_CITY; }
        private string BU0fXepYyXFXW41LD2dm(DrarelorNewOrderPrintBillEntity o) { return o.SEND_COUNTY; }
        private string rVWoJEpYt5TmqcCOIjec(DrarelorNewOrderPrintBillEntity o) { return o.SEND_TOWN; }
        private string djn(DrarelorNewOrderPrintBillEntity o) { return o.SEND_ADDRESS; }
        private string DyM4U2pYx0UFD4okB8bP(DrarelorNewOrderPrintBillEntity o) { return o.SEND_COMPANY; }
        private string BIi0WWpYEnUc0Pi0UlUc(DrarelorNewOrderPrintBillEntity o) { return o.getSEND_Phone(); }
        private string djq(DrarelorNewOrderPrintBillEntity o) { return o.REC_MAN; }
        private string djo(DrarelorNewOrderPrintBillEntity o) { return o.REC_PROVINCE; }
        private string jSWMJKpY78MMFKnGsH82(DrarelorNewOrderPrintBillEntity o) { return o.REC_CITY; }
        private string fpE9ZmpYdGXrjdBdfGbT(DrarelorNewOrderPrintBillEntity o) { return o.REC_COUNTY; }
        private string RBLC99pYsYbcfEDvZiU3(DrarelorNewOrderPrintBillEntity o) { return o.REC_TOWN; }
        private string djr(DrarelorNewOrderPrintBillEntity o) { return o.REC_ADDRESS; }
        private string djs(DrarelorNewOrderPrintBillEntity o) { return o.REC_COMPANY; }
        private string wpP7yJpYChSRlLTpjWlW(DrarelorNewOrderPrintBillEntity o) { return o.getRec_Phone(); }
        private string wqQhmXpYqg7htd5CvVVT(DrarelorNewOrderPrintBillEntity o, int printGoodsType) { return o.PrintGoodsInfos(printGoodsType); }
        private string LXs1thpYvyNTFX9IDWwg(DrarelorNewOrderPrintBillEntity o) { return o.BUYER_MESSAGE; }
        private string qHJTD7prYOSaWoLd7g3j(DrarelorNewOrderPrintBillEntity o) { return o.REMARK; }
        private string QCkXF9prgn8VZmE3MgkY(DrarelorNewOrderPrintBillEntity o) { return o.BIGPEN; }
        private string sjcY21pYgSMEuFvv43sO(DrarelorNewOrderPrintBillEntity o) { return o.TID; }
        private string Gces1bpYP0FyGttPJO9t(DrarelorNewOrderPrintBillEntity o) { return o.TOPAY_MONEY; }
        private string gW8JtepYN218dAFvN3eu(DrarelorNewOrderPrintBillEntity o) { return o.COLLECTION_MONEY; }
        private string cymJXApY59NJ0eSdQqQ6(DrarelorNewOrderPrintBillEntity o) { return o.SEND_SITENAME; }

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
            tbZTA5FZI = tbZTA5FZI.Where(o => printedList.Any(p => p.ID == o.ID)).ToList();
            errorList = errors;
            SubmitPrint();
            return true;
        }

        private void RunPrintTask()
        {
            dis.Print(false);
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
