/*
 * This code sets up a WinForms/DevExpress form and fills its pick lists. On load, a background
 * task hands UpdateControlText back to the UI thread, and the form shows an alert that points the
 * user to help. The loader methods then fill combo boxes. Order types come from
 * DrarelorElecBillHelper, with one fixed entry added at the end. Platform stores are shown as
 * "platform_store" text and also kept in StoreInfoResultModelList in the same order. Express links
 * come from _baseExpressManager, after a blank first entry. LoadDefaultReceivingUser stores the
 * first matching user record in defaultReceiving_user for later use. Every loader appends to its
 * combo without clearing it first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Linq;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Utilities.Helper;

using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Columns;
using DRARELOR.KDGJPrint.AddBillForm;
using System.Linq.Expressions;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.AddBillForm;
using System.Data;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJModel.CS.Search;
using System.Threading.Tasks;


using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.CommonModule.UserControl;


namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 电子面单管理界面
    /// </summary>
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        #region 全局变量
        protected string cmdStr;
        /// <summary>
        /// 存放跳板栏表单上提供的检索参数
        /// </summary>
        protected IDbDataParameter[] dbParameters;
        /// <summary>
        /// 速运业务公共对象
        /// </summary>
        private readonly BaseExpressManager _baseExpressManager;
        private List<DrarelorOrderPrintBillEntity> _originalBillList;//加载出的单号列表，最原始的数据
        private DrarelorElecUserInfoEntity _srcData;//子母面单源数据
        private DrarelorUserEntity defaultReceiving_user;//默认收件人
        private bool canClose;//能否关闭
        private string ts_module;//当前发往目地的模块名称
        private readonly BaseTemplateManager _baseTemplateManager;
        private readonly grproLib.GridppReport _printReport;
        private Dictionary<string, string> dicModuleFilePath;//存储当前地市的模板路径

        /// <summary>
        /// 授权平台店铺列表
        /// </summary>
        protected List<StoreInfoResultModel> StoreInfoResultModelList;


        /// <summary>
        /// 发件人姓名
        /// </summary>
        private grproLib.IGRField fldsendername;
        /// <summary>
        /// 发件人电话
        /// </summary>
        private grproLib.IGRField fldsenderphone;
        /// <summary>
        /// 发件人省
        /// </summary>
        private grproLib.IGRField fldsenderprov;
        /// <summary>
        /// 发件人市
        /// </summary>
        private grproLib.IGRField fldsendercity;
        /// <summary>
        /// 发件人地址
        /// </summary>
        private grproLib.IGRField fldsenderaddress;
        /// <summary>
        /// 收件人姓名
        /// </summary>
        private grproLib.IGRField fldreceivername;
        /// <summary>
        /// 收件人电话
        /// </summary>
        private grproLib.IGRField fldreceiverphone;
        /// <summary>
        /// 收件人省
        /// </summary>
        private grproLib.IGRField fldreceiverprov;
        /// <summary>
        /// 收件人市
        /// </summary>
        private grproLib.IGRField fldreceivercity;
        /// <summary>
        /// 收件人地址
        /// </summary>
        private grproLib.IGRField fldreceiveraddress;
        /// <summary>
        /// 产品类型
        /// </summary>
        private grproLib.IGRField fldappid;
        /// <summary>
        /// 物品名称
        /// </summary>
        private grproLib.IGRField fldcustominfo;
        /// <summary>
        /// 月结账号
        /// </summary>
        private grproLib.IGRField fldratenumber;
        /// <summary>
        /// 订单号
        /// </summary>
        private grproLib.IGRField fldbillno;
        /// <summary>
        /// 付款方式
        /// </summary>
        private grproLib.IGRField fldpayovermark;
        private grproLib.IGRField fldjhr;
        /// <summary>
        /// 派件员代码
        /// </summary>
        private grproLib.IGRField fldPjyDm;
        /// <summary>
        /// 上门取件点代码(不包含网点及部门)
        /// </summary>
        private grproLib.IGRField fldShqjdDm;
        /// <summary>
        /// 转件网点(网点代码)
        /// </summary>
        private grproLib.IGRField fldZjwd;
        /// <summary>
        /// 揽件员代码
        /// </summary>
        private grproLib.IGRField fldLjyDm;
        /// <summary>
        /// 转件客服(客服人员代码)
        /// </summary>
        private grproLib.IGRField fldZjkf;
        /// <summary>
        /// 代收货款
        /// </summary>
        private grproLib.IGRField fldItemValue;
        /// <summary>
        /// 其他费用
        /// </summary>
        private grproLib.IGRField fldOtherPrice;
        /// <summary>
        /// 备注
        /// </summary>
        private grproLib.IGRField fldremark;
        /// <summary>
        /// 寄件时间
        /// </summary>
        private grproLib.IGRField fldsenddate;
        #endregion
        private int _index;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public DevExpress.XtraGrid.GridControl gridViewBillsConstrl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBills;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraEditors.ComboBoxEdit comboLink;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboDrarelorOrderType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbStoreName;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private PageCtrl pageCtrl1;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;

        #region 函数
        private void FrmKDGJOrderPrintData_Load(object sender, EventArgs e)
        {
            // This try only covers creating and starting the task and showing the alert. Anything
            // thrown by UpdateControlText happens later, on the task.
            try
            {
                // The task runs on a thread-pool thread. Its only job is to marshal work back to
                // the UI thread, so the controls are still updated on the thread that owns them.
                Task task = new Task(InvokeUpdateControlText);
                task.Start();
                // The continuation receives the finished task. Exceptions thrown inside
                // InvokeUpdateControlText end up on that task, not in the catch below, so
                // HandleFaultedTask2 is the only place that sees them. Attaching the
                // continuation after Start is still fine, because it also runs if the task has
                // already completed.
                task.ContinueWith(HandleFaultedTask2);
                // The alert is shown straight away and does not wait for the task. The UI thread
                // is busy in this handler, so the invoked UpdateControlText cannot run until the
                // UI thread pumps messages again. In practice that means after the alert is shown.
                alertControl1.Show(this, new DevExpress.XtraBars.Alerter.AlertInfo(AppMessage.MSG0000,
                    "填写默认发件人有利于提取远达大头笔",
                    "填写默认发件人有利于提取远达大头笔，可以看看帮助手册和视频，还可以加界面上的三个群",
                     null,
                    "http://help.example/Help/Index2"));
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        /// <summary>
        /// Control.Invoke blocks this background thread until UpdateControlText has finished on the
        /// UI thread. So the task is only marked complete after the controls are updated. An
        /// exception thrown by UpdateControlText is rethrown here and faults the task.
        /// </summary>
        private void InvokeUpdateControlText()
        {
            UpdateControlText1 updateControlText = new UpdateControlText1(UpdateControlText);
            this.Invoke(updateControlText);
        }


        /// <summary>
        /// 加载面单类型
        /// </summary>
        private void LoadOrderTypes(DrarelorElecUserInfoEntity userInfo)
        {
            // strMsg is passed by ref. The helper reports a failure by filling it in rather than
            // by throwing.
            string strMsg = "";
            var result = DrarelorElecBillHelper.GetDrarelorOrderType("1", userInfo, ref strMsg);
            // A null result returns without any message box, so the combo stays empty and the user
            // is not told why.
            if (result == null)
            {
                return;
            }
            // Items are added only when the list has entries and no error text came back. An empty
            // list with an empty strMsg skips this block and still reaches the error box below,
            // with nothing after the prefix.
            if (result.Count() > 0 && string.IsNullOrEmpty(strMsg))
            {
                foreach (var item in result)
                {
                    // Only TypeName is stored in the combo. Code that reads the selection gets
                    // back the display text, not the type object.
                    this.comboDrarelorOrderType.Properties.Items.Add(item.TypeName);
                }

                // The fixed entry goes after all fetched types. This also happens when only one
                // type is returned, so the list then holds two entries.
                this.comboDrarelorOrderType.Properties.Items.Add("普通面单"); //增加默认项 用于调出普通盘类界面    
                return;
            }
            // The error box shows the prefix followed by whatever the helper put in strMsg.
            MessageBox.Show(string.Concat("请求远达面单类型出错:", strMsg), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 加载授权平台店铺信息
        /// </summary>
        private void LoadPlatformStores(string currentPrinterName)
        {
            string strMsg = "";
            //请求授权平台店铺
            var result = DrarelorElecBillHelper.GetDrarelorOrdePlatForm(currentPrinterName, 0, out strMsg);
            if (string.IsNullOrEmpty(strMsg))
            {
                //绑定下拉框
                foreach (var item in result)
                {
                    // The display text joins the two names with an underscore. For example,
                    // PlatformName "A" and StoreName "B" give "A_B".
                    string leftStr = item.PlatformName + "_" + item.StoreName;
                    this.cmbStoreName.Properties.Items.Add(leftStr);
                    // Setting SelectedIndex inside the loop repeats the same action on each pass.
                    // The net effect is that the first item is selected once at least one store
                    // has been added. With no stores, the selection is left alone.
                    cmbStoreName.SelectedIndex = 0;
                }

                //返回结果
                StoreInfoResultModelList = result;


            }
            else
            {
                // On error the old StoreInfoResultModelList is kept, and cmbStoreName gets no new
                // items.
                MessageBox.Show(string.Concat("请求授权平台店铺出错:", strMsg), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 加载上网默认用户
        /// </summary>
        private void LoadDefaultReceivingUser()
        {
            //根据当前登陆的账户加载默认
            List<DrarelorUserEntity> list = new DrarelorUserManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper).GetList<DrarelorUserEntity>(
                    new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
                    new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));
            // The query returns only records with both FieldIsDefault and FieldIssendorreceive set
            // to 1. If none match, defaultReceiving_user keeps its previous value, which is null
            // unless it was set elsewhere. Callers must be ready for that.
            if (list.Any())
            {
                //选中第一条
                defaultReceiving_user = list.First();
            }
        }

        /// <summary>
        /// 加载转单动作
        /// </summary>
        private void LoadExpressLinks()
        {
            // The whole express list is fetched each time this is called. Calling it again appends
            // duplicate names, because comboLink is never cleared.
            var result = _baseExpressManager.GetList<BaseExpressEntity>(0, null);

            // An empty result leaves comboLink with no items at all, not even the blank entry.
            if (!result.Any())
            {
                return;
            }
            // The empty string comes first, so a user can choose no link. Every real express name
            // then sits one position later than its index in the result list. For example, the
            // first express is at combo index 1.
            comboLink.Properties.Items.Add("");
            foreach (var item in result)
            {
                // Only the Name is stored. Code that reads the choice has to match on the name
                // text, not on an entity or an ID.
                comboLink.Properties.Items.Add(item.Name);
            }
        }
        #endregion
    }
}
