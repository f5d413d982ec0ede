/*
 * Runs a parcel send-scan screen. A scanned or typed waybill code is checked against the chosen
 * class and goods, the code rules, a ring buffer of recent keys and the resolved next site. An
 * accepted code then yields a Parcel record, which carries the previous site, and a Roster record,
 * which carries the next site and car sign; each is queued new or updates an earlier record, then
 * shown in the list. The site boxes keep their resolved code/name tuple in Tag, which scanning,
 * GetFO/SetFO and device monitoring read back. CenterId and two check boxes decide which truck
 * control takes part.
 */
using CxFlatUI;
using DRARELOR.Scan.Client.Properties;
using NAudio.Wave;
using Newtonsoft.Json;
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Req;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.Models;
using AppServices = DRARELOR.Scan.ClientData.AppServices;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// 发件扫描，包含 包裹、寄件单
    /// </summary>
    public partial class FrmComeSend : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        /// <summary>
        /// Backing field for Setting2, set from Setting2.Current by the scanning constructor. It is
        /// read for the backlog warning, history size, minimum weight, overflow check and
        /// multi-center default.
        /// </summary>
        private Setting2 setting2;
        /// <summary>
        /// True while the backlog warning is scrolling; set and cleared only by GetConfig.
        /// </summary>
        private bool rolling;
        /// <summary>
        /// Taken from the system date on Load, then passed to CircleArr.CheckBill and used by
        /// ScanStat to measure seconds since opening.
        /// </summary>
        private DateTime OpenTime;
        public Setting2 Setting2
        {
            get { return setting2; }
            set { setting2 = value; }
        }
        /// <summary>
        /// Backlog warning text shown by the marquee labels; empty while the backlog is under the
        /// warning count.
        /// </summary>
        string textstr = "";
        /// <summary>
        /// Source of the most recent scan, stored before validation and reported by ScanStat.
        /// </summary>
        string LastSource = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmComeSend()
        {
            // Builds only the controls; the combo box hooks, Setting2 and the refresh timer are
            // set up by the IScanService constructor.
            InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scan"></param>
        public FrmComeSend(IScanService scan) : base(scan)
        {
            textstr = "";
            LastSource = "";
            InitializeComponent();

            // Pointer and focus events add or remove each combo box as an application message
            // filter; Cus_Closing detaches these same handlers.
            cbGoods.MouseEnter += cbGoods_MouseEnter;
            cbGoods.MouseLeave += cbGoods_MouseLeave;
            cbGoods.LostFocus += cbGoods_LostFocus;

            cbClass.MouseEnter += cbClass_MouseEnter;
            cbClass.MouseLeave += cbClass_MouseLeave;
            cbClass.LostFocus += cbClass_LostFocus;

            // Setting2 must be set here because Load reads HistoryCount and TruckToMultiCenter
            // from it.
            Setting2 = Setting2.Current;

            // System.Timers.Timer raises Elapsed on a thread-pool thread, so RefreshDGV(false)
            // runs off the UI thread every 3000 ms.
            var timer = new System.Timers.Timer(3000);
            //绑定Elapsed事件，当事件发生时执行相应操作
            timer.Elapsed += (s, e) =>
            {
                RefreshDGV(false);
            };
            timer.Start();
            // The timer is disposed together with the form, so ticks stop once the form is gone.
            this.Disposed += (s, args) => timer.Dispose();
        }
        /// <summary>
        /// Subscribed to cUcSiteTruckControl.CompletedAction in Load; it hands the weight control a
        /// null service and a null query.
        /// </summary>
        private void OnTruckCompleted(string args)
        {
            ucSiteWeightControl.SetServiceAndStartTicks(null, null);
        }

        /// <summary>
        /// Subscribed to InputingTiggerAction; like the completion callback, it passes nulls to the
        /// weight control.
        /// </summary>
        private void OnTruckInputting()
        {
            ucSiteWeightControl.SetServiceAndStartTicks(null, null);
        }

        /// <summary>
        /// Subscribed to TaskCreatedAction. It builds the weight query from the site truck
        /// control's current truck and the next-site Tag, and falls back to nulls when either is
        /// missing.
        /// </summary>
        private void OnTruckTaskCreated(CreateTruckTaskVO task)
        {
            // Empty site and code arguments ask the control for the truck it already holds.
            TruckLoadTaskDTO truckLoad = cUcSiteTruckControl.SetGetCurrentTruck("", "");

            var targetTag = txtNextSite.Tag as Tuple<string, string, bool>;
            // Without both a truck and a resolved next site, the query cannot be built, so the
            // weight control is cleared and the truck is logged.
            if (truckLoad.IsNull() || targetTag.IsNull())
            {
                ucSiteWeightControl.SetServiceAndStartTicks(null, null);
                XTrace.WriteLine($"获取车牌：{JsonConvert.SerializeObject(truckLoad)}");
                return;
            }
            // siteType is fixed at 1. The licence is the trailer number when present, otherwise
            // the truck number.
            ucSiteWeightControl.SetServiceAndStartTicks(CommonCheckService, new QueryCarWeightParam
            {
                loadOperateNo = truckLoad.loadOperateNo,
                truckSeal = truckLoad.carSign,
                nextSiteCode = targetTag.Item1.ToString(),
                siteType = 1,
                truckLicense = truckLoad.tailTruckNumber.IsNotNull() ? truckLoad.tailTruckNumber : truckLoad.truckNumber
            });
        }

        /// <summary>
        /// 窗体未关闭前，处理一些事
        /// </summary>
        /// <returns>返回 true 继续，返回 false 中断</returns>
        public override bool Cus_Closing()
        {
            // The backlog is Ready plus Fail; for example, 3 ready and 2 failed gives 5 in the
            // prompt. Answering No returns false, which keeps the form open and leaves every
            // handler attached.
            var flag = 0;
            if ((flag = DataService.Ready + DataService.Fail) > 0)
            {
                var msg = string.Format("当前有[{0}]条\r\n未上传的包裹、寄件单\r\n\r\n确定要退出吗？", flag);
                if (MessageBox.Show(msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
            }
            // These handlers are detached only after the user has agreed to close.
            cbGoods.MouseEnter -= cbGoods_MouseEnter;
            cbGoods.MouseLeave -= cbGoods_MouseLeave;
            cbGoods.LostFocus -= cbGoods_LostFocus;

            cbClass.MouseEnter -= cbClass_MouseEnter;
            cbClass.MouseLeave -= cbClass_MouseLeave;
            cbClass.LostFocus -= cbClass_LostFocus;
            //用户可能会切换登陆人，先缓存当前页面操作信息。
            CommonScanFO fo = GetFO();
            // Cached under Feature and read back by ScanFormHistoryService.Get in Load, so a
            // reopened form restores its sites, truck, goods and class.
            DRARELOR.Scan.ClientData.AppServices.ScanFormHistoryService.Set(this.Feature, fo);
            // The handler is detached before the scale is disposed, so a late weight event cannot
            // Invoke onto the closing form.
            WeightStatic.WeightChanged -= GetWeight;
            WeightStatic.Dispose();
            return true;
        }

        /// <summary>
        /// 一段时间内未扫描提示数次异常
        /// </summary>
        public void ShowLbl()
        {
            // A background loop marshals GetConfig onto the UI thread every 400 ms until
            // panelrolling is disposed. Any exception ends the loop silently.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    while (!panelrolling.IsDisposed)
                    {
                        // Before the panel has a window handle, InvokeRequired is false and the
                        // tick is skipped.
                        if (panelrolling.InvokeRequired)
                        {
                            panelrolling.Invoke(new show(GetConfig));
                        }
                        Thread.Sleep(400);
                    }
                }
                catch { }
            });
        }
        /// <summary>
        /// Delegate with GetConfig's signature, needed for Control.Invoke.
        /// </summary>
        private delegate void show();
        /// <summary>
        /// Runs on the UI thread once per tick. It updates the warning state, then moves the
        /// marquee 10 px left. Example with panel width 800 and label width 426: Left goes 0, -10 …
        /// -430. At -430, -430 + 426 &lt;= 0, so labelStart jumps to labelEnd's 370 and labelEnd
        /// moves to 1170. When Overstock is not 1, textstr and rolling keep whatever they held.
        /// </summary>
        private void GetConfig()
        {
            try
            {
                // 积压开关
                if (Setting2.Overstock == 1)
                {
                    // 积压总数
                    int OverstockCount = DataService.Fail + DataService.Ready;
                    // 预警数量
                    int OverstockWarnCount = Setting2.OverstockWarnCount;
                    // 设置文字
                    if (OverstockCount >= OverstockWarnCount)
                    {
                        // Reaching the warn count exactly also starts scrolling.
                        textstr = $"当前积压{OverstockCount}条单号未上传,请检查网络及PDA是否开始，或前往客户端数据管理-积压单台中处理";
                        rolling = true;
                    }
                    else
                    {
                        // Positions are reset so a later warning starts again from the left edge.
                        textstr = "";
                        labelStart.Left = 0;
                        labelEnd.Left = panelrolling.Width;
                        rolling = false;
                    }
                }
                // The text is reassigned on every tick. labelEnd is blanked unless scrolling, so
                // only one copy shows while the text is static.
                labelStart.Text = textstr;
                labelEnd.Text = "";
                if (rolling)
                {
                    labelEnd.Text = textstr;
                    // labelEnd trails one panel width behind labelStart, so a second copy enters
                    // from the right as the first leaves.
                    labelStart.Left = labelStart.Left - 10;
                    labelEnd.Left = labelStart.Left + panelrolling.Width;
                    // Once labelStart has fully left the panel, the two labels swap roles.
                    if ((labelStart.Left + labelStart.Size.Width) <= 0)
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

        #region 窗体加载完毕
        /// <summary>
        /// Load order matters: the ring buffer and combo boxes first, then the truck controls and
        /// their visibility, then restored history, and the batch grid last.
        /// </summary>
        private void FrmComeSend_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(Feature + " - 光标指向运单编号输入框");
            //用户可能会切换登陆人，打开窗体获取最新时间。
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            comBoxUploadSecond.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, (byte)134);
            // Setting the index fires comBoxUploadSecond_SelectedIndexChanged, which applies an
            // upload interval right away.
            comBoxUploadSecond.SelectedIndex = 0;
            // HistoryCount is used only when it is within 1..1000; otherwise 1000 applies. For
            // example, 0 gives 1000, 1500 gives 1000 and 200 gives 200.
            int historyCount = 1000;//默认1000
            int historyCount1 = Setting2.HistoryCount;
            if (historyCount1 > 0 && historyCount1 <= 1000)
            {
                historyCount = historyCount1;
            }
            // Ring buffer of Feature-plus-code keys that OnBuildModel checks to reject duplicate
            // scans.
            CircleArr = new CircleArrHelper(historyCount);
            //绑定 下拉数据
            BindGoods(cbGoods);
            BindClasses(cbClass);
            CheckDefault_GoodsClasses(cbGoods, cbClass);
            // Starts the marquee loop, which lives until panelrolling is disposed.
            ShowLbl();

            //判断是否需要显示寄件上一站点
            bool UpSiteRequired = AppServices.VenusService.GetSpecialConfig(
                User.Current.SiteCode, Device.DeviceKey, 6);
            lblUpSiteRequired.Visible = false;
            if (UpSiteRequired)
            {
                lblUpSiteRequired.Visible = true;
            }

            ScanService.ShowErrorMsg(labelStart);
            //车辆下一站点绑定 开始
            cUcSiteTruckControl.InitialationControl(Feature);
            cUcSiteTruckControl.CompletedAction += OnTruckCompleted;
            cUcSiteTruckControl.InputingTiggerAction += OnTruckInputting;
            cUcSiteTruckControl.TaskCreatedAction += OnTruckTaskCreated;

            //始发中心提供自动关联车签
            uCenterControl.InitialationControl(Feature, false, this.ScanService, this.CommonCheckService);
            // Visibility is set before history is restored, so SetFO can override it.
            SetTruckControllerVisable();

            //读取历史
            CommonScanFO fo = DRARELOR.Scan.ClientData.AppServices.ScanFormHistoryService.Get(this.Feature);
            // History is applied only when it holds a next-site code. Otherwise CenterId 0 starts
            // with car loading checked, which fires ckb_carLoad_CheckedChanged before the batch
            // grid exists.
            if (fo != null && fo.NextSiteCode.IsNotNull())
            {
                SetFO(fo);
            }
            else
            {
                if (GlobalCfg.UserSession.CenterId == 0)
                {
                    ckb_carLoad.Checked = true;
                }
                txtUpSite.Focus();
            }

            //绑定批量装车
            SetMultipleCenterTruckVisable();
        }

        /// <summary>
        /// 输入框、下拉框-扫单号之门
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">KeyPress事件</param>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            //小于空格的ASCII码。
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                // When Rule1 rejects the character, printable keys are swallowed and control keys
                // still pass, so editing keys keep working.
                e.Handled = !char.IsControl(e.KeyChar);
                return;
            }
            //扫描枪支持常用Control，这些就不做任何处理了。
            if (txtCode.Text.IsNullOrEmpty() || _KeyPressStart.Year < 2000) _KeyPressStart = DateTime.Now;

            //扫描枪用的回车
            if (e.KeyChar != '\r') return;
            //不让回车声音叮当响
            e.Handled = true;
            // On Enter, a Keyboard-source model with no Code is built, so OnBuildModel falls back
            // to txtCode's text.
            try
            {
                BuildModel(new BillModel() { Source = BillSource.Keyboard });
                // The box is cleared only on success; on failure the text stays and is selected
                // for correction.
                txtCode.Clear();
            }
            catch (Exception ex)
            {
                // A ControlException may show a box, then focuses its control and selects the text
                // when that control is a CxFlatTextBox. Any other exception shows an error and
                // reselects txtCode.
                XTrace.WriteLine(txtCode.Text + "：" + ex.Message);
                var error = ex as ControlException;
                if (error != null)
                {
                    if (error.ShowMsgBox)
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    var TxtBox = (error.Control as CxFlatTextBox);
                    if (TxtBox != null)
                    {
                        TxtBox.SelectAll();
                        TxtBox.Focus();
                    }
                    else
                    {
                        error.Control.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.SelectAll(); txtCode.Focus();
                }
            }
        }
        #endregion

        #region 扫描处理
        /// <summary>
        /// 扫描数据前的处理
        /// </summary>
        /// <param name="model">扫码时的数据</param>
        /// <returns>数据的展示信息</returns>
        protected override BillView OnBuildModel(BillModel model)
        {
            // A null model or blank code returns null, and nothing is queued or shown.
            if (model == null) return null;
            // A code carried in the model, such as a scanner read, wins over the text box.
            var code = model.Code?.Trim();
            if (code.IsNullOrEmpty()) code = txtCode.Text?.Trim();//手工输入，模拟扫码
            if (code.IsNullOrWhiteSpace()) return null;
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);

            // The last-scan label and LastSource are set before validation, so rejected codes show
            // there too.
            lblCode.Text = string.Format("最近扫描：{0}", code);
            XTrace.WriteLine(string.Format("扫描单号：{0}，重量：{1}，Id：{2}，Source：{3}", code, model.Weight, model.Id, model.Source));
            LastSource = model.Source;
            // Class is checked before goods; each missing choice raises a 503 error with a message
            // box.
            var clazzeitem = cbClass.SelectedItem as DRARELORBasicVO;
            if (clazzeitem == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择班次", showMsgBox: true);
            }

            var goodsitem = cbGoods.SelectedItem as DRARELORBasicVO;
            if (goodsitem == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择货物", showMsgBox: true);
            }

            // A key already in the ring buffer is rejected with code 500 and no message box, so
            // repeated scanner reads fail quietly.
            var circleItemKey = CommonTools.GetCircleItem(Feature, code);
            var exist = CircleArr.Contains(circleItemKey);
            if (exist)
            {
                throw CreateError(model.Source, txtCode, code, 500, "环形缓冲区中存在：", "单号已存在", false);
            }

            // Item1 is the regex match and Item2 the bill-rule match; each failure gets its own
            // message.
            var rules = Client.Utilities.BaseDataUtil.CheckBillRules2(code, GlobalCfg.Regex);
            if (!rules.Item1)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号：" + code + "不符合正则", showMsgBox: true);
            }
            if (rules.Item1 && !rules.Item2)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号：" + code + "不符合单号规则", showMsgBox: true);
            }

            var uppreMsg = txtNextSite.Text?.Trim();
            var isOperateSiteIsCenter = false;
            var targetTag = txtNextSite.Tag as Tuple<string, string, bool>;

            DeliverSiteLineDTO siteMatch = null;
            TruckLoadTaskDTO truckLoad = null;
            // Both overrides need a resolved next-site Tag. The batch grid may replace the target
            // with the site matched for this code, and car-load mode asks the site truck control
            // for the truck. The check box handlers keep these two modes exclusive.
            if (targetTag.IsNotNull() && targetTag.Item1.IsNotNull())
            {
                if (cxChkboxMultiCenter.Checked)
                {
                    //绑定批量装车
                    DeliverSiteLineDTO siteMatch1 = frmBatchCenterCarGrid.GetSiteByBillAndSetTotal(code);
                    if (siteMatch1.IsNotNull() && siteMatch1.SiteCode.IsNotNull())
                    {
                        siteMatch = siteMatch1;
                        truckLoad = siteMatch?.TruckDTO;
                        uppreMsg = siteMatch1.SiteName;
                        // A batch-matched site is marked with Item3 true.
                        targetTag = new Tuple<string, string, bool>(siteMatch1.SiteCode, siteMatch1.SiteName, true);
                    }
                }
                if (ckb_carLoad.Checked)
                {
                    truckLoad = cUcSiteTruckControl.SetGetCurrentTruck(targetTag.Item1, code);
                }
            }

            // A missing code, display text or name focuses txtNextSite; in multi-center mode the
            // matched site name fills the display text.
            if (targetTag == null || targetTag.Item1.IsNullOrEmpty() || uppreMsg.IsNullOrEmpty() || targetTag.Item2.IsNullOrEmpty())
            {
                throw CreateError(model.Source, txtNextSite, code, 503, "", "请选择下一站点", showMsgBox: true);
            }

            // Only counts as a center site when the session's CenterId is 1 and the target tuple
            // says center.
            isOperateSiteIsCenter = GlobalCfg.UserSession.CenterId == 1 && targetTag.Item3;
            // In truck modes the car sign comes from the resolved truck, otherwise from the center
            // control.
            var carCode = ckb_carLoad.Checked || cxChkboxMultiCenter.Checked ? truckLoad?.carSign : uCenterControl.GetCarSign(isOperateSiteIsCenter);

            //寄件上一站点绑定 开始
            //判断是否需要显示寄件上一站点
            bool UpSiteRequired = AppServices.VenusService.GetSpecialConfig(User.Current.SiteCode, Device.DeviceKey,
                6);
            // The previous-site code comes from the Tag tuple, not the typed text.
            var UpValue = txtUpSite.Tag as Tuple<string, string>;
            if (UpSiteRequired)
            {
                if ((UpValue?.Item1).IsNull())
                {
                    throw CreateError(model.Source, txtCode, code, 500, "", "寄件上一站点验证不通过：" + code, showMsgBox: true, playErrSound: false);
                }
            }
            //寄件上一站点绑定 结束

            model.Code = code;
            // A fresh Id is replaced below if CheckBill finds an earlier record.
            model.Id = ScanService.CreateId();
            model.Kind = ScanKinds.Parcel;
            model.LinkCode = UpValue?.Item1.Trim();
            model.EndCode = null;
            model.Owner = null;
            // Extension weight info is applied first. If the weight is still <= 0, txtWeight is
            // parsed with a floor of Setting2.MinWeight * 1000; a stored 1500 is shown later as
            // 1.5.
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);
            if (model.Weight <= 0)
                model.Weight = GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000);

            // The Parcel record is stamped 10 s back and the Roster 5 s back, so the parcel always
            // sorts first.
            model.Time = GlobalCfg.GetSystemCurrentDate().AddSeconds(-10);
            model.Goods = goodsitem.Code.Trim();
            model.Class = clazzeitem.Code.Trim();
            model.ClassType = clazzeitem.Code.Trim();

            // The overflow check is skipped for Keyboard input. Other sources get it, with the
            // flag taken from WeightOverFlow == 1.
            if (!model.Source.EqualIgnoreCase(new[] { BillSource.Keyboard }))
                SetWeightCheckOverFlowThrowException(txtWeight, model, Setting2.WeightOverFlow == 1);

            var view = new BillView
            {
                UserName = null,
                LinkName = UpValue?.Item2,
                GoodsName = goodsitem.Name,
                ClassName = clazzeitem.Name,
                EndName = null
            };


            // When CheckBill finds an earlier record for this kind and code, its Id is reused and
            // the stored row is updated rather than queued again. If UpdateModel fails, the view
            // is left unchanged.
            var r = CircleArr.CheckBill(OpenTime, model.Kind, model.Code.Trim());
            if (r.Success && r.BillModel.IsNotNull())
            {
                model.Id = r.BillModel.Id;
                //将编辑信息修改到原有id对应纪录
                if (BillOperationService.UpdateModel(model))
                {
                    view.Copy(model);
                    DataService.Update(view);
                }
            }
            else
            {
                //添加到队列
                ScanService.AddToQueue(model);
                //添加到已处理界面
                view.Copy(model);
                DataService.Add(view);
            }
            //处理联动
            var roster = new BillModel();
            roster.Copy(model);
            roster.Id = ScanService.CreateId();
            roster.Time = GlobalCfg.GetSystemCurrentDate().AddSeconds(-5);
            roster.Kind = ScanKinds.Roster;
            roster.LinkCode = targetTag.Item1;
            roster.Owner = carCode;   //车签

            //队列上传
            var r2 = CircleArr.CheckBill(OpenTime, roster.Kind, roster.Code.Trim());
            var view2 = new BillView();
            if (r2.Success && r2.BillModel.IsNotNull())
            {
                roster.Id = r2.BillModel.Id;
                if (BillOperationService.UpdateModel(roster))
                {
                    view2.Copy(view);
                    view2.LinkName = targetTag.Item2;
                    view2.Copy(roster);
                    DataService.Update(view2);
                }
            }
            else
            {
                //添加到队列
                ScanService.AddToQueue(roster);
                //添加到已处理界面
                view2.Copy(view);
                view2.LinkName = targetTag.Item2;
                view2.Copy(roster);
                DataService.Add(view2);

                //加入环形缓冲区,重复单不再加入环形缓冲区，需求单号：ZYGL-1064-2021
                CircleArr.Add(circleItemKey);

            }

            //刷新界面
            RefreshDGV(false);
            SoundAlert.PlayRightSound();//正确报警声

            //当此时支持转入中心，且下一站点是中心，根据此时开启监控
            uCenterControl.StartLoadTruck(roster);
            if (cxChkboxMultiCenter.Checked)
            {
                frmBatchCenterCarGrid.StartLoadTruck(siteMatch?.SortPort, roster);
            }
            else
            {
                cUcSiteTruckControl.StartLoadTruck(roster);
            }
            // Returns the parcel view; the roster view is only added to DataService.
            return view;
        }

        /// <summary>
        /// 批处理成功或失败，批量后的处理
        /// </summary>
        /// <param name="status">状态码</param>
        /// <param name="bills">409之前的32张</param>
        /// <param name="results">409或200时返回的正确数据</param>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            // The list is refreshed only when DataService.Apply reports changed rows.
            base.ProcessResult(status, bills, results);
            if (DataService.Apply(status, results) > 0) RefreshDGV(false);
        }
        #endregion
        #region 寄件上一站点绑定 
        private void txtUpSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            //扫描枪用的回车
            if (e.KeyChar != '\r')
                return;
            // Only Enter is acted on, and it is swallowed so no beep sounds.
            e.Handled = true;//不让回车声音叮当响
            var tbx = txtUpSite;
            var txtweight = txtCode;
            var nextSiteTbx = txtNextSite;
            // A blank entry clears the chosen previous site and moves focus to txtCode.
            var name = tbx.Text?.Trim();
            if (name.IsNullOrEmpty())
            {
                tbx.Text = "";
                tbx.Tag = null;
                txtweight?.Focus();
                return;
            }
            //名称未改变
            var final = tbx.Tag as Tuple<string, string>;
            if (final?.Item2.EqualIgnoreCase(name) == true)
            {
                nextSiteTbx?.SelectAll();
                nextSiteTbx?.Focus();
                return;
            }
            try
            {
                // A null result, missing code or name, or Ok false is raised, then shown, and the
                // box and Tag are cleared.
                SiteInfoDTO siteRto = AppServices.SiteService.GetSiteInfo(this.Basic, new SiteArrearsVO()
                {
                    PreviewCode = name,
                    isBlance = false,
                    Feature = Feature,
                });
                if (siteRto == null || siteRto.Code.IsNullOrEmpty() || siteRto.Name.IsNullOrEmpty())
                {
                    throw new Exception("无匹配站点");
                }

                if (!siteRto.Ok)
                    throw new Exception(siteRto.Msg);
                tbx.Text = siteRto.Name;
                // The (code, name) tuple in Tag is the value scanning, GetFO and
                // GetDeviceMonitorData read; the text is only a display.
                tbx.Tag = Tuple.Create(siteRto.Code, siteRto.Name);
                // Moves forward over tab-stop controls, including nested ones, wrapping at the
                // end.
                SelectNextControl((Control)sender, true, true, true, true);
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

        /// <summary>
        /// Each key release with non-empty text queries BisManService for suggestions; no match
        /// clears both the list and the map.
        /// </summary>
        private void txtUpSite_KeyUp(object sender, KeyEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;

            var keyword = textBox.Text?.Trim() ?? "";
            if (keyword.Length < 1)
                return;
            var tbx = txtUpSite;
            var data = BisManService.GetSiteByParam(Basic, keyword);
            tbx.MinScrollHeight = 150;
            if (data == null || data.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }
            // Suggestion labels are name--code, with --已关闭 added when Enable is 0; for example,
            // name A and code 001 closed gives A--001--已关闭.
            tbx.SplitString = "--";
            tbx.DataSource = data;
            // Items are de-duplicated with BaseSiteVO's comparer before being keyed by site code.
            tbx.BindingMaps = data.Distinct(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(
                    item.SiteCode,
                    $"{item.SiteName}{tbx.SplitString}{item.SiteCode}{(item.Enable == 0 ? $"{tbx.SplitString}已关闭" : "")}"))
                .ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Leaving keeps the text only when it matches the resolved name; free text is wiped with
        /// its Tag, so it can never stand in for a site.
        /// </summary>
        private void txtUpSite_Leave(object sender, EventArgs e)
        {
            var tbx = txtUpSite;
            var text = tbx.Text?.Trim() ?? "";
            tbx.Text = text;
            if (!text.IsNullOrEmpty())
            {
                var final = tbx.Tag as Tuple<string, string>;
                if (final?.Item2.EqualIgnoreCase(text) == true)
                    return;
            }
            tbx.Text = "";
            tbx.Tag = null;
        }
        #endregion

        #region 界面显示
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);
            // The upload counters are refreshed on every call, before the rows are rebound.
            lblUploaded.Text = DataService.Success + "";
            lblUnUpload.Text = DataService.Ready + "";
            lblUploadFail.Text = DataService.Fail + "";
            lblUploadFatal.Text = DataService.Fatal + "";
            // Binding errors are logged and not rethrown, so a refresh failure does not stop
            // scanning.
            try
            {
                if (listView1.InvokeRequired)
                {
                    var task = new MethodInvoker(() =>
                    {
                        BindView(views);
                    });
                    task.Invoke();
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
        /// Column layout by index: 0 Id (hidden), 1 code, 2 kind, 3 weight, 4 time, 5 previous
        /// site, 6 next site, 7 car sign, 8 size, 9 goods, 10 class, 11 status, 12 message. The
        /// update path relies on these indexes.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            var lv = listView1;
            // BeginUpdate and EndUpdate batch the changes into a single repaint.
            lv.BeginUpdate();
            if (views != null)
            {
                for (var i = 0; i < views.Count; i++)
                {
                    var m = views[i];
                    var key = m.Id + "";
                    // Rows are found by name, which is the Id string; new rows are inserted at
                    // position i so the list follows the order of views.
                    var destItems = lv.Items.Find(key, false);
                    var item = destItems?.FirstOrDefault();
                    if (item == null)
                    {
                        item = lv.Items.Insert(i, key, key, null);
                        item.SubItems.Add(m.Code);
                        item.SubItems.Add(m.Kind.GetDescription());
                        // Weight is divided by 1000 and shown with one decimal, so 1500 becomes
                        // 1.5.
                        item.SubItems.Add(string.Format("{0:0.0}", m.Weight / 1000d));
                        item.SubItems.Add(m.Time.ToFullString());
                        // A Parcel's link goes in the previous-site column and a Roster's in the
                        // next-site column. A non-empty name is shown with its code in full-width
                        // brackets.
                        if (m.Kind == ScanKinds.Parcel)
                        {
                            if (m.LinkName.IsNullOrEmpty())
                            {
                                item.SubItems.Add(m.LinkName);
                            }
                            else
                            {
                                item.SubItems.Add($"{m.LinkName}（{m.LinkCode}）");
                            }

                            item.SubItems.Add("");
                        }
                        else if (m.Kind == ScanKinds.Roster)
                        {
                            item.SubItems.Add("");
                            if (m.LinkName.IsNullOrEmpty())
                            {
                                item.SubItems.Add(m.LinkName);
                            }
                            else
                            {
                                item.SubItems.Add($"{m.LinkName}（{m.LinkCode}）");
                            }
                        }
                        else
                        {
                            item.SubItems.Add("");
                            item.SubItems.Add(m.LinkName);
                        }


                        item.SubItems.Add(m.Owner);
                        item.SubItems.Add(m.LWH);
                        item.SubItems.Add(m.GoodsName);
                        item.SubItems.Add(m.ClassName);
                        item.SubItems.Add(m.Status.GetDescription());
                        // The message shows for OK or Repeat status, or whenever one exists;
                        // otherwise the cell is blank.
                        if (m.Status == BillStatus.OK || m.Status == BillStatus.Repeat || m.Message.IsNotNull())
                        {
                            item.SubItems.Add(m.Message);
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                        item.Tag = m;

                    }
                    else
                    {
                        // Existing rows refresh only weight, time, status and message, then their
                        // colour; the other columns keep their insert-time values.
                        item.SubItems[3].Text = string.Format("{0:0.0}", m.Weight / 1000d);
                        item.SubItems[4].Text = m.Time.ToFullString();
                        var k = 11;
                        item.SubItems[k++].Text = m.Status.GetDescription();
                        if (m.Status == BillStatus.OK || m.Status == BillStatus.Repeat || m.Message.IsNotNull())
                        {
                            item.SubItems[k++].Text = m.Message;
                        }
                        else
                        {
                            item.SubItems[k++].Text = "";
                        }

                        LvHelper.SetLvColorNew(m, item);
                    }
                }
                LvHelper.ProcessDel(views, lv);
            }
            lv.EndUpdate();
        }
        #endregion

        #region 寄件下一站点绑定 

        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            //扫描枪用的回车
            if (e.KeyChar != '\r') return;
            e.Handled = true; //不让回车声音叮当响
            var tbx = txtNextSite;
            var name = tbx.Text?.Trim();
            // A blank entry clears the next site and resets the center control's car sign with
            // empty values.
            if (name.IsNullOrEmpty())
            {
                tbx.Text = "";
                tbx.Tag = null;
                tbx.Focus();
                this.uCenterControl.ResetTextCarSignFocus(string.Empty, string.Empty);
                return;
            }
            //名称未改变
            var final = tbx.Tag as Tuple<string, string, bool>;
            if (final?.Item2.EqualIgnoreCase(name) == true)
            {
                this.uCenterControl.ResetTextCarSignFocus(final.Item1, final.Item2);
                return;
            }
            try
            {
                var siteRto = AppServices.SiteService.GetSiteInfo(this.Basic, new SiteArrearsVO()
                {
                    PreviewCode = name,
                    isBlance = false,
                    Feature = Feature
                });
                if (siteRto == null || siteRto.Code.IsNullOrEmpty() || siteRto.Name.IsNullOrEmpty())
                {
                    throw new Exception("无匹配站点");
                }

                if (!siteRto.Ok)
                    throw new Exception(siteRto.Msg);
                tbx.Text = siteRto.Name;
                tbx.Tag = Tuple.Create(siteRto.Code, siteRto.Name, siteRto.IsCenter);

                // CenterId 1 with a center site shows the center control. CenterId 0 hides it and
                // shows and binds the site truck control only in car-load mode. Every other case,
                // including CenterId 1 with a non-center site, hides and resets both controls.
                if (GlobalCfg.UserSession.CenterId == 1 && siteRto.IsCenter)
                {
                    this.uCenterControl.Visible = true;
                    this.uCenterControl.SetSiteInfo(siteRto.Code, siteRto.Name);
                    this.cUcSiteTruckControl.Visible = false;
                }
                else if (GlobalCfg.UserSession.CenterId == 0)
                {
                    txtCode.Focus();
                    this.uCenterControl.Visible = false;
                    if (this.ckb_carLoad.Checked)
                    {
                        this.cUcSiteTruckControl.Visible = true;
                        this.cUcSiteTruckControl.SetSiteToTruck(siteRto.Code, siteRto.Name, "", 2, true);
                    }
                }
                else
                {
                    this.uCenterControl.Visible = false;
                    this.cUcSiteTruckControl.Visible = false;
                    //选择后跳转到运单焦点
                    this.uCenterControl.ResetFrom(null);
                    this.cUcSiteTruckControl.ResetFrom();
                    txtCode.Focus();
                }
                // Site info goes to the center control in every branch, even when it is hidden.
                // Focus moves to txtCode when that control reports TruckNotOnload or ReUsedTruck.
                this.uCenterControl.SetSiteInfo(siteRto.Code, siteRto.Name);
                if (this.uCenterControl.TruckNotOnload || this.uCenterControl.ReUsedTruck)
                {
                    txtCode?.Focus();
                }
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

        //寄件下一站点绑定 结束
        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null) return;

            var keyword = textBox.Text?.Trim() ?? "";
            if (keyword.Length < 1)
                return;
            var tbx = txtNextSite;
            var data = BisManService.GetSiteByParam(Basic, keyword);
            tbx.MinScrollHeight = 150;
            if (data == null || data.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }
            tbx.SplitString = "--";
            tbx.DataSource = data;
            tbx.BindingMaps = data.Distinct(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode,
                    $"{item.SiteName}{tbx.SplitString}{item.SiteCode}{(item.Enable == 0 ? $"{tbx.SplitString}已关闭" : "")}"))
                .ToDictionary(x => x.Key, x => x.Value);
        }
        /// <summary>
        /// Same keep-only-if-resolved rule as the previous-site box, using the three-part Tag.
        /// </summary>
        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            var tbx = txtNextSite;
            var text = tbx.Text?.Trim() ?? "";
            tbx.Text = text;
            if (!text.IsNullOrEmpty())
            {
                var final = tbx.Tag as Tuple<string, string, bool>;
                if (final?.Item2.EqualIgnoreCase(text) == true)
                    return;
            }
            tbx.Text = "";
            tbx.Tag = null;
        }
        #endregion

        #region 判断输入重量是否正确

        /// <summary>
        /// A key rejected by ValidateWeightKey is swallowed; if that key is Enter, focus moves on
        /// to txtCode.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                if (e.KeyChar == '\r')
                    txtCode.Focus();
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Passes txtWeight to ControlWeightKG each time focus leaves the box.
        /// </summary>
        private void txtWeight_Leave(object sender, EventArgs e)
        {
            ControlWeightKG(txtWeight, null);
        }
        #endregion

        /// <summary>
        /// The scale and manual weight entry are exclusive, because checking one unchecks the
        /// other.
        /// </summary>
        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While the calibration program is running, the box is unchecked again. That
                // re-enters this handler on the unchecked branch, which clears the weight and
                // disposes the scale.
                if (cb_benable.Checked && ProcessTools.Exist("PDA_BalanceInfoApp.exe"))
                {
                    MBOX.Show("启用电子秤之前，请先关闭电子秤校正软件", "提示", false);
                    cb_benable.Checked = false;

                }
                else
                {

                    if (cb_benable.Checked)
                    {
                        // Unchecking cbInputWeight runs its handler, which disables the box and
                        // clears the text before scale readings arrive.
                        txtWeight.Enabled = false;
                        cbInputWeight.Checked = false;

                        WeightStatic.WeightChanged += GetWeight; ;
                        WeightStatic.Open(); ;
                    }
                    else
                    {
                        txtWeight.Text = "";
                        WeightStatic.WeightChanged -= GetWeight; ;
                        WeightStatic.Dispose();
                    }

                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }
        /// <summary>
        /// Scale events may come from another thread, so the text is set through Invoke on the UI
        /// thread.
        /// </summary>
        private void GetWeight(string value)
        {
            this.Invoke(new Action(() =>
            {
                txtWeight.Text = value;
            }));
        }
        /// <summary>
        /// Checking enables typing, turns the scale off and selects any existing weight for
        /// overwriting. Unchecking disables the box and clears it.
        /// </summary>
        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            if (cbInputWeight.Checked)
            {
                txtWeight.Enabled = true;
                cb_benable.Checked = false;
                txtWeight.Focus();
                if (!txtWeight.Text.IsNullOrEmpty()) { txtWeight.SelectAll(); }
            }
            else
            {
                txtWeight.Enabled = false;
                txtWeight.Text = "";
            }
        }

        #region 列表尺寸自适应
        /// <summary>
        /// Columns 1..12 each get a weight, 15, 7, 7, 22, 6, 7, 7, 7, 7, 7, 12, 22; column 0 keeps
        /// its zero width.
        /// </summary>
        private void FrmComeSend_Resize(object sender, EventArgs e)
        {

            //序号、运单编号、类型、重量、时间、上一站点、下一站点、车签、货物、班次、状态、内容
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 15, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 22, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 6, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[10], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[11], 12, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[12], 22, 0);
        }

        #endregion

        #region 删除

        /// <summary>
        /// Acts on the first selected row only, after confirmation. Rows already uploaded (OK)
        /// cannot be deleted.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var item = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (item == null) return;
            if (MessageBox.Show("确定要删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    var model = item.Tag as BillView;
                    if (model != null)
                    {
                        int statusTxt = 0;
                        DeleteBillReqModel mOdel = null;
                        if (model.Status == BillStatus.OK)
                        {
                            MBOX.Show("运单已上传，不能删除", "提示", false);
                            return;
                        }

                        // Removing the ring key lets the code be scanned again. The key depends
                        // only on Feature and code, so it is shared by the parcel and roster rows.
                        var circleItemKey = CommonTools.GetCircleItem(Feature, model.Code);
                        CircleArr.Remove(circleItemKey);
                        //删除数据库
                        BillOperationService.DeleteModel(new BillModel()
                        {
                            Id = model.Id,
                            Code = model.Code
                        });
                        DataService.Remove(model);
                        //刷新界面
                        RefreshDGV(false);
                        XTrace.WriteLine(string.Format("删除编辑纪录：跟踪值：{0}，参数：{1}", statusTxt, JsonNetHelper.SerializeObject(mOdel)));

                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(new Exception(string.Format("删除错误：{0}", ex)));
                    MessageBox.Show("删除错误", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = listView1.SelectedItems;
            if (item.Count <= 0) return;
            var i = item.Cast<ListViewItem>().FirstOrDefault();
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Seconds since OpenTime, with values over 864000 (10 days) reported as 0. ScanCount adds
        /// success, ready and fail, leaving out fatal.
        /// </summary>
        public ScanStatModel ScanStat()
        {
            var cost = (int)(DateTime.Now - this.OpenTime).TotalSeconds;
            if (cost > 864000) cost = 0;
            return new ScanStatModel
            {
                Feature = Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }
        /// <summary>
        /// 获取设备上传参数
        /// </summary>
        /// <returns></returns>
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            // The previous-site code is sent when a site is resolved, otherwise an empty string.
            var linkCode = "";
            var UpValue = txtUpSite.Tag as Tuple<string, string>;
            if (UpValue != null)
            {
                linkCode = UpValue.Item1;
            }
            return new DeviceMonitorScanModel()
            {
                LinkCode = linkCode,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail,
            };
        }

        /// <summary>
        /// 设在电子秤抵消物重
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            // The scale is released before the calibration dialog opens. After OK, if the scale is
            // still enabled, the check box handler is re-run with nulls to resubscribe and reopen
            // it.
            try
            {
                if (cb_benable.Checked)
                {

                    WeightStatic.WeightChanged -= GetWeight; ;
                }
                WeightStatic.Dispose();
                if (DialogResult.OK == new FrmElectronicWeigher(Device, Factory).ShowDialog())
                {
                    if (cb_benable.Checked)
                    {
                        cb_benable_CheckedChanged(null, null);
                    }

                }




            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);

            }
        }

        /// <summary>
        /// Snapshot used by Cus_Closing and restored by SetFO. A site is saved only when its box
        /// has text and a resolved Tag.
        /// </summary>
        public CommonScanFO GetFO()
        {
            var fo = new CommonScanFO();
            if (!StringHelper.IsNullOrEmpty(txtUpSite.Text))
            {
                var tag = txtUpSite.Tag as Tuple<string, string>;
                if (tag.IsNotNull())
                {
                    fo.PreSiteCode = tag.Item1;
                    fo.PreSiteName = tag.Item2;
                }
            }
            if (!StringHelper.IsNullOrEmpty(txtNextSite.Text))
            {
                var tag2 = txtNextSite.Tag as Tuple<string, string, Boolean>;
                if (tag2.IsNotNull())
                {
                    fo.NextSiteCode = tag2.Item1;
                    fo.NextSiteName = tag2.Item2;
                    fo.NextSiteIsCenter = tag2.Item3;
                }
            }

            var loadOperateNo = uCenterControl.CurrentTruck.loadOperateNo;
            var loadStatus = uCenterControl.CurrentTruck.loadStatus;
            var truckNumberType = uCenterControl.CurrentTruck.truckNumberType;
            // truckNumberType 2 selects the trailer code and number, any other value the main
            // truck. Truck info is saved only when a code exists.
            var code = truckNumberType == 2 ? uCenterControl.CurrentTruck.tailTruckCode : uCenterControl.CurrentTruck.truckCode;
            var truckNumber = truckNumberType == 2 ? uCenterControl.CurrentTruck.tailTruckNumber : uCenterControl.CurrentTruck.truckNumber;
            if (code.IsNotNull())
            {
                fo.truckScanBillVO = new TruckScanBillVO()
                {
                    tailCode = code,
                    truckNumber = truckNumber,
                    truckNumberType = truckNumberType,
                    loadStatus = loadStatus,
                    loadOperateNo = loadOperateNo
                };
            }
            fo.CarCode = uCenterControl.GetCarSign(false);
            fo.Goods = cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbGoods.SelectedItem;
            fo.Classes = cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbClass.SelectedItem;
            fo.TruckLoadChecked = ckb_carLoad.Checked;
            // A missing selection saves 5.
            fo.UploadTimeTick = int.Parse(comBoxUploadSecond.SelectedItem.IsNull() ? "5" : comBoxUploadSecond.SelectedItem.ToString());
            fo.LineNumber = cUcSiteTruckControl.CurrentTruckLine()?.lineNumber;
            return fo;
        }

        /// <summary>
        /// Tags are set before text, because the Leave handlers keep text only when it matches the
        /// tag.
        /// </summary>
        public void SetFO(CommonScanFO fo)
        {
            if (!StringHelper.IsNullOrEmpty(fo.PreSiteCode) && !StringHelper.IsNullOrEmpty(fo.PreSiteName))
            {
                txtUpSite.Tag = Tuple.Create(fo.PreSiteCode, fo.PreSiteName);
                txtUpSite.Text = fo.PreSiteName;
            }
            if (!StringHelper.IsNullOrEmpty(fo.NextSiteCode) && !StringHelper.IsNullOrEmpty(fo.NextSiteName))
            {
                txtNextSite.Tag = Tuple.Create(fo.NextSiteCode, fo.NextSiteName, fo.NextSiteIsCenter);
                txtNextSite.Text = fo.NextSiteName;
            }
            if (fo.truckScanBillVO.IsNotNull())
            {
                uCenterControl.SetTextTruckInfo(fo.truckScanBillVO);
            }
            cbGoods.SelectedItem = fo.Goods;
            cbClass.SelectedItem = fo.Classes;
            // Both truck controls start hidden. Only a center next site shows one: the center
            // control for CenterId 1, otherwise the site truck control when car loading was saved.
            this.uCenterControl.Visible = false;
            this.cUcSiteTruckControl.Visible = false;
            if (fo.NextSiteIsCenter)
            {
                if (GlobalCfg.UserSession.CenterId == 1)
                {
                    this.uCenterControl.Visible = true;
                }
                else
                {
                    this.cUcSiteTruckControl.Visible = fo.TruckLoadChecked;
                }
            }
            if (this.cUcSiteTruckControl.Visible)
            {
                this.cUcSiteTruckControl.SetSiteToTruck(fo.NextSiteCode, fo.NextSiteName, fo.LineNumber, 2, true);
            }
            if (fo.NextSiteIsCenter)
            {
                this.uCenterControl.SetSiteInfo(fo.NextSiteCode, fo.NextSiteName);
            }

            // Setting the box to true fires ckb_carLoad_CheckedChanged, which reapplies car-load
            // visibility.
            if (fo.TruckLoadChecked)
            {
                ckb_carLoad.Checked = fo.TruckLoadChecked;
            }
            // A value not in the list gives -1 and clears the selection; the change handler then
            // falls back to 5 seconds.
            comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf((fo.UploadTimeTick.ToString() ?? ""));
        }

        #region 特殊处理下拉框

        /// <summary>
        /// Stops the goods combo box being registered as a message filter twice while the pointer
        /// stays over it.
        /// </summary>
        private bool IsAddMessageFilter_Goods = false;

        /// <summary>
        /// Registers the combo box itself as an application message filter for as long as the
        /// pointer is over it.
        /// </summary>
        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Goods == false)
            {
                IsAddMessageFilter_Goods = true;
                Application.AddMessageFilter((sender as CxFlatComboboxNoWheel));
            }
        }

        /// <summary>
        /// Unregisters the filter and clears the flag; also reached from LostFocus.
        /// </summary>
        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter((sender as CxFlatComboboxNoWheel));
            IsAddMessageFilter_Goods = false;
        }

        /// <summary>
        /// 鼠标点击下拉框，执行时已经失落鼠标焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            // Clicking the list can take focus away before MouseLeave fires, so focus loss also
            // removes the filter.
            cbGoods_MouseLeave(sender, null);
        }


        /// <summary>
        /// Same once-only flag, for the class combo box.
        /// </summary>
        private bool IsAddMessageFilter_Class = false;

        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Class == false)
            {
                IsAddMessageFilter_Class = true;
                Application.AddMessageFilter((sender as CxFlatComboboxNoWheel));
            }
        }

        private void cbClass_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter((sender as CxFlatComboboxNoWheel));
            IsAddMessageFilter_Class = false;
        }

        /// <summary>
        /// 鼠标点击下拉框，执行时已经失落鼠标焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbClass_LostFocus(object sender, EventArgs e)
        {
            cbClass_MouseLeave(sender, null);
        }
        #endregion

        /// <summary>
        /// Parses the selection; zero, negative or unparsable values fall back to 5. For example,
        /// "10" gives 10 and an empty selection gives 5.
        /// </summary>
        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Second = 5;
            int currUploadSecond = (comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt(0);
            if (currUploadSecond > 0) { Second = currUploadSecond; }
            XTrace.WriteLine(string.Format("设置秒:{0}", Second));
            SetUploadSeconds(Second);
        }

        private void cxbtnTrailerBind_Click(object sender, EventArgs e)
        {
            try
            {
                // With no dictionary entry the button silently does nothing; missing user code,
                // site code or device key raises an error instead.
                var httpUrl = AppServices.DictionaryInfoService.Get("sync_trailer_bind_url");
                if (httpUrl.IsNullOrEmpty())
                {
                    return;
                }
                var user = User?.Current;
                string userCode = user?.UserCode ?? "";
                if (userCode.IsNullOrEmpty()) throw new Exception("用户编号为空");
                string siteCode = user?.SiteCode ?? "";
                if (siteCode.IsNullOrEmpty()) throw new Exception("操作员未绑定场地");
                string deviceNo = Device?.DeviceKey ?? "";
                if (deviceNo.IsNullOrEmpty()) throw new Exception("设备编号为空");
                var version = GlobalCfg.SoftVersion;
                if (version.IsNullOrEmpty()) version = "1.0";

                string linkCode = "";
                string nextSiteCode = "";
                var targetTag = txtNextSite.Tag as Tuple<string, string, bool>;
                if (targetTag != null)
                {
                    nextSiteCode = targetTag.Item1;
                }
                XTrace.WriteLine($"userCode={userCode}&siteCode={siteCode}&deviceNo={deviceNo}&version={version}&nextSiteCode={nextSiteCode}&linkCode={linkCode}");
                // The token is URL-encoded before being appended with nextSiteCode and linkCode,
                // and linkCode is always empty here. Process.Start opens the URL with the system's
                // default handler.
                string token = FrmScanCenterSendService.GetToken(userCode, siteCode, deviceNo, version);
                token = System.Web.HttpUtility.UrlEncode(token);
                httpUrl = $"{httpUrl}{"?nextSiteCode="}{nextSiteCode}{"&linkCode="}{linkCode}{"&token="}{token}";
                System.Diagnostics.Process.Start(httpUrl);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowIcon($"{"打开配载页面遇到问题，可联系仓储人员解决"}{ex.Message}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            ExportData();
        }
        /// <summary>
        /// 是否绑定车签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckb_carLoad_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, a batch grid holding site-delivery-center data reverts the box without
            // re-firing this handler. Otherwise multi-center is unchecked with its handler
            // detached, so no checks run and no config is saved.
            if (ckb_carLoad.Checked)
            {
                // The IsNotNull guard is needed because Load can check this box before
                // SetMultipleCenterTruckVisable creates the grid.
                if (frmBatchCenterCarGrid.IsNotNull() && frmBatchCenterCarGrid.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show(@"不支持多中心装车操作，发货明细带有分播快件", "装车操作异常", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeDeliveryOperation();
                    return;
                }
                cxbtnBatchCenter.Visible = false;
                this.cxChkboxMultiCenter.CheckedChanged -= cxChkboxMultiCenter_CheckedChanged;
                this.cxChkboxMultiCenter.Checked = false;
                this.cxChkboxMultiCenter.CheckedChanged += cxChkboxMultiCenter_CheckedChanged;
                ShowNextSite();
            }
            // Car-load mode shows the weight and site truck controls. It binds the next site only
            // when that site is resolved and is a center; otherwise it resets the control.
            if (ckb_carLoad.Checked)
            {
                ucSiteWeightControl.Visible = true;
                this.cUcSiteTruckControl.Visible = true;
                var nextSite = txtNextSite.Tag;
                if (nextSite.IsNull())
                {
                    this.cUcSiteTruckControl.ResetFrom();
                    return;
                }
                var tag = nextSite as Tuple<string, string, bool>;
                if (!tag.Item3)
                {
                    this.cUcSiteTruckControl.ResetFrom();
                    return;
                }
                this.cUcSiteTruckControl.SetSiteToTruckWithCheckBox(tag.Item1, tag.Item2);
            }
            else
            {
                ucSiteWeightControl.Visible = false;
                SetTruckControllerVisable();
            }
        }
        /// <summary>
        /// CenterId 1 hides the car-load box and always shows the center control. Other sessions
        /// show the box, and the site truck control follows its check; both controls are reset
        /// either way.
        /// </summary>
        private void SetTruckControllerVisable()
        {
            if (GlobalCfg.UserSession.CenterId == 1)
            {
                this.ckb_carLoad.Visible = false;
                this.uCenterControl.Visible = true;
                this.cUcSiteTruckControl.Visible = false;
                this.cUcSiteTruckControl.ResetFrom();
                this.uCenterControl.ResetFrom(null);
            }
            else
            {
                this.ckb_carLoad.Visible = true;
                this.uCenterControl.Visible = false;
                this.cUcSiteTruckControl.Visible = this.ckb_carLoad.Checked;
                this.uCenterControl.ResetFrom(null);
                this.cUcSiteTruckControl.ResetFrom();
            }
        }

        /// <summary>
        /// Created only when CenterId is not 1, so it stays null for center sessions.
        /// </summary>
        FrmBatchCenterCarGrid frmBatchCenterCarGrid;
        private void SetMultipleCenterTruckVisable()
        {
            if (GlobalCfg.UserSession.CenterId == 1)
            {
                this.cxChkboxMultiCenter.Visible = false;
                return;
            }
            frmBatchCenterCarGrid = new FrmBatchCenterCarGrid(this.Feature);
            // Multi-center starts checked only when car loading is off and TruckToMultiCenter is
            // 1. A change fires its handler, which also saves the config.
            this.cxChkboxMultiCenter.Checked = !this.ckb_carLoad.Checked && Setting2.TruckToMultiCenter == 1;
        }

        private void cxChkboxMultiCenter_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored for center sessions, where the box is hidden.
            if (GlobalCfg.UserSession.CenterId == 1)
                return;
            if (cxChkboxMultiCenter.Checked)
            {
                // Either direction is refused while the control being left holds
                // site-delivery-center data; the check then reverts without saving.
                if (cUcSiteTruckControl.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show(@"不支持多中心装车操作，发货明细带有分播快件", "装车操作异常", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeOperation();
                    return;
                }
                // Unchecking car load fires its handler, which hides the weight control before the
                // batch button is shown.
                this.ckb_carLoad.Checked = false;

                this.cUcSiteTruckControl.Visible = false;
                cxbtnBatchCenter.Visible = true;
                ChangePreSiteVisable(false);
                // The count panel moves to labelNextSite's X to fill the gap left by the hidden
                // next-site inputs.
                this.panelBillCnt.Location = new System.Drawing.Point(this.labelNextSite.Location.X, this.panelBillCnt.Location.Y);
            }
            else
            {
                if (frmBatchCenterCarGrid.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show(@"不支持多中心装车操作，发货明细带有分播快件", "装车操作异常", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeOperation();
                    return;
                }
                ShowNextSite();
            }

            // Saved as 1 for checked and 2 for unchecked; a failure to save is logged and
            // rethrown.
            int chk = this.cxChkboxMultiCenter.Checked ? 1 : 2;
            try
            {
                Setting2.TruckToMultiCenter = chk;
                this.Device.SetConfig(Bits.SoftName, Setting2);
            }
            catch (Exception exception)
            {
                XTrace.WriteException(new Exception(@"保存配置失败,原因:" + exception?.ToString()));
                throw;
            }
        }

        private void ChangePreSiteVisable(bool visable)
        {
            labelNextSite.Visible = visable;
            label3.Visible = visable;
            txtNextSite.Visible = visable;
        }
        /// <summary>
        /// 重新选择请重新选择多中心操作
        /// </summary>
        private void RevokeOperation()
        {
            this.cxChkboxMultiCenter.CheckedChanged -= cxChkboxMultiCenter_CheckedChanged;
            this.cxChkboxMultiCenter.Checked = !this.cxChkboxMultiCenter.Checked;
            this.cxChkboxMultiCenter.CheckedChanged += cxChkboxMultiCenter_CheckedChanged;
        }
        /// <summary>
        /// 配载操作校验
        /// </summary>
        private void RevokeDeliveryOperation()
        {
            this.ckb_carLoad.CheckedChanged -= ckb_carLoad_CheckedChanged;
            this.ckb_carLoad.Checked = !this.ckb_carLoad.Checked;
            this.ckb_carLoad.CheckedChanged += ckb_carLoad_CheckedChanged;
        }

        /// <summary>
        /// Puts the count panel 10 px inside the right edge of txtNextSite; with X 466 and width
        /// 256 it lands at 712.
        /// </summary>
        private void ShowNextSite()
        {
            cxbtnBatchCenter.Visible = false;
            ChangePreSiteVisable(true);
            this.panelBillCnt.Location = new System.Drawing.Point(this.txtNextSite.Location.X + this.txtNextSite.Width - 10, this.panelBillCnt.Location.Y);
        }
        /// <summary>
        /// 获取多中心发货数据设置到缓存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxbtnBatchCenter_Click(object sender, EventArgs e)
        {
            // Nothing is shown when InitDeliveries fails. A grid shown before is made visible
            // again rather than shown a second time.
            if (!frmBatchCenterCarGrid.InitDeliveries())
            {
                return;
            }
            if (frmBatchCenterCarGrid.FormShowed)
            {
                frmBatchCenterCarGrid.Visible = true;
            }
            else
            {
                frmBatchCenterCarGrid.Show();
            }
        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            // Opens the scan history dialog through ShowScanFromDilaog.
            ShowScanFromDilaog();
        }
    }
}
