/*
 * Base window for the scan screens. The constructor makes the form the scan service's result
 * handler and the device manager's scan handler, registers a split-flow failure callback, and
 * starts a 3-second timer that reloads the grid from DataService. Device scans arrive through
 * OnDeviceScan and go to BuildModel. BuildModel stamps time and session data onto the bill, then
 * runs the derived form's OnBuildModel on the UI thread. OnLoad copies the form text into
 * Device.Feature and starts plugins after a delay, and OnClosing stops the timer and detaches the
 * scan handler. The remaining helpers bind combo boxes, restrict weight entry and format
 * dimensions.
 */
using CxFlatUI;

using NewLife;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.ClientData.Devices.Models;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.SplitFlow;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.Models;
using XLib = NewLife.Log.XTrace;

namespace DRARELOR.Scan.Client
{
    public class BaseScanForm : BaseForm, IScanResultHandler, IScanHandler
    {
        /// <summary>构造</summary>
        public BaseScanForm() { }

        /// <summary>
        /// Time of the last refresh not started by the timer; RefreshDGV uses it to skip manual
        /// refreshes that come within 300 ms of the previous one.
        /// </summary>
        protected DateTime lastUpdateLV;

        /// <summary>
        /// A System.Timers.Timer without a synchronizing object raises Elapsed on a thread-pool
        /// thread, which is why RefreshDGV marshals the UI update through Invoke.
        /// </summary>
        private readonly System.Timers.Timer refreshUITimer = new System.Timers.Timer(3000);
        /// <summary>按键落下时间</summary>
        protected DateTime _KeyPressStart = DateTime.MinValue;

        /// <summary>构造</summary>
        /// <param name="scan">扫描服务</param>
        public BaseScanForm(IScanService scan) : base(scan)
        {
            var config = Setting2.Current;
            scan.ResultHandler = this;

            DeviceManager.ScanHandler = this;

            BindSplitFailureEvent();

            this.refreshUITimer.Elapsed += RefreshUITimer_Elapsed;
            // The timer runs from construction onward, so ticks can arrive before the window
            // handle exists; RefreshDGV returns early in that case.
            refreshUITimer.Start();
        }

        protected override void OnLoad(EventArgs e)
        {
            var txtTitle = this.Text;  //获取子界面Text
            // BuildModel copies this Feature into any bill that arrives without one, so it must be
            // set before scans are processed.
            if (Device != null)
                Device.Feature = this.Text; //memo要用到该值

            //当前秤、面单机
            SetDeviceEnvPeriod(false);

            //启动插件
            StartPlugin();

            base.OnLoad(e);
        }

        public void StartPlugin()
        {
            var DeviceManagerr = this.DeviceManager;
            if (DeviceManagerr != null)
            {
                // Plugins load on a background task after a 1.5 s delay, and only the configured
                // entries whose install file exists on disk are started.
                Task.Run(async () =>
                {
                    await Task.Delay(1500);
                    foreach (var item in PluginManagerTools.GetCfgData())
                    {
                        if (File.Exists(item.InstallPath))
                        {
                            XLib.WriteLine(" 自动加载插件 :" + item.InstallPath);
                            DeviceManagerr.StartPlugin(item.InstallPath);
                        }
                    }


                });

            }
        }

        /// <summary>
        /// The timer is stopped, unhooked and disposed so no tick touches the closing form, and the
        /// scan handler is cleared so the device manager stops routing scans here.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            XLib.WriteLine(this.GetType().FullName + " Closing ");
            if (refreshUITimer != null)
            {
                this.refreshUITimer.Stop();
                this.refreshUITimer.Elapsed -= RefreshUITimer_Elapsed;
                this.refreshUITimer.Dispose();
            }

            DeviceManager.ScanHandler = null;

            base.OnClosing(e);
        }

        private void BindSplitFailureEvent()
        {
            // This is a plain assignment rather than a subscription, so it replaces whatever
            // callback the provider held before; the form constructed last receives failures.
            SplitFlowSenderProvider.Instance().FailuredEvent = SplitFlow_FailuredEvent;
        }

        /// <summary>
        /// 提示过唛失败
        /// </summary>
        /// <param name="model"></param>
        /// <param name="message"></param>
        protected virtual void SplitFlow_FailuredEvent(SplitFlowModelDetail model, string message)
        {
            // Failures can be reported after the form has closed or before its handle exists, and
            // Invoke would throw in either state.
            if (this.IsDisposed || this.IsHandleCreated == false)
                return;
            // Invoke is synchronous, so the reporting thread stays blocked until the modal dialog
            // below is closed.
            this.Invoke(new Action(() =>
            {
                SoundAlert.PlayWrongSound();

                ShowSplitDialog(model, message);
            }));
        }

