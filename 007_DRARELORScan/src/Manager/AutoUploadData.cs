/*
 * Runs eight separate upload countdowns, one per scan type, each held in a public TimeSpan that
 * its tick handler lowers by one second. Each tick first sends the remaining time as "h:m:s" text
 * through evenAutoUploadStrTime and then decrements. When the span drops below zero it is reloaded
 * from the minutes and seconds stored by the matching get…Countdown method, and the matching
 * static IsStartTime flag is set to false. Callers set the starting span and the reload values
 * before the timer runs. The get… form methods keep references to forms and scan controls, and
 * OnAutoUploadSucess passes an uploaded count on to subscribers.
 */
using System;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using DevExpress.XtraEditors;
using DRARELOR.Scan.Utilities;
using DRARELOR.GatewayAgent;

namespace DRARELOR.Scan.Manager
{
    /// <summary>
    /// 自动上传
    /// </summary>
    public class AutoUploadData
    {
        #region 继承的变量
        /// <summary>
        /// Three helpers, one per SQLite connection string in DrarelorDataBaseUtil, created along
        /// with each AutoUploadData instance.
        /// </summary>
        SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        SqLiteHelper dbHelperForDrarelorScanBak = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection);

        /// <summary>
        /// Remaining time of each countdown, lowered by one second per tick in the matching
        /// handler. A field left at its default of zero expires on the first tick: it shows
        /// "0:0:0", drops to −1 s and is reloaded at once.
        /// </summary>
        public TimeSpan tsSiteFeeScan;
        public TimeSpan tsElectronicBalanceScan;
        public TimeSpan tsUCScanCome;
        public TimeSpan tsUCScanDisp;
        public TimeSpan tsUCScanRec;
        public TimeSpan tsUCScanSend;
        public TimeSpan tsHaseeBalanceScan;
        public TimeSpan tsHaseeRecWeighScan;

        /// <summary>
        /// 站点扫描总数
        /// </summary>
        private int siteFeeScanWillUploadCount = 0;
        /// <summary>
        /// 电子秤总数
        /// </summary>
        private int electronicBalanceScanWillUploadCount = 0;
        /// <summary>
        /// 来件扫描总数
        /// </summary>
        private int uCScanComeWillUploadCount = 0;
        /// <summary>
        /// 装车扫描总数
        /// </summary>
        private int uCScanDispWillUploadCount = 0;
        /// <summary>
        /// 签收扫描总数
        /// </summary>
        private int uCScanRecWillUploadCount = 0;
        /// <summary>
        /// 发件扫描总数
        /// </summary>
        private int uCScanSendWillUploadCount = 0;
        /// <summary>
        /// 捷点装车扫描总数
        /// </summary>
        private int haseeBalanceScanWillUploadCount = 0;
        /// <summary>
        /// 捷点签收扫描总数
        /// </summary>
        private int haseeRecWeighScanWillUploadCount = 0;

        /// <summary>
        /// 站点扫描已上传数
        /// </summary>
        private int siteFeeScanAlreadyUploadCount = 0;
        /// <summary>
        /// 电子秤已上传数
        /// </summary>
        private int electronicBalanceScanAlreadyUploadCount = 0;
        /// <summary>
        /// 来件扫描已上传数
        /// </summary>
        private int uCScanComeAlreadyUploadCount = 0;
        /// <summary>
        /// 装车扫描已上传数
        /// </summary>
        private int uCScanDispAlreadyUploadCount = 0;
        /// <summary>
        /// 签收扫描已上传数
        /// </summary>
        private int uCScanRecAlreadyUploadCount = 0;
        /// <summary>
        /// 发件扫描已上传数
        /// </summary>
        private int uCScanSendAlreadyUploadCount = 0;
        /// <summary>
        /// 捷点装车扫描已上传数
        /// </summary>
        private int haseeBalanceScanAlreadyUploadCount = 0;
        /// <summary>
        /// 捷点签收扫描已上传数
        /// </summary>
        private int haseeRecWeighScanAlreadyUploadCount = 0;

        /// <summary>
        /// 上传日志
        /// </summary>
        private string uploadStatus = string.Empty;

        /// <summary>
        /// 延迟上传sqlite查询条件（5分钟前的数据才会被自动上传）
        /// </summary>
        private string delayUploadSqlStr = "datetime(scan_date) < datetime('now', 'localtime',\"" + (-5) + " minute\")";

