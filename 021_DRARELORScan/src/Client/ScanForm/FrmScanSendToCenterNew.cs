/*
 * Drives a scan form that records parcels being sent on to a next site. It validates each parcel,
 * stores it, queues it for upload and lists it with upload counters. An Enter in the bill box runs
 * OnBuildModel, which rejects bad input by throwing, then adds or updates the record in
 * DataService and redraws the list through RefreshInvokeUI and BindView. The next site and truck
 * come either from the typed site with the pre-load truck control, or per bill from the sorting
 * grid form; the checkbox choosing between them is saved in Setting2. Weight comes from the scale
 * event or from manual entry, and the two exclude each other. Goods, class, site and interval are
 * restored at Load and saved at Cus_Closing under Feature.
 */
using CxFlatUI;
using static DRARELOR.Scan.ClientData.Common.Extensions;
using NewLife;
using NewLife.Data;
using NewLife.Log;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Models.Req;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.Models;
using static DRARELOR.Scan.Client.Utilities.BaseDataUtil;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.SplitFlow;

namespace DRARELOR.Scan.Client.ScanForm
{
    public partial class FrmScanSendToCenterNew : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        private static object lockObj = new object();
        /// <summary>
        /// Text shown in the scrolling status strip. GetConfig replaces it with the overstock
        /// warning text once the backlog reaches the configured count, and restores it when the
        /// backlog drops.
        /// </summary>
        string textstr = "成功0件,失败0件,待上传0件。";
        /// <summary>
        /// Source of the last model handed to OnBuildModel, reported by ScanStat; it stays empty
        /// until the first scan.
        /// </summary>
        string LastSource = "";
        /// <summary>
        /// When true, GetConfig moves both status labels on every tick. It is only changed while
        /// the Overstock setting is 1, so otherwise it keeps its last value.
        /// </summary>
        bool rolling;
        /// <summary>
        /// Taken from GlobalCfg's current date at Load. CheckBill uses it for the duplicate lookup
        /// and ScanStat for the open duration.
        /// </summary>
        DateTime OpenTime;
        public FrmScanSendToCenterNew()
        {
            // Only builds the controls. It attaches neither the combo box handlers nor Setting2,
            // both of which Load, GetConfig and OnBuildModel read.
            InitializeComponent();
        }
        public FrmScanSendToCenterNew(Services.IScanService scan) : base(scan)
        {
            this.textstr = "成功0件,失败0件,待上传0件。";
            this.LastSource = "";
            this.InitializeComponent();
            // The combo boxes add and remove themselves as application message filters as the
            // mouse enters, leaves or focus is lost. Cus_Closing detaches these same six handlers.
            this.cbGoods.MouseEnter += this.cbGoods_MouseEnter;
            this.cbGoods.MouseLeave += this.cbGoods_MouseLeave;
            this.cbGoods.LostFocus += this.cbGoods_LostFocus;
            this.cbClass.MouseEnter += this.cbClass_MouseEnter;
            this.cbClass.MouseLeave += this.cbClass_MouseLeave;
            this.cbClass.LostFocus += this.cbClass_LostFocus;

            // Must be set before Load runs, because Load reads HistoryCount and TruckToMultiCenter
            // from it.
            this.Setting2 = Setting2.Current;
        }

        Setting2 setting2;

        public Setting2 Setting2
        {
            get => setting2; set
            {
                setting2 = value;
            }
        }

        private void ScanSend_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(Feature + "界面打开");
            OpenTime = GlobalCfg.GetSystemCurrentDate();

            comBoxUploadSecond.Font = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            // Index 0 is the "5" entry. Moving the selection from none to 0 raises
            // comBoxUploadSecond_SelectedIndexChanged, which applies that interval; SetFO below
            // may then replace it.
            comBoxUploadSecond.SelectedIndex = 0;
            // The site box starts empty and untagged, so a site counts only once confirmed by
            // Enter or restored by SetFO.
            txtNextSite.Clear();
            txtNextSite.Focus();

            // The history size is taken from the setting only within 1 to 1000. For example, 200
            // gives 200, while 0 or 1500 keep the default of 1000.
            int defaultLimit = 1000;
            var limit = Setting2.HistoryCount;
            if (limit > 0 && limit <= 1000)
            {
                defaultLimit = limit;
            }
            // CircleArr is the history that OnBuildModel checks each code against for duplicates.
            // It must exist before the first scan.
            CircleArr = new CircleArrHelper(defaultLimit);
            BindGoods(cbGoods);
            BindClasses(cbClass);
            CheckDefault_GoodsClasses(this.cbGoods, this.cbClass);

            // ===                       滚动信息                       ===
            ShowLbl();// 开启滚动信息
            ScanService.ShowErrorMsg(this.labelStart);

