/*
 * Runs the send-to-next-site scan screen. The operator picks goods and shift, resolves a next site
 * into a (code, name) pair kept in txtNextSite.Tag, and may add a car sign, weight and dimensions.
 * Pressing Enter in the code box hands a keyboard BillModel to BuildModel. OnBuildModel, the
 * record-building override, checks every input in a fixed order, stores or updates the record
 * through DataService and the upload queue, and refreshes the list. A background loop started on
 * Load calls GetConfig on the UI thread every 400 ms to drive a scrolling overstock banner.
 * Entered state is restored from ScanFormHistoryService on Load and saved in Cus_Closing, which
 * also detaches and releases the scale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CxFlatUI;
using NewLife;
using NewLife.Log;
using NewLife.Model;
using DRARELOR.Scan;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.CommonCheck;
using DRARELOR.Scan.ClientData.Models.Device;
using DRARELOR.Scan.ClientData.Models.SplitFlow;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.ScanForm
{
    public partial class FrmScanSendToSiteNew : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        #region 属性

        /// <summary>
        /// Backing field for the settings read throughout the form: history size, overstock
        /// warning, minimum weight, weight overflow and error-stop switches. The scan constructor
        /// fills it from Setting2.Current.
        /// </summary>
        private Setting2 _setting2;

        public Setting2 Setting2
        {
            get { return _setting2; }
            set { _setting2 = value; }
        }

        #endregion

        #region Fields

        private readonly static object lockObj = new object();
        /// <summary>
        /// True while the banner scrolls. GetConfig sets it only when the overstock warning is on
        /// and the unsent count has reached the threshold.
        /// </summary>
        bool rolling = false;
        /// <summary>
        /// Time the form loaded, taken from GlobalCfg. CircleArr.CheckBill uses it as the
        /// duplicate-check start, and ScanStat measures elapsed time from it.
        /// </summary>
        DateTime OpenTime;


        /// <summary>
        /// Records whether each combo is currently registered as an application message filter, so
        /// that repeated MouseEnter events do not register it twice.
        /// </summary>
        bool IsAddMessageFilter_Goods = false;
        bool IsAddMessageFilter_Class = false;
        #endregion

        /// <summary>
        /// Controls created and laid out by InitializeComponent in the designer part of this class.
        /// </summary>
        Label label6;
        Panel panel2;
        Panel panel7;
        Panel panel12;
        private Label lblUploadFail;
        private Label label13;
        private Label lblUnUpload;
        private Label label15;
        private Label lblUploaded;
        private Label label17;
        Label label9;
        Label label8;
        Panel panel3;
        CxFlatUI.Controls.CXListView listView1;
        Panel panel5;
        Panel panel6;
        Panel panel4;
        Panel panel1;
        TextBox textBox4;
        ImageList imageList1;
        private Label label10;
        CxFlatTextBox txt_height;
        CxFlatTextBox txt_width;
        CxFlatTextBox txt_long;
        Label label19;
        ColumnHeader col单号;
        ColumnHeader col车签;
        ColumnHeader col下一站;
        ColumnHeader col重量;
        ColumnHeader col体积;
        ColumnHeader col扫描时间;
        ColumnHeader col货物;
        ColumnHeader col班次;
        ColumnHeader col状态;
        ColumnHeader col内容;
        ToolTip toolTip1;
        CxFlatUI.Controls.CxFlatButton btnClear;
        CxFlatUI.CxFlatTextBox txtCarSign;
        CxFlatUI.CxAutoCompleteTextBox txtNextSite;
        Label label12;
        Label label3;
        Label label2;
        CxFlatComboboxNoWheel cbClass;
        CxFlatTextBox txtWeight;
        Label label18;
        Label label5;
        CxFlatComboboxNoWheel cbGoods;
        CxFlatTextBox txtCode;
        Label label11;
        Label label4;
        Label label1;
        TextBox textBox1;
        Panel panel9;
        ColumnHeader col序号;
        Panel panelLWH;
        CxFlatUI.Controls.CxFlatButton btnDelete;
        Panel panelrolling;
        Label labelEnd;
        Label labelStart;
        CxFlatUI.Controls.CxFlatButton btn_setbalance;
        CxFlatUI.CxFlatCheckBox cbInputWeight;
        CxFlatUI.CxFlatCheckBox cb_benable;
        TextBox textBox2;
        Label label14;
        Label label7;

        CxFlatUI.CxFlatCheckBox cxSplitCheckBox;
        private Label label16;
        ComboBox comBoxUploadSecond;
        private Label label20;
        Label lblCode;
        CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
        private Label lbRequireCarSign;
        private Label lblUploadFatal;
        private Label label21;
        CxFlatUI.Controls.CxFlatButton ctxHistory;
        /// <summary>构造函数</summary>
        public FrmScanSendToSiteNew() => InitializeComponent();


        /// <summary>
        /// Banner text that GetConfig copies into labelStart. It keeps this initial prompt until
        /// the overstock warning is on, which replaces it with a count message or blanks it.
        /// </summary>
        private string textstr = "准备生成单件；请继续扫描...";
        /// <summary>
        /// Source channel of the most recent scan that got past the empty-code check in
        /// OnBuildModel. ScanStat reports it.
        /// </summary>
        private string LastSource = "";

        /// <summary>
        /// Parameterless delegate used to marshal GetConfig onto the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void show();

        /// <summary>构造函数</summary>
        /// <param name="scan"></param>
        public FrmScanSendToSiteNew(IScanService scan) : base(scan)
        {
            textstr = "准备生成单件；请继续扫描...";
            LastSource = "";
            InitializeComponent();


            // Hover and focus events turn each combo's message filter on only while the mouse is
            // over it. Cus_Closing unhooks these same handlers.
            cbGoods.MouseEnter += cbGoods_MouseEnter;
            cbGoods.MouseLeave += cbGoods_MouseLeave;
            cbGoods.LostFocus += cbGoods_LostFocus;

            cbClass.MouseEnter += this.cbClass_MouseEnter;
            cbClass.MouseLeave += this.cbClass_MouseLeave;
            this.cbClass.LostFocus += cbClass_LostFocus;

            // Must be set before Load runs, because Load reads HistoryCount and GetConfig reads
            // the overstock values.
            Setting2 = DRARELOR.Scan.Client.Setting2.Current;
        }


        /// <summary>
        /// 表单、基础数据:扫描发件：最早的载入加载（执行态第二个加载表单的；第一个加载的是基础数据FrmMain）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScanSend_Load(object sender, EventArgs e)
        {
            NewLife.Log.XTrace.WriteLine(this.Feature + "--执行Laod");
            //记录打开表单时间
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            comBoxUploadSecond.Font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 134);
            // Index 0 is the "0" entry. Its SelectedIndexChanged handler maps 0 to the 5-second
            // default, and SetFO may change the selection afterwards.
            comBoxUploadSecond.SelectedIndex = 0;
            txtNextSite.Clear();
            txtNextSite.Focus();
            // History capacity is HistoryCount only when it lies in 1..1000, otherwise 1000. For
            // example, 0 or 5000 give 1000, and 300 gives 300.
            var newlength = 1000;
            var config_len = Setting2.HistoryCount;
            if (config_len > 0 && config_len < 1001)
                newlength = config_len;
            CircleArr = new CircleArrHelper(newlength);

            // The combos are bound before saved state is restored, because SetFO assigns
            // SelectedItem, which only takes effect for items already in the list.
            BindGoods(cbGoods);
            BindClasses(cbClass);
            BaseScanForm.CheckDefault_GoodsClasses(cbGoods, cbClass);
            // The designer hides the dimension panel, so this shows it at run time.
            panelLWH.Visible = true;
            ShowLbl();

            // Restores the next site, car sign, goods, shift and upload interval last saved for
            // this Feature. Without a saved state, focus stays on the next-site box.
            var so = ScanFormHistoryService.Get(Feature);
            if (so != null)
            {
                this.SetFO(so);
            }
            else
            {
                txtNextSite.Focus();
            }

            // 加载系统消息公告
            ScanService.ShowErrorMsg(labelStart);
        }

        /// <summary>
        /// 关闭单据窗口前
        /// </summary>
        /// <returns>true可以关闭打印窗口 false线程退出</returns>
        public override bool Cus_Closing()
        {
            // Counts pending plus failed uploads. Answering No keeps the form open and skips all
            // the cleanup below.
            var count = DataService.Ready + DataService.Fail;
            if (count > 0 && MessageBox.Show(string.Format("当前还有『{0}』件单号未上传，是否现在退出" +
                Const.LINE1 + "点击【否】将继续上传", count),
                "数据确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;

            // 解绑事件
            cbGoods.MouseEnter -= cbGoods_MouseEnter;
            cbGoods.MouseLeave -= cbGoods_MouseLeave;
            cbGoods.LostFocus -= cbGoods_LostFocus;

            this.cbClass.MouseEnter -= this.cbClass_MouseEnter;
            this.cbClass.MouseLeave -= this.cbClass_MouseLeave;
            this.cbClass.LostFocus -= cbClass_LostFocus;

            // State is saved after the combo handlers are unhooked, and before the scale is
            // released.
            var fo = GetFO();

            ScanFormHistoryService.Set(Feature, fo);

            #region 体积重 释放电子秤

            // Detach before Dispose so the scale can no longer write into the weight box of a
            // closing form.
            DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged -= GetWeight;
            DRARELOR.Scan.ClientData.Utilities.WeightStatic.Dispose();

            #endregion 体积重 释放电子秤
            return true;
        }

        /// <summary>显示已上传/待上传数量的线程</summary>
        public void ShowLbl()
        {
            // Runs on a thread-pool task until panelrolling is disposed, invoking GetConfig on the
            // UI thread every 400 ms. Any exception, such as Invoke on a panel disposed between
            // the check and the call, ends the loop silently.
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

                        Thread.Sleep(400);
                    }
                } catch { }
            });
        }

        /// <summary>获取配置</summary>
        private void GetConfig()
        {
            try
            {
                // With the warning on (Overstock == 1), a pending-plus-failed count at or above
                // OverstockWarnCount shows the count and starts scrolling. A lower count blanks
                // the text and puts both labels back to their rest positions. With the warning
                // off, textstr and rolling keep their previous values.
                if ((Setting2.Overstock == 1))
                {
                    int count = DataService.Fail + DataService.Ready;
                    int IsOverstockAfterWarn = Setting2.OverstockWarnCount;
                    if (count >= IsOverstockAfterWarn)
                    {
                        textstr = $"待上传{count}件；是否可以先停一下... "; rolling = true;
                    } else {
                        textstr = "";
                        labelStart.Left = 0;
                        labelEnd.Left = panelrolling.Width;
                        rolling = false;
                    }
                }

                labelStart.Text = textstr;
                labelEnd.Text = "";

                // Both labels carry the same text one panel width apart and move left 10 px per
                // tick. For example, with a width of 921, labelStart goes from 0 to -10 and
                // labelEnd sits at 911. Once labelStart has fully left the panel, it jumps to
                // labelEnd's position, so the text appears continuous.
                if (rolling)
                {
                    labelEnd.Text = textstr;

                    labelStart.Left = labelStart.Left - 10;

                    labelEnd.Left = labelStart.Left + panelrolling.Width;

                    if (labelStart.Left + labelStart.Size.Width <= 0)
                    {
                        labelStart.Left = labelEnd.Left;
                        labelEnd.Left = labelStart.Left + panelrolling.Width;
                    }
                }
            } catch (Exception ex) { XTrace.WriteException(ex); }
        }

        private void TxtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A character that Rule1 rejects is blocked unless it is a control character, and
            // either way processing stops there.
            if (!InputTBXHelper.Rule1(e.KeyChar)) { e.Handled = !char.IsControl(e.KeyChar); return; }

            // _KeyPressStart marks when typing of the current code began. It resets on the first
            // character, or when it was never set (a year before 2000, as with a default
            // DateTime).
            if (txtCode.Text.IsNullOrEmpty() || _KeyPressStart.Year < 2000)
                _KeyPressStart = DateTime.Now;

            if (e.KeyChar != '\r') return;
            e.Handled = true;

            try
            {
                // The box is cleared only on success, so a rejected code stays in place for
                // correction.
                BuildModel(new BillModel { Source = BillSource.Keyboard });
                txtCode.Clear();
            } catch (Exception ex)
            {
                XTrace.WriteLine(txtCode.Text + " 扫描报错 " + ex.Message);
                // A ControlException names the control to refocus and says whether to show a
                // message box. Any other exception always shows its message and reselects the code
                // box.
                if (ex is ControlException ctrl)
                {
                    if (ctrl.ShowMsgBox)
                    {
                        MessageBox.Show(ex.Message, "扫描提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (ctrl.Control is CxFlatTextBox tbx)
                    {
                        tbx.SelectAll();
                        tbx.Focus();
                    } else
                    {
                        ctrl.Control.Focus();
                    }
                } else
                {
                    MessageBox.Show(ex.Message, "扫描提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
            }
        }

        /// <summary>
        /// Checks run in this order: shift, goods, car sign, next site, duplicate, bill rules, then
        /// weight overflow and the combined check. Each failure throws CreateError naming the
        /// control to focus, so nothing is stored until the checks before storage have passed.
        /// </summary>
        protected override BillView OnBuildModel(BillModel model)
        {
            if (model == null) return null;

            // A code carried by the model wins. Keyboard scans pass none, so the text box supplies
            // it. An empty or whitespace-only code returns null and records nothing.
            var code = model.Code?.Trim();
            if (code.IsNullOrEmpty()) code = txtCode.Text?.Trim();
            if (code.IsNullOrWhiteSpace()) return null;

            code = InputTBXHelper.ReplaceUnsafeCharacter(code);

            lblCode.Text = $"单号： {code}";
            XTrace.WriteLine($"扫描：{code} {model.Weight} 编号 {model.Id} 通道 {model.Source}");

            LastSource = model.Source;

            #region 班次/分拣货物

            var cls = cbClass.SelectedItem as DRARELORBasicVO;
            if (cls == null) throw CreateError(model.Source, txtCode, code, 503, "", "请选择班次", true, true);

            var goods = cbGoods.SelectedItem as DRARELORBasicVO;
            if (goods == null) throw CreateError(model.Source, txtCode, code, 503, "", "请选择分拣货物", true, true);
            #endregion

            #region 车签

            // An empty car sign is accepted unless lbRequireCarSign is visible. A non-empty one
            // must match either the real or the virtual car-sign pattern in GlobalCfg.Regex.
            var sign = txtCarSign.Text?.Trim();
            if (!sign.IsNullOrEmpty())
            {
                if (!BaseDataUtil.IsCarSign(sign, GlobalCfg.Regex) && !BaseDataUtil.IsVituralCarSign(sign, GlobalCfg.Regex))
                    throw CreateError(model.Source, txtCarSign, code, 503, "", "车签格式不正确！", true, true);
            } else if (lbRequireCarSign.Visible)
            {
                throw CreateError(model.Source, txtCarSign, code, 503, "", "请填写车签", true, true);
            }
            #endregion
            #region 目的地
            // Passes only when the Tag pair set by txtNextSite_KeyPress or SetFO has both parts
            // and its name equals the trimmed box text exactly (case-sensitive). Typing over a
            // chosen site without pressing Enter fails here.
            var nextsite = txtNextSite.Text?.Trim();
            var dst = txtNextSite.Tag as Tuple<string, string>;
            if (dst == null || dst.Item1.IsNullOrEmpty() || nextsite.IsNullOrEmpty() || dst.Item2.IsNullOrEmpty() || dst.Item2 != nextsite)
            {
                throw CreateError(model.Source, txtNextSite, code, 503, "", "下一站编码格式不对", true, true);
            }
            #endregion



            // Looks the code up in the ring history since OpenTime. A hit raises a prompt for
            // every source except SplitDevice. result.BillModel is used later to decide between
            // update and insert.
            var result = CircleArr.CheckBill(OpenTime, ScanKinds.SendToSite, code.Trim());
            if (!result.Success && !model.Source.EqualIgnoreCase(BillSource.SplitDevice))
            {
                throw CreateError(model.Source, txtCode, code, 500, result.Message,
                    $"当前扫描单号「{code}」上次扫描时间为「{result.Time.ToFullString()}」" + Const.LINE1 + "是否继续录入单号？",
                    false, true);
            }

            // 新的单号校验，校验规则，不通过自动不能扫件   
            var newchcek = BaseDataUtil.CheckBillRules2(code, GlobalCfg.Regex);
            // Item1 false rejects the code outright against the bill rules.
            if (!newchcek.Item1)
            {
                throw CreateError(model.Source, txtCode, code, 500, "",
                   $"你扫的件 「{code}」" + "不符合我司的运单规则，号段规则或者分单标记", true, false);
            }
            // Item1 true with Item2 false means the code belongs to the company but fails the
            // range check, and CreateError receives different flags from the case above.
            if (newchcek.Item1 && !newchcek.Item2) // 如果是自己的单件，但是校验不通过，允许继续扫描
            {
                throw CreateError(model.Source, txtCode, code, 500, "",
                 $"你扫的件 「{code}」" + "号段校验不通过是否继续录入单号", true, true);
            }

            // The checks are done, so the model is filled in: LinkCode takes the site code and
            // Owner takes the car sign, which may be empty.
            model.Code = code;
            model.Kind = ScanKinds.SendToSite;
            model.LinkCode = dst.Item1.Trim();
            model.Owner = sign;
            // Weight from the text box is used only if SetModelWeightExtendInfo left none, with
            // MinWeight × 1000 passed to GetWeightValue. Weight is held in grams, as BindView
            // divides it by 1000 for KG. Dimensions are likewise filled only when empty.
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);
            if (model.Weight <= 0) model.Weight = GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000d);
            if (model.LWH.IsNullOrEmpty()) model.LWH = GetLWH(txt_long.Text, txt_width.Text, txt_height.Text);
            model.Time = GlobalCfg.GetSystemCurrentDate();
            model.Goods = goods.Code.Trim();
            model.Class = cls.Code.Trim();
            model.ClassType = cls.Code.Trim();

            // Scans from the DorbeLia source skip the weight overflow check.
            if (!model.Source.EqualIgnoreCase(BillSource.DorbeLia))
            {
                // The last argument passes whether the WeightOverFlow setting is 1.
                SetWeightCheckOverFlowThrowException(txtWeight, model, (Setting2.WeightOverFlow == 1));
            }

            // Runs the combined check on the filled model. Its result kind and message become the
            // view's Result, Message and Status, which are then copied back to the model's Remark
            // and Status.
            CommonCheckResponseModel commonCheckResponseModel
                     = CommonCheckService.ComprehensiveCheck_One(new ZTCommonCheckModel(model, string.Empty), 900);

            bool IsOK = commonCheckResponseModel.ResultKind == ResultKinds.OK;

            var view = new BillView
            {
                UserName = null,
                LinkName = dst.Item2,
                GoodsName = goods.Name,
                ClassName = cls.Name,
                Result = commonCheckResponseModel.ResultKind,
                Message = commonCheckResponseModel.Msg,
                Status = GetStatusForPreValidation(commonCheckResponseModel.ResultKind)
            };

            model.Remark = view.Message;
            model.Status = view.Status.ToInt();

            // Stopping on error applies only to automatic scan sources, and only when
            // ErrorStopsSroll is 1. Manual entries are stored together with their error status.
            if (!GetResultValidation(commonCheckResponseModel) && CommonTools.IsAutoScan(model.Source)
                && Setting2.ErrorStopsSroll == 1)
            {//错误停单
                throw CreateErrorForAutoScanSaveDataWithView(txtCode, model, view, commonCheckResponseModel, 503);
            }

            // When CheckBill found an earlier record, the stored Id is reused and the row updated,
            // and the list entry changes only if the database update succeeded. A new code gets a
            // fresh Id, joins DataService and is queued for upload.
            if (result.BillModel.IsNotNull())
            {
                model.Id = result.BillModel.Id;
                if (DRARELOR.Scan.ClientData.Services.BillDBService.BillOperationService.UpdateModel(model))
                {
                    view.Copy(model);
                    DataService.Update(view);
                }
            } else
            {
                model.Id = ScanService.CreateId();

                view.Copy(model);
                DataService.Add(view);

                ScanService.AddToQueue(new[] { model });
            }

            // A non-OK result is applied immediately through ProcessResult, so the row's status
            // and voice reflect the check without waiting for the upload.
            if (commonCheckResponseModel.ResultKind != ResultKinds.OK)
            {
                ProcessResult(view.Status, new[] { model }, new[]
                {
                    new BillResult
                    {
                        Id = model.Id,
                        Code = model.Code,
                        Kind = model.Kind,
                        Message = view.Message,
                        Result = view.Result,
                        Voice = commonCheckResponseModel.Voice
                    }
                });
            }

            // The split message and the refresh happen only after the record is stored. The
            // right-answer sound plays only for an OK check.
            SendSplitMessage(model, string.Empty);
            this.RefreshDGV(false);
            if (IsOK) SoundAlert.PlayRightSound();

            return view;
        }

        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            // Base handling runs first. The list refreshes only when DataService.Apply reports at
            // least one changed entry.
            base.ProcessResult(status, bills, results);

            if (DataService.Apply(status, results) > 0)
                RefreshDGV(false);
        }

        #region 下一站

        private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is TextBox tbx)) return;

            // Every key release with non-empty text queries matching sites for the autocomplete
            // list. No match clears the suggestions.
            var txt = tbx.Text?.Trim() ?? "";
            if (txt.Length < 1) return;

            var textBox = this.txtNextSite;
            var list = BisManService.GetSiteByParam(this.Basic, txt);
            textBox.MinScrollHeight = 150;
            if (list == null || list.Count == 0)
            {
                textBox.BindingMaps = null;
                textBox.DataSource = null;
                return;
            }

            textBox.SplitString = "     |     ";
            textBox.DataSource = list;
            // Suggestions are keyed by site code after Distinct with BaseSiteVO as comparer, and
            // each is shown as name, separator, code. For example, site "A", code "123" with
            // Enable 0 shows "A     |     123     |     停用".
            textBox.BindingMaps = list.Distinct(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode, item.SiteName + textBox.SplitString + item.SiteCode
            + (item.Enable == 0 ? textBox.SplitString + "停用" : ""))).ToDictionary(x => x.Key, x => x.Value);
        }

        private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter resolves the typed text into a site.
            if (e.KeyChar != '\r') return;
            e.Handled = true;

            var tbx = this.txtNextSite;
            var next = this.txtCode;
            var sign = this.txtCarSign;

            var txt = tbx.Text?.Trim();
            // An empty entry drops the current selection and moves on to the code box.
            if (txt.IsNullOrEmpty())
            {
                tbx.Text = "";
                tbx.Tag = null; //清空当前选择的下一站
                next?.Focus();
                return;
            }

            // Text that already equals the selected name skips the lookup and goes straight to the
            // car sign.
            if (tbx.Tag is Tuple<string, string> last && last.Item2.EqualIgnoreCase(txt))
            {
                sign?.SelectAll();
                sign?.Focus();
                return;
            }

            // The car-sign requirement is cleared before each new lookup. This handler never sets
            // it again, so only SetFO can show it.
            lbRequireCarSign.Visible = false;

            try
            {
                // A missing code or name, or a result that is not Ok, throws into the catch block
                // below. That block logs the error, shows the message and clears the selection.
                var site = SiteService.GetSiteInfo(Basic, new SiteArrearsVO { PreviewCode = txt, isBlance = false, Feature = Feature });
                if (site == null || site.Code.IsNullOrEmpty() || site.Name.IsNullOrEmpty())
                    throw new Exception("未查询到下一站信息");

                if (!site.Ok) throw new Exception(site.Msg);

                // The box shows the site name and the Tag stores (code, name), which is what
                // OnBuildModel and TxtNextSite_Leave compare against.
                tbx.Text = site.Name;
                tbx.Tag = Tuple.Create(site.Code, site.Name);
                sign?.SelectAll();
                sign?.Focus();
                // A centre site is set first and then rejected, clearing both text and Tag.
                if (!site.IsCenter) return;

                MessageBox.Show("下一站为中心，请重新选择", "扫描提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbx.Text = "";
                tbx.Tag = null; //清空当前选择的下一站
                tbx.Focus();
            } catch (Exception ex)
            {
                XTrace.WriteException(ex);//数据校验失败;

                var msg = ex.Message;
                MBOX.ShowForBasicData(msg, "扫描提示", false);

                tbx.Text = "";
                tbx.Tag = null; //清空当前选择的下一站

                tbx.Focus();
            }
        }

        /// <summary>
        /// 下一站Leave时清空文本框中未选中数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtNextSite_Leave(object sender, EventArgs e)
        {
            // Text survives leaving the box only when it matches the chosen site name
            // (case-insensitive). Anything else, including partial typing, clears both text and
            // Tag so that a stale code is never used.
            var tbx = this.txtNextSite;
            var txt = tbx.Text?.Trim() ?? "";
            tbx.Text = txt;
            if (!txt.IsNullOrEmpty())
            {
                if (tbx.Tag is Tuple<string, string> last && last.Item2.EqualIgnoreCase(txt)) return;
            }
            tbx.Text = "";
            tbx.Tag = null; //清空当前选择的下一站
        }

        #endregion

        private void txtCarSign_Leave(object sender, EventArgs e)
        {
            // An empty sign is allowed. A sign matching neither pattern plays the wrong sound, is
            // cleared and refocused, and a message box explains why.
            var sign = (this.txtCarSign.Text ?? "").Trim();
            if (sign.IsNullOrEmpty()) return;

            if (!BaseDataUtil.IsCarSign(sign, GlobalCfg.Regex) && !BaseDataUtil.IsVituralCarSign(sign, GlobalCfg.Regex))
            {
                SoundAlert.PlayWrongSound();

                var message = "车签格式不正确！";
                txtCarSign.Clear();
                txtCarSign.Focus();
                MessageBox.Show(message, "扫描提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        private void txtCarSign_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            e.Handled = true;

            // Enter on an empty sign moves on to the code box.
            var sign = (this.txtCarSign.Text ?? "").Trim();
            if (sign.IsNullOrEmpty())
            {
                txtCode.SelectAll();
                txtCode.Focus();
                return;
            }

            if (!BaseDataUtil.IsCarSign(sign, GlobalCfg.Regex) && !BaseDataUtil.IsVituralCarSign(sign, GlobalCfg.Regex))
            {
                SoundAlert.PlayWrongSound();

                var message = "车签格式不正确！";
                txtCarSign.Clear();
                txtCarSign.Focus();
                MessageBox.Show(message, "扫描提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only real car signs, not virtual ones, get the extra CheckCarSign lookup. A false
            // Data result clears the box and shows the returned message.
            if (BaseDataUtil.IsCarSign(sign, GlobalCfg.Regex))
            {
                var vourshou = CommonCheckService.CheckCarSign(sign);
                if (!vourshou.Data)
                {
                    txtCarSign.Clear();
                    txtCarSign.Focus();

                    MessageBox.Show(vourshou.Message, "扫描提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            txtCode.SelectAll();
            txtCode.Focus();
        }


        /// <summary>清空</summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The notice is always shown. The import dialog opens only when the menu contains the
            // entry, and it receives RefreshDGV so that imported records refresh this list.
            MBOX.Show("请先将当前选中文件上传处理完成才能进行当前操作。", "扫描提示", false);
            if (MainFormNewService.ExistSubMenu("发件补录"))
            {
                using (var frmImport = new FrmImport(ScanKinds.SendToSite, User, Basic, ScanService, Device, DataService, RefreshDGV))
                {
                    frmImport.ShowDialog();
                }
            }
        }

        #region 列表


        /// <summary>
        /// 刷新界面删除需要从界面里面删除的数据
        /// </summary>
        /// <param name="views"></param>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);
            // The counters are read from DataService on every refresh, before the rows are bound.
            lblUploaded.Text = this.DataService.Success.ToString();
            lblUnUpload.Text = this.DataService.Ready.ToString();
            lblUploadFail.Text = this.DataService.Fail.ToString();
            lblUploadFatal.Text = this.DataService.Fatal.ToString();

            #region 绑定明细

            // Binding errors are logged rather than passed to the caller.
            try
            {
                if (listView1.InvokeRequired)
                {
                    var action = new MethodInvoker(() => { BindView(views); });
                    action.Invoke();
                } else
                    BindView(views);
            } catch (Exception ex) { XTrace.WriteException(ex); }

            #endregion
        }


        /// <summary>
        /// Rows are keyed by bill Id. New rows are inserted at the view's index with subitems in
        /// column order: Id, code, car sign, weight, time, site "name [code]", dimensions, goods,
        /// shift, status, message. For example, a weight of 1250 shows "1.25 KG".
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            var lv = listView1;
            lv.BeginUpdate();
            if (views != null)
            {
                for (var i = 0; i < views.Count; i++)
                {
                    var item = views[i];

                    var key = item.Id.ToString() ?? "";
                    var find = lv.Items.Find(key, false)?.FirstOrDefault();
                    if (find == null)
                    {
                        find = lv.Items.Insert(i, key, key, null);

                        find.SubItems.Add(item.Code);
                        find.SubItems.Add(item.Owner);
                        find.SubItems.Add(string.Format("{0} KG", item.Weight / 1000d));
                        find.SubItems.Add(item.Time.ToFullString());
                        find.SubItems.Add(item.LinkName + " [" + item.LinkCode + "]");
                        find.SubItems.Add(item.LWH);
                        find.SubItems.Add(item.GoodsName);
                        find.SubItems.Add(item.ClassName);
                        find.SubItems.Add(item.Status.GetDescription());

                        // A message is shown when it is non-null, or for Success and Fix rows.
                        // Otherwise the cell is blank.
                        if (item.Status == BillStatus.Success
                            || item.Status == BillStatus.Fix
                            || item.Message.IsNotNull())
                            find.SubItems.Add(item.Message);
                        else
                            find.SubItems.Add("");

                        find.Tag = item;
                    } else
                    {
                        // Existing rows update only weight (3), time (4), status (9), message (10)
                        // and colour. Code, site, goods and shift cells keep their first values.
                        var num = 9;
                        find.SubItems[3].Text = string.Format("{0} KG", item.Weight / 1000d);
                        find.SubItems[4].Text = item.Time.ToFullString();
                        var strs = item.Status.GetDescription();
                        find.SubItems[num++].Text = strs;
                        if (item.Status == BillStatus.Success
                             || item.Status == BillStatus.Fix
                             || item.Message.IsNotNull())
                            find.SubItems[num++].Text = item.Message;
                        else
                            find.SubItems[num++].Text = "";

                        LvHelper.SetLvColorNew(item, find);
                    }
                }

                //处理删除的项
                LvHelper.ProcessDel(views, lv);
            }

            lv.EndUpdate();
        }


        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 主窗体改变大小后，EventArgs是表单的大小  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmScanSendNew_Resize(object sender, EventArgs e)
        {
            // Columns 1–10 are resized by LvHelper from the given weights. Column 0 holds the Id
            // and keeps its designer width of 0.
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 15, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 7, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 20, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 10, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 6, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 6, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 6, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 8, 0);
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[10], 18, 0);
        }

        #endregion


        private void cxSplitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The split-line option stays on only when the provider's operation is FenJianXian.
            // Resetting Checked re-enters this handler with Checked false, which does nothing.
            if (cxSplitCheckBox.Checked && !(SplitFlowSenderProvider.SplitFlowOperationEnum.Equals(SplitFlowOperationEnum.FenJianXian)))
            {
                MessageBox.Show("不支持分拣线操作", "数据确认", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cxSplitCheckBox.Checked = false;
            }
        }

        private void SendSplitMessage(BillModel billmodel, string layer = "")
        {
            // Nothing is sent unless the option is on and a code is present. For example, Weight
            // 1250 grams is sent as WeightKG "1.250".
            if (!this.cxSplitCheckBox.Checked || billmodel.IsNull() || billmodel.Code.IsNull()) return;

            SplitFlowSenderProvider.SendMessage(new SplitFlowModelDetail()
            {
                Bill = billmodel.Code,
                Layer = layer,
                Time = billmodel.Time,
                WeightKG = (billmodel.Weight / 1000.0).ToString("F3"),
                Status = true,
            });
        }

        #region 重量校验
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys that ValidateWeightKey rejects are swallowed, and a rejected Enter moves focus
            // to the code box.
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                if (e.KeyChar == '\r') txtCode.Focus();
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// ControlWeightKG checks the weight box when focus leaves it.
        /// </summary>
        private void txtWeight_Leave(object sender, EventArgs e)
            => ControlWeightKG(txtWeight, null);
        #endregion


        #region 体积重 功能

        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Scale reading is refused while a CustomScan process is running, and the box is
                // unchecked again.
                if (cb_benable.Checked && ProcessTools.Exist("CustomScan"))
                {
                    MBOX.Show("请先关闭【自定义电商件打印】后，再使用重量模块(键盘)过件。", "扫描提示", false);
                    cb_benable.Checked = false;
                    return;
                }
                if (cb_benable.Checked)
                {
                    // Turning the scale on disables manual input. Unchecking cbInputWeight runs
                    // its handler, which clears the weight text.
                    txtWeight.Enabled = false;
                    cbInputWeight.Checked = false;
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged += GetWeight;
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.Open();

                    return;
                }

                // Turning the scale off clears the weight, detaches GetWeight and releases the
                // scale.
                txtWeight.Text = "";
                DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged -= GetWeight;
                DRARELOR.Scan.ClientData.Utilities.WeightStatic.Dispose();
            } catch (Exception ex) { XTrace.WriteException(ex); }
        }

        private void GetWeight(string value)
        {
            // The scale event may arrive off the UI thread, so Invoke sets the text on the form's
            // thread and blocks until done.
            Invoke(new Action(() => { this.txtWeight.Text = value; }));
        }

        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            // Manual entry and scale reading are mutually exclusive. Unchecking cb_benable here
            // runs its off branch, which releases the scale.
            if (cbInputWeight.Checked)
            {
                txtWeight.Enabled = true;
                cb_benable.Checked = false;
                txtWeight.Focus();
                if (!txtWeight.Text.IsNullOrEmpty()) txtWeight.SelectAll();
            } else
            {
                txtWeight.Enabled = false;
                txtWeight.Text = "";
            }
        }

        #endregion

        private void txt_long_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter walks length, width, height, then the code box. An empty box just moves on. A
            // GetLWG result outside 1..1000, such as 0 or 1200, clears the box and keeps focus; a
            // valid one is written back in place of the typed text.
            if (e.KeyChar != '\r') return;
            e.Handled = true;

            var txt = txt_long.Text?.Trim();
            if (txt.IsNullOrEmpty()) { txt_width.Focus(); return; }

            var lwg = RecService.GetLWG(txt);
            if (lwg < 1 || lwg > 1000.0) { txt_long.Clear(); txt_long.Focus(); return; }

            txt_long.Text = lwg + "";
            txt_width.Focus();
        }

        private void txt_width_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            e.Handled = true;

            var txt = txt_width.Text?.Trim();
            if (txt.IsNullOrEmpty()) { txt_height.Focus(); return; }

            var lwg = RecService.GetLWG(txt);
            if (lwg < 1 || lwg > 1000.0) { txt_width.Clear(); txt_width.Focus(); return; }

            txt_width.Text = lwg + "";
            txt_height.Focus();
        }

        private void txt_height_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            e.Handled = true;

            var txt = txt_height.Text?.Trim();
            if (txt.IsNullOrEmpty()) { txtCode.Focus(); return; }

            var lwg = RecService.GetLWG(txt);
            if (lwg < 1 || lwg > 1000.0) { txt_height.Clear(); txt_height.Focus(); return; }

            txt_height.Text = lwg + "";
            txtCode.Focus();
        }

        private void txt_long_Leave(object sender, EventArgs e)
        {
            // Same range check as on Enter, applied when focus leaves, but it does not move focus
            // on success.
            var txt = txt_long.Text?.Trim();
            if (txt.IsNullOrEmpty()) return;

            var lwg = RecService.GetLWG(txt);
            if (lwg < 1 || lwg > 1000.0) { txt_long.Clear(); txt_long.Focus(); return; }

            txt_long.Text = lwg + "";
        }

        private void txt_width_Leave(object sender, EventArgs e)
        {
            var txt = txt_width.Text?.Trim();
            if (txt.IsNullOrEmpty()) return;

            var lwg = RecService.GetLWG(txt);
            if (lwg < 1 || lwg > 1000.0) { txt_width.Clear(); txt_width.Focus(); return; }

            txt_width.Text = lwg + "";
        }

        private void txt_height_Leave(object sender, EventArgs e)
        {
            var txt = txt_height.Text?.Trim();
            if (txt.IsNullOrEmpty()) return;

            var lwg = RecService.GetLWG(txt);
            if (lwg < 1 || lwg > 1000.0) { txt_height.Clear(); txt_height.Focus(); return; }

            txt_height.Text = lwg + "";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is considered, and the user must confirm the deletion.
            var item = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (item == null) return;

            if (MessageBox.Show("确定要删除选中的记录吗?", "扫描提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                var services = new BillInfoService();
                try
                {
                    if (item.Tag is BillView view)
                    {
                        int upCount = 0;
                        DeleteBillReqModel scanModel = null;
                        // Uploaded records are refused here and must be removed elsewhere first.
                        if (view.Status == BillStatus.Success)
                        {
                            MBOX.Show("已上传成功的件不可删除，请到【机具状态界面】抹件之后再删除。", "扫描提示", false);
                            return;
                        }

                        // The database row is removed before the in-memory entry, and then the
                        // list is refreshed.
                        DRARELOR.Scan.ClientData.Services.BillDBService.BillOperationService.DeleteModel(new BillModel { Id = view.Id, Code = view.Code });
                        DataService.Remove(view);

                        RefreshDGV(false);

                        NewLife.Log.XTrace.WriteLine("差异件备份 upCount 【{0}】  model 【{1}】 ", upCount, JsonNetHelper.SerializeObject(scanModel));
                    }
                } catch (Exception ex)
                {
                    // Any failure is logged with a database hint and shown to the user as a
                    // generic error.
                    NewLife.Log.XTrace.WriteException(
                        new Exception(string.Format("请检查数据库是否正常，尤其是远程数据库：{0}", ex)));
                    MessageBox.Show("出现意料之外的错误，请通知管理员排查问题", "扫描提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count <= 0) return;

            var item = items.Cast<ListViewItem>().FirstOrDefault();
        }

        #region IScanStatHandler 成员

        public ScanStatModel ScanStat()
        {
            // Elapsed seconds since OpenTime. Anything over 864000 s (10 days) is reported as 0.
            var cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (cost > 864000) cost = 0;
            // ScanCount sums success, ready and failed records; fatal ones are not counted.
            return new ScanStatModel
            {
                Feature = Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }

        #endregion

        #region IDeviceMonitor 成员

        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            // The link code is the selected site's code, or empty when no site is chosen.
            var link = "";
            var site = txtNextSite.Tag as Tuple<string, string>;
            if (site != null) link = site.Item1;

            return new DeviceMonitorScanModel
            {
                LinkCode = link,
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail,
            };
        }

        #endregion

        #region 外部

        /// <summary>释放电子秤后重新打开界面使用</summary>
        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            #region 体积重 释放电子秤

            try
            {
                // Detach first so that the reopen through cb_benable_CheckedChanged below adds
                // exactly one GetWeight handler.
                if (cb_benable.Checked)
                {
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged -= GetWeight;
                }
                //电子秤释放
                DRARELOR.Scan.ClientData.Utilities.WeightStatic.Dispose();

                // ShowDialog blocks, so the scale stays released for as long as the dialog is
                // open.
                var electronicWeigher = new FrmElectronicWeigher(Device, Factory);
                DialogResult result = electronicWeigher.ShowDialog();

                // The scale is reopened if reading was switched on, however the settings dialog
                // was closed. Otherwise it stays released.
                if (cb_benable.Checked)
                {
                    cb_benable_CheckedChanged(null, null);
                }
            }
            catch (Exception ex) { XTrace.WriteException(ex); }
            #endregion
        }

        public CommonScanFO GetFO()
        {
            var fo = new CommonScanFO
            {
                CarCode = this.txtCarSign.Text?.Trim(),
            };

            // The next site is saved only when the box has text and a Tag pair. NextSiteIsCenter
            // mirrors the car-sign requirement flag.
            if (!this.txtNextSite.Text.IsNullOrEmpty())
            {
                var dic = this.txtNextSite.Tag as Tuple<string, string>;
                if (dic != null)
                {
                    fo.NextSiteCode = dic.Item1;
                    fo.NextSiteName = dic.Item2;
                    fo.NextSiteIsCenter = this.lbRequireCarSign.Visible;
                }
            }

            fo.Goods = this.cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)this.cbGoods.SelectedItem;
            fo.Classes = this.cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)this.cbClass.SelectedItem;
            // Saves the selected interval as an integer, or 5 when nothing is selected. A "0"
            // selection is saved as 0.
            fo.UploadTimeTick = int.Parse(comBoxUploadSecond.SelectedItem.IsNull() ? "5" : comBoxUploadSecond.SelectedItem.ToString());
            return fo;
        }

        public void SetFO(CommonScanFO fo)
        {
            // Mirrors GetFO. The next site is applied only when both code and name were saved.
            this.txtCarSign.Text = fo.CarCode ?? "";
            if (!fo.NextSiteCode.IsNullOrEmpty() && !fo.NextSiteName.IsNullOrEmpty())
            {
                this.txtNextSite.Tag = new Tuple<string, string>(fo.NextSiteCode, fo.NextSiteName);
                this.txtNextSite.Text = fo.NextSiteName;
                this.lbRequireCarSign.Visible = fo.NextSiteIsCenter;
            }

            this.cbGoods.SelectedItem = fo.Goods;
            this.cbClass.SelectedItem = fo.Classes;
            // An interval not in the list gives IndexOf -1, which clears the selection. A listed
            // one fires SelectedIndexChanged and so sets the upload interval.
            this.comBoxUploadSecond.SelectedIndex = this.comBoxUploadSecond.Items.IndexOf((fo.UploadTimeTick.ToString() ?? ""));
        }

        #region 货物、班次

        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            // The flag keeps the combo from being added as a message filter more than once while
            // hovered.
            if (IsAddMessageFilter_Goods)
                return;
            IsAddMessageFilter_Goods = true;
            Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
        }

        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            // The filter is removed on MouseLeave and, through the handler below, on LostFocus.
            Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
            IsAddMessageFilter_Goods = false;
        }

        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            // Losing focus also removes the filter, for when the mouse never raised a leave event.
            cbGoods_MouseLeave(sender, null);
        }

        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            // Same single-registration guard as for the goods combo.
            if (IsAddMessageFilter_Class)
                return;
            IsAddMessageFilter_Class = true;
            Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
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
        #endregion

        #endregion

        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zero or an unparsable item falls back to 5 seconds. For example, "0" gives 5 and
            // "15" gives 15.
            var second = 5;
            var tick = comBoxUploadSecond.SelectedItem?.ToString() ?? "";
            var value = tick.ToInt(0);
            if (value > 0) second = value;
            NewLife.Log.XTrace.WriteLine($"选择的自动上传间隔：{second}");
            SetUploadSeconds(second);
        }


        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            // Exports the scanned bill codes through the base form's ExportData.
            ExportData();
        }
        /// <summary>
        /// The "扫描设置" button opens the base form's scan settings dialog.
        /// </summary>
        private void ctxHistory_Click(object sender, EventArgs e) => ShowScanFromDilaog();
    }
}
