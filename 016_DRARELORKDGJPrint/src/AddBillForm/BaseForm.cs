using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 快递管家窗体基类：异常处理、弹出窗体、网页打开、店铺选择。
    /// </summary>
    public partial class BaseForm : XtraForm
    {
        /// <summary>
        /// 当前用户的店铺(下拉框的项为 平台名称_店铺名称)
        /// </summary>
        public List<DrarelorShopInfo> ShopInfos { get; set; }

        /// <summary>
        /// 选中记录的主键(编辑时由列表窗体传入，为空表示新增)
        /// </summary>
        public string SelectedId { get; set; }

        /// <summary>
        /// 处理异常：写日志并提示
        /// </summary>
        public void ProcessException(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            if (ex is AggregateException && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            LogUtil.WriteException(ex);
            XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 任务结束后处理其中的异常
        /// </summary>
        public void TaskExceptionDispose(Task task)
        {
            if (task.Exception != null)
            {
                LogUtil.WriteException(task.Exception.InnerException ?? task.Exception);
            }
        }

        /// <summary>
        /// 以对话框打开窗体
        /// </summary>
        public DialogResult ShowPlusForm(Form form)
        {
            return ShowForm(form, this);
        }

        public DialogResult showPlusForm(Form form)
        {
            return ShowPlusForm(form);
        }

        public DialogResult ShowForm(Form form)
        {
            return ShowForm(form, this);
        }

        public DialogResult ShowForm(Form form, Form owner)
        {
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;
            return form.ShowDialog(owner);
        }

        /// <summary>
        /// 打开非模式窗体
        /// </summary>
        public void FrmLoad(Form form)
        {
            form.Owner = this;
            form.StartPosition = FormStartPosition.CenterParent;
            form.Show();
        }

        /// <summary>
        /// 用系统浏览器打开网址
        /// </summary>
        public void ShowUrl(string url)
        {
            Process.Start(url);
        }

        /// <summary>
        /// 打开用户中心(网站首页)的页面，如发件人信息 sendInfomation
        /// </summary>
        public void OpenWindowToHome(string page)
        {
            WebBrowsers(BaseSystemInfo.AuthorizeApiUrl + page);
        }

        /// <summary>
        /// 在主窗体的浏览器页里打开网址
        /// </summary>
        public void WebBrowsers(string url)
        {
            Form main = this.IsMdiContainer ? this : (this.MdiParent ?? this);
            ChildFormManagementHelper.Navigate(main, url, url, "BrowserForm", "DRARELOR.KDGJPrint", false);
        }

        /// <summary>
        /// 读取店铺列表，填入下拉框(平台名_店铺名)并记在 ShopInfos
        /// </summary>
        public void GetDrarelorOrderInfos(ComboBoxEdit cbmShops)
        {
            ShopInfos = new List<DrarelorShopInfo>();
            var result = DRARELOR.KDGJPrint.Utilities.YCH.NewOnLineClientHelp.NewOnLineOrdeInfo("");
            if (result.success == false)
            {
                XtraMessageBox.Show("S50002--获取店铺信息出错,请重新尝试！" + Environment.NewLine + result.message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (result.data != null && result.data.Count > 0)
            {
                foreach (DrarelorShopInfo item in result.data)
                {
                    cbmShops.Properties.Items.Add(item.PaltformName + "_" + item.ShopName);
                }
                cbmShops.SelectedIndex = 0;
                ShopInfos = result.data;
            }
            else
            {
                XtraMessageBox.Show("您还没有创建店铺，请先在【基础设置】-【店铺管理】进行维护!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 获取下拉框选中的店铺
        /// </summary>
        public DrarelorShopInfo GetSelectOrderInfo(ComboBoxEdit cbmShop)
        {
            if (cbmShop.SelectedItem == null)
            {
                throw new Exception("获取不到对应的店铺信息,请退出重新操作");
            }
            if (ShopInfos == null)
            {
                return null;
            }
            return ShopInfos.FirstOrDefault(a => (a.PaltformName + "_" + a.ShopName).Equals(cbmShop.SelectedItem.ToString()));
        }

        /// <summary>
        /// 获取下拉框选中的订单来源
        /// </summary>
        public string GetSelectOrderSource(ComboBoxEdit cbmOrderSource)
        {
            string source = cbmOrderSource.SelectedItem == null ? string.Empty : cbmOrderSource.SelectedItem.ToString();
            // 线上订单(平台拉取)为 "1"，线下导入为 "0"：服务器与 NewOnLineClientHelp 按这两个值区分
            return source == "线上订单" ? "1" : source == "线下导入" ? "0" : source;
        }
    
        /// <summary>
        /// 录单窗体可重写：数字输入框的按键处理、按钮状态、本地单号、打印参数、默认模板
        /// </summary>
        protected virtual void ProcessNumberKeyPressEvent(object sender, KeyPressEventArgs e)
        {
        }

        protected virtual void SetButtonMode(bool flag)
        {
        }

        protected virtual bool GetLocalWaybillNo()
        {
            return false;
        }

        public virtual void GeneratePrintParameters(string returnvalue)
        {
        }

        protected virtual void SetDefaultDataTemplate()
        {
        }
    }
}