        private void ShowSplitDialog(SplitFlowModelDetail model, string message)
        {
            // The dialog appears only when the dictionary entry exists and parses as true; an
            // unparseable value leaves splitIsShow false and nothing is shown.
            var splitMesIsShow = DictionaryInfoService.Get(DictKeys.SplitMesDialogIsShow);
            if (splitMesIsShow.IsNotNull())
            {
                bool splitIsShow = false;
                bool.TryParse(splitMesIsShow, out splitIsShow);
                if (!splitIsShow)
                {
                    return;
                }

                DialogResult result;
                string layer;
                using (var dlg = new FrmSplitMesBox($"复扫指令.\r\n当前登记 {model.Bill} \r\n原因:{message}\r\n请选择需要停靠的分拣线:"))
                {
                    result = dlg.ShowDialog();
                    layer = dlg.Layer;
                }

                // The chosen line must be a positive integer: "3" is kept, while "0", "", null or
                // non-numeric text fall to -1 or below and clear the choice, so nothing is resent.
                if (layer.ToInt(-1) <= 0) layer = ""; //没有选择
                if (result == DialogResult.OK && layer.IsNotNull())
                {
                    model.Layer = layer;

                    // The failed item is sent again with the layer the operator picked.
                    SplitFlowSenderProvider.SendMessage(model);
                }
            }

        }

        protected void SetUploadSeconds(int seconds)
        {
            ScanService.SetUploadSeconds(seconds);
        }
        /// <summary>反控制 -> 构建数据服务记录模型</summary>
        protected DRARELOR.Scan.Models.BillView BuildModel(BillModel model)
        {
            // The last-scan time is recorded before any validation, so it updates even when
            // building fails.
            GlobalCfg.SetLastScanTime(DateTime.Now);
            var stopwatch = Stopwatch.StartNew();
            DRARELOR.Scan.Models.BillView view = null;
            try
            {
                if (model == null)
                {
                    // A null input is replaced by an empty bill carrying only the menu type; the
                    // rest is filled in below.
                    model = new DRARELOR.Scan.Models.BillModel() { MenuType = this.MenuType };
                }
                else
                {
                    model.MenuType = this.MenuType;
                }

                if (model.Source == BillSource.Keyboard)
                {
                    // A keyboard bill is reclassified as handheld when no key-down time was
                    // recorded (year 1 of MinValue) or when the input finished within 500 ms of
                    // it. For example, a key down at t with the bill built at t+200 ms becomes
                    // Handheld, while one built at t+800 ms stays Keyboard.
                    if (_KeyPressStart.Year < 2000 || (DateTime.Now - _KeyPressStart).TotalMilliseconds < 500)
                    {
                        model.Source = DeviceTypes.Handheld; //手持
                    }

                    // Resetting to MinValue means the next keyboard bill needs a fresh key-down
                    // time; otherwise it counts as handheld.
                    _KeyPressStart = DateTime.MinValue;
                }

                model.Time = GlobalCfg.GetSystemCurrentDate();
                model.ScanUserCode = GlobalCfg.UserSession.UserCode;
                model.ScanSiteCode = GlobalCfg.UserSession.SiteCode;

                model.ScanSiteID = GlobalCfg.UserSession.SiteID;

                if (model.Feature.IsNullOrEmpty())
                    model.Feature = Device.Feature; //双录必须要有

                // OnBuildModel touches controls, so a call from a device thread is run on the UI
                // thread; Invoke blocks until it finishes, so view is assigned before it is
                // returned.
                if (this.InvokeRequired)
                {
                    Action action = () => { view = OnBuildModel(model); };
                    this.Invoke(action);
                }
                else
                {
                    view = OnBuildModel(model);   //BuildModel会调用该方法

                }


            }
            catch (ControlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                stopwatch.Stop();
            }

            return view;
        }

        /// <summary>派生类通过重写<see cref="OnBuildModel"/>方法扩展数据模型</summary>
        protected virtual BillView OnBuildModel(BillModel model) { return null; }

        /// <summary>扫描设备事件。</summary>
        public virtual BillView OnDeviceScan(string device, BillModel model)
        {
            // Device scans reuse the same path as keyboard input; the result is whatever the
            // derived form's OnBuildModel produces, or null if it does not override it.
            return BuildModel(model);
        }

        /// <summary>重量处理</summary>
        public virtual void OnReceiveWeight(WeightModel model)
        {

        }

        /// <summary>物品绑定</summary>
        /// <param name="cbx"></param>
        public void BindGoods(CxFlatComboBox cbx)
        {
            var data = GlobalCfg.Goods;

            cbx.DataSource = data;
            // Clearing the selection stops the first bound item from being preselected.
            cbx.SelectedItem = null;
        }

