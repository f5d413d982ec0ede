/*
 * Runs a combined arrive-and-send scan screen: each scanned or typed code is checked against the
 * selected goods, class, salesman, next site and vehicle, then turned into a check record and an
 * out record that are queued for upload and shown in the list view. The salesman and next-site
 * boxes keep their confirmed choice in the control's Tag, and scanning reads those Tags rather
 * than the visible text. Next site and truck come either from the single-site truck control or
 * from the batch-center grid, chosen by two checkboxes whose handlers keep each other in step.
 * Weight comes from scale events or manual entry. A background loop redraws the backlog banner and
 * split-flow status. The Load handler must run before scanning because it wires the truck
 * callbacks and creates the batch-center grid. Cus_Closing saves the form state for the next
 * session.
 */
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Log;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Timers;
using Timer = System.Timers.Timer;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.Req;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Models.CommonCheck;
using DRARELOR.Scan.ClientData.Common;
using System;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Models.Venus;
using System.Threading;
using DRARELOR.Scan.ClientData.Models.Truck;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using System.Media;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Models.SplitFlow;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// Scan form for the combined receive-and-send feature; it implements the status-bar statistics
    /// and device-monitor callbacks from its base services.
    /// </summary>
    public class FrmReceiptSend : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        private static object lockObj = new object();
        /// <summary>
        /// 滚动标志
        /// </summary>
        bool rolling = false;

        /// <summary>
        /// Set once in the Load handler. It is the start time for the CircleArr.CheckBill lookups
        /// and for the elapsed seconds reported by ScanStat.
        /// </summary>
        private System.DateTime OpenTime;
        /// <summary>
        /// Created only in SetMultipleCenterTruckVisable when CenterId is not 1, so it stays null
        /// before Load and for that center. The truck-load handler checks for null, and the
        /// multi-center paths are reached only when the grid's checkbox is in use.
        /// </summary>
        private FrmBatchCenterCarGrid frmBatchCenterCarGrid;
        /// <summary>
        /// Banner text drawn by GetConfig; it is rebuilt only while the overstock setting is on.
        /// </summary>
        string textstr = "";

        /// <summary>
        /// Parameterless delegate used to marshal GetConfig onto the banner panel's thread.
        /// </summary>
        private delegate void show();

        /// <summary>
        /// Only builds the controls: unlike the scan-service constructor, it hooks no combo
        /// handlers and starts no refresh timer.
        /// </summary>
        public FrmReceiptSend()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Main constructor: hands the scan service to the base, builds the controls, hooks the
        /// combo pointer and focus handlers, and starts periodic list refreshing.
        /// </summary>
        public FrmReceiptSend(DRARELOR.Scan.Client.Services.IScanService scan) : base(scan)
        {
            textstr = "";
            InitializeComponent();

            // These handlers register and unregister the combos as message filters. Cus_Closing
            // removes them again, so the two lists must stay matched.
            cbGoods.MouseEnter += cbGoods_MouseEnter;
            cbGoods.MouseLeave += cbGoods_MouseLeave;
            cbGoods.LostFocus += cbGoods_LostFocus;
            cbClass.MouseEnter += cbClass_MouseEnter;
            cbClass.MouseLeave += cbClass_MouseLeave;
            cbClass.LostFocus += cbClass_LostFocus;

            // A System.Timers.Timer raises Elapsed on a thread-pool thread, so RefreshDGV is
            // called off the UI thread every 3 seconds. The timer is disposed together with the
            // form.
            System.Timers.Timer refreshTimer = new Timer(3 * 1000);
            refreshTimer.Elapsed += (s, e) =>
            {
                RefreshDGV();
            };
            refreshTimer.Start();
            this.Disposed += (s, args) => refreshTimer.Dispose();
        }
        /// <summary>
        /// Source tag of the last model given to OnBuildModel (for example "KB" for keyboard
        /// entry); ScanStat reports it.
        /// </summary>
        string LastSource = "";

        string CheckErrorCode = "8823";

        /// <summary>
        /// Load sequence: record the open time, prepare the upload-interval combo, bind goods and
        /// classes, start the banner loop, wire the truck callbacks, restore the saved form state,
        /// then set up batch-center mode. SetMultipleCenterTruckVisable reads ckb_carLoad, so it
        /// must come after the restore.
        /// </summary>
        private void ScanReceipt_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(Feature + "-加载窗口");
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            // Setting SelectedIndex to 0 selects "3", the first designer item, and fires
            // comBoxUploadSecond_SelectedIndexChanged, which configures a 3-second upload interval
            // until SetFO changes it.
            comBoxUploadSecond.Font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 134);
            comBoxUploadSecond.SelectedIndex = 0;
            // Center 0 gets the truck-load and multi-center checkboxes; ckb_carLoad starts hidden
            // in the designer.
            if (GlobalCfg.UserSession.CenterId == 0)
            {
                ckb_carLoad.Visible = true;
                cxChkboxMultiCenter.Visible = true;
            }
            BindGoods(cbGoods);
            BindClasses(cbClass);
            CheckDefault_GoodsClasses(cbGoods, cbClass);
            // Starts the background loop that calls GetConfig every 400 ms.
            ShowLbl();
            ScanService.ShowErrorMsg(labelStart);
            cUcSiteTruckControl.InitialationControl(Feature);
            // Starting or finishing input in the truck control clears the site weight control by
            // passing null service and parameters.
            cUcSiteTruckControl.InputingTiggerAction += () =>
            {
                ucSiteWeightControl.SetServiceAndStartTicks(null, null);
            };
            cUcSiteTruckControl.CompletedAction += (args) =>
            {
                ucSiteWeightControl.SetServiceAndStartTicks(null, null);
            };
            // When the truck control creates a task, the weight control starts polling for that
            // truck and the next site in txtNextSite's Tag. If either is missing, polling is
            // cleared and the truck is logged.
            cUcSiteTruckControl.TaskCreatedAction += (task) =>
            {
                DRARELOR.Scan.ClientData.Models.Truck.TruckLoadTaskDTO truck = cUcSiteTruckControl.SetGetCurrentTruck("", "");
                Tuple<string, string, bool> tag = txtNextSite.Tag as Tuple<string, string, bool>;
                if (truck.IsNull() || tag.IsNull())
                {
                    ucSiteWeightControl.SetServiceAndStartTicks(null, null);
                    XTrace.WriteLine($"TaskChanged:{JsonConvert.SerializeObject(truck)}");
                    return;
                }
                // The truck licence sent is the tail truck number when one is present, otherwise
                // the truck number. Site type is fixed at 1.
                ucSiteWeightControl.SetServiceAndStartTicks(CommonCheckService, new QueryCarWeightParam()
                {
                    loadOperateNo = truck.loadOperateNo,
                    truckSeal = truck.carSign,
                    nextSiteCode = tag.Item1.ToString(),
                    siteType = 1,
                    truckLicense = truck.tailTruckNumber.IsNotNull() ? truck.tailTruckNumber : truck.truckNumber,
                });
            };
            // Saved state is applied only when it holds a salesman code. Otherwise center 0
            // defaults to truck-load mode, which fires ckb_carLoad_CheckedChanged.
            CommonScanFO vo = ScanFormHistoryService.Get(Feature);
            tbxRecMan.Focus();
            if (vo != null && vo.RecUserCode.IsNotNull())
            {
                txtCode.Focus();
                SetFO(vo);
            }
            else
            {
                if (GlobalCfg.UserSession.CenterId == 0)
                {
                    ckb_carLoad.Checked = true;
                    cUcSiteTruckControl.Visible = true;
                }
            }
            SetMultipleCenterTruckVisable();

            // Layer feedback from the split-flow sender is routed to OnFeedbackAction for as long
            // as the form lives.
            SplitFlowSenderProvider.Instance().OnFeedbackAction = OnFeedbackAction;
        }

        /// <summary>
        /// 关闭之前进行拦截
        /// </summary>
        /// <returns></returns>
        public override bool Cus_Closing()
        {
            // Items still pending are Ready plus Fail. For example, 2 ready and 1 failed gives "3
            // items in progress". Answering No returns false and keeps the form open.
            var uploading = (DataService.Ready + DataService.Fail);
            if (uploading > 0
            && MessageBox.Show($"当前有 {uploading} 件快件处理中，是否退出？",
            "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }

            // Unhooks the combo handlers added in the constructor, saves the current selections
            // for the next session, and releases the scale subscription and connection.
            cbGoods.MouseEnter -= cbGoods_MouseEnter;
            cbGoods.MouseLeave -= cbGoods_MouseLeave;
            cbGoods.LostFocus -= cbGoods_LostFocus;
            cbClass.MouseEnter -= cbClass_MouseEnter;
            cbClass.MouseLeave -= cbClass_MouseLeave;
            cbClass.LostFocus -= cbClass_LostFocus;

            CommonScanFO vo = GetFO();
            ScanFormHistoryService.Set(Feature, vo);
            DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged -= GetWeight;
            DRARELOR.Scan.ClientData.Utilities.WeightStatic.Dispose();

            return true;
        }

        /// <summary>
        /// Sends the bill's code and weight to the split-flow sender. Nothing is sent when the
        /// plan-weighing box is unchecked or the model or its code is null.
        /// </summary>
        private void SendSplitMessage(BillModel billmodel)
        {
            if (!cxSplitCheckBox.Checked || billmodel.IsNull() || billmodel.Code.IsNull())
            {
                return;
            }

            // Weight is divided by 1000 and written with three decimals, e.g. 1250 becomes
            // "1.250". The list view shows weight the same way.
            SplitFlowSenderProvider.SendMessage(new SplitFlowModelDetail()
            {
                Bill = billmodel.Code,
                Time = GlobalCfg.GetSystemCurrentDate(),
                WeightKG = (billmodel.Weight / 1000.0).ToString("f3"),
                Status = true
            });
        }

        /// <summary>
        /// Callback from the split-flow sender, marshalled to the UI with Invoke. It acts only when
        /// the layer type setting is non-zero and the layer box is checked.
        /// </summary>
        public void OnFeedbackAction(string code, string msg, SplitFlowModelDetail result)
        {
            XTrace.WriteLine($"split-返回值 code:{code} msg:{msg} layer:{result?.Layer}");
            if (Setting2.BaoCengType != 0 && checkBXLayer.Checked)
            {
                var billLayer = result?.Layer ?? "";
                // A missing result, an empty layer, or any code other than "0" resets the layer
                // number display to 1.
                if (result == null ||
                    billLayer.IsNullOrEmpty() ||
                    !code.EqualIgnoreCase(0.ToString() ?? ""))
                {
                    Invoke(new Action(() =>
                    {
                        lbNumBer.Text = 1.ToString() ?? "";
                    }));
                    return;
                }
                Invoke(new Action(() =>
                {
                    lbNumBer.Text = billLayer;
                }));
                // The layer is spoken aloud only when LevelVoice is 1.
                if(Setting2.LevelVoice == 1)
                {
                    SpeakProvider.SpeakAsync(billLayer, false);
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread until the banner panel is disposed, invoking GetConfig on the UI
        /// thread each 400 ms. Any exception, such as Invoke on a panel being torn down, ends the
        /// loop silently.
        /// </summary>
        public void ShowLbl()
        {
            Task.Run(() =>
            {
                try
                {
                    while (!this.panelrolling.IsDisposed)
                    {
                        // From a pool thread InvokeRequired is true while the panel has a handle,
                        // so a tick is skipped only when it has none.
                        if (panelrolling.InvokeRequired)
                        {
                            panelrolling.Invoke(new show(GetConfig)); //通过代理调用刷新方法
                        }
                        Thread.Sleep(400);
                    }
                }
                catch { }


            });
        }

        /// <summary>
        /// Redraws the backlog banner and split-flow status label once per tick.
        /// </summary>
        private void GetConfig()
        {
            try
            {
                // 积压滚动字幕
                if (Setting2.Overstock == 1)
                {
                    // Backlog is Fail plus Ready. With a warning count of 50, for example, 50
                    // pending items start the banner and 49 stop it and reset both labels. When
                    // the overstock setting is off, textstr and rolling keep what the last tick
                    // left.
                    int total = DataService.Fail + DataService.Ready;
                    int warn = Setting2.OverstockWarnCount;
                    if (total >= warn)
                    {
                        textstr = $"{total} 件快件积压，请检查服务器连接是否正常后，点击【调度】按钮重试";
                        rolling = true;
                    }
                    else
                    {
                        textstr = "";
                        labelStart.Left = 0;
                        labelEnd.Left = this.panelrolling.Width;
                        rolling = false;
                    }
                }
                labelStart.Text = textstr;
                labelEnd.Text = "";
                // Two labels carry the same text one panel width apart. Each tick moves labelStart
                // 10 px left, i.e. 25 px per second at 400 ms. With a 900 px panel, labelStart at
                // 0 and labelEnd at 900 become -10 and 890.
                if (rolling)
                {
                    labelEnd.Text = textstr;
                    labelStart.Left = labelStart.Left - 10;
                    labelEnd.Left = labelStart.Left + this.panelrolling.Width;
                    // Once labelStart has scrolled fully off the left edge, it takes labelEnd's
                    // place, and labelEnd moves a panel width behind it, so the text loops without
                    // a gap.
                    if (labelStart.Left + labelStart.Size.Width <= 0)
                    {
                        labelStart.Left = labelEnd.Left;
                        labelEnd.Left = labelStart.Left + this.panelrolling.Width;
                    }
                }
                lbSplit.Text = "";
                // The status label is filled only when the plan-weighing box is checked. It shows
                // the split-flow operation's description, or a not-authorized message when the
                // sender isn't authorized.
                if(cxSplitCheckBox.Checked)
                {
                    if (SplitFlowSenderProvider.Authorized)
                    {
                        lbSplit.Text = $"{SplitFlowSenderProvider.SplitFlowOperationEnum.GetDescription()} 计划称重";
                    }
                    else
                    {
                        lbSplit.Text = "州阳瘦身计划未授权无法启用";
                    }
                }
                
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        #region 文本框按键事件

        /// <summary>
        /// Keyboard entry for the bill code. Enter builds a bill with source "KB" and clears the
        /// box. A failure puts focus back on the control named in the error.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters refused by Rule1 are swallowed, but control keys such as Backspace still
            // pass.
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                e.Handled = !char.IsControl(e.KeyChar);
                return;
            }

            // Restarts the typing timer on the first character. A year before 2000 treats the
            // default DateTime as unset.
            if (txtCode.Text.IsNullOrEmpty() || _KeyPressStart.Year < 2000)
            {
                _KeyPressStart = DateTime.Now;
            }

            if (e.KeyChar != 13)
            {
                return;
            }

            e.Handled = true;
            try
            {
                // The base BuildModel receives a keyboard-sourced model; the box is cleared only
                // if that call returns without throwing.
                BuildModel(new BillModel { Source = "KB" });
                txtCode.Clear();
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteLine($"{txtCode.Text} - 抛出异常 - {ex.Message}");

                // A ControlException names the control to fix. Text boxes get their content
                // selected for retyping, other controls just get focus. Any other exception shows
                // a message and reselects the code box.
                if (ex is ControlException ex2)
                {
                    if (ex2.ShowMsgBox)
                    {
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (ex2.Control is CxFlatUI.CxFlatTextBox tbx)
                    {
                        tbx.SelectAll();
                        tbx.Focus();
                    }
                    else
                    {
                        ex2.Control.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
            }
        }

        /// <summary>
        /// Turns one scanned code into two records. The check record carries the salesman, goods,
        /// class, weight and gateway result. The out record is a copy linked to the next site and
        /// vehicle. Each record is updated if CheckBill finds it among this session's bills, or
        /// queued for upload otherwise. Any failed precondition throws an error tied to the control
        /// the operator must fix. Returns the check record's view, or null when there is no model
        /// or no code.
        /// </summary>
        protected override BillView OnBuildModel(BillModel model)
        {
            if (model == null)
            {
                return null;
            }

            #region 1.验证数据单号

            // Scanner models can carry the code themselves; keyboard models leave it empty and the
            // text box is used.
            string code = model.Code?.Trim();
            if (code.IsNullOrEmpty())
            {
                code = txtCode.Text?.Trim();
            }

            if (code.IsNullOrWhiteSpace())
            {
                return null;
            }

            code = InputTBXHelper.ReplaceUnsafeCharacter(code);

            lblCode.Text = $"单号 {code}";
            NewLife.Log.XTrace.WriteLine($"快件 [{code}] 称重 [{model.Weight}] id [{model.Id}] 来源 [{model.Source}]");

            // Recorded before validation, so ScanStat reports the source even for scans that fail.
            LastSource = model.Source;

            #endregion

            #region 获取货物类型
            // Both combos must hold a bound DRARELORBasicVO. Placeholder strings or no selection
            // give a 503 error.
            DRARELORBasicVO classes = cbClass.SelectedItem as DRARELORBasicVO;
            if (classes == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择货物类型", true);
            }

            DRARELORBasicVO goods = cbGoods.SelectedItem as DRARELORBasicVO;
            if (goods == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择快件品名", true);
            }
            #endregion

            #region 2.验证收件员
            string recCode = "";
            string recName = "";
            // In manual mode the salesman Tag must be a Tuple of code and name whose name equals
            // the trimmed text. Text that was typed but never confirmed through the lookup is
            // rejected.
            if (checkbxBisMan.Checked == false)
            {
                string tmp = tbxRecMan.Text?.Trim();
                Tuple<string, string> tag = tbxRecMan.Tag as Tuple<string, string>;
                if (tag == null || tag.Item1.IsNullOrEmpty() || tmp.IsNullOrEmpty() ||
                    tag.Item2.IsNullOrEmpty() || tag.Item2 != tmp)
                {
                    throw CreateError(model.Source, tbxRecMan, code, 503, "", "请选择业务员", true);
                }
                recCode = tag.Item1;
                recName = tag.Item2;
                model.InputUser = 0;
            }
            else
            {
                // In auto mode the salesman is looked up from the bill code on every scan. The
                // result is written into the box and Tag as if it had been chosen by hand.
                SalesManModel salesManModel = VenusService.InteligenceGetBisMan(code);
                if (!salesManModel.status)
                {
                    throw CreateErrorForAutoScan(model.Source, txtCode, 500, "", salesManModel.message, salesManModel.tips);
                }
                tbxRecMan.Tag = new Tuple<string, string>(salesManModel.disorsenManCode, salesManModel.dispatchOrSendMan);
                tbxRecMan.Text = salesManModel.dispatchOrSendMan;
                recCode = salesManModel.disorsenManCode;
                recName = salesManModel.dispatchOrSendMan;
                if (txtCode.Text.IsNullOrEmpty())
                {
                    txtCode.Text = model.Code?.Trim() ?? "";
                }
                if (txtCode.Text.IsNullOrEmpty())
                {
                    txtCode.Text = model.Code?.Trim() ?? "";
                }
            }
            if (recCode.IsNullOrEmpty() || recName.IsNullOrEmpty())
            {
                throw CreateError(model.Source, tbxRecMan, code, 503, "", "请选择业务员", true);
            }
            #endregion

            #region 3.您不应称重#, 不应称该快件；(小件扫描->小件称重)
            // CircleArr holds a key per feature and code. A code that already produced a new out
            // record in this form is refused, and deleting the row removes the key again.
            string cricleItem = CommonTools.GetCircleItem(Feature, code);
            if (CircleArr.Contains(cricleItem))
            {
                throw CreateError(model.Source, txtCode, code, 500, "您不应称重#, 不应称该快件", "您不应称重#, 不应称该快件", false);
            }
            #endregion

            #region 4.判断运单号是否符合当前类型
            var regex = GlobalCfg.Regex;
            // Item1 false means the code doesn't match the scan type. Item1 true with Item2 false
            // means it fails the type's regex. Each case has its own message.
            var ruleResultTuple = BaseDataUtil.CheckBillRules2(code, regex);
            if (!ruleResultTuple.Item1)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "扫描类型与快件号" + code + "不匹配，请检查选择的类型或者补全条码", true);
            }
            else if (ruleResultTuple.Item1 && !ruleResultTuple.Item2)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "正则校验错误!该类型码" + code + "不是规定类型,请检查选择的类型或者补全条码", true);
            }

            #endregion

            #region 获取下一站
            string nextSite = null;
            Tuple<string, string, bool> spotInfo = null;
            DRARELOR.Scan.ClientData.Models.Truck.DeliverSiteLineDTO deliverSiteLine = null;
            DRARELOR.Scan.ClientData.Models.Truck.TruckLoadTaskDTO currentTruck = null;
            // In batch-center mode the grid maps the bill to a delivery line that gives site,
            // truck and sort port. If the grid finds nothing, spotInfo stays null and the check
            // below rejects the bill.
            if (cxChkboxMultiCenter.Checked)
            {
                var deliveryInfo = frmBatchCenterCarGrid.GetSiteByBillAndSetTotal(code);
                if (deliveryInfo.IsNotNull() && deliveryInfo.SiteCode.IsNotNull())
                {
                    deliverSiteLine = deliveryInfo;
                    currentTruck = deliverSiteLine?.TruckDTO;
                    nextSite = deliveryInfo.SiteName;
                    spotInfo = new Tuple<string, string, bool>(deliveryInfo.SiteCode, deliveryInfo.SiteName, true);
                }
                XTrace.WriteLine($"MultiCenterCar--{JsonConvert.SerializeObject(currentTruck)}");
            }
            else
            {
                // In single-site mode the site comes from txtNextSite's confirmed Tag, and the
                // truck control picks the current truck for that site and bill.
                nextSite = txtNextSite.Text?.Trim();
                spotInfo = txtNextSite.Tag as Tuple<string, string, bool>;
                if (nextSite.IsNull() || spotInfo.IsNull())
                {
                    throw CreateError(model.Source, txtCode, code, 500, "", $"快件{code}的下一站有误，请检查", true);
                }
                currentTruck = cUcSiteTruckControl.SetGetCurrentTruck(spotInfo.Item1, code);
            }

            if (spotInfo == null || spotInfo.Item1.IsNullOrEmpty() || nextSite.IsNullOrEmpty() || spotInfo.Item2.IsNullOrEmpty())
            {
                throw CreateError(model.Source, txtNextSite, code, 503, "", "请选择下一站", true);
            }
            #endregion

            #region 5.车签
            var carSign = txtCarSign.Text.Trim();
            // A current truck supplies the vehicle sign; without one the typed sign is used.
            // Either is checked against the vehicle-sign rule only when present.
            var currentCarSign = currentTruck.IsNotNull() ? currentTruck.carSign : (carSign ?? "");
            if (carSign.IsNotNull() && currentCarSign.IsNotNull() &&
                !BaseDataUtil.IsCarSign(currentCarSign, GlobalCfg.Regex))
            {
                throw CreateError(model.Source, txtCarSign, code, 503, "", "请输入正确的车牌号", true);
            }
            #endregion

            model.Code = code;
            // A fresh id and the Check kind mark this as the check record; link and end codes are
            // cleared because only the out record points at a site.
            model.Id = ScanService.CreateId();
            model.Kind = DRARELOR.Scan.Models.ScanKinds.Check;
            model.UserCode = recCode;
            model.LinkCode = null;
            model.EndCode = null;
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);

            //手称重量异常取物理设置中配置的预设重量
            if (model.Weight <= 0)
            {
                model.Weight = GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000);
            }

            // The check record is backdated 10 s and the out record 5 s, so the check always sorts
            // 5 s before its matching out record.
            model.Time = GlobalCfg.GetSystemCurrentDate().AddSeconds(-10);
            model.Goods = goods.Code.Trim();
            model.Class = classes.Code.Trim();
            model.ClassType = classes.Code.Trim();

            //调用联合校验网关（应尽早调用服务）
            CommonCheckResponseModel responseModel = CommonCheckService.ComprehensiveCheck_One(new ZTCommonCheckModel(model), 900);//自定义预校验结果:正常扫描->过磅

            //不是手称,验证重量溢出 溢出有提示并会抛出异常
            if (!model.Source.EqualIgnoreCase(BillModel.SourceManual))
            {
                // Manual-source bills skip the overflow check. Other sources may show a prompt and
                // throw when the weight overflows and the setting is 1.
                SetWeightCheckOverFlowThrowException(txtWeight, model, Setting2.WeightOverFlow == 1);
            }

            BillView view = new BillView
            {
                UserName = recName,
                LinkName = null,
                GoodsName = goods.Name,
                ClassName = classes.Name,
                Result = responseModel.ResultKind,
                Message = responseModel.Msg,
                Status = GetStatusForPreValidation(responseModel.ResultKind)
            }; //正常扫描->过磅

            #region 正常扫描->过磅


            // -------------------------复核(正常)---------------------------------
            model.Remark = view.Message;
            // Gateway message and status are stamped onto the model before it is saved, so the
            // queued record carries the pre-check result.
            model.Status = view.Status.ToInt();

            //将联合校验网关的部分校验提前,必要时抛出致命异常(应尽量前置)
            if (!GetResultValidation(responseModel))
            {
                // A failed validation stops the scan only for automatic sources with
                // ErrorStopsSroll set to 1. That error path still saves the model and view. Other
                // sources go on.
                if (CommonTools.IsAutoScan(model.Source) && Setting2.ErrorStopsSroll == 1)
                {//,自动扫描停止扫描
                    throw CreateErrorForAutoScanSaveDataWithView(txtCode, model, view, responseModel, 503);
                }
            }
            #region 更新复核  分表
            // Bag codes get no check record, only the out record below. For other codes an
            // existing check record from this session is updated in place, otherwise the new one
            // is queued and added to the grid.
            if (!BaseDataUtil.IsBagBillCode(code, regex))
            {
                var result = CircleArr.CheckBill(OpenTime, model.Kind, model.Code.Trim());
                if (result.Success && result.BillModel.IsNotNull())
                {
                    model.Id = result.BillModel.Id;
                    if (BillOperationService.UpdateModel(model))
                    {
                        view.Copy(model);
                        DataService.Update(view);
                    }
                }
                else
                {
                    ScanService.AddToQueue(new[] { model });
                    view.Copy(model);
                    DataService.Add(view);
                }
            }
            #endregion
            SendSplitMessage(model);

            #endregion

            #region 正常扫描->发件
            // The out record copies the check record, then drops the salesman. It gets its own id,
            // the Out kind, the next site code as LinkCode and the vehicle sign as Owner.
            BillModel link = new BillModel();
            link.Copy(model);
            link.UserCode = "";
            link.Time = GlobalCfg.GetSystemCurrentDate().AddSeconds(-5);
            link.Id = ScanService.CreateId();
            link.Kind = ScanKinds.Out;
            link.LinkCode = spotInfo.Item1;
            link.Owner = currentCarSign;
            link.Status = view.Status.ToInt();


            // -------------------------发件(正常)---------------------------------
            var res = CircleArr.CheckBill(OpenTime, link.Kind, link.Code.Trim());

            #region -----update-----

            BillView viewLink = new BillView();
            // The view copies the check view first and the out model last, so the out record's
            // fields win. Only LinkName is set from the site tuple.
            if (res.Success && res.BillModel.IsNotNull())
            {
                link.Id = res.BillModel.Id;
                if (BillOperationService.UpdateModel(link))
                {
                    viewLink.Copy(view);
                    viewLink.LinkName = spotInfo.Item2;
                    viewLink.Copy(link);
                    DataService.Update(viewLink);
                }
            }
            else
            {
                ScanService.AddToQueue(new[] { link });
                viewLink.Copy(view);
                viewLink.LinkName = spotInfo.Item2;
                viewLink.Copy(link);
                DataService.Add(viewLink);
                // Only a newly added out record registers the code key, which is what the
                // duplicate check earlier in this method looks for.
                CircleArr.Add(cricleItem);
            }
            #endregion

            #endregion
            RefreshDGV();

            #region  大件上传
            // A non-default gateway result goes to ProcessResult for both records. The default
            // result plays the success sound and hands the out record to whichever truck loader is
            // active.
            if (responseModel.ResultKind != default(ResultKinds))
            {
                ProcessResult(view.Status, new[] { model, link }, new BillResult[]
                { new BillResult{ Id = model.Id, Code = model.Code, Kind = model.Kind,Message=view.Message,Result=view.Result, Voice=responseModel.Voice},
                    new BillResult{ Id = link.Id, Code = link.Code, Kind = link.Kind,Message=view.Message,Result=view.Result,Voice=responseModel.Voice}
                });
            }
            else
            {
                SoundAlert.PlayRightSound();
                if (cxChkboxMultiCenter.Checked)
                {
                    frmBatchCenterCarGrid.StartLoadTruck(deliverSiteLine?.SortPort, link);
                }
                else
                {
                    cUcSiteTruckControl.StartLoadTruck(link);
                }
            }
            #endregion
            return view;
        }


        /// <summary>
        /// After the base handling, the result statuses are applied to the grid data, and the list
        /// is refreshed only when at least one row changed.
        /// </summary>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            #region 基类处理

            base.ProcessResult(status, bills, results);

            #endregion

            if (DataService.Apply(status, results) > 0)
            {
                RefreshDGV();
            }
        }

        #endregion

        #region 收件员文本框按键事件

        /// <summary>
        /// Enter confirms the salesman. An empty box moves on to next site. Otherwise the server
        /// lookup must return a valid, known, non-arrears user; any failure clears the box and Tag
        /// and refocuses it.
        /// </summary>
        private void tbxRecMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            CxAutoCompleteTextBox tbx = tbxRecMan;
            CxAutoCompleteTextBox tb = txtNextSite;
            try
            {
                var tmp = tbx.Text?.Trim() ?? "";
                // Rule2 sees the current trimmed text as well as the key; refused keys are
                // swallowed.
                if (!InputTBXHelper.Rule2(e.KeyChar, tmp))
                {
                    e.Handled = true;
                    return;
                }

                if (e.KeyChar != 13)
                {
                    return;
                }

                e.Handled = true;
                tbx.Text = tmp;
                if (tmp.IsNullOrWhiteSpace())
                {
                    tb.Focus();
                    return;
                }

                //历史比较
                Tuple<string, string, bool> hist = tbx.Tag as Tuple<string, string, bool>;
                if (hist != null && hist.Item2.EqualIgnoreCase(tmp))
                {
                    tb.SelectAll();
                    tb.Focus();
                    return;
                }

                // 处理联想词
                if (tbx.DataSource.IsNotNull())
                {
                    // A suggestion whose code equals the typed text and whose ResType is Unknown
                    // is refused before any server call.
                    BisUserInfoDTO tmpItem = (tbx.DataSource as List<BisUserInfoDTO>).FirstOrDefault(item => item.Code == tmp && item.ResType == ResTypeEnum.Unknown);
                    if (tmpItem.IsNotNull())
                    {
                        System.MBOX.ShowForBasicData("退件不可使用[" + tmpItem.Name + "]，请检查baohuZlogin", "提示", false);
                        tbx.Text = "";
                        tbx.Tag = null;
                        tbx.Focus();
                        return;
                    }
                }

                #region 网络请求

                var user = BisManService.GetUser_Arrearage(Basic, tmp);
                if (user == null)
                {
                    throw new Exception("获取业务员服务器错误");
                }

                // Each bad ResType becomes an exception with its own message. The shared catch
                // then reports it and clears the box and Tag.
                if (ResTypeEnum.Arrearage == user.ResType)
                    throw new Exception("失败白名单无欠费:" + user.Msg);
                if (ResTypeEnum.Unknown == user.ResType)
                    throw new Exception("非法人员:" + user.Msg);
                if (ResTypeEnum.R404 == user.ResType)
                    throw new Exception("非法人员: 无此人员");
                if (user.Code.IsNullOrEmpty() || user.Name.IsNullOrEmpty())
                {
                    throw new Exception("业务员查询返回数据错误，请重试");
                }

                #endregion
                tbx.Text = user.Name;
                // The Tuple of code and name stored here is what OnBuildModel, GetFO and the Leave
                // handler check.
                tbx.Tag = Tuple.Create(user.Code, user.Name);

                SelectNextControl(sender as Control, true, true, true, true);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                System.MBOX.ShowForBasicData(ex.Message, "提示", false);
                tbx.Text = "";
                tbx.Tag = null;
                tbx.Focus();
            }
        }

        /// <summary>
        /// Keeps the text only when it equals the confirmed name in the Tag. Anything else is
        /// cleared with the Tag, so an unconfirmed name never survives leaving the box.
        /// </summary>
        private void tbxRecMan_Leave(object sender, EventArgs e)
        {
            CxAutoCompleteTextBox tbx = tbxRecMan;
            string tmp = tbx.Text?.Trim() ?? "";
            tbx.Text = tmp;
            if (!tmp.IsNullOrEmpty())
            {
                Tuple<string, string> tag = tbx.Tag as Tuple<string, string>; //非null才是正确的
                if (tag != null && tag.Item2.EqualIgnoreCase(tmp))
                {
                    return;
                }
            }
            tbx.Text = "";
            tbx.Tag = null;
        }
        /// <summary>
        /// Queries suggestions on every key release once at least one character is typed. An empty
        /// result clears the list.
        /// </summary>
        private void tbxRecMan_KeyUp(object sender, KeyEventArgs e)
        {
            CxAutoCompleteTextBox tbx = tbxRecMan;
            TextBox obj = sender as TextBox;
            if (obj == null) return;
            string tmp = obj.Text?.Trim() ?? "";

            if (tmp.Length < 1)
            {
                return;
            }

            List<BisUserInfoDTO> data = BisManService.GetUserByParam(Basic, tmp);
            tbx.MinScrollHeight = 150;
            if (data == null || data.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }
            tbx.SplitString = " | ";
            tbx.DataSource = data;
            // Keys are salesman codes and values are "Name | Code", with " | Msg" added when a
            // message exists. ToDictionary throws on a repeated key, so this depends on the
            // Distinct comparer leaving one entry per code.
            tbx.BindingMaps = data.Distinct(new BisUserInfoDTOCompare()).Select(item =>
            {
                if (item.Msg.IsNotNull())
                {
                    return new KeyValuePair<string, string>(item.Code, item.Name + tbx.SplitString + item.Code + tbx.SplitString + item.Msg);
                }
                return new KeyValuePair<string, string>(item.Code, item.Name + tbx.SplitString + item.Code);
            }).ToDictionary(x => x.Key, x => x.Value);
        }

        #endregion

        #region 方法
        /// <summary>
        /// Refreshes the four counters, then rebinds the list with the given views.
        /// </summary>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);
            lblUploaded.Text = DataService.Success.ToString() ?? "";
            lblUnUpload.Text = DataService.Ready.ToString() ?? "";
            lblUploadFail.Text = DataService.Fail.ToString() ?? "";
            lblUploadFatal.Text = DataService.Fatal.ToString() ?? "";

            try
            {
                if (listView1.InvokeRequired)
                {
                    MethodInvoker methodInvoker = new MethodInvoker(() => BindView(views));
                    methodInvoker.Invoke();
                }
                else
                {
                    BindView(views);
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }
        /// <summary>
        /// Views are matched to rows by Id, used as the item key. New rows are inserted at the
        /// view's index with thirteen cells in column order. Existing rows only update weight (5),
        /// time (6), status (11) and message (12) and are recoloured. These indexes must match the
        /// column order built in InitializeComponent.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            CXListView lv = listView1;
            lv.BeginUpdate();
            {
                for (int i = 0; i < views.Count; i++)
                {
                    BillView view = views[i];
                    string itemKey = view.Id.ToString() ?? "";

                    ListViewItem item = lv.Items.Find(itemKey, false)?.FirstOrDefault();
                    if (item == null)
                    {
                        item = lv.Items.Insert(i, itemKey, itemKey, null);
                        item.SubItems.Add(view.Code);
                        item.SubItems.Add(view.Kind.GetDescription());

                        item.SubItems.Add(view.Owner);

                        // The salesman cell is filled only for Check records; out records leave it
                        // blank.
                        if (view.Kind == ScanKinds.Check)
                        {
                            item.SubItems.Add(view.UserName + "(" + view.UserCode + ")");
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }

                        item.SubItems.Add((view.Weight / 1000.0).ToString("f3"));
                        item.SubItems.Add(view.Time.ToFullString());
                        if (string.IsNullOrEmpty(view.LinkCode))
                        {
                            item.SubItems.Add("");
                        }
                        else
                        {
                            item.SubItems.Add(view.LinkName + "(" + view.LinkCode + ")");
                        }

                        item.SubItems.Add(view.LWH);
                        item.SubItems.Add(view.GoodsName);
                        item.SubItems.Add(view.ClassName);
                        item.SubItems.Add(view.Status.GetDescription());
                        // The message cell shows text once a record has succeeded or failed, or
                        // whenever a message exists.
                        if (view.Status == BillStatus.Success || view.Status == BillStatus.Fail || view.Message.IsNotNull())
                        {
                            item.SubItems.Add(view.Message);
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                        item.Tag = view;
                    }
                    else
                    {
                        item.SubItems[5].Text = (view.Weight / 1000.0).ToString("f3");
                        item.SubItems[6].Text = view.Time.ToFullString();
                        item.SubItems[11].Text = view.Status.GetDescription();
                        if (view.Status == BillStatus.Success || view.Status == BillStatus.Fail || view.Message.IsNotNull())
                        {
                            item.SubItems[12].Text = view.Message;
                        }
                        else
                        {
                            item.SubItems[12].Text = "";
                        }
                        LvHelper.SetLvColorNew(view, item);
                    }
                }
                // Rows are added and updated in one pass; LvHelper.ProcessDel then receives the
                // full view list with the list view.
                LvHelper.ProcessDel(views, lv);
            }

            // 如此调用底层EndUpdate会直接刷新界面
            lv.EndUpdate();
        }

        #endregion

        #region 下一站点
        /// <summary>
        /// Enter confirms the next site. GetNextSite returns true only for a newly looked-up
        /// center, and the vehicle-sign field is shown only then. An empty box, an unchanged site
        /// or a failed lookup hide it.
        /// </summary>
        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13)
            {
                return;
            }

            e.Handled = true;
            bool isCenter = GetNextSite();
            ChangeCarSignVisable(isCenter);
            if (ckb_carLoad.Checked)
            {
                Tuple<string, string, bool> tag = txtNextSite.Tag as Tuple<string, string, bool>;
                if (tag.IsNull())
                {
                    return;
                }
                // In truck-load mode the truck control must accept the site; otherwise the site
                // box and Tag are cleared for re-entry.
                if (cUcSiteTruckControl.SetSiteToTruck(tag.Item1, tag.Item2, ""))
                {
                    txtCode?.Focus();
                }
                else
                {
                    txtNextSite.Text = "";
                    txtNextSite.Tag = null;
                    txtNextSite.Focus();
                }
            }
            else
            {
                cUcSiteTruckControl.ResetFrom();
            }

        }

        /// <summary>
        /// Resolves the typed site against the server. An empty box clears the Tag. Text equal to
        /// the confirmed name skips the server call. A failed lookup shows the message and clears
        /// the box and Tag.
        /// </summary>
        private bool GetNextSite()
        {
            CxAutoCompleteTextBox tb = txtNextSite;
            CxFlatTextBox tbxNextSite = txtCode;
            CxFlatTextBox tbxCode = txtCode;
            var tmp = tb.Text?.Trim();
            if (tmp.IsNullOrEmpty())
            {
                tb.Text = "";
                tb.Tag = null;
                tbxNextSite?.Focus();
                return false;
            }

            //历史比较
            Tuple<string, string, bool> hist = tb.Tag as Tuple<string, string, bool>;
            if (hist != null && hist.Item2.EqualIgnoreCase(tmp))
            {
                tbxCode?.SelectAll();
                tbxCode?.Focus();
                return false; //不变直接返回
            }

            #region 网络请求
            try
            {
                SiteInfoDTO spot = SiteService.GetSiteInfo(Basic, new SiteArrearsVO
                {
                    PreviewCode = tmp,
                    isBlance = false,
                    Feature = this.Feature
                });
                if (spot == null || spot.Code.IsNullOrEmpty() || spot.Name.IsNullOrEmpty())
                {
                    throw new Exception("查询返回数据错误，请重试");
                }
                if (!spot.Ok)
                {
                    throw new Exception(spot.Msg);
                }
                #endregion

                tb.Text = spot.Name;

                //设置当前站点，后续扫件都按这个站操作
                tb.Tag = Tuple.Create(spot.Code, spot.Name, spot.IsCenter);

                tbxCode?.SelectAll();
                tbxCode?.Focus();
                return spot.IsCenter;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);

                System.MBOX.ShowForBasicData(ex.Message, "提示", false);
                tb.Text = "";
                tb.Tag = null;
                tb.Focus();
            }
            return false;
        }

        #endregion

        #region 下一站点联想赋值

        /// <summary>
        /// 键盘控制选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {
            CxAutoCompleteTextBox tbx = txtNextSite;
            TextBox obj = sender as TextBox;
            if (obj == null) return;
            string tmp = obj.Text?.Trim() ?? "";

            if (tmp.Length < 1)
            {
                return;
            }

            // Site suggestions keyed by site code; disabled sites (Enable 0) get a blacklist
            // suffix in the shown text.
            List<BaseSiteVO> data = BisManService.GetSiteByParam(Basic, tmp);
            tbx.MinScrollHeight = 150;
            if (data == null || data.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }
            tbx.SplitString = " | ";
            tbx.DataSource = data;
            tbx.BindingMaps = data.Distinct(new BaseSiteVO()).Select(
                item => new KeyValuePair<string, string>(item.SiteCode,
                item.SiteName + tbx.SplitString + item.SiteCode + (item.Enable == 0 ? tbx.SplitString + "黑名单" : ""))).
                ToDictionary(x => x.Key, x => x.Value);
        }

        #endregion

        #region 下一站点 Leave

        /// <summary>
        /// As with the salesman box, only text matching the confirmed Tag name survives leaving the
        /// box.
        /// </summary>
        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            CxAutoCompleteTextBox tbx = txtNextSite;

            string tmp = tbx.Text?.Trim() ?? "";
            tbx.Text = tmp;
            if (!tmp.IsNullOrEmpty())
            {

                Tuple<string, string, bool> tag = tbx.Tag as Tuple<string, string, bool>; //非null才是正确的
                if (tag != null && tag.Item2.EqualIgnoreCase(tmp))
                {
                    return;
                }
            }
            tbx.Text = "";
            tbx.Tag = null;
        }

        #endregion

        #region 快件重量

        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys refused by ValidateWeightKey are swallowed; a refused Enter moves focus to the
            // code box so scanning can continue.
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                if (e.KeyChar == 13)
                {
                    txtCode.Focus();
                }
                e.Handled = true;
                return;
            }
        }
        #endregion

        private void txtWeight_Leave(object sender, EventArgs e)
        {
            // Normalises the typed weight through the base helper when the box loses focus.
            ControlWeightKG(txtWeight,null);
        }

        #region 电子秤
        /// <summary>
        /// Connects or releases the scale. It refuses while a process with that name is running.
        /// Connecting disables manual weight and subscribes before opening. Releasing clears the
        /// weight, unsubscribes and disposes the scale.
        /// </summary>
        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cb_benable.Checked && ProcessTools.Exist("Trans-基础平台"))
                {
                    System.MBOX.Show("请关闭基础平台上的称重设备！", "提示", false);
                    cb_benable.Checked = false;
                    return;
                }

                if (cb_benable.Checked)
                {
                    txtWeight.Enabled = false;
                    cbInputWeight.Checked = false;
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged += GetWeight;
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.Open();
                }
                else
                {
                    txtWeight.Text = "";
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged -= GetWeight;
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.Dispose();
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        private void GetWeight(string value)
        {
            // Scale readings arrive from the scale's own callback, so the text update is
            // marshalled to the UI thread.
            Invoke(new Action(() =>
            {
                txtWeight.Text = value;
            }));
        }

        /// <summary>
        /// Manual weight and the scale are exclusive. Unchecking cb_benable here runs its handler,
        /// which releases the scale.
        /// </summary>
        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            if (cbInputWeight.Checked)
            {
                txtWeight.Enabled = true;
                cb_benable.Checked = false;
                txtWeight.Focus();
                if (!txtWeight.Text.IsNullOrEmpty())
                { txtWeight.SelectAll(); }
            }
            else
            {
                txtWeight.Enabled = false;
                txtWeight.Text = "";
            }
        }
        #endregion

        private void FrmReceiptSend_Resize(object sender, EventArgs e)
        {
            // Column 0 isn't sized here and keeps its designer width of 0, which hides the key
            // column.
            try
            {
                //设置lv中Columns
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 15, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 7, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 7, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 7, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 7, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 22, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 7, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 7, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 7, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[10], 7, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[11], 10, 0);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[12], 18, 0);
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }


        /// <summary>
        /// Deletes the selected row unless it already uploaded successfully. Removing the code key
        /// lets the same code be scanned again; the stored model and grid view are removed too.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (lvi == null)
            {
                return;
            }

            if (MessageBox.Show("请确认删除该快件?", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                BillInfoService billInfoService = new BillInfoService();
                try
                {
                    BillView data = lvi.Tag as BillView;
                    if (data != null)
                    {
                        if (data.Status == BillStatus.Success)
                        {
                            System.MBOX.Show("该快件已经上传成功，不能删除", "提示", false);
                            return;
                        }
                        int code = 0;
                        DeleteBillReqModel fmt = null;
                        string cricleItem = CommonTools.GetCircleItem(Feature, data.Code);
                        CircleArr.Remove(cricleItem);
                        DRARELOR.Scan.ClientData.Services.BillDBService.BillOperationService.DeleteModel(new BillModel() { Id = data.Id, Code = data.Code });

                        DataService.Remove(data);
                        RefreshDGV();
                        NewLife.Log.XTrace.WriteLine(code + "-删除上传结果:" + JsonConvert.SerializeObject(fmt));
                    }
                }
                catch (Exception ex)
                {
                    NewLife.Log.XTrace.WriteException(new Exception($"删除报错{ex}"));
                    System.Windows.Forms.MessageBox.Show("系统原因，删除失败,请重新删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count <= 0)
            {
                return;
            }

            var selectedItem = items.Cast<ListViewItem>().FirstOrDefault();
        }


        #region 状态条数据统计


        /// <summary>
        /// Seconds since the form opened. Values above 864000 (10 days) are reported as 0. The scan
        /// count is Success plus Ready plus Fail, leaving out Fatal.
        /// </summary>
        public ScanStatModel ScanStat()
        {
            int cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (cost > 864000)//10天
            {
                cost = 0;
            }
            return new ScanStatModel
            {
                Feature = this.Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }
        #endregion

        #region 设备监控

        /// <summary>
        /// Reports the confirmed next-site code (empty when none) and the upload counters to the
        /// device monitor.
        /// </summary>
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            string linkcode = "";
            Tuple<string, string, bool> tag = txtNextSite.Tag as Tuple<string, string, bool>;
            if (tag != null)
            {
                linkcode = tag.Item1;
            }
            return new DeviceMonitorScanModel()
            {
                LinkCode = linkcode,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail
            };
        }
        #endregion

        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            try
            {
                // The scale is released before the settings dialog opens. It is reopened through
                // the checkbox handler when it was enabled, however the dialog was closed.
                if (cb_benable.Checked)
                {
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged -= GetWeight;
                }
                DRARELOR.Scan.ClientData.Utilities.WeightStatic.Dispose();
                // The settings dialog is modal, so the scale is reopened only after it closes.
                FrmElectronicWeigher frmWeigh = new FrmElectronicWeigher(Device, Factory);
                var dialogresult = frmWeigh.ShowDialog();
                if (cb_benable.Checked)
                {
                    cb_benable_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        #region 记录上次操作

        /// <summary>
        /// Snapshots the form for the next session. Salesman and site are taken only from confirmed
        /// Tags with non-empty text. The upload interval defaults to 5 when nothing is selected.
        /// </summary>
        public CommonScanFO GetFO()
        {
            CommonScanFO vo = new CommonScanFO();
            if (!tbxRecMan.Text.IsNullOrEmpty())
            {
                Tuple<string, string> tb = tbxRecMan.Tag as Tuple<string, string>;
                if (tb != null)
                {
                    vo.RecUserCode = tb.Item1;
                    vo.RecUserName = tb.Item2;
                }
            }
            if (!txtNextSite.Text.IsNullOrEmpty())
            {
                Tuple<string, string, bool> tb = txtNextSite.Tag as Tuple<string, string, bool>;
                if (tb != null)
                {
                    vo.NextSiteCode = tb.Item1;
                    vo.NextSiteName = tb.Item2;
                    vo.NextSiteIsCenter = tb.Item3;
                }
            }
            vo.Goods = cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbGoods.SelectedItem;
            vo.Classes = cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbClass.SelectedItem;
            vo.TruckLoadChecked = ckb_carLoad.Checked;
            vo.UploadTimeTick = int.Parse(comBoxUploadSecond.SelectedItem.IsNull() ? "5" : comBoxUploadSecond.SelectedItem.ToString());
            vo.LineNumber = cUcSiteTruckControl.CurrentTruckLine()?.lineNumber;
            vo.AutoBisManChecked = checkbxBisMan.Checked;
            return vo;
        }

        /// <summary>
        /// Restores a snapshot. Tags are set with the text, so the restored choices count as
        /// confirmed. Truck loading is re-pointed at the saved site and line when it was on.
        /// </summary>
        public void SetFO(CommonScanFO fo)
        {
            if (!fo.RecUserCode.IsNullOrEmpty() && !fo.RecUserName.IsNullOrEmpty())
            {
                tbxRecMan.Tag = Tuple.Create(fo.RecUserCode, fo.RecUserName);
                tbxRecMan.Text = fo.RecUserName;
            }
            if (!fo.NextSiteCode.IsNullOrEmpty() && !fo.NextSiteName.IsNullOrEmpty())
            {
                txtNextSite.Tag = Tuple.Create(fo.NextSiteCode, fo.NextSiteName, fo.NextSiteIsCenter);
                txtNextSite.Text = fo.NextSiteName;
                if (fo.TruckLoadChecked)
                {
                    cUcSiteTruckControl.SetSiteToTruck(fo.NextSiteCode, fo.NextSiteName, fo.LineNumber);
                }
                // The vehicle-sign field shows only when the saved site is a center and truck
                // loading was on.
                ChangeCarSignVisable(fo.NextSiteIsCenter && fo.TruckLoadChecked);
            }
            cbGoods.SelectedItem = fo.Goods.IsNotNull() ? fo.Goods : null;
            cbClass.SelectedItem = fo.Classes.IsNotNull() ? fo.Classes : null;
            if (fo.TruckLoadChecked)
            {
                ckb_carLoad.Checked = fo.TruckLoadChecked;
            }
            // A saved interval not in the list gives index -1. The change handler then reads 0 and
            // configures the default of 5 seconds.
            comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString() ?? "");
            // If this changes the checkbox, its handler clears the salesman box and Tag restored
            // above.
            checkbxBisMan.Checked = fo.AutoBisManChecked;
        }

        #endregion

        #region 车签相关

        /// <summary>
        /// Leaving with an invalid vehicle sign plays the error sound, clears the box and reports
        /// it; an empty box is accepted.
        /// </summary>
        private void txtCarSign_Leave(object sender, EventArgs e)
        {
            var carSign = (txtCarSign.Text ?? "").Trim();
            if (carSign.IsNullOrEmpty())
            {
                return;
            }
            if (!BaseDataUtil.IsCarSign(carSign, GlobalCfg.Regex))
            {
                SoundAlert.PlayWrongSound();
                var tips = "请输入正确的车牌号";
                txtCarSign.Clear();
                txtCarSign.Focus();
                MessageBox.Show(tips, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Enter needs a next site first. An empty sign moves on to the code box. A sign that
        /// passes the local rule is then checked by the server, and a rejection clears it.
        /// </summary>
        private void txtCarSign_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13)
            {
                return;
            }

            e.Handled = true;
            if ((txtNextSite.Text ?? "").Trim().IsNullOrEmpty())
            {
                txtCarSign.Text = string.Empty;
                txtNextSite.SelectAll();
                txtNextSite.Focus();
                return;
            }
            var carSign = (txtCarSign.Text ?? "").Trim();
            if (carSign.IsNullOrEmpty())
            {
                txtCode.SelectAll();
                txtCode.Focus();
                return;
            }
            if (!BaseDataUtil.IsCarSign(carSign, GlobalCfg.Regex))
            {
                SoundAlert.PlayWrongSound();
                var tips = "请输入正确的车牌号";
                txtCarSign.Clear();
                txtCarSign.Focus();
                MessageBox.Show(tips, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            CarSignResponse model2 = CommonCheckService.CheckCarSign(carSign);
            if (!model2.Data)
            {
                txtCarSign.Clear();
                txtCarSign.Focus();
                MessageBox.Show(model2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            txtCode.SelectAll();
            txtCode.Focus();
        }
        #endregion

        #region 货物
        /// <summary>
        /// While the pointer is over the goods combo, the combo itself is registered as an
        /// application message filter; the flag keeps it from being added twice.
        /// </summary>
        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Goods)
            {
                return;
            }
            IsAddMessageFilter_Goods = true;

            Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);

        }

        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            // Called on pointer leave and on lost focus, so the filter is removed whichever comes
            // first.
            Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
            IsAddMessageFilter_Goods = false;
        }

        private bool IsAddMessageFilter_Goods = false;

        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            cbGoods_MouseLeave(sender, null);
        }
        #endregion

        #region 类型
        /// <summary>
        /// Same filter registration as for the goods combo, with its own flag.
        /// </summary>
        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Class)
            {
                return;
            }
            IsAddMessageFilter_Class = true;
            Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
        }

        private void cbClass_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
            IsAddMessageFilter_Class = false;
        }

        private bool IsAddMessageFilter_Class = false;

        private void cbClass_LostFocus(object sender, EventArgs e)
        {
            cbClass_MouseLeave(sender, null);
        }
        #endregion

        /// <summary>
        /// Applies the chosen upload interval in seconds. An empty or non-positive selection falls
        /// back to 5.
        /// </summary>
        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            int second = 5;
            int tmp = (comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt();
            if (tmp > 0)
            {
                second = tmp;
            }
            XTrace.WriteLine($"{Feature}-上传秒数{second}-开始配置");

            SetUploadSeconds(second);
        }

        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            ExportData();
        }



        /// <summary>
        /// Turning truck loading on is refused while the batch grid has deliveries, and the box is
        /// reset without re-entering this handler. Otherwise batch mode is switched off without
        /// firing its handler and the site fields are shown again.
        /// </summary>
        private void ckb_carLoad_CheckedChanged(object sender, EventArgs e)
        {
            if (ckb_carLoad.Checked)
            {
                if (frmBatchCenterCarGrid.IsNotNull() && frmBatchCenterCarGrid.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("批量中心有配货，不可操作配载", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeDeliveryOperation();
                    return;
                }
                cxChkboxMultiCenter.CheckedChanged -= cxChkboxMultiCenter_CheckedChanged;
                cxChkboxMultiCenter.Checked = false;
                cxChkboxMultiCenter.CheckedChanged += cxChkboxMultiCenter_CheckedChanged;
                ShowNextSite();
            }
            // Truck mode shows the truck and weight controls and hides the vehicle-sign field. A
            // confirmed site is passed to the truck control; without one the control is reset.
            if (ckb_carLoad.Checked)
            {
                ChangeCarSignVisable(false);
                ucSiteWeightControl.Visible = true;
                cUcSiteTruckControl.Visible = true;
                var tmp = txtNextSite.Tag;
                if (tmp.IsNull())
                {
                    cUcSiteTruckControl.ResetFrom();
                    return;
                }
                Tuple<string, string, bool> tag = tmp as Tuple<string, string, bool>;
                cUcSiteTruckControl.SetSiteToTruckWithCheckBox(tag.Item1, tag.Item2);
            }
            else
            {
                ucSiteWeightControl.Visible = false;
                cUcSiteTruckControl.Visible = false;
                cUcSiteTruckControl.ResetFrom();
                // Leaving truck mode shows the vehicle-sign field again, unless batch mode is on.
                if (!cxChkboxMultiCenter.Checked)
                {
                    ChangeCarSignVisable(true);
                }
            }
        }

        /// <summary>
        /// Batch-center mode replaces the site box with the batch grid; it does nothing for center
        /// 1. Each direction is refused while the other mode has deliveries. The final state is
        /// saved to device settings as 1 for on and 2 for off.
        /// </summary>
        private void cxChkboxMultiCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (GlobalCfg.UserSession.CenterId == 1)
            {
                return;
            }

            if (cxChkboxMultiCenter.Checked)
            {
                if (cUcSiteTruckControl.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("跨越场站已经有配货，不可操作配载", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeOperation();
                    return;
                }
                // This fires the truck-load handler's off branch, which hides the truck controls
                // and, because batch mode is now on, leaves the vehicle-sign field hidden.
                ckb_carLoad.Checked = false;
                ChangePreSiteVisable(false);
                ChangeCarSignVisable(false);
                cUcSiteTruckControl.Visible = false;
                cxbtnBatchCenter.Visible = true;
                panelBillCnt.Location = new System.Drawing.Point(labelNextSite.Location.X, panelBillCnt.Location.Y);
            }
            else
            {
                if (frmBatchCenterCarGrid.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("批量中心有配货，不可操作配载", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeOperation();
                    return;
                }
                if (!ckb_carLoad.Checked)
                {
                    ChangeCarSignVisable(true);
                }
                ShowNextSite();
            }

            // 变更参数配置
            int truckToMultiCenter = cxChkboxMultiCenter.Checked ? 1 : 2;
            try
            {
                // A failure to save the setting is logged and rethrown to the caller.
                Setting2.TruckToMultiCenter = truckToMultiCenter;
                base.Device.SetConfig(nameof(DRARELOR.Scan.Models.ScanSetting.Setting2), Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception($"批量中心操作修改失败参数-{ex}"));
                throw;
            }
        }

        private void ChangeCarSignVisable(bool visable)
        {
            this.labelCarSign.Visible = visable;
            this.txtCarSign.Visible = visable;
        }

        private void ChangePreSiteVisable(bool visable)
        {
            this.labelNextSite.Visible = visable;
            this.label3.Visible = visable;
            this.txtNextSite.Visible = visable;
        }

        /// <summary>
        /// 撤销复选框状态更改，不再触发复选框事件
        /// </summary>
        private void RevokeOperation()
        {
            cxChkboxMultiCenter.CheckedChanged -= cxChkboxMultiCenter_CheckedChanged;
            cxChkboxMultiCenter.Checked = !cxChkboxMultiCenter.Checked;
            cxChkboxMultiCenter.CheckedChanged += cxChkboxMultiCenter_CheckedChanged;
        }

        /// <summary>
        /// Sets truck loading to the opposite of the batch checkbox with its handler detached.
        /// </summary>
        private void RevokeDeliveryOperation()
        {
            ckb_carLoad.CheckedChanged -= ckb_carLoad_CheckedChanged;
            ckb_carLoad.Checked = !cxChkboxMultiCenter.Checked;
            ckb_carLoad.CheckedChanged += ckb_carLoad_CheckedChanged;
        }

        /// <summary>
        /// Center 1 hides batch mode and never creates the grid. Otherwise the grid is created, and
        /// batch mode is restored from settings only when truck loading is off; setting Checked
        /// runs the batch handler.
        /// </summary>
        private void SetMultipleCenterTruckVisable()
        {
            if (GlobalCfg.UserSession.CenterId == 1)
            {
                cxChkboxMultiCenter.Visible = false;
                return;
            }
            frmBatchCenterCarGrid = new FrmBatchCenterCarGrid(Feature);

            //批量中心状态读取
            cxChkboxMultiCenter.Checked = !ckb_carLoad.Checked && Setting2.TruckToMultiCenter == 1;
        }

        /// <summary>
        /// 显示下一站信息
        /// </summary>
        private void ShowNextSite()
        {
            cxbtnBatchCenter.Visible = false;
            ChangePreSiteVisable(true);
            panelBillCnt.Location = new System.Drawing.Point(this.txtNextSite.Location.X + this.txtNextSite.Width - 5, panelBillCnt.Location.Y);
        }

        /// <summary>
        /// 批量发件按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxbtnBatchCenter_Click(object sender, EventArgs e)
        {
            // Opens the batch-center grid only when its deliveries initialise; an already shown
            // form is made visible again instead of shown anew.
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

        /// <summary>
        /// Auto salesman mode clears and disables the salesman box, because each scan supplies the
        /// salesman. Manual mode re-enables it and also clears the code box.
        /// </summary>
        private void checkbxBisMan_CheckedChanged(object sender, EventArgs e)
        {
            CxFlatCheckBox ckXBisMan = checkbxBisMan;
            CxAutoCompleteTextBox tbx = tbxRecMan;
            CxFlatTextBox txtCode = this.txtCode;
            if (ckXBisMan.Checked)
            {
                tbx.Clear();
                tbx.Tag = null;
                tbx.Enabled = false;
                txtCode.Focus();
            }
            else
            {
                tbx.Clear();
                tbx.Tag = null;
                tbx.Enabled = true;
                txtCode.Text = "";
                tbx.Focus();
            }
        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            ShowScanFromDilaog();
        }

        #region 窗口自动生成代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The list view columns are added in the order that BindView's cell
        /// indexes assume, and the goods and class combos start with placeholder strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new CxFlatUI.Controls.CXListView();
            this.col序号 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col运单编号 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col扫描类型 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col车签 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col收件员 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col重量 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col扫描时间 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col下一站点 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col长宽高 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col货物 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col班次 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col状态 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.col内容 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelrolling = new System.Windows.Forms.Panel();
            this.ctxHistory = new CxFlatUI.Controls.CxFlatButton();
            this.cxFlatBtnExport = new CxFlatUI.Controls.CxFlatButton();
            this.lblCode = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblUploadFail = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblUnUpload = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblUploaded = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblUploadFatal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucSiteWeightControl = new UCSiteTruckWeightControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.checkbxBisMan = new CxFlatUI.CxFlatCheckBox();
            this.checkBXLayer = new CxFlatUI.CxFlatCheckBox();
            this.lbSplit = new System.Windows.Forms.Label();
            this.cxSplitCheckBox = new CxFlatUI.CxFlatCheckBox();
            this.cxChkboxMultiCenter = new CxFlatUI.CxFlatCheckBox();
            this.cxbtnBatchCenter = new CxFlatUI.Controls.CxFlatButton();
            this.ckb_carLoad = new CxFlatUI.CxFlatCheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbInputWeight = new CxFlatUI.CxFlatCheckBox();
            this.cb_benable = new CxFlatUI.CxFlatCheckBox();
            this.btn_setbalance = new CxFlatUI.Controls.CxFlatButton();
            this.cbGoods = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.cbClass = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNextSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelNextSite = new System.Windows.Forms.Label();
            this.cUcSiteTruckControl = new DRARELOR.Scan.ClientData.UCSiteTruckPreLoadControl();
            this.txtCarSign = new CxFlatUI.CxFlatTextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panelBillCnt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panelNumber = new System.Windows.Forms.Panel();
            this.lbNumBer = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtWeight = new CxFlatUI.CxFlatTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCode = new CxFlatUI.CxFlatTextBox();
            this.tbxRecMan = new CxFlatUI.CxAutoCompleteTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.labelCarSign = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelrolling.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panelBillCnt.SuspendLayout();
            this.panelNumber.SuspendLayout();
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
            this.panel3.Location = new System.Drawing.Point(0, 276);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1857, 758);
            this.panel3.TabIndex = 16;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col序号,
            this.col运单编号,
            this.col扫描类型,
            this.col车签,
            this.col收件员,
            this.col重量,
            this.col扫描时间,
            this.col下一站点,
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
            this.listView1.Size = new System.Drawing.Size(1813, 666);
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
            this.col运单编号.Width = 150;
            // 
            // col扫描类型
            // 
            this.col扫描类型.Text = "扫描类型";
            this.col扫描类型.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描类型.Width = 136;
            // 
            // col车签
            // 
            this.col车签.Text = "车签";
            this.col车签.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col车签.Width = 100;
            // 
            // col收件员
            // 
            this.col收件员.Text = "收件员";
            this.col收件员.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col收件员.Width = 50;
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
            this.col扫描时间.Width = 152;
            // 
            // col下一站点
            // 
            this.col下一站点.Text = "下一站点";
            this.col下一站点.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col下一站点.Width = 50;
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
            this.col状态.Width = 46;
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
            this.panel2.Size = new System.Drawing.Size(1813, 62);
            this.panel2.TabIndex = 81;
            // 
            // panelrolling
            // 
            this.panelrolling.Controls.Add(this.ctxHistory);
            this.panelrolling.Controls.Add(this.cxFlatBtnExport);
            this.panelrolling.Controls.Add(this.lblCode);
            this.panelrolling.Controls.Add(this.labelEnd);
            this.panelrolling.Controls.Add(this.labelStart);
            this.panelrolling.Controls.Add(this.btnDelete);
            this.panelrolling.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelrolling.Location = new System.Drawing.Point(850, 0);
            this.panelrolling.Margin = new System.Windows.Forms.Padding(4);
            this.panelrolling.Name = "panelrolling";
            this.panelrolling.Size = new System.Drawing.Size(900, 62);
            this.panelrolling.TabIndex = 71;
            // 
            // ctxHistory
            // 
            this.ctxHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctxHistory.BackColor = System.Drawing.Color.White;
            this.ctxHistory.ButtonType = CxFlatUI.ButtonType.High;
            this.ctxHistory.CustomizedColor = System.Drawing.Color.Red;
            this.ctxHistory.Font = new System.Drawing.Font("Microsoft YaHei", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxHistory.ForeColor = System.Drawing.Color.White;
            this.ctxHistory.Location = new System.Drawing.Point(635, 18);
            this.ctxHistory.Margin = new System.Windows.Forms.Padding(4);
            this.ctxHistory.Name = "ctxHistory";
            this.ctxHistory.Radius = 5;
            this.ctxHistory.Size = new System.Drawing.Size(84, 35);
            this.ctxHistory.TabIndex = 118;
            this.ctxHistory.Text = "最近扫件";
            this.ctxHistory.TextColor = System.Drawing.Color.White;
            this.ctxHistory.Click += new System.EventHandler(this.ctxHistory_Click);
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.High;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(814, 18);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(85, 36);
            this.cxFlatBtnExport.TabIndex = 73;
            this.cxFlatBtnExport.Text = "导出记录";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.Blue;
            this.lblCode.Location = new System.Drawing.Point(386, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 21);
            this.lblCode.TabIndex = 19;
            this.lblCode.Text = "单号：";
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
            this.labelStart.Text = "积压滚动字幕";
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.High;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.Location = new System.Drawing.Point(728, 18);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Radius = 5;
            this.btnDelete.Size = new System.Drawing.Size(80, 36);
            this.btnDelete.TabIndex = 58;
            this.btnDelete.Text = "删除件";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.panel12.Controls.Add(this.label7);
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
            this.lblUploadFail.Text = "数量";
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
            this.lblUnUpload.Text = "数量";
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
            this.label16.Text = "处理中：";
            // 
            // lblUploaded
            // 
            this.lblUploaded.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.lblUploaded.Location = new System.Drawing.Point(84, 20);
            this.lblUploaded.Name = "lblUploaded";
            this.lblUploaded.Size = new System.Drawing.Size(90, 20);
            this.lblUploaded.TabIndex = 72;
            this.lblUploaded.Text = "数量";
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
            // lblUploadFatal
            // 
            this.lblUploadFatal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFatal.ForeColor = System.Drawing.Color.Red;
            this.lblUploadFatal.Location = new System.Drawing.Point(693, 21);
            this.lblUploadFatal.Name = "lblUploadFatal";
            this.lblUploadFatal.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFatal.TabIndex = 85;
            this.lblUploadFatal.Text = "数量";
            this.lblUploadFatal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(586, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 21);
            this.label7.TabIndex = 84;
            this.label7.Text = "致命错误：";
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
            this.panel5.Location = new System.Drawing.Point(22, 728);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1813, 30);
            this.panel5.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1835, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(22, 758);
            this.panel6.TabIndex = 79;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 758);
            this.panel4.TabIndex = 77;
            // 
            // ucSiteWeightControl
            // 
            this.ucSiteWeightControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucSiteWeightControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSiteWeightControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSiteWeightControl.Location = new System.Drawing.Point(1531, 102);
            this.ucSiteWeightControl.Name = "ucSiteWeightControl";
            this.ucSiteWeightControl.Size = new System.Drawing.Size(326, 172);
            this.ucSiteWeightControl.TabIndex = 102;
            this.ucSiteWeightControl.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ucSiteWeightControl);
            this.panel1.Controls.Add(this.panel13);
            this.panel1.Controls.Add(this.txtNextSite);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelNextSite);
            this.panel1.Controls.Add(this.cUcSiteTruckControl);
            this.panel1.Controls.Add(this.txtCarSign);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.panelBillCnt);
            this.panel1.Controls.Add(this.tbxRecMan);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.labelCarSign);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1857, 276);
            this.panel1.TabIndex = 15;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.checkbxBisMan);
            this.panel13.Controls.Add(this.checkBXLayer);
            this.panel13.Controls.Add(this.lbSplit);
            this.panel13.Controls.Add(this.cxSplitCheckBox);
            this.panel13.Controls.Add(this.cxChkboxMultiCenter);
            this.panel13.Controls.Add(this.cxbtnBatchCenter);
            this.panel13.Controls.Add(this.ckb_carLoad);
            this.panel13.Controls.Add(this.label17);
            this.panel13.Controls.Add(this.comBoxUploadSecond);
            this.panel13.Controls.Add(this.label21);
            this.panel13.Controls.Add(this.label15);
            this.panel13.Controls.Add(this.label13);
            this.panel13.Controls.Add(this.cbInputWeight);
            this.panel13.Controls.Add(this.cb_benable);
            this.panel13.Controls.Add(this.btn_setbalance);
            this.panel13.Controls.Add(this.cbGoods);
            this.panel13.Controls.Add(this.cbClass);
            this.panel13.Controls.Add(this.label4);
            this.panel13.Controls.Add(this.label5);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 2);
            this.panel13.Margin = new System.Windows.Forms.Padding(4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1857, 100);
            this.panel13.TabIndex = 52;
            // 
            // checkbxBisMan
            // 
            this.checkbxBisMan.AutoSize = true;
            this.checkbxBisMan.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkbxBisMan.Location = new System.Drawing.Point(1111, 16);
            this.checkbxBisMan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkbxBisMan.Name = "checkbxBisMan";
            this.checkbxBisMan.Size = new System.Drawing.Size(166, 20);
            this.checkbxBisMan.TabIndex = 101;
            this.checkbxBisMan.Text = "启用发件人自动匹配";
            this.checkbxBisMan.UseVisualStyleBackColor = true;
            this.checkbxBisMan.CheckedChanged += new System.EventHandler(this.checkbxBisMan_CheckedChanged);
            // 
            // checkBXLayer
            // 
            this.checkBXLayer.AutoSize = true;
            this.checkBXLayer.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBXLayer.Location = new System.Drawing.Point(985, 61);
            this.checkBXLayer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBXLayer.Name = "checkBXLayer";
            this.checkBXLayer.Size = new System.Drawing.Size(69, 20);
            this.checkBXLayer.TabIndex = 100;
            this.checkBXLayer.Text = "包层计数";
            this.checkBXLayer.UseVisualStyleBackColor = true;
            // 
            // lbSplit
            // 
            this.lbSplit.AutoSize = true;
            this.lbSplit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSplit.ForeColor = System.Drawing.Color.Black;
            this.lbSplit.Location = new System.Drawing.Point(1158, 61);
            this.lbSplit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbSplit.Name = "lbSplit";
            this.lbSplit.Size = new System.Drawing.Size(17, 18);
            this.lbSplit.TabIndex = 98;
            this.lbSplit.Text = "......";
            // 
            // cxSplitCheckBox
            // 
            this.cxSplitCheckBox.AutoSize = true;
            this.cxSplitCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxSplitCheckBox.Location = new System.Drawing.Point(1062, 61);
            this.cxSplitCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxSplitCheckBox.Name = "cxSplitCheckBox";
            this.cxSplitCheckBox.Size = new System.Drawing.Size(89, 20);
            this.cxSplitCheckBox.TabIndex = 99;
            this.cxSplitCheckBox.Text = "计划称重";
            this.cxSplitCheckBox.UseVisualStyleBackColor = true;
            // 
            // cxChkboxMultiCenter
            // 
            this.cxChkboxMultiCenter.AutoSize = true;
            this.cxChkboxMultiCenter.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxChkboxMultiCenter.Location = new System.Drawing.Point(1266, 62);
            this.cxChkboxMultiCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxChkboxMultiCenter.Name = "cxChkboxMultiCenter";
            this.cxChkboxMultiCenter.Size = new System.Drawing.Size(108, 20);
            this.cxChkboxMultiCenter.TabIndex = 97;
            this.cxChkboxMultiCenter.Text = "批量中心装车";
            this.cxChkboxMultiCenter.UseVisualStyleBackColor = true;
            this.cxChkboxMultiCenter.CheckedChanged += new System.EventHandler(this.cxChkboxMultiCenter_CheckedChanged);
            // 
            // cxbtnBatchCenter
            // 
            this.cxbtnBatchCenter.ButtonType = CxFlatUI.ButtonType.Blue;
            this.cxbtnBatchCenter.CustomizedColor = System.Drawing.Color.Empty;
            this.cxbtnBatchCenter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cxbtnBatchCenter.Location = new System.Drawing.Point(1381, 50);
            this.cxbtnBatchCenter.Name = "cxbtnBatchCenter";
            this.cxbtnBatchCenter.Radius = 10;
            this.cxbtnBatchCenter.Size = new System.Drawing.Size(143, 45);
            this.cxbtnBatchCenter.TabIndex = 96;
            this.cxbtnBatchCenter.Text = "配载任务";
            this.cxbtnBatchCenter.TextColor = System.Drawing.Color.White;
            this.cxbtnBatchCenter.Visible = false;
            this.cxbtnBatchCenter.Click += new System.EventHandler(this.cxbtnBatchCenter_Click);
            // 
            // ckb_carLoad
            // 
            this.ckb_carLoad.AutoSize = true;
            this.ckb_carLoad.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckb_carLoad.Location = new System.Drawing.Point(1192, 61);
            this.ckb_carLoad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckb_carLoad.Name = "ckb_carLoad";
            this.ckb_carLoad.Size = new System.Drawing.Size(69, 20);
            this.ckb_carLoad.TabIndex = 92;
            this.ckb_carLoad.Text = "车辆装载";
            this.ckb_carLoad.UseVisualStyleBackColor = true;
            this.ckb_carLoad.Visible = false;
            this.ckb_carLoad.CheckedChanged += new System.EventHandler(this.ckb_carLoad_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(1485, 15);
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
            "3",
            "5",
            "10",
            "30",
            "60"});
            this.comBoxUploadSecond.Location = new System.Drawing.Point(1419, 11);
            this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comBoxUploadSecond.Name = "comBoxUploadSecond";
            this.comBoxUploadSecond.Size = new System.Drawing.Size(55, 26);
            this.comBoxUploadSecond.TabIndex = 90;
            this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(1289, 16);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(132, 18);
            this.label21.TabIndex = 89;
            this.label21.Text = "自动上传时间间隔";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(28, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 18);
            this.label15.TabIndex = 80;
            this.label15.Text = ".....";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(459, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 18);
            this.label13.TabIndex = 79;
            this.label13.Text = ".....";
            // 
            // cbInputWeight
            // 
            this.cbInputWeight.AutoSize = true;
            this.cbInputWeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cbInputWeight.Location = new System.Drawing.Point(984, 16);
            this.cbInputWeight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbInputWeight.Name = "cbInputWeight";
            this.cbInputWeight.Size = new System.Drawing.Size(108, 20);
            this.cbInputWeight.TabIndex = 78;
            this.cbInputWeight.Text = "手动输入重量";
            this.cbInputWeight.UseVisualStyleBackColor = true;
            this.cbInputWeight.CheckedChanged += new System.EventHandler(this.cbInputWeight_CheckedChanged);
            // 
            // cb_benable
            // 
            this.cb_benable.AutoSize = true;
            this.cb_benable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cb_benable.Location = new System.Drawing.Point(840, 61);
            this.cb_benable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_benable.Name = "cb_benable";
            this.cb_benable.Size = new System.Drawing.Size(128, 20);
            this.cb_benable.TabIndex = 77;
            this.cb_benable.Text = "自动称重量亮数";
            this.cb_benable.UseVisualStyleBackColor = true;
            this.cb_benable.CheckedChanged += new System.EventHandler(this.cb_benable_CheckedChanged);
            // 
            // btn_setbalance
            // 
            this.btn_setbalance.ButtonType = CxFlatUI.ButtonType.Custom;
            this.btn_setbalance.CustomizedColor = System.Drawing.Color.Empty;
            this.btn_setbalance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_setbalance.Location = new System.Drawing.Point(837, 9);
            this.btn_setbalance.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setbalance.Name = "btn_setbalance";
            this.btn_setbalance.Radius = 5;
            this.btn_setbalance.Size = new System.Drawing.Size(114, 36);
            this.btn_setbalance.TabIndex = 60;
            this.btn_setbalance.Text = "设置电子秤";
            this.btn_setbalance.TextColor = System.Drawing.Color.White;
            this.btn_setbalance.Click += new System.EventHandler(this.btn_setbalance_Click);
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
            this.cbGoods.Items.AddRange(new object[] {
            "普货",
            "信件*10分",
            "文件*10分",
            "票据*10分"});
            this.cbGoods.Location = new System.Drawing.Point(141, 18);
            this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoods.Name = "cbGoods";
            this.cbGoods.Size = new System.Drawing.Size(234, 36);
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
            this.cbClass.Items.AddRange(new object[] {
            "总部类型A",
            "始发类型B",
            "除虫类型C",
            "特殊类型D"});
            this.cbClass.Location = new System.Drawing.Point(537, 18);
            this.cbClass.Margin = new System.Windows.Forms.Padding(4);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(247, 36);
            this.cbClass.TabIndex = 51;
            this.cbClass.ValueMember = "Code";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(46, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 30;
            this.label4.Text = "快件品名";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(477, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 20;
            this.label5.Text = "类型：";
            // 
            // txtNextSite
            // 
            this.txtNextSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNextSite.BindingMaps = null;
            this.txtNextSite.CustomHeight = 0;
            this.txtNextSite.CustomLeft = 0;
            this.txtNextSite.DataSource = null;
            this.txtNextSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNextSite.Hint = "下一站";
            this.txtNextSite.Location = new System.Drawing.Point(443, 115);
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
            this.txtNextSite.Size = new System.Drawing.Size(191, 48);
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
            this.label3.Location = new System.Drawing.Point(356, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 25);
            this.label3.TabIndex = 59;
            this.label3.Text = "下一站名：";
            // 
            // labelNextSite
            // 
            this.labelNextSite.AutoSize = true;
            this.labelNextSite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelNextSite.ForeColor = System.Drawing.Color.Red;
            this.labelNextSite.Location = new System.Drawing.Point(345, 130);
            this.labelNextSite.Name = "labelNextSite";
            this.labelNextSite.Size = new System.Drawing.Size(17, 18);
            this.labelNextSite.TabIndex = 60;
            this.labelNextSite.Text = "........";
            // 
            // cUcSiteTruckControl
            // 
            this.cUcSiteTruckControl.CompletedAction = null;
            this.cUcSiteTruckControl.InputingTiggerAction = null;
            this.cUcSiteTruckControl.InputTiggerAction = null;
            this.cUcSiteTruckControl.Location = new System.Drawing.Point(48, 193);
            this.cUcSiteTruckControl.Name = "cUcSiteTruckControl";
            this.cUcSiteTruckControl.Size = new System.Drawing.Size(1504, 67);
            this.cUcSiteTruckControl.TabIndex = 56;
            this.cUcSiteTruckControl.TaskCreatedAction = null;
            this.cUcSiteTruckControl.Visible = false;
            // 
            // txtCarSign
            // 
            this.txtCarSign.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCarSign.DataSource = null;
            this.txtCarSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCarSign.Hint = "车牌，例：沪D10000";
            this.txtCarSign.Location = new System.Drawing.Point(113, 199);
            this.txtCarSign.Margin = new System.Windows.Forms.Padding(4);
            this.txtCarSign.MaxLength = 32767;
            this.txtCarSign.Multiline = false;
            this.txtCarSign.Name = "txtCarSign";
            this.txtCarSign.PasswordChar = '\0';
            this.txtCarSign.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCarSign.SelectedText = "";
            this.txtCarSign.SelectionLength = 0;
            this.txtCarSign.SelectionStart = 0;
            this.txtCarSign.Size = new System.Drawing.Size(248, 48);
            this.txtCarSign.TabIndex = 54;
            this.txtCarSign.TabStop = false;
            this.txtCarSign.UseSystemPasswordChar = false;
            this.txtCarSign.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCarSign_KeyPress);
            this.txtCarSign.Leave += new System.EventHandler(this.txtCarSign_Leave);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(1857, 2);
            this.textBox1.TabIndex = 53;
            // 
            // panelBillCnt
            // 
            this.panelBillCnt.Controls.Add(this.label1);
            this.panelBillCnt.Controls.Add(this.label11);
            this.panelBillCnt.Controls.Add(this.panelNumber);
            this.panelBillCnt.Controls.Add(this.txtWeight);
            this.panelBillCnt.Controls.Add(this.label10);
            this.panelBillCnt.Controls.Add(this.txtCode);
            this.panelBillCnt.Location = new System.Drawing.Point(632, 109);
            this.panelBillCnt.Name = "panelBillCnt";
            this.panelBillCnt.Size = new System.Drawing.Size(803, 73);
            this.panelBillCnt.TabIndex = 57;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(19, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 25);
            this.label1.TabIndex = 29;
            this.label1.Text = "快件单号";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(6, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 32;
            this.label11.Text = "......";
            // 
            // panelNumber
            // 
            this.panelNumber.Controls.Add(this.lbNumBer);
            this.panelNumber.Controls.Add(this.label20);
            this.panelNumber.Location = new System.Drawing.Point(551, 0);
            this.panelNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelNumber.Name = "panelNumber";
            this.panelNumber.Size = new System.Drawing.Size(152, 73);
            this.panelNumber.TabIndex = 78;
            // 
            // lbNumBer
            // 
            this.lbNumBer.Font = new System.Drawing.Font("微软雅黑", 32F);
            this.lbNumBer.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lbNumBer.Location = new System.Drawing.Point(55, 2);
            this.lbNumBer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNumBer.Name = "lbNumBer";
            this.lbNumBer.Size = new System.Drawing.Size(73, 67);
            this.lbNumBer.TabIndex = 72;
            this.lbNumBer.Text = "1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(3, 3);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 24);
            this.label20.TabIndex = 73;
            this.label20.Text = "票据号";
            // 
            // txtWeight
            // 
            this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWeight.DataSource = null;
            this.txtWeight.Enabled = false;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Hint = "";
            this.txtWeight.Location = new System.Drawing.Point(440, 6);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.Multiline = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWeight.SelectedText = "";
            this.txtWeight.SelectionLength = 0;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(104, 48);
            this.txtWeight.TabIndex = 1;
            this.txtWeight.TabStop = false;
            this.txtWeight.UseSystemPasswordChar = false;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(348, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 35;
            this.label10.Text = "重量(KG)";
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(110, 4);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Multiline = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(231, 48);
            this.txtCode.TabIndex = 2;
            this.txtCode.TabStop = false;
            this.txtCode.UseSystemPasswordChar = false;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // tbxRecMan
            // 
            this.tbxRecMan.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.tbxRecMan.BindingMaps = null;
            this.tbxRecMan.CustomHeight = 0;
            this.tbxRecMan.CustomLeft = 0;
            this.tbxRecMan.DataSource = null;
            this.tbxRecMan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxRecMan.Hint = "请输入业务员";
            this.tbxRecMan.Location = new System.Drawing.Point(121, 117);
            this.tbxRecMan.Margin = new System.Windows.Forms.Padding(4);
            this.tbxRecMan.MaxLength = 32767;
            this.tbxRecMan.MaxScrollHeight = 0;
            this.tbxRecMan.MinScrollHeight = 0;
            this.tbxRecMan.MinWidth = 0;
            this.tbxRecMan.Multiline = false;
            this.tbxRecMan.Name = "tbxRecMan";
            this.tbxRecMan.PasswordChar = '\0';
            this.tbxRecMan.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxRecMan.SelectedText = "";
            this.tbxRecMan.SelectionLength = 0;
            this.tbxRecMan.SelectionStart = 0;
            this.tbxRecMan.Size = new System.Drawing.Size(217, 48);
            this.tbxRecMan.SplitString = null;
            this.tbxRecMan.TabIndex = 0;
            this.tbxRecMan.TabStop = false;
            this.tbxRecMan.UseSystemPasswordChar = false;
            this.tbxRecMan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxRecMan_KeyPress);
            this.tbxRecMan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxRecMan_KeyUp);
            this.tbxRecMan.Leave += new System.EventHandler(this.tbxRecMan_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(30, 132);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 32;
            this.label12.Text = "......";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(44, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 25);
            this.label2.TabIndex = 30;
            this.label2.Text = "业务员";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox4.Location = new System.Drawing.Point(0, 274);
            this.textBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(1857, 2);
            this.textBox4.TabIndex = 30;
            // 
            // labelCarSign
            // 
            this.labelCarSign.AutoSize = true;
            this.labelCarSign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCarSign.Location = new System.Drawing.Point(43, 208);
            this.labelCarSign.Name = "labelCarSign";
            this.labelCarSign.Size = new System.Drawing.Size(58, 25);
            this.labelCarSign.TabIndex = 55;
            this.labelCarSign.Text = "车牌：";
            // 
            // FrmReceiptSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1857, 1034);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmReceiptSend";
            this.Text = "到件出场";
            this.Load += new System.EventHandler(this.ScanReceipt_Load);
            this.Resize += new System.EventHandler(this.FrmReceiptSend_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelrolling.ResumeLayout(false);
            this.panelrolling.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panelBillCnt.ResumeLayout(false);
            this.panelBillCnt.PerformLayout();
            this.panelNumber.ResumeLayout(false);
            this.panelNumber.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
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
        /// Bill code entry; Enter here triggers the scan.
        /// </summary>
        private CxFlatUI.CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Salesman box; its Tag holds a Tuple of code and name once confirmed.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox tbxRecMan;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox4;
        /// <summary>
        /// Weight in kilograms; enabled only in manual-weight mode.
        /// </summary>
        private CxFlatUI.CxFlatTextBox txtWeight;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Scan results, one row per record, keyed by record Id.
        /// </summary>
        private CxFlatUI.Controls.CXListView listView1;
        private System.Windows.Forms.ColumnHeader col序号;
        private System.Windows.Forms.ColumnHeader col运单编号;
        private System.Windows.Forms.ColumnHeader col收件员;
        private System.Windows.Forms.ColumnHeader col下一站点;
        private System.Windows.Forms.ColumnHeader col重量;
        private System.Windows.Forms.ColumnHeader col长宽高;
        private System.Windows.Forms.ColumnHeader col扫描时间;
        private System.Windows.Forms.ColumnHeader col货物;
        private System.Windows.Forms.ColumnHeader col班次;
        private System.Windows.Forms.ColumnHeader col状态;
        private System.Windows.Forms.ColumnHeader col内容;
        /// <summary>
        /// Goods selection; scanning needs a bound DRARELORBasicVO item here.
        /// </summary>
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbGoods;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbClass;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.ColumnHeader col扫描类型;
        CxFlatUI.Controls.CxFlatButton btnDelete;
        System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panelrolling;
        /// <summary>
        /// Second banner label that trails labelStart by one panel width while the backlog text
        /// scrolls.
        /// </summary>
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        CxFlatUI.Controls.CxFlatButton btn_setbalance;
        CxFlatUI.CxFlatCheckBox cbInputWeight;
        CxFlatUI.CxFlatCheckBox cb_benable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox1;
        private Label label15;
        private Label label13;
        private Label label17;
        /// <summary>
        /// Upload interval in seconds; its selection drives SetUploadSeconds and is saved in the
        /// form state.
        /// </summary>
        private ComboBox comBoxUploadSecond;
        private Label label21;
        ColumnHeader col车签;
        private Label label16;
        private Label lblUnUpload;
        private Label lblUploadFail;
        private Label lblUploaded;
        private Label label14;
        private Label label18;
        private Label lblCode;

        private CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
        private Label labelCarSign;
        /// <summary>
        /// Vehicle sign used for the out record's Owner when no current truck supplies one.
        /// </summary>
        private CxFlatTextBox txtCarSign;
        private CxFlatCheckBox ckb_carLoad;
        private CxFlatCheckBox cxChkboxMultiCenter;
        private CxFlatUI.Controls.CxFlatButton cxbtnBatchCenter;
        private Panel panelBillCnt;
        /// <summary>
        /// Single-site truck loader; supplies the current truck and starts loading after a
        /// successful scan.
        /// </summary>
        private UCSiteTruckPreLoadControl cUcSiteTruckControl;
        /// <summary>
        /// Next-site box; its Tag holds a Tuple of code, name and whether the site is a center.
        /// </summary>
        private CxAutoCompleteTextBox txtNextSite;
        private Label label3;
        private Label labelNextSite;
        private Label lbSplit;
        private CxFlatCheckBox cxSplitCheckBox;
        private Panel panelNumber;
        /// <summary>
        /// Shows the split-flow layer number, reset to 1 on missing or failed feedback.
        /// </summary>
        private Label lbNumBer;
        private Label label20;
        private CxFlatCheckBox checkBXLayer;
        private CxFlatCheckBox checkbxBisMan;
        private Label lblUploadFatal;
        private Label label7;
        /// <summary>
        /// Weight poller for the current truck task, started and cleared by the truck control
        /// callbacks.
        /// </summary>
        private UCSiteTruckWeightControl ucSiteWeightControl;
        private CxFlatUI.Controls.CxFlatButton ctxHistory;
    }
}
