/*
 * Gathers a printer, a template and an electronic waybill type for a list of orders, then prints
 * those orders through one shared Grid++ report. Template choices come from the express and
 * template tables: each combo entry "express-template" is also a key in dict, whose value holds
 * the template ID, file path and express ID that SetPrintParams loads into the report. The print
 * button validates the choices, rejects duplicate order numbers, queries the usable count and
 * hands _list_print to a helper along with FrmPrintDataDZMDAction, which stores the list it
 * receives and prints it. Report fields are bound by name after a template loads, and each order
 * becomes one report record. PrintCompleted starts image export on a background task and posts the
 * print state to the web API before closing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DotNet.Model;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJModel;
using DotNet.Utilities;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using grproLib;
using Newtonsoft.Json;
using DRARELOR.KDGJBSModel.CS.Search.TBOrder;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 信息打印-电子面单
    /// </summary>
    public partial class FrmOrderPrintDataDZMD : BaseForm
    {
        /// <summary>
        /// One report object serves preview, print and field lookup, so each LoadFromFile replaces
        /// the template that every later call works with.
        /// </summary>
        private readonly GridppReport _Report = new GridppReport();

        #region 从页面传过来的参数
        /// <summary>
        /// The orders to print. FrmPrintDataDZMDAction replaces this list, and a confirmed close
        /// sets it to null.
        /// </summary>
        private List<DrarelorOrderPrintBillEntity> _list_print; 
        #endregion

        /// <summary>
        /// Filled by CreateDropDwonList. btnOK_Click looks up the selected cboType text here by
        /// TypeName to get the TypeId it sends on.
        /// </summary>
        public List<DrarelorOrderTypeItem> _list_type; //电子面单类型模板

        #region 账户绑定信息
        /// <summary>
        /// Read by the query-remaining handler and by btnOK_Click, which dereferences
        /// userInfo.Kehuid, so it must be set before printing.
        /// </summary>
        private DrarelorElecUserInfoEntity userInfo;
        #endregion

        /// <summary>
        /// 同步指标
        /// </summary>
        private bool bTran = false;

        #region 当前模板参数
        /// <summary>
        /// SetPrintParams fills these three by ref from the print and preview handlers. The express
        /// name and template name are later sent with the print-state update.
        /// </summary>
        private string _templateId;     //模板ID
        private string _templateName;   //模板名称
        private string _expressName;    //快递名称
        #endregion
        #region 从数据库获得的模板位置和打印机
        /// <summary>
        /// Keys are exactly the cboModel display texts, so lookups by SelectedItem.ToString()
        /// succeed only for entries added together with the combo item.
        /// </summary>
        private Dictionary<string, string> dict = new Dictionary<string, string>();//模板存取字典 key值是模板名称，value值是 模板ID|模板路径|快递ID
        private readonly BaseExpressManager expressManager;
        private readonly BaseTemplateManager templateManager;
        /// <summary>
        /// Starts as the customer's default path and is overwritten whenever SetPrintParams
        /// resolves a template. PrintCompleted passes it to the image export.
        /// </summary>
        private string templatePath;

        /// <summary>
        /// Only StoreId is read from this model, when the print state is updated.
        /// </summary>
        private OrderPrintOrSendModel _model; //打印传递参数
        #endregion

        /// <summary>
        /// Each IGRField stays null until SetElecBillFromFieldNew binds it. Every write in
        /// SetPrintControlValue tests for null, so a template that lacks a field is simply skipped.
        /// </summary>
        IGRField field1;                //运单号

        IGRField field2;                //寄件人姓名

        IGRField field3;                //寄件人公司

        IGRField field4;                //寄件人详情地址

        IGRField field5;                //发件网点

        IGRField field6;                //收件人姓名

        IGRField field7;                //收件人公司

        IGRField field8;                //收件人详情地址

        IGRField field9;                //大头笔

        IGRField field10;               //打印时间

        IGRField field11;               //订单号

        IGRField field12;               //始发地

        IGRField field16;               //重量

        IGRField field17;               //货物品名

        IGRField field18;               //数量

        IGRField field19;               //代收货款

        IGRField field20;               //到付款

        IGRField field21;               //二维码

        IGRField field22;               //备注

        IGRField field23;               //目的地

        IGRField field24;               //打印总条数

        IGRField field25;               //寄件人电话

        IGRField field26;               //收件人电话

        IGRField field29;               //页码

        IGRField field30;               //费用总计

        #region 构造函数
        public FrmOrderPrintDataDZMD()
        {
            // The controls must exist before anything else touches them, and both managers share
            // the same DbHelper connection.
            InitializeComponent();
            expressManager = new BaseExpressManager(DBConHelper.DbHelper);
            templateManager = new BaseTemplateManager(DBConHelper.DbHelper);
            _model = new OrderPrintOrSendModel();
        }
        #endregion
        #region 事件注册
        /// <summary>
        /// 查询剩余量
        /// </summary>
        private void FrmPrintOrderDetailNew_Load(object sender, EventArgs e)
        {
            // This handler is also wired to the "查询剩余量" label's Click. With a bound account it
            // reloads the defaults; otherwise it sends the user to fix the binding.
            try
            {
                //判断账户绑定状况
                if (userInfo != null)
                {
                    GetDrarelorElecBillCount(userInfo);
                }
                else
                {
                    // Looks for users flagged as both default and sender (IsDefault = 1,
                    // Issendorreceive = 1).
                    var list = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1), new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));
                    // No such user means nothing is bound, so the local settings dialog opens.
                    // ShowDialog does not dispose a modal form, which is why Dispose follows.
                    if (!list.Any())
                    {
                        XtraMessageBox.Show("系统未绑定默认发件人和商家ID，请进行绑定", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FrmDrarelorElecPrintLocalSeting frm = new FrmDrarelorElecPrintLocalSeting();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        //弹出默认发件人维护页面
                        XtraMessageBox.Show("默认发件人未绑定商家ID，请进行绑定", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // When several users match, only the first one is opened for editing.
                        FrmAddSendMan frm = new FrmAddSendMan { Id = list.First().Id.ToString() };
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookups or dialogs goes to the base form's ProcessException
                // instead of escaping the event.
                ProcessException(ex);
            }
        }
        #endregion
        /// <summary>
        /// 释放窗口材料
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components. Plain fields such as _Report are not
            // disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 私有方法
        /// <summary>
        /// 从数据库获得模板和打印机地址
        /// </summary>
        private void GetDrarelorElecBillCount(DrarelorElecUserInfoEntity info)
        {
            //查询数据库表获得默认模板，打印机
            cboPrinter.SelectedItem = ManagerHelper.GetMDDefaultPrinter(info.Kehuid);
            // Both defaults are looked up by the account's Kehuid.
            templatePath = ManagerHelper.GetMDDefaultTemplatePath(info.Kehuid);
        }
        /// <summary>
        /// 判断校验是否通过
        /// </summary>
        private bool noError()
        {
            // Checks run in the order printer, template, type and stop at the first failure, which
            // gets a tooltip on that control. An empty string counts as no selection.
            if (cboPrinter.SelectedItem == null || cboPrinter.SelectedItem.ToString() == "")
            {
                TooltipHelper.ShowTip(cboPrinter, "请选择打印机");
                cboPrinter.Focus();
                return false;
            }
            if (cboModel.SelectedItem == null || cboModel.SelectedItem.ToString() == "")
            {
                cboModel.Focus();
                TooltipHelper.ShowTip(cboModel, "请选择电子面单模板");
                return false;
            }
            if (cboType.SelectedItem == null || cboType.SelectedItem.ToString() == "")
            {
                cboType.Focus();
                TooltipHelper.ShowTip(cboType, "请选择电子面单类型");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 批量获取单号回调
        /// </summary>
        /// <param name="outList"></param>
        public void FrmPrintDataDZMDAction(List<DrarelorOrderPrintBillEntity> outList)
        {
            // The list that comes back replaces the form's list before printing, so the report
            // uses the returned entries and not the ones chosen earlier.
            this._list_print = outList;

            // Prints with the preview-all generate style on the template loaded by SetPrintParams.
            this._Report.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
        }
        /// <summary>
        /// 绑定电子面单类型下拉框
        /// </summary>
        void CreateDropDwonList()
        {
            // paramsOut receives error text from the lookup; an empty value means the types
            // loaded.
            string paramsOut = "";
            DrarelorElecUserInfoEntity info = ManagerHelper.GetElecUserInfoEntity();
            // Without account info the type combo stays empty, so noError later blocks printing.
            if (info == null)
                return;

            _list_type = DrarelorElecBillOrderHelper.GetDrarelorOrderType("1", info, ref paramsOut);

            if (string.IsNullOrEmpty(paramsOut))
            {
                foreach (DrarelorOrderTypeItem j in _list_type)
                {
                    cboType.Properties.Items.Add(j.TypeName);
                }
            }
            else
            {
                alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000, "未加载成功电子面单类型,请绑定电子面单账户后关闭【打印数据】重新打开试试,请确保网络连接正常 " + paramsOut));

                // On failure the list is reset to one fallback entry with TypeId "1", so
                // btnOK_Click's name lookup still matches "电子面单".
                _list_type.Clear();
                DrarelorOrderTypeItem type_item = new DrarelorOrderTypeItem();
                type_item.TypeId = "1";
                type_item.TypeName = "电子面单";
                _list_type.Add(type_item);

                cboType.Properties.Items.Add("电子面单");
            }
            if (_list_type.Count > 0)
            {
                // Selection is made by text, so it lands only if a loaded type is named exactly
                // "电子面单".
                cboType.SelectedItem = "电子面单";
            }
        }
        /// <summary>
        /// 绑定打印机下拉框
        /// </summary>
        private void SetComboBoxPrint()
        {
            // Fills the printer combo with the printers installed on this machine.
            List<string> printList = PrinterHelper.GetLocalPrinters();
            cboPrinter.Properties.Items.AddRange(printList.ToArray());
        }
        /// <summary>
        /// 绑定模板类型下拉框
        /// </summary>
        private void SetComboBoxModelType()
        {
            // With no express rows the template combo stays empty and noError rejects printing.
            var items = expressManager.GetList<BaseExpressEntity>();
            if (!items.Any())
                return;
            foreach (var item in items)
            {
                var templates = templateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item.Id));
                // Keeps only templates whose Layer is "电子面单" and whose Width column is "有效".
                templates = templates.FindAll(f => f.Layer == "电子面单" && f.Width == "有效");
                if (templates.Any())
                {
                    foreach (BaseTemplateEntity te in templates)
                    {
                        cboModel.Properties.Items.Add(item.Name + "-" + te.Name);
                        // For express "X" and template "Y" with Id 5 and path "a.grf", the combo
                        // shows "X-Y" and dict stores "5|a.grf|" plus the express Id.
                        // Dictionary.Add throws if two express/template pairs give the same text.
                        dict.Add(item.Name + "-" + te.Name, te.Id + "|" + te.FilePath + "|" + item.Id);
                    }
                }
            }
        }
        /// <summary>
        /// 获得打印电子面单的参数
        /// </summary>
        private void SetPrintParams(ref string expressName, ref string MouldType, ref string templateId)
        {
            // With nothing selected, the ref values and the loaded template are left as they were.
            if (cboModel.SelectedItem == null)
                return;

            // FirstOrDefault on a dictionary returns a default pair with a null Key when nothing
            // matches, which the IsNullOrEmpty test below detects.
            KeyValuePair<string, string> kv = dict.FirstOrDefault(k => { return k.Key == cboModel.SelectedItem.ToString(); });
            // The display text is split at its first '-': for "A-B-C" the express name is "A"
            // and the template name "B-C".
            expressName = cboModel.SelectedItem.ToString().Split('-')[0];
            // Every entry added by SetComboBoxModelType contains a '-', so index 1 exists for
            // those entries.
            MouldType = cboModel.SelectedItem.ToString().Split(new[] { '-' }, 2)[1];
            if (!string.IsNullOrEmpty(kv.Key))
            {
                // Index 1 of the stored value is the file path and index 0 the template ID; the
                // express ID at index 2 is not read.
                _Report.LoadFromFile(kv.Value.Split('|')[1]);
                templatePath = kv.Value.Split('|')[1];
                templateId = kv.Value.Split('|')[0];
            }
            else
            {
                // Falls back to the bundled template under the startup folder. templateId keeps
                // its previous value in this branch.
                _Report.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                XtraMessageBox.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                templatePath = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
        }

        /// <summary>
        /// 获得电子面单中的标签参数块值
        /// </summary>
        void SetElecBillFromFieldNew()
        {
            // The lookups run against _Report's current template, so they belong after
            // LoadFromFile. Names such as "寄件人详址", "Page" and "Count" must match the template's
            // field names exactly.
            field1 = _Report.FieldByName("运单号");

            field2 = _Report.FieldByName("寄件人姓名");

            field12 = _Report.FieldByName("始发地");

            field4 = _Report.FieldByName("寄件人详址");

            field3 = _Report.FieldByName("寄件人公司");

            field25 = _Report.FieldByName("寄件人电话");

            field6 = _Report.FieldByName("收件人姓名");

            field23 = _Report.FieldByName("目的地");

            field8 = _Report.FieldByName("收件人详址");

            field7 = _Report.FieldByName("收件人公司");

            field26 = _Report.FieldByName("收件人电话");

            field17 = _Report.FieldByName("品名");

            field18 = _Report.FieldByName("数量");

            field22 = _Report.FieldByName("备注");

            field10 = _Report.FieldByName("打印时间");

            field16 = _Report.FieldByName("重量");

            field30 = _Report.FieldByName("费用总计");

            field9 = _Report.FieldByName("大头笔");

            field29 = _Report.FieldByName("Page");

            field24 = _Report.FieldByName("Count");

            field21 = _Report.FieldByName("二维码");

            field11 = _Report.FieldByName("订单号");

            field20 = _Report.FieldByName("到付款");

            field19 = _Report.FieldByName("代收货款");

            field5 = _Report.FieldByName("发件网点");
        }

        /// <summary>
        /// 给控件赋值
        /// </summary>
        void SetPrintControlValue()
        {
            // A null or empty list returns before any record is appended.
            if (_list_print == null) return;
            if (_list_print.Count <= 0) return;

            // Gives a 1-based page number: with three orders the pages read "1", "2", "3" and the
            // Count field reads "3" on every record.
            int index = 0;
            // Fetched once for the whole batch. The site field is written only when this is
            // non-null.
            DrarelorElecUserInfoExtendEntity userInfoExtend = ManagerHelper.GetElecUserInfoExtendEntity();

            foreach (var item in _list_print)
            {
                index++;
                // Field writes between Append and Post go into this order's new record.
                _Report.DetailGrid.Recordset.Append();

                if (field1 != null) field1.AsString = item.BillCode; //运单号

                if (field2 != null) field2.AsString = item.SendMan;//寄件人姓名

                if (field3 != null) field3.AsString = item.SendCompany;//寄件人公司

                // Province, city, county and street are joined with no separator.
                if (field4 != null) field4.AsString = item.SendProvince + item.SendCity + item.SendCounty + item.SendAddress; //寄件人详情地址

                if (field5 != null && userInfoExtend != null) field5.AsString =
                        string.Format("{0}({1})", userInfoExtend.siteName, userInfoExtend.siteCode); //发件网点

                if (field6 != null) field6.AsString = item.ReceiveMan; //收件人姓名

                if (field7 != null) field7.AsString = item.ReceiveCompany; //收件人公司

                if (field8 != null) field8.AsString = item.ReceiveAddress; //收件人详情地址

                if (field9 != null) field9.AsString = item.BigPen; //大头笔

                if (field10 != null)
                {
                    // Stamped when each record is filled, so records in a long batch can differ by
                    // seconds.
                    field10.AsString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); //打印时间
                }

                if (field11 != null) field11.AsString = item.OrderNumber; //订单号

                if (field12 != null) field12.AsString = item.SendDeparture; //始发地

                if (field16 != null) field16.AsString = item.Weight; //重量

                if (field17 != null) field17.AsString = item.GoodsName; //货物品名

                if (field18 != null) field18.AsString = item.TotalNumber; //数量

                // "元" is appended as is: a value of 12.5 becomes "12.5元", and a null value yields
                // just "元".
                if (field19 != null) field19.AsString = item.GOODS_PAYMENT + "元"; //代收货款

                if (field20 != null) field20.AsString = item.TOPAYMENT + "元"; //到付款

                if (field22 != null) field22.AsString = item.Remark; //备注

                if (field23 != null) field23.AsString = item.ReceiveDestination; //目的地

                if (field24 != null) field24.AsString = this._list_print.Count.ToString(CultureInfo.InvariantCulture); //打印总条数

                if (field25 != null) field25.AsString = item.SendPhone; //寄件人电话

                if (field26 != null) field26.AsString = item.ReceivePhone; //收件人电话

                if (field29 != null) field29.AsString = index.ToString(CultureInfo.InvariantCulture); //页码

                _Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 提示打印提交情况及打印机状态
        /// </summary>
        private void ShowPrinterState()
        {
            // Reads _list_print.Count, so the list must still be set when this runs.
            string printInfo = _Report.Printer.PrinterName + "正在打印" + _list_print.Count + "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            alertControl1.Show(this, AppMessage.MSG0000, printInfo);

            // A service counts as running only if its state text is exactly "服务已经启动"; any other
            // text triggers the warning.
            string rpcState = PrinterHelper.CheckServerState("RpcSs");
            string spoolerState = PrinterHelper.CheckServerState("Spooler");
            if (rpcState != "服务已经启动" || spoolerState != "服务已经启动")
            {
                XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            string printerStatus = KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus(_Report.Printer.PrinterName);
            alertControl1.Show(this, AppMessage.MSG0000, _Report.Printer.PrinterName + "打印机状态：" + printerStatus);
            // Opens the system status window for the printer that was just used.
            PrinterHelper.OpenPrinterStatusWindow(_Report.Printer.PrinterName);
        }

        /// <summary>
        /// 打印完成后生成面单图片并更新服务器打印状态
        /// </summary>
        private void PrintCompleted()
        {
            // Image export runs on a background task. The form does not wait for it, and the
            // continuation only reports faults.
            Task task = new Task(() => new FrmExportOrderBillImage(_list_print, templatePath).BuildImage());
            task.Start();
            task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    ProcessException(t.Exception);
                }
            });

            int count = 0;
            string msg = "";
            // An empty list skips the server update and its message, but the form still closes.
            count = _list_print.Count();
            if (count > 0)
            {
                // Success requires a true status and an empty msg; anything else shows the warning
                // that printing already happened but the server update failed.
                bool updated = UpdateOrderPrintState(_list_print, _model.StoreId, out msg, _expressName, _templateName);
                if (updated && string.IsNullOrEmpty(msg))
                {
                    XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，可以在已打印订单中查询打印数据，新增{0}条打印记录。", count), AppMessage.MSG0000, MessageBoxButtons.OK);
                }
                else
                {
                    XtraMessageBox.Show(string.Format("请注意:已经打印了面单,但是更新服务器数据有误,您可以直接点击上方发货操作,无需再次打印,错误信息:{0}", msg), AppMessage.MSG0000, MessageBoxButtons.OK);
                }
            }
            // Close raises FormClosing, whose confirmation can still keep the form open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 打印按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Selections are validated first, then the list, then the type. Every failure returns
            // before any report or network work.
            if (!noError())
            {
                return;
            }
            if (_list_print == null)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (_list_print.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Maps the selected type name back to its entry for the TypeId the count query and
            // helper need.
            DrarelorOrderTypeItem itemTemp= _list_type.FirstOrDefault(t =>
            {
                return t.TypeName == cboType.SelectedItem.ToString();
            });
            if (itemTemp == null)
            {
                XtraMessageBox.Show("无效的电子面单类型,请选择电子面单类型", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //检查重复订单号
            string repeatInfo = "";
            int repeatCount = 0;
            // Groups by order number. Orders "A", "A", "B", "", "" form groups "A" and ""; "A"
            // adds 2 to repeatCount, while the blank entries are skipped, so only order "A" is
            // reported.
            var repeatGroups = _list_print.GroupBy(p => p.OrderNumber).Where(g => g.Count() > 1).ToList();
            if (repeatGroups.Any())
            {
                foreach (var group in repeatGroups)
                {
                    foreach (var item in group)
                    {
                        if (string.IsNullOrEmpty(item.OrderNumber))
                        {
                            continue;
                        }
                        repeatCount++;
                        repeatInfo = repeatInfo + "姓名：" + item.ReceiveMan + "  -- 订单号：" + item.OrderNumber + Environment.NewLine;
                    }
                }
            }
            if (repeatCount > 0)
            {
                // Any duplicate aborts the whole print; the message lists each duplicate's
                // receiver and order number.
                XtraMessageBox.Show(string.Format("存在{0}个相同的订单号，请立刻右击重新生成订单号，明细如下:" + Environment.NewLine, repeatCount) + repeatInfo, AppMessage.MSG0000);
                return;
            }

            //可用电子面单数量
            string countInfo = DrarelorElecBillOrderHelper.GetElecBillCountNew(userInfo, itemTemp.TypeId, itemTemp.TypeName);
            int usableCount;
            // A numeric reply is the usable count; any other reply is treated as an error text and
            // shown as is.
            if (!int.TryParse(countInfo, out usableCount))
            {
                XtraMessageBox.Show(countInfo, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // One timestamp is captured and passed to the helper for the whole batch.
            DateTime printDate = DateTime.Now;
            // Same paper setup as the preview. The page width and length come from the form's own
            // Width and Height.
            _Report.Printer.PaperSize = 256;
            _Report.Printer.PaperWidth = this.Width;
            _Report.Printer.PaperLength = this.Height;
            _Report.Printer.LeftMargin = 2.5;
            _Report.PrintAsDesignPaper = true;
            _Report.Printer.PaperOrientation = _Report.DesignPaperOrientation;
            // Loads the chosen template and fills the express name, template name and ID that the
            // helper and the later state update use.
            SetPrintParams(ref _expressName, ref _templateName, ref _templateId);
            _Report.Printer.PrinterName = cboPrinter.SelectedItem.ToString();

            // Placeholder {1} shows the usable count and {0} the number of orders about to get
            // waybills.
            if (XtraMessageBox.Show(string.Format("当前可用电子面单数量为：{1},确定获取{0}条电子面单吗？一次性获取不建议超过100条，网络也需要好", _list_print.Count, usableCount), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            if (!_list_print.Any())
            {
                return;
            }
            // Both buttons stay disabled in this method once the helper is started.
            btnPrint.Enabled = false;
            btnCancel.Enabled = false;
            // Hands over the orders, account, progress bar and FrmPrintDataDZMDAction as the
            // callback, plus the chosen express, template, type and timestamp.
            DrarelorElecBillOrderHelper.GetDrarelorBillAndBigPenAndSetDataByMultiThread(this._list_print, userInfo, this, prbMessage, FrmPrintDataDZMDAction, _expressName, _templateName, _templateId, printDate, alertControl1, userInfo.Kehuid, true, itemTemp.TypeId, itemTemp.TypeName, false);
        }
        /// <summary>
        /// 更新订单打印状态
        /// </summary>
        public static bool UpdateOrderPrintState(List<DrarelorOrderPrintBillEntity> list, string StoreId, out string msg, string ExpressName = "中通快递", string TemplateType = "中通普通面单")
        {
            // Builds one update model per order, copying its bill code, order number and sender
            // details.
            msg = "";
            List<OrderPrintModel> listUpdate = new List<OrderPrintModel>();
            foreach (var item in list)
            {
                OrderPrintModel btm = new OrderPrintModel
                {
                    BillCode = item.BillCode,
                    ExpressName = ExpressName,
                    OrderId = item.OrderNumber,
                    TemplateType = TemplateType,
                    PrintDate = item.SendDate,
                    SendAddress = item.SendAddress,
                    SendCity = item.SendCity,
                    SendCounty = item.SendCounty,
                    SendMan = item.SendMan,
                    SendPhone = item.SendPhone,
                    SendProvince = item.SendProvince,
                    PrintUserid = BaseSystemInfo.CurrentUserName,
                    PrintUsername = BaseSystemInfo.CurrentUserName
                };
                ((TBSerachBase)btm).StoreId = StoreId;
                // StoreId is set through the base class, since OrderPrintModel is cast to
                // TBSerachBase to reach it.
                listUpdate.Add(btm);
            }

            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            // The list is serialized to JSON and then Base64-encoded as UTF-8. The sign is
            // computed over this encoded string, so both must use the same value.
            string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(listUpdate));
            IEnumerable<KeyValuePair<string, string>> parameters = new[]
            {
                new KeyValuePair<string, string>("action", "UpdateOrderPrint"),
                new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data", data), new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                new KeyValuePair<string, string>("version", "1.0"),
            };
            // A synchronous POST that blocks the calling thread until the server answers.
            StandardResult stReturn = http.HttpPostStringSync<StandardResult>(url, parameters.ToList());
            // Returns the server's status flag; a failure passes the server's message out in msg.
            if (!stReturn.status)
            {
                msg = stReturn.msg;
            }
            return stReturn.status;
        }

        /// <summary>
        /// 窗口关闭事件内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrintDataDZMD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, including Close() from PrintCompleted and the cancel button, goes
            // through this confirmation.
            if (XtraMessageBox.Show("确定关闭打印吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.Abort;
                // Cancelling sets the result to Abort and keeps the form open.
                e.Cancel = true;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                // A confirmed close drops the order list.
                _list_print = null;
            }
        }
        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // Wired to the cancel button ("取消"). It still sets OK, and the closing confirmation
            // decides whether the form really closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Runs the same selection and list checks as printing, but no type lookup and no
            // duplicate check.
            if (!noError())
            {
                return;
            }
            if (_list_print == null || _list_print.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            StringBuilder stringBuilder = new StringBuilder();

            _Report.Printer.PaperSize = 256;
            _Report.Printer.PaperWidth = this.Width;
            _Report.Printer.PaperLength = this.Height;
            _Report.Printer.LeftMargin = 2.5;
            _Report.PrintAsDesignPaper = true;
            _Report.Printer.PaperOrientation = _Report.DesignPaperOrientation;
            // SetPrintParams already resolves the template here; the block below resolves it again
            // from dict but leaves templatePath untouched.
            SetPrintParams(ref _expressName, ref _templateName, ref _templateId);
            _Report.Printer.PrinterName = cboPrinter.SelectedItem.ToString();

            if (cboModel.SelectedItem != null)
            {
                KeyValuePair<string, string> kv = dict.FirstOrDefault(k => { return k.Key == cboModel.SelectedItem.ToString(); });
                _expressName = cboModel.SelectedItem.ToString().Split('-')[0];
                _templateName = cboModel.SelectedItem.ToString().Split(new[] { '-' }, 2)[1];
                if (!string.IsNullOrEmpty(kv.Key))
                {
                    _Report.LoadFromFile(kv.Value.Split('|')[1]);
                    _templateId = kv.Value.Split('|')[0];
                }
                else
                {
                    _Report.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    stringBuilder.Append("\n请注意:未找到有效模板,将使用系统默认模板打印");
                }
            }
            // Shows the preview of the currently loaded template.
            _Report.PrintPreview(true);
        }
        #endregion

        #region 界面控件
        /// <summary>
        /// Designer layout. The "查询剩余量" label runs the load handler, "打印浏览" runs preview, btnPrint
        /// runs btnOK_Click and btnCancel runs btnSave_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrderPrintDataDZMD));
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.prbMessage = new System.Windows.Forms.ProgressBar();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblDownload = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrinter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // alertControl1
            // 
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveHorizontal;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cboType);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.prbMessage);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.lblDownload);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.cboModel);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.cboPrinter);
            this.groupControl1.Controls.Add(this.btnCancel);
            this.groupControl1.Controls.Add(this.btnPrint);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 294);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "打印设置";
            // 
            // cboType
            // 
            this.cboType.EditValue = "";
            this.cboType.Location = new System.Drawing.Point(147, 160);
            this.cboType.Name = "comboBoxEdit3";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Size = new System.Drawing.Size(194, 20);
            this.cboType.TabIndex = 64;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(55, 163);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(76, 14);
            this.labelControl6.TabIndex = 63;
            this.labelControl6.Text = "电子面单类型:";
            // 
            // prbMessage
            // 
            this.prbMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prbMessage.Location = new System.Drawing.Point(2, 267);
            this.prbMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.prbMessage.Name = "prbMessage";
            this.prbMessage.Size = new System.Drawing.Size(416, 25);
            this.prbMessage.TabIndex = 62;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl5.Location = new System.Drawing.Point(347, 200);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 14);
            toolTipTitleItem1.Text = "系统消息";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.labelControl5.SuperTip = superToolTip1;
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "查询剩余量";
            this.labelControl5.Click += new System.EventHandler(this.FrmPrintOrderDetailNew_Load);
            // 
            // lblDownload
            // 
            this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDownload.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Location = new System.Drawing.Point(49, 236);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(52, 14);
            toolTipTitleItem2.Text = "系统消息";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.lblDownload.SuperTip = superToolTip2;
            this.lblDownload.TabIndex = 10;
            this.lblDownload.Text = "打印浏览";
            this.lblDownload.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // textEdit1
            // 
            this.textEdit1.Enabled = false;
            this.textEdit1.Location = new System.Drawing.Point(147, 197);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit1.Properties.Mask.EditMask = "d";
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit1.Properties.NullValuePrompt = "请输入普通面单起始单号";
            this.textEdit1.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEdit1.Size = new System.Drawing.Size(194, 20);
            this.textEdit1.TabIndex = 9;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(43, 200);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(88, 14);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "当前绑定商家ID:";
            // 
            // cboModel
            // 
            this.cboModel.EditValue = "";
            this.cboModel.Location = new System.Drawing.Point(147, 121);
            this.cboModel.Name = "comboBoxEdit2";
            this.cboModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboModel.Size = new System.Drawing.Size(194, 20);
            this.cboModel.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(31, 124);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "选择电子面单模板:";
            // 
            // cboPrinter
            // 
            this.cboPrinter.EditValue = "";
            this.cboPrinter.Location = new System.Drawing.Point(147, 85);
            this.cboPrinter.Name = "comboBoxEdit1";
            this.cboPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPrinter.Size = new System.Drawing.Size(194, 20);
            this.cboPrinter.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(236, 236);
            this.btnCancel.Name = "simpleButton2";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipTitle = "取消分单";
            this.btnCancel.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(126, 236);
            this.btnPrint.Name = "simpleButton1";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印";
            this.btnPrint.ToolTipTitle = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
            this.btnPrint.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.labelControl2.Location = new System.Drawing.Point(58, 38);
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
            // FrmOrderPrintDataDZMD
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 294);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrderPrintDataDZMD";
            this.Text = "在线订单-电子面单打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrintDataDZMD_FormClosing);
            this.Load += new System.EventHandler(this.FrmOrderPrintDataDZMD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrinter.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Holds local printer names; the selected text becomes _Report.Printer.PrinterName.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboPrinter;
        /// <summary>
        /// Disabled numeric box with a placeholder prompt; nothing in this form reads its value.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Its item texts must match dict keys for a stored template to load.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboModel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraEditors.LabelControl lblDownload;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Passed to the helper in btnOK_Click to show batch progress.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbMessage;
        /// <summary>
        /// Its item texts are the TypeName values from _list_type.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        #endregion
    }
}