        /// <summary>
        /// 当前页面的自动上传时间
        /// </summary>
        private int delayTime = 60000;
        /// <summary>
        /// 站点扫描的等待计时状态  false：正在计时进行处理；true：等待计时结束开始处理
        /// </summary>
        public static bool siteFeeScanIsStartTime = true;
        /// <summary>
        /// 电子秤扫描的等待计时状态  false：正在计时进行处理；true：等待计时结束开始处理
        /// </summary>
        public static bool electronicBalanceScanIsStartTime = true;
        /// <summary>
        /// 来件扫描的等待计时状态  false：正在计时进行处理；true：等待计时结束开始处理
        /// </summary>
        public static bool uCScanComeIsStartTime = true;
        /// <summary>
        /// 装车扫描的等待计时状态  false：正在计时进行处理；true：等待计时结束开始处理
        /// </summary>
        public static bool uCScanDispIsStartTime = true;
        /// <summary>
        /// 签收扫描的等待计时状态  false：正在计时进行处理；true：等待计时结束开始处理
        /// </summary>
        public static bool uCScanRecIsStartTime = true;
        /// <summary>
        /// 发件扫描的等待计时状态  false：正在计时进行处理；true：等待计时结束开始处理
        /// </summary>
        public static bool uCScanSendIsStartTime = true;
        /// <summary>
        /// 捷点装车扫描的等待计时状态  false：正在计时进行处理；true：等待计时结束开始处理
        /// </summary>
        public static bool haseeBalanceScanIsStartTime = true;
        /// <summary>
        /// 捷点签收扫描的等待计时状态  false：正在计时进行处理；true：等待计时结束开始处理
        /// </summary>
        public static bool haseeRecWeighScanIsStartTime = true;

        /// <summary>
        /// 取消自动上传的标志
        /// </summary>
        public static bool isCancelUpload = false;

        /// <summary>
        /// 站点扫描自动上传倒计时的分钟
        /// </summary>
        public int tsSiteFeeScanCountdownMinutes = 0;
        /// <summary>
        /// 站点扫描自动上传倒计时的秒数
        /// </summary>
        public int tsSiteFeeScanCountdownSeconds = 0;

        /// <summary>
        /// 电子秤自动上传倒计时的分钟
        /// </summary>
        public int tsElectronicBalanceScanCountdownMinutes = 0;
        /// <summary>
        /// 电子秤自动上传倒计时的秒数
        /// </summary>
        public int tsElectronicBalanceScanCountdownSeconds = 0;

        /// <summary>
        /// 来件扫描自动上传倒计时的分钟
        /// </summary>
        public int tsUCScanComeCountdownMinutes = 0;
        /// <summary>
        /// 来件扫描自动上传倒计时的秒数
        /// </summary>
        public int tsUCScanComeCountdownSeconds = 0;

        /// <summary>
        /// 装车扫描自动上传倒计时的分钟
        /// </summary>
        public int tsUCScanDispCountdownMinutes = 0;
        /// <summary>
        /// 装车扫描自动上传倒计时的秒数
        /// </summary>
        public int tsUCScanDispCountdownSeconds = 0;

        /// <summary>
        /// 签收扫描自动上传倒计时的分钟
        /// </summary>
        public int tsUCScanRecCountdownMinutes = 0;
        /// <summary>
        /// 签收扫描自动上传倒计时的秒数
        /// </summary>
        public int tsUCScanRecCountdownSeconds = 0;

        /// <summary>
        /// 发件扫描自动上传倒计时的分钟
        /// </summary>
        public int tsUCScanSendCountdownMinutes = 0;
        /// <summary>
        /// 发件扫描自动上传倒计时的秒数
        /// </summary>
        public int tsUCScanSendCountdownSeconds = 0;

        /// <summary>
        /// 捷点装车扫描自动上传倒计时的分钟
        /// </summary>
        public int tsHaseeBalanceScanCountdownMinutes = 0;
        /// <summary>
        /// 捷点装车扫描自动上传倒计时的秒数
        /// </summary>
        public int tsHaseeBalanceScanCountdownSeconds = 0;

        /// <summary>
        /// 捷点签收扫描自动上传倒计时的分钟
        /// </summary>
        public int tsHaseeRecWeighScanCountdownMinutes = 0;
        /// <summary>
        /// 捷点签收扫描自动上传倒计时的秒数
        /// </summary>
        public int tsHaseeRecWeighScanCountdownSeconds = 0;
        #endregion

