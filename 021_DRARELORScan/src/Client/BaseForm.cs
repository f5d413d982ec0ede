/*
 * Provides a base Windows Forms window for scan screens: it holds the scanning, device and check
 * services, picks timer periods and error sounds from the menu type, and turns failed checks into
 * ControlException objects that also refocus the input control. Deriving forms call CreateError or
 * CreateErrorForAutoScan to play a sound and build the exception. They call
 * CreateErrorForAutoScanSaveDataWithView to save a checked bill locally, queue it on ScanService
 * and announce its voice through ProcessResult and PlaySound. A ring of recent keys in CircleArr,
 * sized at Load from the history setting, stops the same code from being saved twice while its key
 * is still held. Weight helpers multiply the setting values by 1000 before comparing them with
 * bill weights.
 */
using CxFlatUI;
using DRARELOR.Scan.Client.Properties;
using NAudio.Wave;
using NewLife;
using NewLife.Log;
using NewLife.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Core.Enums;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.ScanForm.Widget;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;

using MenuEnum = DRARELOR.Scan.ClientData.Common.Core.Enums.MenuEnum;

namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// BaseForm
    /// </summary>
    public class BaseForm : Form
    {
        #region 属性
        /// <summary>工厂类</summary>
        public IServiceFactory Factory { get; set; }

        /// <summary>基础数据服务</summary>
        public IBasicDataService Basic { get; set; }

        /// <summary>用户服务</summary>
        public IUserService User { get; set; }

        /// <summary>通用校验服务</summary>
        public ICommonCheckService CommonCheckService { get; set; }

        /// <summary>设备服务</summary>
        public IDeviceService Device { get; set; }

        /// <summary>扫描上传服务</summary>
        public IScanService ScanService { get; private set; }

        /// <summary>
        /// 设备管理工具
        /// </summary>
        public IDeviceManager DeviceManager { get; set; }

        /// <summary>
        /// 校验服务
        /// </summary>
        public IZTCheckService ZTCheckService { get; set; }

        /// <summary>
        /// 数据服务
        /// </summary>
        public DataService DataService => dataService;
        /// <summary>
        /// Created once per form and exposed read-only, so CreateErrorForAutoScanSaveDataWithView
        /// and deriving forms add views to the same store.
        /// </summary>
        private readonly DataService dataService = new DataService();

        /// <summary>菜单菜单 区分扫描类型</summary>
        public MenuEnum MenuType { get; set; }

        /// <summary>菜单属性</summary>
        public MenuAttribute MenuAttr { get; set; }

        /// <summary>当前窗体特征</summary>
        public string Feature => MenuAttr?.FrmFeature;

        /// <summary>
        /// 新增菜单服务
        /// </summary>
        public MainFormNewService MainFormService { get; set; }

        /// <summary>取当前配置</summary>
        protected Setting2 Setting2 => setting;
        /// <summary>
        /// Holds whatever Setting2.Current returned when the form was built. Load, the weight check
        /// and CreateError read through this field, while SetDeviceEnvPeriod reads Setting2.Current
        /// again.
        /// </summary>
        private readonly Setting2 setting = Setting2.Current;

        /// <summary>保存扫描数据的哈希队列</summary>
        protected CircleArrHelper CircleArr { get; set; } = new CircleArrHelper(99999);
        #endregion

        #region 构造函数
        /// <summary>
        /// With this constructor ScanService stays null, so SetDeviceEnvPeriod returns at once and
        /// GetDeviceTypeFromMenu reports Scaner.
        /// </summary>
        public BaseForm() { InitializeComponent(); }

        /// <param name="scan">扫描上传服务</param>
        public BaseForm(IScanService scan) : this()
        {
            // ScanService has a private setter, so this constructor is the only place it is
            // assigned.
            ScanService = scan;
            // Resolves the device and check services from the global NewLife object container.
            // Factory, Basic, User, CommonCheckService and MainFormService are not set here and
            // stay null until a caller assigns them.
            var provider = ObjectContainerHelper.BuildServiceProvider(NewLife.Model.ObjectContainer.Current);
            Device = provider.GetRequiredService<IDeviceService>();
            DeviceManager = provider.GetRequiredService<IDeviceManager>();
            ZTCheckService = provider.GetRequiredService<IZTCheckService>();
        }
        #endregion

        #region 界面
        /// <summary>
        /// Hooks Load so the history ring is resized once the form has its settings available.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new System.Drawing.Size(278, 244);
            Name = "BaseForm";
            Load += BaseForm_Load;
            ResumeLayout(false);
        }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            // Falls back to 1000 unless HistoryCount lies in 1..1000; for example 200 gives a
            // 200-slot ring, while 0 or 5000 give 1000.
            int cnt = 1000;
            int hisCnt = this.Setting2.HistoryCount;
            if (hisCnt > 0 && hisCnt < 1001)
            {
                cnt = hisCnt;
            }
            // Replaces the 99999-slot ring made at field initialisation, so any keys added before
            // Load are dropped.
            this.CircleArr = new CircleArrHelper(cnt);
        }
        #endregion

        #region 信息显示
        /// <summary>
        /// 自定义窗体激活
        /// </summary>
        public virtual void Cus_Activated()
        {
        }

        /// <summary>
        /// 自定义窗体离开
        /// </summary>
        public virtual void Cus_Leave()
        {
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <returns></returns>
        public virtual bool Cus_Closing()
        {
            return true;
        }

        /// <summary>
        /// 设置设备环境运算周期
        /// </summary>
        protected void SetDeviceEnvPeriod(bool useWeight = false)
        {
            // Without a scan service there are no timers to set.
            if (ScanService == null)
            {
                return;
            }
            // Menus mapped to ScanAndWeighter get the longer periods 3000 and 2000; every other
            // device type, Default included, gets 1000 and 1000.
            var deviceEnvModel = new DeviceEnvironment();
            if (GetDeviceTypeFromMenu() == DeviceTypeEnum.ScanAndWeighter)
            {
                deviceEnvModel.ProcessPeriod = 3000;
                deviceEnvModel.BatchInsertPeriod = 2000;
            }
            else
            {
                deviceEnvModel.ProcessPeriod = 1000;
                deviceEnvModel.BatchInsertPeriod = 1000;
            }

            var settingData = Setting2.Current;
            // When the custom switch is 1, both periods come straight from the settings and
            // replace the device defaults, whatever menu is open.
            if (settingData != null && settingData.UseCustPeriodSwitch == 1)
            {
                deviceEnvModel.ProcessPeriod = settingData.UploadPeriod;
                deviceEnvModel.BatchInsertPeriod = settingData.InsertPeriod;
            }

            // Hands both periods to the scan service, which drives its upload and batch insert
            // timers.
            ScanService.SetTimer(deviceEnvModel.ProcessPeriod);
            ScanService.SetBatchInsertTimer(deviceEnvModel.BatchInsertPeriod);
        }

        /// <summary>
        /// 获取菜单设备类型
        /// </summary>
        /// <returns></returns>
        private ClientData.Common.Core.Enums.DeviceTypeEnum GetDeviceTypeFromMenu()
        {
            // With no scan service, every menu reports the plain scanner type.
            if (ScanService == null)
            {
                return DeviceTypeEnum.Scaner;
            }
            // Menus not listed below return Default, not Scaner or ScanAndWeighter.
            DeviceTypeEnum deviceType = DeviceTypeEnum.Default;
            // The device type chosen here decides both the timer periods in SetDeviceEnvPeriod and
            // which fallback error sound CreateError plays.
            switch (MenuType)
            {
                case MenuEnum.Arrive:
                case MenuEnum.DistributeBind:
                case MenuEnum.GatherScan:
                case MenuEnum.BindAndHandDispatch:
                case MenuEnum.FreightScan:
                case MenuEnum.WeightScan:
                    deviceType = DeviceTypeEnum.Scaner;
                    break;

                case MenuEnum.DeliveryImport:
                case MenuEnum.OrderSigningRehearsal:
                case MenuEnum.DistributeScan:
                case MenuEnum.MissPartScan:
                case MenuEnum.ForeignArrive:
                case MenuEnum.Distribution:
                case MenuEnum.StationInAndOutScan:
                case MenuEnum.arrivePacketScan:
                case MenuEnum.SmallLoanScan:
                case MenuEnum.DistributionEntrustScan:
                case MenuEnum.PickupRegisterScan:
                case MenuEnum.OrderSigningForeignTransit:
                    deviceType = DeviceTypeEnum.ScanAndWeighter;
                    break;
            }

            return deviceType;
        }

        /// <summary>
        /// 校验超重异常
        /// </summary>
        /// <param name="control"></param>
        /// <param name="model"></param>
        /// <param name="showDialog"></param>
        public void SetWeightCheckOverFlowThrowException(Control control, BillModel model, bool showDialog = false)
        {
            // Settings are scaled by 1000 before comparing with the bill weight. For example, with
            // MaxWeight 30 and MinWeight 0.05, a weight of 20 becomes 50, a weight of 35000
            // exceeds 30000, and a MaxWeight of 0 or one not above MinWeight turns the upper check
            // off.
            var weightMax = this.Setting2.MaxWeight;
            var weightMin = this.Setting2.MinWeight;
            model.Weight = GetWeightValue(model.Weight, weightMin * 1000);

            if (weightMax > 0.0 && weightMax > weightMin && model.Weight > weightMax * 1000)
            {
                var ErrorMsg = $"重量[{weightMax}]公斤以上,请测量核实";
                // When showDialog is false, an overweight bill is still normalised but no
                // exception is raised.
                if (showDialog)//是否提示对话框
                {
                    // Passes an empty ttsTxt so nothing is spoken, and errCode 500. Auto-scan
                    // sources receive the short range text, while others receive ErrorMsg.
                    throw CreateErrorForAutoScan(model.Source, control, 500, "", ErrorMsg, "重量超[0-500]公斤以上");
                }
            }
        }

        /// <summary>
        /// 创建异常
        /// </summary>
        protected Exception CreateError(string source, Control control, string code, int errCode, string ttsTxt, string message, bool showMsgBox = true, bool playErrSound = true)
        {
            // The device type is read first because it picks the fallback sound when the message
            // matches no known keyword.
            var deviceType = GetDeviceTypeFromMenu();
            // With sounds turned off and CompanyVoice set to 2, only messages containing "错分"
            // still sound, either as the synthesised file for code or as the crazy-wrong fallback.
            // With sounds off and any other CompanyVoice value, nothing plays.
            if (!playErrSound && (this.Setting2.CompanyVoice == 2))
            {
                if (message.IndexOf("错分") > -1)
                {
                    var syntheticFileName = SpeakProvider.GetSpeakFile(code); //不限制速度直接播放
                    if (syntheticFileName.IsNotNull())
                    {
                        SoundAlert.PlayFileName(syntheticFileName);
                    }
                    else
                    {
                        SoundAlert.PlayCrazyWrongSound();
                    }
                }
                return GetControlException(source, control, errCode, message, showMsgBox);
            }
            else
            {
                // The keyword checks run in order, so a message containing both "错分" and "重单"
                // takes the "错分" branch.
                if (playErrSound)
                {
                    if (message.IndexOf("错分") > -1)
                    {
                        var syntheticFileName = SpeakProvider.GetSpeakFile(code); //不限制速度直接播放
                        if (syntheticFileName.IsNotNull())
                        {
                            SoundAlert.PlayFileName(syntheticFileName);
                        }
                        else if (playErrSound)
                        {
                            SoundAlert.PlayCrazyWrongSound();
                        }
                    }
                    else if (message.IndexOf("重单") > -1)
                    {
                        SoundAlert.PlayRepeatBillSound();
                    }
                    else
                    {
                        // Plain scanner menus get the ordinary wrong sound; ScanAndWeighter and
                        // Default menus get the crazy-wrong sound.
                        if (deviceType == DeviceTypeEnum.Scaner)
                        {
                            SoundAlert.PlayWrongSound();
                        }
                        else
                        {
                            SoundAlert.PlayCrazyWrongSound();
                        }
                    }
                }
                return GetControlException(source, control, errCode, message, showMsgBox);
            }
        }

        /// <summary>
        /// 获取控件异常
        /// </summary>
        /// <param name="source"></param>
        /// <param name="control"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private ControlException GetControlException(string source, Control control, int errCode, string message, bool showMsgBox = true)
        {
            // Clears the control's Tag before building the exception; a null control skips this
            // and the focus step.
            if (control != null)
            {
                control.Tag = null;
                // Only the source matching SpecialDevice.Code_SmartBoardBSJ, after trimming and
                // ignoring case, gets focus back with its text selected, ready for the next entry.
                if (!source.IsNullOrEmpty() && source.Trim().EqualIgnoreCase(new string[] { SpecialDevice.Code_SmartBoardBSJ }))
                {
                    control.Focus();
                    if (control is TextBoxBase tbb)
                    {
                        tbb.SelectAll();
                    }
                }
            }
            // The exception carries the control, the code, the message and the message-box flag
            // back to whoever catches it.
            return new ControlException(control, errCode, message, showMsgBox);
        }


        /// <summary>
        /// 创建异常 -仅用于三号机
        /// </summary>
        /// <param name="source"></param>
        /// <param name="control">用于测量的焦点控件</param>
        /// <param name="errCode"></param>
        /// <param name="ttsTxt"></param>
        /// <param name="message"></param>
        /// <param name="barcodeMsg">扫码枪提示</param>
        /// <param name="showMsgBox"></param>
        /// <param name="playErrSound"></param>
        /// <returns></returns>
        protected Exception CreateErrorForAutoScan(string source, Control control, int errCode, string ttsTxt, string message, string barcodeMsg, bool showMsgBox = true, bool playErrSound = true)
        {
            // Keeps the original message so the box and the non-auto-scan exception both show the
            // same text.
            var msg = message;
            if (playErrSound)
            {
                // Unlike CreateError, this always plays the ordinary wrong sound when sounds are
                // on, whatever the message says.
                SoundAlert.PlayWrongSound();
            }
            if (!ttsTxt.IsNullOrEmpty())
            {
                SpeakProvider.SpeakAsync(ttsTxt);
            }

            // The box is shown from Task.Run, so this method returns without waiting for it to
            // close. The CxFlatTextBox is selected and focused on the calling thread.
            if (showMsgBox && CommonTools.IsAutoScan(source))
            {
                Task.Run(() =>
                {
                    MBOX.ShowTop(msg);
                });
                if (control is CxFlatTextBox txbReceipt)
                {
                    txbReceipt.SelectAll();
                    txbReceipt.Focus();
                }
            }
            if (control != null)
            {
                control.Tag = null;
                if (!source.IsNullOrEmpty() && source.Trim().EqualIgnoreCase(new string[] { SpecialDevice.Code_SmartBoardBSJ }))
                {
                    control.Focus();
                    if (control is TextBoxBase tbb)
                    {
                        tbb.SelectAll();
                    }
                }
            }

            // Auto-scan sources get the short barcodeMsg as the exception text; other sources get
            // the full message.
            if (CommonTools.IsAutoScan(source))
            {
                return new ControlException(control, errCode, barcodeMsg, showMsgBox);
            }
            else
            {
                return new ControlException(control, errCode, msg, showMsgBox);
            }
        }


        /// <summary>
        /// 创建异常 -仅用于三号机
        /// </summary>
        protected Exception CreateErrorForAutoScanSaveDataWithView(Control control, BillModel model, BillView view, CommonCheckResponseModel checkRes, int errCode)
        {
            // Keys combine the form feature, the class name and the bill code, so the same code
            // seen again under the same feature is caught as a repeat until the ring drops it.
            var circleKey = CommonTools.GetCircleItem(Feature + nameof(BaseForm), model.Code);
            if (CircleArr.Contains(circleKey))
            {
                // A repeat returns at once with a fixed message: nothing is saved, queued or
                // announced.
                return new ControlException(control, errCode, "还剩548元秒到账，已重", true);
            }
            // Assigns the Id before copying, so the view, the queued bill and the BillResult built
            // below all share it.
            model.Id = ScanService.CreateId();
            model.Status = (Int32)GetStatusToSaveData(checkRes.ResultKind);
            view.Copy(model);
            view.Status = GetStatusForPreValidation(checkRes.ResultKind);
            DataService.Add(view);
            ScanService.AddToQueue(new BillModel[] { model });
            // Passes the model as the only bill and a result with the same Id, so ProcessResult's
            // Id match succeeds and checkRes.Voice is played when it is not blank.
            ProcessResult(view.Status, (new BillModel[] { model }), new BillResult[] { new BillResult()
            {
                Id = model.Id,
                Code = model.Code,
                Kind = model.Kind,
                Message = view.Message,
                Result =  view.Result,
                Voice=checkRes.Voice
            } });
            // The key is recorded only after saving and queueing succeed, so a save that throws
            // leaves the code free to be tried again.
            CircleArr.Add(circleKey);
            if (control != null)
            {
                control.Tag = null;
                if (!model.Source.IsNullOrEmpty() && model.Source.Trim().EqualIgnoreCase(new string[] { SpecialDevice.Code_SmartBoardBSJ }))
                {
                    control.Focus();
                    if (control is TextBoxBase tbb)
                    {
                        tbb.SelectAll();
                    }
                }
            }
            return new ControlException(control, errCode, checkRes.Msg, true);
        }
        #endregion

        #region 提示和语音
        /// <summary>
        /// Toast通知
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="body">内容</param>
        protected void Toast(String title, String body)
        {
            // Logs the text before showing the toast, so its content stays in the log after the
            // toast goes away.
            XTrace.WriteLine("Toast中：标题：" + title + ",内容:" + body);
            ToastNotification.ShowToast(title, body, 30);
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        /// <param name="status"></param>
        /// <param name="bills"></param>
        /// <param name="results"></param>
        public virtual void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            // A voice is played only when it is not blank after trimming and its result Id matches
            // one of the given bills. Results for other bills are skipped.
            foreach (var item in results)
            {
                var voice = item.Voice?.Trim();
                if (!voice.IsNullOrEmpty() && bills.FirstOrDefault(e => e.Id == item.Id).IsNotNull())
                {
                    PlaySound(voice);
                }
            }
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        protected virtual void PlaySound(String v)
        {
            try
            {
                // A value wrapped in square brackets names a sound file; anything else is read out
                // by text-to-speech.
                if (v[0] == '[' && v[v.Length - 1] == ']')
                {
                    v = v.Trim(new char[] { '[', ']' });
                    if (!v.IsNullOrEmpty())
                    {
                        var fileName = "";
                        var filePath = "";
                        // A bracketed http or https address is cached under the Sound folder by
                        // its last path segment. For example, an address ending in a.wav becomes
                        // Sound\a.wav and is downloaded only when that file is absent.
                        if (v.StartsWithIgnoreCase("http://") || v.StartsWithIgnoreCase("https://"))
                        {
                            fileName = "Sound\\" + Path.GetFileName(v);
                            filePath = PathHelper.GetFullPath(fileName);
                            if (!File.Exists(filePath))
                            {
                                XTrace.WriteLine("[{0}]文件{1}不存在,从网络下载", v, fileName);
                                try
                                {
                                    // The download bypasses any proxy and has a five-second
                                    // timeout, and it waits on the result, so the caller blocks
                                    // until it finishes or fails.
                                    using (var handler = new System.Net.Http.HttpClientHandler { UseProxy = false })
                                    using (var client = new System.Net.Http.HttpClient(handler) { Timeout = new TimeSpan(0, 0, 0, 5, 0) })
                                    using (var stream = client.GetStreamAsync(v).Result)
                                    using (var fs = File.OpenWrite(filePath))
                                    {
                                        stream.CopyTo(fs);
                                    }
                                    XTrace.WriteLine("[{0}]文件下载成功{1}", v, fileName);

                                }
                                catch (Exception ex)
                                {
                                    // Removes a partly written file so that a later call tries the
                                    // download again instead of playing a broken file.
                                    if (File.Exists(filePath))
                                    {
                                        File.Delete(filePath);
                                    }
                                    XTrace.WriteLine("[{0}]文件{1}下载失败", v, fileName, ex);
                                }
                            }
                            // When the download failed, no file exists here; the path rebuilt
                            // below is the same one, so nothing plays.
                            if (File.Exists(filePath))
                            {
                                SoundAlert.PlayWAV(filePath);
                                return;
                            }
                        }
                        else
                        {
                            // A bracketed plain name such as [beep.wav] resolves to
                            // Sound2\beep.wav and is played through PlayVedio only if the file
                            // exists.
                            fileName = "Sound2\\" + v;
                        }
                        filePath = PathHelper.GetFullPath(fileName);

                        if (File.Exists(filePath))
                        {
                            PlayVedio(filePath);
                        }

                    }
                }
                else
                {
                    // Unbracketed text is spoken asynchronously rather than played from a file.
                    SpeakProvider.SpeakAsync(v);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including indexing an empty string, is logged and swallowed, so a
                // bad voice value never stops the scan.
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="filePath"></param>
        private void PlayVedio(String filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }
            // Uses NAudio to play a WAV file at full volume, and the readers are disposed only
            // after playback ends.
            using (var wavo = new WaveOutEvent())
            {
                using (var fo = new WaveFileReader(filePath))
                {
                    wavo.Init(fo);
                    wavo.Volume = 1;
                    wavo.Play();
                    // Polls every 100 ms until playback stops, so the calling thread waits for the
                    // whole clip.
                    while (wavo.PlaybackState == PlaybackState.Playing) { System.Threading.Thread.Sleep(100); }
                }
            }
        }

        /// <summary>
        /// 获取保存状态
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private BillStatus GetStatusToSaveData(ResultKinds result)
        {
            // Intercept, Reject and Failed save as Failed; every other kind saves as Waiting. This
            // gives the same result as GetStatusForPreValidation for each kind.
            switch (result)
            {
                case ResultKinds.Intercept:
                case ResultKinds.Reject:
                case ResultKinds.Failed:
                    return BillStatus.Failed;
                case ResultKinds.Unknown:
                default:
                    return BillStatus.Waiting;
            }
        }

        /// <summary>
        /// 获取本地预校验状态
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public BillStatus GetStatusForPreValidation(ResultKinds result)
        {
            // Only Intercept, Reject and Failed give Failed; listed passing kinds and any unlisted
            // kind give Waiting.
            switch (result)
            {
                case ResultKinds.Pass:
                case ResultKinds.Confirm:
                case ResultKinds.FailedWithIgnore:
                case ResultKinds.Unknown:
                    return BillStatus.Waiting;
                case ResultKinds.Intercept:
                case ResultKinds.Reject:
                case ResultKinds.Failed:
                    return BillStatus.Failed;
                default:
                    return BillStatus.Waiting;
            }
        }

        /// <summary>
        /// 获取当前是否通过本地结果校验
        /// </summary>
        /// <param name="checkRes"></param>
        /// <returns></returns>
        public bool GetResultValidation(CommonCheckResponseModel checkRes)
        {
            // A missing check result counts as passed, as do all kinds except Intercept, Reject
            // and Failed.
            if (checkRes.IsNull())
            {
                return true;
            }
            switch (checkRes.ResultKind)
            {
                case ResultKinds.Pass:
                case ResultKinds.Confirm:
                case ResultKinds.FailedWithIgnore:
                case ResultKinds.Unknown:
                    return true;
                case ResultKinds.Intercept:
                case ResultKinds.Reject:
                case ResultKinds.Failed:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 获取重量值
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="minValue"></param>
        /// <returns></returns>
        protected int GetWeightValue(double weight, double minValue)
        {
            // Truncates the weight to an int before the range checks, so 1234.9 becomes 1234.
            var tmpWeight = (int)weight;
            if (tmpWeight < minValue)
            {
                tmpWeight = (int)minValue;
            }
            else if (tmpWeight > 100000)
            {
                // Weights above 100000 are replaced by the minimum as well. For example, with
                // minValue 50, both 30 and 120000 become 50, while 2000 stays 2000.
                tmpWeight = (int)minValue;
            }
            return tmpWeight;
        }

        /// <summary>
        /// 获取重量值
        /// </summary>
        /// <param name="text"></param>
        /// <param name="minValue"></param>
        /// <returns></returns>
        protected int GetWeightValue(String text, double minValue)
        {
            // Parses the text as a decimal and multiplies it by 1000, so "1.234" becomes 1234.
            // Text that cannot be parsed gives 0, which is then raised to minValue.
            var weight = (int)(text.ToDouble(0) * 1000);
            return GetWeightValue(weight, minValue);
        }
        #endregion
    }
}
