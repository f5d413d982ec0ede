/*
 * Runs send-to-center scanning: the operator picks a goods type and a shift, then either confirms
 * one next site or, with the multi-center box checked, lets the batch grid choose a site for each
 * bill, and enters bill codes. OnBuildModel checks each code in turn: repeat input through
 * CircleArr, format rules, next site and truck load task. It then fills in weight and
 * classification, runs the comprehensive check, adds or updates the bill in DataService and the
 * upload queue, and starts truck loading. ScanSend_Load must run before any scan, because it
 * creates CircleArr and frmBatchCenterCarGrid, wires the truck-control callbacks and restores the
 * saved form options; Cus_Closing saves those options back and releases the scale. A background
 * loop started by ShowLbl calls GetConfig on the UI thread every 400 ms to drive the backlog
 * marquee. The counter labels, ScanStat and GetDeviceMonitorData all read the Success, Ready, Fail
 * and Fatal tallies of DataService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NewLife.Log;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Models;
using System.Data;
using System.Threading;
using DRARELOR.Scan.Client.Common;
using CxFlatUI;
using CxFlatUI.Controls;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using Microsoft.VisualBasic;
using NewLife;
using System.Drawing;
using System.Threading.Tasks;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using CxFlatButton = CxFlatUI.Controls.CxFlatButton;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using System.Collections;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Models.Req;
using Newtonsoft.Json;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.SplitFlow;

using AppServices = DRARELOR.Scan.ClientData.AppServices;

using BillDBService = DRARELOR.Scan.ClientData.Services.BillDBService;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// 发件扫描
    /// </summary>

    public partial class FrmScanSendToCenterNoLineNew : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        #region ----初始化----

        /// <summary>
        /// 扫描设置
        /// </summary>
        private Setting2 _setting2;
        /// <summary>
        /// 扫描设置
        /// </summary>
        public Setting2 Setting2
        {
            get
            {
                return _setting2;
            }
            set
            {
                _setting2 = value;
            }
        }
        /// <summary>
        /// Text shown by the marquee labels; GetConfig switches it between this reminder and a
        /// backlog warning.
        /// </summary>
        string textstr = "操作提醒：请逐件扫描上传，避免不必要的纠错和运营问题，谢谢合作";
        /// <summary>
        /// While true, each GetConfig tick moves both marquee labels 10 px to the left.
        /// </summary>
        bool rolling; //是否滚动
        /// <summary>
        /// Set in ScanSend_Load. It is the start of the window for the CircleArr repeat check and
        /// the base for the elapsed time in ScanStat.
        /// </summary>
        DateTime OpenTime;
        /// <summary>
        /// Created in ScanSend_Load, so every handler that uses it depends on Load having run
        /// first. It supplies the per-bill site and truck in multi-center mode.
        /// </summary>
        private FrmBatchCenterCarNoLineGrid frmBatchCenterCarGrid;
        private static object lockObj = new object();
        /// <summary>
        /// Delegate through which the ShowLbl loop invokes GetConfig on the panel's thread.
        /// </summary>
        private delegate void show();
        /// <summary>
        /// This constructor only builds the controls. It neither subscribes the combo-box wheel
        /// filters nor assigns Setting2, which Load, GetConfig and OnBuildModel all read.
        /// </summary>
        public FrmScanSendToCenterNoLineNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Source of the most recent bill passed to OnBuildModel, reported by ScanStat.
        /// </summary>
        string LastSource = "";
        public FrmScanSendToCenterNoLineNew(IScanService scan) : base(scan)
        {
            textstr = "操作提醒：请逐件扫描上传，避免不必要的纠错和运营问题，谢谢合作";
            LastSource = "";
            InitializeComponent();

            // These subscriptions add and remove the wheel message filters on the two combo boxes;
            // Cus_Closing detaches the same six handlers.
            cbGoods.MouseEnter += cbGoods_MouseEnter;
            cbGoods.MouseLeave += cbGoods_MouseLeave;
            cbGoods.LostFocus += cbGoods_LostFocus;
            cbClass.MouseEnter += cbClass_MouseEnter;
            cbClass.MouseLeave += cbClass_MouseLeave;
            cbClass.LostFocus += cbClass_LostFocus;
            // Load reads HistoryCount and TruckToMultiCenter from this instance, and the
            // multi-center handler writes it back to device config.
            Setting2 = Setting2.Current;
        }

        private void ScanSend_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(Feature + "_Load");
            OpenTime = GlobalCfg.GetSystemCurrentDate();

            comBoxUploadSecond.Font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 134);
            // Selecting index 0 ("5") fires comBoxUploadSecond_SelectedIndexChanged, so the upload
            // interval is 5 seconds until SetFO below picks the saved value.
            comBoxUploadSecond.SelectedIndex = 0;

            txtNextSite.Clear();
            txtNextSite.Focus();

            //读取扫描记录数量
            int total = 1000;
            // The repeat-check ring holds 1000 codes unless HistoryCount lies in 1..1000. For
            // example, 300 gives a ring of 300, while 0 or 5000 both leave it at 1000.
            int historyCount = Setting2.HistoryCount;
            if (historyCount > 0 && historyCount < 1001)
            {
                total = historyCount;
            }

            // OnBuildModel checks every code against this ring, so it must exist before the first
            // scan.
            CircleArr = new CircleArrHelper(total);
            BindGoods(cbGoods);
            BindClasses(cbClass);
            //设置下拉列表默认值
            CheckDefault_GoodsClasses(cbGoods, cbClass);

            // Starts the background marquee loop; it runs until panelrolling is disposed.
            ShowLbl();
            ScanService.ShowErrorMsg(labelStart);

            //初始化卡车控制器
            cUcSiteTruckControl.InitialationControl(Feature);
            // When the truck control reports completion, or while input is still in progress, the
            // weight panel is stopped by passing null service and parameters.
            cUcSiteTruckControl.CompletedAction += (args =>
            {
                ucSiteWeightControl.SetServiceAndStartTicks(null, null);
            });
            cUcSiteTruckControl.InputingTiggerAction += (() =>
            {
                ucSiteWeightControl.SetServiceAndStartTicks(null, null);
            });
            // When a load task is created, the weight panel restarts polling only if both the
            // current truck and the confirmed next-site tag exist. The truck license is the tail
            // truck number when there is one, otherwise the truck number.
            cUcSiteTruckControl.TaskCreatedAction += (task =>
            {
                TruckLoadTaskDTO loadTask = cUcSiteTruckControl.SetGetCurrentTruck("", "");
                var nextSite = txtNextSite.Tag as Tuple<string, string, bool>;
                if (loadTask.IsNull() || nextSite.IsNull())
                {
                    ucSiteWeightControl.SetServiceAndStartTicks(null, null);
                    XTrace.WriteLine("姓SetServiceAndStartTicks_空参_" + JsonConvert.SerializeObject(loadTask));
                }
                else
                {
                    ucSiteWeightControl.SetServiceAndStartTicks(CommonCheckService, new QueryCarWeightParam()
                    {
                        loadOperateNo = loadTask.loadOperateNo,
                        truckSeal = loadTask.carSign,
                        nextSiteCode = nextSite.Item1.ToString(),
                        siteType = 1,
                        truckLicense = loadTask.tailTruckNumber.IsNotNull() ? loadTask.tailTruckNumber : loadTask.truckNumber
                    });
                }
            });



            //加载最近一条保存的FO
            var car = AppServices.ScanFormHistoryService.Get(this.Feature);
            // A saved form state restores goods, shift, next site and upload interval, and passes
            // the site to the truck control.
            if (car != null)
            {
                SetFO(car);
            }
            // The grid must exist before the next line runs. Setting Checked to true fires
            // cxChkboxMultiCenter_CheckedChanged, and its uncheck branch and later scans use this
            // grid.
            frmBatchCenterCarGrid = new FrmBatchCenterCarNoLineGrid(this.Feature);
            cxChkboxMultiCenter.Checked = Setting2.TruckToMultiCenter == 1;
        }
        /// <summary>
        /// Returning false cancels the close. The user is asked only when Ready plus Fail is above
        /// zero; with 3 ready and 2 failed, for example, the prompt reports 5 bills.
        /// </summary>
        public override bool Cus_Closing()
        {
            int count = DataService.Ready + DataService.Fail;
            if (count > 0)
            {
                if (MessageBox.Show($"当前尚有{count}件单据未上传，确定要退出业务吗？", "退出提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
            }

            cbGoods.MouseEnter -= cbGoods_MouseEnter;
            cbGoods.MouseLeave -= cbGoods_MouseLeave;
            cbGoods.LostFocus -= cbGoods_LostFocus;
            cbClass.MouseEnter -= cbClass_MouseEnter;
            cbClass.MouseLeave -= cbClass_MouseLeave;
            cbClass.LostFocus -= cbClass_LostFocus;

            // The form state is saved under Feature so the next ScanSend_Load can restore it
            // through SetFO.
            var model = GetFO();
            AppServices.ScanFormHistoryService.Set(Feature, model);
            // GetWeight is detached before the scale is disposed, so no reading is delivered to a
            // closing form.
            WeightStatic.WeightChanged -= GetWeight;
            WeightStatic.Dispose();
            return true;
        }

        /// <summary>
        /// 亮度滚动条
        /// </summary>
        public void ShowLbl()
        {
            // The loop runs on a pool thread and blocks in Invoke until each GetConfig finishes,
            // then sleeps 400 ms. It ends when panelrolling is disposed. Any exception, including
            // one from Invoke once the handle is gone, ends the loop without a message.
            Task.Run(() =>
            {
                try
                {
                    while (!panelrolling.IsDisposed)
                    {
                        if (panelrolling.InvokeRequired) panelrolling.Invoke(new show(GetConfig));//invoke通过代理属性
                        Thread.Sleep(400);
                    }
                }
                catch { }
            });
        }

        /// <summary>
        /// 取得库存数设置
        /// </summary>
        private void GetConfig()
        {
            // The backlog state is recomputed only when Overstock is 1; otherwise textstr and
            // rolling keep their last values. For example, with OverstockWarnCount 50 and 30
            // failed plus 25 ready bills, 55 >= 50 switches on the warning and rolling.
            try
            {
                if (Setting2.Overstock == 1)
                {
                    int count = DataService.Fail + DataService.Ready;
                    int overstock = Setting2.OverstockWarnCount;

                    if (count >= overstock)
                    {
                        textstr = "当前积压单量过多已达" + count + "件，请抓紧上传！";

                        rolling = true;
                    }
                    else
                    {
                        textstr = "操作提醒：请逐件扫描上传，避免不必要的纠错和运营问题，谢谢合作";
                        labelStart.Left = 0;
                        // Below the threshold, the labels return to their rest positions: start at
                        // the left edge and end one panel width to the right.
                        labelEnd.Left = panelrolling.Width;
                        rolling = false;
                    }
                }

                labelStart.Text = textstr;
                // labelEnd is cleared on every tick and refilled only while rolling, so it is
                // blank when the text is static.
                labelEnd.Text = "";
                if (rolling)
                {
                    labelEnd.Text = textstr;
                    // labelEnd trails labelStart by exactly one panel width. Once labelStart has
                    // scrolled fully past the left edge, it jumps to labelEnd's place. For
                    // example, a 426-px label starting at 0 wraps on the 43rd tick, when Left is
                    // -430 and -430 + 426 <= 0; with a 900-px panel it moves to 470, about 17
                    // seconds after starting.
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
        #endregion

        #region ---事件----
        private void TxtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key that Rule1 rejects is swallowed unless it is a control character, and nothing
            // else runs for that key.
            if (!InputTBXHelper.Rule1(e.KeyChar)) { e.Handled = !char.IsControl(e.KeyChar); return; }

            // _KeyPressStart is reset to now when the box is empty, which means a new code begins,
            // or when it still holds a date before the year 2000.
            if (txtCode.Text.IsNullOrEmpty() || _KeyPressStart.Year < 2000)
            {
                _KeyPressStart = DateTime.Now;
            }


            // Only Enter submits; every other accepted key just types into the box.
            if (e.KeyChar != (char)Keys.Enter) return;
            e.Handled = true;
            try
            {
                // The box is cleared only on success. On any error the code stays in place so it
                // can be selected for a retry.
                BuildModel(new BillModel { Source = SourceKinds.手工录入.name });
                txtCode.Clear();
            }
            catch (Exception ex)
            {
                XTrace.WriteLine(txtCode.Text + " " + ex.Message);
                // A ControlException names the control to refocus and whether to show a message
                // box. Any other exception always shows a box and reselects txtCode.
                if (ex is ControlException Ex)
                {
                    if (Ex.ShowMsgBox) MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (Ex.Control is CxFlatTextBox tb)
                    {
                        tb.SelectAll(); tb.Focus();
                    }
                    else
                    {
                        Ex.Control.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message, "扫描位置提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.SelectAll(); txtCode.Focus();
                }
            }
        }

        /// <summary>构建实体 添加到缓存 用于常规扫描和文件导入
        /// 
        /// </summary>
        /// <returns></returns>
        protected override BillView OnBuildModel(BillModel model)
        {

            // A null model returns null. So does a blank code: when the model has no code, the
            // text of txtCode is used instead, and if that is blank too, nothing is added and no
            // error is raised.
            if (model == null) return null;
            var code = model.Code?.Trim();
            if (code.IsNullOrEmpty())
                code = txtCode.Text?.Trim();
            if (code.IsNullOrWhiteSpace()) return null;
            // Unsafe characters are replaced before display, logging and all checks, so every
            // later step sees the same code.
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);
            lblCode.Text = $@"{code}";
            XTrace.WriteLine($@"开始写入单号：{code},重量{model.Weight},连续输入校验WorkId={model.Id}，Source={model.Source}");

            // The source is stored before any check can throw, so ScanStat also reports the source
            // of rejected attempts.
            LastSource = model.Source; //保存最后一次扫描来源

            var classItem = cbClass.SelectedItem as DRARELORBasicVO;
            // The shift and then the goods type must be selected. Either missing value raises a
            // 503 error that refocuses txtCode.
            if (classItem == null) throw this.CreateError(model.Source, txtCode, code, 503, "", "请先选择班次，再写单。", true, true);

            var goodsItem = cbGoods.SelectedItem as DRARELORBasicVO;
            if (goodsItem == null)
                throw CreateError(model.Source, txtCode, code, 503, "", "请先选择货物，再写单。", true, true);

            #region ---连续输入校验---
            //连续输入校验
            CircleArrCheckResult checkCircle = CircleArr.CheckBill(OpenTime, ScanKinds.发件扫描, code.Trim());
            // A repeat failure is ignored only for the 系统对接 source. A passing result may carry an
            // earlier BillModel, and further down that turns this scan into an update of the
            // stored bill instead of a new bill.
            if (!checkCircle.Success && !model.Source.EqualIgnoreCase(SourceKinds.系统对接.name))
                throw CreateError(model.Source, txtCode, code, 500, ProcessResultEnum.连续输入.ToString(), ResultKinds.连续输入.Logs(), false, true);
            #endregion

            #region ----基础校验，内部校验---
            Tuple<bool, bool> regex = BaseDataUtil.CheckBillRules2(code, GlobalCfg.Regex);
            // Item1 is the count rule and Item2 the validity rule. A failed count is reported
            // first; a code that passes the count but fails validity is reported as an invalid
            // code.
            if (!regex.Item1)//单号外层个数不符合
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "当前单号" + code + "，单号个数不符合规则!", true, false);
            }

            if (regex.Item1 && !regex.Item2)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "当前单号" + code + "，无效单号!", true, true);
            }
            #endregion

            #region 车载网络节点逻辑
            string nextSiteName = null;
            var nextSite = default(Tuple<string, string, bool>);
            DeliverSiteLineDTO siteLineDTO = null;
            TruckLoadTaskDTO loadTask = null;
            // In multi-center mode the grid resolves the site from the code itself. When it finds
            // none, nextSite stays null and the check after this block rejects the bill. Otherwise
            // the confirmed tag is used.
            if (cxChkboxMultiCenter.Checked)
            {
                //多下一站时 预算获取 核心站点代码
                var deliverSiteLine = frmBatchCenterCarGrid.GetSiteByBillAndSetTotal(code);
                if (deliverSiteLine.IsNotNull() && deliverSiteLine.SiteCode.IsNotNull())
                {
                    siteLineDTO = deliverSiteLine;
                    loadTask = siteLineDTO?.TruckDTO;
                    nextSiteName = deliverSiteLine.SiteName;
                    nextSite = new Tuple<string, string, bool>(deliverSiteLine.SiteCode, deliverSiteLine.SiteName, true);
                }
            }
            else
            {
                // The tag is the (code, name, isCenter) tuple set by the Enter handler or SetFO.
                // Its name must equal the trimmed box text exactly, or the bill is rejected and
                // focus goes to txtNextSite.
                nextSite = txtNextSite.Tag as Tuple<string, string, bool>;
                nextSiteName = txtNextSite.Text?.Trim();
                if (nextSite == null || nextSite.Item1.IsNullOrEmpty() || nextSiteName.IsNullOrEmpty() || nextSite.Item2.IsNullOrEmpty() || nextSite.Item2 != nextSiteName)
                    throw CreateError(model.Source, txtNextSite, code, 503, "", "请输入下一站，再写单。", true, true);
                // The truck control returns the load task for this site and code; in multi-center
                // mode the task comes from the grid's site line instead.
                loadTask = cUcSiteTruckControl.SetGetCurrentTruck(nextSite.Item1, code);
            }
            // This repeated check matters mainly on the multi-center path, where the grid result
            // has not been validated yet.
            if (nextSite == null || nextSite.Item1.IsNullOrEmpty() || nextSiteName.IsNullOrEmpty() || nextSite.Item2.IsNullOrEmpty() || nextSite.Item2 != nextSiteName)
                throw CreateError(model.Source, txtNextSite, code, 503, "", "无找到下一站，请检查单号、下一站。", true, true);


            // Without a load task that has an operate number, the bill cannot be tied to a truck
            // and is rejected.
            if (loadTask.IsNull() || loadTask.loadOperateNo.IsNull())
            {
                throw CreateError(model.Source, txtCode, code, 500, "", $"单号【{code}】未能识别到，请检查单号归属！", true, true);
            }
            #endregion

            model.Code = code;
            model.Kind = ScanKinds.发件扫描;
            model.LinkCode = nextSite.Item1.Trim();
            // Owner holds the car sign, which BindView shows in the 车签 column.
            model.Owner = loadTask?.carSign;

            //最重要的一部分
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);
            // Weight is stored at 1000 units per KG, the scale that BindView divides by for
            // display; for example, 1250 is shown as 1.25. MinWeight is multiplied by 1000 so the
            // fallback uses the same scale.
            if (model.Weight <= 0)
                model.Weight = GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000);
            model.Time = GlobalCfg.GetSystemCurrentDate();
            model.Goods = goodsItem.Code.Trim();
            model.Class = classItem.Code.Trim();
            // ClassType receives the same code as Class, because this scan offers no separate
            // shift category.
            model.ClassType = classItem.Code.Trim(); //扫描写入没有选班次分类

            // The weight overflow check runs for every source except the one named here. It is
            // given whether the WeightOverFlow setting is 1.
            if (!model.Source.EqualIgnoreCase("SOURCE_PLACEHOLDER"))
                SetWeightCheckOverFlowThrowException(txtWeight, model, Setting2.WeightOverFlow == 1);

            var baseCheckParam = new ZTCommonCheckModel(model, "");
            CommonCheckResponseModel result = CommonCheckService.ComprehensiveCheck_One(baseCheckParam, 900);
            // Only the 完成 result kind counts as success; it selects the right-sound alert at the
            // end.
            var isSuccess = result.ResultKind == ResultKinds.完成;

            var billView = new BillView
            {
                UserName = null,
                LinkName = nextSite.Item2,
                GoodsName = goodsItem.Name,
                ClassName = classItem.Name,
                Result = result.ResultKind,
                Message = result.Msg,
                Status = GetStatusForPreValidation(result.ResultKind)
            };
            // The check message and pre-validation status are copied onto the model, so the stored
            // and queued record carries the same result as the list row.
            model.Remark = billView.Message;
            model.Status = billView.Status.ToInt();

            // For auto-scan sources with ErrorStopsSroll set to 1, a failed validation throws
            // here, before the bill is added or queued.
            if (!GetResultValidation(result) && CommonTools.IsAutoScan(model.Source) && Setting2.ErrorStopsSroll == 1)
            {
                throw CreateErrorForAutoScanSaveDataWithView(txtCode, model, billView, result, 503);
            }

            #region  ----验证通过----
            // A repeat match reuses the earlier Id and updates the stored bill; the list row
            // changes only if that update succeeds, and the bill is not queued again. A new bill
            // gets a fresh Id, is added to the list and is queued for upload.
            if (checkCircle.BillModel != null)
            {
                model.Id = checkCircle.BillModel.Id;
                if (BillDBService.BillOperationService.UpdateModel(model))
                {
                    billView.Copy(model);
                    DataService.Update(billView);
                }
            }
            else
            {
                model.Id = ScanService.CreateId();
                billView.Copy(model);
                DataService.Add(billView);
                ScanService.AddToQueue(new BillModel[] { model });
            }


            // Non-success results also go through ProcessResult, which applies them to DataService
            // and refreshes the list when a row changes.
            if (result.ResultKind != ResultKinds.完成)
            {
                ProcessResult(billView.Status, new[] { model }, new[] { new BillResult() { Id = model.Id, Code = model.Code, Kind = model.Kind, Message = billView.Message, Result = billView.Result, Voice = result.Voice } });
            }

            // The layer is always empty here; the message is sent only when split reporting is
            // checked.
            SendSplitMessage(model, string.Empty);
            RefreshDGV();
            if (isSuccess)
            {
                SoundAlert.PlayRightSound();
            }
            #endregion

            // Loading is recorded with the grid, together with the bill's sort port, in
            // multi-center mode, and with the single truck control otherwise.
            if (cxChkboxMultiCenter.Checked)
                frmBatchCenterCarGrid.StartLoadTruck(siteLineDTO?.SortPort, model);
            else
                cUcSiteTruckControl.StartLoadTruck(model);
            return billView;
        }

        /// <summary>
        /// The base handling runs first. DataService then applies the results, and the list is
        /// refreshed only if at least one row changed.
        /// </summary>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            base.ProcessResult(status, bills, results);
            if (DataService.Apply(status, results) > 0) RefreshDGV();
        }

        /// <summary>
        /// Site suggestions are queried on every key release while the trimmed text is non-empty.
        /// No match clears both the suggestion source and the maps.
        /// </summary>
        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox shell)) return;
            var code = shell.Text?.Trim() ?? "";

            if (code.Length < 1) return;

            var tbx = txtNextSite;

            var list = BisManService.GetSiteByParam(this.Basic, code);
            tbx.MinScrollHeight = 150;
            if (list == null || list.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }
            tbx.SplitString = "#";
            tbx.DataSource = list;
            // Each suggestion is keyed by site code and shows the name and code joined by "#",
            // plus a "#" note when Enable is 0. For example, a disabled site S01 named North shows
            // as "North#S01#" followed by the unavailable note.
            tbx.BindingMaps = list.Distinct(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode, item.SiteName + tbx.SplitString + item.SiteCode + (item.Enable == 0 ? (tbx.SplitString + "该网点当前不可用") : ""))).ToDictionary(x => x.Key, x => x.Value);
        }


        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter confirms the site. A blank box clears the tag and moves focus to
            // txtCode, so the operator can go straight on to scanning.
            if (e.KeyChar != (char)Keys.Enter) return;
            e.Handled = true;


            var tbx = txtNextSite;
            var tbxCode = txtCode;
            var code = tbx.Text?.Trim();
            if (code.IsNullOrEmpty())
            {
                tbx.Text = "";
                tbx.Tag = null;
                tbxCode?.Focus();
                return;
            }

            try
            {
                // A missing, nameless or not-Ok lookup result is turned into an exception, so all
                // failures share the catch below, which clears the box and tag.
                var data = AppServices.SiteService.GetSiteInfo(Basic, new SiteArrearsVO() { PreviewCode = code, isBlance = false, Feature = Feature });
                if (data == null || data.Code.IsNullOrEmpty() || data.Name.IsNullOrEmpty())
                    throw new Exception("查询当前参数无匹配数据！");
                if (!data.Ok) throw new Exception(data.Msg);
                // The box text is replaced with the returned name and the tag carries the same
                // name, so the exact name match in OnBuildModel passes. The truck control is then
                // told the new site and reset.
                tbx.Text = data.Name;
                tbx.Tag = new Tuple<string, string, bool>(data.Code, data.Name, data.IsCenter);
                cUcSiteTruckControl.SetSiteToTruck(data.Code, data.Name, (int)ScanKinds.发件扫描, true);
                cUcSiteTruckControl.ResetFrom();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "写入", false);
                tbx.Text = "";
                tbx.Tag = null;
                tbx.Focus();
            }
        }



        /// <summary>
        /// On leaving the box, the trimmed text is kept only if the tag's name matches it, ignoring
        /// case; otherwise both are cleared, so an unconfirmed typed name never stays in the box.
        /// </summary>
        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            var tbx = txtNextSite;
            var code = tbx.Text?.Trim() ?? "";
            tbx.Text = code;
            if (!code.IsNullOrEmpty())
            {
                if (tbx.Tag is Tuple<string, string, bool> currentItem && currentItem.Item2.EqualIgnoreCase(code))
                    return;
            }

            tbx.Text = "";
            tbx.Tag = null;
        }

        /// <summary>
        /// Nothing happens when InitDeliveries returns false. The same grid instance is reused: it
        /// is shown the first time and only made visible afterwards.
        /// </summary>
        private void cxbtnBatchCenter_Click(object sender, EventArgs e)
        {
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
        /// The switch is refused when the side being left reports site delivery center operation
        /// (the truck control when checking, the grid when unchecking). In that case
        /// RevokeOperation restores the previous state. Otherwise the next-site inputs and the
        /// truck control are hidden or shown, and panelBillCnt moves left to 57 or back to 454.
        /// </summary>
        private void cxChkboxMultiCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (cxChkboxMultiCenter.Checked)
            {
                if (cUcSiteTruckControl.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("当前扫描有始发数据，请重新扫描后操作该功能,", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeOperation();
                    return;
                }
                ChangePreSiteVisable(false);
                cUcSiteTruckControl.Visible = false;
                cxbtnBatchCenter.Visible = true;
                panelBillCnt.Location = new Point(57, 120);
            }
            else
            {
                if (frmBatchCenterCarGrid.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("当前扫描有始发数据，请重新扫描后操作该功能,", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeOperation();
                    return;
                }
                ChangePreSiteVisable(true);
                cUcSiteTruckControl.Visible = true;
                cxbtnBatchCenter.Visible = false;
                panelBillCnt.Location = new Point(454, 120);
            }
            // The setting is stored as 1 for on and 2 for off; ScanSend_Load treats only 1 as on.
            var toMulti = cxChkboxMultiCenter.Checked ? 1 : 2;
            try
            {
                Setting2.TruckToMultiCenter = toMulti;
                Device.SetConfig("ScanSettingsNext", Setting2);
            }
            catch (Exception exception)
            {

                // A failure to save the setting is logged and then rethrown to the caller.
                XTrace.WriteException(new Exception("集中有车设置异常," + exception));
                throw;
            }

        }
        /// <summary>
        /// The required-field star, the caption and the next-site box are always shown or hidden
        /// together.
        /// </summary>
        private void ChangePreSiteVisable(bool visable)
        {
            label12.Visible = visable;
            label2.Visible = visable;
            txtNextSite.Visible = visable;
        }
        /// <summary>
        /// The handler is detached while the check state is flipped back, so the revert neither
        /// repeats the checks nor saves the setting.
        /// </summary>
        private void RevokeOperation()
        {
            cxChkboxMultiCenter.CheckedChanged -= cxChkboxMultiCenter_CheckedChanged;
            cxChkboxMultiCenter.Checked = !cxChkboxMultiCenter.Checked;
            cxChkboxMultiCenter.CheckedChanged += cxChkboxMultiCenter_CheckedChanged;
        }
        /// <summary>
        /// After the hint, the import dialog opens modally only when the filedimport submenu
        /// exists; RefreshDGV is passed in so imported bills appear in the list.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            MBOX.Show("请点击菜单--数据/中心管理/清理缓存数据进行缓存清理", "缓存清理提示", false);

            if (MainFormNewService.ExistSubMenu("filedimport"))
            {
                using (var frmImport = new FrmImport(ScanKinds.发件扫描, User, Basic, ScanService, Device, DataService, RefreshDGV))
                {
                    frmImport.ShowDialog();
                }
            }
        }



        /// <summary>
        /// The base refresh runs first. Then the four counter labels are rewritten from the
        /// DataService tallies, and the rows are rebound; binding errors are logged, not rethrown.
        /// </summary>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);


            //统计数据
            lblUploaded.Text = DataService.Success.ToString();
            lblUnUpload.Text = DataService.Ready.ToString();
            lblUploadFail.Text = DataService.Fail.ToString();
            lblUploadFatal.Text = DataService.Fatal.ToString();
            try
            {
                if (listView1.InvokeRequired)
                {
                    MethodInvoker mi = () => { BindView(views); };
                    mi.Invoke();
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
        /// Rows are found by the bill Id, which is used as both item key and first-column text, so
        /// one bill never gets two rows. A null views list leaves the rows untouched. BeginUpdate
        /// and EndUpdate keep the list from repainting for each change.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            var lv = listView1;
            lv.BeginUpdate();
            if (views != null)
            {
                //增加，修改
                for (var i = 0; i < views.Count; i++)
                {
                    var item = views[i];
                    var fd = lv.Items.Find(item.Id.ToString() ?? "", false)?.FirstOrDefault();
                    if (fd == null)
                    {

                        string id = item.Id.ToString() ?? "";
                        // A new row is inserted at the view's own index, so rows keep the order of
                        // views. It gets the eleven columns of the layout: hidden Id, code, car
                        // sign, KG weight, time, "name|code|" of the next site, LWH, goods, shift,
                        // status and message.
                        fd = lv.Items.Insert(i, id, id, null);
                        fd.SubItems.Add(item.Code);
                        fd.SubItems.Add(item.Owner);
                        fd.SubItems.Add($"{item.Weight / 1000D:0.00}");
                        fd.SubItems.Add(item.Time.ToFullString());
                        fd.SubItems.Add(item.LinkName + "|" + item.LinkCode + "|");
                        fd.SubItems.Add(item.LWH);
                        fd.SubItems.Add(item.GoodsName);
                        fd.SubItems.Add(item.ClassName);
                        fd.SubItems.Add(item.Status.GetDescription());
                        // On insert, the message is shown only for the 扫描中, 丢失 and 错发 statuses.
                        if (item.Status == BillStatus.扫描中 || item.Status == BillStatus.丢失 || item.Status == BillStatus.错发)
                        {
                            fd.SubItems.Add(item.Message);
                        }
                        else
                            fd.SubItems.Add("");
                        fd.Tag = item;
                    }
                    else
                    {
                        // An existing row changes only weight (3), time (4), status (9) and
                        // content (10), then gets its color. Here the message is shown for 扫描中, 丢失
                        // or any non-null message.
                        int n = 9;
                        fd.SubItems[3].Text = $"{item.Weight / 1000D:0.00}"; //0.00
                        fd.SubItems[4].Text = item.Time.ToFullString();
                        var s = item.Status.GetDescription();

                        fd.SubItems[n++].Text = s;

                        if (item.Status == BillStatus.扫描中 || item.Status == BillStatus.丢失 || item.Message.IsNotNull())
                        {
                            fd.SubItems[n++].Text = item.Message;
                        }
                        else
                            fd.SubItems[n++].Text = "";

                        LvHelper.SetLvColorNew(item, fd);
                    }
                }

                // After adding and updating, ProcessDel is given the current views and the list to
                // reconcile the rows.
                LvHelper.ProcessDel(views, lv);
            }
            lv.EndUpdate();
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void FrmScanSendNew_Resize(object sender, EventArgs e)
        {
            // On every resize, columns 1 to 10 are resized, each with its own weight. Column 0,
            // which holds the Id, keeps its width of 0.
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 15, 0); //单号 
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 7, 0); //车签
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 7, 0); //重量
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 20, 0);  //时间
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 10, 0); //下一站
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 6, 0); //体积
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 6, 0); //货物
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 6, 0); //班次
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 8, 0); //状态
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[10], 18, 0); //内容
        }

        private void cxSplitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (cxSplitCheckBox.Checked)
            {
                // Split reporting can only be switched on when the split-flow provider is set to
                // FenJianXian. Otherwise the box is unchecked again, and the second CheckedChanged
                // call does nothing.
                if (!SplitFlowSenderProvider.SplitFlowOperationEnum.Equals(SplitFlowOperationEnum.FenJianXian))
                {
                    MessageBox.Show("分件功能配置不满足,请确认", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cxSplitCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// 分件上报
        /// </summary>
        /// <param name="billmodel"></param>
        /// <param name="layer">分件线</param>
        private void SendSplitMessage(BillModel billmodel, string layer)
        {
            // Nothing is sent while split reporting is off or the bill has no code. WeightKG is
            // Weight divided by 1000 with two decimals.
            if (!cxSplitCheckBox.Checked ||
                billmodel.IsNull() ||
                billmodel.Code.IsNull()) return;
            SplitFlowSenderProvider.SendMessage(new SplitFlowModelDetail()
            {
                Bill = billmodel.Code,
                Layer = layer,
                Time = billmodel.Time,
                WeightKG = (billmodel.Weight / 1000).ToString("f2"),
                Status = true
            });
        }
        #endregion

        #region ---电子称---
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key that ValidateWeightKey rejects is swallowed. If that key is Enter, focus moves
            // to txtCode so the operator goes from weight to code.
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    txtCode.Focus();
                }
                e.Handled = true;
                return;
            }
        }

        private void txtWeight_Leave(object sender, EventArgs e)
        {
            // When focus leaves, the typed weight is passed to ControlWeightKG.
            ControlWeightKG(txtWeight, null);
        }

        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Scale mode and manual entry exclude each other. Checking scale mode first
                // refuses when a named external reader process is running, then disables the box
                // and unchecks manual entry. GetWeight is subscribed before the scale opens, so
                // the first reading is not missed.
                if (cb_benable.Checked)
                {
                    if (ProcessTools.Exist("万吉读数助手"))
                    {
                        MBOX.Show("已有其他电子秤服务在使用", "提示");
                        cb_benable.Checked = false;
                        return;
                    }
                    txtWeight.Enabled = false;
                    cbInputWeight.Checked = false;
                    WeightStatic.WeightChanged += GetWeight;
                    WeightStatic.Open();

                }
                else
                {
                    // Leaving scale mode clears the weight and unsubscribes before the scale is
                    // disposed.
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
        /// 电子秤获取值
        /// </summary>
        /// <param name="value"></param>
        private void GetWeight(string value)
        {
            // The weight box is written through a synchronous Invoke on the form's thread.
            base.Invoke(new System.Action((() =>
            {
                this.txtWeight.Text = value;
            })));
        }
        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            // Manual entry enables the box and turns off scale mode, which detaches and disposes
            // the scale. Unchecking disables and clears the box.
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

        #endregion
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected.
            var item = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (item == null) return;
            DialogResult dr = MessageBox.Show("确认要删除该数据吗？删除后不可恢复", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                BillInfoService billInfoService = new BillInfoService();
                try
                {
                    var view = item.Tag as BillView;
                    if (view != null)
                    {
                        int serverId = 0;

                        DeleteBillReqModel reqmodel = null;

                        // A bill in the 扫描中 state is refused. Otherwise it is deleted from the
                        // store, removed from DataService and the list is refreshed.
                        if (view.Status == BillStatus.扫描中)
                        {
                            MBOX.Show("当前单号上传中，单号状态异常，无法获取账号信息", "提示", false);
                            return;
                        }
                        BillDBService.BillOperationService.DeleteModel(new BillModel() { Id = view.Id, Code = view.Code });
                        DataService.Remove(view);
                        RefreshDGV();
                        XTrace.WriteLine($"备删除单号，设备ID:{serverId}，作业用户:{JsonConvert.SerializeObject(reqmodel)}");
                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(new Exception($"{ex}"));
                    MessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection items = listView1.SelectedItems;
            if (items.Count <= 0) { return; }
            var d = items.Cast<ListViewItem>().FirstOrDefault();
        }

        #region 作业统计
        public ScanStatModel ScanStat()
        {
            // Cost is the whole number of seconds since the form opened; anything over 10 days
            // (864000 s) is reported as 0. For example, 2 hours open gives 7200.
            int cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (cost > 10 * 24 * 3600) cost = 0;

            return new ScanStatModel()
            {
                Feature = Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            var code = "";
            // LinkCode is empty when no next site has been confirmed in the tag.
            var tag = txtNextSite.Tag as Tuple<string, string, bool>;
            if (tag != null)
            {
                code = tag.Item1;
            }
            return new DeviceMonitorScanModel()
            {
                LinkCode = code,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail
            };
        }


        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            try
            {
                if (cb_benable.Checked)
                {
                    // The scale is released before the settings dialog opens. It is reopened
                    // afterwards if scale mode is still on, however the dialog was closed.
                    WeightStatic.WeightChanged -= GetWeight;
                }
                // The scale is disposed whether or not scale mode is on, so the settings dialog
                // can use the device.
                WeightStatic.Dispose();
                var result = new FrmElectronicWeigher(Device, Factory).ShowDialog();
                if (cb_benable.Checked)
                {
                    // Calling the handler directly runs the checked branch again, including the
                    // external-process check. GetWeight is subscribed only once, because it was
                    // detached above.
                    cb_benable_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }


        #endregion

        #region FO对象
        /// <summary>
        /// 获取界面设置信息
        /// </summary>
        /// <returns></returns>
        public DRARELOR.Scan.ClientData.Models.CommonScanFO GetFO()
        {
            var res = new CommonScanFO();
            // The next site is saved only when the box has text and a confirmed tuple tag.
            if (!txtNextSite.Text.IsNullOrEmpty())
            {
                if (txtNextSite.Tag is Tuple<string, string, bool> tupleItem)
                {
                    res.NextSiteCode = tupleItem.Item1;
                    res.NextSiteName = tupleItem.Item2;
                }
            }
            res.Goods = cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbGoods.SelectedItem;
            res.Classes = cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbClass.SelectedItem;
            // With no interval selected, 30 seconds is saved; every listed item parses as an
            // integer.
            res.UploadTimeTick = int.Parse(comBoxUploadSecond.SelectedItem.IsNull() ? "30" : comBoxUploadSecond.SelectedItem.ToString());
            return res;
        }

        /// <summary>
        /// 应用对象
        /// </summary>
        /// <param name="fo"></param>
        public void SetFO(CommonScanFO fo)
        {
            // SetFO runs during Load after the default interval of 5 has been selected, so the
            // values set here replace those defaults.
            cbGoods.SelectedItem = fo.Goods;
            cbClass.SelectedItem = fo.Classes;
            // The next site is restored, and passed to the truck control, only when both the saved
            // code and the saved name are non-empty.
            if (!fo.NextSiteCode.IsNullOrEmpty() && !fo.NextSiteName.IsNullOrEmpty())
            {
                txtNextSite.Text = fo.NextSiteName;
                txtNextSite.Tag = new Tuple<string, string, bool>(fo.NextSiteCode, fo.NextSiteName, fo.NextSiteIsCenter);
                cUcSiteTruckControl.SetSiteToTruck(fo.NextSiteCode, fo.NextSiteName, (int)ScanKinds.发件扫描, true);
            }


            // A saved interval that is not in the list, for example 15, gives index -1, which
            // clears the selection. The change handler then falls back to its default.
            comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf((fo.UploadTimeTick.ToString() ?? ""));
        }

        /// <summary>
        /// 过滤滚动事件，主要解决鼠标滚轮导致下拉框改变的问题。
        /// </summary>
        private bool IsAddMessageFilter_Goods = false;
        /// <summary>
        /// 过滤滚动事件，主要解决鼠标滚轮导致下拉框改变的问题。
        /// </summary>
        private bool IsAddMessageFilter_Class = false;
        /// <summary>
        /// 鼠标进入时添加过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            // The flag keeps repeated MouseEnter events from registering the same filter twice.
            // MouseLeave and LostFocus both remove the filter and reset the flag.
            if (!IsAddMessageFilter_Goods)
            {
                IsAddMessageFilter_Goods = true;
                System.Windows.Forms.Application.AddMessageFilter((CxFlatComboboxNoWheel)sender);
            }
        }
        /// <summary>
        /// 鼠标离开后移除过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.RemoveMessageFilter((CxFlatComboboxNoWheel)sender);
            IsAddMessageFilter_Goods = false;
        }
        /// <summary>
        /// 失去焦点时也移除过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            // Losing focus reuses the MouseLeave path, so the filter is also removed when the
            // pointer never left the box.
            cbGoods_MouseLeave(sender, null);
        }
        /// <summary>
        /// 鼠标进入时添加过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (!IsAddMessageFilter_Class)
            {
                IsAddMessageFilter_Class = true;
                // The shift box follows the same single-registration rule as the goods box, with
                // its own flag.
                System.Windows.Forms.Application.AddMessageFilter((CxFlatComboboxNoWheel)sender);
            }
        }
        /// <summary>
        /// 鼠标离开后移除过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbClass_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.RemoveMessageFilter((CxFlatComboboxNoWheel)sender);
            IsAddMessageFilter_Class = false;
        }
        /// <summary>
        /// 失去焦点时也移除过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbClass_LostFocus(object sender, EventArgs e)
        {
            cbClass_MouseLeave(sender, null);
        }
        #endregion

        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is parsed as seconds, and any empty or non-positive value falls
            // back to 5. For example, "20" gives 20. The value is logged and then passed to
            // SetUploadSeconds.
            var defaultvalue = 5;
            var value = (comBoxUploadSecond.SelectedItem?.ToString()) ?? "";
            var result = value.ToInt();
            if (result > 0)
                defaultvalue = result;
            XTrace.WriteLine($"------发件扫描-->采用上传时延：{defaultvalue}秒");
            SetUploadSeconds(defaultvalue);
        }

        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            // Export is delegated to the base ExportData.
            ExportData();
        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            // The history button opens the base scan history dialog.
            ShowScanFromDilaog();
        }
    }

}