        /// <summary>物品类型绑定</summary>
        /// <param name="cbx"></param>
        public void BindClasses(CxFlatComboBox cbx)
        {
            var data = GlobalCfg.Classes;

            cbx.DataSource = data;
            cbx.SelectedItem = null;
        }

        public void BindWarmLayers(CxFlatComboBox cbx)
        {
            var data = GlobalCfg.WarmLayerTypes;

            cbx.DataSource = data;
            cbx.SelectedItem = null;
        }

        public static void CheckDefault_GoodsClasses(CxFlatComboBox cbGoods, CxFlatComboBox cbClass)
        {
            var dictGoods = GlobalCfg.Goods;
            var dictClass = GlobalCfg.Classes;
            var warmLayerTypes = GlobalCfg.WarmLayerTypes;

            //找出下拉框里 包裹，实定形
            if (dictGoods != null && dictGoods.Any(d => d.Code == "Z01") && dictClass != null && dictClass.Any(d => d.Code == "R02"))
            {
                cbGoods.SelectedItem = dictGoods.FirstOrDefault(s => s.Code == "Z01");
                cbClass.SelectedItem = dictClass.FirstOrDefault(s => s.Code == "R02");
            }
        }

        public static void CheckDefault_GoodsClassesWarmLayers(CxFlatComboBox cbGoods, CxFlatComboBox cbClass, CxFlatComboBox cbWarmLayers)
        {
            var dictGoods = GlobalCfg.Goods;
            var dictClass = GlobalCfg.Classes;
            var warmLayerTypes = GlobalCfg.WarmLayerTypes;

            //找出下拉框里 包裹，实定形
            if (dictGoods != null && dictGoods.Any(d => d.Code == "Z01") && dictClass != null && dictClass.Any(d => d.Code == "R02") && warmLayerTypes != null)
            {
                if (warmLayerTypes.Any(d => d.Code == "YNO1"))
                {
                    cbGoods.SelectedItem = dictGoods.FirstOrDefault(s => s.Code == "Z01");
                    cbClass.SelectedItem = dictClass.FirstOrDefault(s => s.Code == "R02");
                    cbWarmLayers.SelectedItem = warmLayerTypes.FirstOrDefault(s => s.Code == "YNO1");//默认为“否”
                }
            }
        }

