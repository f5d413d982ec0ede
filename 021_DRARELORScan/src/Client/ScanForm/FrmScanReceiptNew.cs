/*
 * Drives a receipt-scanning screen. Each waybill code, typed into txtCode or supplied by another
 * source, reaches OnBuildModel, which checks shift, goods type, duplicates and code rules, then
 * resolves the receiving employee and destination site from the auto-complete boxes or from
 * VenusService. It then fills in weight and dimensions, runs a combined check, and stores or
 * updates the bill before it is queued and shown. The auto-complete boxes keep a confirmed (code,
 * name) tuple in Tag, and their text counts as confirmed only while it matches Tag.Item2.
 * ScanReceipt_Load builds the history buffer, restores saved state and starts a 400 ms banner
 * loop; Cus_Closing saves that state again and releases the scale and feedback hooks.
 */
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.SplitFlow;
using DRARELOR.Scan.ClientData.Models.Venus;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.Models;

using AppServices = DRARELOR.Scan.ClientData.AppServices;

using BillDBService = DRARELOR.Scan.ClientData.Services.BillDBService;

namespace DRARELOR.Scan.Client.ScanForm
{
    public partial class FrmScanReceiptNew : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        /// <summary>
        /// Configuration read throughout the form: history size, overstock warning, layer mode,
        /// voice, minimum weight and error handling. The ScanService-taking constructor sets it
        /// from Setting2.Current.
        /// </summary>
        public Setting2 Setting2 { get; set; }
        /// <summary>
        /// True while the banner scrolls. Only GetConfig's overstock branch changes it, so with
        /// Overstock off it stays at its initial false.
        /// </summary>
        private bool rolling;
        /// <summary>
        /// Set once in ScanReceipt_Load. It is passed to every duplicate check and is the start
        /// point for ScanStat's elapsed seconds.
        /// </summary>
        private DateTime OpenTime;
        /// <summary>
        /// Captured from the session at construction and passed to both the layer lookup and the
        /// automatic destination-site lookup.
        /// </summary>
        private string CurrentSiteCode;
        /// <summary>
        /// Banner text that GetConfig copies into labelStart on every tick; the overstock branch
        /// replaces it with either a warning or the default message.
        /// </summary>
        private string textstr = "轧钢扫描，及时删除非轧钢扫描件！中通快递欢迎您";
        /// <summary>
        /// Source of the most recent bill handed to OnBuildModel, including rejected ones, which
        /// ScanStat reports.
        /// </summary>
        private string LastSource = "";

        /// <summary>
        /// Signature used to marshal GetConfig onto the UI thread from the banner loop.
        /// </summary>
        private delegate void show();

        /// <summary>
        /// 回复是否实名认证
        /// Key:运单号
        /// Value：true 实名  false 非实名
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<string, bool> realNameDic = new System.Collections.Concurrent.ConcurrentDictionary<string, bool>();
        /// <summary>
        /// Only creates the controls. Setting2, CurrentSiteCode and the combo-box hover hooks are
        /// left unset; the constructor below prepares them for scanning.
        /// </summary>
        public FrmScanReceiptNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the scan service to the base form, then wires hover and focus handlers that add
        /// and remove each combo box as an application message filter. Cus_Closing detaches the
        /// same handlers.
        /// </summary>
        public FrmScanReceiptNew(IScanService scan)
          : base(scan)
        {
            InitializeComponent();

            //cbGoods事件
            cbGoods.MouseEnter += cbGoods_MouseEnter;
            cbGoods.MouseLeave += cbGoods_MouseLeave;
            cbGoods.LostFocus += cbGoods_LostFocus;
           
            //cbClass事件
            cbClass.MouseEnter += cbClass_MouseEnter;
            cbClass.MouseLeave += cbClass_MouseLeave;
            cbClass.LostFocus += cbClass_LostFocus;

            // Runs after InitializeComponent so that it acts on controls that already exist.
            this.FixDpi();

            this.Setting2 = Client.Setting2.Current;
            // Read once here; later scans keep using this value even if the session changes.
            CurrentSiteCode = GlobalCfg.UserSession.SiteCode;
        }

        /// <summary>
        /// Prepares the form for scanning in a fixed order. It records the open time, selects the
        /// first upload interval, sizes the history buffer and binds the combo boxes. It then
        /// starts the banner loop, restores saved state and warns about a default receiver in
        /// arrears. Last, it registers the split-feedback callback.
        /// </summary>
        private void ScanReceipt_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(Feature + "===================正向件扫描窗体【ScanReceipt_Load】");

            // Uses GlobalCfg's system date, while ScanStat subtracts it from DateTime.Now.
            OpenTime = GlobalCfg.GetSystemCurrentDate();

