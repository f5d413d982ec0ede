using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using grproLib;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmPrintDataDZMD : BaseForm
    {

        #region 私有字段

        private readonly GridppReport Report;

        private List<DrarelorPrintBillEntity> _PrintListOrder;

        private Dictionary<string, string> dic_TempFile = null;

        private List<DrarelorPrintBillCompleteEntity> _List_PrintBillComplete;

        private readonly BaseExpressManager m_Express = new BaseExpressManager(DBConHelper.DbHelper);
        private readonly BaseTemplateManager m_TemplateManager = new BaseTemplateManager(DBConHelper.DbHelper);

        public List<DrarelorOrderTypeItem> _list_type = null;

        private DrarelorElecUserInfoEntity _curentElecEntity = null;

        /// <summary>
        /// 初始化标记
        /// </summary>
        private bool _isInit = false;
        /// <summary>
        /// 模板ID
        /// </summary>
        private string _templateId = null;
        /// <summary>
        /// 模板名称
        /// </summary>
        private string _templateName = null;
        /// <summary>
        /// 快递名称
        /// </summary>
        private string _expressName = null;
        /// <summary>
        /// 模板路径
        /// </summary>
        private string _filePath = null;

        //运单号
        private IGRField fldBarcode;
        //寄件人姓名
        private IGRField fldSendMan;
        //寄件人详址
        private IGRField fldSendAddress;
        //寄件人公司
        private IGRField fldSendCompany;
        //寄件人电话
        private IGRField fldSendTel;
        //始发地
        private IGRField fldDeparture;
        //收件人姓名
        private IGRField fldReceiveMan;
        //收件人详址
        private IGRField fldReceiveAddress;
        //收件人公司
        private IGRField fldReceiveCompany;
        //收件人电话
        private IGRField fldReceiveTel;
        //目的地
        private IGRField fldDestination;
        //品名
        private IGRField fldGoodsName;
        //数量
        private IGRField fldItemCount;
        //备注
        private IGRField fldRemark;
        //打印时间
        private IGRField fldPrintTime;
        //重量
        private IGRField fldWeight;
        //费用总计
        private IGRField fldTotalFee;
        //大头笔
        private IGRField fldBigPen;
        //当前页
        private IGRField fldPage;
        //总页数
        private IGRField fldCount;
        //二维码
        private IGRField fldQrCode;
        //订单号
        private IGRField fldOrderNumber;
        //到付款
        private IGRField fldToPayment;
        //代收货款
        private IGRField fldGoodsPayment;
        //发件网点
        private IGRField fldSendSite;

        #endregion

        public FrmPrintDataDZMD()
        {
            InitializeComponent();

            this.Report = new GridppReport();
            this.Report.Init(0);
        }


        #region UI操作

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private new bool Validate()
        {
            if (this.cbo_muduicdprinter.SelectedItem == null)
            {
                TooltipHelper.ShowTip(this.cbo_muduicdprinter, "请选择打印机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.cbo_muduicdprinter.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.cbo_muduicdprinter.SelectedItem.ToString()))
            {
                TooltipHelper.ShowTip(this.cbo_muduicdprinter, "请选择打印机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.cbo_muduicdprinter.Focus();
                return false;
            }

            if (this.cboEleTemplate.SelectedItem == null)
            {
                this.cboEleTemplate.Focus();
                TooltipHelper.ShowTip(this.cboEleTemplate, "请选择电子面单模板", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }

            if (string.IsNullOrEmpty(this.cboEleTemplate.SelectedItem.ToString()))
            {
                this.cboEleTemplate.Focus();
                TooltipHelper.ShowTip(this.cboEleTemplate, "请选择电子面单模板", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }

            if (this.cboElecType.SelectedItem == null)
            {
                this.cboElecType.Focus();
                TooltipHelper.ShowTip(this.cboElecType, "请选择电子面单类型", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }

            if (string.IsNullOrEmpty(this.cboElecType.SelectedItem.ToString()))
            {
                this.cboElecType.Focus();
                TooltipHelper.ShowTip(this.cboElecType, "请选择电子面单类型", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取电子面单并打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!this.Validate())
                return;

            if (this._PrintListOrder == null || this._PrintListOrder.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DrarelorOrderTypeItem orderType = this._list_type.FirstOrDefault(t => t.TypeName == this.cboElecType.SelectedItem.ToString());
            if (orderType == null)
            {
                XtraMessageBox.Show("无效的电子面单类型,请选择电子面单类型", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //相同订单号检查
            string repeatInfo = "";
            int repeatCount = 0;
            List<IGrouping<string, DrarelorPrintBillEntity>> repeatGroups = this._PrintListOrder.GroupBy(p => p.OrderNumber).Where(g => g.Count() > 1).ToList();
            if (repeatGroups.Any())
            {
                foreach (IGrouping<string, DrarelorPrintBillEntity> group in repeatGroups)
                {
                    foreach (DrarelorPrintBillEntity bill in group)
                    {
                        if (string.IsNullOrEmpty(bill.OrderNumber))
                            continue;
                        repeatCount++;
                        repeatInfo = repeatInfo + "姓名：" + bill.ReceiveMan + "  -- 订单号：" + bill.OrderNumber + Environment.NewLine;
                    }
                }
            }
            if (repeatCount > 0)
            {
                XtraMessageBox.Show(string.Format("存在{0}个相同的订单号，请立刻右击重新生成订单号，明细如下:" + Environment.NewLine, repeatCount) + repeatInfo, AppMessage.MSG0000);
                return;
            }

            //剩余面单数
            string countResult = DrarelorElecBillHelper.GetElecBillCountNew(this._curentElecEntity, orderType.TypeId, orderType.TypeName);
            int elecCount;
            if (!int.TryParse(countResult, out elecCount))
            {
                XtraMessageBox.Show(countResult, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DateTime printTime = DateTime.Now;
            this.SetBaseInfo();
            this.GetTemplateInfo(ref this._expressName, ref this._templateName, ref this._templateId);
            Report.Printer.PrinterName = this.cbo_muduicdprinter.SelectedItem.ToString();

            if (XtraMessageBox.Show(string.Format("当前可用电子面单数量为：{1},确定获取{0}条电子面单吗？一次性获取不建议超过100条，网络也需要好", this._PrintListOrder.Count, elecCount), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            if (!this._PrintListOrder.Any())
                return;

            this.btnPrint.Enabled = false;
            this.btnCancel.Enabled = false;
            DrarelorElecBillHelper.GetDrarelorBillAndBigPenAndSetDataByMultiThread(this._PrintListOrder, this._curentElecEntity, this, this.prbMessage,
                new Action<List<DrarelorPrintBillEntity>>(this.FrmPrintDataDZMDAction), this._expressName, this._templateName, this._templateId,
                printTime, this.alertControl1, this._curentElecEntity.Kehuid, true, orderType.TypeId, orderType.TypeName, false);
        }

        /// <summary>
        /// 设置打印纸张
        /// </summary>
        private void SetBaseInfo()
        {
            //定义纸张大小为用户自定义纸型
            Report.Printer.PaperSize = 256;

            Report.Printer.PaperWidth = this.Width;
            Report.Printer.PaperLength = this.Height;

            //左页边距
            Report.Printer.LeftMargin = 2.5;

            //按设计时的纸张设置打印
            Report.PrintAsDesignPaper = true;
            Report.Printer.PaperOrientation = Report.DesignPaperOrientation;
        }

        /// <summary>
        /// 设置面单信息后打印
        /// </summary>
        public void FrmPrintDataDZMDAction(List<DrarelorPrintBillEntity> outList)
        {
            this._PrintListOrder = outList;
            Report.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        private void InitPrintInfoControl()
        {
            string stdResult = "";
            DrarelorElecUserInfoEntity model = ManagerHelper.GetElecUserInfoEntity();
            if (model == null)
                return;

            this._list_type = DrarelorElecBillHelper.GetDrarelorOrderType("1", model, ref stdResult);

            if (string.IsNullOrEmpty(stdResult))
            {
                foreach (DrarelorOrderTypeItem t in _list_type)
                    this.cboElecType.Properties.Items.Add(t.TypeName);
            }
            else
            {
                this.alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000,
                    "未加载成功电子面单类型,请绑定电子面单账户后关闭【打印数据】重新打开试试,请确保网络连接正常 " + stdResult, null, null));
                this._list_type.Clear();
                this._list_type.Add(new DrarelorOrderTypeItem() { TypeId = "1", TypeName = "电子面单" });
                this.cboElecType.Properties.Items.Add("电子面单");
            }

            if (this._list_type.Count > 0)
                this.cboElecType.SelectedItem = "电子面单";
        }

        /// <summary>
        /// 初始化打印机组件
        /// </summary>
        private void GetPrintForm()
        {
            List<string> lst = PrinterHelper.GetLocalPrinters();
            this.cbo_muduicdprinter.Properties.Items.AddRange(lst.ToArray());
        }

        /// <summary>
        /// 初始化模板组件
        /// </summary>
        private void GetTemplates()
        {
            List<BaseExpressEntity> listExpress = m_Express.GetList<BaseExpressEntity>(0, null);
            if (!listExpress.Any())
                return;

            foreach (BaseExpressEntity express in listExpress)
            {
                List<BaseTemplateEntity> list = m_TemplateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, express.Id), 0, null);
                list = list.FindAll(f => f.Layer == "电子面单" && f.Width == "有效");
                if (list.Any())
                {
                    foreach (var item in list)
                    {
                        this.cboEleTemplate.Properties.Items.Add(express.Name + "-" + item.Name);
                        dic_TempFile.Add(express.Name + "-" + item.Name, item.Id + "|" + item.FilePath + "|" + express.Id);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 加载所选模板文件
        /// </summary>
        private void GetTemplateInfo(ref string expressName, ref string templateName, ref string templateId)
        {
            if (this.cboEleTemplate.SelectedItem == null)
                return;

            KeyValuePair<string, string> file = dic_TempFile.FirstOrDefault(k => k.Key == this.cboEleTemplate.SelectedItem.ToString());
            expressName = this.cboEleTemplate.SelectedItem.ToString().Split('-')[0];
            templateName = this.cboEleTemplate.SelectedItem.ToString().Split('-')[1];

            if (string.IsNullOrEmpty(file.Key))
            {
                Report.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                XtraMessageBox.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this._filePath = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                return;
            }

            Report.LoadFromFile(file.Value.Split('|')[1]);
            this._filePath = file.Value.Split('|')[1];
            templateId = file.Value.Split('|')[0];
        }

        /// <summary>
        /// 获取模板字段
        /// </summary>
        private void InitFields()
        {
            fldBarcode = Report.FieldByName("运单号");
            fldSendMan = Report.FieldByName("寄件人姓名");
            fldDeparture = Report.FieldByName("始发地");
            fldSendAddress = Report.FieldByName("寄件人详址");
            fldSendCompany = Report.FieldByName("寄件人公司");
            fldSendTel = Report.FieldByName("寄件人电话");
            fldReceiveMan = Report.FieldByName("收件人姓名");
            fldDestination = Report.FieldByName("目的地");
            fldReceiveAddress = Report.FieldByName("收件人详址");
            fldReceiveCompany = Report.FieldByName("收件人公司");
            fldReceiveTel = Report.FieldByName("收件人电话");
            fldGoodsName = Report.FieldByName("品名");
            fldItemCount = Report.FieldByName("数量");
            fldRemark = Report.FieldByName("备注");
            fldPrintTime = Report.FieldByName("打印时间");
            fldWeight = Report.FieldByName("重量");
            fldTotalFee = Report.FieldByName("费用总计");
            fldBigPen = Report.FieldByName("大头笔");
            fldPage = Report.FieldByName("Page");
            fldCount = Report.FieldByName("Count");
            fldQrCode = Report.FieldByName("二维码");
            fldOrderNumber = Report.FieldByName("订单号");
            fldToPayment = Report.FieldByName("到付款");
            fldGoodsPayment = Report.FieldByName("代收货款");
            fldSendSite = Report.FieldByName("发件网点");
        }

        /// <summary>
        /// 填充打印记录
        /// </summary>
        private void GetRecord()
        {
            if (this._PrintListOrder == null || this._PrintListOrder.Count <= 0)
                return;

            int page = 0;
            DrarelorElecUserInfoExtendEntity extendEntity = ManagerHelper.GetElecUserInfoExtendEntity();
            foreach (DrarelorPrintBillEntity _printBill in this._PrintListOrder)
            {
                page++;
                Report.DetailGrid.Recordset.Append();

                //运单号
                if (fldBarcode != null)
                    fldBarcode.AsString = _printBill.BillCode;
                //寄方信息
                if (fldSendMan != null)
                    fldSendMan.AsString = _printBill.SendMan;
                if (fldSendAddress != null)
                {
                    string sendAddress = _printBill.SendAddress;
                    fldSendAddress.AsString = _printBill.SendProvince + _printBill.SendCity + _printBill.SendCounty + sendAddress;
                }
                if (fldSendCompany != null)
                    fldSendCompany.AsString = _printBill.SendCompany;
                if (fldSendTel != null)
                    fldSendTel.AsString = _printBill.SendPhone;
                if (fldDeparture != null)
                    fldDeparture.AsString = _printBill.SendDeparture;

                //收方信息
                if (fldReceiveMan != null)
                    fldReceiveMan.AsString = _printBill.ReceiveMan;
                if (fldReceiveAddress != null)
                {
                    string receiveAddress = _printBill.ReceiveAddress;
                    fldReceiveAddress.AsString = _printBill.ReceiveProvince + _printBill.ReceiveCity + _printBill.ReceiveCounty + receiveAddress;
                }
                if (fldReceiveCompany != null)
                    fldReceiveCompany.AsString = _printBill.ReceiveCompany;
                if (fldReceiveTel != null)
                    fldReceiveTel.AsString = _printBill.ReceivePhone;
                if (fldDestination != null)
                    fldDestination.AsString = _printBill.ReceiveDestination;

                if (fldGoodsName != null)
                    fldGoodsName.AsString = _printBill.GoodsName;
                if (fldItemCount != null)
                    fldItemCount.AsString = _printBill.TotalNumber;
                if (fldRemark != null)
                    fldRemark.AsString = _printBill.Remark;
                //打印时间
                if (fldPrintTime != null)
                {
                    _printBill.SendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    fldPrintTime.AsString = _printBill.SendDate;
                }
                if (fldWeight != null)
                    fldWeight.AsString = _printBill.Weight;
                if (fldBigPen != null)
                    fldBigPen.AsString = _printBill.BigPen;

                //Count页脚:总页数
                if (fldCount != null)
                    fldCount.AsString = this._PrintListOrder.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                //Page页脚:当前页
                if (fldPage != null)
                    fldPage.AsString = page.ToString(System.Globalization.CultureInfo.InvariantCulture);

                //订单号
                if (fldOrderNumber != null)
                    fldOrderNumber.AsString = _printBill.OrderNumber;
                if (fldToPayment != null)
                    fldToPayment.AsString = _printBill.TOPAYMENT + "元";
                if (fldGoodsPayment != null)
                    fldGoodsPayment.AsString = _printBill.GOODS_PAYMENT + "元";
                //发件网点
                if (fldSendSite != null && extendEntity != null)
                    fldSendSite.AsString = string.Format("{0}({1})", extendEntity.siteName, extendEntity.siteCode);

                Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 提示打印机状态
        /// </summary>
        private void ShowPrinterState()
        {
            string message = Report.Printer.PrinterName + "正在打印" + this._PrintListOrder.Count +
                "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            alertControl1.Show(this, AppMessage.MSG0000, message);

            // 服务状态检测
            string RPC_State = PrinterHelper.CheckServerState("RpcSs");
            string spoolerState = PrinterHelper.CheckServerState("Spooler");
            if (RPC_State != "服务已经启动" || spoolerState != "服务已经启动")
            {
                XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            string printerState = DRARELOR.KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus(Report.Printer.PrinterName);
            alertControl1.Show(this, AppMessage.MSG0000, Report.Printer.PrinterName + "打印机状态：" + printerState);
            PrinterHelper.OpenPrinterStatusWindow(Report.Printer.PrinterName);
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        private void PrintEnd()
        {
            Task task = new Task(new Action(this.BuildBillImage));
            task.Start();
            task.ContinueWith(new Action<Task>(this.BuildBillImageCompleted));

            int count = this._PrintListOrder.Count();
            if (count > 0)
            {
                XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，可以在已打印订单中查询打印数据，新增{0}条打印记录。", count), AppMessage.MSG0000, MessageBoxButtons.OK);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void barBtnPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this._PrintListOrder == null || this._PrintListOrder.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            int printedCount = 0;
            List<DrarelorPrintBillEntity> printedList = new List<DrarelorPrintBillEntity>();
            foreach (DrarelorPrintBillEntity item in this._PrintListOrder)
            {
                if (new DrarelorPrintBillManager(DBConHelper.BackupDbHelper).Exists(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldBillCode, item.BillCode)))
                {
                    printedList.Add(item);
                    printedCount++;
                }
            }

            if (printedCount > 0 && MessageUtil.ConfirmYesNo(string.Format("已经有{0}个单号打印过了，重复打印没必要，是否过滤掉？", printedCount)))
            {
                foreach (DrarelorPrintBillEntity item in printedList)
                {
                    this._PrintListOrder.Remove(item);
                }
            }

            this.GetTemplateInfo(ref this._expressName, ref this._templateName, ref this._templateId);
            Report.PrintPreview(true);
        }

        /// <summary>
        /// 直接打印
        /// </summary>
        private void barBtnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this._PrintListOrder == null || this._PrintListOrder.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string printerName = ManagerHelper.GetDefaultPrinter();
            if (!string.IsNullOrEmpty(printerName))
            {
                Report.Printer.PrinterName = printerName;
            }
            else if (XtraMessageBox.Show("没有设置默认打印机，立刻设置", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                FrmPrinterSetting frmPrinterSetting = new FrmPrinterSetting();
                frmPrinterSetting.Owner = this;
                if (frmPrinterSetting.ShowDialog() == DialogResult.OK)
                {
                    printerName = ManagerHelper.GetDefaultPrinter();
                    if (!string.IsNullOrEmpty(printerName))
                        Report.Printer.PrinterName = printerName;
                }
            }

            if (XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？打印电子面单请一定检查是否有单号和大头笔，防止浪费热敏纸，普通面单检查是否有大头笔，防止浪费面单，土豪随意。", this._PrintListOrder.Count),
                AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                Report.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
            }
        }

        private void FrmPrintDataDZMD_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (XtraMessageBox.Show("确定关闭打印吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.Abort;
                e.Cancel = true;
                return;
            }
            this._PrintListOrder = null;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 打印浏览
        /// </summary>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            if (!this.Validate())
                return;

            if (this._PrintListOrder == null || this._PrintListOrder.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            StringBuilder message = new StringBuilder();
            this.GetTemplateInfo(ref this._expressName, ref this._templateName, ref this._templateId);
            this.SetBaseInfo();
            Report.Printer.PrinterName = this.cbo_muduicdprinter.SelectedItem.ToString();

            if (this.cboEleTemplate.SelectedItem != null)
            {
                KeyValuePair<string, string> file = dic_TempFile.FirstOrDefault(k => k.Key == this.cboEleTemplate.SelectedItem.ToString());
                this._expressName = this.cboEleTemplate.SelectedItem.ToString().Split('-')[0];
                this._templateName = this.cboEleTemplate.SelectedItem.ToString().Split('-')[1];
                if (!string.IsNullOrEmpty(file.Key))
                {
                    Report.LoadFromFile(file.Value.Split('|')[1]);
                    this._templateId = file.Value.Split('|')[0];
                }
                else
                {
                    Report.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    message.Append("\n请注意:未找到有效模板,将使用系统默认模板打印");
                }
            }

            Report.PrintPreview(true);
        }

        /// <summary>
        /// 查询剩余量
        /// </summary>
        private void lblQueryCount_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._curentElecEntity != null)
                {
                    GetDrarelorElecBillCount(this._curentElecEntity);
                }
                else
                {
                    List<DrarelorUserEntity> users = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(new KeyValuePair<string, object>[]
                    {
                        new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
                        new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1)
                    });
                    if (!users.Any())
                    {
                        XtraMessageBox.Show("系统未绑定默认发件人和商家ID，请进行绑定", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FrmDrarelorElecPrintLocalSeting frmPrintSetting = new FrmDrarelorElecPrintLocalSeting();
                        frmPrintSetting.ShowDialog();
                        frmPrintSetting.Dispose();
                    }
                    else
                    {
                        XtraMessageBox.Show("默认发件人未绑定商家ID，请进行绑定", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FrmAddSendMan frmAddSendMan = new FrmAddSendMan() { Id = users.First().Id.ToString() };
                        frmAddSendMan.ShowDialog();
                        frmAddSendMan.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        /// <summary>
        /// 生成面单图片
        /// </summary>
        private void BuildBillImage()
        {
            new FrmExportBillImage(this._PrintListOrder, this._filePath).BuildImage();
        }

        private void BuildBillImageCompleted(Task task)
        {
            if (task.IsFaulted)
            {
                ProcessException(task.Exception);
            }
        }
    }
}
