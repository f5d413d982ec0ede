using System;
using System.Drawing;
using System.Windows.Forms;
using NewLife;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData;

namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// 左侧导航栏：用户信息、设备序列号二维码，网点 / 中心 / 工具三组菜单按钮，导出与反馈。
    /// </summary>
    public class UcNaviBarPro : UserControl
    {
        private Label lbUser;
        private PictureBox picSn;
        private Button btnSite;
        private Button btnCenter;
        private Button btnTools;
        private FlowLayoutPanel flpSite;
        private FlowLayoutPanel flpCenter;
        private FlowLayoutPanel flpTools;
        private Button btnExport;
        private Button btnFeedback;
        private Button btnHide;

        /// <summary>导出</summary>
        public event Action Cus_ExportClick;

        /// <summary>反馈</summary>
        public event Action Cus_FeedbackClick;

        /// <summary>收起导航栏</summary>
        public event EventHandler ShowExpand;

        public UcNaviBarPro()
        {
            lbUser = new Label { Dock = DockStyle.Top, Height = 40, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter };
            picSn = new PictureBox { Dock = DockStyle.Top, Height = 0, SizeMode = PictureBoxSizeMode.Zoom };
            btnSite = GroupButton("网点");
            btnCenter = GroupButton("中心");
            btnTools = GroupButton("工具");
            flpSite = GroupPanel();
            flpCenter = GroupPanel();
            flpTools = GroupPanel();
            btnSite.Click += (s, e) => flpSite.Visible = !flpSite.Visible;
            btnCenter.Click += (s, e) => flpCenter.Visible = !flpCenter.Visible;
            btnTools.Click += (s, e) => flpTools.Visible = !flpTools.Visible;
            btnExport = new Button { Text = "导出", Dock = DockStyle.Bottom, Height = 30 };
            btnFeedback = new Button { Text = "反馈", Dock = DockStyle.Bottom, Height = 30 };
            btnHide = new Button { Text = "<<", Dock = DockStyle.Bottom, Height = 30 };
            btnExport.Click += (s, e) => Cus_ExportClick?.Invoke();
            btnFeedback.Click += (s, e) => Cus_FeedbackClick?.Invoke();
            btnHide.Click += (s, e) => HiddenProc();

            AutoScroll = true;
            // Docked Top controls stack in reverse order of adding.
            Controls.Add(flpTools);
            Controls.Add(btnTools);
            Controls.Add(flpCenter);
            Controls.Add(btnCenter);
            Controls.Add(flpSite);
            Controls.Add(btnSite);
            Controls.Add(picSn);
            Controls.Add(lbUser);
            Controls.Add(btnHide);
            Controls.Add(btnFeedback);
            Controls.Add(btnExport);
            HideGroups();
        }

        private static Button GroupButton(string text) => new Button { Text = text, Dock = DockStyle.Top, Height = 32, Visible = false };

        private static FlowLayoutPanel GroupPanel() => new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Visible = false };

        /// <summary>显示当前用户</summary>
        public void Set(IUserService user)
        {
            var cur = user?.Current;
            lbUser.Text = cur == null ? "" : $"{cur.Name} {cur.SiteName}";
            RefreshDeviceSnQrCode();
        }

        /// <summary>刷新设备序列号二维码</summary>
        public void RefreshDeviceSnQrCode()
        {
            var sn = Setting.Current.DrarelorDeviceSn;
            if (sn.IsNullOrEmpty())
            {
                picSn.Image = null;
                picSn.Height = 0;
                return;
            }
            picSn.Image = CommonTools.GenerateCode(sn, 3);
            picSn.Height = 120;
        }

        public void SiteControlsAdd(Control control) => AddTo(flpSite, btnSite, control);

        public void CenterControlsAdd(Control control) => AddTo(flpCenter, btnCenter, control);

        public void ControlsAdd(Control control) => AddTo(flpTools, btnTools, control);

        private static void AddTo(FlowLayoutPanel panel, Button header, Control control)
        {
            panel.Controls.Add(control);
            header.Visible = true;
        }

        public void ShowSite() { btnSite.Visible = flpSite.Controls.Count > 0; flpSite.Visible = btnSite.Visible; }

        public void ShowCenter() { btnCenter.Visible = flpCenter.Controls.Count > 0; flpCenter.Visible = btnCenter.Visible; }

        public void ShowTools() { btnTools.Visible = flpTools.Controls.Count > 0; flpTools.Visible = btnTools.Visible; }

        public void OnlyShowSite() { flpSite.Visible = true; flpCenter.Visible = false; flpTools.Visible = false; }

        public void OnlyShowCenter() { flpSite.Visible = false; flpCenter.Visible = true; flpTools.Visible = false; }

        public void OnlyShowTools() { flpSite.Visible = false; flpCenter.Visible = false; flpTools.Visible = true; }

        /// <summary>展开导航栏</summary>
        public void ShowProc() => Visible = true;

        /// <summary>收起导航栏（主窗体启动时按保存的状态收起时也由 ShowExpand 显示状态栏上的展开按钮）</summary>
        public void HiddenProc()
        {
            Visible = false;
            ShowExpand?.Invoke(this, EventArgs.Empty);
        }

        private void HideGroups()
        {
            flpSite.Visible = flpCenter.Visible = flpTools.Visible = false;
        }
    }
}
