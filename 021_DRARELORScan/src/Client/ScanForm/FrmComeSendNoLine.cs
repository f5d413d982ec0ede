/*
 * Runs a scanning workstation where each accepted waybill becomes two upload records: a CengHuan
 * record linked to the previous site, and a Normal record linked to the next site and carrying the
 * truck's seal. Pressing Enter in the code box goes through the base BuildModel into OnBuildModel.
 * OnBuildModel validates the code and queues or updates both records through ScanService,
 * BillOperationService and DataService. The list view is rebuilt from DataService on every scan,
 * on upload results and on a 3-second timer. The two site boxes keep their resolved site in Tag as
 * tuples, which OnBuildModel, GetFO and GetDeviceMonitorData read. A checkbox switches between the
 * single truck control and the multi-route batch grid, and the chosen sites and options are saved
 * on close and restored on load.
 */
using CxFlatUI;
using DRARELOR.Scan.ClientData.Properties;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Log;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Req;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;

using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.ScanForm
{
    public class FrmComeSendNoLine : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        #region 表单数据区
        /// <summary>
        /// Backing store for Setting2; the constructor that takes a scan service fills it from
        /// Setting2.Current, and thresholds, history size, weight limits and the multi-route mode
        /// are all read from it.
        /// </summary>
        private Setting2 setting2;
        /// <summary>
        /// True while the overstock warning scrolls; GetConfig sets it and uses it on the next tick
        /// to decide whether to move the labels.
        /// </summary>
        private bool rolling = false;
        /// <summary>
        /// Set once in Load. CircleArr.CheckBill uses it as the start point when looking for an
        /// earlier record, and ScanStat uses it to compute elapsed time.
        /// </summary>
        private DateTime OpenTime;
        /// <summary>
        /// Created in SetMultipleCenterTruckVisable during Load, then reused. OnBuildModel, the
        /// multi-route checkbox handler and the batch button all dereference it, so they depend on
        /// Load having run first.
        /// </summary>
        private FrmBatchCenterCarNoLineGrid frmBatchCenterCarGrid;
        #endregion
        #region 全局常量
        /// <summary>
        /// Marquee text shown in labelStart; GetConfig replaces it with the backlog warning or the
        /// default scanning message.
        /// </summary>
        private string textstr = $"正在扫描揽件...";
        /// <summary>
        /// 最后扫描时的来源
        /// </summary>
        private string LastSource = "";

        #endregion
        #region 表单动态设置属性
        /// <summary>
        /// Plain wrapper over setting2 with no extra logic.
        /// </summary>
        public Setting2 Setting2
        {
            get
            {
                return setting2;
            }

            set
            {
                setting2 = value;
            }
        }
        #endregion
        #region 构造函数支持
        /// <summary>
        /// Only builds the controls. No hover handlers, timer or Setting2 assignment happen here,
        /// unlike the overload below.
        /// </summary>
        public FrmComeSendNoLine() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the combo-box hover and focus handlers, takes the current Setting2 and starts the
        /// periodic list refresh.
        /// </summary>
        public FrmComeSendNoLine(IScanService scan) : base(scan)
        {
            textstr = $"正在扫描揽件...";
            LastSource = "";
            InitializeComponent();
            cbGoods.MouseEnter += cbGoods_MouseEnter;
            cbGoods.MouseLeave += cbGoods_MouseLeave;
            cbGoods.LostFocus += cbGoods_LostFocus;
            cbClass.MouseEnter += cbClass_MouseEnter;
            cbClass.MouseLeave += cbClass_MouseLeave;
            cbClass.LostFocus += cbClass_LostFocus;
            Setting2 = Setting2.Current;
            // A System.Timers.Timer raises Elapsed on a thread-pool thread every 3000 ms, so
            // RefreshDGV is entered off the UI thread.
            System.Timers.Timer timer = new System.Timers.Timer(3000);
            timer.Elapsed += Timer_Elapsed;
            timer.Start();
            // The timer is only a local variable, so it is tied to the form's Disposed event;
            // otherwise it would keep firing after the form is gone.
            this.Disposed += (s, args) => timer.Dispose();
        }

        /// <summary>
        /// Periodic refresh so that status changes coming back from uploads appear even when no new
        /// scans arrive.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            RefreshDGV();
        }

        #endregion
        #region 方法支持

        #region 表单
        /// <summary>
        /// Startup order matters: CircleArr must exist before any scan, the truck control callbacks
        /// must be hooked before SetFO pushes a site into it, and the batch grid is created last.
        /// </summary>
        private void FrmComeSend_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine($"{Feature} FrmComeSend_Load");

            OpenTime = GlobalCfg.GetSystemCurrentDate();
            this.comBoxUploadSecond.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            comBoxUploadSecond.SelectedIndex = 0;
            // History size defaults to 1000 and uses Setting2.HistoryCount only when it is in
            // 1..1000. For example, 300 gives 300, while 0 or 1500 gives 1000.
            int historyCount = 1000;
            int sysHCount = Setting2.HistoryCount;
            if (sysHCount > 0 && sysHCount <= 1000)
            {
                historyCount = sysHCount;
            }
            // CircleArr is the duplicate-scan memory; OnBuildModel checks and adds keys to it, and
            // btnDelete removes them.
            CircleArr = new CircleArrHelper(historyCount);

            //加载货物、班次、揽件单位数据
            BindGoods(cbGoods);
            BindClasses(cbClass);
            CheckDefault_GoodsClasses(cbGoods, cbClass);
            ShowLbl();
            // Special config 6 for this site and device decides whether the previous site is
            // mandatory. Here it only shows the marker; OnBuildModel queries it again and enforces
            // it.
            bool flag = VenusService.GetSpecialConfig(User.Current.SiteCode, Device.DeviceKey, 6);
            lblUpSiteRequired.Visible = false;
            if (flag)
            {
                lblUpSiteRequired.Visible = true;
            }

            ScanService.ShowErrorMsg(labelStart);

            cUcSiteTruckControl.InitialationControl(Feature);
            // Each of the three truck-control events restarts the truck weight panel's ticking;
            // the task-created one can also pass it the current truck's details.
            cUcSiteTruckControl.InputingTiggerAction += cUcSiteTruckControl1_InputingTiggerAction;
            cUcSiteTruckControl.CompletedAction += cUcSiteTruckControl1_CompletedAction;
            cUcSiteTruckControl.TaskCreatedAction += cUcSiteTruckControl1_TaskCreatedAction;

            // Saved state is restored only when it includes a next-site code; otherwise the cursor
            // starts in the previous-site box.
            CommonScanFO model = ScanFormHistoryService.Get(Feature);
            if (model != null && model.NextSiteCode.IsNotNull())
            {
                SetFO(model);
            }
            else
            {
                txtUpSite.Focus();
            }

            // Must run after cUcSiteTruckControl is initialised, because setting the checkbox can
            // fire its handler, which asks that control about pending data.
            SetMultipleCenterTruckVisable();
        }

        /// <summary>
        /// Returning false cancels the close. That happens only when the cache still holds Ready or
        /// Fail items and the user answers No.
        /// </summary>
        public override bool Cus_Closing()
        {
            int num = DataService.Ready + DataService.Fail;
            if (num > 0 && MessageBox.Show(string.Format("本操作台缓存中有[{0}]单，关闭窗口将可能导致单号丢失，确定要关闭窗口吗？", num), "退出警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
            // Unhooks the combo handlers, so a combo can't be left registered as a message filter
            // after the form closes.
            cbGoods.MouseEnter -= cbGoods_MouseEnter;
            cbGoods.MouseLeave -= cbGoods_MouseLeave;
            cbGoods.LostFocus -= cbGoods_LostFocus;
            cbClass.MouseEnter -= cbClass_MouseEnter;
            cbClass.MouseLeave -= cbClass_MouseLeave;
            cbClass.LostFocus -= cbClass_LostFocus;
            // Persists the current sites, goods, class and upload interval under Feature; Load
            // restores them through SetFO.
            CommonScanFO model = GetFO();
            ScanFormHistoryService.Set(Feature, model);

            // Releases the scale unconditionally, whether or not automatic weighing was on.
            WeightStatic.WeightChanged -= GetWeight;
            WeightStatic.Dispose();
            return true;
        }

        #endregion
        #region 实时状态扫描
        /// <summary>
        /// Starts a background loop that calls GetConfig on the UI thread every 400 ms until
        /// panelrolling is disposed. Any exception ends the loop silently.
        /// </summary>
        public void ShowLbl()
        {
            Task.Run(() =>
            {
                try
                {
                    while (!this.panelrolling.IsDisposed)
                    {
                        if (panelrolling.InvokeRequired)
                        {
                            // Invoke blocks this worker until GetConfig has run on the UI thread,
                            // so ticks never overlap.
                            panelrolling.Invoke(new show(GetConfig));
                        }
                        Thread.Sleep(400);
                    }
                }
                catch
                {
                }
            });
        }
        /// <summary>
        /// Runs on each marquee tick. With Overstock set to 1 it compares the backlog (Fail +
        /// Ready) against OverstockWarnCount. For example, a limit of 200 with 150 Ready and 60
        /// Fail gives 210, which switches to the warning and starts scrolling. When Overstock is
        /// not 1, textstr and rolling keep whatever values they last had.
        /// </summary>
        private void GetConfig()
        {
            try
            {
                if (Setting2.Overstock == 1)
                {
                    int num = DataService.Fail + DataService.Ready;
                    int SetCount = Setting2.OverstockWarnCount;
                    if (num >= SetCount)
                    {
                        textstr = $"扫描未上传已{num.ToString()}单,需上传后才可继续作业 ！";
                        rolling = true;
                    }
                    else
                    {
                        // Below the limit the labels are put back to their start positions so
                        // scrolling starts cleanly next time.
                        textstr = $"正在扫描揽件...";
                        labelStart.Left = 0;
                        labelEnd.Left = panelrolling.Width;
                        rolling = false;
                    }
                }



                // labelEnd is blanked on each tick and only refilled while scrolling, so a static
                // message shows once.
                labelStart.Text = textstr;
                labelEnd.Text = "";
                if (rolling)
                {
                    labelEnd.Text = textstr;
                    // Moves 10 px per 400 ms tick, with labelEnd trailing one panel width behind.
                    // With a panel 800 wide and labelStart 426 wide at -430, the sum is -4, so
                    // labelStart jumps to labelEnd's 370 and labelEnd moves to 1170, giving a
                    // seamless loop.
                    labelStart.Left = labelStart.Left - 10;        //文字移动速度
                    labelEnd.Left = labelStart.Left + panelrolling.Width;
                    if (labelStart.Left + labelStart.Size.Width <= 0)
                    {
                        labelStart.Left = labelEnd.Left;
                        labelEnd.Left = labelStart.Left + panelrolling.Width;
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }
        #endregion

        #endregion
        #region 扫描相关
        /// <summary>
        /// Keys that InputTBXHelper.Rule1 rejects are swallowed, except control characters, which
        /// pass to the box but still return before any scan is built. The scan is only built on
        /// Enter.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                e.Handled = !char.IsControl(e.KeyChar);
                return;
            }
            // _KeyPressStart marks the first keystroke of a new code; a year before 2000 is
            // treated as never set.
            if (txtCode.Text.IsNullOrEmpty() || _KeyPressStart.Year < 2000)
            {
                _KeyPressStart = DateTime.Now;
            }
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
            try
            {
                // The model has no Code, so OnBuildModel falls back to txtCode's text. The box is
                // cleared only when building succeeded.
                BuildModel(new BillModel { Source = "txt" });
                txtCode.Clear();
            }
            catch (Exception ex)
            {
                XTrace.WriteLine(txtCode.Text + "__" + ex.Message);
                // A ControlException names the control to focus and whether to show a message box.
                // Text boxes also get select-all so the next scan overwrites the bad value.
                if (ex is ControlException control)
                {
                    if (control.ShowMsgBox)
                    {
                        MessageBox.Show(ex.Message, "单号过滤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (control.Control is CxFlatTextBox c)
                    {
                        c.SelectAll();
                        c.Focus();
                    }
                    else
                    {
                        control.Control.Focus();
                    }
                }
                else
                {
                    // Any other exception always shows a message and reselects the code box.
                    MessageBox.Show(ex.Message, "单号过滤", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
            }
        }

        /// <summary>
        /// Validates one scan and produces two records. The order is: code, class, goods,
        /// duplicate, code rules, next site, optional previous site, weight. Every rejection is
        /// thrown via CreateError with the source and code box, and nothing is queued before all
        /// checks pass. It returns null without a record when the model or the code is empty.
        /// </summary>
        protected override BillView OnBuildModel(BillModel model)
        {
            if (model == null)
            {
                return null;
            }
            // A code passed in by the caller (such as a camera) wins; the text box is only the
            // fallback.
            string code = model.Code?.Trim();
            if (code.IsNullOrEmpty())
            {
                code = txtCode.Text?.Trim();
            }
            if (code.IsNullOrWhiteSpace())
            {
                return null;
            }
            // The sanitised code is what is shown, checked and stored from here on.
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);
            lblCode.Text = $"{code}";
            XTrace.WriteLine($"OnBuildModel:{code},weight:{model.Weight},Id:{model.Id},Source:{model.Source}");
            // Recorded before validation, so ScanStat reports the source of the last attempt even
            // when that attempt was rejected.
            LastSource = model.Source;

            DRARELORBasicVO Classes = cbClass.SelectedItem as DRARELORBasicVO;
            if (Classes == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择揽件班次");
            }
            DRARELORBasicVO Goods = cbGoods.SelectedItem as DRARELORBasicVO;
            if (Goods == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择揽件货物");
            }
            // The duplicate key combines Feature and code; a hit within the current history is
            // rejected before the rule checks.
            string circleItem = CommonTools.GetCircleItem(Feature, code);
            if (CircleArr.Contains(circleItem))
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "重复扫描");
            }

            // Both flags must be true. A code failing the full rule, or passing it but failing the
            // second flag, gets the same message.
            Tuple<bool, bool> tuple2 = BaseDataUtil.CheckBillRules2(code, GlobalCfg.Regex);
            if (!tuple2.Item1)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号 " + code + " 不符合单号规则");
            }

            if (tuple2.Item1 && !tuple2.Item2)//准正则
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号 " + code + " 不符合单号规则");
            }
            // The visible next-site text; further down it must equal the name stored in Tag, so a
            // site typed but never resolved is refused.
            string text = txtNextSite.Text?.Trim();

            Tuple<string, string, bool> ShouSiteFO = txtNextSite.Tag as Tuple<string, string, bool>;
            DeliverSiteLineDTO Dto = null;
            TruckLoadTaskDTO currentTruckTask = null;

            // In multi-route mode the grid picks the route site for this bill. That site replaces
            // both the tag and the text, so the consistency check below passes. If the grid
            // returns no site, the resolved next site is kept.
            if(ShouSiteFO.IsNotNull() && ShouSiteFO.Item1.IsNotNull())
            {
                if(cxChkboxMultiCenter.Checked)
                {
                    var deliver = frmBatchCenterCarGrid.GetSiteByBillAndSetTotal(code);
                    if(deliver.IsNotNull() && deliver.SiteCode.IsNotNull())
                    {
                        Dto = deliver;
                        currentTruckTask = Dto?.TruckDTO;
                        text = deliver.SiteName;
                        ShouSiteFO = new Tuple<string, string, bool>(deliver.SiteCode, deliver.SiteName, true);
                    }
                }
                else
                {
                    // In single-route mode the truck control returns the current truck task for
                    // this site and code; it may be null.
                    currentTruckTask = cUcSiteTruckControl.SetGetCurrentTruck(ShouSiteFO.Item1, code);
                }
                
            }
            // Requires a resolved code and name, and that the name equals the visible text
            // exactly. The comparison is case-sensitive here, whereas the Leave handler compares
            // ignoring case.
            if (ShouSiteFO == null || ShouSiteFO.Item1.IsNullOrEmpty() || text.IsNullOrEmpty() || ShouSiteFO.Item2.IsNullOrEmpty() || ShouSiteFO.Item2 != text)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择有效下一站点");
            }

            // Seal taken from the current truck task, or null when there is none; it becomes the
            // Owner of the Normal record.
            string sealno = currentTruckTask?.carSign;


            bool flag3 = VenusService.GetSpecialConfig(User.Current.SiteCode, Device.DeviceKey, 6);
            Tuple<string, string> tuple3 = txtUpSite.Tag as Tuple<string, string>;
            if (flag3)
            {
                // With config 6 on, a missing previous-site tag counts as missing, because the
                // null-coalescing yields true.
                if (tuple3?.Item1.IsNull() ?? true)
                {
                    throw CreateError(model.Source, txtCode, code, 500, "", "单号 " + code + " 请选择有效上一站点");
                }
            }

            model.Code = code;

            model.Id = ScanService.CreateId();

            // First record: the CengHuan kind, linked to the previous site code (null when none),
            // with EndCode and Owner cleared.
            model.Kind = ScanKinds.CengHuan;

            model.LinkCode = tuple3?.Item1.Trim();

            model.EndCode = null;

            model.Owner = null;
            // Weight comes first from SetModelWeightExtendInfo. If that leaves 0 or less, the text
            // is parsed with MinWeight times 1000 as the floor; for example, MinWeight 0.5 gives
            // 500 in the stored unit, which the list divides by 1000 for display.
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);
            if (model.Weight <= 0)
            {
                model.Weight = GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000);
            }
            // Stamped 5 seconds before now, while the Normal record below uses the current time,
            // so the CengHuan record always sorts earlier.
            model.Time = GlobalCfg.GetSystemCurrentDate().AddSeconds(-5.0);
            model.Goods = Goods.Code.Trim();

            model.Class = Classes.Code.Trim();

            model.ClassType = Classes.Code.Trim();


            // The overflow check is skipped for Camera scans (compared ignoring case) and only
            // throws when WeightOverFlow is 1.
            if (!model.Source.EqualIgnoreCase(new string[1]
            {
                "Camera"
            }))
            {
                SetWeightCheckOverFlowThrowException(txtWeight, model, Setting2.WeightOverFlow == 1);
            }
            // Holds the display names for the first record; the Normal record's view copies it
            // further down.
            BillView billViewModel = new BillView
            {
                UserName = null,
                LinkName = tuple3?.Item2,
                GoodsName = Goods.Name,
                ClassName = Classes.Name,
                EndName = null
            };
            // If a record of this kind and code already exists since OpenTime, it reuses that Id
            // and updates it in place. The view is updated only if storage accepted the change;
            // otherwise the record is queued for upload and added as new.
            CircleArrCheckResult r = CircleArr.CheckBill(OpenTime, model.Kind, model.Code.Trim());
            if (r.Success && r.BillModel != null)
            {
                model.Id = r.BillModel.Id;
                if (BillOperationService.UpdateModel(model))
                {
                    billViewModel.Copy(model);
                    DataService.Update(billViewModel);
                }
            }
            else
            {
                ScanService.AddToQueue(model);
                billViewModel.Copy(model);
                DataService.Add(billViewModel);
            }
            // Second record: a copy of the first with a new Id, the current time, the Normal kind,
            // a link to the next site code and the seal as Owner.
            BillModel model2 = new BillModel();
            model2.Copy(model);
            model2.Id = ScanService.CreateId();
            model2.Time = GlobalCfg.GetSystemCurrentDate();
            model2.Kind = ScanKinds.Normal;
            model2.LinkCode = ShouSiteFO.Item1;
            model2.Owner = sealno;
            CircleArrCheckResult r2 = CircleArr.CheckBill(OpenTime, model2.Kind, model2.Code.Trim());
            BillView billView = new BillView();
            if (r2.Success && r2.BillModel != null)
            {
                model2.Id = r2.BillModel.Id;
                if (BillOperationService.UpdateModel(model2))
                {
                    // Copy order matters: the first view's names are copied, LinkName is switched
                    // to the next site, then model2's fields overwrite the rest.
                    billView.Copy(billViewModel);
                    billView.LinkName = ShouSiteFO.Item2;
                    billView.Copy(model2);
                    DataService.Update(billView);
                }
            }
            else
            {
                ScanService.AddToQueue(model2);
                billView.Copy(billViewModel);
                billView.LinkName = ShouSiteFO.Item2;
                billView.Copy(model2);
                DataService.Add(billView);
                // The duplicate key is stored only when the Normal record was new, not when an
                // existing one was updated.
                CircleArr.Add(circleItem);
            }
            // After both records are stored, the list is refreshed, the success sound plays, and
            // model2 is handed to whichever truck loader the current mode uses.
            RefreshDGV();
            SoundAlert.PlayRightSound();

            if (cxChkboxMultiCenter.Checked)
            {
                //刷新站点列表
                frmBatchCenterCarGrid.StartLoadTruck(Dto?.SortPort, model2);
            }
            else
            {
                cUcSiteTruckControl.StartLoadTruck(model2);
            }

            // Returns the first record's view, not the Normal one.
            return billViewModel;
        }

        /// <summary>
        /// After the base handling, DataService.Apply reports how many views changed; the list is
        /// redrawn only when at least one did.
        /// </summary>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            base.ProcessResult(status, bills, results);
            if (DataService.Apply(status, results) > 0)
            {
                RefreshDGV();
            }
        }

        /// <summary>
        /// On Enter, resolves the typed previous site into a (code, name) tag. An empty box clears
        /// the tag and jumps to the code box. If the box already holds the tag's name (ignoring
        /// case), it just moves to the next-site box.
        /// </summary>
        private void txtUpSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
            CxAutoCompleteTextBox tbx = txtUpSite;
            CxFlatTextBox txb = txtCode;
            CxAutoCompleteTextBox txbNextSite = txtNextSite;
            string strUpSite = tbx.Text?.Trim();
            if (strUpSite.IsNullOrEmpty())
            {
                tbx.Text = "";
                tbx.Tag = null;
                txb?.Focus();
                return;
            }
            if (tbx.Tag is Tuple<string, string> t && t.Item2.EqualIgnoreCase(strUpSite))
            {
                //已选择
                //前往下一站点
                txbNextSite?.SelectAll();
                txbNextSite?.Focus();
            }
            else
            {
                try
                {
                    // A null result, or one with no code or name, counts as not found; a result
                    // with Ok false fails with the service's own message.
                    SiteInfoDTO siteinfo = SiteService.GetSiteInfo(Basic, new SiteArrearsVO { PreviewCode = strUpSite, isBlance = false, Feature = Feature });
                    if (siteinfo == null || siteinfo.Code.IsNullOrEmpty() || siteinfo.Name.IsNullOrEmpty())
                    {
                        throw new Exception("没有找到有效的站点");
                    }
                    if (siteinfo.Ok == false)
                    {
                        throw new Exception(siteinfo.Msg);
                    }
                    tbx.Text = siteinfo.Name;
                    // The tag is what OnBuildModel, GetFO and GetDeviceMonitorData read; the text
                    // alone is never trusted.
                    tbx.Tag = Tuple.Create(siteinfo.Code, siteinfo.Name);

                    //前往下一个空间
                    SelectNextControl((Control)sender, forward: true, tabStopOnly: true, nested: true, wrap: true);
                }
                catch (Exception ex)
                {
                    // Any failure clears both text and tag, so a half-resolved site can't remain.
                    XTrace.WriteException(ex);
                    MBOX.ShowForBasicData(ex.Message, "提示", false);
                    tbx.Text = "";
                    tbx.Tag = null;
                    tbx.Focus();
                }
            }
        }

        /// <summary>
        /// On every key release with non-empty text, queries matching sites and rebinds the
        /// suggestions; no matches clears them. The handler does nothing unless the sender is a
        /// TextBox.
        /// </summary>
        private void txtUpSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox tb)) return;
            string strSite = tb.Text?.Trim() ?? "";
            if (strSite.Length < 1) return;
            CxAutoCompleteTextBox tbx = txtUpSite;
            List<BaseSiteVO> sites = BisManService.GetSiteByParam(Basic, strSite);
            tbx.MinScrollHeight = 150;
            if (sites == null || sites.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }
            tbx.SplitString = "@_@";
            tbx.DataSource = sites;
            // Distinct uses a BaseSiteVO instance as the comparer, then entries are keyed by
            // SiteCode. The value is name, separator, code, plus a separator and the unavailable
            // marker when Enable is 0; for example, name X, code 100 and Enable 0 gives X@_@100@_@
            // followed by the marker.
            tbx.BindingMaps = sites.Distinct<BaseSiteVO>(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode, item.SiteName + tbx.SplitString + item.SiteCode + (item.Enable == 0 ? tbx.SplitString + "站点不可用" : ""))).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// On leaving, keeps the text only if it matches the tag's name ignoring case; otherwise
        /// both are cleared, so typed but unresolved text never survives.
        /// </summary>
        private void txtUpSite_Leave(object sender, EventArgs e)
        {
            CxAutoCompleteTextBox tbx = txtUpSite;
            string pattern = tbx.Text?.Trim() ?? "";
            tbx.Text = pattern;
            if (!pattern.IsNullOrEmpty() && tbx.Tag is Tuple<string, string> t)
            {
                if (t.Item2.EqualIgnoreCase(pattern))
                {
                    //已选择
                    return;
                }
            }
            tbx.Text = "";
            tbx.Tag = null;
        }
        /// <summary>
        /// Mirrors the four DataService counters into the header labels before rebuilding the rows.
        /// </summary>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);
            lblUploaded.Text = $"{DataService.Success}";
            lblUnUpload.Text = $"{DataService.Ready}";
            lblUploadFail.Text = $"{DataService.Fail}";
            lblUploadFatal.Text = $"{DataService.Fatal}";
            try
            {
                if (listView1.InvokeRequired)
                {
                    MethodInvoker InvokeTarget = delegate
                    {
                        BindView(views);
                    };
                    InvokeTarget();
                }
                else
                {
                    BindView(views);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Syncs the list view with the views, keyed by Id. New rows are inserted at the view's
        /// index with every column filled. Existing rows only get weight, time, status, message and
        /// colour refreshed. A null list leaves the rows untouched.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            CXListView lv1 = listView1;
            lv1.BeginUpdate();
            if (views != null)
            {
                for (int i = 0; i < views.Count; i++)
                {
                    var m = views[i];
                    var key = m.Id.ToString() ?? "";
                    var lvi = lv1.Items.Find(key, false)?.FirstOrDefault();
                    if (lvi == null)
                    {
                        // The Id is both the item key and the text of the hidden zero-width first
                        // column, which is what Find matches on.
                        lvi = lv1.Items.Insert(i, key, key, null);//不一定支持Tag，用Key仅做标记
                        lvi.SubItems.Add(m.Code);
                        //扫描类型
                        lvi.SubItems.Add(m.Kind.GetDescription());
                        // Weight is stored in thousandths; for example, 1250 is shown as 1.25.
                        lvi.SubItems.Add($"{m.Weight / 1000.0}");
                        lvi.SubItems.Add(m.Time.ToFullString());

                        //上一站点、下一站点
                        if (m.Kind == ScanKinds.CengHuan)
                        {
                            if (!m.LinkName.IsNullOrEmpty())
                            {
                                lvi.SubItems.Add($"{m.LinkName}（{m.LinkCode}）");
                            }
                            else
                            {
                                lvi.SubItems.Add(m.LinkName);
                            }
                            lvi.SubItems.Add("");
                        }
                        else if (m.Kind == ScanKinds.Normal)
                        {
                            lvi.SubItems.Add("");
                            if (!m.LinkName.IsNullOrEmpty())
                            {
                                lvi.SubItems.Add($"{m.LinkName}（{m.LinkCode}）");
                            }
                            else
                            {
                                lvi.SubItems.Add(m.LinkName);
                            }
                        }
                        else
                        {
                            lvi.SubItems.Add("");
                            lvi.SubItems.Add(m.LinkName);
                        }

                        //车签
                        lvi.SubItems.Add(m.Owner);

                        //长宽高
                        lvi.SubItems.Add(m.LWH);
                        lvi.SubItems.Add(m.GoodsName);
                        //班次
                        lvi.SubItems.Add(m.ClassName);
                        //单号状态
                        lvi.SubItems.Add(m.Status.GetDescription());
                        // The message column shows text only for Success or Fail, or when a
                        // message exists.
                        if (m.Status == BillStatus.Success || m.Status == BillStatus.Fail || m.Message.IsNotNull())
                        {
                            lvi.SubItems.Add(m.Message);
                        }
                        else
                        {
                            lvi.SubItems.Add("");
                        }
                        lvi.Tag = m;
                    }
                    else
                    {
                        // Indexes follow the designer's column order: 3 is weight, 4 is time, 11
                        // is status and 12 is message. Reordering the columns breaks this.
                        lvi.SubItems[3].Text = $"{m.Weight / 1000.0}";
                        lvi.SubItems[4].Text = m.Time.ToFullString();
                        //状态
                        int itemidx = 11;
                        lvi.SubItems[itemidx++].Text = m.Status.GetDescription();
                        if (m.Status == BillStatus.Success || m.Status == BillStatus.Fail || m.Message.IsNotNull())
                        {
                            lvi.SubItems[itemidx++].Text = m.Message;
                        }
                        else
                        {
                            lvi.SubItems[itemidx++].Text = "";
                        }

                        LvHelper.SetLvColorNew(m, lvi);
                    }
                }
                LvHelper.ProcessDel(views, lv1);
            }
            lv1.EndUpdate();
        }


        /// <summary>
        /// On Enter, always re-queries the site service, with no already-selected shortcut. On
        /// success it stores (code, name, IsCenter), passes the site to the truck control and
        /// resets it. Focus stays in this box.
        /// </summary>
        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
            CxAutoCompleteTextBox tbx = txtNextSite;
            CxFlatTextBox tbx2 = txtCode;
            string strNextSite = tbx.Text?.Trim();
            if (strNextSite.IsNullOrEmpty())
            {
                tbx.Text = "";
                tbx.Tag = null;
                tbx2?.Focus();
                return;
            }

            {
                try
                {
                    SiteInfoDTO siteinfo = SiteService.GetSiteInfo(Basic, new SiteArrearsVO { PreviewCode = strNextSite, isBlance = false, Feature = Feature });
                    if (siteinfo == null || siteinfo.Code.IsNullOrEmpty() || siteinfo.Name.IsNullOrEmpty())
                    {
                        throw new Exception("没有找到有效的站点");
                    }
                    if (siteinfo.Ok == false)
                    {
                        throw new Exception(siteinfo.Msg);
                    }
                    tbx.Text = siteinfo.Name;
                    tbx.Tag = Tuple.Create(siteinfo.Code, siteinfo.Name, siteinfo.IsCenter);
                    cUcSiteTruckControl.SetSiteToTruck(siteinfo.Code, siteinfo.Name, 2, true);
                    cUcSiteTruckControl.ResetFrom();
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                    MBOX.ShowForBasicData(ex.Message, "提示", false);
                    tbx.Text = "";
                    tbx.Tag = null;
                    tbx.Focus();
                }
            }
        }

        /// <summary>
        /// Same suggestion logic as the previous-site box, bound to the next-site box.
        /// </summary>
        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox tb)) return;
            string strSite = tb.Text?.Trim() ?? "";
            if (strSite.Length < 1) return;
            CxAutoCompleteTextBox tbx = txtNextSite;
            List<BaseSiteVO> sites = BisManService.GetSiteByParam(Basic, strSite);
            tbx.MinScrollHeight = 150;
            if (sites == null || sites.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }
            tbx.SplitString = "@_@";
            tbx.DataSource = sites;
            tbx.BindingMaps = sites.Distinct<BaseSiteVO>(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode, item.SiteName + tbx.SplitString + item.SiteCode + (item.Enable == 0 ? tbx.SplitString + "站点不可用" : ""))).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Like the previous-site Leave handler, but it expects the three-item tag this box stores.
        /// </summary>
        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            CxAutoCompleteTextBox tbx = txtNextSite;
            string pattern = tbx.Text?.Trim() ?? "";
            tbx.Text = pattern;
            if (!pattern.IsNullOrEmpty() && tbx.Tag is Tuple<string, string, bool> t)
            {
                if (t.Item2.EqualIgnoreCase(pattern))
                {
                    //已选择
                    return;
                }
            }
            tbx.Text = "";
            tbx.Tag = null;
        }

        /// <summary>
        /// Keys that ValidateWeightKey rejects are swallowed; Enter, if rejected, moves focus to
        /// the code box so scanning can continue.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                if (e.KeyChar == '\r')
                {
                    txtCode.Focus();
                }
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Normalises the typed weight when the box loses focus.
        /// </summary>
        private void txtWeight_Leave(object sender, EventArgs e)
        {
            ControlWeightKG(txtWeight);
        }

        /// <summary>
        /// Toggles automatic weighing. If the external weight reader process is running, it
        /// unchecks the box, which re-enters this handler and runs the off branch. Turning it on
        /// disables manual entry, unchecks manual input and opens the scale; turning it off clears
        /// the weight and releases the scale.
        /// </summary>
        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                if (cb_benable.Checked && ProcessTools.Exist("DahuaWeightReaderLib.exe"))
                {
                    MBOX.Show("已有大华称重程序正在运行！" + Environment.NewLine + "请关闭该软件再来使用自动称重功能！", "检测到大华称重", false);
                    cb_benable.Checked = false;
                    return;
                }
                if (cb_benable.Checked)
                {
                    txtWeight.Enabled = false;
                    // Unchecking manual input runs its own handler, which also disables and clears
                    // the weight box.
                    cbInputWeight.Checked = false;
                    WeightStatic.WeightChanged += GetWeight;
                    WeightStatic.Open();
                }
                else
                {
                    txtWeight.Text = "";
                    WeightStatic.WeightChanged -= GetWeight;
                    WeightStatic.Dispose();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// WeightChanged may be raised off the UI thread, so the text update is marshalled with
        /// Invoke.
        /// </summary>
        private void GetWeight(string value)
        {
            Invoke(new Action(delegate
            {
                txtWeight.Text = value;
            }));
        }

        /// <summary>
        /// Manual input and automatic weighing exclude each other: checking this one unchecks auto,
        /// whose handler releases the scale. Unchecking it disables and clears the box.
        /// </summary>
        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            if (cbInputWeight.Checked)
            {
                txtWeight.Enabled = true;
                cb_benable.Checked = false;
                txtWeight.Focus();
                if (!txtWeight.Text.IsNullOrEmpty())
                {
                    txtWeight.SelectAll();
                }
            }
            else
            {
                txtWeight.Enabled = false;
                txtWeight.Text = "";
            }
        }
        /// <summary>
        /// Recomputes widths for columns 1 to 12 through LvHelper; the hidden Id column 0 is left
        /// at zero width.
        /// </summary>
        private void FrmComeSend_Resize(object sender, EventArgs e)
        {
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 15, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 7);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 22);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 6);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 7);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 7);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 7);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 7);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[10], 7);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[11], 12);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[12], 22);
        }
        /// <summary>
        /// Deletes the first selected row after confirmation. Records already uploaded are refused.
        /// Otherwise the duplicate key is removed so the code can be rescanned, then the record is
        /// deleted from storage and from DataService. Any exception shows the not-found message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ListViewItem listViewItem = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (listViewItem == null)
            {
                return;
            }
            if (MessageBox.Show("确定要删除选中数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    if (listViewItem.Tag is BillView billView)
                    {
                        int num = 0;
                        DeleteBillReqModel postModel = null;
                        if(billView.Status == BillStatus.Success)
                        {
                            MBOX.Show("已上传单号不允许删除！", "提示", false);
                            return;
                        }
                        string circleItem = CommonTools.GetCircleItem(Feature, billView.Code);
                        CircleArr.Remove(circleItem);
                        BillOperationService.DeleteModel(new BillModel { Id = billView.Id, Code = billView.Code });
                        DataService.Remove(billView);
                        RefreshDGV();
                        XTrace.WriteLine($"成功：{num},{JsonNetHelper.SerializeObject(postModel)}");
                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(new Exception($"{ex}"));
                    MessageBox.Show("删除失败!未找到该单号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selitems = listView1.SelectedItems;
            if (selitems.Count <= 0)
            {
                return;
            }
            ListViewItem listViewItem = selitems.Cast<ListViewItem>().FirstOrDefault();
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region 统计展示
        /// <summary>
        /// Cost is the seconds since the form loaded, reset to 0 when above 864000. ScanCount adds
        /// Success, Ready and Fail but not Fatal.
        /// </summary>
        public ScanStatModel ScanStat()
        {
            int num = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (num > 864000)
            {
                num = 0;
            }
            return new ScanStatModel
            {
                Feature = Feature,
                Cost = num,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }

        /// <summary>
        /// LinkCode is the resolved previous-site code, or empty when none is resolved.
        /// </summary>
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            string linkCode = "";
            if (txtUpSite.Tag is Tuple<string, string> t)
            {
                linkCode = t.Item1;
            }
            return new DeviceMonitorScanModel
            {
                LinkCode = linkCode,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail,
            };
        }
        #endregion


        #region 偶合API
        /// <summary>
        /// The scale is released before the scale settings dialog opens so the dialog can use the
        /// port. It is reopened afterwards if automatic weighing was on.
        /// </summary>
        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            try
            {
                // Only unsubscribes when auto weighing was on, because only then was GetWeight
                // attached.
                if (cb_benable.Checked)
                {
                    WeightStatic.WeightChanged -= GetWeight;
                }
                // The scale is released in every case before the modal dialog opens.
                WeightStatic.Dispose();
                DialogResult dr = new FrmElectronicWeigher(Device, Factory).ShowDialog();
                if (cb_benable.Checked)
                {
                    // Re-runs the checkbox handler with null arguments to resubscribe and reopen,
                    // including its external-process check.
                    cb_benable_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {

                XTrace.WriteException(ex);

            }
        }
        #endregion

        #region 记忆数据
        /// <summary>
        /// 获取数据
        /// </summary>
        public CommonScanFO GetFO()
        {
            // Site values are saved only when the box has text and its Tag has the expected tuple
            // type, so unresolved text is never stored.
            CommonScanFO fO = new CommonScanFO();
            if (!txtUpSite.Text.IsNullOrEmpty())
            {
                Tuple<string, string> tuple = txtUpSite.Tag as Tuple<string, string>;
                if (tuple != null)
                {
                    fO.PreSiteCode = tuple.Item1;
                    fO.PreSiteName = tuple.Item2;
                }
            }
            if (!txtNextSite.Text.IsNullOrEmpty())
            {
                Tuple<string, string, bool> tuple2 = txtNextSite.Tag as Tuple<string, string, bool>;
                if (tuple2 != null)
                {
                    fO.NextSiteCode = tuple2.Item1;
                    fO.NextSiteName = tuple2.Item2;
                    fO.NextSiteIsCenter = tuple2.Item3;
                }
            }
            fO.Goods = cbGoods.SelectedItem is null ? null : (DRARELORBasicVO)cbGoods.SelectedItem;
            fO.Classes = cbClass.SelectedItem is null ? null : (DRARELORBasicVO)cbClass.SelectedItem;
            // The upload interval is parsed from the selected item, defaulting to "5" when nothing
            // is selected.
            fO.UploadTimeTick = int.Parse(comBoxUploadSecond.SelectedItem is null ? "5" : comBoxUploadSecond.SelectedItem.ToString());
            return fO;
        }

        /// <summary>
        /// Restores tag and text together, so the Leave handlers and OnBuildModel treat the sites
        /// as resolved; a site is restored only when both code and name are present.
        /// </summary>
        public void SetFO(CommonScanFO fo)
        {
            if (!fo.PreSiteCode.IsNullOrEmpty() && !fo.PreSiteName.IsNullOrEmpty())
            {
                txtUpSite.Tag = Tuple.Create(fo.PreSiteCode, fo.PreSiteName);
                txtUpSite.Text = fo.PreSiteName;
            }
            if (!fo.NextSiteCode.IsNullOrEmpty() && !fo.NextSiteName.IsNullOrEmpty())
            {
                txtNextSite.Tag = Tuple.Create(fo.NextSiteCode, fo.NextSiteName, fo.NextSiteIsCenter);
                txtNextSite.Text = fo.NextSiteName;
            }
            // Selection goes through the combo's item lookup, so it only takes effect when the
            // stored object equals one of the bound items.
            cbGoods.SelectedItem = fo.Goods;
            cbClass.SelectedItem = fo.Classes;

            //如果下一个站点有值的话，这里初始化
            if(fo.NextSiteCode.IsNotNull())
            {
                // Pushes the restored next site into the truck control, as an Enter in the
                // next-site box would.
                cUcSiteTruckControl.SetSiteToTruck(fo.NextSiteCode, fo.NextSiteName, 2, true);
            }
            // An interval missing from the list gives index -1. The change handler then sees no
            // item and falls back to 5 seconds; for example, a saved 7 ends up as 5.
            comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf($"{fo.UploadTimeTick}");
        }


        /// <summary>
        /// Guards against registering the goods combo as a message filter twice while the pointer
        /// stays over it.
        /// </summary>
        private bool IsAddMessageFilter_Goods = false;

        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Goods == true)
                return;

            IsAddMessageFilter_Goods = true;
            Application.AddMessageFilter(((CxFlatComboboxNoWheel)sender));
        }

        /// <summary>
        /// Removal is unconditional and resets the guard, so the next hover registers again.
        /// </summary>
        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(((CxFlatComboboxNoWheel)sender));
            IsAddMessageFilter_Goods = false;
        }

        /// <summary>
        /// Losing focus unregisters the filter, just as the pointer leaving does.
        /// </summary>
        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            cbGoods_MouseLeave(sender, null);
        }


        /// <summary>
        /// Same guard for the class combo.
        /// </summary>
        private bool IsAddMessageFilter_Class = false;

        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Class == true)
                return;

            IsAddMessageFilter_Class = true;
            Application.AddMessageFilter(((CxFlatComboboxNoWheel)sender));
        }

        private void cbClass_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(((CxFlatComboboxNoWheel)sender));
            IsAddMessageFilter_Class = false;
        }

        private void cbClass_LostFocus(object sender, EventArgs e)
        {
            cbClass_MouseLeave(sender, null);
        }
        #endregion

        /// <summary>
        /// Parses the chosen interval; an unparsable or non-positive value falls back to 5 seconds.
        /// For example, "30" sets 30.
        /// </summary>
        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            int val = 5;
            int value = Utility.ToInt(comBoxUploadSecond.SelectedItem?.ToString() ?? "", 0);
            if (value > 0)
            {
                val = value;
            }
            XTrace.WriteLine($"duoduan:{val}");
            SetUploadSeconds(val);
        }

        #region 拼车拜访添加
        /// <summary>
        /// Builds the carpool link from a dictionary entry. A missing URL is a silent no-op. User
        /// code, site code and device key are required. A version is substituted when unknown, the
        /// token is URL-encoded, and carNo is always empty.
        /// </summary>
        private void cxbtnTrailerBind_Click(object sender, EventArgs e)
        {
            try
            {
                string url = DictionaryInfoService.Get(EDataDictionaryType.AllianceCarAddress);
                if (url.IsNullOrEmpty()) return;
                var userInfo = User?.Current;
                string loginCode = userInfo?.UserCode ?? "";
                if (loginCode.IsNullOrEmpty()) throw new Exception("登录人为空");
                string shipmentCode = userInfo?.SiteCode ?? "";
                if (shipmentCode.IsNullOrEmpty()) throw new Exception("场地编码为空");
                string deviceId = (Device?.DeviceKey ?? "");
                if (deviceId.IsNullOrEmpty()) throw new Exception("设备ID为空");
                string version = GlobalCfg.SoftVersion;
                if (version.IsNullOrEmpty()) version = "4.1(未知版本)";
                string truckNumber = "";
                string nextSite = "";
                Tuple<string, string, bool> ShouSiteFO = txtNextSite.Tag as Tuple<string, string, bool>;
                if (ShouSiteFO != null)
                {
                    nextSite = ShouSiteFO.Item1;
                }
                XTrace.WriteLine($"拼车拜访参数：登录人{loginCode}-发件场地{shipmentCode}-设备{deviceId}-版本：{version}--下一个站点：{nextSite} 车牌号:{truckNumber}");
                string token = FrmScanCenterSendService.GetToken(loginCode, shipmentCode, deviceId, version);
                token = HttpUtility.UrlEncode(token);
                url = $"{url}?siteCode={nextSite}&carNo={truckNumber}&token={token}";
                // The finished URL is passed to Process.Start; any failure is logged and shown
                // with its message.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowIcon($"拼车地址链接发生错误！{ex.Message}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 台大不需要求整车
        /// <summary>
        /// Typing in the truck control restarts the weight panel without parameters.
        /// </summary>
        private void cUcSiteTruckControl1_InputingTiggerAction()
        {
            ucSiteWeightControl.SetServiceAndStartTicks();
        }
        private void cUcSiteTruckControl1_CompletedAction(string args)
        {
            ucSiteWeightControl.SetServiceAndStartTicks();
        }
        /// <summary>
        /// When a truck task is created, the weight panel is given the current truck's load number,
        /// seal and plate plus the next site code. The trailer plate is preferred over the truck
        /// plate when present. With no truck or no next site it restarts without parameters and
        /// logs.
        /// </summary>
        private void cUcSiteTruckControl1_TaskCreatedAction(CreateTruckTaskVO task)
        {
            //开始整车
            var truckLoadTask = cUcSiteTruckControl.SetGetCurrentTruck(string.Empty, string.Empty);
            var NextSite = txtNextSite.Tag as Tuple<string, string, bool>;
            if (truckLoadTask.IsNull() || NextSite.IsNull())
            {
                ucSiteWeightControl.SetServiceAndStartTicks();
                XTrace.WriteLine($"当前车辆为空：{JsonConvert.SerializeObject(truckLoadTask)}");
                return;
            }
            ucSiteWeightControl.SetServiceAndStartTicks(CommonCheckService, new QueryCarWeightParam
            {
                loadOperateNo = truckLoadTask.loadOperateNo,
                truckSeal = truckLoadTask.carSign,
                nextSiteCode = NextSite.Item1.ToString(),
                siteType = 1,
                truckLicense = truckLoadTask.tailTruckNumber.IsNotNull() ? truckLoadTask.tailTruckNumber : truckLoadTask.truckNumber
            });
        }
        #endregion
        #region 拆单10上传信息
        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            ExportData();
        }
        #endregion

        #region 台湾拆单需求
        /// <summary>
        /// 台湾拆单需求：设置多条路线界面的可见性
        /// </summary>
        private void SetMultipleCenterTruckVisable()
        {
            // The grid is created before Checked is assigned, because the assignment can fire the
            // CheckedChanged handler, which dereferences it. TruckToMultiCenter 1 means
            // multi-route.
            frmBatchCenterCarGrid = new FrmBatchCenterCarNoLineGrid(Feature);
            cxChkboxMultiCenter.Checked = (Setting2.TruckToMultiCenter == 1);
        }

        /// <summary>
        /// Switching is refused while the current mode still holds unsent data; RevokeOperation
        /// puts the box back. On success, the multi-route layout hides the truck control and the
        /// next-site fields and moves the code panel left. The choice is saved as 1 or 2 in
        /// config2, and a save failure is logged and rethrown.
        /// </summary>
        private void cxChkboxMultiCenter_CheckedChanged(object sender, EventArgs e)
        {
            //1->多条路线  2->一条路线
            if (cxChkboxMultiCenter.Checked)
            {
                if (cUcSiteTruckControl.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("当前已录入路线的常规操作数据，请提交本次整车再切换！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //撤销上面事件
                    RevokeOperation();
                    return;
                }

                cUcSiteTruckControl.Visible = false;
                cxbtnBatchCenter.Visible = true;
                ChangePreSiteVisable(false);
                panelBillCnt.Location = new System.Drawing.Point(labelNextSite.Location.X, panelBillCnt.Location.Y);
            }
            else
            {
                if (frmBatchCenterCarGrid.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("当前已录入多路线批量数据，请先发车在切换！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //撤销上面事件
                    RevokeOperation();
                    return;
                }

                ShowNextSite();
            }

            var val = (cxChkboxMultiCenter.Checked) ? 1 : 2;
            try
            {
                Setting2.TruckToMultiCenter = val;
                Device.SetConfig("config2", Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("多整车切换错误。。。" + ex));
                throw;
            }

        }


        /// <summary>
        /// Shows or hides the next-site label, its marker label and its text box together.
        /// </summary>
        private void ChangePreSiteVisable(bool visable)
        {
            labelNextSite.Visible = visable;
            label3.Visible = visable;
            txtNextSite.Visible = visable;
        }

        /// <summary>
        /// Detaches the handler while flipping the box back, so the revert does not re-run the
        /// switch logic or save the setting.
        /// </summary>
        private void RevokeOperation()
        {
            this.cxChkboxMultiCenter.CheckedChanged -= new System.EventHandler(cxChkboxMultiCenter_CheckedChanged);
            this.cxChkboxMultiCenter.Checked = !cxChkboxMultiCenter.Checked;
            this.cxChkboxMultiCenter.CheckedChanged += new System.EventHandler(cxChkboxMultiCenter_CheckedChanged);
        }

        /// <summary>
        /// Restores the single-route layout and places the code panel just after the next-site box,
        /// overlapping it by 5 px.
        /// </summary>
        private void ShowNextSite()
        {
            cUcSiteTruckControl.Visible = true;
            cxbtnBatchCenter.Visible = false;
            ChangePreSiteVisable(true);
            panelBillCnt.Location = new System.Drawing.Point(txtNextSite.Location.X + txtNextSite.Width - 5, panelBillCnt.Location.Y);

        }

        /// <summary>
        /// Aborts when the grid's check fails. Otherwise it shows the same grid instance, making it
        /// visible again if it was shown before.
        /// </summary>
        private void cxbtnBatchCenter_Click(object sender, EventArgs e)
        {
            //1.检查当前数据
            if (!frmBatchCenterCarGrid.InitDeliveries())
                return;

            //2.单号展示之前
            if (frmBatchCenterCarGrid.FormShowed)
                frmBatchCenterCarGrid.Visible = true;
            else
                frmBatchCenterCarGrid.Show();
        }
        #endregion

        #region
        private void ctxHistory_Click(object sender, EventArgs e)
        {
            ShowScanFromDilaog();
        }
        #endregion

        /// <summary>
        /// Delegate type used by ShowLbl to marshal GetConfig onto the UI thread.
        /// </summary>
        private delegate void show();

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer container, disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column order added to listView1 fixes the SubItems indexes BindView
        /// writes to, and this method also wires Load, Resize and the key, leave and click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new CxFlatUI.Controls.CXListView();
            this.col序号 = new System.Windows.Forms.ColumnHeader();
            this.col运单编号 = new System.Windows.Forms.ColumnHeader();
            this.col扫描类型 = new System.Windows.Forms.ColumnHeader();
            this.col重量 = new System.Windows.Forms.ColumnHeader();
            this.col扫描时间 = new System.Windows.Forms.ColumnHeader();
            this.col上一站点 = new System.Windows.Forms.ColumnHeader();
            this.col下一站点 = new System.Windows.Forms.ColumnHeader();
            this.col车签 = new System.Windows.Forms.ColumnHeader();
            this.col长宽高 = new System.Windows.Forms.ColumnHeader();
            this.col货物 = new System.Windows.Forms.ColumnHeader();
            this.col班次 = new System.Windows.Forms.ColumnHeader();
            this.col状态 = new System.Windows.Forms.ColumnHeader();
            this.col内容 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelrolling = new System.Windows.Forms.Panel();
            this.ctxHistory = new CxFlatUI.Controls.CxFlatButton();
            this.cxFlatBtnExport = new CxFlatUI.Controls.CxFlatButton();
            this.lblCode = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblUploadFail = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblUnUpload = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblUploaded = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblUploadFatal = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSiteWeightControl = new UCSiteTruckWeightControl();
            this.txtNextSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelNextSite = new System.Windows.Forms.Label();
            this.panelBillCnt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtWeight = new CxFlatUI.CxFlatTextBox();
            this.txtCode = new CxFlatUI.CxFlatTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cUcSiteTruckControl = new DRARELOR.Scan.ClientData.UCSiteTruckNoNeedLineControl();
            this.lblUpSiteRequired = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtUpSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.cxChkboxMultiCenter = new CxFlatUI.CxFlatCheckBox();
            this.cxbtnBatchCenter = new CxFlatUI.Controls.CxFlatButton();
            this.cxbtnTrailerBind = new CxFlatUI.Controls.CxFlatButton();
            this.label17 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbInputWeight = new CxFlatUI.CxFlatCheckBox();
            this.cb_benable = new CxFlatUI.CxFlatCheckBox();
            this.btn_setbalance = new CxFlatUI.Controls.CxFlatButton();
            this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
            this.cbGoods = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.cbClass = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelrolling.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBillCnt.SuspendLayout();
            this.panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listView1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 280);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1821, 688);
            this.panel3.TabIndex = 16;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col序号,
            this.col运单编号,
            this.col扫描类型,
            this.col重量,
            this.col扫描时间,
            this.col上一站点,
            this.col下一站点,
            this.col车签,
            this.col长宽高,
            this.col货物,
            this.col班次,
            this.col状态,
            this.col内容});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(22, 62);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(1777, 596);
            this.listView1.TabIndex = 83;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // col序号
            // 
            this.col序号.Text = "序号";
            this.col序号.Width = 0;
            // 
            // col运单编号
            // 
            this.col运单编号.Text = "运单编号";
            this.col运单编号.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col运单编号.Width = 220;
            // 
            // col扫描类型
            // 
            this.col扫描类型.Text = "扫描类型";
            this.col扫描类型.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描类型.Width = 80;
            // 
            // col重量
            // 
            this.col重量.Text = "重量";
            this.col重量.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col重量.Width = 70;
            // 
            // col扫描时间
            // 
            this.col扫描时间.Text = "扫描时间";
            this.col扫描时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描时间.Width = 220;
            // 
            // col上一站点
            // 
            this.col上一站点.Text = "上一站点";
            this.col上一站点.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // col下一站点
            // 
            this.col下一站点.Text = "下一站点";
            this.col下一站点.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // col车签
            // 
            this.col车签.Text = "车签";
            // 
            // col长宽高
            // 
            this.col长宽高.Text = "长宽高";
            this.col长宽高.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col长宽高.Width = 106;
            // 
            // col货物
            // 
            this.col货物.Text = "货物";
            this.col货物.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col货物.Width = 105;
            // 
            // col班次
            // 
            this.col班次.Text = "班次";
            this.col班次.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col班次.Width = 78;
            // 
            // col状态
            // 
            this.col状态.Text = "状态";
            this.col状态.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col状态.Width = 120;
            // 
            // col内容
            // 
            this.col内容.Text = "内容";
            this.col内容.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col内容.Width = 250;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panelrolling);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(22, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(30, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1777, 62);
            this.panel2.TabIndex = 81;
            // 
            // panelrolling
            // 
            this.panelrolling.Controls.Add(this.ctxHistory);
            this.panelrolling.Controls.Add(this.cxFlatBtnExport);
            this.panelrolling.Controls.Add(this.lblCode);
            this.panelrolling.Controls.Add(this.labelEnd);
            this.panelrolling.Controls.Add(this.labelStart);
            this.panelrolling.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelrolling.Location = new System.Drawing.Point(850, 0);
            this.panelrolling.Margin = new System.Windows.Forms.Padding(4);
            this.panelrolling.Name = "panelrolling";
            this.panelrolling.Size = new System.Drawing.Size(800, 62);
            this.panelrolling.TabIndex = 71;
            // 
            // ctxHistory
            // 
            this.ctxHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctxHistory.BackColor = System.Drawing.Color.White;
            this.ctxHistory.ButtonType = (ButtonType)6;
            this.ctxHistory.CustomizedColor = System.Drawing.Color.Red;
            this.ctxHistory.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxHistory.ForeColor = System.Drawing.Color.White;
            this.ctxHistory.Location = new System.Drawing.Point(617, 15);
            this.ctxHistory.Margin = new System.Windows.Forms.Padding(4);
            this.ctxHistory.Name = "ctxHistory";
            this.ctxHistory.Radius = 5;
            this.ctxHistory.Size = new System.Drawing.Size(84, 35);
            this.ctxHistory.TabIndex = 118;
            this.ctxHistory.Text = "";
            this.ctxHistory.TextColor = System.Drawing.Color.White;
            this.ctxHistory.Click += new System.EventHandler(this.ctxHistory_Click);
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = (ButtonType)6;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(704, 14);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(96, 36);
            this.cxFlatBtnExport.TabIndex = 72;
            this.cxFlatBtnExport.Text = "";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.Blue;
            this.lblCode.Location = new System.Drawing.Point(352, 19);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 21);
            this.lblCode.TabIndex = 19;
            this.lblCode.Text = "";
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.labelEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.labelEnd.Location = new System.Drawing.Point(867, 20);
            this.labelEnd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(0, 18);
            this.labelEnd.TabIndex = 2;
            this.labelEnd.Click += new System.EventHandler(this.label5_Click);
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.labelStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.labelStart.Location = new System.Drawing.Point(4, 20);
            this.labelStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(426, 18);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = "正在扫描揽件...";
            this.labelStart.Click += new System.EventHandler(this.label5_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel12);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(850, 62);
            this.panel7.TabIndex = 70;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.lblUploadFail);
            this.panel12.Controls.Add(this.label14);
            this.panel12.Controls.Add(this.lblUnUpload);
            this.panel12.Controls.Add(this.label16);
            this.panel12.Controls.Add(this.lblUploaded);
            this.panel12.Controls.Add(this.label18);
            this.panel12.Controls.Add(this.lblUploadFatal);
            this.panel12.Controls.Add(this.label13);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(850, 62);
            this.panel12.TabIndex = 12;
            // 
            // lblUploadFail
            // 
            this.lblUploadFail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.lblUploadFail.Location = new System.Drawing.Point(459, 20);
            this.lblUploadFail.Name = "lblUploadFail";
            this.lblUploadFail.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFail.TabIndex = 11;
            this.lblUploadFail.Text = "";
            this.lblUploadFail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.label14.Location = new System.Drawing.Point(346, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 21);
            this.label14.TabIndex = 10;
            this.label14.Text = "";
            // 
            // lblUnUpload
            // 
            this.lblUnUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUnUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.lblUnUpload.Location = new System.Drawing.Point(260, 20);
            this.lblUnUpload.Name = "lblUnUpload";
            this.lblUnUpload.Size = new System.Drawing.Size(90, 20);
            this.lblUnUpload.TabIndex = 9;
            this.lblUnUpload.Text = "";
            this.lblUnUpload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.label16.Location = new System.Drawing.Point(176, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 21);
            this.label16.TabIndex = 8;
            this.label16.Text = "";
            // 
            // lblUploaded
            // 
            this.lblUploaded.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.lblUploaded.Location = new System.Drawing.Point(84, 20);
            this.lblUploaded.Name = "lblUploaded";
            this.lblUploaded.Size = new System.Drawing.Size(90, 20);
            this.lblUploaded.TabIndex = 72;
            this.lblUploaded.Text = "";
            this.lblUploaded.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.label18.Location = new System.Drawing.Point(0, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(88, 21);
            this.label18.TabIndex = 61;
            this.label18.Text = "";
            // 
            // lblUploadFatal
            // 
            this.lblUploadFatal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFatal.ForeColor = System.Drawing.Color.Red;
            this.lblUploadFatal.Location = new System.Drawing.Point(741, 21);
            this.lblUploadFatal.Name = "lblUploadFatal";
            this.lblUploadFatal.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFatal.TabIndex = 85;
            this.lblUploadFatal.Text = "";
            this.lblUploadFatal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(634, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 21);
            this.label13.TabIndex = 84;
            this.label13.Text = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 26);
            this.label9.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 26);
            this.label8.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 26);
            this.label6.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(22, 658);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1777, 30);
            this.panel5.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1799, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(22, 688);
            this.panel6.TabIndex = 79;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 688);
            this.panel4.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ucSiteWeightControl);
            this.panel1.Controls.Add(this.txtNextSite);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelNextSite);
            this.panel1.Controls.Add(this.panelBillCnt);
            this.panel1.Controls.Add(this.cUcSiteTruckControl);
            this.panel1.Controls.Add(this.lblUpSiteRequired);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.txtUpSite);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panel13);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1821, 280);
            this.panel1.TabIndex = 15;
            // 
            // ucSiteWeightControl
            // 
            this.ucSiteWeightControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucSiteWeightControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSiteWeightControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSiteWeightControl.Location = new System.Drawing.Point(1494, 106);
            this.ucSiteWeightControl.Name = "ucSiteWeightControl";
            this.ucSiteWeightControl.Size = new System.Drawing.Size(327, 172);
            this.ucSiteWeightControl.TabIndex = 104;
            // 
            // txtNextSite
            // 
            this.txtNextSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNextSite.BindingMaps = null;
            this.txtNextSite.CustomHeight = 0;
            this.txtNextSite.CustomLeft = 0;
            this.txtNextSite.DataSource = null;
            this.txtNextSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNextSite.Hint = "";
            this.txtNextSite.Location = new System.Drawing.Point(421, 124);
            this.txtNextSite.Margin = new System.Windows.Forms.Padding(4);
            this.txtNextSite.MaxLength = 32767;
            this.txtNextSite.MaxScrollHeight = 0;
            this.txtNextSite.MinScrollHeight = 0;
            this.txtNextSite.MinWidth = 0;
            this.txtNextSite.Multiline = false;
            this.txtNextSite.Name = "txtNextSite";
            this.txtNextSite.PasswordChar = '\0';
            this.txtNextSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNextSite.SelectedText = "";
            this.txtNextSite.SelectionLength = 0;
            this.txtNextSite.SelectionStart = 0;
            this.txtNextSite.Size = new System.Drawing.Size(240, 48);
            this.txtNextSite.SplitString = null;
            this.txtNextSite.TabIndex = 1;
            this.txtNextSite.TabStop = false;
            this.txtNextSite.UseSystemPasswordChar = false;
            this.txtNextSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNextSite_KeyPress);
            this.txtNextSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNextSite_KeyUp);
            this.txtNextSite.Leave += new System.EventHandler(this.TxtNextSite_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(335, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 25);
            this.label3.TabIndex = 91;
            this.label3.Text = "";
            // 
            // labelNextSite
            // 
            this.labelNextSite.AutoSize = true;
            this.labelNextSite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelNextSite.ForeColor = System.Drawing.Color.Red;
            this.labelNextSite.Location = new System.Drawing.Point(322, 139);
            this.labelNextSite.Name = "labelNextSite";
            this.labelNextSite.Size = new System.Drawing.Size(17, 18);
            this.labelNextSite.TabIndex = 92;
            this.labelNextSite.Text = "";
            // 
            // panelBillCnt
            // 
            this.panelBillCnt.Controls.Add(this.label1);
            this.panelBillCnt.Controls.Add(this.label11);
            this.panelBillCnt.Controls.Add(this.txtWeight);
            this.panelBillCnt.Controls.Add(this.txtCode);
            this.panelBillCnt.Controls.Add(this.label10);
            this.panelBillCnt.Location = new System.Drawing.Point(648, 111);
            this.panelBillCnt.Name = "panelBillCnt";
            this.panelBillCnt.Size = new System.Drawing.Size(1310, 68);
            this.panelBillCnt.TabIndex = 89;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(35, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 25);
            this.label1.TabIndex = 29;
            this.label1.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(20, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 32;
            this.label11.Text = "";
            // 
            // txtWeight
            // 
            this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWeight.DataSource = null;
            this.txtWeight.Enabled = false;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Hint = "";
            this.txtWeight.Location = new System.Drawing.Point(527, 9);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.Multiline = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWeight.SelectedText = "";
            this.txtWeight.SelectionLength = 0;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(95, 48);
            this.txtWeight.TabIndex = 4;
            this.txtWeight.TabStop = false;
            this.txtWeight.UseSystemPasswordChar = false;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(176, 8);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Multiline = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(254, 48);
            this.txtCode.TabIndex = 2;
            this.txtCode.TabStop = false;
            this.txtCode.UseSystemPasswordChar = false;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(437, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 35;
            this.label10.Text = "";
            // 
            // cUcSiteTruckControl
            // 
            this.cUcSiteTruckControl.CompletedAction = null;
            this.cUcSiteTruckControl.InputingTiggerAction = null;
            this.cUcSiteTruckControl.InputTiggerAction = null;
            this.cUcSiteTruckControl.Location = new System.Drawing.Point(0, 185);
            this.cUcSiteTruckControl.Name = "cUcSiteTruckControl";
            this.cUcSiteTruckControl.Size = new System.Drawing.Size(1493, 63);
            this.cUcSiteTruckControl.TabIndex = 85;
            this.cUcSiteTruckControl.TaskCreatedAction = null;
            // 
            // lblUpSiteRequired
            // 
            this.lblUpSiteRequired.AutoSize = true;
            this.lblUpSiteRequired.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpSiteRequired.ForeColor = System.Drawing.Color.Red;
            this.lblUpSiteRequired.Location = new System.Drawing.Point(13, 140);
            this.lblUpSiteRequired.Name = "lblUpSiteRequired";
            this.lblUpSiteRequired.Size = new System.Drawing.Size(17, 18);
            this.lblUpSiteRequired.TabIndex = 84;
            this.lblUpSiteRequired.Text = "";
            this.lblUpSiteRequired.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 104);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(1821, 2);
            this.textBox1.TabIndex = 53;
            // 
            // txtUpSite
            // 
            this.txtUpSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtUpSite.BindingMaps = null;
            this.txtUpSite.CustomHeight = 0;
            this.txtUpSite.CustomLeft = 0;
            this.txtUpSite.DataSource = null;
            this.txtUpSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUpSite.Hint = "";
            this.txtUpSite.Location = new System.Drawing.Point(117, 124);
            this.txtUpSite.Margin = new System.Windows.Forms.Padding(4);
            this.txtUpSite.MaxLength = 32767;
            this.txtUpSite.MaxScrollHeight = 0;
            this.txtUpSite.MinScrollHeight = 0;
            this.txtUpSite.MinWidth = 0;
            this.txtUpSite.Multiline = false;
            this.txtUpSite.Name = "txtUpSite";
            this.txtUpSite.PasswordChar = '\0';
            this.txtUpSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUpSite.SelectedText = "";
            this.txtUpSite.SelectionLength = 0;
            this.txtUpSite.SelectionStart = 0;
            this.txtUpSite.Size = new System.Drawing.Size(193, 48);
            this.txtUpSite.SplitString = null;
            this.txtUpSite.TabIndex = 0;
            this.txtUpSite.TabStop = false;
            this.txtUpSite.UseSystemPasswordChar = false;
            this.txtUpSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpSite_KeyPress);
            this.txtUpSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUpSite_KeyUp);
            this.txtUpSite.Leave += new System.EventHandler(this.txtUpSite_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(28, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 25);
            this.label2.TabIndex = 30;
            this.label2.Text = "";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.cxChkboxMultiCenter);
            this.panel13.Controls.Add(this.cxbtnBatchCenter);
            this.panel13.Controls.Add(this.cxbtnTrailerBind);
            this.panel13.Controls.Add(this.label17);
            this.panel13.Controls.Add(this.comBoxUploadSecond);
            this.panel13.Controls.Add(this.label15);
            this.panel13.Controls.Add(this.label12);
            this.panel13.Controls.Add(this.label7);
            this.panel13.Controls.Add(this.cbInputWeight);
            this.panel13.Controls.Add(this.cb_benable);
            this.panel13.Controls.Add(this.btn_setbalance);
            this.panel13.Controls.Add(this.btnDelete);
            this.panel13.Controls.Add(this.cbGoods);
            this.panel13.Controls.Add(this.cbClass);
            this.panel13.Controls.Add(this.label4);
            this.panel13.Controls.Add(this.label5);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Margin = new System.Windows.Forms.Padding(4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1821, 104);
            this.panel13.TabIndex = 52;
            // 
            // cxChkboxMultiCenter
            // 
            this.cxChkboxMultiCenter.AutoSize = true;
            this.cxChkboxMultiCenter.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxChkboxMultiCenter.Location = new System.Drawing.Point(1164, 54);
            this.cxChkboxMultiCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxChkboxMultiCenter.Name = "cxChkboxMultiCenter";
            this.cxChkboxMultiCenter.Size = new System.Drawing.Size(108, 20);
            this.cxChkboxMultiCenter.TabIndex = 95;
            this.cxChkboxMultiCenter.Text = "";
            this.cxChkboxMultiCenter.UseVisualStyleBackColor = true;
            this.cxChkboxMultiCenter.CheckedChanged += new System.EventHandler(this.cxChkboxMultiCenter_CheckedChanged);
            // 
            // cxbtnBatchCenter
            // 
            this.cxbtnBatchCenter.ButtonType = ButtonType.Primary;
            this.cxbtnBatchCenter.CustomizedColor = System.Drawing.Color.Empty;
            this.cxbtnBatchCenter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cxbtnBatchCenter.Location = new System.Drawing.Point(1278, 43);
            this.cxbtnBatchCenter.Name = "cxbtnBatchCenter";
            this.cxbtnBatchCenter.Radius = 10;
            this.cxbtnBatchCenter.Size = new System.Drawing.Size(187, 45);
            this.cxbtnBatchCenter.TabIndex = 94;
            this.cxbtnBatchCenter.Text = "";
            this.cxbtnBatchCenter.TextColor = System.Drawing.Color.White;
            this.cxbtnBatchCenter.Visible = false;
            this.cxbtnBatchCenter.Click += new System.EventHandler(this.cxbtnBatchCenter_Click);
            // 
            // cxbtnTrailerBind
            // 
            this.cxbtnTrailerBind.BackColor = System.Drawing.Color.White;
            this.cxbtnTrailerBind.ButtonType = (ButtonType)6;
            this.cxbtnTrailerBind.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxbtnTrailerBind.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxbtnTrailerBind.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxbtnTrailerBind.Location = new System.Drawing.Point(1140, 6);
            this.cxbtnTrailerBind.Margin = new System.Windows.Forms.Padding(4);
            this.cxbtnTrailerBind.Name = "cxbtnTrailerBind";
            this.cxbtnTrailerBind.Radius = 5;
            this.cxbtnTrailerBind.Size = new System.Drawing.Size(141, 36);
            this.cxbtnTrailerBind.TabIndex = 92;
            this.cxbtnTrailerBind.Text = "";
            this.cxbtnTrailerBind.TextColor = System.Drawing.Color.White;
            this.cxbtnTrailerBind.Click += new System.EventHandler(this.cxbtnTrailerBind_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(1454, 15);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 18);
            this.label17.TabIndex = 91;
            this.label17.Text = "";
            // 
            // comBoxUploadSecond
            // 
            this.comBoxUploadSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxUploadSecond.FormattingEnabled = true;
            this.comBoxUploadSecond.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20",
            "30",
            "45",
            "60"});
            this.comBoxUploadSecond.Location = new System.Drawing.Point(1414, 10);
            this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comBoxUploadSecond.Name = "comBoxUploadSecond";
            this.comBoxUploadSecond.Size = new System.Drawing.Size(39, 26);
            this.comBoxUploadSecond.TabIndex = 90;
            this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(1284, 15);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(132, 18);
            this.label15.TabIndex = 89;
            this.label15.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(30, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 80;
            this.label12.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(477, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 18);
            this.label7.TabIndex = 79;
            this.label7.Text = "";
            // 
            // cbInputWeight
            // 
            this.cbInputWeight.AutoSize = true;
            this.cbInputWeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cbInputWeight.Location = new System.Drawing.Point(1010, 54);
            this.cbInputWeight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbInputWeight.Name = "cbInputWeight";
            this.cbInputWeight.Size = new System.Drawing.Size(108, 20);
            this.cbInputWeight.TabIndex = 78;
            this.cbInputWeight.Text = "";
            this.cbInputWeight.UseVisualStyleBackColor = true;
            this.cbInputWeight.CheckedChanged += new System.EventHandler(this.cbInputWeight_CheckedChanged);
            // 
            // cb_benable
            // 
            this.cb_benable.AutoSize = true;
            this.cb_benable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cb_benable.Location = new System.Drawing.Point(852, 54);
            this.cb_benable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_benable.Name = "cb_benable";
            this.cb_benable.Size = new System.Drawing.Size(128, 20);
            this.cb_benable.TabIndex = 77;
            this.cb_benable.Text = "";
            this.cb_benable.UseVisualStyleBackColor = true;
            this.cb_benable.CheckedChanged += new System.EventHandler(this.cb_benable_CheckedChanged);
            // 
            // btn_setbalance
            // 
            this.btn_setbalance.ButtonType = ButtonType.Default;
            this.btn_setbalance.CustomizedColor = System.Drawing.Color.Empty;
            this.btn_setbalance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_setbalance.Location = new System.Drawing.Point(852, 6);
            this.btn_setbalance.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setbalance.Name = "btn_setbalance";
            this.btn_setbalance.Radius = 5;
            this.btn_setbalance.Size = new System.Drawing.Size(114, 36);
            this.btn_setbalance.TabIndex = 61;
            this.btn_setbalance.Text = "";
            this.btn_setbalance.TextColor = System.Drawing.Color.White;
            this.btn_setbalance.Click += new System.EventHandler(this.btn_setbalance_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.ButtonType = (ButtonType)6;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Location = new System.Drawing.Point(998, 6);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Radius = 5;
            this.btnDelete.Size = new System.Drawing.Size(114, 36);
            this.btnDelete.TabIndex = 58;
            this.btnDelete.Text = "";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cbGoods
            // 
            this.cbGoods.DisplayMember = "";
            this.cbGoods.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGoods.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbGoods.FormattingEnabled = true;
            this.cbGoods.ItemHeight = 30;
            this.cbGoods.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cbGoods.Location = new System.Drawing.Point(141, 24);
            this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoods.Name = "cbGoods";
            this.cbGoods.Size = new System.Drawing.Size(242, 36);
            this.cbGoods.TabIndex = 50;
            this.cbGoods.ValueMember = "";
            // 
            // cbClass
            // 
            this.cbClass.DisplayMember = "";
            this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbClass.FormattingEnabled = true;
            this.cbClass.ItemHeight = 30;
            this.cbClass.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cbClass.Location = new System.Drawing.Point(555, 26);
            this.cbClass.Margin = new System.Windows.Forms.Padding(4);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(241, 36);
            this.cbClass.TabIndex = 51;
            this.cbClass.ValueMember = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(48, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 30;
            this.label4.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(495, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 20;
            this.label5.Text = "";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox4.Location = new System.Drawing.Point(0, 278);
            this.textBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(1821, 2);
            this.textBox4.TabIndex = 30;
            // 
            // FrmComeSendNoLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1821, 968);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmComeSendNoLine";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmComeSend_Load);
            this.Resize += new System.EventHandler(this.FrmComeSend_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelrolling.ResumeLayout(false);
            this.panelrolling.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelBillCnt.ResumeLayout(false);
            this.panelBillCnt.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private CxFlatUI.CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox4;
        private CxFlatUI.CxFlatTextBox txtWeight;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblUploadFail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblUnUpload;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblUploaded;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Rows are keyed by record Id and tagged with their BillView, which btnDelete reads back.
        /// </summary>
        private CxFlatUI.Controls.CXListView listView1;
        private System.Windows.Forms.ColumnHeader col序号;
        private System.Windows.Forms.ColumnHeader col运单编号;
        private System.Windows.Forms.ColumnHeader col下一站点;
        private System.Windows.Forms.ColumnHeader col重量;
        private System.Windows.Forms.ColumnHeader col长宽高;
        private System.Windows.Forms.ColumnHeader col扫描时间;
        private System.Windows.Forms.ColumnHeader col货物;
        private System.Windows.Forms.ColumnHeader col班次;
        private System.Windows.Forms.ColumnHeader col状态;
        private System.Windows.Forms.ColumnHeader col内容;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbGoods;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbClass;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.ColumnHeader col扫描类型;
        private System.Windows.Forms.ColumnHeader col上一站点;
        private CxFlatUI.Controls.CxFlatButton btnDelete;
        private System.Windows.Forms.Panel panelrolling;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private CxFlatUI.Controls.CxFlatButton btn_setbalance;
        private CxFlatUI.CxFlatCheckBox cbInputWeight;
        private CxFlatUI.CxFlatCheckBox cb_benable;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Fixed choices of 5 to 60 seconds; SetFO selects by the text of the saved interval.
        /// </summary>
        private System.Windows.Forms.ComboBox comBoxUploadSecond;
        private System.Windows.Forms.Label label15;
        private CxFlatUI.Controls.CxFlatButton cxbtnTrailerBind;
        private System.Windows.Forms.ColumnHeader col车签;
        private System.Windows.Forms.Label lblCode;
        /// <summary>
        /// Tag holds a (code, name) tuple once a site is resolved, and is null otherwise.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox txtUpSite;
        private System.Windows.Forms.Label lblUpSiteRequired;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
        /// <summary>
        /// Single-route truck loader; hidden in multi-route mode, where the batch grid takes over.
        /// </summary>
        private DRARELOR.Scan.ClientData.UCSiteTruckNoNeedLineControl cUcSiteTruckControl;
        private CxFlatUI.CxFlatCheckBox cxChkboxMultiCenter;
        private CxFlatUI.Controls.CxFlatButton cxbtnBatchCenter;
        private System.Windows.Forms.Panel panelBillCnt;
        /// <summary>
        /// Tag holds a (code, name, IsCenter) tuple once resolved; OnBuildModel requires its name
        /// to match the text.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox txtNextSite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelNextSite;
        private System.Windows.Forms.Label lblUploadFatal;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Truck weight panel restarted by the truck control's callbacks.
        /// </summary>
        private UCSiteTruckWeightControl ucSiteWeightControl;
        private CxFlatUI.Controls.CxFlatButton ctxHistory;
        #endregion
    }
}
