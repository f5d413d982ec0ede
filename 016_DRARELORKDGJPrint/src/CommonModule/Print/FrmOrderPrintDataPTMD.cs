using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors;
using System.Linq;
using DRARELOR.KDGJUtil;
using System.Threading.Tasks;
using grproLib;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS.Search.TBOrder;
using DRARELOR.KDGJPrint.Utilities;
using Newtonsoft.Json;


namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmOrderPrintDataPTMD : BaseForm
    {


        /// <summary>
        /// 当前报表对象
        /// </summary>
        private readonly GridppReport report = new GridppReport();

        /// <summary>
        /// 待打印数据集合
        /// </summary>
        private List<DrarelorOrderPrintBillEntity> _PrintSelectEntity;

        /// <summary>
        /// 模板下拉框的值和模板对应路径的字典表
        /// 键值是模板名称
        /// 值是模板编号和模板文件路径
        /// </summary>
        private Dictionary<string, string> _TemplateTypeDic = new Dictionary<string, string>();

        /// <summary>
        /// 表达式管理类
        /// </summary>
        private readonly BaseExpressManager _ExpressManager = new BaseExpressManager(DBConHelper.DbHelper);

        /// <summary>
        /// 模板管理类
        /// </summary>
        private readonly BaseTemplateManager _TempplateMnager = new BaseTemplateManager(DBConHelper.DbHelper);

        /// <summary>
        /// 当前模板文件路径
        /// </summary>
        private string _CurrentTempplateName = "";

        /// <summary>
        /// 当前选择的快递公司名称
        /// </summary>
        private string _CurrentExpressName = "";

        /// <summary>
        /// 创建时间
        /// </summary>
        private DateTime _CreateTime = DateTime.Now;

        /// <summary>
        /// 当前模板编号
        /// </summary>
        private String _CurrentTemplateId = "";

        /// <summary>
        /// 当前模板名称
        /// </summary>
        private string _CurrentTemplateType = "";

        /// <summary>
        /// 当前主要业务数据
        /// </summary>
        private OrderPrintOrSendModel _OrderPrintOrSendModel = null;

        #region 报表字段

        private IGRField _BillCodeField;
        private IGRField _SendManField;
        private IGRField _SendAddressField;
        private IGRField _SendCompanyField;
        private IGRField _SendPhoneField;
        private IGRField _DepartureField;
        private IGRField _ReceiveManField;
        private IGRField _ReceiveAddressField;
        private IGRField _ReceiveCompanyField;
        private IGRField _ReceivePhoneField;
        private IGRField _DestinationField;
        private IGRField _GoodsNameField;
        private IGRField _TotalNumberField;
        private IGRField _RemarkField;
        private IGRField _PrintTimeField;
        private IGRField _WeightField;
        private IGRField _TotalFeeField;
        private IGRField _BigPenField;
        private IGRField _PageField;
        private IGRField _CountField;
        private IGRField _QRCodeField;
        private IGRField _OrderNumberField;
        private IGRField _ToPaymentField;
        private IGRField _GoodsPaymentField;
        private IGRField _SendSiteField;

        #endregion

        #region 控件

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraEditors.LabelControl lblDownload;
        private DevExpress.XtraEditors.LabelControl labelControl5;

        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="PrintSelectlist"></param>
        public FrmOrderPrintDataPTMD(List<DrarelorOrderPrintBillEntity> PrintSelectlist, OrderPrintOrSendModel printSendModel_)
        {
            InitializeComponent();
            _PrintSelectEntity = PrintSelectlist;
            _TemplateTypeDic = new Dictionary<string, string>();
            _OrderPrintOrSendModel = printSendModel_;
        }

        /// <summary>
        /// 重写模板方法
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 点击取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region 打印校验

        /// <summary>
        /// 打印设置检验
        /// </summary>
        /// <returns></returns>
        private bool CheckPrintValidate()
        {
            #region 打印设置检验

            if (comboBoxEdit1.SelectedItem == null || comboBoxEdit1.SelectedItem.ToString() == "")
            {
                TooltipHelper.ShowTip(this.comboBoxEdit1, "请选择打印机", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                comboBoxEdit1.Focus();
                return false;
            }

            if (comboBoxEdit2.SelectedItem == null || comboBoxEdit2.SelectedItem.ToString() == "")
            {
                comboBoxEdit2.Focus();
                TooltipHelper.ShowTip(this.comboBoxEdit2, "请选择普通面单模板", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                return false;
            }
            if (string.IsNullOrEmpty((textEdit1.Text)))
            {
                textEdit1.Focus();
                TooltipHelper.ShowTip(this.textEdit1, "请输入起始运单号", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                return false;
            }

            #endregion

            return true;
        }

        #endregion

        #region 其余事件

        /// <summary>
        /// 确认打印面单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!CheckPrintValidate())
            {
                return;
            }

            if (_PrintSelectEntity == null || _PrintSelectEntity.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            StringBuilder msg = new StringBuilder();

            #region 模板设置

            if (comboBoxEdit2.SelectedItem != null)
            {
                KeyValuePair<string, string> template = _TemplateTypeDic.FirstOrDefault(k => k.Key == comboBoxEdit2.SelectedItem.ToString());
                _CurrentExpressName = comboBoxEdit2.SelectedItem.ToString().Split('-')[0];
                _CurrentTemplateType = comboBoxEdit2.SelectedItem.ToString().Split('-')[1];
                if (!string.IsNullOrEmpty(template.Key))
                {
                    report.LoadFromFile(template.Value.Split('|')[1]);
                    _CurrentTemplateId = template.Value.Split('|')[0];
                    _CurrentTempplateName = template.Value.Split('|')[1];
                }
                else
                {
                    report.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    msg.Append("\n请注意:未找到有效模板,将使用系统默认模板打印");
                    _CurrentTempplateName = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
            }
            #endregion

            #region 打印机设置

            report.Printer.PaperSize = 256;    ////设置纸张大小为用户自定义大小
            report.Printer.PaperWidth = this.Width;          ////纸张宽度
            report.Printer.PaperLength = this.Height;       ////纸张高度
            report.Printer.LeftMargin = 2.5;                       ////左边界
            report.PrintAsDesignPaper = true;
            report.Printer.PaperOrientation = report.DesignPaperOrientation;   ////纸张方向与设计时一致
            report.Printer.PrinterName = comboBoxEdit1.SelectedItem.ToString();

            #endregion

            if (XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？普通面单检查是否有大头笔，防止浪费面单，土豪随意。", _PrintSelectEntity.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            {
                return;
            }

            long billCodeCount = Convert.ToInt64(textEdit1.Text);

            foreach (var item in _PrintSelectEntity)
            {
                item.BillCode = billCodeCount.ToString();
                item.PrintStatus = "";
                item.ModifiedSite = _CurrentExpressName;
                item.ModifiedUserName = "";

                billCodeCount = billCodeCount + 1;
            }

            this.report.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
        }

        /// <summary>
        /// 打印浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            if (!CheckPrintValidate())
            {
                return;
            }

            if (_PrintSelectEntity == null || _PrintSelectEntity.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            StringBuilder msg = new StringBuilder();

            #region 打印机设置

            report.Printer.PaperSize = 256;
            report.Printer.PaperWidth = this.Width;
            report.Printer.PaperLength = this.Height;
            report.Printer.LeftMargin = 2.5;
            report.PrintAsDesignPaper = true;
            report.Printer.PaperOrientation = report.DesignPaperOrientation;
            report.Printer.PrinterName = comboBoxEdit1.SelectedItem.ToString();

            #endregion

            #region 模板设置

            if (comboBoxEdit2.SelectedItem != null)
            {
                KeyValuePair<string, string> template = _TemplateTypeDic.FirstOrDefault(k => k.Key == comboBoxEdit2.SelectedItem.ToString());
                if (!string.IsNullOrEmpty(template.Key))
                {
                    report.LoadFromFile(template.Value.Split('|')[1]);
                    _CurrentTempplateName = template.Value.Split('|')[1];
                }
                else
                {
                    report.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    msg.Append("\n请注意:未找到有效模板,将使用系统默认模板打印");
                    _CurrentTempplateName = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
            }

            #endregion

            long billCodeCount = Convert.ToInt64(textEdit1.Text);

            foreach (var item in _PrintSelectEntity)
            {
                item.BillCode = billCodeCount.ToString();
                billCodeCount = billCodeCount + 1;
            }

            this.report.PrintPreview(true);
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOrderPrintDataPTMD_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (XtraMessageBox.Show("确定关闭打印吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.Abort;
                e.Cancel = true;
                return;
            }
            _PrintSelectEntity = null;
            this.DialogResult = DialogResult.OK;
        }

        #endregion


        #region  private funtion

        /// <summary>
        /// 获取模板字段
        /// </summary>
        private void GetReportFields()
        {
            _BillCodeField = report.FieldByName("运单号");
            _SendManField = report.FieldByName("寄件人姓名");
            _DepartureField = report.FieldByName("始发地");
            _SendAddressField = report.FieldByName("寄件人详址");
            _SendCompanyField = report.FieldByName("寄件人公司");
            _SendPhoneField = report.FieldByName("寄件人电话");
            _ReceiveManField = report.FieldByName("收件人姓名");
            _DestinationField = report.FieldByName("目的地");
            _ReceiveAddressField = report.FieldByName("收件人详址");
            _ReceiveCompanyField = report.FieldByName("收件人公司");
            _ReceivePhoneField = report.FieldByName("收件人电话");
            _GoodsNameField = report.FieldByName("品名");
            _TotalNumberField = report.FieldByName("数量");
            _RemarkField = report.FieldByName("备注");
            _PrintTimeField = report.FieldByName("打印时间");
            _WeightField = report.FieldByName("重量");
            _TotalFeeField = report.FieldByName("费用总计");
            _BigPenField = report.FieldByName("大头笔");
            _PageField = report.FieldByName("Page");
            _CountField = report.FieldByName("Count");
            _QRCodeField = report.FieldByName("二维码");
            _OrderNumberField = report.FieldByName("订单号");
            _ToPaymentField = report.FieldByName("到付款");
            _GoodsPaymentField = report.FieldByName("代收货款");
            _SendSiteField = report.FieldByName("发件网点");
        }

        /// <summary>
        /// 填充模板数据(核心业务方面)
        /// </summary>
        private void FillBill()
        {
            #region 业务表面单数据检验

            if (_PrintSelectEntity != null && _PrintSelectEntity.Count > 0)
            {
                int index = 0;
                DrarelorElecUserInfoExtendEntity entity = ManagerHelper.GetElecUserInfoExtendEntity(); //机构信息实体
                foreach (DrarelorOrderPrintBillEntity item in _PrintSelectEntity)
                {
                    index = index + 1;
                    this.report.DetailGrid.Recordset.Append();

                    #region
                    //填充运单信息
                    if (_BillCodeField != null) _BillCodeField.AsString = item.BillCode;
                    if (_SendManField != null) _SendManField.AsString = item.SendMan;   //发件人名字
                    if (_SendAddressField != null)
                    {
                        //填充寄件人地址
                        string senderAddress = item.SendAddress;
                        _SendAddressField.AsString = item.SendProvince + item.SendCity + item.SendCounty + senderAddress; //寄件人详址 
                    }
                    if (_SendCompanyField != null) _SendCompanyField.AsString = item.SendCompany;
                    if (_SendPhoneField != null) _SendPhoneField.AsString = item.SendPhone;
                    if (_DepartureField != null) _DepartureField.AsString = item.SendDeparture;  //始发地
                    if (_ReceiveManField != null) _ReceiveManField.AsString = item.ReceiveMan;
                    if (_ReceiveAddressField != null) _ReceiveAddressField.AsString = item.ReceiveAddress;  //收件人详址
                    if (_ReceiveCompanyField != null) _ReceiveCompanyField.AsString = item.ReceiveCompany;//收件公司
                    if (_ReceivePhoneField != null) _ReceivePhoneField.AsString = item.ReceivePhone;
                    if (_DestinationField != null) _DestinationField.AsString = item.ReceiveDestination;  //目的地
                    if (_GoodsNameField != null) _GoodsNameField.AsString = item.GoodsName;
                    if (_TotalNumberField != null) _TotalNumberField.AsString = item.TotalNumber; //数量
                    if (_RemarkField != null) _RemarkField.AsString = item.Remark;
                    if (_PrintTimeField != null) _PrintTimeField.AsString = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");  //打印时间
                    if (_WeightField != null) _WeightField.AsString = item.Weight; //重量
                    if (_BigPenField != null) _BigPenField.AsString = item.BigPen;  //填充大头笔
                    if (_CountField != null) _CountField.AsString = _PrintSelectEntity.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (_PageField != null) _PageField.AsString = index.ToString(System.Globalization.CultureInfo.InvariantCulture);            //填充打印所在的页数
                    if (_OrderNumberField != null) _OrderNumberField.AsString = item.OrderNumber; //填充订单号
                    if (_ToPaymentField != null) _ToPaymentField.AsString = item.TOPAYMENT + "元"; //到付款
                    if (_GoodsPaymentField != null) _GoodsPaymentField.AsString = item.GOODS_PAYMENT + "元";  //代收货款
                    //填充始发地网点
                    if (_SendSiteField != null && entity != null) _SendSiteField.AsString = string.Format("{0}({1})", entity.siteName, entity.siteCode);

                    #endregion

                    this.report.DetailGrid.Recordset.Post();
                }

            }
            #endregion
        }

        /// <summary>
        /// 显示打印机状态
        /// </summary>
        private void ShowPrintState()
        {
            string message = string.Concat(new object[] { report.Printer.PrinterName, "正在打印", _PrintSelectEntity.Count, "条打印记录，已经提交给打印机，提交时间：", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat) });
            alertControl1.Show(this, AppMessage.MSG0000, message);

            string rpcState = PrinterHelper.CheckServerState("RpcSs");
            string spoolerState = PrinterHelper.CheckServerState("Spooler");
            if (rpcState != "服务已经启动" || spoolerState != "服务已经启动")
            {
                XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            string printerStatus = DRARELOR.KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus(report.Printer.PrinterName);
            string statusMessage = report.Printer.PrinterName + "打印机状态：" + printerStatus;
            alertControl1.Show(this, AppMessage.MSG0000, statusMessage);
            PrinterHelper.OpenPrinterStatusWindow(report.Printer.PrinterName);
        }

        /// <summary>
        /// 打印完成后更新订单数据
        /// </summary>
        private void UpdatePrintedBills()
        {
            Task task = new Task(() => new FrmExportOrderBillImage(_PrintSelectEntity, _CurrentTempplateName).BuildImage());
            task.Start();
            task.ContinueWith(c =>
            {
                if (c.IsFaulted)
                {
                    ProcessException(c.Exception);
                }
            });

            DrarelorOrderPrintBillManager manager = new DrarelorOrderPrintBillManager(DBConHelper.DbHelper);
            string msg = "";
            int count = manager.PrintBillAndPostUpdate(_PrintSelectEntity);
            if (count > 0)
            {
                bool updated = UpdateOrderPrintState(_PrintSelectEntity, _OrderPrintOrSendModel.StoreId, out msg, _CurrentExpressName, _CurrentTemplateType);
                if (updated && string.IsNullOrEmpty(msg))
                {
                    XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，打印{0}条数据。", count), AppMessage.MSG0000, MessageBoxButtons.OK);
                }
                else
                {
                    XtraMessageBox.Show("请注意:已经打印了面单,但是更新服务器数据有误,您可以直接点击上方发货操作,无需再次打印", AppMessage.MSG0000, MessageBoxButtons.OK);
                }
            }
            else
            {
                XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，{0}条单号已经打印过了", _PrintSelectEntity.Count), AppMessage.MSG0000, MessageBoxButtons.OK);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 获取可用的打印机列表
        /// </summary>
        private void GetPrintList()
        {
            #region 获取打印机类表

            var printList = PrinterHelper.GetLocalPrinters();
            comboBoxEdit1.Properties.Items.AddRange(printList.ToArray());

            #endregion
        }

        /// <summary>
        /// 获取可用的模板
        /// </summary>
        private void GetTemplateList()
        {
            #region 获取可用模板列表

            List<BaseExpressEntity> expressList = _ExpressManager.GetList<BaseExpressEntity>(0, null);  //获取所有可用快递公司
            if (expressList.Any())
            {
                foreach (BaseExpressEntity item in expressList)
                {
                    List<BaseTemplateEntity> list = _TempplateMnager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item.Id), 0, null);
                    list = list.FindAll((BaseTemplateEntity f) => f.Layer == "普通面单" && f.Width == "有效");
                    if (list.Any())
                    {
                        foreach (BaseTemplateEntity entity in list)
                        {
                            this.comboBoxEdit2.Properties.Items.Add(item.Name + "-" + entity.Name);
                            _TemplateTypeDic.Add(item.Name + "-" + entity.Name, entity.Id + "|" + entity.FilePath);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 更改订单信息(同时修改订单号)
        /// </summary>
        /// <param name="list">打印数据实体集合</param>
        /// <param name="StoreId">网点id</param>
        /// <param name="msg">返回信息</param>
        /// <param name="ExpressName">快递公司名称</param>
        /// <param name="TemplateType">模板类型--普通面单</param>
        public static bool UpdateOrderPrintState(List<DrarelorOrderPrintBillEntity> list, string StoreId, out string msg, string ExpressName = "示例速运", string TemplateType = "示例普通面单")
        {
            List<OrderPrintModel> entitys = new List<OrderPrintModel>();
            msg = "";
            foreach (DrarelorOrderPrintBillEntity entity in list)
            {
                OrderPrintModel print = new OrderPrintModel();
                print.BillCode = entity.BillCode;
                print.ExpressName = ExpressName;
                //这一块是插入的订单ID
                print.OrderId = entity.OrderNumber.Trim();
                ((TBSerachBase)print).StoreId = StoreId.Trim();
                print.TemplateType = TemplateType.Trim();
                print.PrintDate = entity.SendDate.Trim();
             

                print.SendAddress = entity.SendAddress.Trim();
                print.SendCity = entity.SendCity.Trim();
                print.SendCounty = entity.SendCounty.Trim();

                print.SendMan = entity.SendMan.Trim();
                print.SendPhone = entity.SendPhone.Trim();
                print.SendProvince = entity.SendProvince.Trim();

                print.PrintUserid = BaseSystemInfo.CurrentUserName;
                print.PrintUsername = BaseSystemInfo.CurrentUserName;

                entitys.Add(print);
            }
            var httpUtil = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            var data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(entitys));
            var lstPar = new[]
                                {
                                    new KeyValuePair<string, string>("action", "UpdateOrderPrint"),
                                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                                    new KeyValuePair<string, string>("data", data),
                                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)), 
                                    new KeyValuePair<string, string>("version", "1.0")
                                };
            var result = httpUtil.HttpPostStringSync<StandardResult>(url, lstPar.ToList());

            return result.status;
        }

        #endregion

        #region 界面布局

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrderPrintDataPTMD));
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblDownload = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // alertControl1
            // 
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideHorizontal;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.lblDownload);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.comboBoxEdit2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.comboBoxEdit1);
            this.groupControl1.Controls.Add(this.simpleButton2);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(402, 233);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "打印设置";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(31, 59);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(262, 14);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "PS:已有运单号若要使用新面单,请勾选使用新面单";
            // 
            // lblDownload
            // 
            this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDownload.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Location = new System.Drawing.Point(31, 198);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(52, 14);
            toolTipTitleItem1.Text = "系统消息";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.lblDownload.SuperTip = superToolTip1;
            this.lblDownload.TabIndex = 10;
            this.lblDownload.Text = "打印浏览";
            this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(147, 159);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Mask.EditMask = "d";
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit1.Properties.NullValuePrompt = "请输入普通面单起始单号";
            this.textEdit1.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEdit1.Size = new System.Drawing.Size(194, 20);
            this.textEdit1.TabIndex = 9;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(67, 162);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 14);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "起始运单号:";
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.EditValue = "";
            this.comboBoxEdit2.Location = new System.Drawing.Point(147, 121);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit2.Size = new System.Drawing.Size(194, 20);
            this.comboBoxEdit2.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(31, 124);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "选择普通面单模板:";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EditValue = "";
            this.comboBoxEdit1.Location = new System.Drawing.Point(147, 85);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(194, 20);
            this.comboBoxEdit1.TabIndex = 5;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(236, 198);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "取消";
            this.simpleButton2.ToolTipTitle = "取消分单";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(126, 198);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "打印";
            this.simpleButton1.ToolTipTitle = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.labelControl2.Location = new System.Drawing.Point(58, 25);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(310, 19);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "重要提示:请在打印之前确保获取最新大头笔";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(67, 88);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "选择打印机:";
            // 
            // FrmOrderPrintDataPTMD
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(402, 233);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrderPrintDataPTMD";
            this.Text = "在线订单-普通面单打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOrderPrintDataPTMD_FormClosing);
            this.Load += new System.EventHandler(this.FrmOrderPrintDataPTMD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