        #region 自动上传数据
        public void AutoUpLoadForSiteFeeScan(object objUrl)
        {
            
        }
        public void AutoUpLoadForElectronicBalanceScan(object objUrl)
        {
            
        }
        public void AutoUpLoadForHaseeBalanceScan(object objUrl)
        {
            
        }
        public void AutoUpLoadForHaseeRecWeighScan(object objUrl)
        {
            
        }
        public void AutoUpLoadForBarcodeReaderScanCome(object objUrl)
        {
            
        }
        public void AutoUpLoadForBarcodeReaderScanDisp(object objUrl)
        {
            
        }
        public void AutoUpLoadForBarcodeReaderScanRec(object objUrl)
        {
            
        }
        public void AutoUpLoadForBarcodeReaderScanSend(object objUrl)
        {
            
        }
        #endregion

    #region 取得对应窗体对象
        /// <summary>
        /// Holds the form last passed to getFrmSiteFeeScan and stays null until that call.
        /// </summary>
        FrmSiteFeeScan _frmSiteFeeScan;
        /// <summary>
        /// 取得事件触发源对象
        /// </summary>
        /// <param name="frmSiteFeeScan"></param>
        public void getFrmSiteFeeScan(FrmSiteFeeScan frmSiteFeeScan)
        {
            _frmSiteFeeScan = frmSiteFeeScan;
        }

        /// <summary>
        /// Holds the form last passed to getFrmElectronicBalanceScan and stays null until that
        /// call.
        /// </summary>
        FrmElectronicBalanceScan _frmElectronicBalanceScan;
        /// <summary>
        /// 取得事件触发源对象
        /// </summary>
        /// <param name="frmElectronicBalanceScan"></param>
        public void getFrmElectronicBalanceScan(FrmElectronicBalanceScan frmElectronicBalanceScan)
        {
            _frmElectronicBalanceScan = frmElectronicBalanceScan;
        }

        /// <summary>
        /// Shared by getUCScanSend, getUCScanDisp, getUCScanRec and getUCScanCome, so each of those
        /// calls replaces the form stored by the one before it.
        /// </summary>
        FrmBarcodeReaderScan _frmBarcodeReaderScan;
        /// <summary>
        /// Each control field is written only by its own get method and stays null until that
        /// method runs.
        /// </summary>
        UserControls.UCScanCome _uCScanCome;
        UserControls.UCScanDisp _uCScanDisp;
        UserControls.UCScanRec _uCScanRec;
        UserControls.UCScanSend _uCScanSend;
        /// <summary>
        /// 取得事件触发源对象
        /// </summary>
        /// <param name="frmBarcodeReaderScan"></param>
        /// <param name="uCScanSend"></param>
        public void getUCScanSend(FrmBarcodeReaderScan frmBarcodeReaderScan, UserControls.UCScanSend uCScanSend)
        {
            _frmBarcodeReaderScan = frmBarcodeReaderScan;
            _uCScanSend = uCScanSend;
        }
        /// <summary>
        /// 取得事件触发源对象
        /// </summary>
        /// <param name="frmBarcodeReaderScan"></param>
        /// <param name="uCScanDisp"></param>
        public void getUCScanDisp(FrmBarcodeReaderScan frmBarcodeReaderScan, UserControls.UCScanDisp uCScanDisp)
        {
            _frmBarcodeReaderScan = frmBarcodeReaderScan;
            _uCScanDisp = uCScanDisp;
        }
        /// <summary>
        /// 取得事件触发源对象
        /// </summary>
        /// <param name="frmBarcodeReaderScan"></param>
        /// <param name="uCScanRec"></param>
        public void getUCScanRec(FrmBarcodeReaderScan frmBarcodeReaderScan, UserControls.UCScanRec uCScanRec)
        {
            _frmBarcodeReaderScan = frmBarcodeReaderScan;
            _uCScanRec = uCScanRec;
        }
        /// <summary>
        /// 取得事件触发源对象
        /// </summary>
        /// <param name="uCScanCome"></param>
        public void getUCScanCome(FrmBarcodeReaderScan frmBarcodeReaderScan, UserControls.UCScanCome uCScanCome)
        {
            _frmBarcodeReaderScan = frmBarcodeReaderScan;
            _uCScanCome = uCScanCome;
        }

        /// <summary>
        /// Holds the form last passed to getFrmHaseeBalanceScan and stays null until that call.
        /// </summary>
        FrmHaseeBalanceScan _frmHaseeBalanceScan;
        /// <summary>
        /// 取得事件触发源对象
        /// </summary>
        /// <param name="frmHaseeBalanceScan"></param>
        public void getFrmHaseeBalanceScan(FrmHaseeBalanceScan frmHaseeBalanceScan)
        {
            _frmHaseeBalanceScan = frmHaseeBalanceScan;
        }

