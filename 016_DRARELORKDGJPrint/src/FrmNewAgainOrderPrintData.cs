using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DotNet.Business;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DotNet.Model;
using DotNet.CommonModule.Interface;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using DevExpress.XtraBars.Alerter;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Manager;
using Newtonsoft.Json;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using System.Web.Script.Serialization;
namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 订单补打
    /// </summary>
    public partial class FrmNewAgainOrderPrintData : BaseForm
    {
        /// <summary>
        /// 查询用的订单号
        /// </summary>
        public string Ordercode = "";

        /// <summary>
        /// 存放请求返回的数据
        /// </summary>
        private List<DrarelorNewOrderPrintBillEntity> dataCollection = new List<DrarelorNewOrderPrintBillEntity>();
        Dictionary<string, string> dicStatus = new Dictionary<string, string>();

        /// <summary>
        /// 请求接口Manager
        /// </summary>
        private readonly BaseExpressManager baseExpressManager = new BaseExpressManager();

        /// <summary>
        /// 模板加载Manager
        /// </summary>
        private readonly BaseTemplateManager baseTemplateManager = new BaseTemplateManager();

        private System.ComponentModel.IContainer components;
        public DevExpress.XtraGrid.GridControl cbOrderState;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOrder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private DevExpress.XtraEditors.MemoEdit memoOrderCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dtBeginTime;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dtEndTime;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtCustomerCode;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cbCustomerType;
        private DevExpress.XtraEditors.LabelControl lblCustomerType;
        private DevExpress.XtraEditors.ComboBoxEdit cbOrderSource;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkOrderCode;
        private DevExpress.XtraEditors.CheckEdit chkAgentNo;
        private DevExpress.XtraEditors.ComboBoxEdit cbShop;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShopCode;
        private DevExpress.XtraEditors.ComboBoxEdit cbNewOrderState;
        private DevExpress.XtraEditors.LabelControl lblOrderState;
        private DevExpress.XtraEditors.ComboBoxEdit cbPrintStatus;
        private DevExpress.XtraEditors.LabelControl lblPrintStatus;
        private DevExpress.XtraEditors.PanelControl panelQuery;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl pageCtrl;
        private DRARELOR.KDGJPrint.CommonModule.UserControl.OrderDetailOnlyDisplay orderDetailDisplay;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.ComboBoxEdit cbBillType;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;

        #region 窗体加载
        /// <summary>
        /// 窗体构造方法
        /// </summary>
        public FrmNewAgainOrderPrintData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 刷新页面控件的文本信息
        /// </summary>
        protected void UpdateControlText()
        {
            GetDrarelorOrderInfos(cbShop);
            //设置默认查询条件----设置时间为离现在近的时间
            this.dtBeginTime.Text = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") + " 00:00";
            this.dtEndTime.Text = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd") + " 23:59";
        }

        /// <summary>
        /// 根据模式加载界面
        /// </summary>
        /// <param name="isMini"></param>
        public void GetMiniModle(bool isMini)
        {
            _isMini = isMini;

            //单行还是双行
            if (_isMini)
            {
                this.btnQuery.Text = "查询";
                //控件显示设置
                panelQuery.Controls.Add(this.lblPrintStatus);
                panelQuery.Controls.Add(this.cbPrintStatus);
                panelQuery.Controls.Add(this.lblOrderState);
                panelQuery.Controls.Add(this.cbNewOrderState);
                panelQuery.Controls.Add(this.lblCustomerType);
                panelQuery.Controls.Add(this.cbCustomerType);
                panelQuery.Controls.Add(this.btnQuery);
                //控件显示重置
                this.lblPrintStatus.Location = new System.Drawing.Point(403, -1);
                this.cbPrintStatus.Location = new System.Drawing.Point(461, -3);//打印状态
                this.lblOrderState.Location = new System.Drawing.Point(565, 5);
                this.cbNewOrderState.Location = new System.Drawing.Point(612, -1);
                this.lblCustomerType.Location = new System.Drawing.Point(716, -1);
                this.cbCustomerType.Location = new System.Drawing.Point(774, -1);
                this.btnQuery.Location = new System.Drawing.Point(862, -4);//查询
            }
        }

        private void FrmNewAgainOrderPrintData_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateControlText();
                InitGridColumns();
                GetMiniModle(_isMini);
            }
            catch (Exception ex)
            {
                this.ProcessException(ex);
            }

        }
    
        /// <summary>
        /// 查询调用
        /// </summary>
        /// <returns></returns>
        private void QueryOrderListBill()
        {
            #region 执行查询

            object shop = this.cbShop.SelectedItem;
            if (shop == null || string.IsNullOrEmpty(shop.ToString()))
            {
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!this.splashScreenManager.IsSplashFormVisible)
            {
                this.splashScreenManager.ShowWaitForm();
            }
            splashScreenManager.SetWaitFormCaption("正在查询,请稍后...");
            splashScreenManager.SetWaitFormDescription("");

            try
            {
                string time1 = string.Empty;
                string time2 = string.Empty;
                if (this.dtBeginTime.Text != "")
                {
                    time1 = Convert.ToDateTime(this.dtBeginTime.Text).ToString("yyyy-MM-dd HH:mm:ss");
                    time2 = Convert.ToDateTime(this.dtEndTime.Text).ToString("yyyy-MM-dd HH:mm:ss");
                }
                string orderState = "";
                string orderType = "1";
                string orderSourceEnum = GetSelectOrderSource(cbOrderSource);

                #region 订单类型切换

                if (cbBillType.SelectedItem.ToString() == "普通")
                {
                    orderState = "0";
                }
                else if (cbBillType.SelectedItem.ToString() == "代收货款")
                {
                    orderState = "1";
                }
                else if (cbBillType.SelectedItem.ToString() == "到付")
                {
                    orderState = "3";
                }
                else if (cbBillType.SelectedItem.ToString() == "优鲜送")
                {
                    orderState = "4";
                }

                if (cbCustomerType.SelectedItem.ToString() == "散客")
                {
                    orderType = "2";
                    orderState = "0";
                }
                if (cbCustomerType.SelectedItem.ToString() == "普通")
                {
                    orderType = "1";
                }

                #endregion

                if (string.IsNullOrEmpty(this.Ordercode))
                {
                    this.Ordercode = this.memoOrderCode.Text;
                }

                #region 记录查询战到页码并赋值
                DrarelorQueryInfo drarelorQueryInfo = new DrarelorQueryInfo();
                drarelorQueryInfo.tid = (chkOrderCode.Checked) ? this.Ordercode : "";
                drarelorQueryInfo.billCode = (this.chkAgentNo.Checked) ? this.Ordercode : "";
                drarelorQueryInfo.Isdesc = IsDescending();
                drarelorQueryInfo.orderStatus = GetNewOrderStateInfo(cbNewOrderState).ToString();
                drarelorQueryInfo.enabled = "0";
                drarelorQueryInfo.createDateFrom = time1;
                drarelorQueryInfo.createDateTo = time2;
                drarelorQueryInfo.recMan = this.txtCustomerName.Text.ToString().Trim();
                drarelorQueryInfo.recPhone = this.txtCustomerCode.Text.ToString().Trim();
                drarelorQueryInfo.ordertype = orderState;
                drarelorQueryInfo.businessType = orderType.ToString();
                drarelorQueryInfo.storeId = cbShopCode.SelectedItem.ToString() == "全部" ? "" : cbShopCode.SelectedItem.ToString();
                drarelorQueryInfo.ordersource = orderSourceEnum;
                drarelorQueryInfo.printStatus = (cbPrintStatus.SelectedItem.ToString() == "已打印" ? "3" : (cbPrintStatus.SelectedItem.ToString() == "未打印" ? "1" : (cbPrintStatus.SelectedItem.ToString() == "待打印" ? "2" : "")));
                drarelorQueryInfo.pageNumber = this.pageCtrl.PageIndex.ToString();
                drarelorQueryInfo.pageSize = this.pageCtrl.PageSize.ToString();
                #endregion
                DrarelorShopInfo queryShopInfo = GetSelectOrderInfo(cbShop);
                JavaScriptSerializer json = new JavaScriptSerializer();
                string shopJson = json.Serialize(drarelorQueryInfo);
                StandardResult<DrarelorNewOrderPrintBillEntity> result = DRARELOR.KDGJPrint.Utilities.YCH.NewOnLineClientHelp.NewOrderQueryInfo(drarelorQueryInfo, queryShopInfo, orderSourceEnum);
                if (result != null && result.data != null)
                {
                    this.Ordercode = "";
                    dataCollection = result.data;
                    this.pageCtrl.SetPageCtrl(this.pageCtrl.PageIndex, result.Count);

                }
                else
                {
                    alertControl.Show(this, new AlertInfo(AppMessage.MSG0000, "获取订单异常,请重新操作！:" + result.msg));
                }
                InitGridColumns();
            }

            catch (Exception e)
            {
                this.alertControl.Show(this, new AlertInfo(AppMessage.MSG0000, "网络异常 请重新操作:" + e.GetType() + "  " + e.StackTrace));
            }
            finally
            {
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    this.splashScreenManager.CloseWaitForm();
                }
            }

            #endregion
        }
        #endregion
    }
}
