/*
 * Drives the picture upload window. The constructor links MainModel's callback actions to handlers
 * here, builds a 60-second DispatcherTimer, creates the upload provider and fills in the starting
 * folder and labels, and it exits the process if the provider or setup throws. Uploads run on one
 * BackgroundWorker, started only through ReloadWowrk and LoadPicture. Timer ticks, the start
 * button and each settings handler all go through ReloadWowrk, which does nothing while a run is
 * busy. Stopping sets the provider's StopCompressImage flag and calls CancelAsync together, and
 * each finished run resets the counters through ResetUploadInfo.
 */
using HandyControl.Controls;
using NewLife.Log;
using Ookii.Dialogs.Wpf;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using ElbeZa.Utils;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.PictureUpload;
using DRARELOR.Scan.ClientData.Plugins;
using static DRARELOR.Scan.ClientData.Utilities.BarCodeVo;
using BarCodeService = DRARELOR.Scan.ClientData.AppServices.BarCodeService;
using DRARELOR.Scan.Upload.Model;
using DRARELOR.Scan.Upload.Utils;
using MessageBox = HandyControl.Controls.MessageBox;

namespace ElbeZa.ViewModel
{
    public class MainViewModel
    {
        #region Fields

        /// <summary>
        /// 定时器
        /// </summary>
        private DispatcherTimer dispatcherTimer;

        /// <summary>
        /// 图片压缩后台线程
        /// </summary>
        private BackgroundWorker compressWorker;

        /// <summary>
        /// 后台线程事件是否已绑定
        /// </summary>
        private bool workerEventsAttached;

        /// <summary>
        /// 上传文件
        /// </summary>
        private PictureUploadProvider pictureUploadProvider;

        #endregion

        #region Properties

        /// <summary>
        /// 按钮状态命令
        /// </summary>
        public ICommand BtnCmd { get; }

        /// <summary>
        /// 图片上传信息
        /// </summary>
        public MainModel MainModel { get; set; }