        /// <summary>
        /// Holds the form last passed to getFrmHaseeRecWeighScan and stays null until that call.
        /// </summary>
        FrmHaseeRecWeighScan _frmHaseeRecWeighScan;
        /// <summary>
        /// 取得事件触发源对象
        /// </summary>
        /// <param name="frmHaseeRecWeighScan"></param>
        public void getFrmHaseeRecWeighScan(FrmHaseeRecWeighScan frmHaseeRecWeighScan)
        {
            _frmHaseeRecWeighScan = frmHaseeRecWeighScan;
        }
    #endregion

    #region 自动上传成功的事件通知
        /// <summary>
        /// Subscribers receive the count handed to OnAutoUploadSucess unchanged.
        /// </summary>
        public event AutoUploadSucessEventHandler eventAutoUploadSucess;
        /// <summary>
        /// 自动上传数据成功后发送的事件
        /// </summary>
        /// <param name="alreadyUploadCount">已上传数据总数</param>
        public void OnAutoUploadSucess(int alreadyUploadCount)
        {
            // With no subscriber the raise is skipped, so the call does nothing.
            if (eventAutoUploadSucess != null)
            {
                eventAutoUploadSucess(alreadyUploadCount);
            }
        }
        public delegate void AutoUploadSucessEventHandler(int alreadyUploadCount);

    #endregion

    #region 计时器上传
        /// <summary>
        /// All eight tick handlers raise this one event. A subscriber therefore gets the
        /// remaining-time text of every running countdown, with nothing marking which scan type it
        /// came from.
        /// </summary>
        public event AutoUploadStrTimeEventHandler evenAutoUploadStrTime;
        /// <summary>
        /// 发送自动上传倒计时时间的事件
        /// </summary>
        /// <param name="strTime">倒计时时间</param>
        public void OnAutoUploadStrTime(string strTime)
        {
            // Skipped when nobody subscribes; the tick handlers still decrement and reload their
            // countdowns.
            if (evenAutoUploadStrTime != null)
            {
                evenAutoUploadStrTime(strTime);
            }
        }
        public delegate void AutoUploadStrTimeEventHandler(string strTime);

        /// <summary>
        /// 站点扫描计时器上传——站点扫描执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerSiteFeeScan_Tick(object sender, EventArgs e)
        {
            // Parts are joined without zero padding, so 1 minute 5 seconds is sent as "0:1:5". The
            // text is the value before this tick's decrement.
            string getTime = tsSiteFeeScan.Hours + ":" + tsSiteFeeScan.Minutes + ":" + tsSiteFeeScan.Seconds;
            OnAutoUploadStrTime(getTime);
            tsSiteFeeScan = tsSiteFeeScan.Subtract(new TimeSpan(0, 0, 1));
            // The test is for below zero, so the tick that shows 0:0:0 is the one that expires.
            // Starting from 0:0:2, the ticks show 0:0:2, 0:0:1 and 0:0:0, and the third one
            // reloads.
            if (tsSiteFeeScan.TotalSeconds < 0)
            {
                // Reloads from the values last stored by getSiteFeeScanCountdown. The TimeSpan
                // constructor carries overflow, so 90 minutes and 0 seconds become 1:30:0. The
                // reloaded value is first shown on the next tick.
                tsSiteFeeScan = new TimeSpan(0, tsSiteFeeScanCountdownMinutes, tsSiteFeeScanCountdownSeconds);
                // The flag is static, so clearing it affects every AutoUploadData instance. This
                // class never sets it back to true.
                siteFeeScanIsStartTime = false;
            }
        }
        /// <summary>
        /// Only stores the reload values and leaves the running tsSiteFeeScan alone, so new values
        /// take effect after the current countdown expires.
        /// </summary>
        public void getSiteFeeScanCountdown(int countdownMinutes, int countdownSeconds)
        {
            tsSiteFeeScanCountdownMinutes = countdownMinutes;
            tsSiteFeeScanCountdownSeconds = countdownSeconds;
        }

