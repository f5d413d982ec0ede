using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraEditors.Repository;
using System.IO;
using System.ServiceProcess;
using System.Linq;
using DRARELOR.KDGJPrint.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;
using System.Threading.Tasks;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Manager;
using ApplicationConfig;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmNewOrderDataCXDY : BaseForm
    {
        #region 变量
        private readonly grproLib.GridppReport MyReport;
        private List<DrarelorNewOrderPrintBillEntity> source;
        private int completeCount = 0;
        private List<DrarelorNewOrderPrintBillEntity> source_complete;
        private Dictionary<string, string> dicTemplate = new Dictionary<string, string>();
        private readonly BaseExpressManager _bem = new BaseExpressManager();
        private readonly BaseTemplateManager _btm = new BaseTemplateManager();
        private string expressCode;
        private string templateName;
        private string expressName;
        private string explressTemplatePath;
        private string sendPrintName;
        private bool isPrintFinished;
        #endregion

        #region 属性
        public KDGJBSModel.CS.DrarelorShopInfo _shopSelect { get; set; }
        public string _sordersource { get; set; }
        public List<Object> errorList { get; set; }
        #endregion

        #region 报表字段声明
        private grproLib.IGRField fieldBillCode;
        private grproLib.IGRField fieldSendMan;
        private grproLib.IGRField fieldSendAddress;
        private grproLib.IGRField fieldSendCompany;
        private grproLib.IGRField fieldSendPhone;
        private grproLib.IGRField fieldOrigin;
        private grproLib.IGRField fieldRecMan;
        private grproLib.IGRField fieldRecAddress;
        private grproLib.IGRField fieldRecCompany;
        private grproLib.IGRField fieldRecPhone;
        private grproLib.IGRField fieldDestination;
        private grproLib.IGRField fieldGoodsName;
        private grproLib.IGRField fieldGoodsCount;
        private grproLib.IGRField fieldRemark;
        private grproLib.IGRField fieldPrintTime;
        private grproLib.IGRField fieldWeight;
        private grproLib.IGRField fieldTotalFee;
        private grproLib.IGRField fieldBigPen;
        private grproLib.IGRField fieldPage;
        private grproLib.IGRField fieldCount;
        private grproLib.IGRField fieldQrCode;
        private grproLib.IGRField fieldOrderNo;
        private grproLib.IGRField fieldToPay;
        private grproLib.IGRField fieldCollection;
        private grproLib.IGRField fieldSendSite;
        #endregion

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 校验打印机和电子面单模板的选择
        /// </summary>
        /// <returns></returns>
        private bool ValidateUI()
        {
            if (comboBoxEdit1.SelectedItem == null || comboBoxEdit1.SelectedItem.ToString() == "")
            {
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(comboBoxEdit1, "请选择打印机", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                comboBoxEdit1.Focus();
                return false;
            }
            if (comboBoxEdit2.SelectedItem == null || comboBoxEdit2.SelectedItem.ToString() == "")
            {
                comboBoxEdit2.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(comboBoxEdit2, "请选择电子面单模板", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                return false;
            }
            return true;
        }
        #region 打印按钮事件
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!ValidateUI())
                return;
            if (source == null || source.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (comboBoxEdit2.SelectedItem != null)
            {
                var template = dicTemplate.FirstOrDefault(k => k.Key == comboBoxEdit2.SelectedItem.ToString());
                expressName = (comboBoxEdit2.SelectedItem.ToString()).Split('-')[0];
                templateName = (comboBoxEdit2.SelectedItem.ToString()).Split('-')[1];
                if (string.IsNullOrEmpty(template.Key))
                {
                    MyReport.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    explressTemplatePath = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
                else
                {
                    MyReport.LoadFromFile(template.Value.Split('|')[1]);
                    expressCode = template.Value.Split('|')[0];
                    explressTemplatePath = template.Value.Split('|')[1];
                }
            }
            if (comboBoxEdit1.SelectedItem != null && !KDGJExtent.IsNullOrEmtpy(comboBoxEdit1.SelectedItem.ToString()))
            {
                ManagerHelper.SaveMDPrinterName(comboBoxEdit1.SelectedItem.ToString(), "DZMD");
            }
            if (comboBoxEdit2.SelectedItem != null && !KDGJExtent.IsNullOrEmtpy(comboBoxEdit2.SelectedItem.ToString()))
            {
                ManagerHelper.SaveMDDefaultPrintTemplate(comboBoxEdit2.SelectedItem.ToString(), "DZMD");
            }
            MyReport.Printer.PrinterName = comboBoxEdit1.SelectedItem.ToString();
            var r = DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("是否立刻重新打印{0}条记录？一次性不建议超过100条，网络也需要好", source.Count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK;
            if (!r)
                return;
            prbMessage.Maximum = source.Count;
            prbMessage.Value = 0;
            List<DrarelorNewOrderPrintBillEntity> updateList = new List<DrarelorNewOrderPrintBillEntity>();
            foreach (DrarelorNewOrderPrintBillEntity m in source)
            {
                m.PRINTDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                DrarelorNewOrderPrintBillEntity m1 = new Model.DrarelorNewOrderPrintBillEntity();
                m1.ID = m.ID;
                m1.PRINT_STATUS = "3";
                m1.EXPRESS_NAME = expressName;
                m1.EXPRESS_NO = expressCode;
                m1.TEMPLATE_TYPE = "";
                m1.PRINTDATE = m.PRINTDATE;
                updateList.Add(m1);
            }
            simpleButton1.Enabled = false;
            source_complete = new List<DrarelorNewOrderPrintBillEntity>();
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }
            splashScreenManager1.SetWaitFormCaption("正在更新数据,请耐心等待...");
            splashScreenManager1.SetWaitFormDescription("正在更新");
            DRARELOR.KDGJPrint.Utilities.YCH.NewOnLineClientHelp.UpdateBillState(updateList, this.Callback, _shopSelect, _sordersource, "3", "2", "打印");
        }
        #endregion
        #region 更新订单状态的回调
        /// <summary>
        /// 更新订单状态的回调,逐条打印更新成功的订单
        /// </summary>
        public void Callback(List<DrarelorNewOrderPrintBillEntity> callback_list, List<Object> callback_errorlist)
        {
            this.BeginInvoke(new EventHandler(delegate
            {
                if (this.splashScreenManager1 != null && this.splashScreenManager1.IsSplashFormVisible)
                {
                    this.splashScreenManager1.CloseWaitForm();
                }
                this.prbMessage.Maximum = callback_list.Count;
                this.prbMessage.Value = 0;
                this.errorList = callback_errorlist;
                foreach (var sl in callback_list)
                {
                    source_complete = new List<DrarelorNewOrderPrintBillEntity>();
                    DrarelorNewOrderPrintBillEntity order = new DrarelorNewOrderPrintBillEntity();
                    if (source != null)
                    {
                        order = source.Find(k => k.ID == sl.ID);
                    }
                    if (order != null)
                    {
                        source_complete.Add(order);
                        MyReport.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll, false);
                    }
                }
            }));
        }
        #endregion
        /// <summary>
        /// 加载本地打印机
        /// </summary>
        private void LoadPrinters()
        {
            List<string> printers = DRARELOR.KDGJPrint.Utilities.PrinterHelper.GetLocalPrinters();
            this.comboBoxEdit1.Properties.Items.AddRange(printers.ToArray());
        }
        #region 加载电子面单模板
        private void LoadPrintInfo()
        {
            List<BaseExpressEntity> list_Express = _bem.GetList<BaseExpressEntity>(0, null);
            if (list_Express.Any())
            {
                foreach (var ex in list_Express)
                {
                    List<BaseTemplateEntity> list = _btm.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, ex.Id), 0, null);
                    list = list.FindAll(f => f.Layer == "电子面单" && f.Width == "有效");
                    bool IsExist = list.Any();
                    if (IsExist)
                    {
                        foreach (var item in list)
                        {
                            comboBoxEdit2.Properties.Items.Add(ex.Name + "-" + item.Name);
                            dicTemplate.Add(ex.Name + "-" + item.Name,//模板名称
                            ex.ShortName + "|" + item.FilePath + "|" + ex.Id);//快递公司简称+模板文件路径
                        }
                    }
                }
            }
        }
        #endregion
        private void labelControl5_Click(object sender, EventArgs e)
        {
            DRARELOR.KDGJPrint.Utilities.ToolHelper.OpenBrowserUrl("https://note.youdao.com/share/?id=NOTE_ID_PLACEHOLDER&type=note#/");
        }

        /// <summary>
        /// 初始化报表字段
        /// </summary>
        private void MyReport_Initialize()
        {
            fieldBillCode = this.MyReport.FieldByName("运单号");    //条码
            fieldSendMan = this.MyReport.FieldByName("寄件人姓名");
            fieldSendAddress = this.MyReport.FieldByName("寄件人详址");
            fieldSendCompany = this.MyReport.FieldByName("寄件人公司");
            fieldSendPhone = this.MyReport.FieldByName("寄件人电话");
            fieldOrigin = this.MyReport.FieldByName("始发地");
            fieldRecMan = this.MyReport.FieldByName("收件人姓名");
            fieldRecAddress = this.MyReport.FieldByName("收件人详址");
            fieldRecCompany = this.MyReport.FieldByName("收件人公司");
            fieldRecPhone = this.MyReport.FieldByName("收件人电话");
            fieldDestination = this.MyReport.FieldByName("目的地");
            fieldGoodsName = this.MyReport.FieldByName("品名");
            fieldGoodsCount = this.MyReport.FieldByName("数量");
            fieldRemark = this.MyReport.FieldByName("备注");
            fieldPrintTime = this.MyReport.FieldByName("打印时间");
            fieldWeight = this.MyReport.FieldByName("重量");
            fieldTotalFee = this.MyReport.FieldByName("费用总计");
            fieldBigPen = this.MyReport.FieldByName("大头笔");
            fieldPage = this.MyReport.FieldByName("Page");
            fieldCount = this.MyReport.FieldByName("Count");
            fieldQrCode = this.MyReport.FieldByName("二维码");
            fieldOrderNo = this.MyReport.FieldByName("订单号");
            fieldToPay = this.MyReport.FieldByName("到付款");
            fieldCollection = this.MyReport.FieldByName("代收货款");
            fieldSendSite = this.MyReport.FieldByName("发件网点");
        }

        /// <summary>
        /// 填充报表记录
        /// </summary>
        private void MyReport_FetchRecord()
        {
            if (source_complete == null || source_complete.Count <= 0)
                return;
            foreach (var m in source_complete)
            {
                this.prbMessage.BeginInvoke(new Action(delegate
                {
                    if (this.prbMessage.Value < this.prbMessage.Maximum)
                    {
                        this.prbMessage.Value += 1;
                    }
                }));

                MyReport.DetailGrid.Recordset.Append();
                if (fieldBillCode != null)
                    fieldBillCode.AsString = m.BILL_CODE;

                var m_NAME = fieldSendMan;
                if (m_NAME != null)
                    m_NAME.AsString = m.SEND_MAN;

                var m_ADDRESS = fieldSendAddress;

                if (m_ADDRESS != null)
                {
                    string dzua = m.SEND_TOWN + m.SEND_ADDRESS;
                    if (!string.IsNullOrEmpty(dzua))
                    {
                        if (!string.IsNullOrEmpty(m.SEND_PROVINCE))
                            dzua = dzua.Replace(m.SEND_PROVINCE, "");
                        if (!string.IsNullOrEmpty(m.SEND_CITY))
                            dzua = dzua.Replace(m.SEND_CITY, "");
                        if (!string.IsNullOrEmpty(m.SEND_COUNTY))
                            dzua = dzua.Replace(m.SEND_COUNTY, "");
                    }
                    m_ADDRESS.AsString = m.SEND_PROVINCE + m.SEND_CITY + m.SEND_COUNTY + dzua;
                }

                var m_COMPANY = fieldSendCompany;
                if (m_COMPANY != null)
                    m_COMPANY.AsString = m.SEND_COMPANY;

                var m_Tel = fieldSendPhone;
                if (m_Tel != null)
                    m_Tel.AsString = m.getSEND_Phone();

                var m_QDDB = fieldOrigin;
                if (m_QDDB != null)
                    m_QDDB.AsString = "";

                var m_REC_MAN = fieldRecMan;
                if (m_REC_MAN != null)
                    m_REC_MAN.AsString = m.REC_MAN;

                var m_REC_ADDRESS = fieldRecAddress;
                if (m_REC_ADDRESS != null)
                {
                    string rs = m.REC_TOWN + m.REC_ADDRESS;
                    if (!string.IsNullOrEmpty(rs))
                    {
                        if (!string.IsNullOrEmpty(m.REC_PROVINCE))
                            rs = rs.Replace(m.REC_PROVINCE, "");
                        if (!string.IsNullOrEmpty(m.REC_CITY))
                            rs = rs.Replace(m.REC_CITY, "");
                        if (!string.IsNullOrEmpty(m.REC_COUNTY))
                            rs = rs.Replace(m.REC_COUNTY, "");
                    }
                    m_REC_ADDRESS.AsString = m.REC_PROVINCE + m.REC_CITY + m.REC_COUNTY + rs;
                }

                var m_REC_COMPANY = fieldRecCompany;
                if (m_REC_COMPANY != null)
                    m_REC_COMPANY.AsString = m.REC_COMPANY;

                var m_REC_HPONE = fieldRecPhone;
                if (m_REC_HPONE != null)
                    m_REC_HPONE.AsString = m.getRec_Phone();

                var m_DMD = fieldDestination;
                if (m_DMD != null)
                    m_DMD.AsString = "";

                var m_MSg = fieldGoodsName;
                if (m_MSg != null)
                {
                    if (chkSIsPrintShopInfo.Checked == true && ckePrintSku.Checked == false)
                    {
                        m_MSg.AsString = m.PrintGoodsInfos(1);
                    }
                    else if (chkSIsPrintShopInfo.Checked == false && ckePrintSku.Checked == true)
                    {
                        m_MSg.AsString = m.PrintGoodsInfos(2);
                    }
                    else if (chkSIsPrintShopInfo.Checked == true && ckePrintSku.Checked == true)
                    {
                        m_MSg.AsString = m.PrintGoodsInfos(3);
                    }
                    else
                    {
                        m_MSg.AsString = "";
                    }
                }

                var m_MsgNum = fieldGoodsCount;
                if (m_MsgNum != null)
                {
                    if (chkSIsPrintShopInfo.Checked == true && m.GoodInfo != null)
                    {
                        m_MsgNum.AsString = m.GoodInfo.Count().ToString();
                    }
                    else
                    {
                        m_MsgNum.AsString = "";
                    }
                }

                var m_BZ = fieldRemark;
                if (m_BZ != null)
                {
                    if (!string.IsNullOrEmpty(m.BUYER_MESSAGE) && m.BUYER_MESSAGE != null)
                    {
                        m_BZ.AsString = m.BUYER_MESSAGE;
                    }
                    else
                    {
                        m_BZ.AsString = m.REMARK;
                    }
                }

                var m_DATE = fieldPrintTime;
                if (m_DATE != null)
                    m_DATE.AsString = m.PRINTDATE;

                var mWeight = fieldWeight;
                if (mWeight != null)
                    mWeight.AsString = "0";

                var bigpen = fieldBigPen;
                if (bigpen != null)
                {
                    bigpen.AsString = m.BIGPEN;
                }

                var printCount = fieldCount;
                if (printCount != null)
                    printCount.AsString = source.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);

                var Page = fieldPage;
                if (Page != null)
                    Page.AsString = completeCount.ToString(System.Globalization.CultureInfo.InvariantCulture);

                var dybmd = fieldOrderNo;
                if (dybmd != null)
                    dybmd.AsString = m.TID;

                var zfy = fieldToPay;
                if (zfy != null)
                    zfy.AsString = m.TOPAY_MONEY + "元";

                var DF = fieldCollection;
                if (DF != null)
                    DF.AsString = m.COLLECTION_MONEY + "元";

                var Fzwd = fieldSendSite;
                if (Fzwd != null)
                    Fzwd.AsString = string.Format("{0}", m.SEND_SITENAME);
                try
                {
                    string waterMarkText = "";
                    if (!string.IsNullOrEmpty(m.BIGPEN) && m.BIGPEN.Split(' ').Count() > 0)
                    {
                        waterMarkText = m.BIGPEN.Split(' ')[1];
                    }

                    ApplicationConfig.ImageConfigManager.WatermarkChartHandler watermarkChartHandler = new ApplicationConfig.ImageConfigManager.WatermarkChartHandler();
                    string dir_dd = string.Format("{0}\\Template\\twoSegmentCode.jpg", Application.StartupPath);
                    watermarkChartHandler.BackgroundImage = string.Format("{0}\\Template\\watermark.jpg", Application.StartupPath);
                    watermarkChartHandler.Text = waterMarkText;
                    watermarkChartHandler.ResultImage = dir_dd;
                    watermarkChartHandler.Alpha = 120;
                    watermarkChartHandler.Left = 40;
                    if (comboBoxEdit2.SelectedItem != null && comboBoxEdit2.SelectedItem.ToString().Contains("76^200"))
                    {
                        watermarkChartHandler.Top = 240;
                        watermarkChartHandler.FontSize = 50;
                    }
                    else
                    {
                        watermarkChartHandler.Top = 140;
                        watermarkChartHandler.FontSize = 60;
                    }

                    watermarkChartHandler.Create();
                    MyReport.LoadWatermarkFromFile(dir_dd);
                    MyReport.WatermarkSizeMode = grproLib.GRPictureSizeMode.grpsmEnsureFullView;
                    MyReport.WatermarkAlignment = grproLib.GRPictureAlignment.grpaTopLeft;
                }
                catch
                {

                }

            }
            MyReport.DetailGrid.Recordset.Post();
        }

        /// <summary>
        /// 首次提交打印时提示打印状态并检查打印服务
        /// </summary>
        private void CheckPrintService()
        {
            if (completeCount == 1)
            {
                string resultStr = this.MyReport.Printer.PrinterName + "正在打印" + source.Count + "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
                this.alertControl1.Show(this, AppMessage.MSG0000, resultStr);
                string service = DRARELOR.KDGJPrint.Utilities.PrinterHelper.CheckServerState("RpcSs");//检查RpcSs服务
                string service2 = DRARELOR.KDGJPrint.Utilities.PrinterHelper.CheckServerState("Spooler");//检查spooler服务
                if (service != "服务已经启动" || service2 != "服务已经启动")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                string printerStatus = DRARELOR.KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus(this.MyReport.Printer.PrinterName);//获取当前选中的打印机状态
                this.alertControl1.Show(this, AppMessage.MSG0000, this.MyReport.Printer.PrinterName + "打印机状态：" + printerStatus);
                DRARELOR.KDGJPrint.Utilities.PrinterHelper.OpenPrinterStatusWindow(this.MyReport.Printer.PrinterName);
            }
        }
        /// <summary>
        /// 打印完成
        /// </summary>
        private void PrintCompleted()
        {
            completeCount++;
            // Callback sets prbMessage.Maximum to the orders it prints, one job each.
            if (completeCount == prbMessage.Maximum)
            {
                Task task = new Task(() =>
                {
                    FrmExportNewOrderImage frm = new FrmExportNewOrderImage(this.source, this.explressTemplatePath);
                    frm.BuildImage();
                });
                task.Start();
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(@"打印任务成功提交给打印机，打印{0}条数据。", source.Count), AppMessage.MSG0000, MessageBoxButtons.OK);
                if (errorList != null && errorList.Any())
                {
                    FrmImportError p = new FrmImportError();
                    p.errorList = errorList;
                    p.ShowDialog();
                }
                this.isPrintFinished = true;
                this.Close();
            }
        }
        private void FrmNewOrderData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isPrintFinished)
            {
                var result = DevExpress.XtraEditors.XtraMessageBox.Show("您好,如果您正在打印,请勿关闭,打印中关闭可能会造成发送打印机数据不完整,如果未打印可关闭？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
                if (result)
                {
                    this.DialogResult = DialogResult.Abort;
                    e.Cancel = true;
                    return;
                }
            }
            this.source = null;
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 打印浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            if (!ValidateUI())
                return;
            if (source == null || source.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MyReport.Printer.PrinterName = comboBoxEdit1.SelectedItem.ToString();
            if (comboBoxEdit2.SelectedItem != null)
            {
                var template = dicTemplate.FirstOrDefault(k => k.Key == comboBoxEdit2.SelectedItem.ToString());
                expressName = (comboBoxEdit2.SelectedItem.ToString()).Split('-')[0];
                templateName = (comboBoxEdit2.SelectedItem.ToString()).Split('-')[1];
                if (string.IsNullOrEmpty(template.Key))
                {
                    MyReport.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                }
                else
                {
                    MyReport.LoadFromFile(template.Value.Split('|')[1]);
                }
            }
            source_complete = source;
            MyReport.PrintPreview(true);
        }
    }
}
