/*
 * Binds a scale device, entered by SN, to this client's device key and site. Typing at least four
 * characters queries matching devices for the suggestion list. Submitting runs a bind check, asks
 * for confirmation when the check returns a message, then binds. On success it saves the SN to the
 * XML settings, raises the service's config-change callback and ends the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models.Device;
using System.Configuration;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.Services;
using System.Diagnostics;
using NewLife.Log;
using NewLife.Xml;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.Client;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    public partial class FrmLicense : Form
    {
        private readonly IDeviceService deviceService;
        private readonly MainFormNewService mainFormNewService;
        /// <summary>
        /// 是否需要显示提示框
        /// </summary>
        public bool ShowInnerDialog { get; set; }
        /// <summary>
        /// 选择的电子秤SN
        /// </summary>
        public string SelectedDeviceSN { get; set; }

        public FrmLicense(IDeviceService service,MainFormNewService formNewService)
        {
            InitializeComponent();
            this.deviceService = service;
            this.mainFormNewService = formNewService;
        }

        /// <summary>
        /// Same as the two-argument constructor, but the window title also shows the given device
        /// code after a dash.
        /// </summary>
        public FrmLicense(string deviceCode,IDeviceService service , MainFormNewService formNewService):this(service, formNewService)
        {
            this.Text = "设备绑定-"+deviceCode;
        }

        /// <summary>
        /// 设置提示
        /// </summary>
        /// <param name="title"></param>
        public void SetTitle(string title)
        {
            this.lbContent.Text = title;
        }

        private void cxSubmit_Click(object sender, EventArgs e)
        {
            SelectedDeviceSN = this.txtDeviceSN.Text;
            // An empty SN returns without any message, so the dialog stays open.
            if (SelectedDeviceSN.IsNull())
            {
                return;
            }

            var param = new DeviceBindParam()
            {
                deviceSn = SelectedDeviceSN,
                deviceCode = deviceService.DeviceKey,
                siteCode = GlobalCfg.UserSession.SiteCode
            };

            //绑定校验
            DeviceCheckResult checkDevice = deviceService.bindCheckDevice(param);
            // A null check result also ends the submit silently.
            if (checkDevice.IsNull())
            {
                return;
            }

            if (!checkDevice.canBind)
            {
                MessageBox.Show(checkDevice.message, "错误提示");
                return;
            }

            // When binding is allowed, a non-empty message is a warning that the user must accept
            // with OK; Cancel stops before the bind call.
            if (checkDevice.message.IsNotNull() && MessageBox.Show(checkDevice.message, "业务确认", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            var bindResult = deviceService.bindDevice(param);
            if (bindResult)
            {
                // The SN is written to settings only after the bind succeeds, so a failed bind
                // keeps the previously saved SN.
                var setting = XmlConfig<Setting>.Current;
                setting.DrarelorDeviceSn = SelectedDeviceSN;
                setting.Save();
                if (ShowInnerDialog)
                {
                    MessageBox.Show(@"提交成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //写入配置成功后发生配置变化事件
                if (mainFormNewService.ConfigChangeChanged.IsNotNull())
                {
                    mainFormNewService.ConfigChangeChanged();
                }

                // Setting DialogResult on a modally shown form closes it, so the caller sees OK
                // only after settings were saved.
                this.DialogResult = DialogResult.OK;
            }
            // This log line runs for both a successful and a failed bind, but not for the early
            // returns above.
            XTrace.WriteLine($"CxSubmit_Click to bind DrarelorDeviceSn:{SelectedDeviceSN},result:{bindResult}");
        }

        private void cxCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmLicense_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is never blocked, whichever button or path closes the form.
            e.Cancel = false;
        }

        private void txtDeviceSN_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox txtbox))
            {
                return;
            }
            string searchKey = txtbox.Text?.Trim() ?? "";
            // The trimmed text must have at least four characters before the server is queried;
            // for example, "AB1" returns here and leaves the previous suggestions in place.
            if (searchKey.Length < 4)
            {
                return;
            }
            var control = this.txtDeviceSN;
            var data = deviceService.searchDevice(new DeviceSearchVO() { searchKey = searchKey, siteCode = GlobalCfg.UserSession.SiteCode });
            control.MaxScrollHeight = 180;
            // An empty or null result clears both the data source and the suggestion map.
            if (data == null || data.Count == 0)
            {
                control.BindingMaps = null;
                control.DataSource = null;
                return;
            }
            control.DataSource = data;
            // Each suggestion is keyed by device code and shows code, bind flag and asset code
            // separated by tabs; for example, code "D100" with bindClient 1 and no asset code
            // gives "D100\t1\t". Any bindClient other than 1 shows "0".
            control.BindingMaps = data.Distinct(new DeviceInfoVO()).Select(i => new KeyValuePair<string, string>(i.deviceCode, $"{i.deviceCode}\t{(i.bindClient == 1 ? "1" : "0")}\t{(i.assetCode.IsNull() ? "" : i.assetCode)}")).ToDictionary(x => x.Key, x => x.Value);
        }

        private void txtDeviceSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the submit button instead of submitting, and marking it handled
            // keeps the character out of the box.
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
            this.cxSubmit.Focus();
        }

        private void txtDeviceSN_Leave(object sender, EventArgs e)
        {
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            // The detail address comes from the dictionary entry "DEVICE_FILE_URL"; when it is
            // empty, nothing opens.
            string url = DictionaryInfoService.Get("DEVICE_FILE_URL");
            if (url.IsNull())
            {
                return;
            }
            System.Diagnostics.Process.Start(url);
        }

        private void cxbtnQuery_Click(object sender, EventArgs e)
        {
            // Opens a fixed device-management web page with the system's default handler.
            System.Diagnostics.Process.Start("https://devices.example/scanCollectCloud/app/device-admin");
        }
    }
}
