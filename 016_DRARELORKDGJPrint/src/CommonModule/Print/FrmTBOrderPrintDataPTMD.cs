/*
 * Prints ordinary waybills for a list of online orders through a GridppReport. LoadPrinters and
 * LoadExpressModuleInfo fill the printer and template combos, and the template combo text is the
 * key into both the dtTempales and _templateNames dictionaries. Printing and previewing both check
 * input with LoadCheckSave, load the chosen template file into _rpt, set up the printer and give
 * the orders consecutive bill codes from the start number; printing also stamps status, express
 * name and template name on each order. FillRecord copies the orders into the report through the
 * fields GetField resolves, and UpdateOrderPrintState builds bill images on a background task
 * while it sends the print state to the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.Utils;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJBSModel.CS.TBOrder;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJUtil;
using grproLib;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 类的实现描述：普通面单打印
    /// 淘宝订单面单打印要获取大头笔 
    /// </summary>
    public partial class FrmTBOrderPrintDataPTMD : BaseForm
    {
        #region 声明变量
        /// <summary>
        /// Popup used by ShowPrinterStatus for the submitted-job and printer-status messages; it is
        /// created on the components container, so Dispose releases it.
        /// </summary>
        private AlertControl _alertControl;
        /// <summary>
        /// The one report object that every template is loaded into, configured and printed or
        /// previewed from; GetField also reads its fields from it.
        /// </summary>
        private readonly GridppReport _rpt;
        /// <summary>
        /// 订单列表(此列表是已经按着城市进行了分好单)
        /// </summary>
        private List<DrarelorTBOrderPrintBillEntity> _list;
        /// <summary>
        /// 模板
        /// </summary>
        private Dictionary<string, string> dtTempales;
        /// <summary>
        /// 模板对应的物流商名称和模板名称
        /// </summary>
        private readonly Dictionary<string, string[]> _templateNames = new Dictionary<string, string[]>();
        /// <summary>
        /// 管理
        /// </summary>
        private readonly BaseExpressManager _mgr = new BaseExpressManager();
        /// <summary>
        /// 模板管理
        /// </summary>
        private readonly BaseTemplateManager _templateMgr = new BaseTemplateManager();
        /// <summary>
        /// 物理路径
        /// </summary>
        private string _gridppFileName;
        /// <summary>
        /// 物流商名称
        /// </summary>
        private string _expressName;
        /// <summary>
        /// 打印时间
        /// </summary>
        private DateTime _printTime;
        /// <summary>
        /// 模板主键
        /// </summary>
        private string _templateId;
        /// <summary>
        /// 模板名称
        /// </summary>
        private string _templateName;
        /// <summary>
        /// 每组查询条件
        /// </summary>
        private OrderPrintOrSendModel _searchCondition;
        private ZpaAddressLibraryResult _model;
        /// <summary>
        /// Report fields from here down are looked up by name in GetField and written once per
        /// order in FillRecord; each one is null-checked before use.
        /// </summary>
        private IGRField _invoiceCode;
        private IGRField _consignorPerson;
        private IGRField _consignorCompany;
        private IGRField _consignorPhone;
        private IGRField _consignorAddress;
        private IGRField _consigneePerson;
        private IGRField _consigneeCompany;
        private IGRField _consigneePhone;
        private IGRField _consigneeAddress;
        private IGRField _goodName;
        private IGRField _count;
        private IGRField _weight;
        private IGRField _collectionPayment;
        private IGRField _consignOrginAddress;
        private IGRField _destination;
        private IGRField _remark;
        private IGRField _totalCost;
        private IGRField _printDate;
        private IGRField _repair;
        private IGRField _transform;
        private IGRField _page;
        private IGRField _maxPage;
        private IGRField _orderNo;
        private IGRField _bigPen;
        private IGRField _qrCodeField;
        #endregion

        #region 窗体控件
        /// <summary>
        /// Owns the designer components such as _alertControl and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private GroupControl groupControl1;
        private LabelControl labelControl1;
        private SimpleButton btnCancel;
        private SimpleButton btnPrint;
        private LabelControl labelControl2;
        private ComboBoxEdit cmbPrintName;
        private TextEdit txtPrintBillCode;
        private LabelControl labelControl4;
        private ComboBoxEdit cmbBillModule;
        private LabelControl labelControl3;
        private LabelControl lblDownload;
        private LabelControl labelControl5;
        #endregion

        #region 窗体相关事件
        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FrmPrintDataExpess_FormClosing, which asks for confirmation and may
            // change this result to Abort and keep the form open.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 检查打印机、模板和起始单号
        /// </summary>
        private bool LoadCheckSave()
        {
            // Checks run in a fixed order: printer, then template, then start number. The first
            // failure focuses that control, shows a tooltip and returns false, so true means all
            // three have a value.
            if (cmbPrintName.SelectedItem == null || cmbPrintName.SelectedItem.ToString() == "")
            {
                TooltipHelper.ShowTip(cmbPrintName, "请选择打印机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                cmbPrintName.Focus();
                return false;
            }
            if (cmbBillModule.SelectedItem == null || cmbBillModule.SelectedItem.ToString() == "")
            {
                cmbBillModule.Focus();
                TooltipHelper.ShowTip(cmbBillModule, "请选择普通面单模板", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (string.IsNullOrEmpty(txtPrintBillCode.Text))
            {
                txtPrintBillCode.Focus();
                TooltipHelper.ShowTip(txtPrintBillCode, "请输入起始运单号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            return true;
        }

        #region 加载打印机
        /// <summary>
        /// 加载本地打印机
        /// </summary>
        private void LoadPrinters()
        {
            // Printer names are appended to whatever the combo already holds; nothing is cleared
            // first.
            List<string> printers = PrinterHelper.GetLocalPrinters();
            cmbPrintName.Properties.Items.AddRange(printers.ToArray());
        }
        #endregion

        #region 加载快递模板
        /// <summary>
        /// 根据物流商获取对应的有效普通面单模板
        /// </summary>
        private void LoadExpressModuleInfo()
        {
            // For each express company, its templates are fetched by express id. Only those whose
            // Layer is 普通面单 and whose Width is 有效 are kept, and each is listed as
            // "express-template".
            List<BaseExpressEntity> lstExpress = _mgr.GetList<BaseExpressEntity>();
            if (!lstExpress.Any()) return;
            foreach (BaseExpressEntity model in lstExpress)
            {
                List<BaseTemplateEntity> lstModule = _templateMgr.GetList<BaseTemplateEntity>
                    (new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, model.Id));
                lstModule = lstModule.FindAll(f => f.Layer == "普通面单" &&
                    f.Width == "有效");//获取有效的普通面单
                if (lstModule.Any())
                {
                    foreach (BaseTemplateEntity temp in lstModule)
                    {
                        cmbBillModule.Properties.Items.Add(model.Name + "-" + temp.Name);
                        // The value packs the id and file path as "Id|FilePath"; btnPrint_Click
                        // and lblDownload_Click split it on '|' to get back [0] as the id and [1]
                        // as the path. Dictionary.Add throws on a key that is already present,
                        // while _templateNames uses the indexer and keeps the last value.
                        dtTempales.Add(model.Name + "-" + temp.Name, temp.Id + "|" + temp.FilePath);
                        _templateNames[model.Name + "-" + temp.Name] = new[] { model.Name, temp.Name };
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 提交订单
        /// <summary>
        /// 显示打印机及打印服务状态
        /// </summary>
        private void ShowPrinterStatus()
        {
            // Reports the submitted job, then checks that the RpcSs and Spooler services return
            // the text 服务已经启动 and shows an error box if either does not. It then shows the
            // printer's status text and opens its status window.
            string message = _rpt.Printer.PrinterName + "正在打印" + _list.Count + "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            _alertControl.Show(this, AppMessage.MSG0000, message);
            string rpcState = PrinterHelper.CheckServerState("RpcSs");
            string spoolerState = PrinterHelper.CheckServerState("Spooler");
            if (rpcState != "服务已经启动" || spoolerState != "服务已经启动")
            {
                XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            string printerStatus = KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus(_rpt.Printer.PrinterName);
            string statusMessage = _rpt.Printer.PrinterName + "打印机状态：" + printerStatus;
            _alertControl.Show(this, AppMessage.MSG0000, statusMessage);
            PrinterHelper.OpenPrinterStatusWindow(_rpt.Printer.PrinterName);
        }

        /// <summary>
        /// 提交订单打印信息
        /// </summary>
        private void UpdateOrderPrintState()
        {
            //导出图片
            Task taskImage = new Task(BuildBillImage);
            // The image export starts before the server update so the two run at the same time.
            // ContinueWith still runs its callback even if the task has already finished by then.
            taskImage.Start();
            taskImage.ContinueWith(DebugImageBuildComplete);
            string error = "";
            // The count is read before the server call, and that value is what the success message
            // shows.
            int temp = _list.Count;
            // Uses the store id from _searchCondition and the express and template names set in
            // btnPrint_Click. It depends on btnPrint_Click having already stamped BILLCODE and the
            // other fields on each order.
            if (TBClientHelp.UpdateOrderPrintState(_list, _searchCondition.StoreId, out error, _expressName, _templateName))
            {
                XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，打印{0}条数据。", temp), AppMessage.MSG0000, MessageBoxButtons.OK);
            }
            else
            {
                // Printing has already happened at this point, so a failed update only reports the
                // error text returned through out error; no order is changed back.
                XtraMessageBox.Show(string.Format("请注意:已经打印了面单,但是更新服务器数据有误,{0}", error), AppMessage.MSG0000, MessageBoxButtons.OK);
            }
            // Close goes through the FormClosing confirmation like any other close.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 生成面单图片
        /// </summary>
        private void BuildBillImage()
        {
            // Builds images from the same order list and the same template file that was used for
            // printing. It runs on the background task, not the UI thread.
            new FrmExportTBOrderBillImage(_list, _gridppFileName).BuildImage();
        }

        /// <summary>
        /// 面单图片生成完成
        /// </summary>
        private void DebugImageBuildComplete(Task task)
        {
            // Only a faulted task is handled, by passing its AggregateException to
            // ProcessException; a successful or cancelled task does nothing here.
            if (task.IsFaulted)
            {
                ProcessException(task.Exception);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void FrmPrintDataExpess_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel sets DialogResult to Abort and stops the close. OK drops the order list and
            // lets the form close with OK.
            if (XtraMessageBox.Show("确定关闭打印吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                DialogResult = DialogResult.Abort;
                e.Cancel = true;
                return;
            }
            _list = null;
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region 打印
        #region 事件：btnPrint_Click打印点击事件
        /// <summary>
        /// 事件：btnPrint_Click打印点击事件
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Checks go in this order: the form inputs, then a null list, then an empty list. The
            // last two show the same message.
            if (!LoadCheckSave()) return;
            if (_list == null)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (_list.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // LoadCheckSave has already required a selected template, so this branch runs whenever
            // the method gets this far.
            if (null != cmbBillModule.SelectedItem)
            {
                KeyValuePair<string, string> template = dtTempales.FirstOrDefault(k => k.Key == cmbBillModule.SelectedItem.ToString());
                // The combo text has the form "express-template", built in LoadExpressModuleInfo.
                // The names stored for that text are used, so a name containing '-' stays whole.
                string[] names;
                if (_templateNames.TryGetValue(cmbBillModule.SelectedItem.ToString(), out names))
                {
                    _expressName = names[0];
                    _templateName = names[1];
                }
                else
                {
                    // Used only when the text has no stored names. "A-B" gives A and B, and any
                    // text after a second '-' is dropped.
                    _expressName = cmbBillModule.SelectedItem.ToString().Split('-')[0];
                    _templateName = cmbBillModule.SelectedItem.ToString().Split('-')[1];
                }
                // If no dictionary key matches the combo text, FirstOrDefault returns a pair whose
                // Key is null. The built-in DRARELORBill.grf under the startup folder is then
                // loaded, and _templateId keeps its earlier value.
                if (!string.IsNullOrEmpty(template.Key))
                {
                    _rpt.LoadFromFile(template.Value.Split('|')[1]);
                    _templateId = template.Value.Split('|')[0];
                    _gridppFileName = template.Value.Split('|')[1];
                }
                else
                {
                    _rpt.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    _gridppFileName = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
            }
            // 256 is the Windows user-defined paper size. Width and length come from this form's
            // Width and Height, but PrintAsDesignPaper below prints on the template's design paper.
            _rpt.Printer.PaperSize = 256;
            // The paper size is set only after LoadFromFile, so these settings apply to the
            // template that is now loaded.
            _rpt.Printer.PaperWidth = this.Width;
            _rpt.Printer.PaperLength = this.Height;
            _rpt.PrintAsDesignPaper = true;
            _rpt.Printer.PaperOrientation = _rpt.DesignPaperOrientation;
            // LoadCheckSave has already made sure a printer is selected, so SelectedItem is not
            // null here.
            _rpt.Printer.PrinterName = cmbPrintName.SelectedItem.ToString();
            // Saying no at this prompt returns before any order is changed, so the list keeps its
            // earlier bill codes and status.
            if (XtraMessageBox.Show(String.Format("是否立刻打印{0}条记录？普通面单检查是否有大头笔，防止浪费面单，土豪随意。", _list.Count),
                AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            {
                return;
            }
            // Codes go up by one per order in list order. For example, a start of 1000 with three
            // orders gives 1000, 1001 and 1002. The text box has a numeric mask with EditMask "d".
            long billCode = Convert.ToInt64(txtPrintBillCode.Text);
            foreach (var model in _list)
            {
                model.BILLCODE = billCode.ToString();//单号
                // Status, express name and template name are set before PrintEx runs, so the list
                // already carries them when UpdateOrderPrintState sends it.
                model.PRINT_STATUS = "已打印";
                model.EXPRESS_NAME = _expressName;
                model.DRARELOR_TEMPLATE_TYPE = _templateName;
                billCode++;
            }
            _rpt.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
        }
        #endregion

        #region 事件：lblDownload_Click打印浏览
        /// <summary>
        /// 事件：打印浏览
        /// </summary>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            // Takes the same input and template path as btnPrint_Click, but it does not set
            // _expressName, _templateName or _templateId and skips the confirmation prompt.
            if (!LoadCheckSave()) return;
            if (_list == null)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (_list.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (null != cmbBillModule.SelectedItem)
            {
                KeyValuePair<string, string> template = dtTempales.FirstOrDefault(k => k.Key == cmbBillModule.SelectedItem.ToString());
                if (!string.IsNullOrEmpty(template.Key))
                {
                    _rpt.LoadFromFile(template.Value.Split('|')[1]);
                    _gridppFileName = template.Value.Split('|')[1];
                }
                else
                {
                    _rpt.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    _gridppFileName = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
            }
            // Same paper setup as in printing, set after the template is loaded.
            _rpt.Printer.PaperSize = 256;
            _rpt.Printer.PaperWidth = this.Width;
            _rpt.Printer.PaperLength = this.Height;
            _rpt.PrintAsDesignPaper = true;
            _rpt.Printer.PaperOrientation = _rpt.DesignPaperOrientation;
            _rpt.Printer.PrinterName = cmbPrintName.SelectedItem.ToString();
            // A preview numbers the orders just as printing does but changes only BILLCODE;
            // PRINT_STATUS and the names stay as they were.
            long billCode = Convert.ToInt64(txtPrintBillCode.Text);
            foreach (var model in _list)
            {
                model.BILLCODE = billCode.ToString();//单号
                billCode++;
            }
            _rpt.PrintPreview(true);
        }
        #endregion
        #endregion

        #region 填充模板数据
        /// <summary>
        /// 填充模板数据
        /// </summary>
        private void FillRecord()
        {
            // A null or empty list leaves the recordset untouched.
            if (_list == null || _list.Count <= 0)
            {
                return;
            }
            // page counts from 1 for each order, and _maxPage holds the list size. With three
            // orders, the records show 1, 2 and 3 against a count of 3.
            int page = 0;
            // Sender site details are fetched once for the whole list; if they come back null, the
            // 发件网点 field is left unset.
            DrarelorElecUserInfoExtendEntity md = ManagerHelper.GetElecUserInfoExtendEntity();
            foreach (DrarelorTBOrderPrintBillEntity model in _list)
            {
                page++;
                // Each order is one Append, then its field values, then Post; a value is written
                // only for fields GetField found.
                _rpt.DetailGrid.Recordset.Append();
                if (_invoiceCode != null)
                    _invoiceCode.AsString = model.BILLCODE;
                if (_consignorPerson != null)
                    _consignorPerson.AsString = model.SEND_MAN;
                if (_consignorAddress != null)
                    _consignorAddress.AsString = model.SEND_PROVINCE + model.SEND_CITY + model.SEND_COUNTY + model.SEND_ADDRESS;
                if (_consignorCompany != null)
                    _consignorCompany.AsString = "";
                if (_consignorPhone != null)
                    _consignorPhone.AsString = model.SEND_PHONE;
                if (_consignOrginAddress != null)
                    _consignOrginAddress.AsString = "";
                if (_consigneePerson != null)
                    _consigneePerson.AsString = model.RECEIVE_MAN;
                if (_consigneeAddress != null)
                    _consigneeAddress.AsString = model.RECEIVE_PROVINCE + model.RECEIVE_CITY + model.RECEIVE_COUNTY + model.RECEIVE_ADDRESS;
                if (_consigneeCompany != null)
                    _consigneeCompany.AsString = "";
                if (_consigneePhone != null)
                    _consigneePhone.AsString = model.RECEIVE_PHONE;
                if (_destination != null)
                    _destination.AsString = "";
                if (_goodName != null)
                    _goodName.AsString = "";
                if (_count != null)
                    _count.AsString = "";
                if (_remark != null)
                    _remark.AsString = model.REMARK;
                if (_printDate != null)
                    _printDate.AsString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (_weight != null)
                    _weight.AsString = "0";
                if (_bigPen != null)
                    _bigPen.AsString = model.BIG_PEN;
                if (_maxPage != null)
                    _maxPage.AsString = _list.Count.ToString(CultureInfo.InvariantCulture);
                if (_page != null)
                    _page.AsString = page.ToString(CultureInfo.InvariantCulture);
                //订单号
                if (_orderNo != null)
                    _orderNo.AsString = model.ORDER_NUMBER;
                if (_transform != null)
                    _transform.AsString = "元";
                if (_collectionPayment != null)
                    _collectionPayment.AsString = "元";
                if (_repair != null && md != null)
                    _repair.AsString = string.Format("{0}({1})", md.siteName, md.siteCode);
                _rpt.DetailGrid.Recordset.Post();
            }
        }
        #endregion

        #region 获取虚拟字段Field
        /// <summary>
        /// 获取虚拟字段Field
        /// </summary>
        private void GetField()
        {
            // The names must match the field names in the loaded template. Fields are read from
            // whatever template _rpt holds when this runs, so GetField reflects the most recently
            // loaded file.
            _invoiceCode = _rpt.FieldByName("运单号");
            _consignorPerson = _rpt.FieldByName("寄件人姓名");
            _consignOrginAddress = _rpt.FieldByName("始发地");
            _consignorAddress = _rpt.FieldByName("寄件人详址");
            _consignorCompany = _rpt.FieldByName("寄件人公司");
            _consignorPhone = _rpt.FieldByName("寄件人电话");
            _consigneePerson = _rpt.FieldByName("收件人姓名");
            _destination = _rpt.FieldByName("目的地");
            _consigneeAddress = _rpt.FieldByName("收件人详址");
            _consigneeCompany = _rpt.FieldByName("收件人公司");
            _consigneePhone = _rpt.FieldByName("收件人电话");
            _goodName = _rpt.FieldByName("品名");
            _count = _rpt.FieldByName("数量");
            _remark = _rpt.FieldByName("备注");
            _printDate = _rpt.FieldByName("打印时间");
            _weight = _rpt.FieldByName("重量");
            _totalCost = _rpt.FieldByName("费用总计");
            _bigPen = _rpt.FieldByName("大头笔");
            _page = _rpt.FieldByName("Page");
            _maxPage = _rpt.FieldByName("Count");
            _qrCodeField = _rpt.FieldByName("二维码");
            _orderNo = _rpt.FieldByName("订单号");
            _transform = _rpt.FieldByName("到付款");
            _collectionPayment = _rpt.FieldByName("代收货款");
            _repair = _rpt.FieldByName("发件网点");
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// Disposing components also disposes _alertControl, which was created on that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog. It wires the print, cancel and preview clicks, FormClosing and the
        /// Load handler FrmPrintDataExpess_Load, and gives the start-number box a numeric mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmTBOrderPrintDataPTMD));
            this._alertControl = new AlertControl(this.components);
            this.groupControl1 = new GroupControl();
            this.labelControl5 = new LabelControl();
            this.lblDownload = new LabelControl();
            this.txtPrintBillCode = new TextEdit();
            this.labelControl4 = new LabelControl();
            this.cmbBillModule = new ComboBoxEdit();
            this.labelControl3 = new LabelControl();
            this.cmbPrintName = new ComboBoxEdit();
            this.btnCancel = new SimpleButton();
            this.btnPrint = new SimpleButton();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.txtPrintBillCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.cmbBillModule.Properties)).BeginInit();
            ((ISupportInitialize)(this.cmbPrintName.Properties)).BeginInit();
            this.SuspendLayout();

            this._alertControl.FormShowingEffect = AlertFormShowingEffect.SlideHorizontal;

            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.lblDownload);
            this.groupControl1.Controls.Add(this.txtPrintBillCode);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.cmbBillModule);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.cmbPrintName);
            this.groupControl1.Controls.Add(this.btnCancel);
            this.groupControl1.Controls.Add(this.btnPrint);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(402, 233);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "打印设置";

            this.labelControl5.Location = new Point(31, 59);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(64, 14);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "当前发件人:";

            this.lblDownload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblDownload.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblDownload.Appearance.ForeColor = Color.Blue;
            this.lblDownload.Cursor = Cursors.Hand;
            this.lblDownload.Location = new Point(31, 198);
            this.lblDownload.Margin = new Padding(3, 4, 3, 4);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new Size(52, 14);
            toolTipTitleItem1.Text = "系统消息";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.lblDownload.SuperTip = superToolTip1;
            this.lblDownload.TabIndex = 10;
            this.lblDownload.Text = "打印浏览";
            this.lblDownload.Click += new EventHandler(this.lblDownload_Click);

            this.txtPrintBillCode.Location = new Point(147, 159);
            this.txtPrintBillCode.Name = "textEdit1";
            this.txtPrintBillCode.Properties.Mask.EditMask = "d";
            this.txtPrintBillCode.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtPrintBillCode.Properties.NullValuePrompt = "请输入普通面单起始单号";
            this.txtPrintBillCode.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtPrintBillCode.Size = new Size(194, 20);
            this.txtPrintBillCode.TabIndex = 9;

            this.labelControl4.Location = new Point(67, 162);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(64, 14);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "起始运单号:";

            this.cmbBillModule.EditValue = "";
            this.cmbBillModule.Location = new Point(147, 121);
            this.cmbBillModule.Name = "comboBoxEdit2";
            this.cmbBillModule.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbBillModule.Size = new Size(194, 20);
            this.cmbBillModule.TabIndex = 7;

            this.labelControl3.Location = new Point(31, 124);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(100, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "选择普通面单模板:";

            this.cmbPrintName.EditValue = "";
            this.cmbPrintName.Location = new Point(147, 85);
            this.cmbPrintName.Name = "comboBoxEdit1";
            this.cmbPrintName.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbPrintName.Size = new Size(194, 20);
            this.cmbPrintName.TabIndex = 5;

            this.btnCancel.Location = new Point(236, 198);
            this.btnCancel.Name = "simpleButton2";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipTitle = "取消分单";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.btnPrint.Location = new Point(126, 198);
            this.btnPrint.Name = "simpleButton1";
            this.btnPrint.Size = new Size(75, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印";
            this.btnPrint.ToolTipTitle = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);

            this.labelControl2.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = Color.FromArgb(255, 128, 0);
            this.labelControl2.Location = new Point(58, 25);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(310, 19);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "重要提示:请在打印之前确保获取最新大头笔";

            this.labelControl1.Location = new Point(67, 88);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(64, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "选择打印机:";

            this.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(402, 233);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTBOrderPrintDataPTMD";
            this.Text = "在线订单-普通面单打印";
            this.FormClosing += new FormClosingEventHandler(this.FrmPrintDataExpess_FormClosing);
            this.Load += new EventHandler(this.FrmPrintDataExpess_Load);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.txtPrintBillCode.Properties)).EndInit();
            ((ISupportInitialize)(this.cmbBillModule.Properties)).EndInit();
            ((ISupportInitialize)(this.cmbPrintName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