        /// <summary>
        /// 首页信息
        /// </summary>
        public MainPageInfo MainPageInfo { get; set; }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainViewModel()
        {
            // One worker is created here and reused for every run; LoadPicture attaches its
            // handlers only on the first run.
            compressWorker = new BackgroundWorker();
            pictureUploadProvider = null;
            MainPageInfo = new MainPageInfo();
            MainModel = new MainModel()
            {
                IsInitaled = false,
                ResetPathAction = new Action<string>(ResetPathAction),
                TimeTickRetryAction = new Action<bool>(TimeTickRetry),
                ExpiredDateAction = new Action<int>(ExpiredAction),
                MaxUploadDateAction = new Action<int>(MaxUploadAction)
            };

            // Each bound button passes its command parameter, whose text DoAction matches.
            BtnCmd = new DelegateCommand((str) => { DoAction(str); });
            InitialEvent();
            // InitProvider must run before SetDefaultValue, which reads pictureUploadProvider and
            // leaves every default untouched while it is still null.
            InitProvider();
            SetDefaultValue();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitialEvent()
        {
            dispatcherTimer = new DispatcherTimer();
            // TimeSpan(0, 0, 60) is hours, minutes, seconds, so ticks come every 60 seconds; the
            // timer stays stopped until StartTime or TimeTickRetry starts it.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 60);
            dispatcherTimer.Tick += DispatcherTimer_Tick;
        }

        /// <summary>
        /// 初始化上传ClientData
        /// </summary>
        private void InitProvider()
        {
            try
            {
                pictureUploadProvider = new PictureUploadProvider(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取客户端失败，原因:" + ex.Message);
                // When the provider cannot be created, the process ends with exit code -1 once the
                // message returns, so construction never finishes with a null provider.
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// 设定默认值
        /// </summary>
        private void SetDefaultValue()
        {
            // With no provider or CDN service, no folder is chosen and the model keeps its initial
            // values.
            if ((pictureUploadProvider == null) || (pictureUploadProvider.PictureUploadCDNService == null))
            {

            }
            else
            {
                try
                {
                    //1.先取出物流业务图片路径配置
                    var setting = pictureUploadProvider.PictureUploadCDNService.DrarelorClientSetting;
                    var uploadSetting = pictureUploadProvider.PictureUploadCDNService.UploadSetting;

                    string imgHistoryPath = setting.IsNotNull() ? setting.ImgHistoryPath : "";

                    // The folder falls through three sources, each tried only while FileName is
                    // still empty and only if the directory exists: the client history path, then
                    // the barcode system path, then the upload setting path. Example: the history
                    // path is missing on disk and the barcode path exists, so the barcode path is
                    // used and the third check is skipped.
                    if (setting.IsNotNull() && imgHistoryPath.IsNotNull() && Directory.Exists(imgHistoryPath))
                    {
                        MainModel.FileName = imgHistoryPath;
                    }
                    if (string.IsNullOrEmpty(MainModel.FileName))
                    {
                        string barCodeImagePath = GetBarCodeConfig();
                        if (barCodeImagePath.IsNotNull() && Directory.Exists(barCodeImagePath))
                        {
                            MainModel.FileName = barCodeImagePath;
                        }
                    }
                    if (string.IsNullOrEmpty(MainModel.FileName))
                    {
                        if (uploadSetting.ImgUploadPath.IsNotNull() && Directory.Exists(uploadSetting.ImgUploadPath))
                        {
                            MainModel.FileName = uploadSetting.ImgUploadPath;
                        }
                    }

                    // The link is shown only when the lookup returns a model with Status true and
                    // a non-null Name; that Name becomes the URL the __L1__ button opens.
                    CommonModel dictionaryInfo = VenusService.GetDictionaryInfo_NoException("ZAA_CENTRAL_CLIENT_VERSION");
                    if (dictionaryInfo.IsNotNull() && dictionaryInfo.Status && dictionaryInfo.Name.IsNotNull())
                    {
                        MainPageInfo.Visiable = Visibility.Visible;
                        MainPageInfo.LinkUrl = dictionaryInfo.Name;
                    }

                    //2.再取出配置中的属性
                    MainModel.MaxUploadDate = uploadSetting.MaxUploadPicDate;
                    MainModel.ExpiredDate = uploadSetting.ScanClientExpiredDate;
                    // Tips reads as the version in parentheses followed by site code @ device key.
                    MainModel.Tips = "挂素版本(" + uploadSetting.Version + ") " + setting.SiteCode + "@" + setting.DeviceKey;
                }
                catch (Exception ex)
                {
                    // Any failure while reading settings shows the full exception text and ends
                    // the process with exit code -1.
                    MessageBox.Show($"程序初始化失败，请稍后重试。原因:\r\n{ex.ToString()}", "程序报错", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    Environment.Exit(-1);
                }
            }
        }

        #region 菜单按钮修改事件

        /// <summary>
        /// 时间算法重试
        /// </summary>
        /// <param name="isStart"></param>
        private void TimeTickRetry(bool isStart)
        {
            if (isStart)
            {
                dispatcherTimer.Start();
            }
            else
            {
                dispatcherTimer.Stop();
            }
            // The chosen state is saved through the provider whether the timer was started or
            // stopped.
            pictureUploadProvider.SaveTimeRetrySetting(isStart);
        }

        /// <summary>
        /// 过期设定
        /// </summary>
        /// <param name="date"></param>
        private void ExpiredAction(int date)
        {
            // All three settings handlers share this pattern: stop a running upload by raising the
            // provider flag and requesting cancellation, save the new value, then ask for a new
            // run. CancelAsync only requests cancellation, so while the worker still reports busy,
            // ReloadWowrk returns without starting a run.
            if (compressWorker.IsBusy)
            {
                pictureUploadProvider.StopCompressImage = true;
                compressWorker.CancelAsync();
            }
            pictureUploadProvider.SaveExpiredDateSetting(date);
            ReloadWowrk();
        }

        /// <summary>
        /// 最大检索日期
        /// </summary>
        /// <param name="date"></param>
        private void MaxUploadAction(int date)
        {
            if (compressWorker.IsBusy)
            {
                pictureUploadProvider.StopCompressImage = true;
                compressWorker.CancelAsync();
            }
            pictureUploadProvider.SaveMaxUploadDateSetting(date);
            ReloadWowrk();
        }

        /// <summary>
        /// 重设路径
        /// </summary>
        /// <param name="path"></param>
        private void ResetPathAction(string path)
        {
            if (compressWorker.IsBusy)
            {
                pictureUploadProvider.StopCompressImage = true;
                compressWorker.CancelAsync();
            }
            pictureUploadProvider.SaveUploadSetting(path);
            ReloadWowrk();
        }

        #endregion

        #region 线程

        /// <summary>
        /// 启动重试的线程动作
        /// </summary>
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            ReloadWowrk();
        }

        #endregion

        #region 手动按钮

        /// <summary>
        /// 初始化页面，第一次加载请求
        /// </summary>
        public void StartTicks()
        {
            var uploadSetting = pictureUploadProvider.PictureUploadCDNService.UploadSetting;
            // When the saved retry value is null, MainModel keeps its current TimeTickRetry.
            if (uploadSetting.TimeTickRetry.IsNotNull())
            {
                MainModel.TimeTickRetry = Convert.ToBoolean(uploadSetting.TimeTickRetry);
            }
            // IsInitaled is set before StartTime, which starts the timer only when retry is
            // enabled.
            MainModel.IsInitaled = true;
            StartTime(MainModel.TimeTickRetry);
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public void StopTicks()
        {
            try
            {
                // If one of these three calls throws, the exception is swallowed and the calls
                // after it are skipped.
                pictureUploadProvider.StopCompressImage = true;
                compressWorker.CancelAsync();
                dispatcherTimer.Stop();
            }
            catch { }
        }

        /// <summary>
        /// 点击按钮触发动作
        /// </summary>
        /// <param name="btn"></param>
        public void DoAction(object btn)
        {
            // The command parameter text picks the action; any other value does nothing.
            string type = btn.ToString();
            if (type == "__OPEN__")
            {
                OpenFolder();
            }
            else if (type == "__START__")
            {
                SwitchUpload();
            }
            else if (type == "__L1__")
            {
                // LinkUrl is set only in SetDefaultValue, when the version lookup succeeded.
                System.Diagnostics.Process.Start(new ProcessStartInfo(MainPageInfo.LinkUrl));
            }
        }

        /// <summary>
        /// 切换上传功能
        /// </summary>
        private void SwitchUpload()
        {
            // ActionType doubles as the button state. Equal to ActionConstantStart means idle, so
            // this branch starts a run; LoadPicture switches it to ActionConstantStop and
            // ResetUploadInfo switches it back.
            if (MainModel.ActionType == MainModel.ActionConstantStart)
            {
                if (MainModel.FileName.IsNull())
                {
                    MessageBox.Show("当前文件目录为空，请重新选定你的图片目录");
                    return;
                }
                else
                {
                    pictureUploadProvider.StopCompressImage = false;
                    ReloadWowrk();
                }
            }
            else
            {
                // The button returns to start at once, without waiting for the worker; the run's
                // completion handler later resets the counters.
                pictureUploadProvider.StopCompressImage = true;
                MainModel.ActionType = MainModel.ActionConstantStart;
                compressWorker.CancelAsync();
            }
        }

        /// <summary>
        /// 启动 设定好的时间
        /// </summary>
        private void StartTime(bool timeTickRetry)
        {
            // This tests MainModel.TimeTickRetry, not the parameter; with retry off, nothing is
            // scheduled.
            if (!MainModel.TimeTickRetry)
            {

            }
            else
            {
                //第一次先跑一遍程序
                if (MainModel.FileName.IsNotNull())
                {
                    // With a folder set, one run is scheduled through DelayWork with a delay of 20
                    // * 1000 = 20000, and the timer then repeats. Both paths go through
                    // ReloadWowrk, so a tick that lands during a run is skipped.
                    DelayWork.DoWork(() =>
                    {
                        ReloadWowrk();
                    }, 20 * 1000);
                }
                dispatcherTimer.Start();
            }
        }

        /// <summary>
        /// 打开文件路径框
        /// </summary>
        private void OpenFolder()
        {
            VistaFolderBrowserDialog dialog = new VistaFolderBrowserDialog();
            if (MainModel.FileName.IsNotNull())
            {
                dialog.SelectedPath = MainModel.FileName;
            }
            else
            {
                // Without a current folder, the dialog opens at the base directory cut at its last
                // backslash: C:\App\bin\ becomes C:\App\bin.
                dialog.SelectedPath = AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.LastIndexOf(@"\"));
            }
            dialog.Description = "请选择文件路径";

            if (dialog.ShowDialog() == true)
            {
                // Cancelling the dialog leaves FileName unchanged.
                MainModel.FileName = dialog.SelectedPath;
            }
        }

        #endregion

        #region 图片上传控制

        /// <summary>
        /// 重新加载执行进程
        /// </summary>
        public void ReloadWowrk()
        {
            // This is the single gate for starting uploads: a busy worker turns every caller into
            // a no-op instead of letting RunWorkerAsync throw InvalidOperationException.
            if (compressWorker.IsBusy)
            {
                return;
            }
            LoadPicture();
        }

        /// <summary>
        /// 加载数据中心的图片路径，遍历压缩图片
        /// </summary>
        public void LoadPicture()
        {
            try
            {
                string path = MainModel.FileName;

                if (path.IsNull())
                {
                    return;
                }
                // Each run saves the folder and clears the stop flag first, so a flag raised by an
                // earlier stop does not carry into the new run.
                pictureUploadProvider.SaveUploadSetting(path);
                pictureUploadProvider.StopCompressImage = false;
                MainModel.ActionType = MainModel.ActionConstantStop;
                MainModel.IsLoadingPicture = MainModel.ShowLoadPictureType;
                compressWorker.WorkerSupportsCancellation = true;
                compressWorker.WorkerReportsProgress = false;
                // Handlers are attached once; attaching them on every run would make one
                // RunWorkerAsync execute the upload and the reset once per earlier attachment.
                if (!workerEventsAttached)
                {
                    compressWorker.DoWork += (object args, DoWorkEventArgs sender) =>
                    {
                        XLogHelper.WriteLine("开始压缩图片", LogLevelEnum.Info);
                        int uplaoded = 0;
                        //累计上传的总数（成功+失败）
                        XLogHelper.WriteLine($"压缩图片：共有{MainModel.TotalCount}张图片需要上传", LogLevelEnum.Info);
                        // UploadFile runs on the worker thread and calls back with each completed
                        // count. AlreadyUploadCount keeps growing across runs because
                        // ResetUploadInfo does not clear it, while uplaoded counts this run only.
                        pictureUploadProvider.UploadFile(MainModel.FileName, (uploadCount) =>
                        {
                            //单个完成上传
                            MainModel.AlreadyUploadCount += uploadCount;
                            uplaoded += uploadCount;
                            // This is the truncated percentage of TotalCount done in this run: 3
                            // of 12 gives 300 / 12 = 25, and 5 of 12 gives 41.67, stored as 41.
                            MainModel.Uploaded = (int)Math.Truncate((uplaoded * 100d) / MainModel.TotalCount);
                        });

                        // Set to 100 once UploadFile returns, whether it finished or was stopped
                        // early.
                        MainModel.Uploaded = 100;
                    };
                    compressWorker.RunWorkerCompleted += (object args, RunWorkerCompletedEventArgs sender) =>
                    {
                        // Runs after every run, cancelled or not, putting the button back to start
                        // and hiding the loading indicator.
                        ResetUploadInfo();
                    };
                    workerEventsAttached = true;
                }
                compressWorker.RunWorkerAsync();
            }
            catch { }
        }

        /// <summary>
        /// 获取条码系统配置的图片保存路径
        /// </summary>
        /// <returns></returns>
        private string GetBarCodeConfig()
        {
            try
            {
                var baseDir = AppDomain.CurrentDomain.BaseDirectory;
                var dirBase = new DirectoryInfo(baseDir);
                // The search covers the folders beside the application folder: the parent of the
                // base directory is listed, not the base directory itself.
                var demoDir = dirBase.Parent;
                // The pattern is matched against the whole path, case-insensitive, and the first
                // match wins. If the parent path itself contains DrarelorScan plus digits, every
                // subfolder matches.
                var existBarCodeConfig = Array.Find(demoDir.GetDirectories(), item => Regex.Match(item.FullName, @"DrarelorScan\d+", RegexOptions.IgnoreCase).Success);
                if (existBarCodeConfig != null)
                {//只取第一分组
                    // The first matching folder's XML config is read and its ImageSavePath2 is
                    // returned.
                    SystemVo xmlModel = BarCodeService.SystemService.GetFromXML(existBarCodeConfig.FullName);
                    return xmlModel.ImageSavePath2;
                }
            }
            catch (Exception ex)
            {
                XLogHelper.WriteLine($"获取图片路径失败：{ex}", LogLevelEnum.Info);
            }
            // No matching folder, or any exception, yields an empty string, which fails the
            // Directory.Exists check in SetDefaultValue.
            return string.Empty;

        }

        /// <summary>
        /// 重设上传数据
        /// </summary>
        public void ResetUploadInfo()
        {
            // Clears the per-run counters and restores the idle button and indicator;
            // AlreadyUploadCount is left as is.
            MainModel.TotalCount = 0;
            MainModel.FailedCount = 0;
            MainModel.SuccessfulCount = 0;
            MainModel.Uploaded = 0;
            MainModel.ActionType = MainModel.ActionConstantStart;
            MainModel.IsLoadingPicture = MainModel.HideLoadPictureType;
        }
        #endregion
    }
}
