/*
 * Runs a combined pickup-and-dispatch scan screen. Each waybill code entered in txtCode becomes
 * two records: a Receipt record for the confirmed courier and a Send record to the confirmed next
 * site on the current truck. The courier and next-site boxes look up candidates as the user types,
 * confirm a choice on Enter, and keep it in their Tag tuples. OnBuildModel reads those tags, and
 * GetFO/SetFO save and restore them through ScanFormHistoryService. A timer and a background loop
 * keep the bill list and the backlog banner current, and ProcessResult feeds upload outcomes back
 * into DataService. The multi-center checkbox switches between the next-site box with the truck
 * control and the batch center grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using NewLife;
using NewLife.Data;
using NewLife.Log;
using NewLife.Serialization;
using Newtonsoft.Json;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Models.Req;
using CxFlatUI;
using CxFlatUI.Controls;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.ClientData.AppServices;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// Implements IScanStatHandler through ScanStat and IDeviceMonitor through
    /// GetDeviceMonitorData; both report counts taken from the shared DataService.
    /// </summary>
    public class FrmReceiptSendNoLine : BaseScanForm, DRARELOR.Scan.Client.Services.IScanStatHandler, DRARELOR.Scan.Client.Services.IDeviceMonitor
    {
        /// <summary>
        /// Backing field for Setting2. The scanning constructor fills it from Setting2.Current.
        /// Load reads HistoryCount, GetConfig reads Overstock and OverstockWarnCount, OnBuildModel
        /// reads MinWeight and WeightOverFlow, and the multi-center toggle reads and writes
        /// TruckToMultiCenter.
        /// </summary>
        private Setting2 _setting2;
        public Setting2 Setting2
        {
            get { return _setting2; }
            set { _setting2 = value; }
        }

        /// <summary>
        /// 文本
        /// </summary>
        string textstr = "";
        /** <summary>
        滚动标记
        </summary> **/
        bool rolling;
        /// <summary>
        /// Set in Load from GlobalCfg's system date. CircleArr.CheckBill receives it, and ScanStat
        /// uses it to work out the elapsed time.
        /// </summary>
        DateTime OpenTime;

        /// <summary>
        /// Holds the Source of the most recent model passed to OnBuildModel, including rejected
        /// ones, and ScanStat reports it.
        /// </summary>
        string LastSource = "";

        /// <summary>
        /// Created by SetMultipleCenterTruckVisable at the end of Load, so it is null before then.
        /// The multi-center branches of OnBuildModel and the checkbox handler dereference it.
        /// </summary>
        private FrmBatchCenterCarNoLineGrid frmBatchCenterCarGrid;

        private static object lockObj = new object();

        /// <summary>
        /// Delegate type that ShowLbl uses to marshal GetConfig onto the UI thread.
        /// </summary>
        private delegate void show();

        /// <summary>        
        /// 无布局构造函数
        /// </summary>
        public FrmReceiptSendNoLine()
        {
            // Builds only the designer controls. The combo-box hover handlers, Setting2 and the
            // refresh timer are set up only by the other constructor.
            InitializeComponent();
        }

        public FrmReceiptSendNoLine(DRARELOR.Scan.Client.Services.IScanService scan) : base(scan)
        {
            // Starting banner text. GetConfig replaces it only while Setting2.Overstock is 1.
            textstr = @I18N.GetString("ScanReceipt.LblOverstock.Normal");
            LastSource = "";
            InitializeComponent();

            // These handlers install and remove each combo box as an application message filter.
            // Cus_Closing detaches them once the close is confirmed.
            cbGoods.MouseEnter += cbGoods_MouseEnter;
            cbGoods.MouseLeave += cbGoods_MouseLeave;
            cbGoods.LostFocus += cbGoods_LostFocus;
            cbClass.MouseEnter += cbClass_MouseEnter;
            cbClass.MouseLeave += cbClass_MouseLeave;
            cbClass.LostFocus += cbClass_LostFocus;
            // Captured once. Later changes to Setting2.Current are not seen unless this property
            // is reassigned.
            Setting2 = Setting2.Current;

            // This timer runs on a thread-pool thread and is stopped and disposed when the form
            // is disposed. RefreshDGV is called every 3 seconds for the form's whole lifetime.
            var refreshDgvTime = new System.Timers.Timer(3000);
            refreshDgvTime.Elapsed += new System.Timers.ElapsedEventHandler((s, e) => RefreshDGV(false));
            refreshDgvTime.Start();
            this.Disposed += (s, e) => { refreshDgvTime.Stop(); refreshDgvTime.Dispose(); };
        }

        private void ScanReceipt_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine("{0}界面打开", this.Feature);
            // ScanStat subtracts this from DateTime.Now, so any gap between the system date and
            // the local clock appears in the reported cost.
            this.OpenTime = GlobalCfg.GetSystemCurrentDate();
            this.comBoxUploadSecond.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Index 0 is the "5" item. Setting it raises comBoxUploadSecond_SelectedIndexChanged,
            // which applies a 5 second upload interval until SetFO restores a saved one.
            this.comBoxUploadSecond.SelectedIndex = 0;

            this.cxChkboxMultiCenter.Visible = true;
            // The duplicate-check history size is HistoryCount only when it lies in 1..1000,
            // otherwise 1000. For example, 0 gives 1000, 300 gives 300 and 5000 gives 1000.
            int cap = 1000;
            int histCount = Setting2.HistoryCount;
            if (histCount > 0 && histCount < 1001) { cap = histCount; }
            // CircleArr holds the per-feature code keys that OnBuildModel uses to reject repeated
            // scans.
            this.CircleArr = new CircleArrHelper(cap);
            BindGoods(this.cbGoods);
            BindClasses(this.cbClass);
            BaseScanForm.CheckDefault_GoodsClasses(this.cbGoods, this.cbClass);
            // Starts the endless background loop that repaints the banner every 400 ms.
            this.ShowLbl();
            this.ScanService.ShowErrorMsg(this.labelStart);

            // The three truck-control callbacks below keep ucSiteWeightControl in step: typing and
            // completion reset it with nulls, and a created task starts it with the truck and
            // next-site details.
            this.cUcSiteTruckControl.InitialationControl(this.Feature);
            this.cUcSiteTruckControl.InputingTiggerAction += () =>
            {
                this.ucSiteWeightControl.SetServiceAndStartTicks(null, null);
            };
            this.cUcSiteTruckControl.CompletedAction += (args) =>
            {
                this.ucSiteWeightControl.SetServiceAndStartTicks(null, null);
            };
            this.cUcSiteTruckControl.TaskCreatedAction += (task) =>
            {

                // Empty arguments fetch the truck already held by the truck control, without
                // choosing a site or bill.
                TruckLoadTaskDTO truck = cUcSiteTruckControl.SetGetCurrentTruck("", "");
                var nextSiteTag = txtNextSite.Tag as Tuple<string, string, bool>;
                // Both a truck and a confirmed next-site tag are needed to query the weight.
                // Otherwise the weight control is reset and the truck is logged.
                if (truck.IsNull() || nextSiteTag.IsNull())
                {
                    ucSiteWeightControl.SetServiceAndStartTicks(null, null);
                    XTrace.WriteLine("线路信息:{0}", JsonConvert.SerializeObject(truck));
                    return;
                }
                ucSiteWeightControl.SetServiceAndStartTicks(CommonCheckService, new QueryCarWeightParam()
                {
                    loadOperateNo = truck.loadOperateNo,
                    truckSeal = truck.carSign,
                    nextSiteCode = nextSiteTag.Item1.ToString(),
                    siteType = 1,
                    truckLicense = truck.tailTruckNumber.IsNotNull() ? truck.tailTruckNumber : truck.truckNumber
                });
            };

            // Restores the fields saved by Cus_Closing. Focus starts on the courier box and moves
            // to txtCode only when a courier code was saved.
            var fo = ScanFormHistoryService.Get(this.Feature);
            this.tbxRecMan.Focus();
            if (fo != null)
            {
                if (fo.RecUserCode.IsNotNull())
                {
                    this.txtCode.Focus();
                }
                SetFO(fo);
            }
            // Must run after SetFO. Checking the box can raise cxChkboxMultiCenter_CheckedChanged,
            // which needs both the grid this creates and the restored site. Because the designer
            // leaves the box unchecked, a stored value other than 1 changes nothing and no config
            // is written.
            SetMultipleCenterTruckVisable();
        }

        /// <summary>
        /// 当程序关闭时触发
        /// </summary>
        public override bool Cus_Closing()
        {
            // Ready plus Fail counts bills not yet uploaded. For example, 3 ready and 2 failed
            // prompts with 5, and answering No returns false so the form stays open.
            var NotUpload = DataService.Ready + DataService.Fail;
            if (NotUpload > 0 && MessageBox.Show(string.Format("还有{0}件未上传完成，仍要退出？", NotUpload), "确认退出", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return false;
            // These handlers are detached only after the close is confirmed.
            cbGoods.MouseEnter -= cbGoods_MouseEnter;
            cbGoods.MouseLeave -= cbGoods_MouseLeave;
            cbGoods.LostFocus -= cbGoods_LostFocus;
            cbClass.MouseEnter -= cbClass_MouseEnter;
            cbClass.MouseLeave -= cbClass_MouseLeave;
            cbClass.LostFocus -= cbClass_LostFocus;
            // Saves the current courier, next site, goods, class and upload interval so the next
            // Load can restore them.
            var fo = GetFO();
            ScanFormHistoryService.Set(this.Feature, fo);
            // The scale feed is unsubscribed and disposed on every confirmed close, whether or not
            // the balance checkbox is on.
            WeightStatic.WeightChanged -= GetWeight;
            WeightStatic.Dispose();
            return true;
        }

        /// <summary>   
        /// 刷新底部数据显示   
        /// </summary>   
        public void ShowLbl()
        {
            // Loops on a pool thread until panelrolling is disposed, invoking GetConfig on the UI
            // thread every 400 ms. GetConfig runs only when InvokeRequired is true. Any exception,
            // such as the panel being disposed between the check and Invoke, ends the loop
            // silently.
            Task.Run(() =>
            {
                try
                {
                    while (!panelrolling.IsDisposed)
                    {
                        if (panelrolling.InvokeRequired)
                        {
                            panelrolling.Invoke(new show(GetConfig));
                        }
                        System.Threading.Thread.Sleep(400);
                    }
                }
                catch { }
            });
        }

        /// <summary>   
        /// 获取并处理标牌信息   
        /// </summary>   
        private void GetConfig()
        {
            try
            {
                // When Overstock is not 1, textstr and rolling keep their last values, which start
                // as the normal text and false.
                if (Setting2.Overstock == 1)
                {
                    var waitcount = DataService.Fail + DataService.Ready;
                    var warncount = Setting2.OverstockWarnCount;
                    // Warns once the backlog reaches the threshold. With a warn count of 100 and
                    // 120 pending, the warning shows 120 and scrolling starts.
                    if (waitcount >= warncount)
                    {
                        textstr = string.Format(@I18N.GetString("ScanReceipt.LblOverstock.Warn"), waitcount);
                        rolling = true;
                    }
                    else
                    {
                        textstr = @I18N.GetString("ScanReceipt.LblOverstock.Normal");
                        // Leaving warning mode parks labelStart at the left edge and labelEnd one
                        // panel width to its right.
                        labelStart.Left = 0;
                        labelEnd.Left = panelrolling.Width;
                        rolling = false;
                    }
                }

                // labelStart always shows the text. labelEnd is blanked and filled again only
                // while rolling, so only one copy is visible when not scrolling.
                labelStart.Text = textstr;
                labelEnd.Text = "";
                if (rolling)
                {
                    labelEnd.Text = textstr;
                    // Each tick moves the text 10 px left, which is 25 px per second at 400 ms.
                    // labelEnd trails exactly one panel width to the right.
                    labelStart.Left = labelStart.Left - 10;
                    labelEnd.Left = labelStart.Left + panelrolling.Width;
                    // When labelStart has fully left the view it jumps to labelEnd's place. With
                    // panel width 900 and label width 426, this happens at Left -430 after 43
                    // ticks: labelStart moves to 470 and labelEnd to 1370.
                    if (labelStart.Left + labelStart.Size.Width <= 0)
                    {
                        labelStart.Left = labelEnd.Left;
                        labelEnd.Left = labelStart.Left + panelrolling.Width;
                    }
                }
            }
            catch (Exception ex) { XTrace.WriteException(ex); }
        }

        /// <summary>
        /// 运单号码框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by Rule1 are swallowed, but control characters such as Backspace
            // and Enter pass through.
            if (!InputTBXHelper.Rule1(e.KeyChar)) { e.Handled = !char.IsControl(e.KeyChar); return; }

            // Marks the start of a new entry when the box is empty or the stamp was never set. A
            // default DateTime has a year below 2000.
            if (this.txtCode.Text.IsNullOrEmpty() || this._KeyPressStart.Year < 2000)
            {
                this._KeyPressStart = DateTime.Now;
            }

            // Only Enter submits. Other accepted keys just type into the box.
            if (e.KeyChar != '\r') return;
            e.Handled = true;

            try
            {
                // On success the box is cleared for the next scan. On any exception the text stays
                // so it can be corrected.
                this.BuildModel(new BillModel() { Source = "扫描枪" });
                this.txtCode.Clear();
            }
            catch (Exception ex)
            {
                XTrace.WriteLine(this.txtCode.Text + " " + ex.Message);
                // Errors carrying a control show a message box only when ShowMsgBox is set, then
                // focus that control and select its text if it is a CxFlatTextBox. Any other
                // exception always shows a box and reselects txtCode.
                if (ex is ControlException exx)
                {
                    if (exx.ShowMsgBox)
                        MessageBox.Show(ex.Message, "单号校验", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (exx.Control is CxFlatTextBox exxTbx)
                    {
                        exxTbx.SelectAll();
                        exxTbx.Focus();
                    }
                    else
                        exx.Control.Focus();
                }
                else
                {
                    MessageBox.Show(ex.Message, "单号校验", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtCode.SelectAll();
                    this.txtCode.Focus();
                }
            }
        }

        protected override BillView OnBuildModel(BillModel model)
        {
            // Null model or blank code returns null without touching the list. model.Code is used
            // first and the typed text otherwise.
            if (model == null) return null;
            string code = model.Code?.Trim();
            if (code.IsNullOrEmpty()) code = this.txtCode.Text?.Trim();
            if (code.IsNullOrWhiteSpace()) return null;

            code = InputTBXHelper.ReplaceUnsafeCharacter(code);
            // The label and LastSource are updated before validation, so a rejected code still
            // shows as current and counts as the last source.
            this.lblCode.Text = string.Format("当前单号：{0}", code);

            XTrace.WriteLine("code:{0},Weight:{1},单号:{2},source:{3}", code, model.Weight, model.Id, model.Source);
            LastSource = model.Source;
            #region 数据初始化
            // Class and goods must be DRARELORBasicVO items selected in their combo boxes. Either
            // missing throws error 503 aimed at txtCode.
            DRARELORBasicVO classInfo = this.cbClass.SelectedItem as DRARELORBasicVO;
            if (classInfo == null)
                throw this.CreateError(model.Source, this.txtCode, code, 503, "", "班次无效", true);

            DRARELORBasicVO goodsInfo = this.cbGoods.SelectedItem as DRARELORBasicVO;
            if (goodsInfo == null)
                throw this.CreateError(model.Source, this.txtCode, code, 503, "", "货物类型无效", true);

            string bisManName = this.tbxRecMan.Text?.Trim();
            var bisManCodeTag = this.tbxRecMan.Tag as Tuple<string, string>;
            // The courier must be confirmed: the Tag tuple needs a code and a name, and the name
            // must equal the trimmed text exactly. This check uses != rather than the
            // case-insensitive match used on Leave.
            if (bisManCodeTag == null || bisManCodeTag.Item1.IsNullOrEmpty()
                || bisManName.IsNullOrEmpty() || bisManCodeTag.Item2.IsNullOrEmpty()
                || bisManCodeTag.Item2 != bisManName)
            { throw this.CreateError(model.Source, this.tbxRecMan, code, 503, "", "收件员无效", true); }

            // The key depends only on Feature and the code. A hit means the code was already sent
            // in this session and is rejected with error 500. The key is added only when a new
            // Send record is queued.
            string cirCleItem = CommonTools.GetCircleItem(Feature, code);
            if (this.CircleArr.Contains(cirCleItem))
                throw this.CreateError(model.Source, this.txtCode, code, 500, @I18N.GetString("ScanReceipt.T500"), @I18N.GetString("ScanReceipt.M500"));

            var rule = GlobalCfg.Regex;
            // Item1 false means the code fails the bill pattern. Item1 true with Item2 false means
            // a valid pattern that is not a company code. Both throw error 500.
            var checkResult = BaseDataUtil.CheckBillRules2(code, rule);
            if (!checkResult.Item1)
            { throw this.CreateError(model.Source, this.txtCode, code, 500, "", $"单号【{code}】无效"); }
            if (checkResult.Item1 && !checkResult.Item2)
            { throw this.CreateError(model.Source, this.txtCode, code, 500, "", $"单号【{code}】不是公司单号"); }

            string sendMan = null;
            Tuple<string, string, bool> nextSiteTag = null;
            DeliverSiteLineDTO deliverSite = null;
            TruckLoadTaskDTO currentTruck = null;
            // In multi-center mode the grid resolves the site from the bill and the truck comes
            // from that delivery. A result without SiteCode leaves the tag null, so the next-site
            // check below rejects the scan.
            if (this.cxChkboxMultiCenter.Checked)
            {
                var d = this.frmBatchCenterCarGrid.GetSiteByBillAndSetTotal(code);
                if (d.IsNotNull() && d.SiteCode.IsNotNull())
                {
                    deliverSite = d;
                    currentTruck = deliverSite?.TruckDTO;

                    sendMan = d.SiteName;
                    nextSiteTag = new Tuple<string, string, bool>(d.SiteCode, d.SiteName, true);
                }
            }
            else
            {
                sendMan = this.txtNextSite.Text?.Trim();
                nextSiteTag = this.txtNextSite.Tag as Tuple<string, string, bool>;
                // In single-site mode the truck is looked up for the confirmed site code and this
                // bill, and stays null when no site is confirmed.
                currentTruck = nextSiteTag == null ? null : this.cUcSiteTruckControl.SetGetCurrentTruck(nextSiteTag.Item1, code);
            }

            // The tag name must equal the site text. In multi-center mode both come from the same
            // SiteName, so only a missing code or name fails here.
            if (nextSiteTag == null || nextSiteTag.Item1.IsNullOrEmpty()
                || sendMan.IsNullOrEmpty() || nextSiteTag.Item2.IsNullOrEmpty()
                || nextSiteTag.Item2 != sendMan)
            { throw this.CreateError(model.Source, this.txtNextSite, code, 503, "", "下一站不存在", true); }

            // A truck with a load operation number is required for both records. At this point
            // currentTruck is non-null, so carSign always comes from it.
            if (currentTruck.IsNull() || currentTruck.loadOperateNo.IsNull())
                throw this.CreateError(model.Source, this.txtCode, code, 500, "", $"单号【{code}】操作失败");

            string carSign = currentTruck.IsNotNull() ? currentTruck.carSign : "";


            // The Receipt record carries the courier code and clears LinkCode and EndCode. Each
            // scan receives a fresh id from ScanService.
            model.Code = code;
            model.Id = ScanService.CreateId();
            model.Kind = ScanKinds.Receipt;
            model.UserCode = bisManCodeTag.Item1.Trim();
            model.LinkCode = null;
            model.EndCode = null;
            SetModelWeightExtendInfo(model, this.txtWeight.Enabled, this.txtWeight.Text);
            // Falls back to the typed weight when no extended weight was set. Weights are stored
            // in thousandths of a kilogram, so MinWeight is scaled by 1000 and BindView divides by
            // 1000. For example, 1250 shows as 1.25.
            if (model.Weight <= 0)
            {
                model.Weight = GetWeightValue(this.txtWeight.Text, this.Setting2.MinWeight * 1000);
            }
            // The receipt time is set 5 seconds before the send time set further down, so the
            // receipt is always the earlier of the pair.
            model.Time = GlobalCfg.GetSystemCurrentDate().AddSeconds(-5);
            model.Goods = goodsInfo.Code.Trim();
            model.Class = classInfo.Code.Trim();
            model.ClassType = classInfo.Code.Trim();
            // Scans whose source is BRUSH_BAR skip the weight overflow check. Otherwise
            // WeightOverFlow equal to 1 decides the check's mode.
            if (!model.Source.EqualIgnoreCase(new string[] { ScanSource.BRUSH_BAR }))
            {
                SetWeightCheckOverFlowThrowException(txtWeight, model, 1 == this.Setting2.WeightOverFlow);
            }
            // The view holds display names. The Send view copies it first, so both rows show the
            // same courier, goods and class names.
            BillView view = new BillView
            {
                UserName = bisManCodeTag.Item2,
                LinkName = null,
                GoodsName = goodsInfo.Name,
                ClassName = classInfo.Name
            };
            #region 揽件数据上传 
            // Bag codes get no Receipt record, only the Send record below.
            if (!BaseDataUtil.IsBagBillCode(code, rule))
            {
                // If CheckBill finds an earlier Receipt for this code since OpenTime, that
                // record's id is reused and it is updated in place. The view changes only when
                // UpdateModel succeeds. Otherwise the model is queued for upload and added as a
                // new row.
                var fs = CircleArr.CheckBill(this.OpenTime, model.Kind, model.Code.Trim());
                if (fs.Success && fs.BillModel.IsNotNull())
                {
                    model.Id = fs.BillModel.Id;
                    if (BillOperationService.UpdateModel(model))
                    {
                        view.Copy(model);
                        DataService.Update(view);
                    }
                }
                else
                {

                    ScanService.AddToQueue(new BillModel[] { model });
                    view.Copy(model);

                    DataService.Add(view);

                }
            }
            #endregion
            #region 派件数据

            // The Send record starts as a copy of the receipt and then clears the courier, takes
            // the current time and a new id, and links to the next site. The truck's car sign goes
            // into Owner, which BindView shows in the car sign column.
            var model2 = new BillModel();
            model2.Copy(model);
            model2.UserCode = "";
            model2.Time = GlobalCfg.GetSystemCurrentDate();
            model2.Id = ScanService.CreateId();
            model2.Kind = ScanKinds.Send;
            model2.LinkCode = nextSiteTag.Item1;
            model2.Owner = carSign;

            // The same update-or-add rule applies to Send records, checked independently of the
            // Receipt result.
            var ffs = CircleArr.CheckBill(this.OpenTime, model2.Kind, model2.Code.Trim());

            var view2 = new BillView();
            if (ffs.Success && ffs.BillModel.IsNotNull())
            {
                model2.Id = ffs.BillModel.Id;
                if (BillOperationService.UpdateModel(model2))
                {
                    // Copy order matters: the receipt view supplies the names, then LinkName is
                    // set, then model2 overwrites the id, kind, time and codes.
                    view2.Copy(view);
                    view2.LinkName = nextSiteTag.Item2;
                    view2.Copy(model2);

                    DataService.Update(view2);

                }
            }
            else
            {

                ScanService.AddToQueue(new BillModel[] { model2 });

                view2.Copy(view);
                view2.LinkName = nextSiteTag.Item2;
                view2.Copy(model2);
                DataService.Add(view2);
                // Only a newly queued Send adds the duplicate key. The update path leaves
                // CircleArr unchanged.
                CircleArr.Add(cirCleItem);

            }
            #endregion   
            #endregion

            this.RefreshDGV(false);
            SoundAlert.PlayRightSound();

            // Loading is started on the grid's sort port in multi-center mode, or on the truck
            // control otherwise, with the Receipt model.
            if (this.cxChkboxMultiCenter.Checked)
            {
                frmBatchCenterCarGrid.StartLoadTruck(deliverSite?.SortPort, model);
            }
            else
            {
                cUcSiteTruckControl.StartLoadTruck(model);
            }

            // Returns the receipt-side view, even when the code was a bag code and only a Send
            // record was created.
            return view;
        }

        /// <summary>
        /// 处理返回结果，并填充到视图
        /// </summary>
        /// <param name="status"></param>
        /// <param name="bills"></param>
        /// <param name="results"></param>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            // The base result handling runs first. The list is redrawn only when DataService
            // reports at least one changed entry.
            base.ProcessResult(status, bills, results);
            if (this.DataService.Apply(status, results) > 0)
            {
                this.RefreshDGV(false);
            }
        }

        private void tbxRecMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            CxAutoCompleteTextBox sdr = this.tbxRecMan;

            CxAutoCompleteTextBox nextsdr = this.txtNextSite;
            try
            {
                string bisManName = sdr.Text?.Trim() ?? "";

                // Rule2 receives the trimmed text and a 20 character limit. Any key it rejects is
                // swallowed, including control keys.
                if (!InputTBXHelper.Rule2(e.KeyChar, bisManName, 20))
                {
                    e.Handled = true;
                    return;
                }

                if (e.KeyChar != '\r') return;
                e.Handled = true;
                sdr.Text = bisManName;

                // An empty courier box is accepted without lookup and focus moves to the next-site
                // box.
                if (bisManName.IsNullOrWhiteSpace())
                { nextsdr.Focus(); return; }

                // The tag is read here as the same 2-item tuple that a confirmed courier is
                // stored as further down.
                var oldCodeOjb = sdr.Tag as Tuple<string, string>;
                // Re-pressing Enter on an already confirmed courier (name matched
                // case-insensitively) skips the server lookup.
                if (oldCodeOjb != null && oldCodeOjb.Item2.EqualIgnoreCase(new string[] { bisManName }))
                {
                    sdr.Text = oldCodeOjb.Item2;
                    nextsdr.SelectAll();
                    nextsdr.Focus(); return;
                }

                // The DataSource comes from the last KeyUp search. An exact code match flagged
                // Unknown is refused before any server call.
                if (sdr.DataSource.IsNotNull())
                {
                    var findObj = (sdr.DataSource as List<BisUserInfoDTO>).FirstOrDefault(item => item.Code == bisManName && item.ResType == ResTypeEnum.Unknown);
                    if (findObj.IsNotNull())
                    {
                        MBOX.ShowForBasicData("收件员" + findObj.Name + "不能使用", "提示信息", false);
                        sdr.Text = "";
                        sdr.Tag = null;
                        sdr.Focus();
                        return;
                    }
                }

                // The server check throws for each unusable state: not found, arrears, unknown,
                // service error, or missing code or name. The catch shows the message and clears
                // both text and tag.
                var entity = BisManService.GetUser_Arrearage(Basic, bisManName);
                if (entity == null)
                {
                    throw new Exception("收件员不能使用！");
                }
                else if (entity.ResType == ResTypeEnum.Arrearage)
                {
                    throw new Exception("收件员欠费状态：" + entity.Msg);
                }
                else if (entity.ResType == ResTypeEnum.Unknown)
                {
                    throw new Exception("收件员状态：" + entity.Msg);
                }
                else if (entity.ResType == ResTypeEnum.R404)
                {
                    throw new Exception("收件员服务异常！");
                }
                else if (entity.Code.IsNullOrEmpty() || entity.Name.IsNullOrEmpty())
                {
                    throw new Exception("收件员信息不能使用");
                }
                sdr.Text = entity.Name;
                // A confirmed courier is stored as (code, name). OnBuildModel, Leave and GetFO all
                // rely on this 2-item tuple.
                sdr.Tag = Tuple.Create(entity.Code, entity.Name);
                // Moves focus forward in tab order, wrapping at the end.
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "提示信息", false);
                sdr.Text = "";
                sdr.Tag = null;
                sdr.Focus();
            }
        }

        private void tbxRecMan_Leave(object sender, EventArgs e)
        {
            CxAutoCompleteTextBox sdr = this.tbxRecMan;

            string bisManName = sdr.Text?.Trim() ?? "";
            sdr.Text = bisManName;
            // Keeps the text only while it still matches the confirmed name, ignoring case.
            // Anything else, including an empty box, clears both text and tag, so unconfirmed
            // typing is discarded on leaving.
            if (!bisManName.IsNullOrEmpty())
            {
                var oldCodeOjb = sdr.Tag as Tuple<string, string>;
                if (oldCodeOjb != null && oldCodeOjb.Item2.EqualIgnoreCase(new string[] { bisManName }))
                { return; }
            }
            sdr.Text = "";
            sdr.Tag = null;
        }

        private void tbxRecMan_KeyUp(object sender, KeyEventArgs e)
        {
            CxAutoCompleteTextBox sdr = this.tbxRecMan;

            System.Windows.Forms.TextBox tbx = sender as System.Windows.Forms.TextBox;
            if (tbx == null) return;

            string bisManName = tbx.Text?.Trim() ?? "";

            // Every key release with non-empty text runs a server search, so the suggestion list
            // follows each keystroke.
            if (bisManName.Length < 1) return;

            var userInfos = BisManService.GetUserByParam(Basic, bisManName);
            sdr.MinScrollHeight = 150;
            // No matches clears both the suggestion map and the DataSource that KeyPress checks.
            if (userInfos == null || userInfos.Count == 0)
            {
                sdr.BindingMaps = null;
                sdr.DataSource = null;
                return;
            }
            sdr.SplitString = "【";
            sdr.DataSource = userInfos;
            // Suggestions map code to "name【code" plus "【message" when present. ToDictionary
            // throws if two entries left after Distinct share a code.
            sdr.BindingMaps = userInfos.Distinct(new BisUserInfoDTOCompare()).Select(item =>
            {
                if (item.Msg.IsNotNull())
                { return new KeyValuePair<string, string>(item.Code, item.Name + sdr.SplitString + item.Code + sdr.SplitString + item.Msg); }
                else
                { return new KeyValuePair<string, string>(item.Code, item.Name + sdr.SplitString + item.Code); }
            }).ToDictionary(x => x.Key, x => x.Value);
        }

        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);


            // Counters are refreshed from DataService on every call. Fatal is shown but is not
            // part of the pending count used elsewhere.
            this.lblUploaded.Text = this.DataService.Success.ToString() ?? "";
            this.lblUnUpload.Text = this.DataService.Ready.ToString() ?? "";
            this.lblUploadFail.Text = this.DataService.Fail.ToString() ?? "";
            this.lblUploadFatal.Text = this.DataService.Fatal.ToString() ?? "";
            try
            {
                if (this.listView1.InvokeRequired)
                {
                    MethodInvoker mi = new MethodInvoker(delegate ()
                    {
                        this.BindView(views);
                    });
                    mi.Invoke();
                }
                else
                {
                    this.BindView(views);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// 试图转换
        /// </summary>
        /// <param name="views">页面视图</param>
        private void BindView(IList<BillView> views)
        {
            CxFlatUI.Controls.CXListView cxLv = this.listView1;
            cxLv.BeginUpdate();
            for (int i = 0; i < views.Count; i++)
            {
                var model = views[i];

                // Rows are keyed by the record id, so a Receipt and a Send for the same code are
                // separate rows.
                var key = model.Id.ToString() ?? "";

                ListViewItem lvcItem = cxLv.Items.Find(key, false)?.FirstOrDefault();

                if (lvcItem == null)
                {
                    // New rows are inserted at the view's position and fill 13 columns in designer
                    // order: hidden key, code, kind, car sign, courier for Receipt only, weight in
                    // kg, time, next site when linked, size, goods, class, status and message.
                    lvcItem = cxLv.Items.Insert(i, key, key, null);

                    lvcItem.SubItems.Add(model.Code);

                    lvcItem.SubItems.Add(EnumHelper.GetDescription(model.Kind));
                    lvcItem.SubItems.Add(model.Owner);

                    if (model.Kind == ScanKinds.Receipt)
                    {
                        lvcItem.SubItems.Add(model.UserName + "(" + model.UserCode + ")");
                    }
                    else
                    {
                        lvcItem.SubItems.Add("");
                    }

                    // Weight is shown in kilograms to two decimals. For example, 1234 shows as
                    // 1.23.
                    lvcItem.SubItems.Add((model.Weight / 1000.0).ToString("0.00"));
                    lvcItem.SubItems.Add(model.Time.ToFullString());
                    if (string.IsNullOrEmpty(model.LinkCode))
                    {
                        lvcItem.SubItems.Add("");
                    }
                    else
                    {
                        lvcItem.SubItems.Add(model.LinkName + "(" + model.LinkCode + ")");
                    }
                    lvcItem.SubItems.Add(model.LWH);
                    lvcItem.SubItems.Add(model.GoodsName);
                    lvcItem.SubItems.Add(model.ClassName);
                    lvcItem.SubItems.Add(EnumHelper.GetDescription(model.Status));
                    // The message column is filled for Success or Fail, or whenever a message
                    // exists, and is blank otherwise.
                    if (model.Status == BillStatus.Success ||
                        model.Status == BillStatus.Fail ||
                        model.Message.IsNotNull()
                        )
                    { lvcItem.SubItems.Add(model.Message); }
                    else
                    { lvcItem.SubItems.Add(""); }
                    lvcItem.Tag = model;
                }
                else
                {
                    // Existing rows update only weight, time, status and message, at subitem
                    // indexes 5, 6, 11 and 12, then recolor. Changing the column order in the
                    // designer breaks these indexes.
                    lvcItem.SubItems[5].Text = (model.Weight / 1000.0).ToString("0.00");
                    lvcItem.SubItems[6].Text = model.Time.ToFullString();
                    lvcItem.SubItems[11].Text = EnumHelper.GetDescription(model.Status);
                    if (model.Status == BillStatus.Success ||
                       model.Status == BillStatus.Fail ||
                       model.Message.IsNotNull())
                    { lvcItem.SubItems[12].Text = model.Message; }
                    else
                    { lvcItem.SubItems[12].Text = ""; }
                    LvHelper.SetLvColorNew(model, lvcItem);
                }

            }
            // Rows are removed according to the current view list before the batched update is
            // released.
            LvHelper.ProcessDel(views, cxLv);
            cxLv.EndUpdate();
        }

        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            CxAutoCompleteTextBox sdr = this.txtNextSite;
            var txtCode = this.txtCode;

            string bisManName = sdr.Text?.Trim();
            // Submitting an empty box clears any confirmed site and sends focus to txtCode.
            if (bisManName.IsNullOrEmpty())
            { sdr.Text = ""; sdr.Tag = null; txtCode?.Focus(); return; }
            try
            {
                // Looks the typed value up as a preview code for this feature. A missing code or
                // name is checked before the Ok flag, so an unknown site reports not found rather
                // than the server message.
                var siteResult = DRARELOR.Scan.ClientData.AppServices.SiteService.GetSiteInfo(Basic, new SiteArrearsVO() { PreviewCode = bisManName, isBlance = false, Feature = this.Feature });
                if (siteResult == null || siteResult.Code.IsNullOrEmpty() || siteResult.Name.IsNullOrEmpty())
                {
                    throw new Exception("下一站不存在！");
                }
                if (!siteResult.Ok)
                {
                    throw new Exception(siteResult.Msg);
                }

                sdr.Text = siteResult.Name;
                // A confirmed site is stored as (code, name, IsCenter). OnBuildModel,
                // TaskCreatedAction, GetFO and GetDeviceMonitorData all read this 3-item tuple.
                sdr.Tag = Tuple.Create(siteResult.Code, siteResult.Name, siteResult.IsCenter);

                // The truck control receives the new site and is reset, so a truck chosen for a
                // previous site is not reused.
                this.cUcSiteTruckControl.SetSiteToTruck(siteResult.Code, siteResult.Name, 2, true);

                this.cUcSiteTruckControl.ResetFrom();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "提示信息", false);
                sdr.Text = "";
                sdr.Tag = null;
                sdr.Focus();
            }
        }
        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {

            CxAutoCompleteTextBox sdr = this.txtNextSite;
            System.Windows.Forms.TextBox tbx = sender as System.Windows.Forms.TextBox;
            if (tbx == null) return;
            string bisManName = tbx.Text?.Trim() ?? "";

            if (bisManName.Length < 1) return;

            var samList =
               BisManService.GetSiteByParam(this.Basic, bisManName);

            sdr.MinScrollHeight = 150;

            if (samList == null || samList.Count == 0)
            {
                sdr.BindingMaps = null;
                sdr.DataSource = null;
                return;
            }

            sdr.SplitString = "【";
            sdr.DataSource = samList;
            // Duplicates are removed with a BaseSiteVO instance as comparer. Disabled sites
            // (Enable 0) get an extra "【" suffix with a disabled marker.
            sdr.BindingMaps = samList.Distinct(new DRARELOR.Scan.ClientData.Models.VO.BaseSiteVO() { }).Select(item =>
            {
                return new KeyValuePair<string, string>(item.SiteCode, item.SiteName + sdr.SplitString + item.SiteCode + (item.Enable == 0 ? sdr.SplitString + "停用" : ""));
            }).ToDictionary(x => x.Key, x => x.Value);
        }
        /// <summary>
        /// 下一站内容修改，初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            CxAutoCompleteTextBox sdr = this.txtNextSite;

            string bisManName = sdr.Text?.Trim() ?? "";
            sdr.Text = bisManName;
            // Same rule as the courier box: the text survives leaving only while it matches the
            // confirmed site name, ignoring case. Otherwise text and tag are cleared.
            if (!bisManName.IsNullOrEmpty())
            {
                var oldCodeOjb = sdr.Tag as Tuple<string, string, bool>;
                if (oldCodeOjb != null && oldCodeOjb.Item2.EqualIgnoreCase(new string[] { bisManName }))
                { return; }
            }
            sdr.Text = "";
            sdr.Tag = null;
        }


        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys refused by ValidateWeightKey are swallowed. A refused Enter also moves focus to
            // txtCode so scanning can continue.
            if (!this.ValidateWeightKey(sender as System.Windows.Forms.TextBoxBase, e.KeyChar))
            {
                if (e.KeyChar == '\r')
                    this.txtCode.Focus();
                e.Handled = true;
                return;
            }
        }


        private void txtWeight_Leave(object sender, EventArgs e)
        {
            // Normalizes the weight text when focus leaves the box.
            this.ControlWeightKG(this.txtWeight, null);
        }

        #region 平衡块
        /// <summary>
        /// 启用平衡块，检验平衡块进程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Enabling is refused while the external balance process is running. Unchecking
                // here re-enters this handler, which clears the weight and disposes the feed.
                if (this.cb_benable.Checked && ProcessTools.Exist("ElectronicWeigher"))
                {
                    MBOX.Show("电子平衡块已启动!", "错误", false);
                    this.cb_benable.Checked = false;
                    return;
                }
                if (this.cb_benable.Checked)
                {
                    // Scale mode and manual entry exclude each other. Unchecking cbInputWeight
                    // runs its handler, which also blanks the weight text.
                    this.txtWeight.Enabled = false;
                    this.cbInputWeight.Checked = false;
                    WeightStatic.WeightChanged += GetWeight;
                    WeightStatic.Open();
                }
                else
                {
                    this.txtWeight.Text = "";
                    // Turning the scale off blanks the weight and stops the feed.
                    WeightStatic.WeightChanged -= GetWeight;
                    WeightStatic.Dispose();
                }
            }
            catch (Exception ex) { XTrace.WriteException(ex); }
        }
        /// <summary>
        /// 接收重量
        /// </summary>
        /// <param name="value"></param>
        private void GetWeight(string value)
        {
            // The weight event may come from another thread, so the text is set through a
            // synchronous Invoke on the UI thread.
            this.Invoke(new Action(() =>
            {
                this.txtWeight.Text = value;
            }));
        }
        /// <summary>
        /// 手动控制重量，取消自动获取服务器重量模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            // Manual entry turns the scale off through cb_benable's handler, enables the box and
            // focuses it, selecting any existing value. Turning manual entry off disables and
            // blanks the box.
            if (this.cbInputWeight.Checked)
            {
                this.txtWeight.Enabled = true;
                this.cb_benable.Checked = false;
                this.txtWeight.Focus();

                if (!this.txtWeight.Text.IsNullOrEmpty())
                {
                    this.txtWeight.SelectAll();
                }

                return;
            }
            this.txtWeight.Enabled = false;
            this.txtWeight.Text = "";
        }
        #endregion
        /// <summary>
        /// 当界面变化时调整内部控制宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmReceiptSend_Resize(object sender, EventArgs e)
        {
            #region 调整列表宽度
            try
            {
                // Column 0 keeps its designer width of 0, so the id key stays hidden. The
                // remaining columns are sized by the weights passed to LvHelper.
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 15);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 7);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 7);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 7);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 7);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 22);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 7);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 7);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 7);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[10], 7);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[11], 10);
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[12], 18);
            }
            catch (Exception ex) { XTrace.WriteException(ex); }
            #endregion
        }

        /// <summary>
        /// 删除列表中已有按钮
        /// </summary>
        /// <param name="sender">载体</param>
        /// <param name="e">事件</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected.
            ListViewItem index = this.listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (index == null) return;
            if (MessageBox.Show("确定删除选中的运单吗？", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                new Client.Services.BillInfoService();
                try
                {
                    BillView model = index.Tag as BillView;
                    if (model != null)
                    {
                        int Code = 0;
                        DeleteBillReqModel reqModel = null;
                        // Rows already uploaded cannot be deleted.
                        if (model.Status == BillStatus.Success)
                        {
                            MBOX.Show("已上传不可删除", "提示", false);
                            return;
                        }
                        // The duplicate key depends only on Feature and code. Deleting either the
                        // Receipt or the Send row frees the code for a new scan while the other
                        // row remains.
                        var cirKey = CommonTools.GetCircleItem(Feature, model.Code);
                        this.CircleArr.Remove(cirKey);

                        // The row is removed from storage, then from DataService, then the list is
                        // redrawn.
                        BillOperationService.DeleteModel(new BillModel() { Id = model.Id, Code = model.Code });

                        this.DataService.Remove(model);

                        this.RefreshDGV(false);
                        XTrace.WriteLine("code:{0}, {1}", Code, JsonNetHelper.SerializeObject(reqModel));
                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(new Exception("删除异常：" + ex));
                    MessageBox.Show("删除异常，请先确认是否已上传", "删除", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var lvws = this.listView1.SelectedItems;
            if (lvws.Count <= 0) return;
            var lvw = lvws.Cast<ListViewItem>().FirstOrDefault();
        }

        public ScanStatModel ScanStat()
        {
            // Seconds since the form opened. A result above 864000, which is ten days, is reported
            // as 0.
            var cost = (int)(DateTime.Now - this.OpenTime).TotalSeconds;
            if (cost > 864000) { cost = 0; }
            return new ScanStatModel()
            {
                Feature = this.Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            string siteCode = "";
            // Reads the single-site tag only, so in multi-center mode this reports whatever site
            // the next-site box last confirmed, or an empty string.
            Tuple<string, string, bool> nextSiteTag = this.txtNextSite.Tag as Tuple<string, string, bool>;
            if (nextSiteTag != null)
            {
                siteCode = nextSiteTag.Item1;
            }
            return new DeviceMonitorScanModel()
            {
                LinkCode = siteCode,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail,
            };
        }

        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            try
            {
                //关闭称重模块后再打开电子平衡块
                if (this.cb_benable.Checked)
                {
                    // The weight feed is closed before the balance dialog opens and reopened
                    // afterwards while the scale is enabled.
                    WeightStatic.WeightChanged -= GetWeight;
                }
                // The feed is disposed even when the scale was off, and the balance dialog then
                // runs modally.
                WeightStatic.Dispose();
                var result = new FrmElectronicWeigher(this.Device, this.Factory).ShowDialog();
                // Re-running the checkbox handler resubscribes and reopens the feed. It also
                // repeats the external-process check, which can switch the scale off.
                if (this.cb_benable.Checked)
                {
                    this.cb_benable_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        public CommonScanFO GetFO()
        {
            DRARELOR.Scan.ClientData.Models.CommonScanFO fo = new DRARELOR.Scan.ClientData.Models.CommonScanFO();

            // A courier is saved only when the box has text and a confirmed tag. The next site
            // below follows the same rule and also keeps IsCenter.
            if (!this.tbxRecMan.Text.IsNullOrEmpty())
            {
                var tag = this.tbxRecMan.Tag as Tuple<string, string>;
                if (tag != null)
                {
                    fo.RecUserCode = tag.Item1;
                    fo.RecUserName = tag.Item2;
                }
            }

            if (!this.txtNextSite.Text.IsNullOrEmpty())
            {
                var tag = this.txtNextSite.Tag as Tuple<string, string, bool>;
                if (tag != null)
                {
                    fo.NextSiteCode = tag.Item1;
                    fo.NextSiteName = tag.Item2;
                    fo.NextSiteIsCenter = tag.Item3;
                }
            }
            fo.Goods = this.cbGoods.SelectedItem.IsNull() ? null :
                (DRARELORBasicVO)this.cbGoods.SelectedItem;
            fo.Classes = this.cbClass.SelectedItem.IsNull() ? null :
                (DRARELORBasicVO)this.cbClass.SelectedItem;
            // A missing selection saves 5 seconds. Otherwise the item text is parsed, so the items
            // must stay numeric strings.
            fo.UploadTimeTick = int.Parse(this.comBoxUploadSecond.SelectedItem.IsNull() ? "5" :
                this.comBoxUploadSecond.SelectedItem.ToString());
            return fo;
        }
        public void SetFO(DRARELOR.Scan.ClientData.Models.CommonScanFO fo)
        {
            // Restores a tag only when both code and name were saved, so a half-filled history
            // leaves the box empty.
            if (!fo.RecUserCode.IsNullOrEmpty() && !fo.RecUserName.IsNullOrEmpty())
            {
                this.tbxRecMan.Tag = Tuple.Create(fo.RecUserCode, fo.RecUserName);
                this.tbxRecMan.Text = fo.RecUserName;
            }
            if (!fo.NextSiteCode.IsNullOrEmpty() && !fo.NextSiteName.IsNullOrEmpty())
            {
                this.txtNextSite.Tag = Tuple.Create(fo.NextSiteCode, fo.NextSiteName, fo.NextSiteIsCenter);
                this.txtNextSite.Text = fo.NextSiteName;
            }
            // Whether these become selected depends on the combo boxes holding an item equal to
            // the saved object.
            this.cbGoods.SelectedItem = fo.Goods;
            this.cbClass.SelectedItem = fo.Classes;

            // The truck control gets the saved site whenever a code exists, independently of the
            // name check above.
            if (fo.NextSiteCode.IsNotNull())
                this.cUcSiteTruckControl.SetSiteToTruck(fo.NextSiteCode, fo.NextSiteName, 2, true);
            // A saved 10 selects index 1. A value not in the list gives index -1, and the change
            // handler then falls back to 5 seconds.
            this.comBoxUploadSecond.SelectedIndex = this.comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString() ?? "");
        }

        /// <summary>
        /// These flags stop a combo box from being added as a message filter twice when MouseEnter
        /// fires repeatedly. MouseLeave and LostFocus remove the filter and reset the flag.
        /// </summary>
        bool IsAddMessageFilter_Goods = false;
        bool IsAddMessageFilter_Class = false;

        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Goods)
            {
                return;
            }
            IsAddMessageFilter_Goods = true;
            Application.AddMessageFilter((CxFlatComboboxNoWheel)sender);
        }

        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter((CxFlatComboboxNoWheel)sender);
            IsAddMessageFilter_Goods = false;
        }

        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            cbGoods_MouseLeave(sender, null);
        }
        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Class)
            {
                return;
            }
            IsAddMessageFilter_Class = true;
            Application.AddMessageFilter((CxFlatComboboxNoWheel)sender);
        }

        private void cbClass_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter((CxFlatComboboxNoWheel)sender);
            IsAddMessageFilter_Class = false;
        }
        private void cbClass_LostFocus(object sender, EventArgs e)
        {
            cbClass_MouseLeave(sender, null);
        }


        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tsTick = 5;
            // Non-numeric or missing selections parse to 0 and keep the 5 second default. For
            // example, "15" sets 15.
            int userInt = Utility.ToInt(this.comBoxUploadSecond.SelectedItem?.ToString() ?? "", 0);
            if (userInt > 0)
            {
                tsTick = userInt;
            }
            XTrace.WriteLine($"定时器：{tsTick}");
            this.SetUploadSeconds(tsTick);
        }


        #region 按钮事件
        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            this.ExportData();
        }
        private void cxChkboxMultiCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cxChkboxMultiCenter.Checked)
            {
                // Multi-center mode is refused when the truck control reports a delivery-center
                // operation. RevokeOperation restores the box without persisting anything.
                if (this.cUcSiteTruckControl.IsSiteDeliveryCenterOperation())
                {
                    System.Windows.Forms.MessageBox.Show("当前站点为配送中转仓，不允许启用最后一公里多中心下车操作模式", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.RevokeOperation();
                    return;
                }
                // Multi-center mode hides the next-site inputs and the truck control, shows the
                // batch button, and moves the bill panel left to where the next-site label was.
                ChangePreSiteVisable(false);
                this.cUcSiteTruckControl.Visible = false;
                this.cxbtnBatchCenter.Visible = true;
                this.panelBillCnt.Location = new Point(this.labelNextSite.Location.X, this.panelBillCnt.Location.Y);
            }
            else
            {
                // Leaving multi-center mode is refused while the grid still holds delivery-center
                // truck details.
                if (this.frmBatchCenterCarGrid.IsSiteDeliveryCenterOperation())
                {
                    System.Windows.Forms.MessageBox.Show("存在揽件业务中转配送中心的单体中心车明细，请检查明细发车情况", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.RevokeOperation();
                    return;
                }
                this.ShowNextSite();

            }
            // Only an accepted change reaches here. It is stored as 1 for multi-center and 2 for
            // single-site, and a failure to save is logged and rethrown.
            int cfgValue = this.cxChkboxMultiCenter.Checked ? 1 : 2;
            try
            {
                this.Setting2.TruckToMultiCenter = cfgValue;
                this.Device.SetConfig(SetConfigKey.Setting2.Key, this.Setting2);
            }
            catch (Exception ed)
            {
                XTrace.WriteException(new Exception("设置多中心枚举配置出错误！" + ed));
                throw;
            }
        }

        private void ChangePreSiteVisable(bool visable)
        {
            this.labelNextSite.Visible = visable;
            this.label3.Visible = visable;
            this.txtNextSite.Visible = visable;
        }
        private void RevokeOperation()
        {
            // Detaches the handler while flipping the box back, so the revert neither re-runs the
            // checks nor persists a setting.
            this.cxChkboxMultiCenter.CheckedChanged -= this.cxChkboxMultiCenter_CheckedChanged;
            this.cxChkboxMultiCenter.Checked = !this.cxChkboxMultiCenter.Checked;
            this.cxChkboxMultiCenter.CheckedChanged += this.cxChkboxMultiCenter_CheckedChanged;
        }
        private void SetMultipleCenterTruckVisable()
        {
            this.frmBatchCenterCarGrid = new FrmBatchCenterCarNoLineGrid(Feature);
            this.cxChkboxMultiCenter.Checked = this.Setting2.TruckToMultiCenter == 1;
        }

        /// <summary>
        /// 显示班次相关数据，并调整运单拿到位置
        /// </summary>
        private void ShowNextSite()
        {
            this.cxbtnBatchCenter.Visible = false;
            this.cUcSiteTruckControl.Visible = true;
            this.ChangePreSiteVisable(true);
            // Places the bill panel just right of the next-site box, overlapping it by 5 px.
            this.panelBillCnt.Location = new Point(this.txtNextSite.Location.X + this.txtNextSite.Width - 5, this.panelBillCnt.Location.Y);
        }
        private void cxbtnBatchCenter_Click(object sender, EventArgs e)
        {
            // Nothing opens unless the grid loads its deliveries. A grid already shown once is
            // only made visible again, not shown a second time.
            if (!this.frmBatchCenterCarGrid.InitDeliveries()) return;
            if (this.frmBatchCenterCarGrid.FormShowed)
            {
                this.frmBatchCenterCarGrid.Visible = true;
                return;
            }
            this.frmBatchCenterCarGrid.Show();
        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            this.ShowScanFromDilaog();
        }
        #endregion

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of listView1.Columns set here fixes the subitem indexes that BindView and the
        /// Resize handler address, from 0 for the hidden key to 12 for the message.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new CxFlatUI.Controls.CXListView();
            this.col序号 = new System.Windows.Forms.ColumnHeader();
            this.col运单编号 = new System.Windows.Forms.ColumnHeader();
            this.col扫描类型 = new System.Windows.Forms.ColumnHeader();
            this.col车签 = new System.Windows.Forms.ColumnHeader();
            this.col收件员 = new System.Windows.Forms.ColumnHeader();
            this.col重量 = new System.Windows.Forms.ColumnHeader();
            this.col扫描时间 = new System.Windows.Forms.ColumnHeader();
            this.col下一站点 = new System.Windows.Forms.ColumnHeader();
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
            this.label7 = new System.Windows.Forms.Label();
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
            this.cUcSiteTruckControl = new DRARELOR.Scan.ClientData.UCSiteTruckNoNeedLineControl();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panelBillCnt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtWeight = new CxFlatUI.CxFlatTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCode = new CxFlatUI.CxFlatTextBox();
            this.tbxRecMan = new CxFlatUI.CxAutoCompleteTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.cxChkboxMultiCenter = new CxFlatUI.CxFlatCheckBox();
            this.cxbtnBatchCenter = new CxFlatUI.Controls.CxFlatButton();
            this.label17 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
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
            this.panel3.Location = new System.Drawing.Point(0, 276);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1820, 758);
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
            this.listView1.Size = new System.Drawing.Size(1776, 666);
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
            this.panel2.Size = new System.Drawing.Size(1776, 62);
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
            this.panelrolling.Size = new System.Drawing.Size(900, 62);
            this.panelrolling.TabIndex = 71;
            // 
            // ctxHistory
            // 
            this.ctxHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctxHistory.BackColor = System.Drawing.Color.White;
            this.ctxHistory.ButtonType = CxFlatUI.ButtonType.Customized;
            this.ctxHistory.CustomizedColor = System.Drawing.Color.Red;
            this.ctxHistory.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxHistory.ForeColor = System.Drawing.Color.White;
            this.ctxHistory.Location = new System.Drawing.Point(680, 15);
            this.ctxHistory.Margin = new System.Windows.Forms.Padding(4);
            this.ctxHistory.Name = "ctxHistory";
            this.ctxHistory.Radius = 5;
            this.ctxHistory.Size = new System.Drawing.Size(84, 35);
            this.ctxHistory.TabIndex = 118;
            this.ctxHistory.Text = "历史记录";
            this.ctxHistory.TextColor = System.Drawing.Color.White;
            this.ctxHistory.Click += new System.EventHandler(this.ctxHistory_Click);
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(790, 15);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(85, 36);
            this.cxFlatBtnExport.TabIndex = 73;
            this.cxFlatBtnExport.Text = "导出";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.Blue;
            this.lblCode.Location = new System.Drawing.Point(417, 19);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 21);
            this.lblCode.TabIndex = 19;
            this.lblCode.Text = "当前单号：";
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
            this.labelStart.Text = "";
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
            // lblUploadFatal
            // 
            this.lblUploadFatal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFatal.ForeColor = System.Drawing.Color.Red;
            this.lblUploadFatal.Location = new System.Drawing.Point(726, 20);
            this.lblUploadFatal.Name = "lblUploadFatal";
            this.lblUploadFatal.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFatal.TabIndex = 85;
            this.lblUploadFatal.Text = "0";
            this.lblUploadFatal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(619, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 21);
            this.label7.TabIndex = 84;
            this.label7.Text = "上传异常：";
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
            this.panel5.Size = new System.Drawing.Size(1776, 30);
            this.panel5.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1798, 0);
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ucSiteWeightControl);
            this.panel1.Controls.Add(this.txtNextSite);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelNextSite);
            this.panel1.Controls.Add(this.cUcSiteTruckControl);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.panelBillCnt);
            this.panel1.Controls.Add(this.tbxRecMan);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panel13);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1820, 276);
            this.panel1.TabIndex = 15;
            // 
            // ucSiteWeightControl
            // 
            this.ucSiteWeightControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucSiteWeightControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSiteWeightControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSiteWeightControl.Location = new System.Drawing.Point(1504, 102);
            this.ucSiteWeightControl.Name = "ucSiteWeightControl";
            this.ucSiteWeightControl.Size = new System.Drawing.Size(316, 172);
            this.ucSiteWeightControl.TabIndex = 105;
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
            this.txtNextSite.Location = new System.Drawing.Point(479, 121);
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
            this.txtNextSite.Size = new System.Drawing.Size(242, 48);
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
            this.label3.Location = new System.Drawing.Point(389, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 25);
            this.label3.TabIndex = 59;
            this.label3.Text = "下一站：";
            // 
            // labelNextSite
            // 
            this.labelNextSite.AutoSize = true;
            this.labelNextSite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelNextSite.ForeColor = System.Drawing.Color.Red;
            this.labelNextSite.Location = new System.Drawing.Point(370, 134);
            this.labelNextSite.Name = "labelNextSite";
            this.labelNextSite.Size = new System.Drawing.Size(17, 18);
            this.labelNextSite.TabIndex = 60;
            this.labelNextSite.Text = "*";
            // 
            // cUcSiteTruckControl
            // 
            this.cUcSiteTruckControl.CompletedAction = null;
            this.cUcSiteTruckControl.InputingTiggerAction = null;
            this.cUcSiteTruckControl.InputTiggerAction = null;
            this.cUcSiteTruckControl.Location = new System.Drawing.Point(3, 189);
            this.cUcSiteTruckControl.Name = "cUcSiteTruckControl";
            this.cUcSiteTruckControl.Size = new System.Drawing.Size(1540, 67);
            this.cUcSiteTruckControl.TabIndex = 56;
            this.cUcSiteTruckControl.TaskCreatedAction = null;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 100);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(1820, 2);
            this.textBox1.TabIndex = 53;
            // 
            // panelBillCnt
            // 
            this.panelBillCnt.Controls.Add(this.label1);
            this.panelBillCnt.Controls.Add(this.label11);
            this.panelBillCnt.Controls.Add(this.txtWeight);
            this.panelBillCnt.Controls.Add(this.label10);
            this.panelBillCnt.Controls.Add(this.txtCode);
            this.panelBillCnt.Location = new System.Drawing.Point(727, 114);
            this.panelBillCnt.Name = "panelBillCnt";
            this.panelBillCnt.Size = new System.Drawing.Size(1408, 73);
            this.panelBillCnt.TabIndex = 57;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(23, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 25);
            this.label1.TabIndex = 29;
            this.label1.Text = "运单号码：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(7, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 32;
            this.label11.Text = "*";
            // 
            // txtWeight
            // 
            this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWeight.DataSource = null;
            this.txtWeight.Enabled = false;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Hint = "";
            this.txtWeight.Location = new System.Drawing.Point(478, 9);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.Multiline = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWeight.SelectedText = "";
            this.txtWeight.SelectionLength = 0;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(101, 48);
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
            this.label10.Location = new System.Drawing.Point(381, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 35;
            this.label10.Text = "重量(KG)：";
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(113, 8);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Multiline = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(261, 48);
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
            this.tbxRecMan.Hint = "收件员";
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
            this.tbxRecMan.Size = new System.Drawing.Size(240, 48);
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
            this.label12.Location = new System.Drawing.Point(30, 135);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 32;
            this.label12.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(44, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 25);
            this.label2.TabIndex = 30;
            this.label2.Text = "收件员：";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.cxChkboxMultiCenter);
            this.panel13.Controls.Add(this.cxbtnBatchCenter);
            this.panel13.Controls.Add(this.label17);
            this.panel13.Controls.Add(this.comBoxUploadSecond);
            this.panel13.Controls.Add(this.label21);
            this.panel13.Controls.Add(this.label15);
            this.panel13.Controls.Add(this.label13);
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
            this.panel13.Size = new System.Drawing.Size(1820, 100);
            this.panel13.TabIndex = 52;
            // 
            // cxChkboxMultiCenter
            // 
            this.cxChkboxMultiCenter.AutoSize = true;
            this.cxChkboxMultiCenter.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cxChkboxMultiCenter.Location = new System.Drawing.Point(988, 64);
            this.cxChkboxMultiCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxChkboxMultiCenter.Name = "cxChkboxMultiCenter";
            this.cxChkboxMultiCenter.Size = new System.Drawing.Size(108, 20);
            this.cxChkboxMultiCenter.TabIndex = 97;
            this.cxChkboxMultiCenter.Text = "多中心下车";
            this.cxChkboxMultiCenter.UseVisualStyleBackColor = true;
            this.cxChkboxMultiCenter.CheckedChanged += new System.EventHandler(this.cxChkboxMultiCenter_CheckedChanged);
            // 
            // cxbtnBatchCenter
            // 
            this.cxbtnBatchCenter.ButtonType = CxFlatUI.ButtonType.Primary;
            this.cxbtnBatchCenter.CustomizedColor = System.Drawing.Color.Empty;
            this.cxbtnBatchCenter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cxbtnBatchCenter.Location = new System.Drawing.Point(1119, 51);
            this.cxbtnBatchCenter.Name = "cxbtnBatchCenter";
            this.cxbtnBatchCenter.Radius = 10;
            this.cxbtnBatchCenter.Size = new System.Drawing.Size(240, 40);
            this.cxbtnBatchCenter.TabIndex = 96;
            this.cxbtnBatchCenter.Text = "多中心车辆";
            this.cxbtnBatchCenter.TextColor = System.Drawing.Color.White;
            this.cxbtnBatchCenter.Visible = false;
            this.cxbtnBatchCenter.Click += new System.EventHandler(this.cxbtnBatchCenter_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(1460, 16);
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
            this.comBoxUploadSecond.Location = new System.Drawing.Point(1394, 11);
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
            this.label21.Location = new System.Drawing.Point(1264, 16);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(132, 18);
            this.label21.TabIndex = 89;
            this.label21.Text = "上传间隔时间：";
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
            this.label15.Text = "*";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(459, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 18);
            this.label13.TabIndex = 79;
            this.label13.Text = "*";
            // 
            // cbInputWeight
            // 
            this.cbInputWeight.AutoSize = true;
            this.cbInputWeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cbInputWeight.Location = new System.Drawing.Point(987, 16);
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
            this.cb_benable.Text = "启用电子平衡块";
            this.cb_benable.UseVisualStyleBackColor = true;
            this.cb_benable.CheckedChanged += new System.EventHandler(this.cb_benable_CheckedChanged);
            // 
            // btn_setbalance
            // 
            this.btn_setbalance.ButtonType = CxFlatUI.ButtonType.Default;
            this.btn_setbalance.CustomizedColor = System.Drawing.Color.Empty;
            this.btn_setbalance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_setbalance.Location = new System.Drawing.Point(842, 9);
            this.btn_setbalance.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setbalance.Name = "btn_setbalance";
            this.btn_setbalance.Radius = 5;
            this.btn_setbalance.Size = new System.Drawing.Size(114, 36);
            this.btn_setbalance.TabIndex = 60;
            this.btn_setbalance.Text = "平衡块设置";
            this.btn_setbalance.TextColor = System.Drawing.Color.White;
            this.btn_setbalance.Click += new System.EventHandler(this.btn_setbalance_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.Location = new System.Drawing.Point(1124, 8);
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
            this.label4.Text = "货物类型：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(477, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 20;
            this.label5.Text = "班次：";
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
            this.textBox4.Size = new System.Drawing.Size(1820, 2);
            this.textBox4.TabIndex = 30;
            // 
            // FrmReceiptSendNoLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1820, 1034);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmReceiptSendNoLine";
            this.Text = "收件发件";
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
        /// <summary>
        /// Scan input. KeyPress submits on Enter, and OnBuildModel falls back to this text when the
        /// model has no code.
        /// </summary>
        private CxFlatUI.CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Courier box. Its Tag holds the confirmed Tuple of code and name, and its DataSource
        /// holds the last search results.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox tbxRecMan;
        private System.Windows.Forms.Label label12;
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
        /// Bill list. Each row's Tag is its BillView and its key is the record id.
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
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbGoods;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbClass;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.ColumnHeader col扫描类型;
        private CxFlatUI.Controls.CxFlatButton btnDelete;
        /// <summary>
        /// Hosts the scrolling banner labels. Its disposal ends the ShowLbl loop.
        /// </summary>
        private System.Windows.Forms.Panel panelrolling;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private CxFlatUI.Controls.CxFlatButton btn_setbalance;
        private CxFlatUI.CxFlatCheckBox cbInputWeight;
        private CxFlatUI.CxFlatCheckBox cb_benable;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ColumnHeader col车签;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Upload interval in seconds. The items must parse as integers for GetFO and the change
        /// handler.
        /// </summary>
        private System.Windows.Forms.ComboBox comBoxUploadSecond;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblCode;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
        /// <summary>
        /// Switches between single-site and multi-center mode. Its state is persisted through
        /// Setting2.TruckToMultiCenter.
        /// </summary>
        private CxFlatUI.CxFlatCheckBox cxChkboxMultiCenter;
        private CxFlatUI.Controls.CxFlatButton cxbtnBatchCenter;
        private System.Windows.Forms.Panel panelBillCnt;
        /// <summary>
        /// Supplies the truck for single-site scans and starts loading for each accepted bill.
        /// </summary>
        private DRARELOR.Scan.ClientData.UCSiteTruckNoNeedLineControl cUcSiteTruckControl;
        /// <summary>
        /// Next-site box. Its Tag holds the confirmed Tuple of code, name and center flag.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox txtNextSite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelNextSite;
        private System.Windows.Forms.Label lblUploadFatal;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Shows truck weight. The truck control callbacks in Load start it or reset it with nulls.
        /// </summary>
        private UCSiteTruckWeightControl ucSiteWeightControl;
        private CxFlatUI.Controls.CxFlatButton ctxHistory;
        #endregion
    }
}