        /// <summary>
        /// 计时器上传——电子秤扫描执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerElectronicBalanceScan_Tick(object sender, EventArgs e)
        {
            // Same display-then-decrement cycle as the site-fee handler, driven by
            // tsElectronicBalanceScan; its text goes out on the shared event too.
            string getTime = tsElectronicBalanceScan.Hours + ":" + tsElectronicBalanceScan.Minutes + ":" + tsElectronicBalanceScan.Seconds;
            OnAutoUploadStrTime(getTime);
            tsElectronicBalanceScan = tsElectronicBalanceScan.Subtract(new TimeSpan(0, 0, 1));
            if (tsElectronicBalanceScan.TotalSeconds < 0)
            {
                // If both reload values are 0 the span is reset to zero, so every later tick shows
                // 0:0:0, expires again and clears the flag again.
                tsElectronicBalanceScan = new TimeSpan(0, tsElectronicBalanceScanCountdownMinutes, tsElectronicBalanceScanCountdownSeconds);
                // Clears the static electronic-balance flag, which all instances share.
                electronicBalanceScanIsStartTime = false;
            }
        }
        /// <summary>
        /// Stores reload values only. A negative argument gives a negative span: after the reload
        /// the next tick shows, for example, "0:0:-5" and expires again straight away.
        /// </summary>
        public void getElectronicBalanceScanCountdown(int countdownMinutes, int countdownSeconds)
        {
            tsElectronicBalanceScanCountdownMinutes = countdownMinutes;
            tsElectronicBalanceScanCountdownSeconds = countdownSeconds;
        }

        /// <summary>
        /// 计时器上传——捷点装车执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerHaseeBalanceScan_Tick(object sender, EventArgs e)
        {
            // Same cycle, applied to tsHaseeBalanceScan.
            string getTime = tsHaseeBalanceScan.Hours + ":" + tsHaseeBalanceScan.Minutes + ":" + tsHaseeBalanceScan.Seconds;
            OnAutoUploadStrTime(getTime);
            tsHaseeBalanceScan = tsHaseeBalanceScan.Subtract(new TimeSpan(0, 0, 1));
            if (tsHaseeBalanceScan.TotalSeconds < 0)
            {
                // Hours are always passed as 0, so the displayed hours can only come from a
                // minutes value of 60 or more.
                tsHaseeBalanceScan = new TimeSpan(0, tsHaseeBalanceScanCountdownMinutes, tsHaseeBalanceScanCountdownSeconds);
                // Clears the static flag for this countdown, which all instances share.
                haseeBalanceScanIsStartTime = false;
            }
        }
        /// <summary>
        /// Stores reload values that are read at the next expiry of tsHaseeBalanceScan.
        /// </summary>
        public void getHaseeBalanceScanCountdown(int countdownMinutes, int countdownSeconds)
        {
            tsHaseeBalanceScanCountdownMinutes = countdownMinutes;
            tsHaseeBalanceScanCountdownSeconds = countdownSeconds;
        }

        /// <summary>
        /// 计时器上传——捷点签收方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerHaseeRecWeighScan_Tick(object sender, EventArgs e)
        {
            // Same cycle for tsHaseeRecWeighScan. A 2-minute countdown first shows 0:2:0, shows
            // 0:0:0 on the 121st tick and reloads on that same tick.
            string getTime = tsHaseeRecWeighScan.Hours + ":" + tsHaseeRecWeighScan.Minutes + ":" + tsHaseeRecWeighScan.Seconds;
            OnAutoUploadStrTime(getTime);
            tsHaseeRecWeighScan = tsHaseeRecWeighScan.Subtract(new TimeSpan(0, 0, 1));
            if (tsHaseeRecWeighScan.TotalSeconds < 0)
            {
                tsHaseeRecWeighScan = new TimeSpan(0, tsHaseeRecWeighScanCountdownMinutes, tsHaseeRecWeighScanCountdownSeconds);
                // Clears the static flag for this countdown, which all instances share.
                haseeRecWeighScanIsStartTime = false;
            }
        }
        /// <summary>
        /// Stores reload values for tsHaseeRecWeighScan only.
        /// </summary>
        public void getHaseeRecWeighScanCountdown(int countdownMinutes, int countdownSeconds)
        {
            tsHaseeRecWeighScanCountdownMinutes = countdownMinutes;
            tsHaseeRecWeighScanCountdownSeconds = countdownSeconds;
        }

