using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using grproLib;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmNewPrintDataDZMD : BaseForm
    {
        readonly GridppReport m_GridppReport = new GridppReport();
        /// <summary>
        /// 订单数据
        /// </summary>
        private List<DrarelorNewOrderPrintBillEntity> upmessages;

        /// <summary>
        /// 已打印的数量
        /// </summary>
        private int count = 0;

        /// <summary>
        /// 保存需要处理的数据
        /// </summary>
        private List<DrarelorNewOrderPrintBillEntity> finalthumedata;

        private Dictionary<string, string> DZTemplateList;

        /// <summary>
        /// 快递公司管理器
        /// </summary>
        private readonly BaseExpressManager _expressManager = new BaseExpressManager();

        /// <summary>
        /// 模板管理器
        /// </summary>
        private readonly BaseTemplateManager _templateManager = new BaseTemplateManager();

        string shtmlExpress = string.Empty;
        string shtmlBillHelp = string.Empty;
        string shtmlBillCode = string.Empty;
        string spagePath = string.Empty;

        /// <summary>
        ///当前选择的客户端
        /// </summary>
        public DrarelorShopInfo _shopSelect { get; set; }

        /// <summary>
        /// 订单来源
        /// </summary>
        public string _sordersource { get; set; }

        private string _sprintRemark;

        /// <summary>
        /// 把错误数据传输出去
        /// </summary>
        public List<object> errorList { get; set; }

        /// <summary>
        /// 打印任务是否已全部提交
        /// </summary>
        private bool _printFinished;

        IGRField m_fldSHIPPINGNO;
        IGRField m_fldSENDPNAME;
        IGRField m_fldSENDADDRESS;
        IGRField m_fldSNDCOMPANY;
        IGRField m_fldSENDPHONE;
        IGRField m_fldORIGIN;
        IGRField m_fldJZPNAME;
        IGRField m_fldJZADD;
        IGRField m_fldJZCOMPANY;
        IGRField m_fldJZTEL;
        IGRField m_fldDEST;
        IGRField m_fldGOODS;
        IGRField m_fldGOODSCOUNT;
        IGRField m_fldREMARK;
        IGRField m_fldCURRENTDATE;
        IGRField m_fldWGHT;
        IGRField m_fldACP;
        IGRField m_fldBIGPEN;
        IGRField m_fldPGNO;
        IGRField m_fldCOUNT;
        IGRField m_fldQRCODE;
        IGRField m_fldORDERID;
        IGRField m_fldDZJE;
        IGRField m_fldCASH;
        IGRField m_fldSENDSITE;
        IGRField m_fldSELLERMSG;
        IGRField m_fldBUYERMSG;

        #region 事件
        /// <summary>
        /// 点击取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 验证数据数据完整性
        /// </summary>
        /// <returns></returns>
        private bool ValidationData()
        {
            if (this.comboBoxEdit1.SelectedItem == null || string.Equals(this.comboBoxEdit1.SelectedItem.ToString(), ""))
            {
                TooltipHelper.ShowTip(this.comboBoxEdit1, "请选择打印机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000,
                    true, ToolTipIconType.None, null, 0);
                this.comboBoxEdit1.Focus();
                return false;
            }

            if (this.comboBoxEdit2.SelectedItem == null || string.Equals(this.comboBoxEdit2.SelectedItem.ToString(), ""))
            {
                this.comboBoxEdit2.Focus();
                TooltipHelper.ShowTip(this.comboBoxEdit2, "请选择电子面单模板", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000,
                    true, ToolTipIconType.None, null, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!ValidationData())
            {
                return;
            }

            if (upmessages == null || upmessages.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (this.comboBoxEdit2.SelectedItem != null)
            {
                KeyValuePair<string, string> ek = DZTemplateList.FirstOrDefault(k => k.Key == this.comboBoxEdit2.SelectedItem.ToString());
                this.shtmlBillCode = this.comboBoxEdit2.SelectedItem.ToString().Split('-')[0];
                this.shtmlBillHelp = this.comboBoxEdit2.SelectedItem.ToString().Split('-')[1];
                if (string.IsNullOrEmpty(ek.Key))
                {
                    m_GridppReport.LoadFromFile(System.Windows.Forms.Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    this.spagePath = System.Windows.Forms.Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
                else
                {
                    m_GridppReport.LoadFromFile(ek.Value.Split('|')[1]);
                    this.shtmlExpress = ek.Value.Split('|')[0];
                    this.spagePath = ek.Value.Split('|')[1];
                }
            }

            if (this.comboBoxEdit1.SelectedItem != null && !KDGJExtent.IsNullOrEmtpy(this.comboBoxEdit1.SelectedItem.ToString()))
            {
                ManagerHelper.SaveMDPrinterName(this.comboBoxEdit1.SelectedItem.ToString(), "DZMD");
            }

            if (this.comboBoxEdit2.SelectedItem != null && !KDGJExtent.IsNullOrEmtpy(this.comboBoxEdit2.SelectedItem.ToString()))
            {
                ManagerHelper.SaveMDDefaultPrintTemplate(this.comboBoxEdit2.SelectedItem.ToString(), "DZMD");
            }

            m_GridppReport.Printer.PrinterName = this.comboBoxEdit1.SelectedItem.ToString();
            this.prbMessage.Maximum = upmessages.Count;
            this.prbMessage.Value = 0;

            List<DrarelorNewOrderPrintBillEntity> upmessagesend = new List<DrarelorNewOrderPrintBillEntity>();      // 用来传给接口的
            foreach (DrarelorNewOrderPrintBillEntity item in upmessages)
            {
                item.PRINTDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                DrarelorNewOrderPrintBillEntity itemend = new DrarelorNewOrderPrintBillEntity();
                itemend.ID = item.ID;
                itemend.PRINT_STATUS = "3";
                itemend.EXPRESS_NAME = this.shtmlBillCode;
                itemend.EXPRESS_NO = this.shtmlExpress;
                itemend.TEMPLATE_TYPE = "电子面单";
                itemend.PRINTDATE = item.PRINTDATE;
                upmessagesend.Add(itemend);
            }

            if (!this.splashScreenManager1.IsSplashFormVisible)
            {
                this.splashScreenManager1.ShowWaitForm();
            }
            this.splashScreenManager1.SetWaitFormCaption("正在更新数据,请耐心等待...");
            this.splashScreenManager1.SetWaitFormDescription("正在更新");
            this.simpleButton1.Enabled = false;
            finalthumedata = new List<DrarelorNewOrderPrintBillEntity>();
            NewOnLineClientHelp.UpdateBillState(upmessagesend, Callback, _shopSelect, _sordersource, "3", "2", "打印"); // 处理电子面单订单数据
        }

        public void Callback(List<DrarelorNewOrderPrintBillEntity> callback_list, List<object> callback_errorlist)
        {
            BeginInvoke(new EventHandler(delegate
            {
                this.splashScreenManager1.SetWaitFormDescription("更新数据完成,准备打印");
                if (this.splashScreenManager1 != null && this.splashScreenManager1.IsSplashFormVisible)
                {
                    this.splashScreenManager1.CloseWaitForm();
                }
                this.prbMessage.Maximum = callback_list.Count;
                this.prbMessage.Value = 0;
                this.errorList = callback_errorlist;
                foreach (var item in callback_list)
                {
                    finalthumedata = new List<DrarelorNewOrderPrintBillEntity>();
                    DrarelorNewOrderPrintBillEntity obj = new DrarelorNewOrderPrintBillEntity();
                    if (upmessages != null)
                    {
                        obj = upmessages.Find(e => string.Equals(e.ID, item.ID));
                    }
                    if (obj != null)
                    {
                        finalthumedata.Add(obj);
                        m_GridppReport.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
                    }
                }

                if (callback_errorlist.Any())
                {
                    FrmImportError frm = new FrmImportError()
                    {
                        errorList = errorList
                    };
                    frm.ShowDialog();
                }
            }));
        }

        /// <summary>
        /// 打印机列表
        /// </summary>
        public void BindPrinter()
        {
            List<string> printers = KDGJPrint.Utilities.PrinterHelper.GetLocalPrinters();
            var items = this.comboBoxEdit1.Properties.Items;
            items.AddRange(printers.ToArray());
        }

        /// <summary>
        /// 电子面单模板
        /// </summary>
        private void BindExpress()
        {
            List<BaseExpressEntity> list = _expressManager.GetList<BaseExpressEntity>(0, null);
            if (!list.Any())
            {
                return;
            }

            foreach (BaseExpressEntity item in list)
            {
                List<BaseTemplateEntity> templateList = _templateManager.GetList<BaseTemplateEntity>(
                    new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item.Id), 0, null);
                templateList = templateList.FindAll(f => f.Layer == "电子面单" && f.Width == "有效");
                var hav = templateList.Any();
                if (hav)
                {
                    foreach (BaseTemplateEntity template1 in templateList)
                    {
                        this.comboBoxEdit2.Properties.Items.Add(item.Name + "-" + template1.Name);
                        DZTemplateList.Add(item.Name + "-" + template1.Name,
                            item.ShortName + "|" + template1.FilePath + "|" + item.Id);
                    }
                }
            }
        }

        private void blContactus_Click(object sender, EventArgs e)
        {
            ToolHelper.OpenBrowserUrl("https://note.youdao.com/share/?id=409e2265ab988ac52d7a6e658a4a3b50&type=note#/");
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// 获取模板字段
        /// </summary>
        private void ProcessReport()
        {
            m_fldSHIPPINGNO = m_GridppReport.FieldByName("运单号");
            m_fldSENDPNAME = m_GridppReport.FieldByName("寄件人姓名");
            m_fldORIGIN = m_GridppReport.FieldByName("始发地");
            m_fldSENDADDRESS = m_GridppReport.FieldByName("寄件人详址");
            m_fldSNDCOMPANY = m_GridppReport.FieldByName("寄件人公司");
            m_fldSENDPHONE = m_GridppReport.FieldByName("寄件人电话");
            m_fldJZPNAME = m_GridppReport.FieldByName("收件人姓名");
            m_fldDEST = m_GridppReport.FieldByName("目的地");
            m_fldJZADD = m_GridppReport.FieldByName("收件人详址");
            m_fldJZCOMPANY = m_GridppReport.FieldByName("收件人公司");
            m_fldJZTEL = m_GridppReport.FieldByName("收件人电话");
            m_fldGOODS = m_GridppReport.FieldByName("品名");
            m_fldGOODSCOUNT = m_GridppReport.FieldByName("数量");
            m_fldREMARK = m_GridppReport.FieldByName("备注");
            m_fldCURRENTDATE = m_GridppReport.FieldByName("打印时间");
            m_fldWGHT = m_GridppReport.FieldByName("重量");
            m_fldACP = m_GridppReport.FieldByName("费用总计");
            m_fldBIGPEN = m_GridppReport.FieldByName("大头笔");
            m_fldPGNO = m_GridppReport.FieldByName("Page");
            m_fldCOUNT = m_GridppReport.FieldByName("Count");
            m_fldQRCODE = m_GridppReport.FieldByName("二维码");
            m_fldORDERID = m_GridppReport.FieldByName("订单号");
            m_fldDZJE = m_GridppReport.FieldByName("到付款");
            m_fldCASH = m_GridppReport.FieldByName("代收货款");
            m_fldSENDSITE = m_GridppReport.FieldByName("发件网点");
            m_fldSELLERMSG = m_GridppReport.FieldByName("卖家留言");
            m_fldBUYERMSG = m_GridppReport.FieldByName("买家留言");
        }

        /// <summary>
        /// 构建数据
        /// </summary>
        private void BuildDesign()
        {
            if (finalthumedata == null || finalthumedata.Count <= 0)
            {
                return;
            }

            foreach (DrarelorNewOrderPrintBillEntity zt in this.finalthumedata)
            {
                this.prbMessage.BeginInvoke(new Action(StepProgress));

                this.m_GridppReport.DetailGrid.Recordset.Append();
                if (this.m_fldSHIPPINGNO != null) this.m_fldSHIPPINGNO.AsString = zt.BILL_CODE; //运单号
                if (this.m_fldSENDPNAME != null) this.m_fldSENDPNAME.AsString = zt.SEND_MAN; //寄件人
                if (this.m_fldSENDADDRESS != null)
                {
                    string cf = zt.SEND_TOWN + zt.SEND_ADDRESS;
                    if (!string.IsNullOrEmpty(cf))
                    {
                        if (!string.IsNullOrEmpty(zt.SEND_PROVINCE))
                        {
                            if (zt.SEND_PROVINCE.Contains("北京") || zt.SEND_PROVINCE.Contains("天津") || zt.SEND_PROVINCE.Contains("上海") || zt.SEND_PROVINCE.Contains("重庆"))
                            {
                                int index = cf.IndexOf(zt.SEND_PROVINCE);
                                if (index > -1)
                                {
                                    cf = cf.Remove(index, zt.SEND_PROVINCE.Length).Insert(index, "");
                                }
                            }
                            else
                            {
                                cf = cf.Replace(zt.SEND_PROVINCE, "");
                            }
                        }
                        if (!string.IsNullOrEmpty(zt.SEND_CITY))
                        {
                            cf = cf.Replace(zt.SEND_CITY, "");
                        }
                        if (!string.IsNullOrEmpty(zt.SEND_COUNTY))
                        {
                            cf = cf.Replace(zt.SEND_COUNTY, "");
                        }
                    }
                    this.m_fldSENDADDRESS.AsString = zt.SEND_PROVINCE + zt.SEND_CITY + zt.SEND_COUNTY + cf;
                }

                if (this.m_fldSNDCOMPANY != null) this.m_fldSNDCOMPANY.AsString = zt.SEND_COMPANY; //寄件人公司

                if (this.m_fldSELLERMSG != null) this.m_fldSELLERMSG.AsString = zt.SELLER_MESSAGE; //卖家留言

                if (this.m_fldBUYERMSG != null) this.m_fldBUYERMSG.AsString = zt.BUYER_MESSAGE; //买家留言
                if (this.m_fldSENDPHONE != null) this.m_fldSENDPHONE.AsString = zt.getSEND_Phone();
                if (this.m_fldORIGIN != null) this.m_fldORIGIN.AsString = "";

                if (this.m_fldJZPNAME != null) this.m_fldJZPNAME.AsString = zt.REC_MAN; //收件人
                if (this.m_fldJZADD != null)
                {
                    string df = zt.REC_TOWN + zt.REC_ADDRESS;
                    if (!string.IsNullOrEmpty(df))
                    {
                        if (!string.IsNullOrEmpty(zt.REC_PROVINCE))
                        {
                            if ((zt.REC_PROVINCE.Contains("北京") || zt.REC_PROVINCE.Contains("天津") || zt.REC_PROVINCE.Contains("上海") || zt.REC_PROVINCE.Contains("重庆")) && zt.REC_PROVINCE.Length == 2)
                            {
                                int index = df.IndexOf(zt.REC_PROVINCE);
                                if (index > -1)
                                {
                                    df = df.Remove(index, 2).Insert(index, "");
                                }
                            }
                            else
                            {
                                df = df.Replace(zt.REC_PROVINCE, "");
                            }
                        }
                        if (!string.IsNullOrEmpty(zt.REC_CITY))
                        {
                            df = df.Replace(zt.REC_CITY, "");
                        }
                        if (!string.IsNullOrEmpty(zt.REC_COUNTY))
                        {
                            df = df.Replace(zt.REC_COUNTY, "");
                        }
                    }
                    this.m_fldJZADD.AsString = zt.REC_PROVINCE + zt.REC_CITY + zt.REC_COUNTY + df;
                }

                if (this.m_fldJZCOMPANY != null) this.m_fldJZCOMPANY.AsString = zt.REC_COMPANY; //收件人公司

                if (this.m_fldJZTEL != null) this.m_fldJZTEL.AsString = zt.getRec_Phone(); //收件人电话

                if (this.m_fldDEST != null) this.m_fldDEST.AsString = "";

                if (this.m_fldGOODS != null)
                {
                    if (chkSIsPrintShopInfo.Checked && !ckePrintSku.Checked)
                    {
                        this.m_fldGOODS.AsString = zt.PrintGoodsInfos(1);
                    }
                    else
                    {
                        if (!chkSIsPrintShopInfo.Checked && ckePrintSku.Checked)
                        {
                            this.m_fldGOODS.AsString = zt.PrintGoodsInfos(2);
                        }
                        else
                        {
                            if (chkSIsPrintShopInfo.Checked && ckePrintSku.Checked)
                            {
                                this.m_fldGOODS.AsString = zt.PrintGoodsInfos(3);
                            }
                            else
                            {
                                this.m_fldGOODS.AsString = "";
                            }
                        }
                    }
                }
                if (this.m_fldGOODSCOUNT != null)
                {
                    if (chkSIsPrintShopInfo.Checked && zt.GoodInfo != null)
                    {
                        this.m_fldGOODSCOUNT.AsString = zt.GoodInfo.Count().ToString();
                    }
                    else
                    {
                        this.m_fldGOODSCOUNT.AsString = "";
                    }
                }

                if (this.m_fldREMARK != null)
                {
                    if (!string.IsNullOrEmpty(zt.BUYER_MESSAGE) && zt.BUYER_MESSAGE != "")
                    {
                        this.m_fldREMARK.AsString = zt.BUYER_MESSAGE;
                    }
                    else
                    {
                        this.m_fldREMARK.AsString = zt.REMARK;
                    }
                }

                if (this.m_fldCURRENTDATE != null) this.m_fldCURRENTDATE.AsString = zt.PRINTDATE;
                if (this.m_fldWGHT != null) this.m_fldWGHT.AsString = "0";
                if (this.m_fldBIGPEN != null) this.m_fldBIGPEN.AsString = zt.BIGPEN;
                if (this.m_fldCOUNT != null) this.m_fldCOUNT.AsString = this.upmessages.Count.ToString(CultureInfo.InvariantCulture);
                if (this.m_fldPGNO != null) this.m_fldPGNO.AsString = this.count.ToString(CultureInfo.InvariantCulture);
                if (this.m_fldORDERID != null) this.m_fldORDERID.AsString = zt.TID;
                if (this.m_fldDZJE != null) this.m_fldDZJE.AsString = zt.TOPAY_MONEY + "元"; //到付款
                if (this.m_fldCASH != null) this.m_fldCASH.AsString = zt.COLLECTION_MONEY + "元"; // 代收货款
                if (this.m_fldSENDSITE != null) this.m_fldSENDSITE.AsString = string.Format("{0}", zt.SEND_SITENAME);
                try
                {
                    string strImage = "";
                    if (!string.IsNullOrEmpty(zt.BIGPEN) && zt.BIGPEN.Split(' ').Count() > 1)
                    {
                        strImage = zt.BIGPEN.Split(' ')[1];
                    }
                    #region 图片处理
                    ApplicationConfig.ImageConfigManager.WatermarkChartHandler chart = new ApplicationConfig.ImageConfigManager.WatermarkChartHandler();
                    string _sImagePath = string.Format("{0}\\Template\\twoSegmentCode.jpg", Application.StartupPath);
                    chart.BackgroundImage = string.Format("{0}\\Template\\watermark.jpg", Application.StartupPath);
                    chart.Text = strImage;
                    chart.ResultImage = _sImagePath;
                    chart.Alpha = 120;
                    chart.Left = 40;
                    if (this.comboBoxEdit2.SelectedItem != null && this.comboBoxEdit2.SelectedItem.ToString().Contains("76^200"))
                    {
                        chart.Top = 240;
                        chart.FontSize = 50;
                    }
                    else
                    {
                        chart.Top = 140;
                        chart.FontSize = 60;
                    }

                    chart.Create();
                    m_GridppReport.LoadWatermarkFromFile(_sImagePath);
                    m_GridppReport.WatermarkSizeMode = GRPictureSizeMode.grpsmEnsureFullView;
                    m_GridppReport.WatermarkAlignment = GRPictureAlignment.grpaTopLeft;
                    #endregion
                }
                catch
                {

                }
            }
            this.m_GridppReport.DetailGrid.Recordset.Post();
        }

        /// <summary>
        /// 检查打印服务和打印机状态
        /// </summary>
        private void CheckPrinterStatus()
        {
            if (count == 1)
            {
                string message = m_GridppReport.Printer.PrinterName + "正在打印" + upmessages.Count +
                                 "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
                this.alertControl1.Show(this, AppMessage.MSG0000, message);
                string rpcState = KDGJPrint.Utilities.PrinterHelper.CheckServerState("RpcSs");
                string spoolerState = KDGJPrint.Utilities.PrinterHelper.CheckServerState("Spooler");
                if (rpcState != "服务已经启动" || spoolerState != "服务已经启动")
                {
                    XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                string printerStatus = KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus(m_GridppReport.Printer.PrinterName);
                this.alertControl1.Show(this, AppMessage.MSG0000, m_GridppReport.Printer.PrinterName + "打印机状态：" + printerStatus);
                KDGJPrint.Utilities.PrinterHelper.OpenPrinterStatusWindow(m_GridppReport.Printer.PrinterName);
            }
        }

        private void gridppReport_AfterPrint()
        {
            count++;
            // Callback sets prbMessage.Maximum to the orders it prints, one job each.
            if (count == prbMessage.Maximum)
            {
                Task task = new Task(ExportImage);
                task.Start();
                XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，打印{0}条数据。", upmessages.Count), AppMessage.MSG0000, MessageBoxButtons.OK);
                if (errorList != null && errorList.Any())
                {
                    FrmImportError frm = new FrmImportError()
                    {
                        errorList = errorList
                    };
                    frm.ShowDialog();
                }
                _printFinished = true;
                this.Close();
            }
        }

        private void FrmNewPrintDataDZMD_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_printFinished)
            {
                bool cancel = XtraMessageBox.Show("您好,如果您正在打印,请勿关闭,打印中关闭可能会造成发送打印机数据不完整,如果未打印可关闭？",
                    AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
                if (cancel)
                {
                    this.DialogResult = DialogResult.Abort;
                    e.Cancel = true;
                    return;
                }
            }
            this.upmessages = null;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 移除工具栏按钮
        /// </summary>
        /// <param name="pPrintViewer"></param>
        public void RemoveToolBar(GRPrintViewer pPrintViewer)
        {
            pPrintViewer.RemoveToolbarControl(GRToolControlType.grtctPrint);
            pPrintViewer.RemoveToolbarControl(GRToolControlType.grtctPrinterSetup);
            pPrintViewer.RemoveToolbarControl(GRToolControlType.grtctPageSetup);
            pPrintViewer.RemoveToolbarControl(GRToolControlType.grtctExport);
            pPrintViewer.RemoveToolbarControl(GRToolControlType.grtctExportXLS);
            pPrintViewer.RemoveToolbarControl(GRToolControlType.grtctMail);
            pPrintViewer.RemoveToolbarControl(GRToolControlType.grtctMailXLS);

        }

        private void StepProgress()
        {
            if (this.prbMessage.Value < this.prbMessage.Maximum)
            {
                this.prbMessage.Value = this.prbMessage.Value + 1;
            }
        }

        private void ExportImage()
        {
            (new FrmExportNewOrderImage(upmessages, spagePath)).BuildImage();
        }
        #endregion
    }
}
