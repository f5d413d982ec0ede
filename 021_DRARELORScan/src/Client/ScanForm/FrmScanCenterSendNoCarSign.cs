/*
 * This Windows Forms screen records parcel or bag codes scanned for dispatch from a centre to a
 * chosen next site on a truck, checks each code and queues it for upload. On load it restores the
 * last next site, truck, goods type, shift and upload interval saved for this Feature, and on
 * close it saves them again. An Enter in the code box hands a model to the inherited BuildModel,
 * and OnBuildModel is the override that checks the selections, truck, next site, duplicates and
 * code rules, and for non-loop-bag codes runs a remote check. It then adds the view to
 * DataService, queues the bill and starts truck loading. Results come back through ProcessResult
 * and RefreshInvokeUI into the list view, and a one-minute timer, while enabled, refreshes truck
 * seal and weight information on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.Req;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData.Services.FrmServices;

namespace DRARELOR.Scan.Client.ScanForm
{
    public class FrmScanCenterSendNoCarSign : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        /// <summary>
        /// Only the constructor that takes an IScanService assigns this. Load, the seal-info
        /// checkbox and the route-check checkbox all read or write it, and the latter two persist
        /// it with Device.SetConfig.
        /// </summary>
        private Setting2 setting2;
        public Setting2 Setting2 { get => setting2; set => setting2 = value; }
        /// <summary>
        /// Set by OnBuildModel before any of its checks, so a scan that is rejected still updates
        /// it. ScanStat reports it.
        /// </summary>
        private string LastSource = "";
        /// <summary>
        /// Set in Load from GlobalCfg's system date, while ScanStat subtracts it from DateTime.Now.
        /// </summary>
        private DateTime OpenTime;
        /// <summary>
        /// Starts as an empty object so the overload check in OnBuildModel can read it before the
        /// first refresh. RefreshCarSign replaces it with whatever GetSignInfoV3 returns, which may
        /// be null, and both readers guard with IsNotNull.
        /// </summary>
        private CarTruckAssessmentVO CurrentSignWeightVO = new CarTruckAssessmentVO();
        /// <summary>
        /// 1000 * 60 ms = 60 s. The seal-info checkbox starts and stops it. Without a synchronizing
        /// object, Elapsed runs on a thread-pool thread, so RefreshCarSign marshals onto the UI
        /// thread with Invoke.
        /// </summary>
        private System.Timers.Timer refreshSignInfoTimer = new System.Timers.Timer(1000 * 60);
        /// <summary>
        /// These flags keep each combo box registered as an application message filter at most once
        /// between MouseEnter and MouseLeave or LostFocus.
        /// </summary>
        private bool IsAddMessageFilter_Goods = false;
        private bool IsAddMessageFilter_Class = false;

        /// <summary>
        /// Builds the controls only. No combo-box or timer handlers are hooked and Setting2 stays
        /// unset, so the scanning paths need the other constructor.
        /// </summary>
        public FrmScanCenterSendNoCarSign()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="scan"></param>
        public FrmScanCenterSendNoCarSign(IScanService scan) : base(scan)
        {
            InitializeComponent();
            // The combo-box handlers added here are removed in Cus_Closing, and the timer handler
            // is removed in Dispose.
            this.cbGoods.MouseEnter += cbGoods_MouseEnter;
            this.cbGoods.MouseLeave += cbGoods_MouseLeave;
            this.cbGoods.LostFocus += cbGoods_LostFocus;
            this.cbClass.MouseEnter += cbClass_MouseEnter;
            this.cbClass.MouseLeave += cbClass_MouseLeave;
            this.cbClass.LostFocus += cbClass_LostFocus;
            refreshSignInfoTimer.Elapsed += RefreshSignInfoTimer_Elapsed;
            this.Setting2 = Client.Setting2.Current;
        }

        #region 窗体
        private void FrmScanCenterSend_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(Feature + "扫描界面同步耗时是毫秒");
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            comBoxUploadSecond.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Index 0 is "5". Setting it raises comBoxUploadSecond_SelectedIndexChanged, which
            // sets a 5-second upload interval until SetFO restores a saved one.
            comBoxUploadSecond.SelectedIndex = 0;
            txtNextSite.Clear();
            txtNextSite.Focus();

            // The history capacity is HistoryCount when it lies in 1..99999, else 99999. For
            // example, 200 gives 200, while 0 or 100000 gives 99999.
            int capacity = 99999;
            int historyCount = Setting2.HistoryCount;
            if (historyCount > 0 && historyCount < 100000) capacity = historyCount;
            // CircleArr holds recent codes for duplicate rejection in OnBuildModel, and
            // btnDelete_Click removes entries from it.
            CircleArr = new CircleArrHelper(capacity);

            BindGoods(this.cbGoods);
            BindClasses(this.cbClass);
            CheckDefault_GoodsClasses(this.cbGoods, this.cbClass);

            // After the truck control is initialised, each CreatedTaskEvent it raises triggers a
            // seal-info refresh.
            uCenterControl.InitialationControl(Feature, true, ScanService, CommonCheckService);
            uCenterControl.CreatedTaskEvent = () =>
            {
                RefreshCarSign();
            };

            // A change in Checked raises CheckedChanged. With SyncSignInfo == 1 the box becomes
            // checked, which starts the timer, refreshes and writes the setting back. Any other
            // value leaves it unchecked, no event fires and the timer stays stopped. The route
            // checkbox handler returns early because the value already matches.
            cxGetSignInfo.Checked = Setting2.SyncSignInfo == 1;
            chkBoxRouteCheck.Checked = Setting2.CheckCenterPackageError == 1;
            var fo = ScanFormHistoryService.Get(Feature);
            // A saved form state is restored only when it has a next-site code. Otherwise the user
            // starts at the next-site box.
            if (fo != null && fo.NextSiteCode.IsNotNull())
            {
                SetFO(fo);
            }
            else
            {
                txtNextSite.Focus();
            }

            ScanService.ShowErrorMsg(this.labelStart);
        }

        public override bool Cus_Closing()
        {
            // Ready and Fail bills count as not yet uploaded. Fatal and uploaded bills do not
            // trigger the prompt.
            var count = DataService.Ready + DataService.Fail;
            if (count > 0)
            {
                var result = MessageBox.Show($"还有{count}件单号未上传，您确定要退出吗？", "警告",
               MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    // Returning false keeps the form open with its handlers still attached,
                    // because detaching happens only after confirmation.
                    return false;
                }
            }
            
            this.cbGoods.MouseEnter -= cbGoods_MouseEnter;
            this.cbGoods.MouseLeave -= cbGoods_MouseLeave;
            this.cbGoods.LostFocus -= cbGoods_LostFocus;
            this.cbClass.MouseEnter -= cbClass_MouseEnter;
            this.cbClass.MouseLeave -= cbClass_MouseLeave;
            this.cbClass.LostFocus -= cbClass_LostFocus;

            // The current form state is saved under Feature so the next Load can restore it
            // through SetFO.
            var fo = this.GetFO();
            ScanFormHistoryService.Set(Feature, fo);
            return true;
        }
        #endregion

        #region 扫描处理
        /// <summary>
        /// 键盘响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A rejected printable character is swallowed, but control keys such as Backspace
            // still reach the box.
            if (!InputTBXHelper.Rule1(e.KeyChar)) { e.Handled = !char.IsControl(e.KeyChar); return; }
            // The start time is taken at the first key of a new code, or when it still holds a
            // default DateTime (year below 2000).
            if (this.txtCode.Text.IsNullOrEmpty() || this._KeyPressStart.Year < 2000)
                this._KeyPressStart = DateTime.Now;//监控时间，20180202/R
            if (e.KeyChar != (char)Keys.Return) return;
            e.Handled = true;
            try
            {
                // The box is cleared only when BuildModel succeeds. On an error the text stays and
                // gets selected for correction.
                var model = new BillModel() { Source = ScanSourceType.Manual.GetDescription() };
                BuildModel(model);
                txtCode.Clear();
            }
            catch (Exception ex)
            {
                XTrace.WriteLine($"{txtCode.Text}开始处理: {ex.Message}");

                // A ControlException carries the control that caused the problem and whether to
                // show a message box. Focus moves there, and a text box also gets its text
                // selected.
                if (ex is ControlException control)
                {
                    if (control.ShowMsgBox) MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (control.Control is CxFlatTextBox tbx)
                    {
                        tbx.SelectAll();
                        tbx.Focus();
                    }
                    else control.Control.Focus();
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
        /// 校验扫描单号并生成单据视图
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        protected override BillView OnBuildModel(BillModel model)
        {
            // A null model or an empty code yields no view. When the model has no code, the code
            // box text is used instead.
            if (model == null) return null;
            var tmpCode = model.Code?.Trim();
            if (StringHelper.IsNullOrEmpty(tmpCode))
            {
                tmpCode = this.txtCode.Text?.Trim();
            }
            if (StringHelper.IsNullOrWhiteSpace(tmpCode)) return null;

            // The label shows the trimmed code before unsafe characters are replaced, so it can
            // differ from the code stored on the model.
            lblCode.Text = $"{tmpCode}";
            tmpCode = InputTBXHelper.ReplaceUnsafeCharacter(tmpCode);
            XTrace.WriteLine($"BuildModel: model={tmpCode},{model.Weight},{model.Id},{model.Source},");
            LastSource = model.Source;
            var smc = this.cbClass.SelectedItem as DRARELORBasicVO;
            // The checks run in a fixed order: shift, goods type, truck, next site, recent
            // duplicate, then the two code rules. The first one that fails throws, so the user
            // sees one problem per scan.
            if (smc == null) throw CreateError(model.Source, this.txtCode, tmpCode, 503, "", ((int)DataCheckEnums.GoodsCheckResultType.PackageWayNotFillIn).ConvertToString(), true, true);

            var goods = this.cbGoods.SelectedItem as DRARELORBasicVO;
            if (goods == null) throw CreateError(model.Source, this.txtCode, tmpCode, 503, "", ((int)DataCheckEnums.GoodsCheckResultType.GoodsTypeNotFillIn).ConvertToString(), true, true);

            // The seal code is read before the truck check and may be null. It is trimmed with ?.
            // when it is written to Owner.
            var carSign = uCenterControl.GetCarSign(true);
            var truckInputResult = this.uCenterControl.TruckAlreadyInput();
            if (!truckInputResult)
            {
                throw CreateError(model.Source, this.txtCode, tmpCode, 503, "", ((int)DataCheckEnums.GoodsCheckResultType.BindCarInfoBeforScan).ConvertToString(), true, true);
            }
            //下一站信息
            var linksiteName = this.txtNextSite.Text?.Trim();
            // The Tag is the (code, name) pair set by txtNextSite_KeyPress or SetFO. It counts
            // only when both parts are non-empty and the name equals the trimmed text exactly. For
            // example, Tag ("100","A") with text "A " passes, while text "B" fails and focus goes
            // to the next-site box.
            var linksiteTag = txtNextSite.Tag as Tuple<string, string>;
            if (linksiteTag == null || linksiteTag.Item1.IsNullOrEmpty() ||
                linksiteName.IsNullOrEmpty() || linksiteTag.Item2.IsNullOrEmpty() ||
                linksiteTag.Item2 != linksiteName)
                throw CreateError(model.Source, this.txtNextSite, tmpCode, 503, "", ((int)DataCheckEnums.GoodsCheckResultType.LinkInfoEmptyOrWrong).ConvertToString(), true, true);

            //重复
            var circleItem = CommonTools.GetCircleItem(Feature, tmpCode);
            if (CircleArr.Contains(circleItem)) throw CreateError(model.Source, this.txtCode, tmpCode, 500, "DRARELOR_MSG_TEXT_RESULT_VALUE_1231", "最近已操作过，忽略", false, true);


            // Item1 false gives the first rule error. Item1 true with Item2 false gives the
            // second. Only when both are true does the scan continue.
            var tmpResult2 = BaseDataUtil.CheckBillRules3(tmpCode, GlobalCfg.Regex);
            if (tmpResult2.Item1 == false)
                throw CreateError(model.Source, this.txtCode, tmpCode, 500, "", "" + tmpCode + "(不符合规则■□-▓_)", true, false);

            if (tmpResult2.Item1 == true && tmpResult2.Item2 == false)
                throw CreateError(model.Source, this.txtCode, tmpCode, 500, "", "" + tmpCode + "(不符合规则%&-▓_)", true, true);

            // This result decides whether the remote check runs and whether the bill counts toward
            // statistics.
            var tmpIsLoopBagRule = BaseDataUtil.IsLoopBagRule(tmpCode, GlobalCfg.Regex);
            var ToSite_Bind = new BillView
            {
                UserName = null,//模拟的是收货员(原本这个字段就是没处理)
                LinkName = linksiteTag.Item2,
                GoodsName = goods.Name,
                ClassName = smc.Name,
                Status = BillStatus.Ready
            };

            // The code is recorded as recently scanned before the remote check, so a bill that
            // then fails validation is still rejected as a duplicate on rescan.
            CircleArr.Add(circleItem);
            //基础
            model.Code = tmpCode;
            model.Kind = ScanKinds.Normal;
            model.LinkCode = linksiteTag.Item1.Trim();
            model.Owner = carSign?.Trim();//扫描输入,如果是车防规则的单,在服务端,再处理生成
            model.Time = GlobalCfg.GetSystemCurrentDate();
            model.Goods = goods.Code.Trim();
            model.Class = smc.Code.Trim();
            // Class and ClassType both take the shift code.
            model.ClassType = smc.Code.Trim();
           
            // This Id goes into the check model. A second Id is created after the check, and that
            // one is stored, queued and shown.
            model.Id = ScanService.CreateId();
            ToSite_Bind.Copy(model);

            // vresult stays null for loop-bag codes, so the result and sound block further down is
            // skipped for them.
            CommonCheckResponseModel vresult = null;
            if (!tmpIsLoopBagRule)
            {
                var checkmodel = new ZTCommonCheckModel(model, "");
                // Four check types are always sent. Type 30 is added only while the route-check
                // box is ticked.
                checkmodel.checkTypes = new List<int>() { 5, 6, 13, 41 };
                if (chkBoxRouteCheck.Checked)
                {
                    checkmodel.checkTypes.Add(30);
                }

                vresult = CommonCheckService.ComprehensiveCheck_One(checkmodel, 900);
                ToSite_Bind.Message = vresult.Msg;
                ToSite_Bind.Result = vresult.ResultKind;
                ToSite_Bind.Status = GetStatusForPreValidation(vresult.ResultKind);
                model.Remark = ToSite_Bind.Message;
                model.Status = (int)ToSite_Bind.Status;
                // A failed check throws only for auto-scan sources when ErrorStopsSroll is 1. In
                // every other case the bill still goes on to be added and queued with the status
                // derived from the check.
                if (!GetResultValidation(vresult))
                {
                    if (CommonTools.IsAutoScan(model.Source) && Setting2.ErrorStopsSroll == 1)
                    {
                        throw CreateErrorForAutoScanSaveDataWithView(this.txtCode, model, ToSite_Bind, vresult, 503);
                    }
                }
            }

            model.Id = ScanService.CreateId();
            ToSite_Bind.Copy(model);//不想继续改了,统一处理
            ToSite_Bind.IsStatistics = !tmpIsLoopBagRule;//循环袋不计入统计.
            model.Status = (int)ToSite_Bind.Status;
            // Order: the view goes into DataService, then the bill joins the upload queue, then
            // the truck control starts loading it.
            DataService.Add(ToSite_Bind);
            ScanService.AddToQueue(new BillModel[] { model });
            uCenterControl.StartLoadTruck(model);

            if (vresult.IsNotNull())
            {
                // An NA result only plays the success sound. Any other kind goes through
                // ProcessResult with one-element arrays so the status is applied to the view just
                // added.
                if (vresult.ResultKind != ResultKinds.NA)
                {
                    ProcessResult(ToSite_Bind.Status,
                        new BillModel[] { model },
                        new[]
                        {
                            new BillResult{ Id = model.Id, Code = model.Code, Kind = model.Kind, Message = ToSite_Bind.Message, Result =ToSite_Bind.Result, Voice = vresult.Voice }
                        });
                }
                else
                {
                    SoundAlert.PlayRightSound();
                }
            }

            // The overload flag comes from the last seal refresh, not from this scan, so the sound
            // repeats on every scan while the flag stays set.
            if (CurrentSignWeightVO.IsNotNull())
            {
                /*适配超载方案，提示超载了*/
                if (CurrentSignWeightVO.overLoad)
                {
                    SoundAlert.PlaySound("overload.wav");
                }
            }
            
            RefreshDGV(false);

            return ToSite_Bind;
        }

        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            // The base handling runs first. The list is redrawn only when DataService.Apply
            // reports that at least one view changed.
            base.ProcessResult(status, bills, results);
            var tmpapply = DataService.Apply(status, results);
            if (tmpapply > 0)
            {
                RefreshDGV(false);
            }
        }
        #endregion

        #region 下一站
        /// <summary>
        /// 下一站控件回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter resolves the site. Other keys are left to KeyUp, which fills the
            // suggestions.
            if (e.KeyChar != (char)Keys.Return) return;
            e.Handled = true;
            var tbx = txtNextSite;
            var txb = txtCode;
            var siteinfo = tbx.Text?.Trim();
            // An empty entry clears the resolved site, moves focus to the code box and clears the
            // site on the truck control.
            if (siteinfo.IsNullOrEmpty())
            {
                //清空把上一次的棋子
                tbx.Text = "";
                tbx.Tag = null;
                txb?.Focus();
                uCenterControl.ResetTextCarSignFocus(string.Empty, string.Empty);
                return;
            }

            var siteTag = tbx.Tag as Tuple<string, string>;
            // When the entry matches the already resolved site code (ignoring case), the truck
            // control gets the stored pair again and no new lookup is made.
            if (siteTag != null && siteTag.Item1.EqualIgnoreCase(new[] { siteinfo }))
            {
                uCenterControl.ResetTextCarSignFocus(siteTag.Item1, siteTag.Item2);
                if (uCenterControl.TruckNotOnload) txb?.Focus();
                return;
            }
            try
            {
                // 回传站点信息
                SiteInfoDTO siteinfoDTO = SiteService.GetSiteInfo(Basic, new SiteArrearsVO() { PreviewCode = siteinfo, isBlance = false, Feature = Feature });
                // A null result, an empty code or name, or a result that is not Ok becomes an
                // exception. The catch block shows its message and clears both the text and the
                // Tag.
                if (siteinfoDTO == null || siteinfoDTO.Code.IsNullOrEmpty() || siteinfoDTO.Name.IsNullOrEmpty())
                {
                    throw new Exception("未获取到站点信息");
                }
                if (!siteinfoDTO.Ok)//增加超发包围判断
                {
                    throw new Exception(siteinfoDTO.Msg);
                }
                // The text becomes the site name and the Tag becomes (code, name). This is the
                // pair that OnBuildModel and RefreshCarSign later compare against the text.
                tbx.Text = siteinfoDTO.Name;
                tbx.Tag = Tuple.Create(siteinfoDTO.Code, siteinfoDTO.Name);
                uCenterControl.SetSiteInfo(siteinfoDTO.Code, siteinfoDTO.Name);

                // Focus moves on to the code box only when the truck control reports the truck as
                // not loading or reused.
                if (uCenterControl.TruckNotOnload || uCenterControl.ReUsedTruck)
                    txb?.Focus();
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

        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox tbx)) return;
            string strSite = tbx.Text?.Trim() ?? "";
            // Empty text returns with the previous suggestions left in place.
            if (strSite.Length < 1) return;

            CxAutoCompleteTextBox tmpTBX = txtNextSite;

            // A site query is made on every key release that leaves non-empty text.
            List<BaseSiteVO> lst = BisManService.GetSiteByParam(Basic, strSite);

            tmpTBX.MinScrollHeight = 150;

            if (lst == null || lst.Count == 0)
            {
                tmpTBX.BindingMaps = null;
                tmpTBX.DataSource = null;
                return;
            }

            tmpTBX.SplitString = ";";
            tmpTBX.DataSource = lst;
            // Each distinct site maps its code to "name;code", plus ";" and a disabled marker when
            // Enable is 0. For example, name A, code 100 and Enable 0 gives "A;100;" followed by
            // the marker.
            tmpTBX.BindingMaps = lst.Distinct(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode, item.SiteName + tmpTBX.SplitString + item.SiteCode + (item.Enable == 0 ? tmpTBX.SplitString + "停用" : ""))).ToDictionary(x => x.Key, x => x.Value);
        }

        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            var tbx = txtNextSite;
            var text = tbx.Text?.Trim() ?? "";
            // The trimmed text is written back first. It is kept only if it equals the resolved
            // Tag name ignoring case, so free text never survives leaving the box.
            tbx.Text = text;
            if (!text.IsNullOrEmpty())
            {
                var stag = tbx.Tag as Tuple<string, string>;
                if (stag != null && stag.Item2.EqualIgnoreCase(new[] { text })) return;
            }
            tbx.Text = "";
            tbx.Tag = null;
        }
        #endregion

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used, since the list allows a single selection.
            var selectItem = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (selectItem == null) return;


            if (MessageBox.Show("确实要移除么?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                var service = new BillInfoService();
                try
                {
                    if (selectItem.Tag is BillView billView)
                    {
                        var num = 0;
                        DeleteBillReqModel deleteBillReqModel = null;

                        // Uploaded rows show a notice and are left in place.
                        if (billView.Status == BillStatus.Uploaded)
                        {
                            MBOX.Show("允许但不建议移除已上传单号,可能会造成员工统计时,出现显示数据不一致情况.", "提示", false);
                            return;
                        }

                        // Removing the code from CircleArr lets it be scanned again. The stored
                        // bill is then deleted and the view dropped from DataService before the
                        // list is redrawn.
                        var circle = CommonTools.GetCircleItem(Feature, billView.Code);
                        CircleArr.Remove(circle);
                        BillOperationService.DeleteModel(new BillModel() { Id = billView.Id, Code = billView.Code });
                        DataService.Remove(billView);
                        RefreshDGV(false);
                        XTrace.WriteLine($"扫描-快速移除:{num},{JsonNetHelper.SerializeObject(deleteBillReqModel)}");
                    }
                }
                catch (Exception ex)
                {
                    // A failure at any removal step is logged and reported, and the steps already
                    // done are not undone.
                    XTrace.WriteException(new Exception($"移除运单号failure(store in database):{ex}"));
                    MessageBox.Show($"移除master数据出现问题.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count <= 0) return;
            items.Cast<ListViewItem>().FirstOrDefault();
        }

        #region View更新
        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="views"></param>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);

            // The four counters come straight from DataService. The list itself is bound on its
            // own UI thread through Invoke when needed.
            this.lblUploaded.Text = DataService.Success + "";

            this.lblUnUpload.Text = DataService.Ready + "";

            this.lblUploadFail.Text = DataService.Fail + "";

            this.lblUploadFatal.Text = DataService.Fatal + "";

            try
            {
                if (listView1.InvokeRequired) listView1.Invoke(new MethodInvoker(() => { BindView(views); }));
                else BindView(views);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        private void BindView(IList<BillView> views)
        {
            var lv = listView1;
            // BeginUpdate and EndUpdate batch all row changes into one redraw.
            lv.BeginUpdate();

            if (views != null)
            {
                void show(ListViewItem item, BillView view)
                {
                    item.SubItems[9].Text = view.Time.ToFullString();
                    int i = 7;
                    var status = view.Status.GetDescription();
                    item.SubItems[i++].Text = status;
                    if (view.Message.IsNotNull()) item.SubItems[i++].Text = view.Message;
                    else item.SubItems[i++].Text = "";
                    LvHelper.SetLvColorNew(view,item);
                }
                for (int i = 0; i < views.Count; i++)
                {
                    var view = views[i];
                    // Rows are keyed by the view Id as a string. A new view is inserted at its own
                    // index, so row order follows the order of views.
                    var key = view.Id.ToString() ?? "";
                    var item = lv.Items.Find(key, false)?.FirstOrDefault();
                    if (item == null)
                    {
                        item = lv.Items.Insert(i, key, key, null);

                        // Sub-items follow the column order: 0 the key (hidden serial), 1 code, 2
                        // owner, 3 "name(code)" such as "A(100)", 4 goods, 5 shift, 6 tail number,
                        // 7 status, 8 message, 9 time.
                        item.SubItems.Add(view.Code);
                        item.SubItems.Add(view.Owner);
                        item.SubItems.Add(view.LinkName + "(" + view.LinkCode + ")");
                        item.SubItems.Add(view.GoodsName);
                        item.SubItems.Add(view.ClassName);
                        item.SubItems.Add(view.TailNumber ?? "");

                        item.SubItems.Add(view.Status.GetDescription());
                        if (view.Status == BillStatus.Fail || view.Status == BillStatus.Fatal ||
                            view.Message.IsNotNull())
                        {
                            item.SubItems.Add(view.Message);
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }

                        item.SubItems.Add(view.Time.ToFullString());
                        item.Tag = view;
                    }
                    else
                    {
                        // Existing rows have only status, message, time and colour refreshed. The
                        // other columns keep the values set when the row was created.
                        show(item, view);
                    }
                }

                LvHelper.ProcessDel(views, lv);
            }
            lv.EndUpdate();
        }
        #endregion

        /// <summary>
        /// 调整界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmScanSendNew_Resize(object sender, EventArgs e)
        {
            // Columns 1 to 9 are resized on every form resize. Column 0 keeps its designer width
            // of 0.
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 16, 0); //单号
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 8, 0);  //车签号
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 8, 0); //下一站
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 6, 0);  //货物
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 6, 0);  //班次
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 6, 0);  //车牌号
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 8, 0);  //状态
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 16, 0); //备注
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 16, 0);  //扫描时间
        }

        public ScanStatModel ScanStat()
        {
            // Cost is whole seconds since Load. Anything over 864000 s (ten days) is reported as
            // 0.
            var Cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (Cost > 60 * 60 * 24 * 10) Cost = 0;
            return new ScanStatModel()
            {
                Feature = this.Feature,
                Cost = Cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? "",
            };
        }

        #region 手持黑匣子监控
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            var linksitecode = "";
            var siteTag = txtNextSite.Tag as Tuple<string, string>;
            if (siteTag != null)
            {
                // The link code is the resolved next-site code, or empty when none is resolved.
                linksitecode = siteTag.Item1;
            }

            return new DeviceMonitorScanModel()
            {
                LinkCode = linksitecode,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail
            };
        }

        private void btnBindCarBag_Click(object sender, EventArgs e)
        {
            try
            {
                var urlString = DictionaryInfoService.Get(DictionaryEnsures.DICTIONARY_CAR_RELATIONSHIP_URL_KEY);
                // A missing URL setting makes the button do nothing and show no message.
                if (urlString.IsNullOrEmpty()) return;
                var UserCode = User?.Current?.UserCode ?? "";
                if (UserCode.IsNullOrEmpty())
                {
                    // A missing user code, site code or device key aborts before any token
                    // request, and the catch block shows the message.
                    throw new Exception("当前员工工号为空，无法获取token");
                }

                var SiteCode = User?.Current?.SiteCode ?? "";
                if (SiteCode.IsNullOrEmpty())
                {
                    throw new Exception("当前站点编号为空，无法获取token");
                }

                var DeviceCode = Device?.DeviceKey ?? "";
                if (DeviceCode.IsNullOrEmpty())
                {
                    throw new Exception("当前设备号为空，无法获取token");
                }

                var AppVer = GlobalCfg.SoftVersion;
                if (AppVer.IsNullOrEmpty())
                {
                    AppVer = "未知";
                }

                var carSign = uCenterControl.GetCarSign(false) ?? "";

                var nextSiteCode = "";
                var siteTag = txtNextSite.Tag as Tuple<string, string>;
                if (siteTag != null)
                {
                    nextSiteCode = siteTag.Item1;
                }

                XTrace.WriteLine($"同步登陆信息,UserCode:" + UserCode + ",SiteCode:" + SiteCode + ",DeviceCode:" + DeviceCode + ",AppVer:" + AppVer + ",nextSiteCode:" + nextSiteCode + ",当前车签号：" + carSign);
                var token = FrmScanCenterSendService.GetToken(UserCode, SiteCode, DeviceCode, AppVer);

                // Only the token is URL-encoded. The parameters are appended directly with no
                // separator, so the stored URL must already end where a query parameter can begin.
                token = HttpUtility.UrlEncode(token);
                urlString = urlString + "nextSiteCode=" + nextSiteCode + "&carSign=" + carSign + "&Token=" + token;
                // The assembled URL is handed to the operating system's default handler.
                System.Diagnostics.Process.Start(urlString);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowIcon($"启动失败：{ex.Message}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 界面缓存
        public CommonScanFO GetFO()
        {
            var res = new CommonScanFO();
            res.CarCode = uCenterControl.GetCarSign(false);
            // The next site is saved only when the box has text and a resolved Tag.
            if (!txtNextSite.Text.IsNullOrEmpty())
            {
                var siteTag = txtNextSite.Tag as Tuple<string, string>;
                if (siteTag != null)
                {
                    res.NextSiteCode = siteTag.Item1;
                    res.NextSiteName = siteTag.Item2;
                }
            }

            var linkOperateNo = uCenterControl.CurrentTruck.loadOperateNo;
            var loadStatus = uCenterControl.CurrentTruck.loadStatus;
            var truckNumberType = uCenterControl.CurrentTruck.truckNumberType;
            // truckNumberType 2 selects the tail truck code and number. Any other value selects
            // the main truck. Truck data is saved only when the chosen code is not null.
            var tailCode = truckNumberType == 2 ? uCenterControl.CurrentTruck.tailTruckCode : uCenterControl.CurrentTruck.truckCode;
            var truckNumber = truckNumberType == 2 ? uCenterControl.CurrentTruck.tailTruckNumber : uCenterControl.CurrentTruck.truckNumber;
            if (tailCode.IsNotNull())
                res.truckScanBillVO = new TruckScanBillVO()
                {
                    tailCode = tailCode,
                    truckNumber = truckNumber,
                    truckNumberType = truckNumberType,
                    loadStatus = loadStatus,
                    loadOperateNo = linkOperateNo
                };
            res.Goods = this.cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)this.cbGoods.SelectedItem;
            res.Classes = this.cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)this.cbClass.SelectedItem;
            // With no selected interval, "5" is saved.
            res.UploadTimeTick = int.Parse(comBoxUploadSecond.SelectedItem.IsNull() ? "5" : comBoxUploadSecond.SelectedItem.ToString());
            return res;
        }

        public void SetFO(CommonScanFO fo)
        {
            // The Tag and text are restored only when both code and name were saved. The truck
            // control gets the site whenever a code exists.
            if (!string.IsNullOrEmpty(fo.NextSiteCode) && !string.IsNullOrEmpty(fo.NextSiteName))
            {
                txtNextSite.Tag = Tuple.Create(fo.NextSiteCode, fo.NextSiteName);
                txtNextSite.Text = fo.NextSiteName;
            }

            if (fo.truckScanBillVO.IsNotNull())
            {
                uCenterControl.SetTextTruckInfo(fo.truckScanBillVO);
            }

            if (fo.NextSiteCode.IsNotNull())
            {
                uCenterControl.SetSiteInfo(fo.NextSiteCode, fo.NextSiteName);
            }

            this.cbGoods.SelectedItem = fo.Goods;
            this.cbClass.SelectedItem = fo.Classes;
            // A saved interval missing from the list gives index -1. The handler then sees no item
            // and falls back to 5 seconds.
            comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString() ?? "");
            // Seal info is refreshed after the truck and site are in place, because it needs both.
            RefreshCarSign();
        }
        #endregion

        #region 货物类型，班次类型
        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Goods)
                return;
            IsAddMessageFilter_Goods = true;
            // The sender is cast to IMessageFilter, so these handlers work only on controls that
            // implement it. The filter is registered once on entry and removed on leave or loss of
            // focus.
            Application.AddMessageFilter((IMessageFilter)sender);
        }
        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter((IMessageFilter)sender);
            IsAddMessageFilter_Goods = false;
        }
        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            cbGoods_MouseLeave(sender, null);
        }
        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Class) return;
            IsAddMessageFilter_Class = true;
            Application.AddMessageFilter((IMessageFilter)sender);
        }
        private void cbClass_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter((IMessageFilter)sender);
            IsAddMessageFilter_Class = false;
        }
        private void cbClass_LostFocus(object sender, EventArgs e)
        {
            cbClass_MouseLeave(sender, null);
        }
        #endregion

        #region 上传实时性
        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An item that is missing, non-numeric or not above 0 leaves the interval at 5
            // seconds. For example, "30" gives 30 and an empty selection gives 5.
            int tick = 5;
            // 调整上传秒数
            var tick0 = comBoxUploadSecond.SelectedItem?.ToString() ?? "";
            var tick1 = tick0.ToInt(0);
            if (tick1 > 0)
            {
                tick = tick1;
            }

            XTrace.WriteLine($"数据上传变更：" + tick + $"秒上传一次");
            SetUploadSeconds(tick);
        }
        #endregion

        #region 卡车，车签
        /// <summary>
        /// 是否获取车签信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxGetSignInfo_CheckedChanged(object sender, EventArgs e)
        {
            // The manual refresh button is visible only while syncing is on. An immediate refresh
            // runs in both states, and the choice is persisted as 1 or 0.
            cxbtnRefreshSign.Visible = cxGetSignInfo.Checked;
            if (cxGetSignInfo.Checked)
            {
                refreshSignInfoTimer.Start();
            }
            else
            {
                refreshSignInfoTimer.Stop();
            }

            RefreshCarSign();
            SetSyncSignInfo(cxGetSignInfo.Checked ? 1 : 0);
        }

        private void cxbtnRefreshSign_Click(object sender, EventArgs e)
        {
            RefreshCarSign();
        }

        private void RefreshSignInfoTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            RefreshCarSign();
        }

        private void RefreshCarSign()
        {
            // Before the window handle exists, Invoke cannot be used, so early timer ticks are
            // ignored.
            if (!IsHandleCreated) return;
            Invoke(new Action(() =>
            {
                // The labels are always cleared first. Any early return below leaves them hidden
                // and blank.
                ResetControl();
                var carSign = uCenterControl.GetCarSign(false) ?? "";
                var linkOperateNo = uCenterControl.CurrentTruck?.loadOperateNo;
                // The tail truck number is preferred when present, otherwise the main truck number
                // is used.
                var truckNumber = (uCenterControl.CurrentTruck?.tailTruckNumber).IsNotNull() ? uCenterControl.CurrentTruck?.tailTruckNumber : uCenterControl.CurrentTruck?.truckNumber;
                var overLoad = uCenterControl.CurrentTruck?.hasTruckLoad;
                if (truckNumber.IsNull() || carSign.IsNull())
                {
                    return;
                }

                var linkCode = txtNextSite.Text?.Trim();
                var linkTag = txtNextSite.Tag as Tuple<string, string>;
                // This is the same next-site rule as in OnBuildModel: a non-empty Tag whose name
                // equals the current text.
                if (linkTag == null || linkTag.Item1.IsNullOrEmpty() || linkCode.IsNullOrEmpty() ||
                    linkTag.Item2.IsNullOrEmpty() || linkTag.Item2 != linkCode)
                { return; }
                
                // The result replaces CurrentSignWeightVO even when it is null, and OnBuildModel's
                // overload sound reads that stored value.
                CurrentSignWeightVO = CommonCheckService.GetSignInfoV3(new QueryCarWeightParam() { truckSeal = carSign, nextSiteCode = linkTag.Item1.ToString(), truckLicense = truckNumber, overLoad = overLoad, loadOperateNo = linkOperateNo });
                SetCarsignWeightControl(CurrentSignWeightVO);
                if (CurrentSignWeightVO.IsNotNull())
                {
                    /*适配超载方案，提示超载了*/
                    if (CurrentSignWeightVO.overLoad)
                    {
                        SoundAlert.PlaySound("overload.wav");
                    }
                }
            }));
        }

        /// <summary>
        /// 控制车签重复，和签封找到信息显示
        /// </summary>
        /// <param name="signWeightVO"></param>
        private void SetCarsignWeightControl(CarTruckAssessmentVO signWeightVO)
        {
            if (signWeightVO.IsNull())
            {
                return;
            }
            // loadAssess true shows both group boxes. False leaves the visibility ResetControl set
            // from firstLoadSite.
            if (signWeightVO.loadAssess)
            {
                gboxcarSign.Visible = signWeightVO.loadAssess;
                gboxCheckCarSign.Visible = signWeightVO.loadAssess;
            }

            if (signWeightVO.dialogMessages.IsNull() && signWeightVO.messages.IsNull())
            {
                return;
            }

            // Messages fill labels by index, and only labels 0 to 3 exist. For example, five
            // dialog messages show the first four and skip the fifth because no label is found.
            for (int i = 0; i < (signWeightVO.dialogMessages?.Count ?? 0); i++)
            {
                var lbs = gboxcarSign.Controls.Find("lbSignCount" + i.ToString(), true);
                if (lbs.IsNotNull() && lbs.Length > 0)
                {
                    Label label = (Label)lbs.First();
                    label.Visible = true;
                    label.Text = signWeightVO.dialogMessages[i];
                }
            }

            for (int i = 0; i < (signWeightVO.messages?.Count ?? 0); i++)
            {
                var lbs = gboxCheckCarSign.Controls.Find("lbSignCheckCount" + i.ToString(), true);
                if (lbs.IsNotNull() && lbs.Length > 0)
                {
                    Label label = (Label)lbs.First();
                    label.Visible = true;
                    label.Text = signWeightVO.messages[i];
                }
            }
        }

        private void ResetControl()
        {

            // Both boxes start visible or hidden according to firstLoadSite, and all four labels
            // in each are hidden and blanked.
            gboxcarSign.Visible = uCenterControl.CurrentTruck.firstLoadSite;
            gboxCheckCarSign.Visible = uCenterControl.CurrentTruck.firstLoadSite;
            for (int i = 0; i < 4; i++)
            {
                Control[] ctlsCount = gboxcarSign.Controls.Find("lbSignCount" + i.ToString(), true);
                Control[] ctlsCheckCount = gboxCheckCarSign.Controls.Find("lbSignCheckCount" + i.ToString(), true);
                if (ctlsCount.IsNotNull() && ctlsCount.Length > 0)
                {
                    var resetControl = (Label)ctlsCount.First();
                    resetControl.Visible = false;
                    resetControl.Text = "";
                }
                if (ctlsCheckCount.IsNotNull() && ctlsCheckCount.Length > 0)
                {
                    var resetControl = (Label)ctlsCheckCount.First();
                    resetControl.Visible = false;
                    resetControl.Text = "";
                }
            }
        }

        private void SetSyncSignInfo(int value)
        {
            Setting2.SyncSignInfo = value;
            try
            {
                // A save failure is logged and rethrown to the CheckedChanged caller.
                Device.SetConfig(CommonConst.SettingFileNames.SETTING_NAME_CONFIG2, Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("异常信息：" + ex?.ToString()));
                throw;
            }
        }
        #endregion

        private void chkBoxRouteCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked is stored as 2, not 0. Load treats only 1 as checked.
            var value = chkBoxRouteCheck.Checked ? 1 : 2;

            try
            {
                // An unchanged value skips the config write, which is what happens when Load sets
                // the box from the stored setting.
                if (Setting2.CheckCenterPackageError == value)
                {
                    return;
                }
                Setting2.CheckCenterPackageError = value;
                Device.SetConfig(CommonConst.SettingFileNames.SETTING_NAME_CONFIG2, Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("异常信息：" + ex));
                throw;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            ExportData();
        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            ShowScanFromDilaog();
        }

        #region 窗体设计器生成的代码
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
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblUploadFail;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblUnUpload;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblUploaded;
        private System.Windows.Forms.Label label17;
        private CxFlatUI.Controls.CXListView listView1;
        /// <summary>
        /// The column fields are added to the list in the order serial, code, seal, next site,
        /// goods, shift, plate, status, content, time. BindView and the resize handler index
        /// columns by that order.
        /// </summary>
        private System.Windows.Forms.ColumnHeader col单号;
        private System.Windows.Forms.ColumnHeader col车签;
        private System.Windows.Forms.ColumnHeader col下一站;
        private System.Windows.Forms.ColumnHeader col扫描时间;
        private System.Windows.Forms.ColumnHeader col货物;
        private System.Windows.Forms.ColumnHeader col班次;
        private System.Windows.Forms.ColumnHeader col状态;
        private System.Windows.Forms.ColumnHeader col内容;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Besides its text, this box carries the resolved (code, name) Tuple in Tag, which every
        /// scan and seal refresh checks.
        /// </summary>
        private CxFlatUI.CxAutoCompleteTextBox txtNextSite;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbClass;
        private System.Windows.Forms.Label label5;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbGoods;
        private CxFlatUI.CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ColumnHeader col序号;
        private System.Windows.Forms.Panel panelrolling;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.TextBox textBox2;
        private CxFlatUI.Controls.CxFlatButton btnDelete;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Holds the fixed choices 5, 10, 15, 30 and 60 seconds.
        /// </summary>
        private System.Windows.Forms.ComboBox comBoxUploadSecond;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblCode;
        private CxFlatUI.CxFlatCheckBox cxGetSignInfo;
        private CxFlatUI.Controls.CxFlatButton cxbtnRefreshSign;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
        private System.Windows.Forms.ColumnHeader col车牌号;
        private CxFlatUI.CxFlatCheckBox chkBoxRouteCheck;
        /// <summary>
        /// Each group box holds four labels with an index suffix 0 to 3. Code finds them by name
        /// rather than through their fields.
        /// </summary>
        private System.Windows.Forms.GroupBox gboxCheckCarSign;
        private System.Windows.Forms.Label lbSignCheckCount2;
        private System.Windows.Forms.Label lbSignCheckCount0;
        private System.Windows.Forms.Label lbSignCheckCount1;
        private System.Windows.Forms.Label lbSignCheckCount3;
        private System.Windows.Forms.GroupBox gboxcarSign;
        private System.Windows.Forms.Label lbSignCount2;
        private System.Windows.Forms.Label lbSignCount0;
        private System.Windows.Forms.Label lbSignCount1;
        private System.Windows.Forms.Label lbSignCount3;
        /// <summary>
        /// The truck control that supplies the seal code, the current truck and the loading state
        /// used throughout the form.
        /// </summary>
        private UCCenterTruckNoCarSignControl uCenterControl;
        private System.Windows.Forms.Label lblUploadFatal;
        private System.Windows.Forms.Label label7;
        private CxFlatUI.Controls.CxFlatButton ctxHistory;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The timer is stopped and unhooked before disposal so later ticks stop reaching
                // RefreshCarSign.
                refreshSignInfoTimer.Stop();
                refreshSignInfoTimer.Elapsed -= RefreshSignInfoTimer_Elapsed;
                refreshSignInfoTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The truck control starts with a fresh CenterTruckLoadTaskDTO whose
        /// fields are null or default, so CurrentTruck is non-null from the start. The seal group
        /// boxes, their labels and the refresh button all start hidden, and the list uses single,
        /// full-row selection with a zero-width first column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScanCenterSendNoCarSign));
            CenterTruckLoadTaskDTO centerTruckLoadTaskDTO1 = new CenterTruckLoadTaskDTO();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new CxFlatUI.Controls.CXListView();
            this.col序号 = new System.Windows.Forms.ColumnHeader();
            this.col单号 = new System.Windows.Forms.ColumnHeader();
            this.col车签 = new System.Windows.Forms.ColumnHeader();
            this.col下一站 = new System.Windows.Forms.ColumnHeader();
            this.col货物 = new System.Windows.Forms.ColumnHeader();
            this.col班次 = new System.Windows.Forms.ColumnHeader();
            this.col车牌号 = new System.Windows.Forms.ColumnHeader();
            this.col状态 = new System.Windows.Forms.ColumnHeader();
            this.col内容 = new System.Windows.Forms.ColumnHeader();
            this.col扫描时间 = new System.Windows.Forms.ColumnHeader();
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
            this.label13 = new System.Windows.Forms.Label();
            this.lblUnUpload = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblUploaded = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblUploadFatal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uCenterControl = new UCCenterTruckNoCarSignControl();
            this.gboxCheckCarSign = new System.Windows.Forms.GroupBox();
            this.lbSignCheckCount2 = new System.Windows.Forms.Label();
            this.lbSignCheckCount0 = new System.Windows.Forms.Label();
            this.lbSignCheckCount1 = new System.Windows.Forms.Label();
            this.lbSignCheckCount3 = new System.Windows.Forms.Label();
            this.gboxcarSign = new System.Windows.Forms.GroupBox();
            this.lbSignCount2 = new System.Windows.Forms.Label();
            this.lbSignCount0 = new System.Windows.Forms.Label();
            this.lbSignCount1 = new System.Windows.Forms.Label();
            this.lbSignCount3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkBoxRouteCheck = new CxFlatUI.CxFlatCheckBox();
            this.cxGetSignInfo = new CxFlatUI.CxFlatCheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cxbtnRefreshSign = new CxFlatUI.Controls.CxFlatButton();
            this.label14 = new System.Windows.Forms.Label();
            this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
            this.cbGoods = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbClass = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.txtNextSite = new CxFlatUI.CxAutoCompleteTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new CxFlatUI.CxFlatTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelrolling.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gboxCheckCarSign.SuspendLayout();
            this.gboxcarSign.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "success.png");
            this.imageList1.Images.SetKeyName(1, "fail.png");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listView1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 256);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1786, 764);
            this.panel3.TabIndex = 16;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col序号,
            this.col单号,
            this.col车签,
            this.col下一站,
            this.col货物,
            this.col班次,
            this.col车牌号,
            this.col状态,
            this.col内容,
            this.col扫描时间});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(22, 62);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(1742, 672);
            this.listView1.TabIndex = 82;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // col序号
            // 
            this.col序号.Text = "序号";
            this.col序号.Width = 0;
            // 
            // col单号
            // 
            this.col单号.Text = "单号";
            this.col单号.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col单号.Width = 160;
            // 
            // col车签
            // 
            this.col车签.Text = "车签";
            this.col车签.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col车签.Width = 130;
            // 
            // col下一站
            // 
            this.col下一站.Text = "下一站";
            this.col下一站.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col下一站.Width = 120;
            // 
            // col货物
            // 
            this.col货物.Text = "货物";
            this.col货物.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col货物.Width = 80;
            // 
            // col班次
            // 
            this.col班次.Text = "班次";
            this.col班次.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col班次.Width = 80;
            // 
            // col车牌号
            // 
            this.col车牌号.Text = "车牌号";
            this.col车牌号.Width = 120;
            // 
            // col状态
            // 
            this.col状态.Text = "状态";
            this.col状态.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col状态.Width = 100;
            // 
            // col内容
            // 
            this.col内容.Text = "内容";
            this.col内容.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col内容.Width = 200;
            // 
            // col扫描时间
            // 
            this.col扫描时间.Text = "扫描时间";
            this.col扫描时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描时间.Width = 160;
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
            this.panel2.Size = new System.Drawing.Size(1742, 62);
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
            this.panelrolling.Location = new System.Drawing.Point(880, 0);
            this.panelrolling.Margin = new System.Windows.Forms.Padding(4);
            this.panelrolling.Name = "panelrolling";
            this.panelrolling.Size = new System.Drawing.Size(900, 62);
            this.panelrolling.TabIndex = 17;
            // 
            // ctxHistory
            // 
            this.ctxHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctxHistory.BackColor = System.Drawing.Color.White;
            this.ctxHistory.ButtonType = CxFlatUI.ButtonType.Customized;
            this.ctxHistory.CustomizedColor = System.Drawing.Color.Red;
            this.ctxHistory.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxHistory.ForeColor = System.Drawing.Color.White;
            this.ctxHistory.Location = new System.Drawing.Point(691, 14);
            this.ctxHistory.Margin = new System.Windows.Forms.Padding(4);
            this.ctxHistory.Name = "ctxHistory";
            this.ctxHistory.Radius = 5;
            this.ctxHistory.Size = new System.Drawing.Size(84, 35);
            this.ctxHistory.TabIndex = 122;
            this.ctxHistory.Text = "历史记录";
            this.ctxHistory.TextColor = System.Drawing.Color.White;
            this.ctxHistory.Click += new System.EventHandler(this.ctxHistory_Click);
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("宋体", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(783, 14);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(76, 36);
            this.cxFlatBtnExport.TabIndex = 93;
            this.cxFlatBtnExport.Text = "导出";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.ForeColor = System.Drawing.Color.Blue;
            this.lblCode.Location = new System.Drawing.Point(414, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 21);
            this.lblCode.TabIndex = 21;
            this.lblCode.Text = "单号";
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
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
            this.labelStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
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
            this.panel7.Size = new System.Drawing.Size(880, 62);
            this.panel7.TabIndex = 7;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
            this.panel12.Controls.Add(this.lblUploadFail);
            this.panel12.Controls.Add(this.label13);
            this.panel12.Controls.Add(this.lblUnUpload);
            this.panel12.Controls.Add(this.label15);
            this.panel12.Controls.Add(this.lblUploaded);
            this.panel12.Controls.Add(this.label17);
            this.panel12.Controls.Add(this.lblUploadFatal);
            this.panel12.Controls.Add(this.label7);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(880, 62);
            this.panel12.TabIndex = 12;
            // 
            // lblUploadFail
            // 
            this.lblUploadFail.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.lblUploadFail.Location = new System.Drawing.Point(456, 21);
            this.lblUploadFail.Name = "lblUploadFail";
            this.lblUploadFail.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFail.TabIndex = 11;
            this.lblUploadFail.Text = "0";
            this.lblUploadFail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.label13.Location = new System.Drawing.Point(346, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 21);
            this.label13.TabIndex = 10;
            this.label13.Text = "上传失败：";
            // 
            // lblUnUpload
            // 
            this.lblUnUpload.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUnUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.lblUnUpload.Location = new System.Drawing.Point(264, 20);
            this.lblUnUpload.Name = "lblUnUpload";
            this.lblUnUpload.Size = new System.Drawing.Size(90, 20);
            this.lblUnUpload.TabIndex = 9;
            this.lblUnUpload.Text = "0";
            this.lblUnUpload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.label15.Location = new System.Drawing.Point(176, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 21);
            this.label15.TabIndex = 8;
            this.label15.Text = "未上传：";
            // 
            // lblUploaded
            // 
            this.lblUploaded.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.lblUploaded.Location = new System.Drawing.Point(90, 20);
            this.lblUploaded.Name = "lblUploaded";
            this.lblUploaded.Size = new System.Drawing.Size(90, 20);
            this.lblUploaded.TabIndex = 7;
            this.lblUploaded.Text = "0";
            this.lblUploaded.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.label17.Location = new System.Drawing.Point(0, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 21);
            this.label17.TabIndex = 6;
            this.label17.Text = "已上传：";
            // 
            // lblUploadFatal
            // 
            this.lblUploadFatal.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFatal.ForeColor = System.Drawing.Color.Red;
            this.lblUploadFatal.Location = new System.Drawing.Point(721, 20);
            this.lblUploadFatal.Name = "lblUploadFatal";
            this.lblUploadFatal.Size = new System.Drawing.Size(90, 20);
            this.lblUploadFatal.TabIndex = 19;
            this.lblUploadFatal.Text = "0";
            this.lblUploadFatal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(611, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 21);
            this.label7.TabIndex = 18;
            this.label7.Text = "上传异常：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.label9.Location = new System.Drawing.Point(264, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 30);
            this.label9.TabIndex = 10;
            this.label9.Text = "上传失败：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.label8.Location = new System.Drawing.Point(135, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 30);
            this.label8.TabIndex = 8;
            this.label8.Text = "未上传：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.label6.Location = new System.Drawing.Point(3, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 30);
            this.label6.TabIndex = 6;
            this.label6.Text = "已上传：";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(22, 734);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1742, 30);
            this.panel5.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1764, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(22, 764);
            this.panel6.TabIndex = 79;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 764);
            this.panel4.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.uCenterControl);
            this.panel1.Controls.Add(this.gboxCheckCarSign);
            this.panel1.Controls.Add(this.gboxcarSign);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.txtNextSite);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1786, 256);
            this.panel1.TabIndex = 15;
            // 
            // uCenterControl
            // 
            this.uCenterControl.CarSignRequire = false;
            centerTruckLoadTaskDTO1.carSign = null;
            centerTruckLoadTaskDTO1.departType = DepartTypeEnum.Site;
            centerTruckLoadTaskDTO1.firstLoadSite = false;
            centerTruckLoadTaskDTO1.hasDowngrade = false;
            centerTruckLoadTaskDTO1.hasTruckInfo = false;
            centerTruckLoadTaskDTO1.hasTruckLoad = false;
            centerTruckLoadTaskDTO1.linkSiteCode = null;
            centerTruckLoadTaskDTO1.linkSiteId = null;
            centerTruckLoadTaskDTO1.linkSiteName = null;
            centerTruckLoadTaskDTO1.loadOperateNo = null;
            centerTruckLoadTaskDTO1.loadStatus = LoadTruckStatus.Default;
            centerTruckLoadTaskDTO1.tailTruckCode = null;
            centerTruckLoadTaskDTO1.tailTruckNumber = null;
            centerTruckLoadTaskDTO1.truckCode = null;
            centerTruckLoadTaskDTO1.truckNumber = null;
            centerTruckLoadTaskDTO1.truckNumberType = 0;
            this.uCenterControl.CurrentTruck = centerTruckLoadTaskDTO1;
            this.uCenterControl.Location = new System.Drawing.Point(12, 158);
            this.uCenterControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uCenterControl.Name = "uCenterControl";
            this.uCenterControl.Size = new System.Drawing.Size(944, 91);
            this.uCenterControl.TabIndex = 106;
            this.uCenterControl.TruckCodeRequire = false;
            // 
            // gboxCheckCarSign
            // 
            this.gboxCheckCarSign.Controls.Add(this.lbSignCheckCount2);
            this.gboxCheckCarSign.Controls.Add(this.lbSignCheckCount0);
            this.gboxCheckCarSign.Controls.Add(this.lbSignCheckCount1);
            this.gboxCheckCarSign.Controls.Add(this.lbSignCheckCount3);
            this.gboxCheckCarSign.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gboxCheckCarSign.Location = new System.Drawing.Point(1328, 74);
            this.gboxCheckCarSign.Margin = new System.Windows.Forms.Padding(0);
            this.gboxCheckCarSign.Name = "gboxCheckCarSign";
            this.gboxCheckCarSign.Padding = new System.Windows.Forms.Padding(0);
            this.gboxCheckCarSign.Size = new System.Drawing.Size(342, 178);
            this.gboxCheckCarSign.TabIndex = 105;
            this.gboxCheckCarSign.TabStop = false;
            this.gboxCheckCarSign.Visible = false;
            // 
            // lbSignCheckCount2
            // 
            this.lbSignCheckCount2.AutoSize = true;
            this.lbSignCheckCount2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignCheckCount2.Location = new System.Drawing.Point(7, 104);
            this.lbSignCheckCount2.Name = "lbSignCheckCount2";
            this.lbSignCheckCount2.Size = new System.Drawing.Size(39, 28);
            this.lbSignCheckCount2.TabIndex = 94;
            this.lbSignCheckCount2.Text = "--";
            this.lbSignCheckCount2.Visible = false;
            // 
            // lbSignCheckCount0
            // 
            this.lbSignCheckCount0.AutoSize = true;
            this.lbSignCheckCount0.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignCheckCount0.Location = new System.Drawing.Point(7, 31);
            this.lbSignCheckCount0.Name = "lbSignCheckCount0";
            this.lbSignCheckCount0.Size = new System.Drawing.Size(39, 28);
            this.lbSignCheckCount0.TabIndex = 74;
            this.lbSignCheckCount0.Text = "--";
            this.lbSignCheckCount0.Visible = false;
            // 
            // lbSignCheckCount1
            // 
            this.lbSignCheckCount1.AutoSize = true;
            this.lbSignCheckCount1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignCheckCount1.Location = new System.Drawing.Point(7, 65);
            this.lbSignCheckCount1.Name = "lbSignCheckCount1";
            this.lbSignCheckCount1.Size = new System.Drawing.Size(39, 28);
            this.lbSignCheckCount1.TabIndex = 93;
            this.lbSignCheckCount1.Text = "--";
            this.lbSignCheckCount1.Visible = false;
            // 
            // lbSignCheckCount3
            // 
            this.lbSignCheckCount3.AutoSize = true;
            this.lbSignCheckCount3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignCheckCount3.ForeColor = System.Drawing.Color.Red;
            this.lbSignCheckCount3.Location = new System.Drawing.Point(7, 139);
            this.lbSignCheckCount3.Name = "lbSignCheckCount3";
            this.lbSignCheckCount3.Size = new System.Drawing.Size(39, 28);
            this.lbSignCheckCount3.TabIndex = 95;
            this.lbSignCheckCount3.Text = "--";
            this.lbSignCheckCount3.Visible = false;
            // 
            // gboxcarSign
            // 
            this.gboxcarSign.Controls.Add(this.lbSignCount2);
            this.gboxcarSign.Controls.Add(this.lbSignCount0);
            this.gboxcarSign.Controls.Add(this.lbSignCount1);
            this.gboxcarSign.Controls.Add(this.lbSignCount3);
            this.gboxcarSign.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gboxcarSign.Location = new System.Drawing.Point(966, 74);
            this.gboxcarSign.Margin = new System.Windows.Forms.Padding(0);
            this.gboxcarSign.Name = "gboxcarSign";
            this.gboxcarSign.Padding = new System.Windows.Forms.Padding(0);
            this.gboxcarSign.Size = new System.Drawing.Size(348, 178);
            this.gboxcarSign.TabIndex = 104;
            this.gboxcarSign.TabStop = false;
            this.gboxcarSign.Visible = false;
            // 
            // lbSignCount2
            // 
            this.lbSignCount2.AutoSize = true;
            this.lbSignCount2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignCount2.Location = new System.Drawing.Point(7, 109);
            this.lbSignCount2.Name = "lbSignCount2";
            this.lbSignCount2.Size = new System.Drawing.Size(39, 28);
            this.lbSignCount2.TabIndex = 94;
            this.lbSignCount2.Text = "--";
            this.lbSignCount2.Visible = false;
            // 
            // lbSignCount0
            // 
            this.lbSignCount0.AutoSize = true;
            this.lbSignCount0.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignCount0.Location = new System.Drawing.Point(9, 40);
            this.lbSignCount0.Name = "lbSignCount0";
            this.lbSignCount0.Size = new System.Drawing.Size(39, 28);
            this.lbSignCount0.TabIndex = 74;
            this.lbSignCount0.Text = "--";
            this.lbSignCount0.Visible = false;
            // 
            // lbSignCount1
            // 
            this.lbSignCount1.AutoSize = true;
            this.lbSignCount1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignCount1.Location = new System.Drawing.Point(7, 76);
            this.lbSignCount1.Name = "lbSignCount1";
            this.lbSignCount1.Size = new System.Drawing.Size(39, 28);
            this.lbSignCount1.TabIndex = 93;
            this.lbSignCount1.Text = "--";
            this.lbSignCount1.Visible = false;
            // 
            // lbSignCount3
            // 
            this.lbSignCount3.AutoSize = true;
            this.lbSignCount3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSignCount3.ForeColor = System.Drawing.Color.Red;
            this.lbSignCount3.Location = new System.Drawing.Point(7, 140);
            this.lbSignCount3.Name = "lbSignCount3";
            this.lbSignCount3.Size = new System.Drawing.Size(39, 28);
            this.lbSignCount3.TabIndex = 95;
            this.lbSignCount3.Text = "--";
            this.lbSignCount3.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox2.Location = new System.Drawing.Point(0, 254);
            this.textBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(1786, 2);
            this.textBox2.TabIndex = 73;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 70);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(1786, 2);
            this.textBox1.TabIndex = 71;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.chkBoxRouteCheck);
            this.panel9.Controls.Add(this.cxGetSignInfo);
            this.panel9.Controls.Add(this.label18);
            this.panel9.Controls.Add(this.comBoxUploadSecond);
            this.panel9.Controls.Add(this.label19);
            this.panel9.Controls.Add(this.label16);
            this.panel9.Controls.Add(this.cxbtnRefreshSign);
            this.panel9.Controls.Add(this.label14);
            this.panel9.Controls.Add(this.btnDelete);
            this.panel9.Controls.Add(this.cbGoods);
            this.panel9.Controls.Add(this.label4);
            this.panel9.Controls.Add(this.label5);
            this.panel9.Controls.Add(this.cbClass);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1786, 70);
            this.panel9.TabIndex = 70;
            // 
            // chkBoxRouteCheck
            // 
            this.chkBoxRouteCheck.AutoSize = true;
            this.chkBoxRouteCheck.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.chkBoxRouteCheck.Location = new System.Drawing.Point(790, 25);
            this.chkBoxRouteCheck.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkBoxRouteCheck.Name = "chkBoxRouteCheck";
            this.chkBoxRouteCheck.Size = new System.Drawing.Size(128, 20);
            this.chkBoxRouteCheck.TabIndex = 101;
            this.chkBoxRouteCheck.Text = "路由校验";
            this.chkBoxRouteCheck.UseVisualStyleBackColor = true;
            this.chkBoxRouteCheck.CheckedChanged += new System.EventHandler(this.chkBoxRouteCheck_CheckedChanged);
            // 
            // cxGetSignInfo
            // 
            this.cxGetSignInfo.AutoSize = true;
            this.cxGetSignInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.cxGetSignInfo.Location = new System.Drawing.Point(1069, 27);
            this.cxGetSignInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cxGetSignInfo.Name = "cxGetSignInfo";
            this.cxGetSignInfo.Size = new System.Drawing.Size(147, 20);
            this.cxGetSignInfo.TabIndex = 85;
            this.cxGetSignInfo.Text = "获取车签信息";
            this.cxGetSignInfo.UseVisualStyleBackColor = true;
            this.cxGetSignInfo.CheckedChanged += new System.EventHandler(this.cxGetSignInfo_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(748, 26);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(27, 18);
            this.label18.TabIndex = 91;
            this.label18.Text = "秒";
            // 
            // comBoxUploadSecond
            // 
            this.comBoxUploadSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxUploadSecond.FormattingEnabled = true;
            this.comBoxUploadSecond.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "30",
            "60"});
            this.comBoxUploadSecond.Location = new System.Drawing.Point(688, 20);
            this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comBoxUploadSecond.Name = "comBoxUploadSecond";
            this.comBoxUploadSecond.Size = new System.Drawing.Size(55, 26);
            this.comBoxUploadSecond.TabIndex = 90;
            this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(558, 26);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(132, 18);
            this.label19.TabIndex = 89;
            this.label19.Text = "数据上传间隔：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(20, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 18);
            this.label16.TabIndex = 88;
            this.label16.Text = "*";
            // 
            // cxbtnRefreshSign
            // 
            this.cxbtnRefreshSign.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxbtnRefreshSign.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxbtnRefreshSign.Font = new System.Drawing.Font("宋体", 9F);
            this.cxbtnRefreshSign.Location = new System.Drawing.Point(1260, 18);
            this.cxbtnRefreshSign.Margin = new System.Windows.Forms.Padding(4);
            this.cxbtnRefreshSign.Name = "cxbtnRefreshSign";
            this.cxbtnRefreshSign.Radius = 5;
            this.cxbtnRefreshSign.Size = new System.Drawing.Size(54, 36);
            this.cxbtnRefreshSign.TabIndex = 88;
            this.cxbtnRefreshSign.Text = "刷新";
            this.cxbtnRefreshSign.TextColor = System.Drawing.Color.White;
            this.cxbtnRefreshSign.Visible = false;
            this.cxbtnRefreshSign.Click += new System.EventHandler(this.cxbtnRefreshSign_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(298, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 18);
            this.label14.TabIndex = 87;
            this.label14.Text = "*";
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 9F);
            this.btnDelete.Location = new System.Drawing.Point(932, 18);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Radius = 5;
            this.btnDelete.Size = new System.Drawing.Size(114, 36);
            this.btnDelete.TabIndex = 86;
            this.btnDelete.Text = "移除";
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
            this.cbGoods.Items.AddRange(new object[] {
            "5",
            "1",
            "2",
            "3"});
            this.cbGoods.Location = new System.Drawing.Point(123, 12);
            this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoods.Name = "cbGoods";
            this.cbGoods.Size = new System.Drawing.Size(163, 36);
            this.cbGoods.TabIndex = 58;
            this.cbGoods.ValueMember = "Code";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(33, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 55;
            this.label4.Text = "货物类型：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(316, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 59;
            this.label5.Text = "班次：";
            // 
            // cbClass
            // 
            this.cbClass.BackColor = System.Drawing.SystemColors.Window;
            this.cbClass.DisplayMember = "Name";
            this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbClass.FormattingEnabled = true;
            this.cbClass.ItemHeight = 30;
            this.cbClass.Items.AddRange(new object[] {
            "5",
            "1",
            "2",
            "3"});
            this.cbClass.Location = new System.Drawing.Point(382, 11);
            this.cbClass.Margin = new System.Windows.Forms.Padding(4);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(151, 36);
            this.cbClass.TabIndex = 62;
            this.cbClass.ValueMember = "Code";
            // 
            // txtNextSite
            // 
            this.txtNextSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNextSite.BackColor = System.Drawing.Color.Transparent;
            this.txtNextSite.BindingMaps = null;
            this.txtNextSite.CustomHeight = 0;
            this.txtNextSite.CustomLeft = 0;
            this.txtNextSite.DataSource = null;
            this.txtNextSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNextSite.ForeColor = System.Drawing.Color.Gainsboro;
            this.txtNextSite.Hint = "请输入下一站";
            this.txtNextSite.Location = new System.Drawing.Point(120, 90);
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
            this.txtNextSite.Size = new System.Drawing.Size(282, 48);
            this.txtNextSite.SplitString = null;
            this.txtNextSite.TabIndex = 0;
            this.txtNextSite.TabStop = false;
            this.txtNextSite.UseSystemPasswordChar = false;
            this.txtNextSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNextSite_KeyPress);
            this.txtNextSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNextSite_KeyUp);
            this.txtNextSite.Leave += new System.EventHandler(this.TxtNextSite_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(12, 101);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 65;
            this.label12.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(29, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 25);
            this.label2.TabIndex = 63;
            this.label2.Text = "下一站：";
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(582, 88);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Multiline = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(222, 48);
            this.txtCode.TabIndex = 2;
            this.txtCode.TabStop = false;
            this.txtCode.UseSystemPasswordChar = false;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCode_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(428, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 56;
            this.label11.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(444, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 25);
            this.label1.TabIndex = 54;
            this.label1.Text = "单号/包号：";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox4.Location = new System.Drawing.Point(0, 256);
            this.textBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(1786, 0);
            this.textBox4.TabIndex = 30;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // FrmScanCenterSendNoCarSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1786, 1020);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmScanCenterSendNoCarSign";
            this.Text = "中心发件扫描";
            this.toolTip1.SetToolTip(this, "");
            this.Load += new System.EventHandler(this.FrmScanCenterSend_Load);
            this.Resize += new System.EventHandler(this.FrmScanSendNew_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelrolling.ResumeLayout(false);
            this.panelrolling.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gboxCheckCarSign.ResumeLayout(false);
            this.gboxCheckCarSign.PerformLayout();
            this.gboxcarSign.ResumeLayout(false);
            this.gboxcarSign.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
