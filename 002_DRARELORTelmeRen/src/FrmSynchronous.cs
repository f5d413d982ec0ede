/*
 * A dialog that pulls chosen kinds of base data from a web API endpoint. Eight category checkboxes
 * pick what to fetch, and a master checkbox sets all of them at once and saves its state to the
 * user config. Each button builds an endpoint URL, either from the configured web host or from one
 * fixed server, and passes it to SynchronousData. SynchronousData runs the checked categories one
 * after another, in a fixed order, through static Synchronous methods. When the user, price and
 * truck categories are all included, it marks the system as synchronized and tells the main
 * window.
 */
using System;
using System.Windows.Forms;
using DotNet.WinForm;
using DotNet.Utilities;
using DotNet.Model;
using DRARELOR.WayBill.Print;
using DRARELOR.WayBill;
namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 基础数据同步处理
    /// </summary>
    public partial class FrmSynchronous : BaseForm
    {
        public FrmSynchronous()
        {
            InitializeComponent();
            this.ShowDialogOnly = true;
        }

        #region 窗体加载处理
        /// <summary>
        /// Loading the saved flag into chkSynchronous can differ from the designer default of true.
        /// In that case CheckedChanged runs, resets every category box to match, and writes the
        /// flag back to the config.
        /// </summary>
        public override void FormOnLoad()
        {
            chkSynchronous.Checked = BaseSystemInfo.Synchronous;
            // The fixed-server buttons start hidden. Only administrators see them on load; anyone
            // else can show them by double-clicking the form.
            btnServerMas.Visible = btnServer57.Visible = btnServer04.Visible = btnServer55.Visible = btnServer51.Visible = this.UserInfo.IsAdministrator;
        }
        /// <summary>
        /// The master switch drives everything else: it persists its own value and copies that
        /// value onto every category box.
        /// </summary>
        private void chkSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            chkOrganize.Checked = chkSynchronous.Checked;
            BaseSystemInfo.Synchronous = chkSynchronous.Checked;
            UserConfigHelper.SetValue("Synchronous", BaseSystemInfo.Synchronous.ToString(), true);
            // The chained assignment also sets btnSynchronous.Enabled, so unchecking the master
            // disables the main sync button. The fixed-server buttons stay usable either way.
            chkItems.Checked = chkCustomer.Checked = chkUser.Checked = chkTruck.Checked = chkPrice.Checked = chkGoodsPayment.Checked = chkArea.Checked=btnSynchronous.Enabled=chkSynchronous.Checked;
        }
        #region 快速设置
        /// <summary>
        /// Each box is repainted right after its caption changes because the click handlers run on
        /// the UI thread. Without Refresh, nothing would redraw until the whole synchronization
        /// returned.
        /// </summary>
        private void ClearStatus()
        {
            chkItems.Text = "";
            chkItems.Refresh();
            chkUser.Text = "";
            chkUser.Refresh();
            chkGoodsPayment.Text = "";
            chkGoodsPayment.Refresh();
            chkCustomer.Text = "";
            chkCustomer.Refresh();
            chkPrice.Text = "";
            chkPrice.Refresh();
            chkOrganize.Text = "";
            chkOrganize.Refresh();
            chkArea.Text = "";
            chkArea.Refresh();
            chkTruck.Text = "";
            chkTruck.Refresh();
        }
        /// <summary>
        /// The button stays disabled for the whole run, since SynchronousData finishes before the
        /// next line runs.
        /// </summary>
        private void btnSynchronous_Click(object sender, EventArgs e)
        {
            btnSynchronous.Enabled = false;
            this.ClearStatus();
            // The API path is appended with no separator, so WebHost must already end with a
            // slash.
            string url = BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable";
            this.SynchronousData(url);
            btnSynchronous.Enabled = true;
        }
        /// <summary>
        /// Each fixed-server handler repeats btnSynchronous_Click with a hard-coded host in place
        /// of WebHost. Note that it disables btnSynchronous, not the server button itself.
        /// </summary>
        private void btnServer04_Click(object sender, EventArgs e)
        {
            btnSynchronous.Enabled = false;
            this.ClearStatus();
            string url = "http://203.0.113.4/WebAPIV42/API/Synchronous/GetTopLimitTable";
            this.SynchronousData(url);
            btnSynchronous.Enabled = true;
        }
        private void btnServer51_Click(object sender, EventArgs e)
        {
            btnSynchronous.Enabled = false;
            this.ClearStatus();
            string url = "http://203.0.113.9/WebAPIV42/API/Synchronous/GetTopLimitTable";
            this.SynchronousData(url);
            btnSynchronous.Enabled = true;
        }
        private void btnServer55_Click(object sender, EventArgs e)
        {
            btnSynchronous.Enabled = false;
            this.ClearStatus();
            string url = "http://203.0.113.228/WebAPIV42/API/Synchronous/GetTopLimitTable";
            this.SynchronousData(url);
            btnSynchronous.Enabled = true;
        }
        private void btnServer57_Click(object sender, EventArgs e)
        {
            btnSynchronous.Enabled = false;
            this.ClearStatus();
            string url = "http://203.0.113.8/WebAPIV42/API/Synchronous/GetTopLimitTable";
            this.SynchronousData(url);
            btnSynchronous.Enabled = true;
        }
        private void btnServerMas_Click(object sender, EventArgs e)
        {
            btnSynchronous.Enabled = false;
            this.ClearStatus();
            string url = "http://sync.example/WebAPIV42/API/Synchronous/GetTopLimitTable";
            this.SynchronousData(url);
            btnSynchronous.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Categories run in this order: items, users, goods-payment settings, customers, prices,
        /// outlets, areas, trucks. Each call gets the same url and true, and the caption of each
        /// box is reset and repainted before and after its call.
        /// </summary>
        private void SynchronousData(string url)
        {
            //同步选项
            if (chkItems.Checked)
            {
                chkItems.Text = "";
                chkItems.Refresh();
                Synchronous.SynchronousItems(url, true);
                chkItems.Text = "";
                chkItems.Refresh();
            }
            //同步业务员
            if (chkUser.Checked)
            {
                chkUser.Text = "";
                chkUser.Refresh();
                Synchronous.SynchronousUser(url, true);
                chkUser.Text = "";
                chkUser.Refresh();
            }
            //同步代收货款
            if (chkGoodsPayment.Checked)
            {
                chkGoodsPayment.Text = "";
                chkGoodsPayment.Refresh();
                Synchronous.SynchronousGoodsPayment(url, true);
                chkGoodsPayment.Text = "";
                chkGoodsPayment.Refresh();
            }
            //同步客户
            if (chkCustomer.Checked)
            {
                chkCustomer.Text = "";
                chkCustomer.Refresh();
                Synchronous.SynchronousCustomer(url, true);
                chkCustomer.Text = "";
                chkCustomer.Refresh();
            }
            //同步报价
            if (chkPrice.Checked)
            {
                chkPrice.Text = "";
                chkPrice.Refresh();
                Synchronous.SynchronousPrice(url, true);
                chkPrice.Text = "";
                chkPrice.Refresh();
            }
            //同步网点
            if (chkOrganize.Checked)
            {
                chkOrganize.Text = "";
                chkOrganize.Refresh();
                Synchronous.SynchronousOrganize(url, true);
                chkOrganize.Text = "";
                chkOrganize.Refresh();
            }
            //同步全国省市县
            if (chkArea.Checked)
            {
                chkArea.Text = "";
                chkArea.Refresh();
                Synchronous.SynchronousArea(url, true);
                chkArea.Text = "";
                chkArea.Refresh();
            }
            //同步班车
            if (chkTruck.Checked)
            {
                chkTruck.Text = "";
                chkTruck.Refresh();
                Synchronous.SynchronousTruck(url, true);
                chkTruck.Text = "";
                chkTruck.Refresh();
            }
            // Completion depends only on the user, price and truck boxes. For example, with only
            // chkArea unchecked, Synchronized is still set and the main window is still notified.
            if (chkUser.Checked && chkPrice.Checked && chkTruck.Checked)
            {
                //标识同步已经完成
                BaseSystemInfo.Synchronized = true;
                //通知主窗体
                if (this.MdiParent != null)
                    if (((FrmRibbonMain)this.MdiParent) != null)
                        ((FrmRibbonMain)this.MdiParent).AfterSynchronous();
            }
        }
        #endregion

        #region 快速同步处理
        /// <summary>
        /// This reveals all five fixed-server buttons for any user, with no administrator check.
        /// </summary>
        private void FrmSynchronous_DoubleClick(object sender, EventArgs e)
        {
            btnServerMas.Visible = true;
            btnServer57.Visible = true;
            btnServer04.Visible = true;
            btnServer55.Visible = true;
            btnServer51.Visible = true;
        }
        #endregion

        #region 不需要改
        /// <summary>
        /// Releases the designer's component container before handing off to the base form's
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