        /// <summary>
        /// 称重界面设置控制文本框输入的重量值
        /// </summary>
        /// <param name="tbxWeight"></param>
        /// <param name="tbxBill"></param>
        protected void ControlWeightKG(CxFlatTextBox tbxWeight, CxFlatTextBox tbxBill = null)
        {
            string str = tbxWeight.Text?.Trim();
            if (str.IsNullOrEmpty())
            {
                return;
            }
            XLib.WriteLine("控制输入 " + str);

            // Text that cannot be parsed becomes 0 and is written back as "0". A valid value is
            // normalised, so "12.50" becomes "12.5", and focus moves on to the bill box.
            var weight = str.ToDouble(0);
            // Values of 100 or more show a warning. Both these and negative values are cleared,
            // and focus returns to the weight box for re-entry.
            if (weight >= 100)
            {
                MBOX.Show("重量必须小于100kG", "重量不正确", false);
                tbxWeight.Text = "";
                tbxWeight.Focus();
            }
            else if (weight < 0)
            {
                tbxWeight.Text = "";
                tbxWeight.Focus();
            }
            else
            {
                tbxWeight.Text = weight.ToString() ?? "";
                tbxBill?.Focus();
            }
        }
        /// <summary>
        /// 称重界面设置文本框,控制键盘输入的重量值
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        protected bool ValidateWeightKey(TextBoxBase textBox, char key)
        {
            // Backspace (8) and Tab (9) are compared as Keys values so editing and navigation are
            // never blocked.
            Keys k = (Keys)key;
            if (k == Keys.Back || k == Keys.Tab)
            {
                return true;
            }

            if ((key < '0' || key > '9') && key != '.')
            {
                return false;
            }


            var str = textBox.Text ?? "";
            // A leading decimal point is rejected, so the text always starts with a digit.
            if (str.IsNullOrEmpty() && key == '.')
            {
                return false;
            }
            var index = str.IndexOf('.');
            // The key is judged as if it were appended at the end, which allows at most two
            // decimals. With "12.34", the point is at index 2 and 2+2 < 5, so the key is rejected;
            // "12.3" still accepts one more digit.
            if (index > 0)
            {
                if (key == '.')
                {
                    return false;
                }
                if (index + 2 < str.Length)
                {
                    return false;
                }
            }
            str += key.ToString();

            // The resulting value must stay below 100: "99" followed by "9" would give 999 and is
            // refused.
            var weight = str.ToDouble(0);
            if (weight < 0 || weight >= 100)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 给面单实体设置重量扩展信息
        /// </summary>
        /// <param name="model"></param>
        /// <param name="weightTxtCtrEnable"></param>
        /// <param name="txtWeight"></param>
        protected void SetModelWeightExtendInfo(BillModel model, bool weightTxtCtrEnable, string txtWeight)
        {
            // On the first pass the source comes from whether the weight box is editable. An
            // enabled box means keyboard entry; otherwise the weight came from a device.
            if (model.InputMode.IsNull())
            {
                if (weightTxtCtrEnable)
                {
                    // 通过文本框键盘输入重量
                    model.InputMode = (int)BillInputMode.KeyboardInput;
                    model.OriginalWeight = txtWeight.ToDouble();
                }
                else
                {
                    // 通过设备得到重量（电子称重或者体积重）
                    model.InputMode = (int)BillInputMode.WeightInput;
                    model.OriginalWeight = txtWeight.ToDouble();
                }
            }
            else if (model.InputMode.IsNotNull() && weightTxtCtrEnable && txtWeight.IsNotNull())
            {
                // 体积称重绑定的电子秤得到重量（例如分拣线派发的任务）替换为键盘输入重量
                if (model.OriginalWeight.IsNull() || model.OriginalWeight == 0)
                {
                    model.InputMode = (int)BillInputMode.KeyboardInput;
                    model.OriginalWeight = txtWeight.ToDouble();
                }
            }
        }

        /// <summary>使用任务派发量方</summary>
        /// <param name="sLong">长</param>
        /// <param name="sWidth">宽</param>
        /// <param name="sHeight">高</param>
        /// <returns>长宽高字符串，任一值不在1到999之间时返回null</returns>
        protected string GetLWH(string sLong, string sWidth, string sHeight)
        {
            var iLong = sLong.ToInt();
            var iWidth = sWidth.ToInt();
            var iHeight = sHeight.ToInt();
            // Unparsable text converts to 0 and fails the range check. For example, "30","20","10"
            // gives "30x20x10", while any "0" or "1000" gives null.
            if (iLong <= 0 || iLong >= 1000 || iWidth <= 0 || iWidth >= 1000 || iHeight <= 0 || iHeight >= 1000)
            {
                return null;
            }
            return $"{iLong}x{iWidth}x{iHeight}";
        }

        private void RefreshUITimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Timer ticks pass true, which bypasses the 300 ms throttle and leaves lastUpdateLV
            // untouched.
            this.RefreshDGV(true);
        }

        /// <summary>刷新界面</summary>
        protected void RefreshDGV(bool isTimerRefresh = false)
        {
            if (this.IsDisposed || this.IsHandleCreated == false)
                return;

            // Manual refreshes requested within 300 ms of the previous manual one are dropped.
            if (isTimerRefresh == false && lastUpdateLV.AddMilliseconds(300) > DateTime.Now)
            {
                return;
            }

            try
            {
                var views = DataService.GetView();
                // Only the first 100 records reach the grid, which keeps each redraw bounded.
                if (views.Count > 100)
                {
                    views = views.Take(100).ToList();
                }

                // The data is read on the calling thread and only the grid update is marshalled.
                // If the form closes between the check and this call, the exception is caught and
                // logged.
                this.Invoke(new Action(() =>
                {
                    RefreshInvokeUI(views);
                }));


                return;
            }
            catch (Exception ex)
            {
                XLib.WriteException(ex);
            }
            finally
            {
                // The timestamp is updated even when loading failed, so a failing manual refresh
                // is still throttled.
                if (isTimerRefresh == false)
                    lastUpdateLV = DateTime.Now;
            }
        }

        /// <summary>
        /// 刷新界面事件（在UI上下文中）
        /// </summary>
        /// <param name="views"></param>
        protected virtual void RefreshInvokeUI(IList<BillView> views) { }

        /// <summary>导出数据</summary>
        public void ExportData()
        {
            // Export is scoped to the current user and this screen's Feature.
            DataService.ExportData(User.Current.UserCode, Feature);
        }

        /// <summary>显示历史扫描界面</summary>
        public void ShowScanFromDilaog()
        {
            using (var win = new FrmHistoryForm(4))
            {
                win.ShowDialog();
            }
        }

        private static readonly Dictionary<string, bool> _features = new Dictionary<string, bool>();

        public void AddFatalCount()
        {
            // This only delegates to DataService, which does the counting.
            DataService.AddFatalData();
        }


    }
}
