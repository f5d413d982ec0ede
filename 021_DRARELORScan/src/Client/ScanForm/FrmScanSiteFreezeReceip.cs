using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Models;
using NewLife;
using NewLife.Log;
using System.Timers;
using System.Data.SQLite;
using DRARELOR.Scan.ClientData.Common;
using Timer = System.Timers.Timer;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Utilities;
using System.Drawing;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.Client.Common;
using static System.GlobalCfg;
using QRCoder;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using CxFlatUI;
using CxFlatUI.Controls;

using AppServices = DRARELOR.Scan.ClientData.AppServices;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// BaseScanForm supplies the inherited members used here, such as DataService, ScanService,
    /// CircleArr, CreateError and RefreshDGV; ScanStat and GetDeviceMonitorData implement the two
    /// interfaces by reporting DataService counters.
    /// </summary>
    public class FrmScanSiteFreezeReceip : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        #region 变量
        /// <summary>
        /// Backing field of the Setting2 property; the IScanService constructor fills it from
        /// Setting2.Current, and Load and OnBuildModel read HistoryCount, MinWeight and
        /// ErrorStopsSroll from it.
        /// </summary>
        private Setting2 ash;
        /// <summary>
        /// Set in Load and read by ScanStat to work out how many seconds the screen has been open.
        /// </summary>
        private DateTime OpenTime;
        /// <summary>
        /// True while cbGoods is registered as an application message filter, so repeated
        /// MouseEnter events register it only once.
        /// </summary>
        private bool IsAddMessageFilter_Goods = false;
        /// <summary>
        /// Same guard as IsAddMessageFilter_Goods, but for cbClass.
        /// </summary>
        private bool IsAddMessageFilter_Class = false;
        /// <summary>
        /// Source of the most recent bill passed to OnBuildModel, reported by ScanStat; it is
        /// updated before validation, so rejected scans also change it.
        /// </summary>
        private string LastSource = "";
        #endregion

        public Setting2 Setting2
        {
            get { return ash; }
            set { ash = value; }
        }
        /// <summary>
        /// Builds the controls only; the combo-box hover handlers and Setting2 are set up only in
        /// the constructor that takes an IScanService.
        /// </summary>
        public FrmScanSiteFreezeReceip() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the scan service to BaseScanForm, builds the controls, then attaches the handlers
        /// that add and remove the two no-wheel combo boxes as message filters; Cus_Closing
        /// detaches exactly these handlers.
        /// </summary>
        public FrmScanSiteFreezeReceip(IScanService scan) : base(scan)
        {
            InitializeComponent();

            cbGoods.MouseEnter += cbGoods_MouseEnter;
            cbGoods.MouseLeave += cbGoods_MouseLeave;
            cbGoods.LostFocus += cbGoods_LostFocus;

            cbClass.MouseEnter += cbClass_MouseEnter;
            cbClass.MouseLeave += cbClass_MouseLeave;
            cbClass.LostFocus += cbClass_LostFocus;

            this.FixDpi();
            // Setting2 has to be set before Load runs, because Load reads HistoryCount from it to
            // size the duplicate cache.
            Setting2 = DRARELOR.Scan.Client.Setting2.Current;
        }
        #region 事件
        #region 窗体 Load
        /// <summary>
        /// Load runs its steps in order: it sets up fonts and the upload interval, sizes the
        /// duplicate cache, binds the three combo lists and picks defaults, and only then restores
        /// saved history. Any saved selections therefore override the defaults.
        /// </summary>
        private void FrmScanSiteReceip_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(Feature + "界面打开");
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            comBoxUploadSecond.Font = new Font("", 9, FontStyle.Bold, GraphicsUnit.Point, 134);
            // Selecting index 0 raises comBoxUploadSecond_SelectedIndexChanged, so the upload
            // interval is set from the first list item as soon as the form loads.
            comBoxUploadSecond.SelectedIndex = 0;

            tbxRecMan.Clear();
            tbxRecMan.Focus();


            // HistoryCount is used only when it is between 1 and 99999; any other value, such as 0
            // or 200000, leaves the cache at 99999 entries.
            int capacity = 99999;
            int histroyCount = Setting2.HistoryCount;
            //缓存最近的记录，防止异常
            if (histroyCount > 0 && histroyCount < 100000)
            {
                capacity = histroyCount;
            }
            // CircleArr holds the duplicate keys built in OnBuildModel from the code plus the
            // warm-layer code, and it starts empty on every Load.
            CircleArr = new CircleArrHelper(capacity);
            //绑定货物类型
            BindGoods(cbGoods);
            //绑定班次类型
            BindClasses(cbClass);
            //绑定温层
            BindWarmLayers(cbWarmLayer);
            //检测默认选择
            CheckDefault_GoodsClassesWarmLayers(cbGoods, cbClass, cbWarmLayer);

            // panelLWH is created hidden, so it is made visible here to show the dimension boxes.
            this.panelLWH.Visible = true;
            //加载界面数据
            var history = ScanFormHistoryService.Get(Feature);
            // When a saved state exists, SetFO restores the scanning person and the selections,
            // and focus goes straight to txtCode; otherwise focus stays on tbxRecMan so the person
            // can be entered first.
            if (history != null)
            {
                SetFO(history);
                txtCode.Focus();
            }
            else
            {
                tbxRecMan.Focus();
            }
            ScanService.ShowErrorMsg(labelStart);
            DataService.SuccessExpire = 120;
        }
        #endregion
        #region 窗体 Closing
        /// <summary>
        /// Returning false cancels closing. Ready plus Fail counts the records not yet uploaded;
        /// for example, 3 ready and 2 failed asks about losing 5 records. Answering No keeps the
        /// form open and releases nothing.
        /// </summary>
        public override bool Cus_Closing()
        {
            var total = DataService.Ready + DataService.Fail;
            if (total > 0 && MessageBox.Show($"关闭后将丢失{total}条记录，是否继续操作", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }

            // The scale is released only when linkage is on, which matches
            // cb_benable_CheckedChanged opening it only in the checked state.
            if (cb_benable.Checked)
            {
                DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged -= GetWeight;
                DRARELOR.Scan.ClientData.Utilities.WeightStatic.Dispose();
            }

            // Removes the handlers the constructor added, so the combo boxes keep no references to
            // this form once it closes.
            cbGoods.MouseEnter -= cbGoods_MouseEnter;
            cbGoods.MouseLeave -= cbGoods_MouseLeave;
            cbGoods.LostFocus -= cbGoods_LostFocus;


            cbClass.MouseEnter -= cbClass_MouseEnter;
            cbClass.MouseLeave -= cbClass_MouseLeave;
            cbClass.LostFocus -= cbClass_LostFocus;

            // Selections are saved last, after the user has confirmed closing, so the next Load
            // can restore them through SetFO.
            var dto = GetFO();
            ScanFormHistoryService.Set(Feature, dto);

            return true;
        }
        #endregion
        #region 文本框 KeyPress
        #region txtCode
        /// <summary>
        /// Rule1 decides which characters may be typed. The time of the first accepted key of a new
        /// code is kept in _KeyPressStart; a year before 2000 catches the default DateTime value
        /// before any key was timed. Enter builds a bill through BuildModel with the manual-entry
        /// source.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputTBXHelper.Rule1(e.KeyChar))
            {
                if (txtCode.Text.IsNullOrEmpty() || _KeyPressStart.Year < 2000)
                {
                    _KeyPressStart = DateTime.Now;
                }
                // KeyChar 13 is Enter; every other accepted character is simply typed into the
                // box.
                if (e.KeyChar != 13) return;
                e.Handled = true;
                try
                {
                    BuildModel(new BillModel { Source = "手工录入" });
                    // txtCode is cleared only when BuildModel returns without throwing, so after a
                    // failure the code stays in the box and can be corrected.
                    txtCode.Clear();
                }
                catch (Exception ex)
                {
                    XTrace.WriteLine(txtCode.Text + "保存失败：" + ex.Message);
                    // A ControlException names the control that caused the error, so focus returns
                    // to it, with its text selected when it is a CxFlatTextBox. Any other
                    // exception always shows a message box and returns focus to txtCode.
                    ControlException cex = ex as ControlException;
                    if (cex != null)
                    {
                        if (cex.ShowMsgBox)
                        {
                            MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (cex.Control is CxFlatTextBox tbx)
                        {
                            tbx.SelectAll();
                            tbx.Focus();
                        }
                        else
                        {
                            cex.Control.Focus();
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
            else
            {
                // Characters refused by Rule1 are dropped, but control characters still pass so
                // that editing keys such as Backspace keep working.
                e.Handled = !char.IsControl(e.KeyChar);
            }
        }
        #endregion

        #region BuildModel
        /// <summary>
        /// 创建数据模型
        /// </summary>
        /// <param name="model">原始数据</param>
        /// <returns></returns>
        protected override BillView OnBuildModel(BillModel model)
        {
            // A null model or an empty code returns null without any error, while every validation
            // failure throws the exception made by CreateError. The checks run in a fixed order:
            // selections, scanning person, duplicate cache, bill rules, bag code, then the remote
            // check. Only after all of them is the bill stored and queued.
            if (model == null)
            {
                return null;
            }

            // A code carried in the model wins; the txtCode text is used only when the model's
            // code is empty, which is the case for manual entry.
            var code = model.Code?.Trim();
            if (code.IsNullOrEmpty())
            {
                code = txtCode.Text?.Trim();
            }

            if (String.IsNullOrWhiteSpace(code))
            {
                return null;
            }

            // Unsafe characters are replaced before the code is logged, checked and used as the
            // duplicate key, so all later steps see the same string.
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);
            XTrace.WriteLine($"单号：{code}, 重量：{model.Weight},ID：{model.Id},来源：{model.Source}");

            LastSource = model.Source;

            // The selections are checked in the order class, goods, warm layer, and the first
            // missing one throws.
            var selectClassItem = cbClass.SelectedItem as DRARELORBasicVO;
            if (selectClassItem == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择班次", true, true);
            }

            var selectGoodsItem = cbGoods.SelectedItem as DRARELORBasicVO;
            if (selectGoodsItem == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择货物", true, true);
            }

            var selectWarmLayerItem = cbWarmLayer.SelectedItem as DRARELORBasicVO;
            if (selectWarmLayerItem == null)
            {
                throw CreateError(model.Source, txtCode, code, 503, "", "请选择温层", true, true);
            }

            var recMan = tbxRecMan.Text?.Trim();
            var tag = tbxRecMan.Tag as Tuple<string, string>;
            // The scanning person is valid only when the Tag holds a non-empty code and name and
            // the name equals the trimmed box text exactly. This comparison is case-sensitive,
            // unlike the ignore-case checks in tbxRecMan_KeyPress and tbxRecMan_Leave. If the text
            // is edited after a lookup, this check fails until Enter resolves the person again.
            if (tag == null || tag.Item1.IsNullOrEmpty() || recMan.IsNullOrEmpty() || tag.Item2.IsNullOrEmpty() || tag.Item2 != recMan)
            {
                throw CreateError(model.Source, tbxRecMan, code, 503, "", "扫描人不正确", true, true);
            }

            // A positive weight in the model is used as it is; otherwise the weight box text is
            // taken, and it may be empty when neither manual input nor the scale filled it.
            string modelWeight = model.Weight > 0 ? (model.Weight + "") : txtWeight.Text?.Trim();

            // The duplicate key combines the code with the warm-layer code, so the same code under
            // a different warm layer is not a duplicate; btnDelete_Click rebuilds this key to
            // remove it.
            var rule1 = CommonTools.GetCircleItem(Feature, code + selectWarmLayerItem.Code);
            if (CircleArr.Contains(rule1))
            {
                throw CreateError(model.Source, txtCode, code, 500, "该条记录已添加过", "单号重复", false, true);
            }

            DRARELORRegexVO config = GlobalCfg.Regex;
            // Only a result with both flags true passes: Item1 false throws one message, and Item1
            // true with Item2 false throws another.
            var checkUpload = Client.Utilities.BaseDataUtil.CheckBillRules2(code, config);
            if (checkUpload.Item1 == false)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "核对单号数据正则" + code + "不符合，扫描需调整规则", true, false);
            }
            else
            {
                if (checkUpload.Item1 == true && checkUpload.Item2 == false)
                {
                    throw CreateError(model.Source, txtCode, code, 500, "", "核对单号数据正则" + code + "不符合，核心规则获取失败", true, true);
                }
            }

            // A code that matches the bag-code rule is refused even when it passed the bill-code
            // rules above.
            if (Client.Utilities.BaseDataUtil.IsBagBillCode(code, config))
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "核对单号数据正则" + code + "不符合，该单号是集包不是运单，不能执行操作", false, true);
            }

            // From here on the model is filled for upload; the Id always comes from
            // ScanService.CreateId, replacing whatever Id the model arrived with.
            model.Code = code;
            model.Kind = ScanKinds.SigningInOut;
            model.UserCode = tag.Item1.Trim();
            model.Id = base.ScanService.CreateId();

           
            

            // The remote check runs with the single check type set here; the period is set to 700
            // on CommonCheckService.PeriodMilliSeconds and also passed to the call.
            var checkModel = new ZTCommonCheckModel(model, "");
            checkModel.checkTypes = new List<int>() { 18 };
 
            CommonCheckService.PeriodMilliSeconds = 700;
            var checkResult = CommonCheckService.ComprehensiveCheck_One(checkModel, CommonCheckService.PeriodMilliSeconds);

            

            // An interface error, or any result ranked above Warn, becomes Block with a fixed
            // message, so after this step the result is either Warn or better, or Block.
            if (checkResult.InterfaceError || (checkResult.ResultKind.ToInt() > ResultKinds.Warn.ToInt()))
            {
                checkResult.ResultKind = ResultKinds.Block;
                if (checkResult.InterfaceError)
                {
                    checkResult.Msg = "核心规则校验失败,禁止操作";
                }
                else
                {
                    checkResult.Msg = "核对单号数据正则" + model.Code + "不符合，核心规则获取失败";
                }
            }
            //缓存成功扫描记录，防止导入之后，后续的操作无法查询
            if (checkResult.ResultKind.ToInt() <= ResultKinds.Warn.ToInt())
            {
                // Blocked results are never cached, so the same code can be scanned again once the
                // cause is dealt with. The key is added before the auto-scan stop check below, so
                // a bill that passes here stays cached even if that check throws.
                CircleArr.Add(rule1);
            }
            this.SetModelWeightExtendInfo(model, txtWeight.Enabled, modelWeight);

            // A weight that is still not positive is converted from the text by GetWeightValue
            // with MinWeight times 1000. This is the same unit as the stored weight, which
            // BindView divides by 1000 to show kilograms.
            if (model.Weight <= 0)
            {
                model.Weight = GetWeightValue(modelWeight, Setting2.MinWeight * 1000);
            }

            // LWH is built from the three dimension boxes only when the model does not already
            // carry one.
            if (model.LWH.IsNullOrEmpty())
            {
                model.LWH = this.GetLWH(txt_long.Text, txt_width.Text, txt_height.Text);
            }

            model.Time = GlobalCfg.GetSystemCurrentDate();
            model.Goods = selectGoodsItem.Code.Trim();
            model.Class = selectClassItem.Code.Trim();
            model.ClassType = selectClassItem.Code.Trim();
            model.WarmLayer = selectWarmLayerItem.Code.Trim();
            model.Remark = checkResult?.Msg;

            // For every source except PDA scanning, the weight passes through GetWeightValue again
            // with the same minimum; PDA weights keep the value they already have.
            if (!model.Source.EqualIgnoreCase("PDA扫描"))
            {
                model.Weight = GetWeightValue(model.Weight, Setting2.MinWeight * 1000);
            }
            // The view carries the display names of the person and the three selections, while the
            // model carries their codes for upload.
            var result = new BillView
            {
                UserName = tag.Item2,
                GoodsName = selectGoodsItem.Name,
                ClassName = selectClassItem.Name,
                WarmLayer = selectWarmLayerItem.Name,
                Status = GetStatusForPreValidation(checkResult.ResultKind),
                Message = checkResult.Msg,
                Result = checkResult.ResultKind,
            };


            // Remark is overwritten with the view's message, which is checkResult.Msg, and the
            // model stores the numeric form of the status worked out from the check result.
            model.Remark = result.Message;
            model.Status = result.Status.ToInt();
            // When GetResultValidation rejects the result, only auto-scan sources with
            // ErrorStopsSroll equal to 1 stop here; manual entry and other settings still store
            // and queue the bill.
            if (!GetResultValidation(checkResult))
            {
                if (CommonTools.IsAutoScan(model.Source))
                {
                    if (Setting2.ErrorStopsSroll == 1)
                    {
                        throw CreateErrorForAutoScanSaveDataWithView(this.txtCode, model, result, checkResult, 503);
                    }
                }
            }

            // Copies the model's final code, Id, weight, time and other values onto the view
            // before it is stored, since BindView reads those fields from the view.
            result.Copy(model);
            //加载到DataService
            DataService.Add(result);
            //加载到上传队列
            ScanService.AddToQueue(model);
            // A non-default ResultKind is passed straight to ProcessResult as a one-item result
            // carrying checkResult.Voice; a default ResultKind only plays the success sound.
            if ((checkResult != null) && (checkResult.ResultKind != default))
            {
                ProcessResult(result.Status, new BillModel[] { model },
                               new BillResult[] {
                    new BillResult()
                    {
                        Id=model.Id,
                        Code=model.Code,
                        Kind=model.Kind,
                        Message=result.Message,
                        Result=result.Result,
                        Voice=checkResult.Voice
                        }
                               });
            }
            else
            {
                SoundAlert.PlayRightSound();
            }

            RefreshDGV();

            return result;
        }
        #endregion
        #region ProcessResult
        /// <summary>
        /// The base class handles the results first, then DataService.Apply updates the matching
        /// views, and the list is redrawn only when at least one view changed.
        /// </summary>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            base.ProcessResult(status, bills, results);

            var count = DataService.Apply(status, results);
            if (count > 0)
            {
                //视图刷新
                RefreshDGV();
            }
        }
        #endregion
        #region 扫描人
        #region TbxRecMan_KeyPress
        /// <summary>
        /// Resolves the scanning person when Enter is pressed. Every failure, including the
        /// exceptions thrown below for arrears or unknown users, lands in the catch, which shows
        /// the message and clears both text and Tag. OnBuildModel then refuses scans until a valid
        /// person is entered.
        /// </summary>
        private void tbxRecMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            var tbx = tbxRecMan;

            var txt = txtCode;
            try
            {
                var bisManName = tbx.Text?.Trim() ?? "";
                if (!InputTBXHelper.Rule2(e.KeyChar, bisManName))
                {
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar != 13) return;


                e.Handled = true;
                tbx.Text = bisManName;

                // Empty text moves focus to txtCode without a lookup and leaves any existing Tag
                // unchanged.
                if (bisManName.IsNullOrWhiteSpace())
                {
                    txt.Focus();
                    return;
                }
                var tag = tbx.Tag as Tuple<string, string>;
                // When the Tag already names this person, ignoring case, no lookup is made, and
                // the text is reset to the Tag's name so that the exact comparison in OnBuildModel
                // matches.
                if (tag != null && tag.Item2.EqualIgnoreCase(bisManName))
                {
                    tbx.Text = tag.Item2;
                    txt.SelectAll();
                    txt.Focus();
                    return;
                }

                // DataSource is the suggestion list filled by tbxRecMan_KeyUp. An entry whose code
                // equals the text and whose ResType is Unknown clears the box without calling the
                // service.
                if (tbx.DataSource is List<BisUserInfoDTO> userList)
                {
                    var user = userList.FirstOrDefault(item => item.Code == bisManName && item.ResType == ResTypeEnum.Unknown);
                    if (user.IsNotNull())
                    {
                        MBOX.ShowForBasicData("该用户处于欠费状态：" + user.Name, "提示", false);
                        tbx.Text = "";
                        tbx.Tag = null;
                        tbx.Focus();
                        return;
                    }
                }

                // A null result, Arrearage, Unknown and R404 each throw with their own message;
                // any other ResType continues, but both Code and Name must still be present.
                var dtoEx = BisManService.GetUser_Arrearage(Basic, bisManName);
                if (dtoEx == null)
                {
                    throw new Exception("获取业务员信息异常");
                }
                if (dtoEx.ResType == ResTypeEnum.Arrearage)
                {
                    throw new Exception("该用户处于欠费状态：" + dtoEx.Msg);
                }
                else if (dtoEx.ResType == ResTypeEnum.Unknown)
                {
                    throw new Exception("获取业务员信息异常" + dtoEx.Msg);
                }
                else if (dtoEx.ResType == ResTypeEnum.R404)
                {
                    throw new Exception("请联系管理员,是否有此扫描人");
                }


                if (dtoEx.Code.IsNullOrEmpty() || dtoEx.Name.IsNullOrEmpty())
                {
                    throw new Exception("业务员Code或者Name异常");
                }
                //有直接返回
                tbx.Text = dtoEx.Name;
                tbx.Tag = Tuple.Create(dtoEx.Code, dtoEx.Name);


                txt.SelectAll();
                txt.Focus();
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
        #endregion

        #region TbxRecMan_Leave
        /// <summary>
        /// Leaving the box keeps the text only when it matches the Tag's name, ignoring case.
        /// Anything else, including empty text, clears both text and Tag, so a half-typed name
        /// never stays next to an old Tag.
        /// </summary>
        private void tbxRecMan_Leave(object sender, EventArgs e)
        {
            var tbx = tbxRecMan;
            var bisManName = tbx.Text?.Trim() ?? "";
            tbx.Text = bisManName;
            if (!bisManName.IsNullOrEmpty())
            {
                var tag = tbx.Tag as Tuple<string, string>;
                if (tag != null && tag.Item2.EqualIgnoreCase(bisManName))
                {
                    return;
                }
            }
            //操作完成
            tbx.Text = "";
            tbx.Tag = null;
        }
        #endregion

        #region tbxRecMan_KeyUp

        /// <summary>
        /// Every key release with non-empty text queries GetUserByParam and rebinds the
        /// suggestions. An empty result clears DataSource, which also turns off the DataSource
        /// check in tbxRecMan_KeyPress.
        /// </summary>
        private void tbxRecMan_KeyUp(object sender, KeyEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }

            var keyWord = tb.Text?.Trim() ?? "";

            if (keyWord.Length < 1)
            {
                return;
            }

            // 显示
            var tbx = tbxRecMan;
            List<BisUserInfoDTO> words = BisManService.GetUserByParam(Basic, keyWord);

            tbx.MinScrollHeight = 150;
            if (words == null || words.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }

            //设置自动补全参数
            tbx.SplitString = "     ";
            //绑定数据
            tbx.DataSource = words;
            // Entries are made distinct with BisUserInfoDTOCompare before ToDictionary, which
            // needs unique Code keys. Each shown text is the name and code joined by SplitString,
            // with Msg appended when it is present.
            tbx.BindingMaps = words.Distinct(new BisUserInfoDTOCompare()).Select(item =>
            {
                if (item.Msg.IsNotNull())
                {
                    return new KeyValuePair<string, string>(item.Code, item.Name + tbx.SplitString + item.Code + tbx.SplitString + item.Msg);
                }
                return new KeyValuePair<string, string>(item.Code, item.Name + tbx.SplitString + item.Code);
            }).ToDictionary(x => x.Key, x => x.Value);
        }
        #endregion
        #endregion
        #endregion
        #endregion
        #region 按钮 Click
        #region btnDelete
        /// <summary>
        /// Deletes the one selected row after the user confirms, and refuses rows that are already
        /// uploaded.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var item = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (item == null)
            {
                return;
            }

            if (MessageBox.Show("是否确定删除 ？", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {

                BillInfoService BS = new BillInfoService();

                try
                {
                    var row = item.Tag as BillView;
                    if (row != null)
                    {
                        int count = 0;
                        DRARELOR.Scan.Models.DeleteBillReqModel model = null;

                        if (row.Status == BillStatus.Uploaded)
                        {
                            MBOX.Show("已上传成功的数据不允许删除", "提示", false);
                            return;
                        }

                        // The view's WarmLayer holds the name set in OnBuildModel, so the combo
                        // item is matched by name or by code to get back the code for the
                        // duplicate key; with no match the key is just the bill code.
                        var warmLayerItem = cbWarmLayer.Items.OfType<DRARELORBasicVO>().FirstOrDefault(x => x.Name == row.WarmLayer || x.Code?.Trim() == row.WarmLayer);
                        var rule1 = CommonTools.GetCircleItem(Feature, row.Code + warmLayerItem?.Code);
                        CircleArr.Remove(rule1);
                        // The bill is removed from storage first, then from DataService, and then
                        // the list is redrawn. An exception at any step shows the failure message,
                        // and the steps already done stay done.
                        BillOperationService.DeleteModel(new BillModel() { Id = row.Id, Code = row.Code });
                        DataService.Remove(row);
                        //视图刷新
                        RefreshDGV();
                        XTrace.WriteLine($"count：{count}，filter = {JsonNetHelper.SerializeObject(model)}");
                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteLine($"删除异常：({ex})");
                    MessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        #endregion

        #endregion

        #region listView1_SelectedIndexChanged
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count <= 0)
            {
                return;
            }
            var selected = items.Cast<ListViewItem>().FirstOrDefault();
            if (selected == null) return;
        }
        #endregion

        #region RefreshInvokeUI
        /// <summary>
        /// Updates the three counter labels from DataService, then merges the views into the list;
        /// exceptions from BindView are logged and not rethrown.
        /// </summary>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);

            //统计
            lblUploaded.Text = DataService.Success + "";
            lblUnUpload.Text = DataService.Ready + "";
            lblUploadFail.Text = DataService.Fail + "";

            try
            {
                if (listView1.InvokeRequired)
                {
                    MethodInvoker methodInvokerDelegate = delegate ()
                    {
                        BindView(views);
                    };
                    methodInvokerDelegate();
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

        private delegate void show();
        /// <summary>
        /// Rows are keyed by the view's Id, stored as the item name. A new Id is inserted at the
        /// view's position with all eleven columns. An existing row only has weight, time, status
        /// and message rewritten, and its colour set by LvHelper. The SubItem indexes follow the
        /// designer column order: 3 weight, 8 status, 9 message, 10 time.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            var dgv = listView1;
            dgv.BeginUpdate();
            if (views != null)
            {
                for (int j_m = 0; j_m < views.Count; j_m++)
                {
                    var item = views[j_m];

                    var no = item.Id + "";
                    ListViewItem lvi = dgv.Items.Find(no, false)?.FirstOrDefault();
                    if (lvi == null)
                    {
                        lvi = dgv.Items.Insert(j_m, no, no, "");
                        lvi.SubItems.Add(item.Code);
                        lvi.SubItems.Add(item.UserName + "(" + item.UserCode + ")");
                        // For example, a stored weight of 1234 is shown as 1.2.
                        lvi.SubItems.Add(string.Format("{0:0.0}", (item.Weight / 1000d)));  //转换KG后保留一位小数做为显示
                        lvi.SubItems.Add(item.LWH);
                        lvi.SubItems.Add(item.GoodsName);
                        lvi.SubItems.Add(item.ClassName);
                        lvi.SubItems.Add(item.WarmLayer);
                        lvi.SubItems.Add(item.Status.GetDescription());
                        // The message column is filled for uploaded or failed rows and whenever a
                        // message is set; otherwise it is blank.
                        if (item.Status == BillStatus.Uploaded || item.Status == BillStatus.Fail || item.Message.IsNotNull())
                        {
                            lvi.SubItems.Add(item.Message);
                        }
                        else
                        {
                            lvi.SubItems.Add("");
                        }
                        lvi.SubItems.Add(item.Time.ToFullString());
                        lvi.Tag = item;
                    }
                    else
                    {
                        lvi.SubItems[3].Text = string.Format("{0:0.0}", (item.Weight / 1000d)); //转换KG后保留一位小数做为显示
                        lvi.SubItems[10].Text = item.Time.ToFullString();

                        // Status sits at SubItem 8 and the message at 9; j_state steps from one to
                        // the other.
                        int j_state = 8;
                        var col_状态 = item.Status.GetDescription();
                        lvi.SubItems[j_state++].Text = col_状态;
                        if (item.Status == BillStatus.Uploaded || item.Status == BillStatus.Fail || item.Message.IsNotNull())
                        {
                            lvi.SubItems[j_state++].Text = item.Message;
                        }
                        else
                        {
                            lvi.SubItems[j_state++].Text = "";
                        }

                        LvHelper.SetLvColorNew(item, lvi);
                    }
                }

                //处理删除，缓存里删除
                LvHelper.ProcessDel(views, dgv);
            }
            dgv.EndUpdate();
        }
        #endregion
        #region txtWeight

        /// <summary>
        /// Keys refused by ValidateWeightKey are swallowed; when the refused key is Enter, focus
        /// also moves to txtCode.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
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

        private void txtWeight_Leave(object sender, EventArgs e)
        {
            ControlWeightKG(txtWeight);
        }
        #endregion

        /// <summary>
        /// Opens FrmImport modally with this form's services and DataService, passing RefreshDGV so
        /// imported bills appear in the list; the dialog is disposed when it closes.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            using (var import = new FrmImport(ScanKinds.SigningInOut, User, Basic, base.ScanService, Device, base.DataService,
                            new Action<bool>(this.RefreshDGV)))
            {
                import.ShowDialog();
            }
        }

        /// <summary>
        /// Resizes columns 1 to 10 on every Resize; column 0 holds the row Id at width 0 and is
        /// left untouched.
        /// </summary>
        private void FrmScanReceiptNew_Resize(object sender, EventArgs e)
        {
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[1], 15);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[2], 8);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[3], 7);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[4], 6);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[5], 7);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[6], 7);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[7], 7);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[8], 8);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[9], 25);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[10], 20);
        }


        #region 长宽高
        /// <summary>
        /// On Enter, an empty box only moves on to txt_width. Otherwise GetLWG parses the text, and
        /// values outside 1 to 1000 clear the box and keep focus there. For example, 0.5 and 1200
        /// are refused, while 35 is written back and focus moves on.
        /// </summary>
        private void txt_long_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13) return;
            e.Handled = true;


            string text = txt_long.Text?.Trim();
            if (text.IsNullOrEmpty())
            {
                txt_width.Focus();
                return;
            }

            double num = AppServices.RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                this.txt_long.Clear();
                txt_long.Focus();
                return;
            }
            else
            {
                txt_long.Text = num + "";
                txt_width.Focus();
            }
        }

        /// <summary>
        /// Same check as txt_long_KeyPress; an empty box or a valid value moves focus on to
        /// txt_height.
        /// </summary>
        private void txt_width_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13) return;
            e.Handled = true;


            string text = txt_width.Text?.Trim();
            if (text.IsNullOrEmpty())
            {
                txt_height.Focus();

                return;
            }

            double num = AppServices.RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                this.txt_width.Clear();
                txt_width.Focus();
                return;
            }
            else
            {
                txt_width.Text = num + "";
                txt_height.Focus();
            }
        }

        /// <summary>
        /// Last box in the order long, width, height; an empty box or a valid value returns focus
        /// to txtCode for the next scan.
        /// </summary>
        private void txt_height_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13) return;
            e.Handled = true;

            string text = txt_height.Text?.Trim();
            if (text.IsNullOrEmpty())
            {
                txtCode.Focus();

                return;
            }

            double num = AppServices.RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                this.txt_height.Clear();
                txt_height.Focus();
                return;
            }
            else
            {
                txt_height.Text = num + "";
                txtCode.Focus();
            }
        }

        /// <summary>
        /// Applies the same 1 to 1000 check when focus leaves the box: a valid value is written
        /// back without moving focus, and a refused one clears the box and refocuses it.
        /// </summary>
        private void txt_long_Leave(object sender, EventArgs e)
        {
            string text = txt_long.Text?.Trim();
            if (text.IsNullOrEmpty())
            {
                return;
            }

            double num = AppServices.RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                this.txt_long.Clear();
                txt_long.Focus();
                return;
            }
            else
            {
                this.txt_long.Text = num + "";
            }
        }

        /// <summary>
        /// Leave check for width, the same as txt_long_Leave.
        /// </summary>
        private void txt_width_Leave(object sender, EventArgs e)
        {
            string text = txt_width.Text?.Trim();
            if (text.IsNullOrEmpty())
            {
                return;
            }

            double num = AppServices.RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                txt_width.Clear();
                txt_width.Focus();
                return;
            }
            else
            {
                txt_width.Text = num + "";
            }
        }

        /// <summary>
        /// Leave check for height, the same as txt_long_Leave.
        /// </summary>
        private void txt_height_Leave(object sender, EventArgs e)
        {
            string text = txt_height.Text?.Trim();
            if (text.IsNullOrEmpty())
            {
                return;
            }

            double num = AppServices.RecService.GetLWG(text);
            if (num < 1 || num > 1000)
            {
                txt_height.Clear();
                txt_height.Focus();
                return;
            }
            else
            {
                txt_height.Text = num + "";
            }
        }
        #endregion

        /// <summary>
        /// Cost is the number of whole seconds since Load set OpenTime, and anything above 864000
        /// seconds (ten days) is reported as 0. ScanCount adds up all three DataService counters.
        /// </summary>
        public ScanStatModel ScanStat()
        {
            var s = (int)((DateTime.Now - OpenTime).TotalSeconds);
            if (s > 864000) { s = 0; }
            return new ScanStatModel
            {
                Feature = this.Feature,
                Cost = s,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = this.LastSource ?? ""
            };
        }

        /// <summary>
        /// Reports the same three DataService counters that the screen labels show.
        /// </summary>
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            var dto = new DeviceMonitorScanModel
            {
                LinkCode = "",
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail,
            };
            return dto;
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public DRARELOR.Scan.ClientData.Models.CommonScanFO GetFO()
        {
            // The scanning person's code and name are saved only when the box has text and a Tag;
            // each selection is saved as the selected item, or null when nothing is selected.
            var dto = new DRARELOR.Scan.ClientData.Models.CommonScanFO();
            if (tbxRecMan.Text.IsNotNullAndEmpty())
            {
                var tag = tbxRecMan.Tag as Tuple<string, string>;
                if (tag != null)
                {
                    dto.RecUserCode = tag.Item1;
                    dto.RecUserName = tag.Item2;
                }
            }
            dto.Goods = cbGoods.SelectedItem.IsNull() ? null : cbGoods.SelectedItem as DRARELORBasicVO;
            dto.Classes = cbClass.SelectedItem.IsNull() ? null : cbClass.SelectedItem as DRARELORBasicVO;
            dto.WarmLayerTypes = cbWarmLayer.SelectedItem.IsNull() ? null : cbWarmLayer.SelectedItem as DRARELORBasicVO;

            return dto;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public void SetFO(DRARELOR.Scan.ClientData.Models.CommonScanFO fo)
        {
            // The person is restored only when both code and name are present. Each SelectedItem
            // assignment takes effect only if the combo box finds an equal item in its bound list.
            if (fo.RecUserCode.IsNotNullAndEmpty() && fo.RecUserName.IsNotNullAndEmpty())
            {
                tbxRecMan.Tag = Tuple.Create(fo.RecUserCode, fo.RecUserName);
                tbxRecMan.Text = fo.RecUserName;
            }
            cbGoods.SelectedItem = fo.Goods;
            cbClass.SelectedItem = fo.Classes;
            cbWarmLayer.SelectedItem = fo.WarmLayerTypes;
        }

        /// <summary>
        /// The combo box is added as an application message filter while the pointer is over it,
        /// and the flag stops repeated MouseEnter events from adding it twice.
        /// </summary>
        private void cbGoods_MouseEnter(object sender, EventArgs e)
        {
            if (!IsAddMessageFilter_Goods)
            {
                IsAddMessageFilter_Goods = true;
                Application.AddMessageFilter((CxFlatComboboxNoWheel)sender);
            }
        }

        /// <summary>
        /// Removes the filter and clears the flag. LostFocus calls this too, so the filter is
        /// dropped even when focus leaves while the pointer is still over the box.
        /// </summary>
        private void cbGoods_MouseLeave(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter((CxFlatComboboxNoWheel)sender);
            IsAddMessageFilter_Goods = false;
        }
        private void cbGoods_LostFocus(object sender, EventArgs e)
        {
            cbGoods_MouseLeave(sender, null);
        }

        /// <summary>
        /// Same filter handling as cbGoods_MouseEnter, tracked by its own flag.
        /// </summary>
        private void cbClass_MouseEnter(object sender, EventArgs e)
        {
            if (!IsAddMessageFilter_Class)
            {
                IsAddMessageFilter_Class = true;
                Application.AddMessageFilter((CxFlatComboboxNoWheel)sender);
            }
        }

        /// <summary>
        /// Same as cbGoods_MouseLeave, for cbClass.
        /// </summary>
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
            // Each item is read as an integer, and anything not positive falls back to 5 seconds;
            // for example, a blank item reads as 0 and gives 5.
            int second = 5;
            int _second = (comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt();
            if (_second > 0)
            {
                second = _second;
            }
            XTrace.WriteLine($"界面上：批量处理：选择{second}秒上传");
            SetUploadSeconds(second);
        }

        private void cxbtnReset_Click(object sender, EventArgs e)
        {
            // Resets the DataService counters that the labels, ScanStat and GetDeviceMonitorData
            // report.
            DataService.ResetCount();
        }

        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            this.ExportData();
        }

        private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
        {
            // Manual weight and scale linkage exclude each other. Checking this box unchecks
            // cb_benable, which raises its handler and releases the scale if it was on; unchecking
            // it disables and clears the weight box.
            var isCheck = cbInputWeight.Checked;
            if (isCheck)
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

        private void btn_setbalance_Click(object sender, EventArgs e)
        {
            try
            {
                // The scale is released before the settings dialog opens. It is reconnected
                // afterwards if linkage is on. The handler is detached first, so
                // reconnecting subscribes it once.
                if (cb_benable.Checked)
                {
                    DRARELOR.Scan.ClientData.Utilities.WeightStatic.WeightChanged -= GetWeight;
                }
                DRARELOR.Scan.ClientData.Utilities.WeightStatic.Dispose();
                // After the dialog closes with linkage still checked, the handler call below
                // subscribes GetWeight once and opens the scale again with the new settings.
                var dialog = new FrmElectronicWeigher(this.Device, this.Factory).ShowDialog();
                if (cb_benable.Checked)
                {
                    cb_benable_CheckedChanged(null, null);
                }
            }
            catch(Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Linkage is refused while the process named by CommonTools.SDKName_Fmeasure is running.
        /// Unchecking inside this handler raises it again with Checked false, which runs the
        /// release branch. Turning linkage on unchecks cbInputWeight, whose handler clears the
        /// weight box, before GetWeight is subscribed and the scale opened.
        /// </summary>
        private void cb_benable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cb_benable.Checked && ProcessTools.Exist(CommonTools.SDKName_Fmeasure))
                {
                    MBOX.Show(CommonTools.SDKName_Fmeasure + "已经开启联动称重", "提示", false);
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
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Invoke runs the assignment on the form's thread and waits for it to finish, so the
        /// weight box is only written from the thread that owns it.
        /// </summary>
        private void GetWeight(string value)
        {
            this.Invoke(new Action(() =>
            {
                this.txtWeight.Text = value;
            }));
        }

        #region 窗体设计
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
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblUploadFail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblUnUpload;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblUploaded;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// The column order added in InitializeComponent fixes the SubItem indexes that BindView
        /// writes, and the column indexes that the Resize handler sets.
        /// </summary>
        private CxFlatUI.Controls.CXListView listView1;
        private System.Windows.Forms.ColumnHeader col序号;
        private System.Windows.Forms.ColumnHeader col运单编号;
        private System.Windows.Forms.ColumnHeader col收件员;
        private System.Windows.Forms.ColumnHeader col重量;
        private System.Windows.Forms.ColumnHeader col长宽高;
        private System.Windows.Forms.ColumnHeader col扫描时间;
        private System.Windows.Forms.ColumnHeader col货物类型;
        private System.Windows.Forms.ColumnHeader col班次;
        private System.Windows.Forms.ColumnHeader col状态;
        private System.Windows.Forms.ColumnHeader col内容;
        private CxFlatUI.CxFlatTextBox txt_height;
        private CxFlatUI.CxFlatTextBox txt_width;
        private CxFlatUI.CxFlatTextBox txt_long;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ToolTip toolTip1;
        private CxFlatUI.CxAutoCompleteTextBox tbxRecMan;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private CxFlatUI.CxFlatTextBox txtWeight;
        private System.Windows.Forms.Label label10;
        private CxFlatUI.CxFlatTextBox txtCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbClass;
        private System.Windows.Forms.Label label4;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbGoods;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panelLWH;
        private System.Windows.Forms.Panel panelrolling;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.Label labelStart;
        private CxFlatUI.Controls.CxFlatButton btnDelete;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comBoxUploadSecond;
        private System.Windows.Forms.Label label15;
        private CxFlatUI.Controls.CxFlatButton cxbtnReset;
        private CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
        private CxFlatUI.CxFlatCheckBox cbInputWeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbWarmLayer;
        private System.Windows.Forms.ColumnHeader col温层;
        private CxFlatUI.CxFlatCheckBox cb_benable;
        private CxFlatUI.Controls.CxFlatButton btn_setbalance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control, sets the listView1 column order, fills the combo boxes
        /// with placeholder items that the Bind calls in Load replace, and attaches the KeyPress,
        /// Leave, Click, CheckedChanged, Load and Resize handlers defined in this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listView1 = new CxFlatUI.Controls.CXListView();
            this.col序号 = new System.Windows.Forms.ColumnHeader();
            this.col运单编号 = new System.Windows.Forms.ColumnHeader();
            this.col收件员 = new System.Windows.Forms.ColumnHeader();
            this.col重量 = new System.Windows.Forms.ColumnHeader();
            this.col长宽高 = new System.Windows.Forms.ColumnHeader();
            this.col货物类型 = new System.Windows.Forms.ColumnHeader();
            this.col班次 = new System.Windows.Forms.ColumnHeader();
            this.col温层 = new System.Windows.Forms.ColumnHeader();
            this.col状态 = new System.Windows.Forms.ColumnHeader();
            this.col内容 = new System.Windows.Forms.ColumnHeader();
            this.col扫描时间 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelrolling = new System.Windows.Forms.Panel();
            this.cxFlatBtnExport = new CxFlatUI.Controls.CxFlatButton();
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
            this.panelLWH = new System.Windows.Forms.Panel();
            this.txt_long = new CxFlatUI.CxFlatTextBox();
            this.txt_width = new CxFlatUI.CxFlatTextBox();
            this.txt_height = new CxFlatUI.CxFlatTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btn_setbalance = new CxFlatUI.Controls.CxFlatButton();
            this.cb_benable = new CxFlatUI.CxFlatCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbWarmLayer = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.cbInputWeight = new CxFlatUI.CxFlatCheckBox();
            this.cxbtnReset = new CxFlatUI.Controls.CxFlatButton();
            this.label17 = new System.Windows.Forms.Label();
            this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbGoods = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbClass = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
            this.tbxRecMan = new CxFlatUI.CxAutoCompleteTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWeight = new CxFlatUI.CxFlatTextBox();
            this.label10 = new System.Windows.Forms.Label();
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
            this.panelLWH.SuspendLayout();
            this.panel9.SuspendLayout();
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
            this.panel3.Location = new System.Drawing.Point(0, 263);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1924, 787);
            this.panel3.TabIndex = 16;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col序号,
            this.col运单编号,
            this.col收件员,
            this.col重量,
            this.col长宽高,
            this.col货物类型,
            this.col班次,
            this.col温层,
            this.col状态,
            this.col内容,
            this.col扫描时间});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(22, 63);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(1880, 694);
            this.listView1.TabIndex = 83;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // col序号
            // 
            this.col序号.Text = "";
            this.col序号.Width = 0;
            // 
            // col运单编号
            // 
            this.col运单编号.Text = "";
            this.col运单编号.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col运单编号.Width = 160;
            // 
            // col收件员
            // 
            this.col收件员.Text = "";
            this.col收件员.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col收件员.Width = 120;
            // 
            // col重量
            // 
            this.col重量.Text = "";
            this.col重量.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col重量.Width = 111;
            // 
            // col长宽高
            // 
            this.col长宽高.Text = "";
            this.col长宽高.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col长宽高.Width = 106;
            // 
            // col货物类型
            // 
            this.col货物类型.Text = "";
            this.col货物类型.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col货物类型.Width = 83;
            // 
            // col班次
            // 
            this.col班次.Text = "";
            this.col班次.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // col温层
            // 
            this.col温层.Text = "";
            // 
            // col状态
            // 
            this.col状态.Text = "";
            this.col状态.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col状态.Width = 82;
            // 
            // col内容
            // 
            this.col内容.Text = "";
            this.col内容.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col内容.Width = 160;
            // 
            // col扫描时间
            // 
            this.col扫描时间.Text = "";
            this.col扫描时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col扫描时间.Width = 232;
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
            this.panel2.Size = new System.Drawing.Size(1880, 63);
            this.panel2.TabIndex = 81;
            // 
            // panelrolling
            // 
            this.panelrolling.Controls.Add(this.cxFlatBtnExport);
            this.panelrolling.Controls.Add(this.labelEnd);
            this.panelrolling.Controls.Add(this.labelStart);
            this.panelrolling.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelrolling.Location = new System.Drawing.Point(654, 0);
            this.panelrolling.Margin = new System.Windows.Forms.Padding(4);
            this.panelrolling.Name = "panelrolling";
            this.panelrolling.Size = new System.Drawing.Size(900, 63);
            this.panelrolling.TabIndex = 16;
            // 
            // cxFlatBtnExport
            // 
            this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.cxFlatBtnExport.Font = new System.Drawing.Font("", 9F);
            this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cxFlatBtnExport.Location = new System.Drawing.Point(754, 15);
            this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
            this.cxFlatBtnExport.Name = "cxFlatBtnExport";
            this.cxFlatBtnExport.Radius = 5;
            this.cxFlatBtnExport.Size = new System.Drawing.Size(92, 36);
            this.cxFlatBtnExport.TabIndex = 88;
            this.cxFlatBtnExport.Text = "";
            this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
            this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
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
            this.labelStart.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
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
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.panel12);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(654, 63);
            this.panel7.TabIndex = 7;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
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
            this.panel12.Size = new System.Drawing.Size(654, 63);
            this.panel12.TabIndex = 12;
            // 
            // lblUploadFail
            // 
            this.lblUploadFail.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.lblUploadFail.Location = new System.Drawing.Point(459, 21);
            this.lblUploadFail.Name = "lblUploadFail";
            this.lblUploadFail.Size = new System.Drawing.Size(90, 21);
            this.lblUploadFail.TabIndex = 11;
            this.lblUploadFail.Text = "";
            this.lblUploadFail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.label14.Location = new System.Drawing.Point(346, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 21);
            this.label14.TabIndex = 10;
            this.label14.Text = "";
            // 
            // lblUnUpload
            // 
            this.lblUnUpload.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUnUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.lblUnUpload.Location = new System.Drawing.Point(260, 21);
            this.lblUnUpload.Name = "lblUnUpload";
            this.lblUnUpload.Size = new System.Drawing.Size(90, 21);
            this.lblUnUpload.TabIndex = 9;
            this.lblUnUpload.Text = "";
            this.lblUnUpload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
            this.label16.Location = new System.Drawing.Point(176, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 21);
            this.label16.TabIndex = 8;
            this.label16.Text = "";
            // 
            // lblUploaded
            // 
            this.lblUploaded.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.lblUploaded.Location = new System.Drawing.Point(84, 21);
            this.lblUploaded.Name = "lblUploaded";
            this.lblUploaded.Size = new System.Drawing.Size(90, 21);
            this.lblUploaded.TabIndex = 7;
            this.lblUploaded.Text = "";
            this.lblUploaded.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
            this.label18.Location = new System.Drawing.Point(0, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(88, 21);
            this.label18.TabIndex = 6;
            this.label18.Text = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 27);
            this.label9.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 27);
            this.label8.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 27);
            this.label6.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(22, 757);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1880, 30);
            this.panel5.TabIndex = 80;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1902, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.MinimumSize = new System.Drawing.Size(22, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(22, 787);
            this.panel6.TabIndex = 79;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(22, 787);
            this.panel4.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panelLWH);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.tbxRecMan);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtWeight);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1924, 263);
            this.panel1.TabIndex = 15;
            // 
            // panelLWH
            // 
            this.panelLWH.Controls.Add(this.txt_long);
            this.panelLWH.Controls.Add(this.txt_width);
            this.panelLWH.Controls.Add(this.txt_height);
            this.panelLWH.Controls.Add(this.label19);
            this.panelLWH.Location = new System.Drawing.Point(34, 173);
            this.panelLWH.Name = "panelLWH";
            this.panelLWH.Size = new System.Drawing.Size(576, 84);
            this.panelLWH.TabIndex = 3;
            this.panelLWH.Visible = false;
            // 
            // txt_long
            // 
            this.txt_long.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_long.DataSource = null;
            this.txt_long.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_long.Hint = "";
            this.txt_long.Location = new System.Drawing.Point(130, 14);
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
            // txt_width
            // 
            this.txt_width.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_width.DataSource = null;
            this.txt_width.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_width.Hint = "";
            this.txt_width.Location = new System.Drawing.Point(258, 14);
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
            // txt_height
            // 
            this.txt_height.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_height.DataSource = null;
            this.txt_height.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_height.Hint = "";
            this.txt_height.Location = new System.Drawing.Point(384, 14);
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
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(3, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(126, 24);
            this.label19.TabIndex = 39;
            this.label19.Text = "";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 77);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(1924, 1);
            this.textBox1.TabIndex = 75;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btn_setbalance);
            this.panel9.Controls.Add(this.cb_benable);
            this.panel9.Controls.Add(this.label3);
            this.panel9.Controls.Add(this.label20);
            this.panel9.Controls.Add(this.cbWarmLayer);
            this.panel9.Controls.Add(this.cbInputWeight);
            this.panel9.Controls.Add(this.cxbtnReset);
            this.panel9.Controls.Add(this.label17);
            this.panel9.Controls.Add(this.comBoxUploadSecond);
            this.panel9.Controls.Add(this.label15);
            this.panel9.Controls.Add(this.label13);
            this.panel9.Controls.Add(this.label7);
            this.panel9.Controls.Add(this.btnDelete);
            this.panel9.Controls.Add(this.label4);
            this.panel9.Controls.Add(this.cbGoods);
            this.panel9.Controls.Add(this.label5);
            this.panel9.Controls.Add(this.cbClass);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1924, 77);
            this.panel9.TabIndex = 74;
            // 
            // btn_setbalance
            // 
            this.btn_setbalance.ButtonType = CxFlatUI.ButtonType.Default;
            this.btn_setbalance.CustomizedColor = System.Drawing.Color.Empty;
            this.btn_setbalance.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setbalance.Location = new System.Drawing.Point(1233, 4);
            this.btn_setbalance.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setbalance.Name = "btn_setbalance";
            this.btn_setbalance.Radius = 5;
            this.btn_setbalance.Size = new System.Drawing.Size(114, 33);
            this.btn_setbalance.TabIndex = 77;
            this.btn_setbalance.Text = "";
            this.btn_setbalance.TextColor = System.Drawing.Color.White;
            this.btn_setbalance.Click += new System.EventHandler(this.btn_setbalance_Click);
            // 
            // cb_benable
            // 
            this.cb_benable.AutoSize = true;
            this.cb_benable.Font = new System.Drawing.Font("", 9F);
            this.cb_benable.Location = new System.Drawing.Point(1075, 11);
            this.cb_benable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_benable.Name = "cb_benable";
            this.cb_benable.Size = new System.Drawing.Size(128, 20);
            this.cb_benable.TabIndex = 79;
            this.cb_benable.Text = "";
            this.cb_benable.UseVisualStyleBackColor = true;
            this.cb_benable.CheckedChanged += new System.EventHandler(this.cb_benable_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("", 9F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(690, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 18);
            this.label3.TabIndex = 98;
            this.label3.Text = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("", 9F);
            this.label20.Location = new System.Drawing.Point(708, 30);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 24);
            this.label20.TabIndex = 96;
            this.label20.Text = "";
            // 
            // cbWarmLayer
            // 
            this.cbWarmLayer.DisplayMember = "";
            this.cbWarmLayer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbWarmLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarmLayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbWarmLayer.Font = new System.Drawing.Font("", 12F);
            this.cbWarmLayer.FormattingEnabled = true;
            this.cbWarmLayer.ItemHeight = 30;
            this.cbWarmLayer.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cbWarmLayer.Location = new System.Drawing.Point(770, 21);
            this.cbWarmLayer.Margin = new System.Windows.Forms.Padding(4);
            this.cbWarmLayer.Name = "cbWarmLayer";
            this.cbWarmLayer.Size = new System.Drawing.Size(195, 36);
            this.cbWarmLayer.TabIndex = 97;
            this.cbWarmLayer.ValueMember = "";
            // 
            // cbInputWeight
            // 
            this.cbInputWeight.AutoSize = true;
            this.cbInputWeight.Font = new System.Drawing.Font("", 9F);
            this.cbInputWeight.Location = new System.Drawing.Point(1075, 43);
            this.cbInputWeight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbInputWeight.Name = "cbInputWeight";
            this.cbInputWeight.Size = new System.Drawing.Size(108, 20);
            this.cbInputWeight.TabIndex = 79;
            this.cbInputWeight.Text = "";
            this.cbInputWeight.UseVisualStyleBackColor = true;
            this.cbInputWeight.CheckedChanged += new System.EventHandler(this.cbInputWeight_CheckedChanged);
            // 
            // cxbtnReset
            // 
            this.cxbtnReset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cxbtnReset.ButtonType = CxFlatUI.ButtonType.Customized;
            this.cxbtnReset.CustomizedColor = System.Drawing.SystemColors.ActiveCaption;
            this.cxbtnReset.Font = new System.Drawing.Font("", 9F);
            this.cxbtnReset.Location = new System.Drawing.Point(1627, 33);
            this.cxbtnReset.Margin = new System.Windows.Forms.Padding(4);
            this.cxbtnReset.Name = "cxbtnReset";
            this.cxbtnReset.Radius = 5;
            this.cxbtnReset.Size = new System.Drawing.Size(114, 36);
            this.cxbtnReset.TabIndex = 95;
            this.cxbtnReset.Text = "";
            this.cxbtnReset.TextColor = System.Drawing.Color.White;
            this.cxbtnReset.Click += new System.EventHandler(this.cxbtnReset_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(1427, 49);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 18);
            this.label17.TabIndex = 92;
            this.label17.Text = "";
            // 
            // comBoxUploadSecond
            // 
            this.comBoxUploadSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxUploadSecond.FormattingEnabled = true;
            this.comBoxUploadSecond.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            ""});
            this.comBoxUploadSecond.Location = new System.Drawing.Point(1361, 44);
            this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comBoxUploadSecond.Name = "comBoxUploadSecond";
            this.comBoxUploadSecond.Size = new System.Drawing.Size(55, 26);
            this.comBoxUploadSecond.TabIndex = 91;
            this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(1230, 49);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(132, 18);
            this.label15.TabIndex = 90;
            this.label15.Text = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("", 9F);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(16, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 18);
            this.label13.TabIndex = 89;
            this.label13.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("", 9F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(370, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 18);
            this.label7.TabIndex = 88;
            this.label7.Text = "";
            // 
            // btnDelete
            // 
            this.btnDelete.ButtonType = CxFlatUI.ButtonType.Customized;
            this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnDelete.Font = new System.Drawing.Font("", 9F);
            this.btnDelete.Location = new System.Drawing.Point(1475, 33);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Radius = 5;
            this.btnDelete.Size = new System.Drawing.Size(114, 36);
            this.btnDelete.TabIndex = 87;
            this.btnDelete.Text = "";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("", 9F);
            this.label4.Location = new System.Drawing.Point(30, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 65;
            this.label4.Text = "";
            // 
            // cbGoods
            // 
            this.cbGoods.DisplayMember = "";
            this.cbGoods.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGoods.Font = new System.Drawing.Font("", 12F);
            this.cbGoods.FormattingEnabled = true;
            this.cbGoods.ItemHeight = 30;
            this.cbGoods.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cbGoods.Location = new System.Drawing.Point(134, 21);
            this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoods.Name = "cbGoods";
            this.cbGoods.Size = new System.Drawing.Size(198, 36);
            this.cbGoods.TabIndex = 67;
            this.cbGoods.ValueMember = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("", 9F);
            this.label5.Location = new System.Drawing.Point(388, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 24);
            this.label5.TabIndex = 63;
            this.label5.Text = "";
            // 
            // cbClass
            // 
            this.cbClass.DisplayMember = "";
            this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClass.Font = new System.Drawing.Font("", 12F);
            this.cbClass.FormattingEnabled = true;
            this.cbClass.ItemHeight = 30;
            this.cbClass.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
            this.cbClass.Location = new System.Drawing.Point(450, 21);
            this.cbClass.Margin = new System.Windows.Forms.Padding(4);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(198, 36);
            this.cbClass.TabIndex = 64;
            this.cbClass.ValueMember = "";
            // 
            // tbxRecMan
            // 
            this.tbxRecMan.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.tbxRecMan.BindingMaps = null;
            this.tbxRecMan.DataSource = null;
            this.tbxRecMan.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxRecMan.ForeColor = System.Drawing.Color.Gainsboro;
            this.tbxRecMan.Hint = "";
            this.tbxRecMan.Location = new System.Drawing.Point(135, 116);
            this.tbxRecMan.Margin = new System.Windows.Forms.Padding(4);
            this.tbxRecMan.MaxLength = 32767;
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
            this.label12.Font = new System.Drawing.Font("", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(30, 136);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 18);
            this.label12.TabIndex = 65;
            this.label12.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(48, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 25);
            this.label2.TabIndex = 63;
            this.label2.Text = "";
            // 
            // txtWeight
            // 
            this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWeight.DataSource = null;
            this.txtWeight.Enabled = false;
            this.txtWeight.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Hint = "";
            this.txtWeight.Location = new System.Drawing.Point(972, 118);
            this.txtWeight.Margin = new System.Windows.Forms.Padding(4);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.Multiline = false;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtWeight.SelectedText = "";
            this.txtWeight.SelectionLength = 0;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(240, 48);
            this.txtWeight.TabIndex = 2;
            this.txtWeight.TabStop = false;
            this.txtWeight.UseSystemPasswordChar = false;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(872, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 57;
            this.label10.Text = "";
            // 
            // txtCode
            // 
            this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCode.DataSource = null;
            this.txtCode.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Hint = "";
            this.txtCode.Location = new System.Drawing.Point(584, 118);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Multiline = false;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.SelectionLength = 0;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(240, 48);
            this.txtCode.TabIndex = 1;
            this.txtCode.TabStop = false;
            this.txtCode.UseSystemPasswordChar = false;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(468, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 55;
            this.label11.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(483, 135);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 25);
            this.label1.TabIndex = 54;
            this.label1.Text = "";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox4.Location = new System.Drawing.Point(0, 262);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(1924, 1);
            this.textBox4.TabIndex = 30;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // FrmScanSiteFreezeReceip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1924, 1050);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "FrmScanSiteFreezeReceip";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmScanSiteReceip_Load);
            this.Resize += new System.EventHandler(this.FrmScanReceiptNew_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelrolling.ResumeLayout(false);
            this.panelrolling.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelLWH.ResumeLayout(false);
            this.panelLWH.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
