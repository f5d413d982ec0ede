/*
 * Drives a WinForms scanning screen where an operator picks an operation type, goods type, shift
 * and stations, then scans waybill codes one at a time. Pressing Enter in the code box calls the
 * inherited BuildModel, whose override OnBuildModel validates the code, builds one BillModel (two
 * for operation type 60), queues it on ScanService and adds a matching BillView to DataService.
 * Upload results come back through ProcessResult, and a 3-second timer plus RefreshInvokeUI redraw
 * the list and the uploaded, pending and failed counters from DataService. A background loop
 * drives a scrolling backlog warning, an optional electronic scale fills the weight box, and the
 * chosen stations and combos are saved through ScanFormHistoryService on close and restored on
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.Models;

using BillDBService = DRARELOR.Scan.ClientData.Services.BillDBService;

using FrmServices = DRARELOR.Scan.ClientData.Services.FrmServices;

namespace DRARELOR.Scan.Client.ScanForm
{
    
    #region 速运冻品来件发货
    /// <summary>
    /// The two interfaces are served by ScanStat and GetDeviceMonitorData near the end, and both
    /// read the counters kept by DataService.
    /// </summary>
    public class FrmFreezeComeSend : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        #region 字段设置
        /// <summary>
        /// 配置
        /// </summary>
        private Setting2 _setting2;
        /// <summary>
        /// Text shown by the scrolling warning; GetConfig only rewrites it when Setting2.Overstock
        /// is 1, so otherwise it keeps its last value, which starts out empty.
        /// </summary>
        private string textstr = "";
        /// <summary>
        /// True while the pending count is at or above OverstockWarnCount; each GetConfig tick then
        /// moves the two labels left.
        /// </summary>
        private bool rolling = false;

        /// <summary>窗体打开时间。</summary>
        private DateTime OpenTime;

        /// <summary>
        /// Source of the last code passed to OnBuildModel, reported by ScanStat; it is set before
        /// validation, so a rejected scan still updates it.
        /// </summary>
        private string LastSource = "";
        /// <summary>
        /// Set from Setting2.Current in the scan-service constructor and read for the history size,
        /// the minimum weight and the backlog warning thresholds.
        /// </summary>
        public Setting2 Setting2
        {
            get { return _setting2; }
            set { _setting2 = value; }
        }

        /// <summary>
        /// Operation types offered in cbOperationType. cbOperationType_SelectedIndexChanged maps
        /// code 10 to Classification, 50 to Sending_To_Branch_Scan and 60 to Chuangeshuzhujiao, and
        /// SetFO finds the saved type here by Code, so codes must stay unique.
        /// </summary>
        List<DRARELORBasicVO> OperationTypes = new List<DRARELORBasicVO>
        {
            new DRARELORBasicVO("10","正常"),
            new DRARELORBasicVO("50","到件拒收"),
            new DRARELORBasicVO("60","改駛退回"),
        };
        /// <summary>
        /// 作业类型
        /// </summary>
        private ScanKinds CurrentScanKind = ScanKinds.Classification;

        /// <summary>
        /// Guards against registering cbGoods as a message filter twice while the pointer stays
        /// over it; cbGoods_MouseLeave clears it.
        /// </summary>
        private bool IsAddMessageFilter_Goods;
        /// <summary>
        /// Same guard for cbClass.
        /// </summary>
        private bool IsAddMessageFilter_Class;
        #endregion
        #region 构造函数

        ///<inheritdoc/>
        public FrmFreezeComeSend()
        {
            // This constructor builds only the controls; handler wiring, settings and the refresh
            // timer are set up only by the IScanService overload.
            InitializeComponent();
        }

        ///<inheritdoc/>
        public FrmFreezeComeSend(IScanService scan)
            : base(scan)
        {
            InitializeComponent();

            // These mouse and focus handlers are removed again in Cus_Closing, so any handler
            // added here needs a matching removal there.
            cbGoods.MouseEnter += new System.EventHandler(cbGoods_MouseEnter);
            cbGoods.MouseLeave += new System.EventHandler(cbGoods_MouseLeave);
            cbGoods.LostFocus += new System.EventHandler(cbGoods_LostFocus);

            cbClass.MouseEnter += new System.EventHandler(cbClass_MouseEnter);
            cbClass.MouseLeave += new System.EventHandler(cbClass_MouseLeave);
            cbClass.LostFocus += new System.EventHandler(cbClass_LostFocus);
            // Settings must be in place before Load runs, because FrmComeSend_Load reads
            // HistoryCount from them.
            Setting2 = Setting2.Current;
            // panel15 holds the length, width and height boxes.
            panel15.Visible = true;
            // The timer is only a local variable and is disposed together with the form, which
            // stops its 3-second refresh. It fires on a thread-pool thread, not
            // the UI thread.
            System.Timers.Timer timer = new System.Timers.Timer(3000);
            timer.Elapsed += OnRefreshTimerElapsed;
            timer.Start();
            this.Disposed += (s, args) => timer.Dispose();
        }

        #endregion 构造函数

        #region 事件处理

        /// <summary>
        /// Calls the inherited RefreshDGV from the timer's thread-pool thread every 3 seconds, in
        /// addition to the calls made after each scan, upload result and delete.
        /// </summary>
        private void OnRefreshTimerElapsed(object sender, ElapsedEventArgs e)
        {
            RefreshDGV();
        }

        /// <summary>
        /// Load order matters: the history buffer is sized before any scan can run, the combos are
        /// bound before defaults are checked and before SetFO restores saved selections, and focus
        /// goes to the previous-site box when nothing was saved.
        /// </summary>
        private void FrmComeSend_Load(Object sender, EventArgs e)
        {
            XTrace.WriteLine($"{Feature}窗口加载");

            // 记录窗口打开时间
            OpenTime = GlobalCfg.GetSystemCurrentDate();

            comBoxUploadSecond.Font = new Font("黑体", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

            // Selecting index 0 fires comBoxUploadSecond_SelectedIndexChanged, which sets the
            // upload interval to the first listed value, 5 seconds.
            comBoxUploadSecond.SelectedIndex = 0;

            // 读取配置并展示到窗体中
            int count = 1000;
            var f2_count = Setting2.HistoryCount;
            // Only a HistoryCount from 1 to 1000 is used; 0, negative or larger values fall back
            // to 1000, so 1500 gives 1000 while 300 gives 300.
            if (f2_count > 0 && f2_count <= 1000)
            {
                count = f2_count;
            }
            // CircleArr is the store OnBuildModel checks for repeated codes and btnDelete_Click
            // removes keys from; it is created with capacity count.
            CircleArr = new CircleArrHelper(count);

            // 绑定表单
            BindGoods(cbGoods);
            BindClasses(cbClass);

            // Binding the list and then selecting code 10 raises
            // cbOperationType_SelectedIndexChanged, which sets CurrentScanKind to Classification
            // and shows the target-site box.
            cbOperationType.DataSource = OperationTypes;
            cbOperationType.SelectedItem = OperationTypes.FirstOrDefault(i => i.Code == "10");

            // 检查并设置默认值
            CheckDefault_GoodsClasses(cbGoods, cbClass);

            // 展示任务状态
            ShowLbl();

            ScanService.ShowErrorMsg(labelStart);

            // 获取数据
            var fo = ScanFormHistoryService.Get(Feature);
            // SetFO runs after the combos are bound, so the saved goods, shift and operation type
            // can be matched against the bound lists.
            if (fo != null)
            {
                SetFO(fo);
                txtCode.Focus();
            }
            else
            {
                txtInputSite.Focus();
            }
            DataService.SuccessExpire = 120;
        }

        

        /// <summary>
        /// Returns false to cancel closing. The combo handlers are unhooked only after the
        /// operator confirms the close.
        /// </summary>
        public override bool Cus_Closing()
        {
            // The pending count is Ready plus Fail; at 0 the form closes without asking, otherwise
            // answering No keeps it open with nothing unhooked or saved.
            var d = DataService.Ready + DataService.Fail;
            if (d > 0 && MessageBox.Show($"仍有{ d }件快件未上传，强制退出可能导致快件数量不符，是否退出!", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }

            this.cbGoods.MouseEnter -= new System.EventHandler(this.cbGoods_MouseEnter);
            this.cbGoods.MouseLeave -= new System.EventHandler(this.cbGoods_MouseLeave);
            this.cbGoods.LostFocus -= new System.EventHandler(this.cbGoods_LostFocus);

            this.cbClass.MouseEnter -= new System.EventHandler(this.cbClass_MouseEnter);
            this.cbClass.MouseLeave -= new System.EventHandler(this.cbClass_MouseLeave);
            this.cbClass.LostFocus -= new System.EventHandler(this.cbClass_LostFocus);

            // Screen state is saved only on a confirmed close; SetFO reads it back on the next
            // Load.
            var fo = GetFO();
            ScanFormHistoryService.Set(Feature, fo);
            // The scale handler is detached before the scale is disposed, so no later weight event
            // writes into txtWeight.
            WeightStatic.WeightChanged -= GetWeight;
            WeightStatic.Dispose();
            return true;
        }
        /// <summary>
        /// Starts a background loop that asks the UI thread to run GetConfig every 400 ms until
        /// panelrolling is disposed; an exception from Invoke during shutdown ends the loop through
        /// the empty catch.
        /// </summary>
        public void ShowLbl()
        {
            Task.Run(() => 
            { 
                try
                {
                    while (!panelrolling.IsDisposed)
                    {
                        // InvokeRequired is false while the panel has no window handle, so ticks
                        // before the handle exists skip GetConfig and only sleep.
                        if (panelrolling.InvokeRequired)
                        {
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
        /// Runs on the UI thread through Invoke. With OverstockWarnCount 50, 30 failed plus 25
        /// ready gives 55, which is at least 50, so the warning scrolls; 40 pending shows the
        /// steady text and snaps both labels back to their start.
        /// </summary>
        private void GetConfig()
        {
            try
            {
                if (Setting2.Overstock == 1)
                {
                    var count = DataService.Fail + DataService.Ready;

                    var overstockWarnCount = Setting2.OverstockWarnCount;

                    if (count >= overstockWarnCount)
                    {
                        textstr = $"快车未妥投{count}件";
                        rolling = true;
                    }
                    else
                    {
                        textstr = "工作平稳";
                        labelStart.Left = 0;
                        labelEnd.Left = panelrolling.Width;
                        rolling = false;
                    }
                }

                // labelEnd is blanked on every tick and refilled only while rolling, so a steady
                // message shows a single label.
                labelStart.Text = textstr;
                labelEnd.Text = "";

                // 设置自动滚动的效果
                if (rolling)
                {
                    labelEnd.Text = textstr;
                    // Marquee step: labelStart moves 10 px left each tick and labelEnd follows one
                    // panel width behind. With an 800 px panel, labelStart at 0 goes to -10 and
                    // labelEnd to 790; once labelStart's right edge reaches 0 it jumps to
                    // labelEnd's place and labelEnd moves another panel width right.
                    labelStart.Left = labelStart.Left - 10;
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
        private void txtCode_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Characters rejected by Rule1 are swallowed, but control keys such as Backspace still
            // pass; Enter reaches the handling below only if Rule1 accepts it.
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                e.Handled = !char.IsControl(e.KeyChar);
                return;
            }

            // KeyPress runs before the character is added, so empty Text here means this is the
            // first character of a code; a pre-2000 value, such as the default DateTime, is also
            // replaced.
            if (StringHelper.IsNullOrEmpty(txtCode.Text) || _KeyPressStart.Year < 2000)
            {
                // 要放在赋值之前
                _KeyPressStart = DateTime.Now; //首次框内为空时间赋值
            }

            // 回车事件
            if (e.KeyChar != '\r') { return; }

            e.Handled = true;
            try
            {
                // BuildModel leads to OnBuildModel; the box is cleared only on success, so a
                // rejected code stays visible for correction.
                BuildModel(new BillModel { Source = ScanSources.Scan });

                txtCode.Clear();
            }
            catch (Exception ex)
            {
                XTrace.WriteLine(txtCode.Text + ":" + ex.Message);
                // A ControlException names the control to return to, for example the previous-site
                // box when that station is missing; text boxes get their text selected so the next
                // input overwrites it.
                if (ex is ControlException error)
                {
                    if (error.ShowMsgBox)
                    {
                        MessageBox.Show(ex.Message, "扫描失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (error.Control is CxFlatTextBox control)
                    {
                        control.SelectAll();
                        control.Focus();
                    }
                    else
                    {
                        error.Control.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message, "业务异常", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
            }
        }

        /// <summary>
        /// Validation order is shift, goods, the station the operation type requires, number range
        /// and length, bag code, warm layer, then the repeat check; each failure throws through
        /// CreateError and nothing is queued. A null model or a blank code returns null without an
        /// error.
        /// </summary>
        protected override BillView OnBuildModel(BillModel model)
        {
            if (model == null) { return null; }

            // A code carried in the model wins; the text box is the fallback for keyboard scans.
            var code = model.Code?.Trim();
            if (code.IsNullOrEmpty())
            {
                code = txtCode.Text?.Trim();
            }
            if (code.IsNullOrWhiteSpace())
            { return null; }

            code = InputTBXHelper.ReplaceUnsafeCharacter(code);

            // The label shows the code before validation, so it also names a code that is then
            // rejected.
            lblCode.Text = $"最近扫描：{code}";

            XTrace.WriteLine($"OnBuildModel({code}, {model.Weight}, {model.Id}, {model.Source})");

            LastSource = model.Source; // 记录最近一次的数据源

            // 获取班次
            var classes = cbClass.SelectedItem as DRARELORBasicVO;
            if (classes == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择班次");
            }
            // 获取货物
            var goods = cbGoods.SelectedItem as DRARELORBasicVO;
            if (goods == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择货物");
            }

            // 选中对应操作类型校验文本框数据是否填写正确
            var tbx = txtInputSite.Text?.Trim();
            var currentItem = txtInputSite.Tag as Tuple<string, string>;
            // For type 50 the previous-site box must hold a looked-up station: the Tag's code and
            // name must be filled and the name must equal the trimmed text exactly, so a name
            // typed but not confirmed with Enter fails.
            if (CurrentScanKind == ScanKinds.Sending_To_Branch_Scan)
            {
                if (currentItem == null || currentItem.Item1.IsNullOrEmpty() || tbx.IsNullOrEmpty() || currentItem.Item2.IsNullOrEmpty() || currentItem.Item2 != tbx)
                {
                    throw CreateError(model.Source, txtInputSite, code, 503, "", "请输入上一站点", true, true);
                }
            }
            tbx = txtNextSite.Text?.Trim();
            var nextItem = txtNextSite.Tag as Tuple<string, string>;
            // Type 60 applies the same rule to the next-site box, whose code becomes the LinkCode
            // of the second record.
            if (CurrentScanKind == ScanKinds.Chuangeshuzhujiao)
            {
                if (nextItem == null || nextItem.Item1.IsNullOrEmpty() || tbx.IsNullOrEmpty() || nextItem.Item2.IsNullOrEmpty() || nextItem.Item2 != tbx)
                {
                    throw CreateError(model.Source, txtNextSite, code, 503, "", "请输入下一站点", true, true);
                }
            }

            var arg = GlobalCfg.Regex;

            // 检验单号规则
            var check = BaseDataUtil.CheckBillRules2(code, arg);
            // CheckBillRules2 returns two flags: Item1 false means the code is outside the
            // configured number range, and Item1 true with Item2 false means its length is wrong.
            if (!check.Item1)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "该单号[" + code + "]不在本单号段，请退回");
            }
            else if (check.Item1 && !check.Item2)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "该单号[" + code + "]长度不符合规范，请退回");
            }

            // Bag codes are rejected here without the error sound.
            if (BaseDataUtil.IsBagBillCode(code, arg))
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "包裹[" + code + "]是袋号请走小件发货", playErrSound: false);
            }

            #region 验证温层信息

            // The warm layer must be derivable from the code and must also appear in
            // GlobalCfg.WarmLayerTypes; its Name fills the warm-layer column. Automatic scan
            // sources get no error sound for either failure.
            var warmLayerCode = CommonCheckService.GetWarmLayerCode(code);
            if (warmLayerCode.IsNull())
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "包裹[" + code + "]温层信息不在用户范围，请退回", playErrSound: !CommonTools.IsAutoScan(model.Source));
            }

            var warmLayer = GlobalCfg.WarmLayerTypes.FirstOrDefault(i => i.Code == warmLayerCode);
            if (warmLayer.IsNull())
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "包裹[" + code + "]温层信息不在用户范围，请退回", playErrSound: !CommonTools.IsAutoScan(model.Source));
            }
            #endregion //验证温层信息

            #region 重复框计时,且记录数据
            var circleItem = CommonTools.GetCircleItem(Feature, code);
            // Repeats are checked for every source, but History entries are not added, so
            // replaying saved records does not fill the buffer. btnDelete_Click removes the same
            // GetCircleItem key, so a deleted code can be scanned again.
            if (CircleArr.Contains(circleItem))
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号" + code + "已扫描过,请返退", false, true);
            }
            else if (!model.Source.EqualIgnoreCase(new[] { ScanSources.History }))
            {
                CircleArr.Add(circleItem);
            }
            #endregion 重复性校验

            #region 设置自带的属性
            // 获取当前接验站点
            string endSiteCode = "";
            string endSiteName = "";
            // The target station is used only when the Tag's name matches the box text ignoring
            // case; otherwise EndCode and EndName stay empty. The box is read whenever it has
            // text, whether or not it is visible for the current operation type.
            if (!string.IsNullOrEmpty(this.tbxTargetSite.Text))
            {
                var c_TIPSite = this.tbxTargetSite.Tag as Tuple<string, string>;
                if (c_TIPSite != null && !c_TIPSite.Item1.IsNullOrEmpty() && !c_TIPSite.Item2.IsNullOrEmpty() && c_TIPSite.Item2.EqualIgnoreCase(new[] { this.tbxTargetSite.Text }))
                {
                    endSiteCode = c_TIPSite.Item1;
                    endSiteName = c_TIPSite.Item2;
                }
            }
            #endregion
            #region 赋值数据
            // 赋值数据
            model.Code = code;

            model.Id = ScanService.CreateId();

            model.Kind = CurrentScanKind;

            model.Time = GlobalCfg.GetSystemCurrentDate();
            // For type 60 the first record is stored as a Classification dated 5 seconds earlier,
            // so it precedes the Sending_To_Branch_Scan record added below for the same code.
            if (CurrentScanKind == ScanKinds.Chuangeshuzhujiao)
            {
                model.Kind = ScanKinds.Classification;
                model.Time = GlobalCfg.GetSystemCurrentDate().AddSeconds(-5);
            }

            // LinkCode is the previous station's code, or null when no station has been looked up,
            // which types 10 and 60 allow.
            model.LinkCode = currentItem?.Item1.Trim();
            model.EndCode = endSiteCode.Trim();
            model.Owner = null;
            // Weight and size already set from the scale or the model come first; the text boxes
            // are used only when Weight is not positive or LWH is empty.
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);

            if (model.Weight <= 0)
            {
                // MinWeight is multiplied by 1000 here, and BindView divides Weight by 1000 for
                // display, so a Weight of 1250 shows as 1.25.
                model.Weight = GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000);
            }

            if (model.LWH.IsNullOrEmpty())
            {
                model.LWH = GetLWH(txt_long.Text, txt_width.Text, txt_height.Text);
            }

            model.Goods = goods.Code.Trim();
            model.Class = classes.Code.Trim();

            model.ClassType = classes.Code.Trim();

            // Records replayed from History keep their stored weight; every other source passes
            // through GetWeightValue again with the minimum.
            if (!model.Source.EqualIgnoreCase(new[] { ScanSources.History }))
            {
                model.Weight = GetWeightValue(model.Weight, Setting2.MinWeight * 1000);
            }
            var view = new BillView
            {
                UserName = null,
                LinkName = currentItem?.Item2,
                GoodsName = goods.Name,
                ClassName = classes.Name,
                EndName = endSiteName,
                WarmLayer = warmLayer.Name,
            };
            // view.Copy(model) runs after the display names are set, so the view carries both the
            // model fields and the names.
            view.Copy(model);

            // The model goes to the upload queue first, then the view to DataService, whose Ready,
            // Success and Fail counters drive the labels and the close check.
            ScanService.AddToQueue(model);
            DataService.Add(view);

            #endregion
            #region 转单
            // The second record copies the first, then takes a new Id, the current time, kind
            // Sending_To_Branch_Scan and the next station's code; its view copies the first view,
            // takes the next station's name and then copies the new model. nextItem is set here,
            // because the type-60 check above would otherwise have thrown.
            if (CurrentScanKind == ScanKinds.Chuangeshuzhujiao)
            {
                var model1 = new BillModel();
                model1.Copy(model);
                model1.Id = ScanService.CreateId();
                model1.Time = GlobalCfg.GetSystemCurrentDate();
                model1.Kind = ScanKinds.Sending_To_Branch_Scan;
                model1.LinkCode = nextItem?.Item1;
                ScanService.AddToQueue(model1);
                BillView view1 = new BillView();
                view1.Copy(view);
                view1.LinkName = nextItem.Item2;
                view1.Copy(model1);
                DataService.Add(view1);
            }
            #endregion
            // 播放声音
            SoundAlert.PlayRightSound();
            RefreshDGV();

            // Returns the first view; for type 60 the second view exists only in DataService.
            return view;
        }

        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            // Base processing runs first; the list is redrawn only when DataService.Apply reports
            // at least one changed record.
            base.ProcessResult(status, bills, results);

            if (DataService.Apply(status, results) > 0) RefreshDGV();
        }

        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);


            // 更新 
            lblUploaded.Text = $"{DataService.Success}";
            lblUnUpload.Text = $"{DataService.Ready}";
            lblUploadFail.Text = $"{DataService.Fail}";

            try
            {
                if (listView1.InvokeRequired)
                {
                    var di = new MethodInvoker(() =>
                    {
                        BindView(views);
                    });
                    di.Invoke();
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
        /// Rows are keyed by the view's Id text. A new view is inserted at its index with 13 cells
        /// in column order: id, code, kind, weight in kg, time, previous station, next station,
        /// warm layer, size, goods, shift, status, message. An existing row only gets weight, time,
        /// status, message and colour rewritten.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            var lv = listView1;

            // BeginUpdate and EndUpdate suppress repainting while many rows change; EndUpdate also
            // runs when views is null.
            lv.BeginUpdate();

            if (views != null)
            {
                for (var i = 0; i < views.Count; i++)
                {
                    var item = views[i];
                    var id = item.Id + "";
                    var lvi = lv.Items.Find(id, false)?.FirstOrDefault();
                    if (lvi == null)
                    {
                        lvi = lv.Items.Insert(i, id, id);
                        lvi.SubItems.Add(item.Code);
                        lvi.SubItems.Add(item.Kind.GetDescription());
                        lvi.SubItems.Add($"{(double)item.Weight / 1000}");
                        lvi.SubItems.Add(item.Time.ToFullString());
                        // Classification rows put the station in the previous-station column and
                        // Sending_To_Branch_Scan rows in the next-station column. With an empty
                        // name the cell shows a dash, the code and 不存在, so code 123 gives
                        // "-123（不存在）".
                        if (item.Kind == ScanKinds.Classification)
                        {
                            if (!item.LinkName.IsNullOrEmpty())
                            {
                                lvi.SubItems.Add(item.LinkName);
                            }
                            else
                            {
                                lvi.SubItems.Add(item.LinkName + "-" + item.LinkCode + "（不存在）");
                            }
                            lvi.SubItems.Add("");

                        }
                        else if (item.Kind == ScanKinds.Sending_To_Branch_Scan)
                        {
                            lvi.SubItems.Add("");
                            if (!item.LinkName.IsNullOrEmpty())
                            {
                                lvi.SubItems.Add(item.LinkName);
                            }
                            else
                            {
                                lvi.SubItems.Add(item.LinkName + "-" + item.LinkCode + "（不存在）");
                            }


                        }
                        else
                        {
                            lvi.SubItems.Add("");
                            lvi.SubItems.Add(item.LinkName);
                        }
                        lvi.SubItems.Add(item.WarmLayer);
                        lvi.SubItems.Add(item.LWH);
                        lvi.SubItems.Add(item.GoodsName);
                        lvi.SubItems.Add(item.ClassName);
                        lvi.SubItems.Add(item.Status.GetDescription());
                        // The message cell is filled when the status is WaitUpload or ShortPaging,
                        // or when a message exists; otherwise it is blank.
                        if (item.Status == BillStatus.WaitUpload || item.Status == BillStatus.ShortPaging || item.Message.IsNotNull())
                        {
                            lvi.SubItems.Add(item.Message);
                        }
                        else
                        {
                            lvi.SubItems.Add("");
                        }
                        lvi.Tag = item;
                    }
                    else
                    {
                        lvi.SubItems[3].Text = $"{(double)item.Weight / 1000}";
                        lvi.SubItems[4].Text = item.Time.ToFullString();
                        // Status sits at index 11 and the message at 12, matching the column order
                        // built in InitializeComponent.
                        var col = 11;
                        lvi.SubItems[col++].Text = item.Status.GetDescription();
                        if (item.Status == BillStatus.WaitUpload || item.Status == BillStatus.ShortPaging || item.Message.IsNotNull())
                        {
                            lvi.SubItems[col++].Text = item.Message;
                        }
                        else
                        {
                            lvi.SubItems[col++].Text = "";
                        }
                        LvHelper.SetLvColorNew(item, lvi);
                    }
                }

                // Called once after the loop with the full views list and the list view.
                LvHelper.ProcessDel(views, lv);
            }

            lv.EndUpdate();
        }
        /// <summary>
        /// Enter resolves the typed text to a station through SiteService and stores Tuple(code,
        /// name) in Tag, which OnBuildModel, GetFO, GetDeviceMonitorData and the trailer link read.
        /// An empty box clears Tag, text equal to the cached name skips the lookup, and a failed
        /// lookup or a station whose Ok is false clears both text and Tag and keeps focus here.
        /// </summary>
        private void txtInputSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 回车事件
            if (e.KeyChar != '\r') { return; }

            e.Handled = true;
            var txt = txtInputSite;
            var text = txt.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                txt.Text = "";
                txt.Tag = null;

                txt.Focus();
                return;
            }
            var cachedItem = txt.Tag as Tuple<string, string>;
            if (cachedItem != null)
            {
                if (cachedItem.Item2.EqualIgnoreCase(new[] { text }))
                {
                    txtCode.Focus();
                    return;
                }
            }

            try
            {
                var site = SiteService.GetSiteInfo(Basic, new SiteArrearsVO { PreviewCode = text, isBlance = false, Feature = Feature });
                if (site == null || site.Code.IsNullOrEmpty() || site.Name.IsNullOrEmpty())
                {
                    throw new Exception("扫描上一站点不存在");
                }
                if (!site.Ok)
                {
                    throw new Exception(site.Msg);
                }

                txt.Text = site.Name;
                txt.Tag = Tuple.Create(site.Code, site.Name);
                txtCode.Focus();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "提示", false);
                txt.Text = "";
                txt.Tag = null;

                txt.Focus();
            }
        }
        /// <summary>
        /// Builds the suggestion list from one character on. Each entry is keyed by site code and
        /// shown as name, ┌┐, code, plus ┌┐已禁用 when Enable is 0, so name A with code 01 shows as
        /// "A┌┐01". No match clears both the list and the map.
        /// </summary>
        private void txtInputSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox tbx)) { return; }

            var text = tbx.Text?.Trim() ?? "";

            if (text.Length < 1) { return; }
            var box = txtInputSite;
            var newList = BisManService.GetSiteByParam(Basic, text);
            box.MinScrollHeight = 150;
            if (newList == null || newList.Count == 0)
            {
                box.BindingMaps = null;
                box.DataSource = null;
                return;
            }

            box.SplitString = "┌┐";
            box.DataSource = newList;

            // Distinct uses BaseSiteVO as the comparer before ToDictionary, which needs unique
            // keys.
            box.BindingMaps = newList.Distinct(new BaseSiteVO()).Select(item =>
                    new KeyValuePair<string, string>(
                        item.SiteCode,
                        item.SiteName + box.SplitString + item.SiteCode +
                        (item.Enable == 0
                            ? box.SplitString + "已禁用"
                            : "")))
                .ToDictionary(x => x.Key, x => x.Value);
        }
        /// <summary>
        /// On leaving, the text is trimmed and then cleared together with Tag unless it still
        /// equals the looked-up name ignoring case, so an unconfirmed name never stays in the box.
        /// </summary>
        private void TxtInputSite_Leave(object sender, EventArgs e)
        {
            var txt = txtInputSite;

            var text = txt.Text?.Trim() ?? "";
            txt.Text = text;

            if (!text.IsNullOrEmpty())
            {
                var cachedItem = txt.Tag as Tuple<string, string>;
                if (cachedItem != null)
                {
                    if (cachedItem.Item2.EqualIgnoreCase(new[] { text }))
                    { return; }
                }
            }

            txt.Text = "";
            txt.Tag = null;
        }
        #region 下一站点
        /// <summary>
        /// Same lookup rule as the previous-site box, for the station that OnBuildModel uses as the
        /// second record's LinkCode under type 60.
        /// </summary>
        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 回车事件
            if (e.KeyChar != '\r') { return; }

            e.Handled = true;
            var txt = txtNextSite;
            var text = txt.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                txt.Text = "";
                txt.Tag = null;

                txt.Focus();
                return;
            }
            var cachedItem = txt.Tag as Tuple<string, string>;
            if (cachedItem != null)
            {
                if (cachedItem.Item2.EqualIgnoreCase(new[] { text }))
                {
                    txtCode.Focus();
                    return;
                }
            }

            try
            {
                var site = SiteService.GetSiteInfo(Basic, new SiteArrearsVO { PreviewCode = text, isBlance = false, Feature = Feature });
                if (site == null || site.Code.IsNullOrEmpty() || site.Name.IsNullOrEmpty())
                {
                    throw new Exception("扫描下一站点不存在");
                }
                if (!site.Ok)
                {
                    throw new Exception(site.Msg);
                }

                txt.Text = site.Name;
                txt.Tag = Tuple.Create(site.Code, site.Name);
                txtCode.Focus();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "提示", false);
                txt.Text = "";
                txt.Tag = null;

                txt.Focus();
            }
        }
        /// <summary>
        /// Suggestions for the next-site box, built the same way as for the previous-site box.
        /// </summary>
        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox tbx)) { return; }

            var text = tbx.Text?.Trim() ?? "";

            if (text.Length < 1) { return; }
            var box = txtNextSite;
            var newList = BisManService.GetSiteByParam(Basic, text);
            box.MinScrollHeight = 150;
            if (newList == null || newList.Count == 0)
            {
                box.BindingMaps = null;
                box.DataSource = null;
                return;
            }

            box.SplitString = "┌┐";
            box.DataSource = newList;

            box.BindingMaps = newList.Distinct(new BaseSiteVO()).Select(item =>
                    new KeyValuePair<string, string>(
                        item.SiteCode,
                        item.SiteName + box.SplitString + item.SiteCode +
                        (item.Enable == 0
                            ? box.SplitString + "已禁用"
                            : "")))
                .ToDictionary(x => x.Key, x => x.Value);
        }
        /// <summary>
        /// Same clear-on-leave rule for the next-site box.
        /// </summary>
        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            var txt = txtNextSite;

            var text = txt.Text?.Trim() ?? "";
            txt.Text = text;

            if (!text.IsNullOrEmpty())
            {
                var cachedItem = txt.Tag as Tuple<string, string>;
                if (cachedItem != null)
                {
                    if (cachedItem.Item2.EqualIgnoreCase(new[] { text }))
                    { return; }
                }
            }

            txt.Text = "";
            txt.Tag = null;
        }
        #endregion
        /// <summary>
        /// Lookup for the target station. An empty box is allowed and just moves to the waybill
        /// box; after a hit or a cached match the waybill text is selected so the next scan
        /// replaces it.
        /// </summary>
        private void txtTargetSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 回车事件
            if (e.KeyChar != '\r') { return; }

            e.Handled = true;
            var txt = tbxTargetSite;
            var txt2 = txtCode;
            var cbSites = txtCode;
            var text = txt.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                txt.Text = "";
                txt.Tag = null;
                txt2?.Focus();
                return;
            }
            var cachedItem = txt.Tag as Tuple<string, string>;
            if (cachedItem != null)
            {
                if (cachedItem.Item2.EqualIgnoreCase(new[] { text }))
                {
                    cbSites?.SelectAll();
                    cbSites?.Focus();
                    return;
                }
            }

            try
            {
                var site = SiteService.GetSiteInfo(Basic, new SiteArrearsVO { PreviewCode = text, isBlance = false, Feature = Feature });
                if (site == null || site.Code.IsNullOrEmpty() || site.Name.IsNullOrEmpty())
                {
                    throw new Exception("扫描接验站点不存在");
                }
                if (!site.Ok)
                {
                    throw new Exception(site.Msg);
                }

                txt.Text = site.Name;
                txt.Tag = Tuple.Create(site.Code, site.Name);
                cbSites?.SelectAll();
                cbSites?.Focus();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "提示", false);
                txt.Text = "";
                txt.Tag = null;

                txt.Focus();
            }
        }
        /// <summary>
        /// Suggestions for the target-site box, built the same way as for the other station boxes.
        /// </summary>
        private void tbxTargetSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox tbx)) { return; }

            var text = tbx.Text?.Trim() ?? "";

            if (text.Length < 1) { return; }
            var newList = BisManService.GetSiteByParam(Basic, text);
            this.tbxTargetSite.MinScrollHeight = 150;
            if (newList == null || newList.Count == 0)
            {
                this.tbxTargetSite.BindingMaps = null;
                this.tbxTargetSite.DataSource = null;
                return;
            }

            this.tbxTargetSite.SplitString = "┌┐";
            this.tbxTargetSite.DataSource = newList;

            this.tbxTargetSite.BindingMaps = newList.Distinct(new BaseSiteVO()).Select(item =>
                    new KeyValuePair<string, string>(
                        item.SiteCode,
                        item.SiteName + this.tbxTargetSite.SplitString + item.SiteCode +
                        (item.Enable == 0
                            ? this.tbxTargetSite.SplitString + "已禁用"
                            : "")))
                .ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Same clear-on-leave rule for the target-site box.
        /// </summary>
        private void TxtTargetSite_Leave(object sender, EventArgs e)
        {
            var txt = tbxTargetSite;

            var text = txt.Text?.Trim() ?? "";
            txt.Text = text;

            if (!text.IsNullOrEmpty())
            {
                var cachedItem = txt.Tag as Tuple<string, string>;
                if (cachedItem != null)
                {
                    if (cachedItem.Item2.EqualIgnoreCase(new[] { text }))
                    { return; }
                }
            }

            txt.Text = "";
            txt.Tag = null;
        }


        /// <summary>
        /// Keys refused by ValidateWeightKey are swallowed; Enter moves to the waybill box only
        /// when it is one of those refused keys.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                // 回车事件
                if (e.KeyChar == '\r')
                {
                    txtCode.Focus();
                }

                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// ControlWeightKG normalises the manually typed weight when focus leaves.
        /// </summary>
        private void txtWeight_Leave(object sender, EventArgs e)
        {
            ControlWeightKG(txtWeight);
        }
        /// <summary>
        /// Turning the scale on is refused while a DRARELORWeigher process runs; resetting Checked
        /// re-enters the handler, which takes the stop branch.
        /// </summary>
        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cb_benable.Checked && ProcessTools.Exist("DRARELORWeigher"))
                {
                    MBOX.Show("称重工具已经启动称重，请关闭称重工具后再打开.", "提示", false); cb_benable.Checked = false; return;
                }
                if (cb_benable.Checked)
                {
                    // 读取称重数据
                    txtWeight.Enabled = false;
                    cbInputWeight.Checked = false;
                    WeightStatic.WeightChanged += GetWeight;
                    WeightStatic.Open();
                }
                else
                {
                    // 停止称重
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
        /// Writes each weight through Invoke, so the text box is set on the UI thread whichever
        /// thread raises WeightChanged.
        /// </summary>
        private void GetWeight(string value)
        {
            Invoke(new Action(() => { txtWeight.Text = value; }));
        }

        /// <summary>
        /// Manual entry and the scale exclude each other: checking this unchecks cb_benable, whose
        /// handler stops the scale and clears the weight, and unchecking disables and clears the
        /// box.
        /// </summary>
        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            if (cbInputWeight.Checked)
            {
                txtWeight.Enabled = true;
                cb_benable.Checked = false;
                txtWeight.Focus();
                // Leftover text is selected so typing replaces it; if the scale was on, the text
                // has already been cleared.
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
        /// Length, width and height in cm chain on Enter, from length to width to height to the
        /// waybill box. An empty box skips ahead; a value outside 1 to 1000 after GetLWG, such as
        /// 1200 or 0, is cleared and focus stays; an accepted value is rewritten from the parsed
        /// number.
        /// </summary>
        private void txt_long_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') { return; }

            e.Handled = true;

            var text = txt_long.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                txt_width.Focus();
                return;
            }

            var num = RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                txt_long.Clear();
                txt_long.Focus();
                return;
            }
            txt_long.Text = num.ToString();
            txt_width.Focus();
        }

        /// <summary>
        /// Same rule for width, then focus moves to height.
        /// </summary>
        private void txt_width_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') { return; }

            e.Handled = true;

            var text = txt_width.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                txt_height.Focus();
                return;
            }

            var num = RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                txt_width.Clear();
                txt_width.Focus();
                return;
            }
            txt_width.Text = num.ToString();
            txt_height.Focus();
        }

        /// <summary>
        /// Same rule for height, then focus moves to the waybill box.
        /// </summary>
        private void txt_height_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') { return; }

            e.Handled = true;

            var text = txt_height.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                txtCode.Focus();
                return;
            }

            var num = RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                txt_height.Clear();
                txt_height.Focus();
                return;
            }
            txt_height.Text = num.ToString();
            txtCode.Focus();
        }
        /// <summary>
        /// Leaving a size box applies the same 1 to 1000 check without moving on; an empty box is
        /// left as is.
        /// </summary>
        private void txt_long_Leave(object sender, EventArgs e)
        {
            var text = txt_long.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                return;
            }

            var num = RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                txt_long.Clear();
                txt_long.Focus();
                return;
            }
            txt_long.Text = num.ToString();
        }

        /// <summary>
        /// Same leave check for width.
        /// </summary>
        private void txt_width_Leave(object sender, EventArgs e)
        {
            var text = txt_width.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                return;
            }

            var num = RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                txt_width.Clear();
                txt_width.Focus();
                return;
            }
            txt_width.Text = num.ToString();
        }

        /// <summary>
        /// Same leave check for height.
        /// </summary>
        private void txt_height_Leave(object sender, EventArgs e)
        {
            var text = txt_height.Text?.Trim();

            if (text.IsNullOrEmpty())
            {
                return;
            }

            var num = RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                txt_height.Clear();
                txt_height.Focus();
                return;
            }
            txt_height.Text = num.ToString();
        }
        /// <summary>
        /// 调整lv中的列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmComeSend_Resize(object sender, EventArgs e)
        {
            // Column 0, the row id, is never resized, so it keeps its designer width of 0 and
            // stays hidden; the other twelve columns get the values passed here.
            listView1.SetLvColumnWidth(listView1.Columns[1], 22);
            listView1.SetLvColumnWidth(listView1.Columns[2], 7);
            listView1.SetLvColumnWidth(listView1.Columns[3], 6);
            listView1.SetLvColumnWidth(listView1.Columns[4], 22);
            listView1.SetLvColumnWidth(listView1.Columns[5], 6);
            listView1.SetLvColumnWidth(listView1.Columns[6], 7);
            listView1.SetLvColumnWidth(listView1.Columns[7], 6);
            listView1.SetLvColumnWidth(listView1.Columns[8], 7);
            listView1.SetLvColumnWidth(listView1.Columns[9], 7);
            listView1.SetLvColumnWidth(listView1.Columns[10], 6);
            listView1.SetLvColumnWidth(listView1.Columns[11], 10);
            listView1.SetLvColumnWidth(listView1.Columns[12], 22);
        }

        /// <summary>
        /// Deletes the first selected row after confirmation. A WaitUpload row is refused;
        /// otherwise the code's repeat key is removed from CircleArr so it can be rescanned, the
        /// record is deleted from the local bill store by Id and code, removed from DataService,
        /// and the list is redrawn. Any exception shows a generic failure message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 一条一条删除
            var selectItems = listView1.SelectedItems.Cast<ListViewItem>();
            var lvi = selectItems.FirstOrDefault();

            if (lvi == null) { return; }

            if (MessageBox.Show(
                $"确定删除该记录吗？",
                "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    if (lvi.Tag is BillView selectItem)
                    {
                        var count = 0;

                        DeleteBillReqModel request = null;
                        if (selectItem.Status == BillStatus.WaitUpload)
                        {
                            MBOX.Show("该单号正在上传中，不支持删除,如有问题，请取消上传再删除", "提示", false);
                            return;
                        }

                        var d = CommonTools.GetCircleItem(Feature, selectItem.Code);
                        CircleArr.Remove(d);

                        var m = new BillModel { Id = selectItem.Id, Code = selectItem.Code };
                        BillDBService.BillOperationService.DeleteModel(m);

                        DataService.Remove(selectItem);

                        RefreshDGV();
                        // The log line writes the local count and request values set above.
                        XTrace.WriteLine($"删除成功，影响{count}行{JsonNetHelper.SerializeObject(request)}");
                    }


                }
                catch (Exception ex)
                {
                    XTrace.WriteException(new Exception($"删除失败{ex}"));
                    MessageBox.Show(
                        $"删除失败，请稍后重试", "温馨提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selects = listView1.SelectedItems;
            if (selects.Count <= 0)
            {
                return;
            }
            selects.Cast<ListViewItem>().FirstOrDefault();
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        #endregion 事件处理
        #region 统计

        /// <summary>统计时间。</summary>
        public ScanStatModel ScanStat()
        {
            // 秒
            var cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
            // Cost is the number of seconds since Load; anything over 10 days, 864,000 seconds, is
            // reported as 0. ScanCount adds all three counters, so it includes pending and failed
            // records.
            if (cost > (86400 * 10))
            {
                cost = 0;
            }

            return new ScanStatModel
            {
                Feature = Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? "",
            };
        }

        /// <summary>
        /// Reports the previous station's code from Tag, empty when none has been looked up,
        /// together with the three upload counters.
        /// </summary>
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            var lb = "";
            var currentItem = txtInputSite.Tag as Tuple<string, string>;
            if (currentItem != null)
            {
                lb = currentItem.Item1;
            }
            return new DeviceMonitorScanModel
            {
                LinkCode = lb,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail
            };
        }
        #endregion

        #region 预保存页面状态
        /// <summary>
        /// 记录当前的页面状态
        /// </summary>
        public CommonScanFO GetFO()
        {
            // Stations are saved only when the box has text and a looked-up Tag; combos are saved
            // as their selected items, or null when nothing is selected.
            var fo = new CommonScanFO();
            if (!string.IsNullOrEmpty(txtInputSite.Text))
            {
                var site = txtInputSite.Tag as Tuple<string, string>;
                if (site != null)
                {
                    fo.PreSiteCode = site.Item1;
                    fo.PreSiteName = site.Item2;
                }
            }
            if (!string.IsNullOrEmpty(txtNextSite.Text))
            {
                var site = txtNextSite.Tag as Tuple<string, string>;
                if (site != null)
                {
                    fo.NextSiteCode = site.Item1;
                    fo.NextSiteName = site.Item2;
                }
            }
            fo.Goods = cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbGoods.SelectedItem;
            fo.Classes = cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbClass.SelectedItem;
            fo.OperationTypes = cbOperationType.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbOperationType.SelectedItem;
            fo.Kind = CurrentScanKind;
            return fo;
        }

        /// <summary>
        /// 恢复当前页面上次扫描状态
        /// </summary>
        public void SetFO(CommonScanFO fo)
        {
            // Stations are restored only when both code and name were saved, and Tag is written
            // with Text so the box meets the rule OnBuildModel checks.
            if (!string.IsNullOrEmpty(fo.PreSiteCode) && !string.IsNullOrEmpty(fo.PreSiteName))
            {
                txtInputSite.Tag = Tuple.Create(fo.PreSiteCode, fo.PreSiteName);
                txtInputSite.Text = fo.PreSiteName;
            }
            if (!string.IsNullOrEmpty(fo.NextSiteCode) && !string.IsNullOrEmpty(fo.NextSiteName))
            {
                txtNextSite.Tag = Tuple.Create(fo.NextSiteCode, fo.NextSiteName);
                txtNextSite.Text = fo.NextSiteName;
            }
            cbGoods.SelectedItem = fo.Goods;
            cbClass.SelectedItem = fo.Classes;
            // Kind and operation type are restored only together. Setting SelectedIndex also
            // raises cbOperationType_SelectedIndexChanged, which sets CurrentScanKind from the
            // type's code and updates the visible boxes; a saved code missing from OperationTypes
            // gives index -1, which clears the selection.
            if (fo.Kind.IsNotNull() && fo.OperationTypes.IsNotNull())
            {
                CurrentScanKind = fo.Kind.Value;
                cbOperationType.SelectedIndex = OperationTypes.FindIndex(i => i.Code == fo.OperationTypes.Code);
            }
        }
        #endregion



        /// <summary>
        /// The combo is registered as an application message filter while the pointer is over it,
        /// which requires CxFlatComboboxNoWheel to implement IMessageFilter; the flag keeps it from
        /// being registered twice.
        /// </summary>
        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Goods == true)
            {
                return;
            }
            this.IsAddMessageFilter_Goods = true;
            System.Windows.Forms.Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
        }

        /// <summary>
        /// Leaving the combo or losing focus removes the filter and clears the flag.
        /// </summary>
        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
            this.IsAddMessageFilter_Goods = false;
        }
        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            cbGoods_MouseLeave(sender, null);
        }
        /// <summary>
        /// Same filter registration for the shift combo.
        /// </summary>
        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Class == true)
            {
                return;
            }
            this.IsAddMessageFilter_Class = true;
            System.Windows.Forms.Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
        }

        /// <summary>
        /// Same filter removal for the shift combo.
        /// </summary>
        private void cbClass_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
            this.IsAddMessageFilter_Class = false;
        }
        private void cbClass_LostFocus(object sender, EventArgs e)
        {
            cbClass_MouseLeave(sender, null);
        }

        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An unparsable or non-positive selection falls back to 5, while "15" sets 15; the
            // value goes to the inherited SetUploadSeconds.
            var val = 5;
            var tem = Utility.ToInt(comBoxUploadSecond.SelectedItem?.ToString() ?? "");
            if (tem > 0)
            {
                val = tem;
            }
            XTrace.WriteLine($"ProcessTime:{val}");
            SetUploadSeconds(val);
        }

        #region 绑定车货按钮
        /// <summary>
        /// 绑定车货按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxbtnTrailerBind_Click(object sender, EventArgs e)
        {
            // Opens the trailer-binding URL with its default handler. Nothing happens when no URL
            // is configured; a missing user code, user site code or device key shows an error
            // instead.
            try
            {
                var url = DictionaryInfoService.Get(DictionaryInfoTypeCode.TrailerBindUrl);
                if (url.IsNullOrEmpty())
                {
                    return;
                }

                var u = User?.Current;
                var openid = u?.UserCode ?? "";
                if (openid.IsNullOrEmpty())
                {
                    throw new Exception("请先进行用户登录");
                }

                var siteCode = u?.SiteCode ?? "";
                if (siteCode.IsNullOrEmpty())
                {
                    throw new Exception("设配网点为空");
                }

                var deviceKey = Device?.DeviceKey ?? "";
                if (deviceKey.IsNullOrEmpty())
                {
                    throw new Exception("设配扫描终端为空，请尝试重启扫描工具");
                }

                // A blank version is sent as NoVersion.
                var version = GlobalCfg.SoftVersion;
                if (version.IsNullOrEmpty())
                {
                    version = "NoVersion";
                }
                var vehicleOrderCode = "";
                var siteCoe = "";
                var currentItem = txtInputSite.Tag as Tuple<string, string>;
                if (currentItem != null)
                {
                    siteCoe = currentItem.Item1;
                }
                XTrace.WriteLine($"操作人{openid}上一级网点{siteCode}终端号{deviceKey}版本号{version}上一站点{siteCoe}车货单号{vehicleOrderCode}");
                var token = FrmServices.FrmScanCenterSendService.GetToken(openid, siteCode, deviceKey, version);
                // The token is URL-encoded because it goes into the query string; VehicleOrderCode
                // is sent empty and SiteCode is the previous station's code, empty when none is
                // set.
                token = HttpUtility.UrlEncode(token);
                url = $"{url}?SiteCode={siteCoe}&VehicleOrderCode={vehicleOrderCode}&flag=1&Token={token}";
                Process.Start(url);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowIcon($"{ex.Message}", "温馨提示", 0, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            // ExportData is inherited.
            ExportData();
        }

        /// <summary>
        /// Closes the scale, shows the scale settings dialog, and reopens the scale only if it is
        /// enabled and the dialog returned OK.
        /// </summary>
        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            // 设置称重
            try
            {
                if (cb_benable.Checked)
                {
                    // 取消绑定
                    WeightStatic.WeightChanged -= GetWeight;
                }
                WeightStatic.Dispose();

                var a = new FrmElectronicWeigher(Device, Factory).ShowDialog();
                if (cb_benable.Checked && DialogResult.OK == a)
                {
                    cb_benable_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Wired to the settings button. Works like the handler above, but reopens the scale
        /// whenever it is enabled, whatever the dialog returns.
        /// </summary>
        private void btn_setbalance_Click_1(object sender, EventArgs e)
        {
            // 设置称重
            try
            {
                if (cb_benable.Checked)
                {
                    // 取消绑定
                    WeightStatic.WeightChanged -= GetWeight;
                }
                WeightStatic.Dispose();

                var a = new FrmElectronicWeigher(Device, Factory).ShowDialog();
                if (cb_benable.Checked)
                {
                    cb_benable_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Wired to cb_benable. Turning on is refused while a DRARELORWeigher process runs, and
        /// setting Checked back to false re-enters this handler, which takes the stop branch.
        /// Turning on unchecks manual entry, whose handler disables and clears txtWeight, then
        /// subscribes GetWeight before opening the scale.
        /// </summary>
        private void cb_benable_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (cb_benable.Checked && ProcessTools.Exist("DRARELORWeigher"))
                {
                    MBOX.Show("称重工具已经启动称重，请关闭称重工具后再打开.", "提示", false);
                    cb_benable.Checked = false;
                    return;
                }
                if (cb_benable.Checked)
                {
                    // 读取称重数据
                    txtWeight.Enabled = false;
                    cbInputWeight.Checked = false;
                    WeightStatic.WeightChanged += GetWeight;
                    WeightStatic.Open();
                }
                else
                {
                    // 停止称重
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
        /// Every optional box is hidden first, then each code shows its own: 10 shows the target
        /// station, 50 marks the previous station as required, and 60 shows the required next
        /// station. The target and next boxes sit at almost the same place, so only one is shown at
        /// a time. The CurrentScanKind set here decides which checks OnBuildModel applies.
        /// </summary>
        private void cbOperationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOperationType.SelectedItem.IsNull())
            {
                return;
            }
            var optypeModel = cbOperationType.SelectedItem as DRARELORBasicVO;
            lbTargetSite.Visible=false;
            tbxTargetSite.Visible = false;
            lbInputSiteRequire.Visible = false;
            lbNextRequire.Visible = false;
            txtNextSite.Visible=false;
            lbNextSite.Visible=false;
            if (optypeModel.Code.Equals("10"))
            {
                lbInputSite.Text = "上一站点：";
                txtInputSite.Hint = "请输入上一站点";
                CurrentScanKind = ScanKinds.Classification;
                lbTargetSite.Visible = true;
                tbxTargetSite.Visible = true;
            }
            if (optypeModel.Code.Equals("50"))
            {
                lbInputSite.Text = "上一站点：";
                txtInputSite.Hint = "请输入上一站点";
                CurrentScanKind = ScanKinds.Sending_To_Branch_Scan;
                lbInputSiteRequire.Visible = true;
            }
            if (optypeModel.Code.Equals("60"))
            {
                lbInputSite.Text = "上一站点：";
                txtInputSite.Hint = "请输入上一站点";
                CurrentScanKind = ScanKinds.Chuangeshuzhujiao;
                lbNextRequire.Visible = true;
                txtNextSite.Visible = true;
                lbNextSite.Visible = true;
            }
        }

        /// <summary>
        /// Delegate type that ShowLbl uses to invoke GetConfig on the UI thread.
        /// </summary>
        private delegate void show();

        #region 窗体设计

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer components are released only on an explicit dispose, then the base cleanup
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The list view's 13 columns are added in the order
        /// BindView writes cells, with the id column at width 0; the weight box starts disabled
        /// until manual entry is chosen; the upload interval offers 5, 10, 15, 20 and 30; and the
        /// scale checkbox and settings button are wired to their _1 handlers.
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
            this.col温层 = new System.Windows.Forms.ColumnHeader();
            this.col长宽高 = new System.Windows.Forms.ColumnHeader();
            this.col货物 = new System.Windows.Forms.ColumnHeader();
            this.col班次 = new System.Windows.Forms.ColumnHeader();
            this.col状态 = new System.Windows.Forms.ColumnHeader();
            this.col内容 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelrolling = new System.Windows.Forms.Panel();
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
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNextSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.lbNextRequire = new System.Windows.Forms.Label();
            this.lbNextSite = new System.Windows.Forms.Label();
            this.tbxTargetSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.lbTargetSite = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCode = new CxFlatUI.CxFlatTextBox();
            this.txtWeight = new CxFlatUI.CxFlatTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbInputSiteRequire = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbInputSite = new System.Windows.Forms.Label();
            this.txtInputSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.txt_width = new CxFlatUI.CxFlatTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_long = new CxFlatUI.CxFlatTextBox();
            this.txt_height = new CxFlatUI.CxFlatTextBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btn_setbalance = new CxFlatUI.Controls.CxFlatButton();
            this.cb_benable = new CxFlatUI.CxFlatCheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbOperationType = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label24 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbInputWeight = new CxFlatUI.CxFlatCheckBox();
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
            this.panel15.SuspendLayout();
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
            this.col温层,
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
            this.listView1.TabIndex = 84;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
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
            // col温层
            // 
            this.col温层.Text = "温层";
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
            this.col状态.Width = 90;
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
            this.panelrolling.Controls.Add(this.cxFlatBtnExport);
            this.panelrolling.Controls.Add(this.lblCode);
            this.panelrolling.Controls.Add(this.labelEnd);
            this.panelrolling.Controls.Add(this.labelStart);
            this.panelrolling.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelrolling.Location = new System.Drawing.Point(654, 0);
            this.panelrolling.Margin = new System.Windows.Forms.Padding(4);
            this.panelrolling.Name = "panelrolling";
            this.panelrolling.Size = new System.Drawing.Size(800, 62);
            this.panelrolling.TabIndex = 71;
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.Customize;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(692, 14);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(96, 36);
            this.cxFlatBtnExport.TabIndex = 72;
            this.cxFlatBtnExport.Text = "导出";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.Blue;
            this.lblCode.Location = new System.Drawing.Point(423, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 21);
            this.lblCode.TabIndex = 19;
            this.lblCode.Text = "最近扫描：";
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
            this.labelStart.Text = "工作平稳";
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
            this.panel7.Size = new System.Drawing.Size(654, 62);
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
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(816, 62);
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
            this.lblUploadFail.Text = "0";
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
            this.label14.Text = "上传失败：";
            // 
            // lblUnUpload
            // 
            this.lblUnUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUnUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.lblUnUpload.Location = new System.Drawing.Point(260, 20);
            this.lblUnUpload.Name = "lblUnUpload";
            this.lblUnUpload.Size = new System.Drawing.Size(90, 20);
            this.lblUnUpload.TabIndex = 9;
            this.lblUnUpload.Text = "0";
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
            this.label16.Text = "未上传：";
            // 
            // lblUploaded
            // 
            this.lblUploaded.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.lblUploaded.Location = new System.Drawing.Point(84, 20);
            this.lblUploaded.Name = "lblUploaded";
            this.lblUploaded.Size = new System.Drawing.Size(90, 20);
            this.lblUploaded.TabIndex = 72;
            this.lblUploaded.Text = "0";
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
            this.label18.Text = "已上传：";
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
            this.panel1.Controls.Add(this.txtNextSite);
            this.panel1.Controls.Add(this.lbNextRequire);
            this.panel1.Controls.Add(this.lbNextSite);
            this.panel1.Controls.Add(this.tbxTargetSite);
            this.panel1.Controls.Add(this.lbTargetSite);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.txtWeight);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbInputSiteRequire);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lbInputSite);
            this.panel1.Controls.Add(this.txtInputSite);
            this.panel1.Controls.Add(this.panel15);
            this.panel1.Controls.Add(this.panel13);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1821, 280);
            this.panel1.TabIndex = 15;
            // 
            // txtNextSite
            // 
            this.txtNextSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNextSite.BindingMaps = null;
            this.txtNextSite.DataSource = null;
            this.txtNextSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNextSite.Hint = "请输入下一站点";
            this.txtNextSite.Location = new System.Drawing.Point(499, 129);
            this.txtNextSite.Margin = new System.Windows.Forms.Padding(4);
            this.txtNextSite.MaxLength = 32767;
            this.txtNextSite.MinScrollHeight = 0;
            this.txtNextSite.MinWidth = 0;
            this.txtNextSite.Multiline = false;
            this.txtNextSite.Name = "txtNextSite";
            this.txtNextSite.PasswordChar = '\0';
            this.txtNextSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNextSite.SelectedText = "";
            this.txtNextSite.SelectionLength = 0;
            this.txtNextSite.SelectionStart = 0;
            this.txtNextSite.Size = new System.Drawing.Size(250, 48);
            this.txtNextSite.SplitString = null;
            this.txtNextSite.TabIndex = 90;
            this.txtNextSite.TabStop = false;
            this.txtNextSite.UseSystemPasswordChar = false;
            this.txtNextSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNextSite_KeyPress);
            this.txtNextSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNextSite_KeyUp);
            this.txtNextSite.Leave += new System.EventHandler(this.TxtNextSite_Leave);
            // 
            // lbNextRequire
            // 
            this.lbNextRequire.AutoSize = true;
            this.lbNextRequire.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbNextRequire.ForeColor = System.Drawing.Color.Red;
            this.lbNextRequire.Location = new System.Drawing.Point(393, 143);
            this.lbNextRequire.Name = "lbNextRequire";
            this.lbNextRequire.Size = new System.Drawing.Size(17, 18);
            this.lbNextRequire.TabIndex = 89;
            this.lbNextRequire.Text = "*";
            // 
            // lbNextSite
            // 
            this.lbNextSite.AutoSize = true;
            this.lbNextSite.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNextSite.Location = new System.Drawing.Point(407, 139);
            this.lbNextSite.Name = "lbNextSite";
            this.lbNextSite.Size = new System.Drawing.Size(89, 25);
            this.lbNextSite.TabIndex = 88;
            this.lbNextSite.Text = "下一站点：";
            // 
            // tbxTargetSite
            // 
            this.tbxTargetSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.tbxTargetSite.BindingMaps = null;
            this.tbxTargetSite.DataSource = null;
            this.tbxTargetSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxTargetSite.Hint = "";
            this.tbxTargetSite.Location = new System.Drawing.Point(485, 125);
            this.tbxTargetSite.Margin = new System.Windows.Forms.Padding(4);
            this.tbxTargetSite.MaxLength = 32767;
            this.tbxTargetSite.MinScrollHeight = 0;
            this.tbxTargetSite.MinWidth = 0;
            this.tbxTargetSite.Multiline = false;
            this.tbxTargetSite.Name = "tbxTargetSite";
            this.tbxTargetSite.PasswordChar = '\0';
            this.tbxTargetSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxTargetSite.SelectedText = "";
            this.tbxTargetSite.SelectionLength = 0;
            this.tbxTargetSite.SelectionStart = 0;
            this.tbxTargetSite.Size = new System.Drawing.Size(250, 48);
            this.tbxTargetSite.SplitString = null;
            this.tbxTargetSite.TabIndex = 85;
            this.tbxTargetSite.TabStop = false;
            this.tbxTargetSite.UseSystemPasswordChar = false;
            this.tbxTargetSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTargetSite_KeyPress);
            this.tbxTargetSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxTargetSite_KeyUp);
            this.tbxTargetSite.Leave += new System.EventHandler(this.TxtTargetSite_Leave);
            // 
            // lbTargetSite
            // 
            this.lbTargetSite.AutoSize = true;
            this.lbTargetSite.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTargetSite.Location = new System.Drawing.Point(408, 140);
            this.lbTargetSite.Name = "lbTargetSite";
            this.lbTargetSite.Size = new System.Drawing.Size(68, 24);
            this.lbTargetSite.TabIndex = 86;
            this.lbTargetSite.Text = "接验站点：";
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
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(1235, 134);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 35;
            this.label10.Text = "重量(kg)：";
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(933, 125);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Multiline = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(264, 48);
            this.txtCode.TabIndex = 3;
            this.txtCode.TabStop = false;
            this.txtCode.UseSystemPasswordChar = false;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // txtWeight
            // 
            this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWeight.DataSource = null;
            this.txtWeight.Enabled = false;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Hint = "";
            this.txtWeight.Location = new System.Drawing.Point(1328, 120);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.Multiline = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWeight.SelectedText = "";
            this.txtWeight.SelectionLength = 0;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(236, 48);
            this.txtWeight.TabIndex = 4;
            this.txtWeight.TabStop = false;
            this.txtWeight.UseSystemPasswordChar = false;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(837, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 25);
            this.label1.TabIndex = 29;
            this.label1.Text = "运单编号：";
            // 
            // lbInputSiteRequire
            // 
            this.lbInputSiteRequire.AutoSize = true;
            this.lbInputSiteRequire.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbInputSiteRequire.ForeColor = System.Drawing.Color.Red;
            this.lbInputSiteRequire.Location = new System.Drawing.Point(21, 143);
            this.lbInputSiteRequire.Name = "lbInputSiteRequire";
            this.lbInputSiteRequire.Size = new System.Drawing.Size(17, 18);
            this.lbInputSiteRequire.TabIndex = 36;
            this.lbInputSiteRequire.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(822, 140);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 32;
            this.label11.Text = "*";
            // 
            // lbInputSite
            // 
            this.lbInputSite.AutoSize = true;
            this.lbInputSite.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInputSite.Location = new System.Drawing.Point(35, 139);
            this.lbInputSite.Name = "lbInputSite";
            this.lbInputSite.Size = new System.Drawing.Size(89, 25);
            this.lbInputSite.TabIndex = 34;
            this.lbInputSite.Text = "上一站点：";
            // 
            // txtInputSite
            // 
            this.txtInputSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtInputSite.BindingMaps = null;
            this.txtInputSite.DataSource = null;
            this.txtInputSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInputSite.Hint = "请输入上一站点";
            this.txtInputSite.Location = new System.Drawing.Point(131, 130);
            this.txtInputSite.Margin = new System.Windows.Forms.Padding(4);
            this.txtInputSite.MaxLength = 32767;
            this.txtInputSite.MinScrollHeight = 0;
            this.txtInputSite.MinWidth = 0;
            this.txtInputSite.Multiline = false;
            this.txtInputSite.Name = "txtInputSite";
            this.txtInputSite.PasswordChar = '\0';
            this.txtInputSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtInputSite.SelectedText = "";
            this.txtInputSite.SelectionLength = 0;
            this.txtInputSite.SelectionStart = 0;
            this.txtInputSite.Size = new System.Drawing.Size(250, 48);
            this.txtInputSite.SplitString = null;
            this.txtInputSite.TabIndex = 1;
            this.txtInputSite.TabStop = false;
            this.txtInputSite.UseSystemPasswordChar = false;
            this.txtInputSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputSite_KeyPress);
            this.txtInputSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtInputSite_KeyUp);
            this.txtInputSite.Leave += new System.EventHandler(this.TxtInputSite_Leave);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.txt_width);
            this.panel15.Controls.Add(this.label19);
            this.panel15.Controls.Add(this.txt_long);
            this.panel15.Controls.Add(this.txt_height);
            this.panel15.Location = new System.Drawing.Point(40, 188);
            this.panel15.Margin = new System.Windows.Forms.Padding(4);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(535, 84);
            this.panel15.TabIndex = 5;
            // 
            // txt_width
            // 
            this.txt_width.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_width.DataSource = null;
            this.txt_width.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_width.Hint = "";
            this.txt_width.Location = new System.Drawing.Point(264, 10);
            this.txt_width.Margin = new System.Windows.Forms.Padding(4);
            this.txt_width.MaxLength = 32767;
            this.txt_width.Multiline = false;
            this.txt_width.Name = "txt_width";
            this.txt_width.PasswordChar = '\0';
            this.txt_width.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_width.SelectedText = "";
            this.txt_width.SelectionLength = 0;
            this.txt_width.SelectionStart = 0;
            this.txt_width.Size = new System.Drawing.Size(118, 48);
            this.txt_width.TabIndex = 1;
            this.txt_width.TabStop = false;
            this.txt_width.UseSystemPasswordChar = false;
            this.txt_width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_width_KeyPress);
            this.txt_width.Leave += new System.EventHandler(this.txt_width_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label19.Location = new System.Drawing.Point(4, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(126, 24);
            this.label19.TabIndex = 39;
            this.label19.Text = "长宽高(cm)：";
            // 
            // txt_long
            // 
            this.txt_long.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_long.DataSource = null;
            this.txt_long.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_long.Hint = "";
            this.txt_long.Location = new System.Drawing.Point(136, 10);
            this.txt_long.Margin = new System.Windows.Forms.Padding(4);
            this.txt_long.MaxLength = 32767;
            this.txt_long.Multiline = false;
            this.txt_long.Name = "txt_long";
            this.txt_long.PasswordChar = '\0';
            this.txt_long.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_long.SelectedText = "";
            this.txt_long.SelectionLength = 0;
            this.txt_long.SelectionStart = 0;
            this.txt_long.Size = new System.Drawing.Size(118, 48);
            this.txt_long.TabIndex = 0;
            this.txt_long.TabStop = false;
            this.txt_long.UseSystemPasswordChar = false;
            this.txt_long.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_long_KeyPress);
            this.txt_long.Leave += new System.EventHandler(this.txt_long_Leave);
            // 
            // txt_height
            // 
            this.txt_height.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_height.DataSource = null;
            this.txt_height.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_height.Hint = "";
            this.txt_height.Location = new System.Drawing.Point(390, 10);
            this.txt_height.Margin = new System.Windows.Forms.Padding(4);
            this.txt_height.MaxLength = 32767;
            this.txt_height.Multiline = false;
            this.txt_height.Name = "txt_height";
            this.txt_height.PasswordChar = '\0';
            this.txt_height.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_height.SelectedText = "";
            this.txt_height.SelectionLength = 0;
            this.txt_height.SelectionStart = 0;
            this.txt_height.Size = new System.Drawing.Size(118, 48);
            this.txt_height.TabIndex = 2;
            this.txt_height.TabStop = false;
            this.txt_height.UseSystemPasswordChar = false;
            this.txt_height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_height_KeyPress);
            this.txt_height.Leave += new System.EventHandler(this.txt_height_Leave);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.btn_setbalance);
            this.panel13.Controls.Add(this.cb_benable);
            this.panel13.Controls.Add(this.label23);
            this.panel13.Controls.Add(this.cbOperationType);
            this.panel13.Controls.Add(this.label24);
            this.panel13.Controls.Add(this.label17);
            this.panel13.Controls.Add(this.comBoxUploadSecond);
            this.panel13.Controls.Add(this.label15);
            this.panel13.Controls.Add(this.label12);
            this.panel13.Controls.Add(this.label7);
            this.panel13.Controls.Add(this.cbInputWeight);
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
            // btn_setbalance
            // 
            this.btn_setbalance.ButtonType = CxFlatUI.ButtonType.Default;
            this.btn_setbalance.CustomizedColor = System.Drawing.Color.Empty;
            this.btn_setbalance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setbalance.Location = new System.Drawing.Point(1159, 13);
            this.btn_setbalance.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setbalance.Name = "btn_setbalance";
            this.btn_setbalance.Radius = 5;
            this.btn_setbalance.Size = new System.Drawing.Size(114, 33);
            this.btn_setbalance.TabIndex = 87;
            this.btn_setbalance.Text = "设置电子秤";
            this.btn_setbalance.TextColor = System.Drawing.Color.White;
            this.btn_setbalance.Click += new System.EventHandler(this.btn_setbalance_Click_1);
            // 
            // cb_benable
            // 
            this.cb_benable.AutoSize = true;
            this.cb_benable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cb_benable.Location = new System.Drawing.Point(1010, 20);
            this.cb_benable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_benable.Name = "cb_benable";
            this.cb_benable.Size = new System.Drawing.Size(128, 20);
            this.cb_benable.TabIndex = 88;
            this.cb_benable.Text = "启用电子秤";
            this.cb_benable.UseVisualStyleBackColor = true;
            this.cb_benable.CheckedChanged += new System.EventHandler(this.cb_benable_CheckedChanged_1);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(10, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 18);
            this.label23.TabIndex = 104;
            this.label23.Text = "*";
            // 
            // cbOperationType
            // 
            this.cbOperationType.DisplayMember = "Name";
            this.cbOperationType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOperationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperationType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOperationType.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbOperationType.FormattingEnabled = true;
            this.cbOperationType.ItemHeight = 30;
            this.cbOperationType.Location = new System.Drawing.Point(118, 38);
            this.cbOperationType.Margin = new System.Windows.Forms.Padding(4);
            this.cbOperationType.Name = "cbOperationType";
            this.cbOperationType.Size = new System.Drawing.Size(214, 36);
            this.cbOperationType.TabIndex = 103;
            this.cbOperationType.ValueMember = "Code";
            this.cbOperationType.SelectedIndexChanged += new System.EventHandler(this.cbOperationType_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label24.Location = new System.Drawing.Point(28, 44);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(86, 24);
            this.label24.TabIndex = 102;
            this.label24.Text = "操作类型：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(1338, 62);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 18);
            this.label17.TabIndex = 91;
            this.label17.Text = "秒";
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
            "30"});
            this.comBoxUploadSecond.Location = new System.Drawing.Point(1272, 54);
            this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comBoxUploadSecond.Name = "comBoxUploadSecond";
            this.comBoxUploadSecond.Size = new System.Drawing.Size(55, 26);
            this.comBoxUploadSecond.TabIndex = 90;
            this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(1142, 62);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(132, 18);
            this.label15.TabIndex = 89;
            this.label15.Text = "上传间隔时间：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(347, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 80;
            this.label12.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(641, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 18);
            this.label7.TabIndex = 79;
            this.label7.Text = "*";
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
            this.cbInputWeight.Text = "手动输入重量";
            this.cbInputWeight.UseVisualStyleBackColor = true;
            this.cbInputWeight.CheckedChanged += new System.EventHandler(this.cbInputWeight_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.Customize;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Location = new System.Drawing.Point(1388, 44);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Radius = 5;
            this.btnDelete.Size = new System.Drawing.Size(114, 36);
            this.btnDelete.TabIndex = 58;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cbGoods
            // 
            this.cbGoods.DisplayMember = "Name";
            this.cbGoods.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGoods.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbGoods.FormattingEnabled = true;
            this.cbGoods.ItemHeight = 30;
            this.cbGoods.Location = new System.Drawing.Point(458, 37);
            this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoods.Name = "cbGoods";
            this.cbGoods.Size = new System.Drawing.Size(167, 36);
            this.cbGoods.TabIndex = 50;
            this.cbGoods.ValueMember = "Code";
            // 
            // cbClass
            // 
            this.cbClass.DisplayMember = "Name";
            this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbClass.FormattingEnabled = true;
            this.cbClass.ItemHeight = 30;
            this.cbClass.Location = new System.Drawing.Point(719, 38);
            this.cbClass.Margin = new System.Windows.Forms.Padding(4);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(237, 36);
            this.cbClass.TabIndex = 51;
            this.cbClass.ValueMember = "Code";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(365, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 30;
            this.label4.Text = "货物类型：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(659, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 20;
            this.label5.Text = "班次：";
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
            // FrmFreezeComeSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1821, 968);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmFreezeComeSend";
            this.Text = "速运冻品来件发货";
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
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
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
        /// <summary>
        /// Waybill entry box; Enter here starts each scan.
        /// </summary>
        private CxFlatUI.CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox4;
        /// <summary>
        /// Weight in kg as text; it is disabled unless manual entry is checked and filled by
        /// GetWeight while the scale is on.
        /// </summary>
        private CxFlatUI.CxFlatTextBox txtWeight;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblUploadFail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblUnUpload;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblUploaded;
        private System.Windows.Forms.Label label18;
        private CxFlatUI.CxFlatTextBox txt_height;
        private CxFlatUI.CxFlatTextBox txt_width;
        private CxFlatUI.CxFlatTextBox txt_long;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Goods list; OnBuildModel refuses a scan while it has no selection.
        /// </summary>
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbGoods;
        /// <summary>
        /// Shift list; its selected Code fills both Class and ClassType of each record.
        /// </summary>
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbClass;
        /// <summary>
        /// Previous station; Tag holds the looked-up code and name as a tuple.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox txtInputSite;
        private System.Windows.Forms.Label lbInputSite;
        private System.Windows.Forms.Label lbInputSiteRequire;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel13;
        private CxFlatUI.Controls.CxFlatButton btnDelete;
        /// <summary>
        /// Holds the two labels that GetConfig scrolls; its disposal ends the ShowLbl loop.
        /// </summary>
        private System.Windows.Forms.Panel panelrolling;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private CxFlatUI.CxFlatCheckBox cbInputWeight;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Upload interval in seconds, read by comBoxUploadSecond_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox comBoxUploadSecond;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblCode;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
        /// <summary>
        /// Target station; its Tag code becomes EndCode on each record.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox tbxTargetSite;
        private System.Windows.Forms.Label lbTargetSite;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Operation type list bound to OperationTypes.
        /// </summary>
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbOperationType;
        private System.Windows.Forms.Label label24;
        private CxFlatUI.Controls.CxFlatButton btn_setbalance;
        /// <summary>
        /// Scale switch; while checked, GetWeight fills txtWeight.
        /// </summary>
        private CxFlatUI.CxFlatCheckBox cb_benable;
        private System.Windows.Forms.Label lbNextRequire;
        private System.Windows.Forms.Label lbNextSite;
        /// <summary>
        /// Next station, shown only for type 60.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox txtNextSite;
        /// <summary>
        /// Scanned rows, keyed by record Id.
        /// </summary>
        private CxFlatUI.Controls.CXListView listView1;
        /// <summary>
        /// Hidden id column whose text is the key BindView searches.
        /// </summary>
        private System.Windows.Forms.ColumnHeader col序号;
        private System.Windows.Forms.ColumnHeader col运单编号;
        private System.Windows.Forms.ColumnHeader col扫描类型;
        private System.Windows.Forms.ColumnHeader col重量;
        private System.Windows.Forms.ColumnHeader col扫描时间;
        private System.Windows.Forms.ColumnHeader col上一站点;
        private System.Windows.Forms.ColumnHeader col下一站点;
        private System.Windows.Forms.ColumnHeader col温层;
        private System.Windows.Forms.ColumnHeader col长宽高;
        private System.Windows.Forms.ColumnHeader col货物;
        private System.Windows.Forms.ColumnHeader col班次;
        private System.Windows.Forms.ColumnHeader col状态;
        private System.Windows.Forms.ColumnHeader col内容;

        #endregion
    }
    #endregion
}
