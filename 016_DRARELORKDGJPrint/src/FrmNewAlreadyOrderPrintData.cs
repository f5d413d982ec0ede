/*
 * A partial Windows Forms class that searches an order service using filters read from its
 * controls and shows the returned page of orders. UpdateControlText fills the shop selector
 * through GetDrarelorOrderInfos and presets the date boxes to a seven-day window, which
 * btnquery_Click later parses. GetMiniModle moves a row of filter controls into panel1 for the
 * compact layout. btnquery_Click copies the filters into a DrarelorQueryInfo, sends it with the
 * selected shop to NewOnLineClientHelp.NewOrderQueryInfo, keeps the returned list in
 * m_printbilllist, updates the pager and redraws the grid. Ordercode and m_printbilllist carry
 * state from one query to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid;
using DRARELOR.KDGJPrint.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using grproLib;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil;
using DotNet.Factory;
using DRARELOR.KDGJBSModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities.YCH;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 订单打单管理
    /// </summary>
    public partial class FrmNewAlreadyOrderPrintData : BaseForm
    {
        private readonly GridppReport MainReport;

        /// <summary>
        /// 订单编码
        /// </summary>
        public string Ordercode;

        /// <summary>
        /// 获取Web服务的订单列表
        /// </summary>
        private List<DrarelorNewOrderPrintBillEntity> m_printbilllist;

        /// <summary>
        /// 中通单打印管理类
        /// </summary>
        private readonly DrarelorPrintBillManager _drarelorOrderManager;

        /// <summary>
        /// 获取发货人授权账户
        /// </summary>
        private Dictionary<string, string> m_ShopKeyValue;

        /// <summary>
        /// MBM缓存管理
        /// </summary>
        private readonly BaseExpressManager _mbmCache;

        /// <summary>
        /// 快递模板管理类
        /// </summary>
        private readonly BaseTemplateManager _templatemanager;

        /// <summary>
        /// 当前订单的订单状态
        /// </summary>
        private string m_orderstate = null;
        #region--声明报表变量类型
        /// <summary>
        /// 订单编码
        /// </summary> 
        private IGRField fieldOrdercode;

        /// <summary>
        /// 收件人
        /// </summary>
        private IGRField fieldRecipient;

        /// <summary>
        /// 收件人电话
        /// </summary>
        private IGRField fieldRecipientDH;

        /// <summary>
        /// 收件人地址
        /// </summary>
        private IGRField fieldRecipientAdress;

        /// <summary>
        /// 收件单位
        /// </summary>
        private IGRField fieldRecipientCompany;

        /// <summary>
        /// 发件人
        /// </summary>
        private IGRField fieldSender;

        /// <summary>
        /// 发件人电话
        /// </summary>
        private IGRField fieldSenderDH;

        /// <summary>
        /// 发件人地址
        /// </summary>
        private IGRField fieldSenderAdress;

        /// <summary>
        /// 发件单位
        /// </summary>
        private IGRField fieldSenderCompany;

        /// <summary>
        /// 下单时间
        /// </summary>
        private IGRField fieldCreateTime;

        /// <summary>
        /// 品名
        /// </summary>
        private IGRField fieldGoodsInfo;

        /// <summary>
        /// 数量
        /// </summary>
        private IGRField fieldGoodsCount;
        /// <summary>
        /// 重量
        /// </summary>
        private IGRField fieldGoodWeight;

        /// <summary>
        /// 备注
        /// </summary>
        private IGRField fieldRemark;

        /// <summary>
        /// 订单号
        /// </summary>
        private IGRField fieldKDcode;

        /// <summary>
        /// 格口号
        /// </summary>
        private IGRField fieldCode;

        /// <summary>
        /// 校检订单编码
        /// </summary>
        private IGRField fieldOrderCheckCode;

        /// <summary>
        /// 条码1
        /// </summary>
        private IGRField fieldbarcode;

        /// <summary>
        /// 条码2
        /// </summary>
        private IGRField fieldKDbarcode;

        /// <summary>
        /// 代收金额
        /// </summary>
        private IGRField payment;

        /// <summary>
        /// 托号
        /// </summary>
        private IGRField fieldTHNum;

        /// <summary>
        /// 备用区
        /// </summary>
        private IGRField fieldBYQ;

        /// <summary>
        /// 回单区
        /// </summary>
        private IGRField returnPrintLab;

        /// <summary>
        /// 保价金额
        /// </summary>
        private IGRField fieldInsuredAmount;

        /// <summary>
        /// 大件重
        /// </summary>
        private IGRField GoodsWeightDJ;
        #endregion
        /// <summary>
        /// Control fields of the form; GetMiniModle and the query also use controls such as cbmShop
        /// and txtStartData that are reached through the same partial class.
        /// </summary>
        private GridView grvOrderState;
        private ContextMenuStrip menuToConfirmPrint;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem btnDanHuiTiao;
        private ToolStripMenuItem btnPickUpCode;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem menuToItemReprintitem;
        private ToolStripMenuItem 设置为已称重;
        private ToolStripMenuItem btnPrint;
        private ToolStripMenuItem 导出excelToolStripMenuItem;
        private ToolStripMenuItem 批量设置为已称重;
        private ToolStripMenuItem resendMenu_reprint;
        private ToolStripMenuItem 批量设置为已装车;
        private ToolStripMenuItem 设置为已装车;
        private ToolStripMenuItem btnCancelOrder;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem 复制取货码;
        private MemoEdit memoEdit1;
        private DateEdit dtpBeginTime;
        private TextEdit txtOrderCode;
        private LabelControl label2;
        private LabelControl label1;
        private DateEdit dtpEndTime;
        private TextEdit txtPhone;
        private LabelControl lblPhone;
        private SimpleButton btnquery;
        private PanelControl panel4;
        private BarButtonItem btnClear;
        private ComboBoxEdit cboGoodsType;
        private LabelControl label6;
        private ComboBoxEdit cboFeeType;
        private LabelControl label5;
        private CheckEdit isPayByBuyer;
        private CheckEdit isNoCheck;
        private ComboBoxEdit cboShop;
        private LabelControl label4;
        private LabelControl label3;
        private ComboBoxEdit cboStatus;
        private ComboBoxEdit cboTemplate;
        private LabelControl label11;
        private PageCtrl Pgctrl;
        private OrderDetailOnlyDisplay OrderDetailDisplay;
        private PanelControl panel1;
        private SimpleButton BTNmoren;
        private SimpleButton btnCreateOrderNew;
        private SimpleButton btnOperation;
        private SimpleButton btnResign;
        private SimpleButton btnReOrder;
        private ToolStripMenuItem btnCompleted;
        private ToolStripMenuItem toolStripMenuItem8;
        private SimpleButton btnFeikuaicheck;
        private ComboBoxEdit FilterOnlineShop;
        private LabelControl lblTotalContinue;

        /// <summary>
        /// NoInlining makes the JIT compile this method as its own frame rather than folding it
        /// into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateControlText()
        {
            // The shop selector is filled first, so btnquery_Click has a shop to read from
            // cbmShop.
            GetDrarelorOrderInfos(cbmShop);
            // The default range runs from 00:00 seven days before today to 23:59 today, which
            // covers the last eight calendar days including today.
            txtStartData.Text = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") + " 00:00";
            txtEndData.Text = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd") + " 23:59";
        }
        /// <summary>
        /// 表示此窗体时，最小宽度变化
        /// </summary>
        /// <param name="isMini">是否为小窗体</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetMiniModle(bool isMini)
        {
            // This is a static field on BaseForm, so every form deriving from BaseForm sees the
            // same mini flag, not just this one.
            BaseForm._isMini = isMini;
            // Passing false only clears the flag; controls that an earlier true call moved into
            // panel1 stay there.
            if (isMini)
            {
                simpleButton1.Text = "查询";
                // Adding a control to panel1.Controls takes it out of its previous parent's
                // collection, so these five controls move into panel1 and are not copied.
                panel1.Controls.Add(label6);
                panel1.Controls.Add(cbmbusinessType);
                panel1.Controls.Add(lblTotalContinue);
                panel1.Controls.Add(cbmOrderType);
                panel1.Controls.Add(simpleButton1);
                // All five controls share y 0 and sit left to right at x 545, 588, 703, 761 and
                // 867: label, business type combo, label, order type combo, query button.
                label6.Location = new System.Drawing.Point(545, 0);
                cbmbusinessType.Location = new System.Drawing.Point(588, 0);
                lblTotalContinue.Location = new System.Drawing.Point(703, 0);
                cbmOrderType.Location = new System.Drawing.Point(761, 0);
                simpleButton1.Location = new System.Drawing.Point(867, 0);
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnquery_Click()
        {
            object selectedShop = cbmShop.SelectedItem;
            // A missing or blank shop ends the query before the wait form is shown, so nothing is
            // left open on this early return.
            if (selectedShop == null || string.IsNullOrEmpty(selectedShop.ToString()))
            {
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // ShowWaitForm is only called when no wait form is showing, so a repeated query
            // updates the visible one rather than opening a second one.
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }
            splashScreenManager1.SetWaitFormCaption("正在查询,请稍后...");
            splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            try
            {
                string startTime = "";
                string endTime = "";
                // Only the start box is tested for text; if it has text and the end box is empty
                // or cannot be parsed, Convert.ToDateTime throws and the catch below shows the
                // network alert.
                if (txtStartData.Text != "")
                {
                    DateTime time = Convert.ToDateTime(txtStartData.Text);
                    // Both bounds are re-formatted to yyyy-MM-dd HH:mm:ss, so the default 00:00
                    // text is sent with seconds added.
                    startTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                    time = Convert.ToDateTime(txtEndData.Text);
                    endTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                }
                string orderType = "";
                string customerType = "1";
                string orderSource = GetSelectOrderSource(cbmOrderSource);
                // The order type label is matched by substring in the order of the checks below,
                // so a label containing both 普通 and 到付 gives "0". A label matching none leaves
                // orderType empty, and a null SelectedItem throws before the request is sent.
                string filterType = cbmOrderType.SelectedItem.ToString();
                if (filterType.Contains("普通"))
                {
                    orderType = "0";
                }
                else if (filterType.Contains("代收货款"))
                {
                    orderType = "1";
                }
                else if (filterType.Contains("到付"))
                {
                    orderType = "3";
                }
                else if (filterType.Contains("优鲜送"))
                {
                    orderType = "4";
                }
                // Choosing 散客 as the business type overrides any order type picked above and
                // forces "0".
                if (cbmbusinessType.SelectedItem.ToString().Contains("散客"))
                {
                    customerType = "2";
                    orderType = "0";
                }
                // This check runs after the 散客 check, so a label containing both texts ends with
                // customerType "1" while orderType stays at the "0" forced above.
                if (cbmbusinessType.SelectedItem.ToString().Contains("普通"))
                {
                    customerType = "1";
                }
                // A value already stored in Ordercode takes precedence over the text box; the box
                // is read only when Ordercode is empty.
                if (string.IsNullOrEmpty(Ordercode))
                {
                    Ordercode = txtOrders.Text;
                }
                DrarelorQueryInfo drarelorModel = new DrarelorQueryInfo();
                // The same code can be sent as tid, as billCode, or as both, depending on which of
                // the two check boxes are ticked.
                drarelorModel.tid = checkEdit1.Checked ? Ordercode : "";
                drarelorModel.billCode = checkEdit2.Checked ? Ordercode : "";
                drarelorModel.storeId = GetCheckCodeNo();
                drarelorModel.templateType = GetNewOrderStateInfo(cmbtemplateType).ToString();
                drarelorModel.extension = "0";//默认全部单号
                drarelorModel.createDateFrom = startTime;
                drarelorModel.createDateTo = endTime;
                // Recipient name and phone pass through ToSBC before they are sent.
                drarelorModel.recMan = txtRecName.Text.ToSBC();
                drarelorModel.recPhone = txtRecPhone.Text.ToSBC();
                drarelorModel.ordertype = orderType;
                drarelorModel.businessType = customerType;
                // Selecting 全部 sends an empty status instead of the label text; any other label is
                // sent exactly as shown.
                drarelorModel.orderStatus = cbmOrderState.SelectedItem.ToString() == "全部" ? "" : cbmOrderState.SelectedItem.ToString();
                drarelorModel.selectedShopName = orderSource;
                drarelorModel.printStatus = "3";
                // The pager's current page index and page size are sent as strings, so the service
                // returns only that page.
                int currentPageIndex = pageCtrl1.PageIndex;
                drarelorModel.pageNumber = currentPageIndex.ToString();
                int pageShowCount = pageCtrl1.PageSize;
                drarelorModel.pageSize = pageShowCount.ToString();
                DrarelorShopInfo shopInfo = GetSelectOrderInfo(cbmShop);
                //调用webservice接口进行获取订单
                StandardResult<DrarelorNewOrderPrintBillEntity> osInfo = NewOnLineClientHelp.NewOrderQueryInfo(drarelorModel, shopInfo, orderSource);
                // A non-null data list is the only test for success; otherwise the service's msg
                // text is shown in the alert.
                if (osInfo.data != null)
                {
                    // Ordercode is cleared only after a successful reply, so the next query reads
                    // the text box again.
                    Ordercode = "";
                    m_printbilllist = osInfo.data;
                    // The pager receives the current page and the number of orders the service counted.
                    pageCtrl1.SetPageCtrl(pageCtrl1.PageIndex, osInfo.Count);
                }
                else
                {
                    alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000, "获取订单异常,请重新操作！:" + osInfo.msg));
                }
                // The grid is redrawn after both branches; after a failed reply m_printbilllist
                // still holds the previous results. An exception skips this step.
                SetGridView();
            }
            catch (Exception ex)
            {
                // An exception anywhere in the try block, including a date parse or a null
                // selection, appears as this alert with the exception's type name and message.
                alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000, "网络异常 请重新操作:" + ex.GetType().FullName + "  " + ex.Message));
            }
            // The wait form is closed after the try/catch, so it closes whether the query
            // succeeded, failed or threw.
            if (splashScreenManager1 != null && splashScreenManager1.IsSplashFormVisible) { this.splashScreenManager1.CloseWaitForm(); }
        }
    }
}