        #region 协同快件扫描-计时器上传事件
        /// <summary>
        ///计时器上传——来件扫描执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerrUCScanCome_Tick(object sender, EventArgs e)
        {
            // Same cycle for the tsUCScanCome countdown.
            string getTime = tsUCScanCome.Hours + ":" + tsUCScanCome.Minutes + ":" + tsUCScanCome.Seconds;
            OnAutoUploadStrTime(getTime);
            tsUCScanCome = tsUCScanCome.Subtract(new TimeSpan(0, 0, 1));
            if (tsUCScanCome.TotalSeconds < 0)
            {
                // Reloads from the values given to getUCScanComeCountdown and clears
                // uCScanComeIsStartTime for all instances.
                tsUCScanCome = new TimeSpan(0, tsUCScanComeCountdownMinutes, tsUCScanComeCountdownSeconds);
                uCScanComeIsStartTime = false;
            }
        }
        /// <summary>
        /// Call this before the first expiry; otherwise the reload is 0:0:0 and the countdown
        /// expires on every tick.
        /// </summary>
        public void getUCScanComeCountdown(int countdownMinutes, int countdownSeconds)
        {
            tsUCScanComeCountdownMinutes = countdownMinutes;
            tsUCScanComeCountdownSeconds = countdownSeconds;
        }

        /// <summary>
        /// 计时器上传——装车扫描执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerUCScanDisp_Tick(object sender, EventArgs e)
        {
            // Same cycle for the tsUCScanDisp countdown.
            string getTime = tsUCScanDisp.Hours + ":" + tsUCScanDisp.Minutes + ":" + tsUCScanDisp.Seconds;
            OnAutoUploadStrTime(getTime);
            tsUCScanDisp = tsUCScanDisp.Subtract(new TimeSpan(0, 0, 1));
            if (tsUCScanDisp.TotalSeconds < 0)
            {
                // Reloads from getUCScanDispCountdown values and clears uCScanDispIsStartTime for
                // all instances.
                tsUCScanDisp = new TimeSpan(0, tsUCScanDispCountdownMinutes, tsUCScanDispCountdownSeconds);
                uCScanDispIsStartTime = false;
            }
        }
        /// <summary>
        /// Stores reload values without touching the running tsUCScanDisp.
        /// </summary>
        public void getUCScanDispCountdown(int countdownMinutes, int countdownSeconds)
        {
            tsUCScanDispCountdownMinutes = countdownMinutes;
            tsUCScanDispCountdownSeconds = countdownSeconds;
        }

        /// <summary>
        /// 计时器上传——签收扫描执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerUCScanRec_Tick(object sender, EventArgs e)
        {
            // Same cycle for the tsUCScanRec countdown.
            string getTime = tsUCScanRec.Hours + ":" + tsUCScanRec.Minutes + ":" + tsUCScanRec.Seconds;
            OnAutoUploadStrTime(getTime);
            tsUCScanRec = tsUCScanRec.Subtract(new TimeSpan(0, 0, 1));
            if (tsUCScanRec.TotalSeconds < 0)
            {
                // Reloads from getUCScanRecCountdown values and clears uCScanRecIsStartTime for
                // all instances.
                tsUCScanRec = new TimeSpan(0, tsUCScanRecCountdownMinutes, tsUCScanRecCountdownSeconds);
                uCScanRecIsStartTime = false;
            }
        }
        /// <summary>
        /// Stores reload values without touching the running tsUCScanRec.
        /// </summary>
        public void getUCScanRecCountdown(int countdownMinutes, int countdownSeconds)
        {
            tsUCScanRecCountdownMinutes = countdownMinutes;
            tsUCScanRecCountdownSeconds = countdownSeconds;
        }

        /// <summary>
        /// 计时器上传——发件扫描执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerUCScanSend_Tick(object sender, EventArgs e)
        {
            // Same cycle for the tsUCScanSend countdown.
            string getTime = tsUCScanSend.Hours + ":" + tsUCScanSend.Minutes + ":" + tsUCScanSend.Seconds;
            OnAutoUploadStrTime(getTime);
            tsUCScanSend = tsUCScanSend.Subtract(new TimeSpan(0, 0, 1));
            if (tsUCScanSend.TotalSeconds < 0)
            {
                // Reloads from getUCScanSendCountdown values and clears uCScanSendIsStartTime for
                // all instances.
                tsUCScanSend = new TimeSpan(0, tsUCScanSendCountdownMinutes, tsUCScanSendCountdownSeconds);
                uCScanSendIsStartTime = false;
            }
        }
        /// <summary>
        /// Stores reload values without touching the running tsUCScanSend.
        /// </summary>
        public void getUCScanSendCountdown(int countdownMinutes, int countdownSeconds)
        {
            tsUCScanSendCountdownMinutes = countdownMinutes;
            tsUCScanSendCountdownSeconds = countdownSeconds;
        }
        #endregion

    #endregion

    }
}