            //预配载的初始化
            cUcSiteTruckControl.InitialationControl(Feature);
            // The truck control reports completion, typing and task creation through these
            // callbacks. The first two clear the weight panel and the third fills it.
            cUcSiteTruckControl.CompletedAction += CurrentTruckCompleted;
            cUcSiteTruckControl.InputingTiggerAction += InputingELUWeight;
            cUcSiteTruckControl.TaskCreatedAction += TaskCreatedAction;
            // Restores the goods, class, next site and upload interval saved by Cus_Closing for
            // this Feature, if any were saved.
            var fo = ScanFormHistoryService.Get(Feature);
            if (fo != null)
            {
                SetFO(fo);
            }
            // A single grid form is created per scan form and reused. The batch button shows it,
            // and OnBuildModel asks it for each bill's site while sorting mode is on.
            frmBatchCenterCarGrid = new DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体.FrmBatchCenterCarGrid(this.Feature);
            // This is set last because a change raises cxChkboxMultiCenter_CheckedChanged. That
            // handler uses the truck control initialised above and writes the setting back.
            cxChkboxMultiCenter.Checked = Setting2.TruckToMultiCenter == 1;
        }

        public override bool Cus_Closing()
        {
            // Ready plus Fail counts parcels that have not uploaded. For example, 3 ready and 2
            // failed ask about 5 bills, and answering No returns false so the form stays open.
            int fatal = DataService.Ready + DataService.Fail;
            if (fatal > 0 && MessageBox.Show(string.Format("当前有{0}件单号未上传成功，如果继续退出则不能再次上传成功运单数据，确定要关闭吗？", fatal), "退出提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }

            this.cbGoods.MouseEnter -= this.cbGoods_MouseEnter;
            this.cbGoods.MouseLeave -= this.cbGoods_MouseLeave;
            this.cbGoods.LostFocus -= this.cbGoods_LostFocus;
            this.cbClass.MouseEnter -= this.cbClass_MouseEnter;
            this.cbClass.MouseLeave -= this.cbClass_MouseLeave;
            this.cbClass.LostFocus -= this.cbClass_LostFocus;

            // The current goods, class, site and interval are saved under Feature so that the next
            // Load can restore them.
            var fo = GetFO();
            ScanFormHistoryService.Set(Feature, fo);
            //===========关闭电子称  表示扫描界面已经关闭
            WeightStatic.WeightChanged -= GetWeight;
            // The scale is released whether or not it was enabled, because the form is closing.
            WeightStatic.Dispose();

            return true;
        }

        public void ShowLbl()
        {
            // The background loop redraws the status strip until panelrolling is disposed. While
            // the panel has no handle, InvokeRequired is false and the tick does nothing. Any
            // exception, including one from Invoke after disposal, ends the loop silently.
            Task.Run(() =>
            {
                try
                {
                    while (!panelrolling.IsDisposed)
                    {
                        // 因为global中有其他线程对Display的访问操作
                        if (panelrolling.InvokeRequired)
                        {
                            // GetConfig touches labels, so it runs on the UI thread through
                            // Invoke.
                            panelrolling.Invoke(new show(this.GetConfig));

                        }
                        // A 400 ms tick with the 10-pixel step in GetConfig scrolls the text at 25
                        // pixels per second.
                        System.Threading.Thread.Sleep(400);
                    }
                }
                catch
                { }
            });
        }

        delegate void show();//用于保证滚动代码成功显示

        //获取配置
        private void GetConfig()
        {
            // Each tick recomputes the backlog (Fail plus Ready) against OverstockWarnCount when
            // Overstock is 1. It then either resets the labels to rest or shifts them left one
            // step.
            try
            {
                //提醒配置项
                if (this.Setting2.Overstock == 1)
                {
                    //判断有没有达到提醒要求
                    int num = DataService.Fail + DataService.Ready;
                    //提醒件数
                    int config_num = this.Setting2.OverstockWarnCount;
                    // With a warn count of 0, every backlog including 0 satisfies this, so the
                    // strip keeps scrolling.
                    if (num >= config_num)
                    {
                        //修改滚动内容
                        this.textstr = string.Format("成功0件,失败0件,待上传0件。积压{0}件快件，请及时查看上传失败原因。", num);
                        //配置启动滚动
                        this.rolling = true;

                    }
                    else
                    {
                        this.textstr = "成功0件,失败0件,待上传0件。";
                        // Below the threshold the labels return to rest: the start label sits at
                        // the left edge and the end label sits one panel width to the right.
                        this.labelStart.Left = 0;
                        this.labelEnd.Left = this.panelrolling.Width;
                        this.rolling = false;
                    }
                }
                //配置滚动开始位置
                this.labelStart.Text = this.textstr;
                // The end label is blank unless scrolling, so at rest only one copy of the text is
                // visible.
                this.labelEnd.Text = "";
                if (rolling)
                {
                    //结果滚动
                    {
                        this.labelEnd.Text = this.textstr;
                        // The two labels stay one panel width apart. With a 900-wide panel, a
                        // start label at 100 moves to 90 and the end label is placed at 990.
                        this.labelStart.Left = this.labelStart.Left - 10;
                        this.labelEnd.Left = this.labelStart.Left + this.panelrolling.Width;
                        // Once the start label is fully off the left edge, it jumps to where the
                        // end label was. For example, a 426-wide label at Left -430 gives -4 <= 0,
                        // so the start label moves to 470 and the end label to 1370.
                        if (this.labelStart.Left + this.labelStart.Size.Width <= 0)
                        {
                            this.labelStart.Left = this.labelEnd.Left;
                            this.labelEnd.Left = this.labelStart.Left + this.panelrolling.Width;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        private void TxtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by Rule1 are swallowed, but control characters such as Backspace
            // still pass. A rejected Enter is therefore not handled here.
            if (!InputTBXHelper.Rule1(e.KeyChar)) { e.Handled = !char.IsControl(e.KeyChar); return; }

            // 处理输入中的事件
            if (txtCode.Text.IsNullOrEmpty()
                || (_KeyPressStart.Year < 2000))
            {
                // The typing start time is taken at the first character, or when it was never set,
                // since a default DateTime has year 1.
                _KeyPressStart = System.DateTime.Now;
            }

            // Only Enter submits. Every other accepted key just types into the box.
            if (e.KeyChar != 13) return;
            e.Handled = true;
            try
            {
                // 扫一单处理
                var model = new BillModel { Source = CommonScanSource.Scan };
                // A validation failure inside BuildModel throws, so the Clear below is skipped and
                // the code stays in the box for correction.
                BuildModel(model);
                txtCode.Clear();
            }
            catch (Exception a)
            {
                XTrace.WriteLine(txtCode.Text + "扫描错误：" + a.Message);
                // A ControlException names the control to fix and whether to show a box. A text
                // box target gets its contents selected so the next scan overwrites them.
                if (a is ControlException control)
                {
                    if (control.ShowMsgBox)
                    {
                        MessageBox.Show(a.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (control.Control is CxFlatTextBox tbx)
                    {
                        tbx.SelectAll();
                        tbx.Focus();
                    }
                    else
                    {
                        control.Control.Focus();
                    }
                }
                else
                {
                    // Any other error is shown, and focus returns to the bill box with the code
                    // selected.
                    MessageBox.Show(a.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
            }
        }

        protected override BillView OnBuildModel(BillModel model)
        {
            // Runs its checks in a fixed order: code, class, goods, duplicate, rule, site and
            // truck. The first failure throws. Only a bill that passes all of them is stored,
            // queued and loaded onto a truck.
            if (null == model) return null;

            // The model's own code wins. The bill box is read only when the model carries none,
            // which is the case for a typed scan.
            var code = model.Code?.Trim();
            if (code.IsNullOrEmpty()) code = txtCode.Text?.Trim();
            if (code.IsNullOrWhiteSpace()) return null;
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);

            // The last-scanned label is updated before validation, so it shows rejected codes too.
            lblCode.Text = $"最后扫描快件单号：{code}";
            XTrace.WriteLine($"{code} {model.Weight} 就绪72 {model.Id} {model.Source}");

            // LastSource records the source even for scans that fail later.
            LastSource = model.Source;

            var Class = cbClass.SelectedItem as DRARELORBasicVO;
            if (Class == null) throw CreateError(model.Source, txtCode, code, 503, "", "未选择[班次]，请选择并重试！", showMsgBox: true);

            var Goods = cbGoods.SelectedItem as DRARELORBasicVO;
            if (Goods == null) throw CreateError(model.Source, txtCode, code, 503, "", "未选择[货物]，请选择并重试！", showMsgBox: true);

            // A failed result means the code is already in this session's history.
            // Delivery-sourced scans are let through despite that.
            var result = CircleArr.CheckBill(OpenTime, ScanKinds.Send, code.Trim());

            if (!result.Success
                && !CommonScanSource.Delivery.EqualIgnoreCase(new string[] { model.Source }))
            {
                throw CreateError(model.Source, txtCode, code, 500, "重复扫描的单号", CommonAppMsg.BillAlreadyExistsFormat, showMsgBox: true);
            }

            // Item1 false means the code breaks the format rule. Item1 true with Item2 false means
            // it is blacklisted. Only the blacklist case sets the message box flag.
            var rule = BaseDataUtil.CheckBillRules2(code, GlobalCfg.Regex);
            if (!rule.Item1)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号-" + code + "不符合规则。是否确认保存并上传？", showMsgBox: false);
            }
            else if (rule.Item1 && !rule.Item2)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号-" + code + "已经在黑名单中。是否确认保存并上传？", showMsgBox: true);
            }

            string nextSiteName = null;
            Tuple<string, string> site = null;
            DeliverSiteLineDTO deliverSiteLine = null;
            TruckLoadTaskDTO truckLoadTask = null;
            // In sorting mode the grid form returns the bill's delivery line, which supplies the
            // site, the truck and the sort port used at the end. Without a line carrying a site
            // code, site stays null and the check below rejects the scan.
            if (cxChkboxMultiCenter.Checked)
            {
                var deliverLine = frmBatchCenterCarGrid.GetSiteByBillAndSetTotal(code);
                if (deliverLine.IsNotNull() && deliverLine.SiteCode.IsNotNull())
                {
                    deliverSiteLine = deliverLine;
                    truckLoadTask = deliverSiteLine?.TruckDTO;
                    nextSiteName = deliverLine.SiteName;
                    site = new Tuple<string, string>(deliverLine.SiteCode, deliverLine.SiteName);
                }
            }
            else
            {
                // In normal mode the site is the tuple stored in the Tag by the Enter handler, not
                // the visible text. Typed but unconfirmed text therefore fails the check below.
                site = txtNextSite.Tag as Tuple<string, string>;
                nextSiteName = txtNextSite.Text?.Trim();
                if (site != null)
                {
                    // The truck control picks the current truck for the site and bill. It is
                    // called only when a site has been confirmed.
                    truckLoadTask = cUcSiteTruckControl.SetGetCurrentTruck(site.Item1, code);
                }
            }
            // All of these must be present: the tag code, the tag name and the box text, or in
            // sorting mode the line's name.
            if (site == null || site.Item1.IsNullOrEmpty() || nextSiteName.IsNullOrEmpty() || site.Item2.IsNullOrEmpty())
            {
                throw CreateError(model.Source, txtNextSite, code, 503, "", "下一站名称与代码内容不符合标准，请重新选择！", showMsgBox: true);
            }
            // The scan is refused without a truck task that has a load operation number. The
            // carSign of that task becomes the bill's Owner below.
            if (truckLoadTask.IsNull() || truckLoadTask.loadOperateNo.IsNull())
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号-" + code + "没有车签，请输入车签或者关联车次！", showMsgBox: true);
            }
            model.Code = code;
            model.Kind = ScanKinds.Send;
            model.LinkCode = site.Item1.Trim();
            model.Owner = truckLoadTask?.carSign;
            // Weight extras are read from the weight box, passing whether manual entry is enabled.
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);

            // 如果称重为空或者是0，那么从称重文本框中获取重量。
            if (model.Weight <= 0)
            {

                // A missing weight is taken from the weight box. The minimum is scaled by 1000
                // because weights are stored in thousandths of a kilogram: a MinWeight of 0.5
                // passes 500 here.
                model.Weight = GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000d);
            }

            // === 时间调整到时间服务器上 ===
            model.Time = GlobalCfg.GetSystemCurrentDate();

            // 当前扫描货物Code
            model.Goods = Goods.Code.Trim();
            // 班次
            model.Class = Class.Code.Trim();
            // 班次类型
            model.ClassType = Class.Code.Trim();

            // 超重校验
            if (!CommonScanSource.QuickReturn.EqualIgnoreCase(model.Source))
            {
                // The overweight check throws when it fails and is skipped for quick-return scans.
                // Setting2.WeightOverFlow of 1 is passed as its flag.
                SetWeightCheckOverFlowThrowException(this.txtWeight, model, Setting2.WeightOverFlow == 1);
            }
            // 运单服务校验
            var res = CommonCheckService.ComprehensiveCheck_One(new ZTCommonCheckModel(model, ""), 900);
            // rsp only decides whether the success sound plays. The status on the record comes
            // from the pre-validation result just below.
            var rsp = res.ResultKind == ResultKinds.Success;
            model.Message = res.Msg;
            // The view carries display names for the list, while the model keeps the codes. Remark
            // and Status on the model are copied from the view so both agree.
            var view = new BillView { UserName = null, LinkName = site.Item2 ?? null, GoodsName = Goods.Name, ClassName = Class.Name, Result = res.ResultKind, Message = res.Msg, Status = GetStatusForPreValidation(res.ResultKind) };
            model.Remark = view.Message;
            model.Status = view.Status.ToInt();
            // 如果是自动扫描，并且校验不通过暂停扫描，那么点击确定后要弹出操作界面
            if (!GetResultValidation(res) && CommonTools.IsAutoScan(model.Source) && Setting2.ErrorStopsSroll == 1)
            {
                // An automatic scan that fails validation stops the scan by throwing when
                // ErrorStopsSroll is 1. The error carries the model and view for the follow-up
                // screen.
                throw CreateErrorForAutoScanSaveDataWithView(txtCode, model, view, res, 503);
            }
            // When the history check returned an existing record, its Id is reused and the record
            // is updated in place. The list therefore keeps one row per code instead of gaining
            // another.
            if (result.BillModel.IsNotNull())
            {
                // 有重复单编辑一下，并且刷新界面显示
                model.Id = result.BillModel.Id;
                if (BillOperationService.UpdateModel(model))
                {
                    (view as BillModel).Copy(model);
                    DataService.Update(view);
                }
            }
            else
            {
                // A new record gets a fresh Id before copying, because BindView keys list rows by
                // Id.
                model.Id = ScanService.CreateId();
                (view as BillModel).Copy(model);
                DataService.Add(view);

                // 保存到数据库，并加入上传队列
                ScanService.AddToQueue(new[] { model });
            }
            // Non-success check results are pushed through ProcessResult, so the row shows the
            // failure straight away rather than waiting for an upload result.
            if (res.ResultKind != ResultKinds.Success)
            {
                ProcessResult(view.Status, new[] { model }, new[] { new BillResult { Id = model.Id, Code = model.Code, Kind = model.Kind, Message = view.Message, Result = view.Result, Voice = res.Voice } });
            }

            // The split message is sent only when the sort-line box is ticked; the layer is always
            // empty from here.
            SendSplitMessage(model, string.Empty);
            RefreshDGV(false);

            if (rsp)
                Common.SoundAlert.PlayRightSound();
            //预配载

            //分拣快件
            if (cxChkboxMultiCenter.Checked)
            {
                // Sorting mode loads onto the grid's truck for the line's sort port. Otherwise the
                // pre-load truck control takes the model.
                frmBatchCenterCarGrid.StartLoadTruck(deliverSiteLine?.SortPort, model);
            }
            else
            {
                cUcSiteTruckControl.StartLoadTruck(model);
            }
            return view;
        }

        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            // The list is redrawn only when DataService reports that at least one row changed.
            base.ProcessResult(status, bills, results);
            if (DataService.Apply(status, results) > 0)
            {
                RefreshDGV(false);
            }
        }

        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {
            var tbx = sender as TextBox;
            if (tbx == null) return;
            var txt = tbx.Text?.Trim() ?? "";
            // Typing into an empty box clears nothing here; stale suggestions stay until the next
            // non-empty lookup.
            if (txt.Length < 1) return;

            // Gives the suggestion list room once there are matches to show.
            this.txtNextSite.MinScrollHeight = 150;
            // No match removes both the suggestions and the display map.
            var lst = BisManService.GetSiteByParam(this.Basic, txt);
            if (lst == null || lst.Count == 0)
            {
                txtNextSite.BindingMaps = null;
                txtNextSite.DataSource = null;
                return;
            }
            const string split = "            =====            ";
            txtNextSite.SplitString = split;
            txtNextSite.DataSource = lst;
            // Each site code maps to its name and code joined by the separator. A site with Enable
            // 0 gets a third part marking it as an unavailable code. Distinct collapses repeated
            // entries before the keys are taken.
            txtNextSite.BindingMaps = lst.Distinct(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode, $"{item.SiteName}{split}{item.SiteCode}{(item.Enable == 0 ? $"{split}不可用的代码" : "")}")).ToDictionary(x => x.Key, x => x.Value);
        }

        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter confirms a site. An empty box clears the Tag and moves straight on to the
            // bill box.
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            var tbx = txtNextSite;
            var txt = txtCode;
            var tmp = tbx.Text?.Trim();
            if (tmp.IsNullOrEmpty())
            {
                tbx.Text = "";
                tbx.Tag = null;
                txt?.Focus();
                return;
            }
            var tag = tbx.Tag as Tuple<string, string>;
            try
            {
                // The lookup must return both a code and a name, and Ok must not be false;
                // otherwise the catch clears the box. The Tag tuple set next is what OnBuildModel
                // and GetFO read.
                var data = SiteService.GetSiteInfo(this.Basic, new SiteArrearsVO() { PreviewCode = tmp, isBlance = false, Feature = this.Feature });
                if (data == null || data.Code.IsNullOrEmpty() || data.Name.IsNullOrEmpty()) throw new Exception("未找到符合名称代码规则的网点信息。");
                if (data.Ok == false) { throw new Exception(data.Msg); }
                tbx.Text = data.Name;
                tbx.Tag = new Tuple<string, string>(data.Code, data.Name);
                // If the truck control rejects the site, the site is cleared again, so a site is
                // kept only when a truck can be bound to it.
                if (cUcSiteTruckControl.SetSiteToTruck(data.Code, data.Name, ""))
                {
                    txt?.Focus();
                }
                else
                {
                    tbx.Text = "";
                    tbx.Tag = null;
                    tbx.Focus();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "网点信息值不符合规则，请重新输入并点选。", false);
                tbx.Text = "";
                tbx.Tag = null;
                tbx.Focus();
            }
        }

        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            // On leaving, the text survives only if it equals the confirmed Tag name, ignoring
            // case. For example, with a Tag of ("A01", "Alpha"), "alpha" is kept while "Alph"
            // clears both text and Tag.
            var tbx = txtNextSite;
            var tmp = tbx.Text?.Trim() ?? "";
            tbx.Text = tmp;
            if (!tmp.IsNullOrEmpty())
            {
                var tag = tbx.Tag as Tuple<string, string>;
                if (tag != null && tmp.EqualIgnoreCase(tag.Item2))
                {
                    return;
                }
            }
            tbx.Text = "";
            tbx.Tag = null;
        }


        FrmBatchCenterCarGrid frmBatchCenterCarGrid;
        private void cxbtnBatchCenter_Click(object sender, EventArgs e)
        {
            // Nothing is shown when the grid cannot load its deliveries. A grid already shown once
            // is made visible again instead of shown a second time.
            if (!frmBatchCenterCarGrid.InitDeliveries())
            {
                return;
            }
            if (frmBatchCenterCarGrid.FormShowed)
            {
                frmBatchCenterCarGrid.Visible = true;
                return;
            }
            frmBatchCenterCarGrid.Show();
        }

        private void cxChkboxMultiCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (cxChkboxMultiCenter.Checked)
            {
                // Switching modes is refused while the other mode is in the middle of a delivery
                // operation, and RevokeOperation flips the box back.
                if (cUcSiteTruckControl.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("仅当按照未分拣预生成数据后，才能进行分拣发件!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeOperation();
                    return;
                }
                ChangePreSiteVisable(false);
                cUcSiteTruckControl.Visible = false;
                cxbtnBatchCenter.Visible = true;
                // With the next-site input hidden, the bill entry panel moves left to x 57.
                panelBillCnt.Location = new System.Drawing.Point(57, panelBillCnt.Location.Y);
            }
            else
            {
                if (frmBatchCenterCarGrid.IsSiteDeliveryCenterOperation())
                {
                    MessageBox.Show("分拣发件时不能打开预配载界面进行发件操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RevokeOperation();
                    return;
                }
                ChangePreSiteVisable(true);
                cUcSiteTruckControl.Visible = true;
                cxbtnBatchCenter.Visible = false;
                // Back in normal mode the panel sits 5 pixels right of the site box. With the
                // designer sizes that is 145 + 278 + 5 = 428.
                panelBillCnt.Location = new System.Drawing.Point(txtNextSite.Location.X + txtNextSite.Width + 5, panelBillCnt.Location.Y);
            }
            // 1 means sorting mode and 2 means normal; Load treats only 1 as sorting mode. The
            // setting is saved at once, and a save failure is logged and rethrown.
            int multiCenter = cxChkboxMultiCenter.Checked ? 1 : 2;
            try
            {
                Setting2.TruckToMultiCenter = multiCenter;
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("切换分拣模式发生不可预期的错误，" + ex));
                throw;
            }
        }

        private void ChangePreSiteVisable(bool visable)
        {
            label12.Visible = visable;
            label2.Visible = visable;
            txtNextSite.Visible = visable;
        }

        private void RevokeOperation()
        {
            // The handler is detached while the box is flipped back, so the revert neither re-runs
            // the checks nor saves the setting.
            this.cxChkboxMultiCenter.CheckedChanged -= cxChkboxMultiCenter_CheckedChanged;
            this.cxChkboxMultiCenter.Checked = !cxChkboxMultiCenter.Checked;
            this.cxChkboxMultiCenter.CheckedChanged += cxChkboxMultiCenter_CheckedChanged;
            return;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            MBOX.Show("如果网点当日录入快件有误或者需要作废，请在此菜单下进行作废并转换为WMS派件数据。", "温馨提示");

            // After the notice, the import window opens only if that submenu exists for the user.
            if (MainFormNewService.ExistSubMenu(CommonMenuNames.ImportDeleteBills))
            {
                using (var frmImport = new FrmImport(ScanKinds.Send, User, Basic, ScanService, Device, DataService, RefreshDGV))
                {
                    frmImport.ShowDialog();
                }
            }
        }

        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            // The four counters are refreshed from DataService before the rows are bound.
            base.RefreshInvokeUI(views);
            this.lblUploaded.Text = DataService.Success + "";
            this.lblUnUpload.Text = DataService.Ready + "";
            this.lblUploadFail.Text = DataService.Fail + "";
            this.lblUploadFatal.Text = DataService.Fatal + "";
            try
            {
                if (listView1.InvokeRequired)
                {
                    var mi = new MethodInvoker(() => BindView(views));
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
        /// 刷新控件
        /// </summary>
        /// <param name="views"></param>
        private void BindView(IList<BillView> views)
        {
            // New views become new rows. Existing rows, matched by the Id held in the row's name,
            // only get their weight, time, status and message updated. BeginUpdate and EndUpdate
            // wrap the loop to avoid a redraw per row.
            var lv = this.listView1;
            lv.BeginUpdate();
            if (views != null)
            {
                for (int i = 0; i < views.Count; i++)
                {
                    var view = views[i];
                    var key = $"{view.Id}";
                    var li = lv.Items.Find(key, false)?.FirstOrDefault();
                    if (li == null)
                    {
                        // New rows are inserted at index i, so their order follows the views list.
                        // Sub-item 0 is the Id under the zero-width first column.
                        li = lv.Items.Insert(i, key, key, null);
                        li.SubItems.Add($"{view.Code}");
                        li.SubItems.Add($"{view.Owner}");
                        // Weight is stored in thousandths of a kilogram: 1250 shows as 1.250.
                        li.SubItems.Add($"{(view.Weight / 1000d):n3}");
                        li.SubItems.Add($"{view.Time.ToFullString()}");
                        li.SubItems.Add($"{view.LinkName}-{view.LinkCode}");
                        li.SubItems.Add($"{view.LWH}");
                        li.SubItems.Add($"{view.GoodsName}");
                        li.SubItems.Add($"{view.ClassName}");
                        li.SubItems.Add($"{view.Status.GetDescription()}");
                        // The content column shows the message for succeeded or failed bills, or
                        // whenever a message exists. Otherwise it is left blank.
                        if (view.Status == BillStatus.Succeed
                            || view.Status == BillStatus.Failure
                            || view.Message.IsNotNull())
                        {
                            li.SubItems.Add($"{view.Message}");
                        }
                        else
                        {
                            li.SubItems.Add("");
                        }
                        li.Tag = view;
                    }
                    else
                    {
                        // Sub-items 9 and 10 are the status and content columns, matching the
                        // order in which new rows are filled.
                        var k = 9;
                        li.SubItems[3].Text = $"{view.Weight / 1000d:n3}";
                        li.SubItems[4].Text = $"{view.Time.ToFullString()}";
                        var tip = $"{view.Status.GetDescription()}";
                        li.SubItems[k++].Text = tip;
                        if (view.Status == BillStatus.Succeed
                            || view.Status == BillStatus.Failure
                            || view.Message.IsNotNull())
                        {
                            li.SubItems[k++].Text = $"{view.Message}";
                        }
                        else
                        {
                            li.SubItems[k++].Text = "";
                        }
                        // 根据状态修改行颜色
                        LvHelper.SetLvColorNew(view, li);
                    }
                }
                LvHelper.ProcessDel(views, lv);
            }
            lv.EndUpdate();
        }

        public ScanStatModel ScanStat()
        {
            // Seconds since Load. Anything over 864000, which is 10 days, is reported as 0.
            int cost = (int)(DateTime.Now - this.OpenTime).TotalSeconds;
            if (cost > 864000) cost = 0;
            // The scan count covers success, ready and failed bills. Fatal bills are not included.
            return new ScanStatModel()
            {
                Feature = Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = this.LastSource ?? "",
            };
        }

        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            // The link code is reported only for a confirmed site Tag; text alone gives an empty
            // code.
            var linkCode = "";
            if (txtNextSite.Tag is Tuple<string, string> site)
            {
                linkCode = site.Item1;
            }
            return new DeviceMonitorScanModel()
            {
                LinkCode = linkCode,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail,
            };
        }

        private void FrmScanSendNew_Resize(object sender, EventArgs e)
        {
            // The first column keeps the zero width set in the designer. The other ten are resized
            // by the given weights on every resize.
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[1], 15);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[2], 7);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[3], 7);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[4], 20);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[5], 10);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[6], 6);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[7], 6);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[8], 6);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[9], 8);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[10], 18);
        }
        private void cxSplitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The sort-line box can stay ticked only while the split-flow provider is in sort-line
            // operation.
            if (cxSplitCheckBox.Checked && !SplitFlowSenderProvider.SplitFlowOperationEnum.Equals(SplitFlowOperationEnum.FenJianXian))
            {
                MessageBox.Show("请先登录分检线!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cxSplitCheckBox.Checked = false;
            }
        }
        private void SendSplitMessage(BillModel billmodel, string layer)
        {
            // Nothing is sent unless the box is ticked and the bill has a code. The weight goes
            // out in kilograms to two decimals, so 1250 becomes "1.25".
            if (cxSplitCheckBox.Checked == false || Extensions.IsNull(billmodel) || Extensions.IsNull(billmodel.Code)) return;
            SplitFlowSenderProvider.SendMessage(new SplitFlowModelDetail()
            {
                Bill = billmodel.Code,
                Layer = layer,
                Time = billmodel.Time,
                WeightKG = (billmodel.Weight / 1000d).ToString("n2"),
                Status = true,
            });
        }
        private void label5_Click(object sender, EventArgs e)
        {

        }
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys that fail weight validation are swallowed. An Enter among them moves on to the
            // bill box for the next scan.
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                //下一单
                if (e.KeyChar == 13)
                {
                    this.txtCode.Focus();
                }
                e.Handled = true;
                return;
            }
        }

        private void txtWeight_Leave(object sender, EventArgs e)
        {
            ControlWeightKG(this.txtWeight);
        }
        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The scale cannot be enabled while that external process is running, so the box
                // is unticked again.
                if (cb_benable.Checked && ProcessTools.Exist(ProcessTools.SCH))
                {
                    MBOX.Show(MessageCommon.Weight_BalanceOpen, "提示");
                    cb_benable.Checked = false;
                    return;
                }
                if (cb_benable.Checked)
                {
                    this.txtWeight.Enabled = false;
                    // Scale and manual entry exclude each other. Unticking manual entry disables
                    // and clears the weight box through its own handler.
                    this.cbInputWeight.Checked = false;
                    // Subscribing before Open lets the first reading reach the weight box.
                    WeightStatic.WeightChanged += GetWeight;
                    WeightStatic.Open();
                }
                else
                {
                    // Turning the scale off clears the last reading so it is not reused for the
                    // next bill.
                    this.txtWeight.Text = "";
                    WeightStatic.WeightChanged -= GetWeight;
                    WeightStatic.Dispose();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        private void GetWeight(string value)
        {
            // Invoke writes the reading on the UI thread, whatever thread raises WeightChanged.
            this.Invoke(new Action(() => { this.txtWeight.Text = value; }));
        }

        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            try
            {
                // The scale is closed before the settings dialog, and if it was enabled, rerunning
                // the handler reopens it afterwards, with the new settings when the dialog returns OK.
                if (cb_benable.Checked)
                {
                    WeightStatic.WeightChanged -= GetWeight;
                }
                WeightStatic.Dispose();

                var frm = new FrmElectronicWeigher(Device, Factory);
                var da = frm.ShowDialog();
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

        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            if (cbInputWeight.Checked)
            {
                this.txtWeight.Enabled = true;
                // Ticking manual entry unticks the scale, which runs its handler and releases the
                // scale.
                cb_benable.Checked = false;
                this.txtWeight.Focus();
                if (!this.txtWeight.Text.IsNullOrEmpty())
                {
                    this.txtWeight.SelectAll();
                }
            }
            else
            {
                // Without manual entry or scale the box stays disabled and empty, so OnBuildModel
                // reads no weight from it.
                this.txtWeight.Enabled = false;
                this.txtWeight.Text = "";
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is considered; MultiSelect is off in the designer.
            var li = this.listView1.SelectedItems.OfType<ListViewItem>().FirstOrDefault();
            if (li == null) return;
            {
                if (MessageBox.Show("确定要删除当前选中的快递单信息吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {

                    var bis = new Services.BillInfoService();
                    try
                    {
                        if (li.Tag is BillView view)
                        {
                            int status = 0;
                            DeleteBillReqModel res = null;
                            // Bills still uploading cannot be deleted.
                            if (view.Status == BillStatus.Running)
                            {
                                MBOX.Show("处于上传中的单不能删除，请等待上传完成后再删除！", "提示");
                                return;
                            }
                            // The bill is deleted from storage first and then from the in-memory
                            // list before redrawing. A failure in either step shows the network
                            // message.
                            BillOperationService.DeleteModel(new BillModel { Id = view.Id, Code = view.Code });
                            DataService.Remove(view);
                            RefreshDGV(false);
                            XTrace.WriteLine($"status：{status}，{JsonNetHelper.SerializeObject(res)}");
                        }
                    }
                    catch (Exception ex)
                    {
                        XTrace.WriteException(new Exception($"删除失败：{ex}"));
                        MessageBox.Show("删除失败，请检查网络状态", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var items = this.listView1.SelectedItems;
            if (items.Count <= 0) return;
            var li = items.OfType<ListViewItem>().FirstOrDefault();
            if (li == null) return;
        }

        //获取班次及下一站相关数据
        public CommonScanFO GetFO()
        {
            // The site is saved only when there is text and a confirmed tuple in the Tag.
            CommonScanFO fo = new CommonScanFO();
            if (!txtNextSite.Text.IsNullOrEmpty())
            {
                if (txtNextSite.Tag is Tuple<string, string>)
                {
                    Tuple<string, string> siteSign = txtNextSite.Tag as Tuple<string, string>;
                    fo.NextSiteCode = siteSign.Item1;
                    fo.NextSiteName = siteSign.Item2;
                }
            }
            fo.Goods = Extensions.IsNull(cbGoods.SelectedItem) ? null : (DRARELORBasicVO)cbGoods.SelectedItem;
            fo.Classes = Extensions.IsNull(cbClass.SelectedItem) ? null : (DRARELORBasicVO)cbClass.SelectedItem;
            // No selection is saved as 0.
            fo.UploadTimeTick = int.Parse(Extensions.IsNull(comBoxUploadSecond.SelectedItem) ? "0" : comBoxUploadSecond.SelectedItem.ToString());
            // The truck line is saved so SetFO can bind the restored site to the same line.
            fo.LineNumber = cUcSiteTruckControl.CurrentTruckLine()?.lineNumber;
            return fo;
        }

        public void SetFO(CommonScanFO fo)
        {
            cbGoods.SelectedItem = fo.Goods;
            cbClass.SelectedItem = fo.Classes;
            // The site and the truck binding are restored only when both code and name were saved.
            if (!fo.NextSiteCode.IsNullOrEmpty() && !fo.NextSiteName.IsNullOrEmpty())
            {
                txtNextSite.Text = fo.NextSiteName;
                txtNextSite.Tag = new Tuple<string, string>(fo.NextSiteCode, fo.NextSiteName);
                cUcSiteTruckControl.SetSiteToTruck(fo.NextSiteCode, fo.NextSiteName, fo.LineNumber);
            }
            // A value that is not in the list, such as 0, gives -1 and clears the selection.
            // Leaving index 0 raises SelectedIndexChanged, which then falls back to 5 seconds.
            comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString());
        }

        /// <summary>
        /// Keeps MouseEnter from adding the goods box as a filter more than once before it is
        /// removed.
        /// </summary>
        private bool IsAddMessageFilter_Goods = false;

        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Goods)
            {
                return;
            }
            else
            {
                IsAddMessageFilter_Goods = true;
                Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
            }
        }
        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            // Leaving or losing focus removes the filter and resets the flag, so the next entry
            // adds it again.
            Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
            IsAddMessageFilter_Goods = false;
        }

        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            cbGoods_MouseLeave(sender, null);
        }

        private bool IsAddMessageFilter_Class = false;

        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Class)
            {
                return;
            }
            else
            {
                IsAddMessageFilter_Class = true;
                Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
            }
        }
        private void cbClass_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
            IsAddMessageFilter_Class = false;
        }

        private void cbClass_LostFocus(object sender, EventArgs e)
        {
            cbClass_MouseLeave(sender, null);
        }

        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a positive selected number overrides the default of 5 seconds.
            int time2 = 5;
            int selected = (comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt();
            if (selected > 0)
            {
                time2 = selected;
            }
            XTrace.WriteLine($"设置扫描快件重复上传时间{time2}");
            SetUploadSeconds(time2);
        }

        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {

            this.ExportData();

        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            ShowScanFromDilaog();
        }

        /// <summary>
        /// 预配载处理结果 事件
        /// </summary>
        /// <param name="args"></param>
        void CurrentTruckCompleted(string args)
        {
            //清理预配载信息
            ucSiteWeightControl.SetServiceAndStartTicks(null, null);
        }

        /// <summary>
        /// 输入中触发
        /// </summary>
        void InputingELUWeight()
        {
            //清理预配载信息
            ucSiteWeightControl.SetServiceAndStartTicks(null, null);
        }

        /// <summary>
        ///  预配载任务创建事件
        /// </summary>
        /// <param name="task"></param>
        void TaskCreatedAction(CreateTruckTaskVO task)
        {
            // Empty site and bill arguments fetch the running truck without choosing one. A
            // running truck and a confirmed next site are both needed; otherwise the weight panel
            // is cleared. The license sent is the tail truck number when present, else the truck
            // number.
            var currentTruck = cUcSiteTruckControl.SetGetCurrentTruck("", "");
            var txtNextSite_Tag = txtNextSite.Tag as Tuple<string, string>;
            if (Extensions.IsNull(currentTruck) || Extensions.IsNull(txtNextSite_Tag))
            {
                ucSiteWeightControl.SetServiceAndStartTicks(null, null);
                XTrace.WriteLine("获取运行中的车辆信息失败" + Newtonsoft.Json.JsonConvert.SerializeObject(currentTruck));
                return;
            }
            ucSiteWeightControl.SetServiceAndStartTicks(this.CommonCheckService, new QueryCarWeightParam
            {
                loadOperateNo = currentTruck.loadOperateNo,
                truckSeal = currentTruck.carSign,
                nextSiteCode = $"{txtNextSite_Tag.Item1}",
                siteType = 1,
                truckLicense = currentTruck.tailTruckNumber.IsNotNull() ? currentTruck.tailTruckNumber : currentTruck.truckNumber,

            });
        }
    }
}