            comBoxUploadSecond.Font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)134);

            // Selecting index 0 picks "1" and raises comBoxUploadSecond_SelectedIndexChanged, so
            // SetUploadSeconds(1) runs here; SetFO below may select another interval.
            comBoxUploadSecond.SelectedIndex = 0;

            tbxRecMan.Clear();
            tbxRecMan.Focus();

            // The history size defaults to 1000, and HistoryCount replaces it only when it lies in
            // 1–1000. For example, 300 gives 300, while 0 or 5000 give 1000.
            var size = 1000;
            var rootsize = this.Setting2.HistoryCount;
            if (rootsize > 0 && rootsize < 1001)
            {
                size = rootsize;
            }

            // Must exist before any scan, because OnBuildModel checks every code against it.
            this.CircleArr = new CircleArrHelper(size);
            BindGoods(cbGoods);
            BindClasses(cbClass);
            // Runs after both combo boxes are bound so that the default selection picks from the
            // bound items.
            CheckDefault_GoodsClasses(cbGoods, cbClass);

            // The designer hides the dimensions panel; it is made visible at load.
            panelLWH.Visible =true;
            // Starts the background loop that keeps redrawing the banner and the split status
            // label.
            ShowLbl();

            // Reads the state that Cus_Closing stored under the same Feature key; when nothing is
            // stored, focus returns to the receiver box.
            CommonScanFO scanFO = AppServices.ScanFormHistoryService.Get(this.Feature);
            if (scanFO != null)
            {
                SetFO(scanFO);
            }
            else
            {
                tbxRecMan.Focus();
            }

            //增加收件员判断，是否欠费
            if (this.Setting2.GetDefaultUserTag().IsNotNull())
            {
                // Item1 of the default user tag is the code sent to the arrears check, and Item2
                // is the name shown in the warning.
                var recMan = this.Setting2.GetDefaultUserTag();
                //由用户名和用户编码设置默认收件员进来，查询收件员是否欠费
                var bisInfo = BisManService.GetUser_Arrearage(Basic, recMan.Item1);
                // Only an Arrearage result shows a message, and scanning is not blocked; a null or
                // any other result passes silently.
                if (bisInfo != null && bisInfo.ResType == ResTypeEnum.Arrearage)
                {
                    MessageBox.Show($"当前收件员“{recMan.Item2}”处于欠费状态，请先清付欠费金额。否则将无法正常交接。{bisInfo.Msg}");
                }
            }

            // Routes split-flow feedback to OnFeedbackAction; Cus_Closing sets it back to null.
            SplitFlowSenderProvider.Instance().OnFeedbackAction = OnFeedbackAction;

            ScanService.ShowErrorMsg(labelStart);

        }


        /// <summary>
        /// Returns false to cancel closing when the user declines while bills are pending. Only
        /// after the user agrees does it detach the combo handlers, save the form state, drop the
        /// feedback callback and close the scale.
        /// </summary>
        public override bool Cus_Closing()
        {
            // Pending means Ready plus Fail, without Success or Fatal. For example, 3 ready and 2
            // failed bills show 5 in the prompt, and 0 skips the prompt.
            var count = DataService.Ready + DataService.Fail;
            if (count > 0 &&
                MessageBox.Show(string.Format("当前有【{0}】件未上传或失败未重传，确认退出吗？", count), "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }

            cbGoods.MouseEnter -= cbGoods_MouseEnter;
            cbGoods.MouseLeave -= cbGoods_MouseLeave;
            cbGoods.LostFocus -= cbGoods_LostFocus;

            cbClass.MouseEnter -= cbClass_MouseEnter;
            cbClass.MouseLeave -= cbClass_MouseLeave;
            cbClass.LostFocus -= cbClass_LostFocus;

            // Captured before the controls go away, because GetFO reads their Text, Tag and
            // selections.
            CommonScanFO scanFO = GetFO();
            AppServices.ScanFormHistoryService.Set(this.Feature, scanFO);

            SplitFlowSenderProvider.Instance().OnFeedbackAction = null;
            // Unsubscribes and disposes the scale whether or not the scale checkbox is on.
            WeightStatic.WeightChanged -= GetWeight;
            WeightStatic.Dispose();
            return true;
        }

        /// <summary>
        /// Starts a background task that calls GetConfig on the UI thread every 400 ms until
        /// panelrolling is disposed. The catch wraps the whole loop, so an exception outside
        /// GetConfig ends the loop silently.
        /// </summary>
        public void ShowLbl()
        {
            Task.Run(() =>
             {
                 try
                 {
                     while (!panelrolling.IsDisposed)
                     {
                         if (panelrolling.InvokeRequired)
                         {
                             // Invoke waits for GetConfig to finish, so the ticks never overlap.
                             // At 10 pixels per tick the banner moves about 25 pixels per second.
                             panelrolling.Invoke(new show(this.GetConfig));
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
        /// 滚动播放，段落
        /// </summary>
        private void GetConfig()
        {
            // Called each tick to update the banner text and position and the split status label.
            // Its own catch logs any error, so one failing tick does not stop the loop.
            try
            {
                // With Overstock at any other value, textstr and rolling keep whatever they last
                // held.
                if (Setting2.Overstock == 1)
                {
                    // Pending count is Fail plus Ready. For example, with OverstockWarnCount 100,
                    // 40 failed plus 70 ready gives 110 ≥ 100, which switches on the warning text
                    // and scrolling.
                    var fatCount = DataService.Fail + DataService.Ready;
                    var warnCount = this.Setting2.OverstockWarnCount;
                    if (fatCount >= warnCount)
                    {
                        textstr = string.Format("当前暂存已达【{0}】条，会影响数据上传，请尽快处理。", fatCount);
                        rolling = true;
                    }
                    else
                    {
                        textstr = "轧钢扫描，及时删除无效件！中通快递欢迎您";
                        // Puts labelStart back at the left edge and parks labelEnd just beyond the
                        // right edge, so scrolling restarts from a clean position.
                        labelStart.Left = 0;
                        labelEnd.Left = panelrolling.Width;
                        rolling = false;
                    }
                }

                labelStart.Text = textstr;
                // labelEnd is blanked every tick and only gets text again while rolling, so the
                // second copy shows only during scrolling.
                labelEnd.Text = "";

                if (rolling)
                {
                    labelEnd.Text = textstr;
                    // Moves labelStart 10 pixels left and keeps labelEnd exactly one panel width
                    // behind it. For example, with a 900-pixel panel, labelStart at -10 puts
                    // labelEnd at 890, so the second copy enters from the right as the first
                    // leaves.
                    labelStart.Left -= 10;
                    labelEnd.Left = labelStart.Left + panelrolling.Width;
                    // Once labelStart is fully off the left edge, the two copies swap roles. For
                    // example, a 426-pixel label reaching -426 moves to labelEnd's 474, and
                    // labelEnd moves to 1374.
                    if (labelStart.Left + labelStart.Size.Width <= 0)
                    {
                        //第二段文字的位置+第二段文字的长度+第一段文字的位置+第二段文字的长度，正好跑完一个面板的宽度
                        labelStart.Left = labelEnd.Left;
                        labelEnd.Left = labelStart.Left + panelrolling.Width;
                    }
                }

                // Rebuilt every tick, so it stays blank while splitting is unchecked and otherwise
                // shows the active split operation or that splitting is not authorised.
                lbSplit.Text = "";

                if (cxSplitCheckBox.Checked)
                {
                    if (SplitFlowSenderProvider.Authorized)
                    {
                        lbSplit.Text = $"已启用：{SplitFlowSenderProvider.SplitFlowOperationEnum.GetDescription()}";
                    }
                    else
                    {
                        lbSplit.Text = $"未授权启用分拣";
                    }
                }

            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

        }

        /// <summary>
        /// Enter submits the current code through BuildModel with a manual source and clears the
        /// box on success. A ControlException decides whether a message box appears and which
        /// control gets focus; any other exception always shows a box and reselects txtCode.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys rejected by Rule1 skip the timing and submit logic below and, except control
            // keys, are kept out of the box.
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                e.Handled = !char.IsControl(e.KeyChar);
                return;
            }
            // _KeyPressStart is reset to now on an accepted key when the box is empty, or while it
            // still holds a pre-2000 value such as default(DateTime).
            if (StringHelper.IsNullOrEmpty(txtCode.Text) || _KeyPressStart.Year < 2000)
            {
                _KeyPressStart = DateTime.Now;
            }

            if (e.KeyChar == (char)Keys.Return)
            {
                // Marking Enter as handled keeps it out of the text box.
                e.Handled = true;
                try
                {
                    // Code is left empty here, and OnBuildModel falls back to txtCode.Text when
                    // Code is empty.
                    BuildModel(new BillModel()
                    {
                        Source = BillModel.SourceManual
                    });
                    // Reached only when no exception is thrown, so a rejected code stays in the
                    // box for correction.
                    txtCode.Clear();

                }
                catch (Exception ex)
                {
                    XTrace.WriteLine(txtCode.Text + ",处理失败：" + ex.Message);

                    //业务控制
                    if (ex is ControlException)
                    {
                        var controlEx = ex as ControlException;
                        //控制弹框的代码
                        if (controlEx.ShowMsgBox)
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // A CxFlatTextBox target gets its text selected so the next scan
                        // overwrites it; other controls are only focused.
                        var controlTextBox = controlEx.Control as CxFlatTextBox;

                        if (controlTextBox.IsNotNull())
                        {
                            controlTextBox.SelectAll();
                            controlTextBox.Focus();
                        }
                        else
                        {
                            controlEx.Control.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        txtCode.SelectAll();
                        txtCode.Focus();
                    }


                }
            }
        }

        /// <summary>
        /// Returns null for a null model or a blank code. Otherwise it throws a CreateError
        /// exception at the first failed rule: shift, goods type, duplicate, code rules, bag code,
        /// receiver. A passing code gets its receiver, layer, destination, real-name flag, weight,
        /// dimensions and time, then the combined check decides its status. The bill is then
        /// updated by Id or inserted and queued, a non-OK outcome goes through ProcessResult, the
        /// split message is sent, and the grid is refreshed.
        /// </summary>
        protected override BillView OnBuildModel(BillModel model)
        {
            if (model == null) { return null; }
            // A code on the model wins; the text box is used only when the model's code is missing
            // or empty.
            string code = model.Code?.Trim();
            if (code.IsNullOrEmpty())
            {
                code = txtCode.Text?.Trim();
            }

            if (code.IsNullOrWhiteSpace()) { return null; }

            // The replaced code is the one shown, checked, stored and sent from here on.
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);

            //日志文本显示
            lblCode.Text = string.Format("当前运单：{0}", code);

            XTrace.WriteLine(string.Format("=======code:{0},weight:{1},id:{2},souce:{3}", code, model.Weight, model.Id, model.Source));

            // Recorded before any rule can throw, so ScanStat reports the source of the last
            // attempt even when that attempt was rejected.
            LastSource = model.Source;

            // A selection that is not a DRARELORBasicVO counts as no selection and is rejected.
            var selClassModel = cbClass.SelectedItem as DRARELORBasicVO;
            if (selClassModel == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择班次信息", true, true);
            }

            var selGoodModel = cbGoods.SelectedItem as DRARELORBasicVO;
            if (selGoodModel == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择货物类型", true, true);
            }

            // A failed duplicate check is ignored for the cache source, so cached bills are
            // processed again. The result's BillModel later chooses between updating an existing
            // row and inserting a new one.
            var result = CircleArr.CheckBill(OpenTime, ScanKinds.Receipt, code.Trim());
            if (!result.Success && !model.Source.EqualIgnoreCase(UploadSourceConst.Cache))
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号重复，请重新输入。", false, true);
            }

            var regex = GlobalCfg.Regex;
            // Item1 false and Item1 true with Item2 false both produce the same message, but pass
            // different trailing flags to CreateError.
            var validateResult = BaseDataUtil.CheckBillRules2(code, regex);
            if (!validateResult.Item1)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "无效单号：" + code + "，请重新输入。", true, false);
            }
            else if (validateResult.Item1 && !validateResult.Item2)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "无效单号：" + code + "，请重新输入。", true, true);
            }

            // Bag codes are rejected even when they pass the code rules.
            if (BaseDataUtil.IsBagBillCode(code, regex))
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "无效单号：" + code + "，请重新输入。", false, true);
            }

            #region 是否自动获取收件员编码

            string recManCode = "";
            string recManName = "";

            // In manual mode the receiver must be confirmed. Tag must be a tuple with a non-empty
            // code and name, the trimmed text must be non-empty, and Item2 must equal that text
            // exactly, because != is case-sensitive.
            if (!checkbxBisMan.Checked)
            {
                var tbxRecManText = tbxRecMan.Text?.Trim();
                var recManTag = tbxRecMan.Tag as Tuple<string, string>;
                if (recManTag == null || recManTag.Item1.IsNullOrEmpty() || tbxRecManText.IsNullOrEmpty()|| recManTag.Item2.IsNullOrEmpty()||recManTag.Item2 != tbxRecManText)
                {
                    //收件员工作单启用了手动模式
                    throw CreateError(model.Source, tbxRecMan, code, 503, "", "请输入编码存在的收件员", true, true);
                }
                recManCode = recManTag.Item1;
                recManName = recManTag.Item2;
                // Manual mode sets InputUser to 0; auto mode leaves it as the caller set it.
                model.InputUser = 0;
            }
            else
            {
                //自动获取收件员编码=》调用自动模式
                var autoRes = VenusService.InteligenceGetBisMan(code);
                if (!autoRes.status)
                {
                    throw CreateErrorForAutoScan(model.Source, txtCode, 500, "", autoRes.message, autoRes.tips, true, true);
                }
                tbxRecMan.Tag = new Tuple<string, string>(autoRes.disorsenManCode, autoRes.dispatchOrSendMan);
                tbxRecMan.Text = autoRes.dispatchOrSendMan;

                recManCode = autoRes.disorsenManCode;
                recManName = autoRes.dispatchOrSendMan;

                // Puts the code back into txtCode when the box is empty, for example when the
                // model arrived with its own Code.
                if (txtCode.Text.IsNullOrEmpty())
                {
                    txtCode.Text = model.Code?.Trim() ?? "";
                }
            }

            #endregion

            // Covers both modes: a blank code or name from either source stops the scan.
            if (recManCode.IsNullOrEmpty() || recManName.IsNullOrEmpty())
            {
                throw CreateError(model.Source, tbxRecMan, code, 503, "", "请输入有效的收件人", true, true);
            }

            #region 层
            //层
            var flagSpeakLevel = false;
            string layer = "";
            // The layer is looked up here only for BaoCengType 0; other types fill lbNumBer from
            // OnFeedbackAction. lbNumBer is blanked first, so a failed lookup leaves it empty.
            if (checkBXLayer.Checked)
            {
                lbNumBer.Text = "";

                if (this.Setting2.BaoCengType == 0)
                {
                    layer = VenusService.GetTargetSite_NoException(CurrentSiteCode, code).Layer ?? "";

                    lbNumBer.Text = layer;

                    // Spoken only when LevelVoice is 1 and the layer is a positive integer. For
                    // example, "3" is spoken, while "0" or "A" is displayed but not spoken.
                    if (this.Setting2.LevelVoice == 1 && !layer.IsNullOrEmpty() && layer.ToInt(0) > 0)
                    {
                        flagSpeakLevel = true;
                        //播报层
                        SpeakProvider.SpeakAsync(layer, false);
                    }
                }

            }
            #endregion

            #region 获取网点编码

            // Holds a non-OK outcome to report through ProcessResult. A failed automatic site
            // lookup sets it, and a failed combined check replaces it.
            CommonCheckResponseModel retarget = new CommonCheckResponseModel();

            var destinationSiteCode = "";
            var destinationSiteName = "";

            // In manual mode the destination is optional. It is used only when Tag holds a code
            // and a name whose name matches the text ignoring case; otherwise the destination
            // stays empty with no error.
            if (!checkbxAutoTargetSite.Checked)
            {
                if (!tbxTargetSite.Text.IsNullOrEmpty())
                {
                    var tbxTargetSiteTag = tbxTargetSite.Tag as Tuple<string, string>;
                    if (tbxTargetSiteTag != null && !tbxTargetSiteTag.Item1.IsNullOrEmpty() && !tbxTargetSiteTag.Item2.IsNullOrEmpty() && tbxTargetSiteTag.Item2.EqualIgnoreCase(tbxTargetSite.Text))
                    {
                        destinationSiteCode = tbxTargetSiteTag.Item1;
                        destinationSiteName = tbxTargetSiteTag.Item2;
                    }
                }
            }
            else if (!BaseDataUtil.IsBagBillCode(code, GlobalCfg.Regex))
            {
                // Uses the selected shift's code. A failed lookup does not stop the scan: the
                // message is recorded in retarget, and the bill is saved with no destination.
                var res = VenusService.GetNewTargetSite_NoException(CurrentSiteCode, code, selClassModel.Code);
                if (res.Status)
                {
                    destinationSiteCode = res.Code;
                    destinationSiteName = res.Name;
                }
                else
                {
                    var errmsg = "自动获取指定网点编码失败：" + res.Msg;

                    retarget.Id = model.Id;
                    retarget.ResultKind = ResultKinds.Error;
                    retarget.Msg = errmsg;
                }
            }

            #endregion

            //实名认证
            if (checkbxRealName.Checked)
            {
                // Caches the result by code for BindView; a failed lookup leaves no entry, and the
                // column then stays blank.
                var res = VenusService.GetRealName_NoException(code);
                if (res.Status)
                {
                    realNameDic[code] = res.IsReal;
                }
            }

            model.Code = code;
            model.Kind = ScanKinds.Receipt;
            model.UserCode = recManCode.Trim();
            model.EndCode = destinationSiteCode?.Trim();

            // Told whether manual weight is enabled and given the weight text, before the fallback
            // below applies.
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);

            var minWeight = Setting2.MinWeight;
            // Weight is held in grams: the minimum is multiplied by 1000, and views divide by
            // 1000. For example, MinWeight 0.1 is passed as 100, and the fallback runs only while
            // the weight is still zero or less.
            if (model.Weight <= 0)
            {
                model.Weight = GetWeightValue(txtWeight.Text, minWeight * 1000);
            }


            // Dimensions from the three boxes are used only when the model does not already carry
            // them.
            if (model.LWH.IsNullOrEmpty())
            {
                model.LWH = GetLWH(txt_long.Text, txt_width.Text, txt_height.Text);
            }

            model.Time = GlobalCfg.GetSystemCurrentDate();
            // With splitting enabled, the scan time is recorded 5 seconds earlier than the current
            // system time.
            if (cxSplitCheckBox.Checked)
            {
                model.Time = GlobalCfg.GetSystemCurrentDate().AddSeconds(-5);
            }

            model.Goods = selGoodModel.Code.Trim();
            model.Class = selClassModel.Code.Trim();
            // Both Class and ClassType take the shift code.
            model.ClassType = selClassModel.Code.Trim();

            #region 检查重量上限

            // Runs after the weight is final, so it sees the scale, manual or minimum value.
            SetWeightCheckOverFlowThrowException(txtWeight, model, true);

            #endregion

            // A single-bill check whose ResultKind, Msg and derived status fill the view; only OK
            // counts as passed.
            var recModel = CommonCheckService.ComprehensiveCheck_One(new ZTCommonCheckModel(model, ""), 900);

            var passed = recModel.ResultKind == ResultKinds.OK;
            if (!passed)
            {
                retarget = recModel;
            }

            var billView = new BillView()
            {
                UserName = recManName,
                GoodsName = selGoodModel.Name,
                ClassName = selClassModel.Name,
                Result = recModel.ResultKind,
                Message = recModel.Msg,
                Status = GetStatusForPreValidation(recModel.ResultKind)
            };

            // Copied back to the model before it is stored, so the database row carries the same
            // message and status as the view.
            model.Remark = billView.Message;
            model.Status = billView.Status.ToInt();

            // Only an auto-scan source with ErrorStopsSroll set to 1 stops here; in every other
            // case a bill that failed validation is still stored and listed.
            if (!GetResultValidation(recModel))
            {
                if (CommonTools.IsAutoScan(model.Source) && Setting2.ErrorStopsSroll == 1)
                {
                    throw CreateErrorForAutoScanSaveDataWithView(txtCode, model, billView, recModel, 503);
                }
            }

            // A bill already in the history (possible for the cache source) is updated under its
            // existing Id. If UpdateModel returns false, DataService is left untouched, but the
            // code below still runs.
            if (result.BillModel.IsNotNull())
            {
                model.Id = result.BillModel.Id;
                var res = BillDBService.BillOperationService.UpdateModel(model);
                if (res)
                {
                    billView.Copy(model);

                    if (!billView.EndCode.IsNullOrEmpty())
                    {
                        billView.EndName = destinationSiteName;
                    }
                    DataService.Update(billView);
                }
            }
            else
            {
                // A new bill gets a fresh Id, is added to the view data and is queued for upload.
                model.Id = ScanService.CreateId();
                billView.Copy(model);
                if (!billView.EndCode.IsNullOrEmpty())
                {
                    billView.EndName = destinationSiteName;
                }
                DataService.Add(billView);
                ScanService.AddToQueue(new BillModel[] { model });
            }

            // Reports the non-OK outcome through ProcessResult, which applies it to DataService
            // and refreshes the grid when rows change.
            if (retarget.ResultKind != ResultKinds.OK)
            {
                ProcessResult(billView.Status, new BillModel[] { model },
                             new BillResult[]
                             {
                                 new BillResult()
                                 {
                                     Id = model.Id,
                                     Code = model.Code,
                                     Kind = model.Kind,
                                     Message = billView.Message,
                                     Result = billView.Result,
                                     Voice = retarget.Voice,
                                 }
                             });
            }

            // Sent after the bill is stored, and only when splitting is checked.
            SendSplitMessage(model, layer);

            RefreshDGV(false);
            // The success sound is skipped both for bills that failed the check and for scans
            // where the layer was already spoken.
            if (!flagSpeakLevel && passed)
            {
                SoundAlert.PlayRightSound();
            }

            return billView;
        }

        /// <summary>
        /// The base handling runs first; results are then applied to DataService, and the grid is
        /// redrawn only when at least one row changed.
        /// </summary>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            base.ProcessResult(status, bills, results);
            var rows = this.DataService.Apply(status, results);
            if (rows > 0)
            {
                this.RefreshDGV(false);
            }
        }

        /// <summary>
        /// 向第三方推送分拣信息
        /// </summary>
        /// <returns></returns>
        private void SendSplitMessage(BillModel billmodel, string layer)
        {
            // Sends nothing when splitting is unchecked or the bill has no code. A layer that is
            // not a positive integer is sent as empty, and the weight goes from grams to kilograms
            // with two decimals, for example 1250 becomes "1.25".
            if (!cxSplitCheckBox.Checked)
            {
                return;
            }
            if (billmodel.IsNull() || billmodel.Code.IsNull())
            {
                return;
            }

            if (layer.ToInt(-1) <= 0)
            {
                layer = "";
            }

            SplitFlowSenderProvider.SendMessage(new SplitFlowModelDetail()
            {
                Bill = billmodel.Code,
                Layer = layer,
                Time = GlobalCfg.GetSystemCurrentDate(),
                WeightKG = (billmodel.Weight / 1000d).ToString("F2"),
                Status = true
            });
        }

        /// <summary>
        /// 接收反馈的回调方法
        /// </summary>
        /// <returns></returns>
        public void OnFeedbackAction(string code, string msg, SplitFlowModelDetail result)
        {
            // Acts only when BaoCengType is not 0 and the layer box is checked, which complements
            // OnBuildModel's own BaoCengType 0 lookup. A code of "0" with a non-empty layer shows
            // it; a null result, an empty layer or any other code blanks lbNumBer. Control changes
            // go through Invoke.
            XTrace.WriteLine($"接收到SplitFlow反馈。{code}_{msg}_{result?.Layer}");

            if (Setting2.BaoCengType != 0 && checkBXLayer.Checked)
            {
                var billLayer = result?.Layer ?? "";
                if (result == null || billLayer.IsNullOrEmpty() || !code.EqualIgnoreCase(0.ToString()))
                {
                    this.Invoke(new Action(() =>
                    {
                        lbNumBer.Text = "";
                    }));

                    return;
                }

                //日志文本显示
                this.Invoke(new Action(() =>
                {
                    lbNumBer.Text = billLayer;
                }));

                // Spoken whatever the layer value is, unlike OnBuildModel's positive-integer rule.
                if (Setting2.LevelVoice == 1)
                {
                    //播报层
                    SpeakProvider.SpeakAsync(billLayer, false);
                }
            }
        }


        /// <summary>
        /// On every key-up with non-empty text, it queries matching employees and loads them as
        /// suggestions. DataSource keeps the raw list, used by the Enter handler; BindingMaps is
        /// keyed by code with the text "Name|Code", plus "|Msg" when a message exists.
        /// </summary>
        private void TbxRecMan_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is System.Windows.Forms.TextBox textBox))
            {
                return;
            }
            string bisManText = textBox.Text?.Trim() ?? "";

            if (bisManText.Length < 1)
            {
                return;
            }

            var tbx = tbxRecMan;
            //通过前缀获取人员信息
            var bisUserInfo = BisManService.GetUserByParam(Basic, bisManText);

            // Set even when no results come back.
            tbx.MinScrollHeight = 150;

            // An empty result clears both sources, so old suggestions disappear.
            if (bisUserInfo == null || bisUserInfo.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }

            tbx.SplitString = "|";
            tbx.DataSource = bisUserInfo;
            // ToDictionary throws on a repeated key, so the list is first reduced with
            // BisUserInfoDTOCompare.
            tbx.BindingMaps = bisUserInfo.Distinct(new BisUserInfoDTOCompare()).Select(item =>
           {
               if (item.Msg.IsNotNull())
               {
                   return new KeyValuePair<string, string>(item.Code, $"{item.Name}{tbx.SplitString}{item.Code}{tbx.SplitString}{item.Msg}");
               }
               return new KeyValuePair<string, string>(item.Code, $"{item.Name}{tbx.SplitString}{item.Code}");
           }).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Keys rejected by Rule2 are swallowed. Enter confirms the receiver: a blank entry just
        /// moves to txtCode, and a name already confirmed in Tag skips the lookup. A suggestion
        /// whose code matches with ResType Unknown is refused. Otherwise the arrears lookup must
        /// succeed before Tag is set.
        /// </summary>
        private void tbxRecMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            var tbx = tbxRecMan;
            var txt = txtCode;

            try
            {

                string bisManName = tbx.Text?.Trim() ?? "";
                //体验优化存在空字符串不弹框
                if (!InputTBXHelper.Rule2(e.KeyChar, bisManName, 20))
                {
                    e.Handled = true;
                    return;
                }

                if (e.KeyChar == (char)Keys.Return)
                {
                    e.Handled = true;

                    tbx.Text = bisManName;

                    // A blank Enter moves on without touching Tag.
                    if (bisManName.IsNullOrWhiteSpace())
                    {
                        txt.Focus();
                        return;
                    }

                    //如果显示的姓名和拿出来的姓名一致，则表示不是下拉了别人的姓名，直接跳过查询
                    var show_OldBisManInfo = tbx.Tag as Tuple<string, string>;
                    // When the text matches the confirmed name ignoring case, no lookup is made.
                    if (show_OldBisManInfo != null && show_OldBisManInfo.Item2.EqualIgnoreCase(bisManName))
                    {
                        tbx.Text = show_OldBisManInfo.Item2;
                        txt.SelectAll();
                        txt.Focus();
                        return;
                    }

                    if (tbx.DataSource.IsNotNull())
                    {
                        // Matches the typed text against suggestion codes, not names, and refuses
                        // an exact match whose state is Unknown before any call is made.
                        var itemRes = (tbx.DataSource as List<BisUserInfoDTO>).FirstOrDefault(item => item.Code == bisManName && item.ResType == ResTypeEnum.Unknown);

                        if (itemRes.IsNotNull())
                        {
                            System.MBOX.ShowForBasicData($"{itemRes.Name}处于异常状态，禁止使用", "警告", false);
                            tbx.Text = "";
                            tbx.Tag = null;
                            tbx.Focus();
                            return;
                        }
                    }

                    // A null result, Arrearage, Unknown, R404 or a missing code or name each
                    // throw. The catch then logs, shows the message and clears Text and Tag, so
                    // only a successful lookup leaves a confirmed receiver.
                    var reqParam = BisManService.GetUser_Arrearage(Basic, bisManName);

                    if (reqParam == null)
                    {
                        throw new Exception($"接口错误,返回值为空");
                    }

                    if (reqParam.ResType == ResTypeEnum.Arrearage)
                    {
                        throw new Exception($"{reqParam.Msg}");
                    }
                    else if (reqParam.ResType == ResTypeEnum.Unknown)
                    {
                        throw new Exception($"{reqParam.Msg}");
                    }
                    else if (reqParam.ResType == ResTypeEnum.R404)
                    {
                        throw new Exception($"输入收件员未找到，请确认输入正确。如无该收件员，请联系网点人员补充录入");
                    }

                    if (reqParam.Code.IsNullOrEmpty() || reqParam.Name.IsNullOrEmpty())
                    {
                        throw new Exception($"收件员信息不全，请联系网点人员重新核查确认");
                    }

                    // Text is set to the service's name, so it equals Tag.Item2, as OnBuildModel's
                    // manual-mode rule requires.
                    tbx.Text = reqParam.Name;
                    tbx.Tag = Tuple.Create(reqParam.Code, reqParam.Name);
                    txt.SelectAll();
                    txt.Focus();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                System.MBOX.ShowForBasicData(ex.Message, "错误", false);
                tbx.Text = "";
                tbx.Tag = null;
                tbx.Focus();
            }
        }

        /// <summary>
        /// Keeps the text only when it matches the confirmed name in Tag ignoring case; otherwise
        /// both Text and Tag are cleared. Leaving with typed but unconfirmed text, or with an empty
        /// box, always discards the receiver.
        /// </summary>
        private void tbxRecMan_Leave(object sender, EventArgs e)
        {
            var tbx = tbxRecMan;
            string bisManName = tbx.Text?.Trim() ?? "";
            tbx.Text = bisManName;

            if (!bisManName.IsNullOrEmpty())
            {
                var show_OldBisManInfo = tbx.Tag as Tuple<string, string>;
                if (show_OldBisManInfo != null && show_OldBisManInfo.Item2.EqualIgnoreCase(bisManName))
                {
                    return;
                }
            }

            tbx.Text = "";
            tbx.Tag = null;
        }

        /// <summary>
        /// Enter confirms a destination site. Empty text clears Text and Tag, and a name that
        /// already matches Tag skips the lookup. Otherwise the site lookup must return a code and a
        /// name and report Ok before Tag is set to (Code, Name); any failure clears both.
        /// </summary>
        private void txtTargetSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;

                var tbx = tbxTargetSite;
                var txt = txtCode;

                var txtText = tbx.Text?.Trim();

                if (txtText.IsNullOrEmpty())
                {
                    tbx.Text = "";
                    tbx.Tag = null;
                    txt?.Focus();
                    return;
                }

                var show_OldTargetSiteInfo = tbx.Tag as Tuple<string, string>;

                if (show_OldTargetSiteInfo != null && show_OldTargetSiteInfo.Item2.EqualIgnoreCase(txtText))
                {
                    txt?.SelectAll();
                    txt?.Focus();
                    return;
                }

                try
                {
                    var res = SiteService.GetSiteInfo(Basic, new SiteArrearsVO() { PreviewCode = txtText, isBlance = false, Feature = this.Feature });

                    // The missing-data check comes first, so an incomplete response reports the
                    // generic message even when it also carries a Msg.
                    if (res == null || res.Code.IsNullOrEmpty() || res.Name.IsNullOrEmpty())
                    {
                        throw new Exception("无法获取网点信息");
                    }

                    if (!res.Ok)
                    {
                        throw new Exception(res.Msg);
                    }

                    tbx.Text = res.Name;
                    tbx.Tag = Tuple.Create(res.Code, res.Name);

                    txt?.SelectAll();
                    txt?.Focus();
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                    System.MBOX.ShowForBasicData(ex.Message, "错误", false);
                    tbx.Text = "";
                    tbx.Tag = null;
                    tbx.Focus();
                }
            }
        }

        /// <summary>
        /// Works like the receiver suggestions but for sites, keyed by site code with the text
        /// "Name|Code". Entries with Enable 0 get an extra disabled suffix, and a new BaseSiteVO
        /// serves as the Distinct comparer.
        /// </summary>
        private void tbxTargetSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is System.Windows.Forms.TextBox textBox))
            {
                return;
            }
            string bisManText = textBox.Text?.Trim() ?? "";

            if (bisManText.Length < 1)
            {
                return;
            }

            var tbx = tbxTargetSite;
            var bisUserInfo = BisManService.GetSiteByParam(Basic, bisManText);


            tbx.MinScrollHeight = 150;

            if (bisUserInfo == null || bisUserInfo.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }

            tbx.SplitString = "|";
            tbx.DataSource = bisUserInfo;
            tbx.BindingMaps = bisUserInfo.Distinct(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode, $"{item.SiteName}{tbx.SplitString}{item.SiteCode}{(item.Enable == 0 ? tbx.SplitString + "禁用" : "")}")).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Same rule as the receiver box: unconfirmed or empty text clears both Text and Tag.
        /// </summary>
        private void TxtTargetSite_Leave(object sender, EventArgs e)
        {
            var tbx = tbxTargetSite;
            string txtTextvalue = tbx.Text?.Trim() ?? "";
            tbx.Text = txtTextvalue;

            if (!txtTextvalue.IsNullOrEmpty())
            {
                var show_OldBisManInfo = tbx.Tag as Tuple<string, string>;
                if (show_OldBisManInfo != null && show_OldBisManInfo.Item2.EqualIgnoreCase(txtTextvalue))
                {
                    return;
                }
            }

            tbx.Text = "";
            tbx.Tag = null;
        }

        /// <summary>
        /// Redraws the four counters from DataService before rebuilding the grid rows.
        /// </summary>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);

            lblUploaded.Text = DataService.Success.ToString();
            lblUnUpload.Text = DataService.Ready.ToString();
            lblUploadFail.Text = DataService.Fail.ToString();
            lblUploadFatal.Text = DataService.Fatal.ToString();

            try
            {
                if (listView1.InvokeRequired)
                {
                    new MethodInvoker(() => { BindView(views); }).Invoke();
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
        /// Finds each view's row by its Id, used as the item name. A missing row is inserted at the
        /// view's index, so new rows follow the order of the list; an existing row gets its weight,
        /// time, status and message updated and is recoloured. Subitem order is Id, code, real
        /// name, site, receiver, weight, time, dimensions, goods, shift, status, message, which
        /// matches the designer's column order.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            var lv = listView1;
            lv.BeginUpdate();
            if (views != null)
            {
                // Read once, so every row in one pass follows the same setting.
                var isCheckedRealName = checkbxRealName.Checked;

                for (var i = 0; i < views.Count; i++)
                {
                    var view = views[i];
                    var itemkey = view.Id.ToString() ?? "";
                    // The false argument searches only the items, not their subitems, for the Id
                    // key.
                    var item = lv.Items.Find(itemkey, false)?.FirstOrDefault();

                    if (item == null)
                    {
                        //需要创建新行
                        item = lv.Items.Insert(i, itemkey, itemkey, null);

                        var code = view.Code;
                        item.SubItems.Add(code);

                        #region 实名认证

                        if (!isCheckedRealName)
                        {
                            item.SubItems.Add("");
                        }
                        else
                        {

                            // A known non-real code is marked ✖; real codes and codes without a
                            // cached result stay blank.
                            if (realNameDic.ContainsKey(code))
                            {
                                var IsReal = realNameDic[code];
                                string subitemRealName = IsReal ? "" : "✖";
                                item.SubItems.Add(subitemRealName);
                            }
                            else
                            {
                                //查不到
                                item.SubItems.Add("");
                            }

                        }

                        #endregion

                        //指定网点
                        item.SubItems.Add(view.EndCode.IsNullOrEmpty() ? "" : view.EndName + "(" + view.EndCode + ")");
                        item.SubItems.Add(view.UserName + "(" + view.UserCode + ")");
                        // Grams to kilograms with three decimals, for example 1250 becomes
                        // "1.250".
                        item.SubItems.Add(string.Format("{0:F3}", view.Weight / 1000d));
                        item.SubItems.Add((view.Time.ToFullString()));
                        item.SubItems.Add(view.LWH);
                        item.SubItems.Add(view.GoodsName);
                        item.SubItems.Add(view.ClassName);
                        item.SubItems.Add(view.Status.GetDescription());
                        item.SubItems.Add(view.Message ?? "");

                        item.Tag = view;
                    }
                    else
                    {
                        // Indices 5, 6, 10 and 11 rely on the subitem order set when the row was
                        // created.
                        item.SubItems[5].Text = string.Format("{0:F3}", view.Weight / 1000d);
                        item.SubItems[6].Text = (view.Time.ToFullString());
                        var subitemStatus = view.Status.GetDescription();
                        item.SubItems[10].Text = subitemStatus;

                        // The message is shown for success statuses or whenever it is not null;
                        // otherwise the cell is blanked.
                        if (view.Status ==BillStatus.All_Success || view.Status == BillStatus.Partial_Success || view.Message.IsNotNull())
                        {
                            item.SubItems[11].Text = view.Message;
                        }
                        else
                        {
                            item.SubItems[11].Text = "";
                        }

                        // While real-name checking is on, a ✖ row turns an OK result into Error on
                        // the view itself before colouring, so SetLvColorNew paints it as an
                        // error.
                        if (isCheckedRealName && item.SubItems[2].Text.EqualIgnoreCase("✖") && view.Result == ResultKinds.OK)
                        {
                            view.Result = ResultKinds.Error;
                        }

                        LvHelper.SetLvColorNew(view, item);
                    }
                }

                // Runs after every row has been added or updated.
                LvHelper.ProcessDel(views, lv);
            }
            lv.EndUpdate();
        }

        /// <summary>
        /// Keys rejected by ValidateWeightKey are swallowed; when the rejected key is Enter, focus
        /// also moves to txtCode.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                if (e.KeyChar == (char)Keys.Return)
                {
                    txtCode.Focus();
                }

                e.Handled = true;
                return;
            }
        }

        private void txtWeight_Leave(object sender, EventArgs e)
        {
            ControlWeightKG(this.txtWeight, null);
        }

        /// <summary>
        /// Refuses to turn the scale on while a named external process is running. Unchecking
        /// inside this handler raises it again with Checked false, which runs the close branch.
        /// Turning the scale on disables manual weight and unchecks cbInputWeight, whose handler
        /// clears txtWeight, then subscribes and opens the scale.
        /// </summary>
        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cb_benable.Checked && ProcessTools.Exist("iSpan_Platform.exe"))
                {
                    System.MBOX.Show("请先关闭分拣称的管理界面。", "提示", false);
                    cb_benable.Checked = false;
                    return;
                }
                if (cb_benable.Checked)
                {
                    txtWeight.Enabled = false;
                    cbInputWeight.Checked = false;

                    //打开称
                    WeightStatic.WeightChanged += GetWeight;
                    // Each subscription here is paired with the unsubscribe in the else branch, in
                    // Cus_Closing and in btn_setBalance_Click.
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
        /// Scale readings go through Invoke to reach txtWeight on the UI thread, and each call
        /// waits until the text is set.
        /// </summary>
        private void GetWeight(string value)
        {
            this.Invoke(new Action(() =>
            {
                txtWeight.Text = value;
            }));
        }

        /// <summary>
        /// Manual weight and the scale exclude each other. Checking this unchecks cb_benable, whose
        /// handler clears txtWeight and closes the scale, so SelectAll only acts on text left from
        /// earlier manual input. Unchecking disables and clears the box.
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
        /// Shows a notice first, then opens the import dialog only when the named submenu exists;
        /// RefreshDGV is handed over so that the dialog can redraw this grid.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            System.MBOX.Show("切换后会清空数据，请切换前确保数据已上传。", "提示", false);
            if (MainFormNewService.ExistSubMenu("3.0仓批量"))
            {
                using (var importForm = new FrmImport(ScanKinds.Receipt, User, Basic, this.ScanService, this.Device, this.DataService, RefreshDGV))
                {
                    importForm.ShowDialog();
                }
            }
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Resizes columns 1–11 through LvHelper; column 0 is left at the width 0 the designer
        /// gives it.
        /// </summary>
        private void FrmScanReceiptNew_Resize(object sender, EventArgs e)
        {
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 15, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 20, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 8, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[10], 10, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[11], 20, 0);
        }
        /// <summary>
        /// On Enter, an empty length skips to width. Otherwise the value parsed by
        /// RecService.GetLWG must lie in 1–1000 to be written back and move focus on. For example,
        /// "120" is kept, while "0" or "5000" clears the box and keeps focus.
        /// </summary>
        private void txt_long_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                var value = txt_long.Text?.Trim();
                //体验优化 单击回车后，跳转
                if (string.IsNullOrEmpty(value))
                {
                    txt_width.Focus();
                    return;
                }

                var value2 = RecService.GetLWG(value);
                if (value2 < 1 || value2 > 1000)
                {
                    txt_long.Clear();
                    txt_long.Focus();
                    return;
                }
                txt_long.Text = value2.ToString();
                txt_width.Focus();
            }
        }

        /// <summary>
        /// Same rule as length; Enter moves from width to height.
        /// </summary>
        private void txt_width_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                var tbx = txt_width;
                var value = tbx.Text?.Trim();
                //体验优化 单击回车后，跳转
                if (string.IsNullOrEmpty(value))
                {
                    txt_height.Focus();
                    return;
                }

                var value2 = RecService.GetLWG(value);
                if (value2 < 1 || value2 > 1000)
                {
                    txt_width.Clear();
                    txt_width.Focus();
                    return;
                }
                txt_width.Text = value2.ToString();
                txt_height.Focus();
            }
        }


        /// <summary>
        /// Same rule; Enter moves from height back to txtCode, completing the length, width,
        /// height, code chain.
        /// </summary>
        private void txt_height_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                var tbx = txt_height;
                var value = tbx.Text?.Trim();
                //体验优化 单击回车后，跳转
                if (string.IsNullOrEmpty(value))
                {
                    txtCode.Focus();
                    return;
                }

                var value2 = RecService.GetLWG(value);
                if (value2 < 1 || value2 > 1000)
                {
                    tbx.Clear();
                    tbx.Focus();
                    return;
                }
                tbx.Text = value2.ToString();
                txtCode.Focus();
            }
        }

        /// <summary>
        /// Applies the 1–1000 rule when leaving the length box without Enter; an empty box is
        /// allowed and left as is.
        /// </summary>
        private void txt_long_Leave(object sender, EventArgs e)
        {
            var value = txt_long.Text?.Trim();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            var value2 = RecService.GetLWG(value);
            if (value2 < 1 || value2 > 1000)
            {
                txt_long.Clear();
                txt_long.Focus();
                return;
            }
            txt_long.Text = value2.ToString();
        }

        /// <summary>
        /// Same leave rule for width.
        /// </summary>
        private void txt_width_Leave(object sender, EventArgs e)
        {
            var value = txt_width.Text?.Trim();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            var value2 = RecService.GetLWG(value);
            if (value2 < 1 || value2 > 1000)
            {
                txt_width.Clear();
                txt_width.Focus();
                return;
            }

            txt_width.Text = value2.ToString();
        }

        /// <summary>
        /// Same leave rule for height.
        /// </summary>
        private void txt_height_Leave(object sender, EventArgs e)
        {
            var value = txt_height.Text?.Trim();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            var value2 = RecService.GetLWG(value);
            if (value2 < 1 || value2 > 1000)
            {
                txt_height.Clear();
                txt_height.Focus();
                return;
            }

            txt_height.Text = value2.ToString();
        }


        /// <summary>
        /// Deletes the selected row, the only one because MultiSelect is off, after confirmation. A
        /// fully uploaded bill cannot be deleted.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var lv = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();

            if (lv == null)
            {
                return;
            }
            if (MessageBox.Show("是否删除记录", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            { return; }

            BillInfoService apiService = new BillInfoService();
            try
            {
                var v = lv.Tag as BillView;
                if (v != null)
                {
                    var rev = 0;
                    DeleteBillReqModel delParam = null;

                    if (v.Status == BillStatus.All_Success)
                    {
                        System.MBOX.Show("已上传成功，无法删除。", "提示", false);
                        return;
                    }

                    // The database row goes first; if that throws, the view list is untouched and
                    // the failure box is shown.
                    BillDBService.BillOperationService.DeleteModel(new BillModel { Id = v.Id, Code = v.Code });

                    DataService.Remove(v);

                    //先删除再刷新
                    RefreshDGV(false);

                    XTrace.WriteLine(string.Format("删除记录: {0}，参数：{1}", rev, JsonNetHelper.SerializeObject(delParam)));

                }
            }
            catch (Exception ex)
            {

                XTrace.WriteException(new Exception(string.Format("删除记录，未接收到返回的消息{0}", ex)));
                MessageBox.Show("删除失败", "删除", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }


        void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {


            var lv = this.listView1.SelectedItems;
            if (lv.Count <= 0)
            {
                return;
            }
            var v = lv.Cast<ListViewItem>().FirstOrDefault();
        }


        /// <summary>
        /// Cost is the whole seconds since OpenTime and is reported as 0 beyond 864000 seconds (10
        /// days). ScanCount adds Success, Ready and Fail, but not Fatal.
        /// </summary>
        public ScanStatModel ScanStat()
        {
            var cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (cost > 864000) { cost = 0; }
            return new ScanStatModel
            {
                Feature = this.Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }

        /// <summary>
        /// Reports the same counters as the status labels, except Fatal, with an empty LinkCode.
        /// </summary>
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            return new DeviceMonitorScanModel()
            {
                LinkCode = "",
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail
            };
        }

        #region 电子称

        private void btn_setBalance_Click(object sender, EventArgs e)
        {
            try
            {
                if (cb_benable.Checked)
                {
                    // Unsubscribing first keeps the handler call below from adding a second
                    // subscription.
                    WeightStatic.WeightChanged -= GetWeight;
                }

                WeightStatic.Dispose();

                // The scale is closed before the settings dialog opens, and the dialog's result is
                // ignored.
                var dr = new FrmElectronicWeigher(Device, Factory).ShowDialog();


                // Reopened when the scale box is checked, however the dialog was closed.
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

        #endregion

        /// <summary>
        /// Unchecking empties the cache; rows already drawn keep their marks, because BindView
        /// fills that column only for new rows.
        /// </summary>
        private void checkbxRealName_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkbxRealName.Checked)
            {
                realNameDic?.Clear();
            }
        }

        /// <summary>
        /// Auto mode clears the receiver and disables the box, since OnBuildModel fills it on each
        /// scan. Manual mode clears and enables the box, empties txtCode and puts focus on the
        /// receiver.
        /// </summary>
        private void checkbxBisMan_CheckedChanged(object sender, EventArgs e)
        {
            var chk = checkbxBisMan;
            var tbx = tbxRecMan;
            var txt = txtCode;

            if (chk.Checked)
            {
                tbx.Clear();
                tbx.Tag = null;
                tbx.Enabled = false;
                txt.Focus();
            }
            else
            {
                tbx.Clear();
                tbx.Tag = null;
                tbx.Enabled = true;
                txt.Text = "";
                tbx.Focus();
            }
        }

        /// <summary>
        /// Only logs; OnBuildModel and OnFeedbackAction read the box directly.
        /// </summary>
        private void checkBXLayer_CheckedChanged(object sender, EventArgs e)
        {
            XTrace.WriteLine($"层开启状态:{checkBXLayer.Checked}");
        }
        /// <summary>
        /// Same switch for the destination site, except that txtCode is not emptied when manual
        /// entry returns.
        /// </summary>
        private void checkBXAutoTargetSite_CheckedChanged(object sender, EventArgs e)
        {
            var chk = checkbxAutoTargetSite;
            var tbx = tbxTargetSite;
            var txt = txtCode;

            if (chk.Checked)
            {
                tbx.Clear();
                tbx.Tag = null;
                tbx.Enabled = false;
                txt.Focus();
            }
            else
            {
                tbx.Clear();
                tbx.Tag = null;
                tbx.Enabled = true;
                tbx.Focus();
            }
        }



        /// <summary>
        /// The receiver and site are saved only when their box has text and Tag holds a tuple; the
        /// text itself is not compared with Tag. With no interval selected, 5 is saved, and the
        /// items "1" to "5" always parse.
        /// </summary>
        public CommonScanFO GetFO()
        {
            var fo = new CommonScanFO();

            if (!tbxRecMan.Text.IsNullOrEmpty())
            {
                var recManTag = tbxRecMan.Tag as Tuple<string, string>;
                if (recManTag != null)
                {
                    fo.RecUserCode = recManTag.Item1;
                    fo.RecUserName = recManTag.Item2;
                }
            }

            if (!tbxTargetSite.Text.IsNullOrEmpty())
            {
                var tbxTargetSiteTag = tbxTargetSite.Tag as Tuple<string, string>;
                if (tbxTargetSiteTag != null)
                {
                    fo.TargetSiteCode = tbxTargetSiteTag.Item1;
                    fo.TargetSiteName = tbxTargetSiteTag.Item2;
                }
            }

            fo.Goods = cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbGoods.SelectedItem;
            fo.Classes = cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbClass.SelectedItem;
            fo.UploadTimeTick = int.Parse(comBoxUploadSecond.SelectedItem.IsNull() ? "5" : comBoxUploadSecond.SelectedItem.ToString());
            fo.AutoBisManChecked = checkbxBisMan.Checked;

            return fo;

        }

        /// <summary>
        /// Restores what GetFO saved. The receiver and site are set only when both code and name
        /// exist, with Tag set before Text.
        /// </summary>
        public void SetFO(CommonScanFO fo)
        {
            //收件员
            if (!fo.RecUserCode.IsNullOrEmpty() && !fo.RecUserName.IsNullOrEmpty())
            {
                tbxRecMan.Tag = Tuple.Create(fo.RecUserCode, fo.RecUserName);
                tbxRecMan.Text = fo.RecUserName;
            }
            //指定网点
            if (!fo.TargetSiteCode.IsNullOrEmpty() && !fo.TargetSiteName.IsNullOrEmpty())
            {
                tbxTargetSite.Tag = Tuple.Create(fo.TargetSiteCode, fo.TargetSiteName);
                tbxTargetSite.Text = fo.TargetSiteName;
            }

            cbGoods.SelectedItem = fo.Goods;
            cbClass.SelectedItem = fo.Classes;
            // IndexOf gives -1 when the saved interval is not in the list, which clears the
            // selection; the change handler then falls back to 5 seconds.
            comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString());
            // Applied last: if this turns auto mode on, its handler clears the receiver restored
            // above.
            checkbxBisMan.Checked = fo.AutoBisManChecked;
        }

        /// <summary>
        /// Stops the same combo box being added twice as a message filter while the mouse stays
        /// over it; leaving or losing focus removes it and resets the flag.
        /// </summary>
        private bool IsAddMessageFilter_Goods = false;
        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Goods) return;  //防止叠加添加
            IsAddMessageFilter_Goods = true;
            // The sender itself is cast to IMessageFilter, so the combo box acts as the filter
            // while hovered.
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

        /// <summary>
        /// Same guard for the shift combo box.
        /// </summary>
        private bool IsAddMessageFilter_Class = false;
        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (IsAddMessageFilter_Class) return;  //防止叠加添加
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


        /// <summary>
        /// Falls back to 5 seconds when nothing is selected or the value is not a positive number.
        /// For example, "3" gives 3, and an index of -1 gives 5.
        /// </summary>
        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            //防止报空指针异常
            var seconds = 5;

            var secondsTemp = (comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt(0);
            if (secondsTemp > 0)
            {
                seconds = secondsTemp;
            }

            XTrace.WriteLine(string.Format("==========SetUploadSeconds==========，UploadSeconds：{0}", seconds));
            SetUploadSeconds(seconds);
        }

        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            ExportData();
        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            ShowScanFromDilaog();
        }
    }
}
