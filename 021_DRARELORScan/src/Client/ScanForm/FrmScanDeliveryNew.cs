/*
 * Runs a scan screen where the operator first resolves a courier in tbxDispMan and then scans
 * waybill codes into txtCode. Pressing Enter in the code box hands a BillModel to the inherited
 * BuildModel, and the OnBuildModel override checks the courier, duplicates (through CircleArr),
 * code rules and an optional remote pre-check, then stores or updates the bill, queues new ones
 * for upload, plays a sound, sends a split-line message and refreshes the list. tbxDispMan.Tag
 * holding a (code, name) tuple is the only accepted proof of a chosen courier. DataService
 * counters feed the status labels, the scrolling banner, the close prompt and the stats. Load must
 * run before scanning, since it creates CircleArr and restores the saved courier and interval
 * through ScanFormHistoryService.
 */
using CxFlatUI;
using NewLife;
using NewLife.Log;
using NewLife.Reflection;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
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
using DRARELOR.Scan.ClientData.Models.SplitFlow;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.ScanForm
{
    public partial class FrmScanDeliveryNew : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        /// <summary>
        /// Only the IScanService constructor assigns this; Load, GetConfig and OnBuildModel read
        /// HistoryCount, Overstock, OverstockWarnCount and CheckDispatchBusiness from it.
        /// </summary>
        private Setting2 setting2;

        public Setting2 Setting2
        {
            get { return setting2; }
            set { setting2 = value; }
        }

        /// <summary>
        /// Banner text shared by successive GetConfig ticks; it holds the overstock warning while
        /// the pending count is at or above the threshold.
        /// </summary>
        string textstr = "物流坚强后盾、渠道星火不灭";
        /// <summary>
        /// Set once in Load; it bounds the CircleArr duplicate check and is the start point for
        /// ScanStat's elapsed time.
        /// </summary>
        private DateTime OpenTime;

        /// <summary>
        /// Source flag of the most recent model given to OnBuildModel, reported by ScanStat.
        /// </summary>
        string LastSource = "";
        #region -- FrmScanDelivery --

        /// <summary>
        /// Builds the controls only; no scan service is passed and Setting2 stays unset.
        /// </summary>
        public FrmScanDeliveryNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The working constructor: it passes the scan service to the base form and picks up the
        /// current Setting2.
        /// </summary>
        public FrmScanDeliveryNew(IScanService scan)
            : base(scan)
        {
            textstr = "物流坚强后盾、渠道星火不灭";

            LastSource = "";
            InitializeComponent();
            Setting2 = Setting2.Current;
           
        }

        /// <summary>
        /// Order matters here: OpenTime and CircleArr must exist before any scan, the banner loop
        /// starts next, and saved form state is restored last so its combo selection wins over the
        /// default index 0.
        /// </summary>
        private void DeliveryScanFrm_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(Feature + "开窗");
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            tbxDispMan.Focus();
            comBoxUploadSecond.Font = new Font("黑体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            comBoxUploadSecond.SelectedIndex = 0;
	
            //初始化滚动数组大小
            int circleArrCapacity = 1000;
            // HistoryCount is used only inside 1..1000, otherwise the ring keeps 1000 entries; for
            // example 0 or 1500 give 1000 and 200 gives 200.
            int limit = this.Setting2.HistoryCount;
            if (limit > 0 && limit < 1001)
            {
                circleArrCapacity = limit;
            }
            CircleArr = new CircleArrHelper(circleArrCapacity);

            ShowLbl();

            // When saved state exists the courier may already be filled, so focus moves on to the
            // waybill box.
            var fo = ScanFormHistoryService.Get(Feature);
            if (fo != null)
            {
                SetFO(fo);
                txtCode.Focus();
            }
            ScanService.ShowErrorMsg(labelStart);
        }

        /// <summary>
        /// Returning false cancels the close. Pending bills are Ready plus Fail, so 3 ready and 2
        /// failed give a prompt about 5; answering No keeps the form open and skips saving state.
        /// </summary>
        public override bool Cus_Closing()
        {
            var billCount = DataService.Ready + DataService.Fail;
            if (billCount > 0 && System.Windows.Forms.MessageBox.Show(string.Format("页面存在{0}个单据信息上传失败，单据信息将不会被保存，确定关闭窗口？", billCount), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
            var fo = GetFO();
            // State is saved only once the close is confirmed.
            ScanFormHistoryService.Set(Feature, fo);
            return true;
        }

        /// <summary>
        /// Forwards to RefreshDGV without a forced reload, giving it an event-handler signature.
        /// </summary>
        private void RefreshView(object send, EventArgs e)
        {
            RefreshDGV(false);
        }

        private static object lockObj = new object();
        /// <summary>
        /// A pool task ticks every 400 ms, marshalling GetConfig onto the UI thread with Invoke
        /// until panelrolling is disposed. Any exception, such as one Invoke throws while the form
        /// is being torn down, ends the loop silently.
        /// </summary>
        public void ShowLbl()
        {
            Task.Run(() =>
            {
                 try
                 {
                	while (!panelrolling.IsDisposed)
                	{
                		// InvokeRequired is false while the panel's handle does not exist yet, so
                		// such ticks do nothing and the loop just sleeps.
                		if (panelrolling.InvokeRequired)
                		{
                			panelrolling.Invoke(new show(this.GetConfig));
                		}
                		System.Threading.Thread.Sleep(400);
                	}
                 }
                 catch
                 {
                     
                 }
              
               
            });
        }
        /// <summary>
        /// Parameterless delegate that matches GetConfig so it can be passed to Invoke.
        /// </summary>
        private delegate void show();
        /// <summary>
        /// One banner frame. With Overstock set to 1 the text becomes a warning once Fail plus
        /// Ready reaches OverstockWarnCount (threshold 50 and 60 pending shows 60). Two labels with
        /// the same text scroll 10 px left per tick, labelEnd trailing one panel width behind
        /// labelStart.
        /// </summary>
        private void GetConfig()
        {
            try
            {
                if (this.Setting2.Overstock == 1)
                {
                    int total = DataService.Fail + DataService.Ready;
                    int VarCount = this.Setting2.OverstockWarnCount;
                    if (total >= VarCount)
                    {
                        textstr = string.Format("待上传数量超过{0}条，请尽快上传数据", total);
                    }
                    else
                    {
                        textstr = "物流坚强后盾、渠道星火不灭";
                    }
                }
                labelStart.Text = textstr;
                labelEnd.Text = textstr;
                // Example with a 900 px panel: labelStart at 4 moves to -6 and labelEnd sits at
                // 894.
                labelStart.Left = labelStart.Left - 10;
                labelEnd.Left = labelStart.Left + panelrolling.Width;
                // Once labelStart has fully left the panel (Left plus width at or below 0) it
                // takes labelEnd's place and labelEnd goes one panel width further right, so the
                // text wraps with no gap.
                if (labelStart.Left + labelStart.Size.Width <= 0)
                {
                    labelStart.Left = labelEnd.Left;
                    labelEnd.Left = labelStart.Left + panelrolling.Width;
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        

        #endregion
        #region -- GetFO/SetFO --

        /// <summary>
        /// Snapshot that Cus_Closing saves. The courier comes from the Tag tuple and only while the
        /// box shows text. The interval falls back to "4" when nothing is selected, and int.Parse
        /// is fine because every combo item is a number string.
        /// </summary>
        public CommonScanFO GetFO()
        {
            var fo = new CommonScanFO();
            if (!tbxDispMan.Text.IsNullOrEmpty())
            {
                var tag = tbxDispMan.Tag as Tuple<string, string>;
                if (tag != null)
                {
                    fo.DispUserCode = tag.Item1;
                    fo.DispUserName = tag.Item2;
                }
            }
            fo.UploadTimeTick = int.Parse(comBoxUploadSecond.SelectedItem.IsNull() ? "4" : comBoxUploadSecond.SelectedItem.ToString());
            return fo;
        }

        public void SetFO(CommonScanFO fo)
        {
            // Both code and name are needed; otherwise the courier box is left as it is.
            if (!fo.DispUserCode.IsNullOrEmpty() && !fo.DispUserName.IsNullOrEmpty())
            {
                tbxDispMan.Tag = Tuple.Create(fo.DispUserCode, fo.DispUserName);
                tbxDispMan.Text = fo.DispUserName;
            }
            // A saved interval that is not in the list gives IndexOf -1, which clears the
            // selection; the change handler then reads an empty item and uses 5 seconds.
            comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString());
        }
        #endregion
        #region -- txtCode --

        /// <summary>
        /// Filters typing with InputTBXHelper.Rule2 (limit 20) and resolves the courier on Enter.
        /// Any failure lands in the catch, which clears both text and Tag, so a rejected lookup
        /// never leaves an old courier in place.
        /// </summary>
        private void tbxDispMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            var me = tbxDispMan;
            var bisMan = txtCode;
            try
            {
                var bisManName = me.Text?.Trim() ?? "";
                if (!InputTBXHelper.Rule2(e.KeyChar, bisManName, 20))
                {
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar == 13)
                {
                    e.Handled = true; //表示终结事件。不要自己再写到输入框里面了
                    me.Text = bisManName; //确保规整化
                    // An empty courier entry just moves focus on to the code box without looking
                    // anything up.
                    if (StringHelper.IsNullOrWhiteSpace(bisManName))
                    {
                        bisMan.Focus();
                        return;
                    }

                    //校验是否重复
                    var bisManInfo = me.Tag as Tuple<string, string>;
                    // The name already resolved (compared ignoring case) is not looked up again.
                    if (bisManInfo != null && StringHelper.EqualIgnoreCase(bisManInfo.Item2, bisManName))
                    {
                        bisMan.SelectAll();
                        bisMan.Focus();
                        return;
                    }

                    //如果选择了值，就直接使用选择的  且不需要考虑异常
                    if (me.DataSource.IsNotNull())
                    {
                        // DataSource is the suggestion list that tbxDispMan_KeyUp last bound; an
                        // exact Code match flagged Unknown is refused without a remote call.
                        var bisMans = me.DataSource as List<BisUserInfoDTO>;
                        var item = bisMans.FirstOrDefault(x => x.Code == bisManName && x.ResType == ResTypeEnum.Unknown);
                        if (item.IsNotNull())
                        {
                            MBOX.ShowForBasicData("输入派件员「" + item.Name + "」", "提示", false);
                            me.Text = "";
                            me.Tag = null;
                            me.Focus();
                            return;
                        }
                    }
                    // Remote lookup for this scan kind; Unknown, DEVICEACCOUNT and R404 results
                    // are turned into exceptions with messages for the catch block to show.
                    var user = BisManService.GetUserWithFlow_NoArrearage(Basic, bisManName, ScanKinds.ChaiFen);
                    if (user == null)
                    {
                        throw new Exception($"数据为空，请重试");
                    }
                    if (user.ResType == ResTypeEnum.Unknown)
                    {
                        throw new Exception($"系统响应：{user.Msg}");
                    }
                    else if (user.ResType == ResTypeEnum.DEVICEACCOUNT)
                    {
                        throw new Exception($"系统响应：{user.Msg}");
                    }
                    else if (user.ResType == ResTypeEnum.R404)
                    {
                        throw new Exception($"系统响应：您输入的快递员编码/手机号无效，请重试");
                    }
                    // A reply without code or name is refused so the Tag tuple never holds empty
                    // parts.
                    if (user.Code.IsNullOrEmpty() || user.Name.IsNullOrEmpty())
                    {
                        throw new Exception($"系统响应信息有误，请重试");
                    }
                    // The Tag tuple is what OnBuildModel and GetFO trust; the text only shows the
                    // name.
                    me.Text = user.Name;
                    me.Tag = Tuple.Create(user.Code, user.Name);

                    //切换到下一个输入框
                    bisMan.SelectAll();
                    bisMan.Focus();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "提示", false);
                me.Text = "";
                me.Tag = null;
                me.Focus();
            }
        }

        /// <summary>
        /// On leaving the box, text survives only when it matches the resolved name ignoring case
        /// (tag name "Li" and text "li " gives "li", which is kept); anything else clears both text
        /// and Tag so half-typed input never counts as a chosen courier.
        /// </summary>
        private void tbxDispMan_Leave(object sender, EventArgs e)
        {
            var me = tbxDispMan;
            var text = me.Text?.Trim() ?? "";
            me.Text = text;
            if (!text.IsNullOrEmpty())
            {
                var tag = me.Tag as Tuple<string, string>;
                if (tag != null && StringHelper.EqualIgnoreCase(tag.Item2, text))
                {
                    return;
                }
            }
            me.Text = "";
            me.Tag = null;
        }

        /// <summary>
        /// Each key release with non-empty text queries GetUserByParam and rebinds the suggestions.
        /// DataSource keeps the raw list for the Enter handler, and BindingMaps maps Code to "Name
        /// Code" plus "    Msg" when a message exists.
        /// </summary>
        private void tbxDispMan_KeyUp(object sender, KeyEventArgs e)
        {
            var tbx = sender as TextBox;
            if (tbx == null)
            {
                return;
            }
            var searchText = tbx.Text?.Trim() ?? "";
            if (searchText.Length < 1)
            {
                return;
            }
            CxAutoCompleteTextBox tbx2 = this.tbxDispMan;
            List<BisUserInfoDTO> arr = BisManService.GetUserByParam(Basic, searchText);
            // Set before the empty-result check, so it applies even when suggestions are cleared.
            tbx2.MinScrollHeight = 150;
            if (arr == null || arr.Count == 0)
            {
                tbx2.BindingMaps = null;
                tbx2.DataSource = null;
                return;
            }
            tbx2.SplitString = "    ";
            tbx2.DataSource = arr;
            // Duplicates are removed with BisUserInfoDTOCompare before ToDictionary, which needs
            // each Code key to be unique.
            tbx2.BindingMaps = arr.Distinct(new BisUserInfoDTOCompare()).Select(item =>
            {
                if (item.Msg.IsNotNull())
                {
                    return new KeyValuePair<string, string>(item.Code, item.Name + tbx2.SplitString + item.Code + tbx2.SplitString + item.Msg);
                }
                else
                {
                    return new KeyValuePair<string, string>(item.Code, item.Name + tbx2.SplitString + item.Code);
                }

            }).ToDictionary(x => x.Key, x => x.Value);

        }
        #endregion
        #region -- BillModel --

        /// <summary>
        /// Characters that fail Rule1 are swallowed unless they are control keys such as Backspace.
        /// _KeyPressStart is stamped at the first key of a new code, or while it still holds a
        /// default date (year below 2000). Enter builds a model tagged as physical keyboard input.
        /// </summary>
        private void tbBillId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                e.Handled = !char.IsControl(e.KeyChar);
                return;
            }
            if (StringHelper.IsNullOrEmpty(txtCode.Text) || _KeyPressStart.Year < 2000)
            {
                _KeyPressStart = DateTime.Now;
            }
            if (e.KeyChar != 13)
            {
                return;
            }
            e.Handled = true; //阻止后续事件
            try
            {
                // The box is cleared only on success; on failure the text stays and is selected
                // for correction.
                BuildModel(new BillModel { Source = FrmCheck.DefaultPhysicalKeyboardFlag });
                txtCode.Clear();
            }
            catch (Exception ex)
            {
                XTrace.WriteLine(txtCode.Text + "报错" + ex.Message);
                // A ControlException names the control to focus and whether to show a message box;
                // other errors always show one and return to the code box.
                var err = ex as ControlException;
                if (err != null)
                {
                    if (err.ShowMsgBox)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (err.Control is CxFlatTextBox rtb)
                    {
                        rtb.SelectAll();
                        rtb.Focus();
                    }
                    else
                    {
                        err.Control.Focus();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
            }
        }
      
        /// <summary>校验单号和派件员全部输入之后的处理逻辑</summary>
        /// <param name="model"></param>
        /// <returns></returns>
        protected override BillView OnBuildModel(BillModel model)
        {
            // Null input, or a blank code from both the model and the text box, returns null
            // without touching any state.
            if (model == null)
            {
                return null;
            }
            // The keyboard path sends a model with no Code, so the text box supplies it.
            var code = model.Code?.Trim();
            if (code.IsNullOrEmpty())
            {
                code = txtCode.Text?.Trim();
            }
            if (code.IsNullOrWhiteSpace())
            {
                return null;
            }
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);
            lblCode.Text = $"运单号:{code}";
            XTrace.WriteLine($"B4==code={code};weight={model.Weight};Id={model.Id};Source={model.Source}");

            // Recorded before validation, so rejected scans also update the reported source.
            LastSource = model.Source;
            var dispUserInfo = tbxDispMan.Tag as Tuple<string, string>;

            // A courier needs a Tag code and non-empty text; without them the error points focus
            // at tbxDispMan.
            if (dispUserInfo == null || dispUserInfo.Item1.IsNullOrEmpty() || tbxDispMan.Text.IsNullOrEmpty())
            {
                throw CreateError(model.Source, tbxDispMan, code, 503, "", "请选择派件员", true, true);
            }

            // A repeat within the ring since OpenTime is rejected, except for the pointing-device
            // source. A found entry also supplies BillModel, which selects the update branch
            // below.
            var circleArr = CircleArr.CheckBill(OpenTime, ScanKinds.ChaiFen, code.Trim());
            if (!circleArr.Success && !StringHelper.EqualIgnoreCase(model.Source, FrmCheck.DefaultPointingDeviceFlag))
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "单号重复输入", false, true);
            }

            var regex = GlobalCfg.Regex;
            var checkRulesRet = DRARELOR.Scan.Client.Utilities.BaseDataUtil.CheckBillRules2(code, regex);
            // CheckBillRules2 returns (legal characters, complete): (false, any) means illegal
            // characters, (true, false) means incomplete, and only (true, true) continues.
            if (!checkRulesRet.Item1)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "运单号「" + code + "」存在非法字符，请重新输入", true, false);
            }

            if (checkRulesRet.Item1 && !checkRulesRet.Item2)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "运单号「" + code + "」不完整，请重新输入", true, true);
            }

            // Bag codes are refused on this screen.
            var isBagBill = BaseDataUtil.IsBagBillCode(code, regex);
            if (isBagBill)
            {
                throw CreateError(model.Source, txtCode, code, 500, "", "运单号「" + code + "」是包单单号，请重新输入", false, true);
            }
            model.Code = code;
            model.Kind = ScanKinds.ChaiFen;
            model.UserCode = dispUserInfo.Item1.Trim();
            // Weight is always reset to 0 here, so the list and the split-line message show 0.
            model.Weight = 0;
            model.Time = GlobalCfg.GetSystemCurrentDate();

          
            //规则操检查
            CommonCheckResponseModel preRes = null;
            BillStatus status = BillStatus.Unknown;


            //预校验
            if (this.Setting2.CheckDispatchBusiness == 1)
            {
                var para = new ZTCommonCheckModel(model, "");

                // With CheckDispatchBusiness set to 1, a single QianShou check runs and its result
                // kind decides the status; otherwise status stays Unknown and Result defaults to
                // 放行单号.
                para.checkTypes = new List<int> { (int)BusinessCheckTypeEnum.QianShou };


                preRes = CommonCheckService.ComprehensiveCheck_One(para, 900);
                status = GetStatusForPreValidation(preRes.ResultKind);
                

              
            }

            var bill = new BillView
            {
                UserName = dispUserInfo.Item2 ?? "",
                LinkName = null,
                GoodsName = null,
                ClassName = null,
                Message = preRes?.Msg,
                Result = preRes.IsNotNull() ? preRes.ResultKind : ResultKinds.放行单号,
                Status = status
            };
            // Remark and Status are copied back so the stored and queued model carries the
            // pre-check outcome.
            model.Remark = bill.Message;
            model.Status = bill.Status.ToInt(0);
            // A bill already in the ring is updated in storage, and the view is refreshed only
            // when UpdateModel succeeds; it is not queued again. A new bill gets a fresh Id, joins
            // DataService and is queued for upload.
            if (circleArr.BillModel.IsNotNull())
            {
                model.Id = circleArr.BillModel.Id;
                if (BillOperationService.UpdateModel(model))
                {
                    bill.Copy(model);
                    DataService.Update(bill);
                }
            }
            else
            {
                model.Id = ScanService.CreateId();
                bill.Copy(model);
                DataService.Add(bill);
                ScanService.AddToQueue(new BillModel[] { model });
            }

            // A pre-check result other than 放行单号 goes through ProcessResult with a synthesized
            // BillResult carrying the server voice; otherwise the success sound plays.
            if (preRes.IsNotNull() && preRes.ResultKind != ResultKinds.放行单号)
            {
                this.ProcessResult(status, new BillModel[] { model },
                    new BillResult[] { new BillResult() {
                        Id=model.Id, Code = model.Code, Kind = model.Kind, Message = bill.Message, Result = bill.Result, Voice = preRes.Voice,
                    } });
            }
            else
            {
                SoundAlert.PlayRightSound();
            }

            // Sent after storage with an empty layer; it does nothing unless the split checkbox is
            // on.
            SendSplitMessage(model, string.Empty);

            RefreshDGV(false);

            return bill;
        }

        /// <summary>
        /// The base handling runs first; the list is refreshed only when DataService.Apply reports
        /// at least one changed bill.
        /// </summary>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            base.ProcessResult(status, bills, results);

            if (this.DataService.Apply(status, results) > 0)
            {
                this.RefreshDGV(false);
            }
        }
        /// <summary>
        /// Counter labels are set before the rows are bound; binding errors are logged and not
        /// shown to the user.
        /// </summary>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);
            lblUploaded.Text = this.DataService.Success.ToString();
            lblUnUpload.Text = this.DataService.Ready.ToString();
            lblUploadFail.Text = this.DataService.Fail.ToString();
            lblUploadFatal.Text = this.DataService.Fatal.ToString();
        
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
        /// Rows are keyed by bill Id, which is the item Name that Items.Find searches. A new view
        /// is inserted at its index with columns Id (hidden, width 0), code, "Name(Code)",
        /// weight/1000 (1500 shows 1.5), time, status and message. An existing row updates columns
        /// 3 to 6 and is recoloured.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            var listView = listView1;
            listView.BeginUpdate();
            if (views != null)
            {

                for (var i = 0; i <(views.Count); i++)
                {
                    var item = views[i];
                    var text = item.Id.ToString();
                    var items = listView.Items.Find(text,false);
            
                    var lvi = items?.FirstOrDefault();
                    if (lvi == null)
                    {
                        lvi = listView.Items.Insert(i, text, text, null);
                        lvi.SubItems.Add(item.Code);
                        lvi.SubItems.Add(item.UserName + "(" + item.UserCode + ")");
                        
                        lvi.SubItems.Add((item.Weight / 1000.00).ToString());
                    
                        lvi.SubItems.Add(item.Time.ToFullString());
                        lvi.SubItems.Add(item.Status.GetDescription());
                       // The message is shown for Ready or Success, or whenever one exists; other
                       // rows get an empty cell.
                       if(item.Status==BillStatus.Ready || item.Status ==BillStatus.Success || item.Message.IsNotNull())
                        lvi.SubItems.Add(item.Message);
                        else
                             lvi.SubItems.Add("");
                        
                        
                        lvi.Tag = item;
                       
                    }
                    else
                    {

                        lvi.SubItems[3].Text = (item.Weight / 1000.00).ToString();
                        lvi.SubItems[4].Text = item.Time.ToFullString();
                        var tmp = 5;
                        lvi.SubItems[tmp++].Text = item.Status.GetDescription();
                         if(item.Status==BillStatus.Ready || item.Status ==BillStatus.Success || item.Message.IsNotNull())
                        lvi.SubItems[tmp++].Text = item.Message;
                        else
                            lvi.SubItems[tmp++].Text = "";
                        LvHelper.SetLvColorNew((item), lvi);
                    }
                }

                // Runs after every view is matched, passing the full view list with the control.
                LvHelper.ProcessDel(views, listView);
            }
            listView.EndUpdate();
        }
        #endregion


        #region SplitFlow
        /// <summary>
        /// The box may stay checked only when the split-flow provider is in FenJianXian mode;
        /// unchecking it here raises CheckedChanged again, and that call passes because Checked is
        /// false.
        /// </summary>
        private void cxSplitCheckBox_CheckedChanged(object sender, EventArgs e)
        {           
            //检查插件是否正常
            if (cxSplitCheckBox.Checked && !SplitFlowSenderProvider.SplitFlowOperationEnum.Equals(SplitFlowOperationEnum.FenJianXian))
            {               
                MessageBox.Show("请下载对应的插件，启动分拣线功能", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cxSplitCheckBox.Checked = false;            
            }
        }
        /// <summary>
        /// 分发分检线消息
        /// </summary>
        /// <param name="billmodel"></param>
        private void SendSplitMessage(BillModel billmodel,string layer)
        {
            // Skipped when the split line is off or the model or its code is null. WeightKG is
            // weight/1000 with two decimals, so the 0 set in OnBuildModel is sent as "0.00".
            if (!cxSplitCheckBox.Checked)
                return;
           
            if (billmodel.IsNull() || billmodel.Code.IsNull())
                return;
            

            SplitFlowSenderProvider.SendMessage(new SplitFlowModelDetail()
            {
                Bill = billmodel.Code,
                Layer = layer,
                Time = billmodel.Time,
                WeightKG = (billmodel.Weight / (double)1000).ToString("N2"),
                Status = true,
            });
        }

      

        #endregion



        #region -- ScanStat --
        /// <summary>扫描统计</summary>
        /// <returns></returns>
        public ScanStatModel ScanStat()
        {
            // Seconds since the form opened; anything over ten days (864000 s) is reported as 0.
            // ScanCount adds Success, Ready and Fail and leaves out Fatal.
            int cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (cost > (3600 * 24 * 10))
            {
                cost = 0;
            }
            return new Scan.Models.ScanStatModel
            {
                Feature = this.Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }

        #endregion
        #region -- DeviceMonitorScanModel --
        /// <summary>
        /// Counts straight from DataService, with an empty LinkCode.
        /// </summary>
        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            return new DeviceMonitorScanModel
            {
                LinkCode = "",
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail
            };
        }


        #endregion

        #region 无界面方法
        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The notice is shown first, and the import dialog opens only if the main menu has the
        /// 取件扫描 submenu. FrmImport gets RefreshDGV as its refresh callback and is disposed when it
        /// closes; the designer keeps this button hidden.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            MBOX.Show("「风险告知书」是本人与A网点之间的合作协议，如因合作方存在违规操作导致的二次分拣趟次，由A网点全责承担。\r\n「二次分拣扫描声明」是本人同意并遵守安全二次分拣管理制度的声明。承诺所有二次分拣作业均由本人或授权本人操作的快递员亲自完成，确保出库信息的真实性。\r\n「操作权限」是A网点给予本人的权利。本人承诺在使用中严格遵循相关规定，如有违规操作经核实后将立即收回本权限，若有违反本规则、规章制度的行为，由本人全权负责其后果。", "提示", false);
            if (MainFormNewService.ExistSubMenu("取件扫描"))
            {
                using (var frmImport = new FrmImport(ScanKinds.ChaiFen, User, Basic, this.ScanService, Device, this.DataService, a => RefreshDGV(a)))
                {
                    frmImport.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Columns 1 to 6 are resized through LvHelper, each with its own factor; column 0, which
        /// holds the Id, keeps its zero width.
        /// </summary>
        private void FrmScanDeliveryNew_Resize(object sender, EventArgs e)
        {

            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 13, 0);//运单编号
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 8, 0);//派件员
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 8, 0);//重量
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 15, 0);//时间
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 8, 0);//状态
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 20, 0);//内容
        }

        /// <summary>
        /// Only the first selected row is used. After OK is pressed a Success bill is refused; any
        /// other is deleted from storage by Id and Code, removed from DataService and the list is
        /// refreshed. Exceptions are logged and reported as a failed delete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var item = (listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault());
            if (item == null) { return; }
            if (MessageBox.Show("确认删除吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                var model = new BillInfoService();
                try
                {
                    var bill = item.Tag as BillView;
                    if (bill != null)
                    {
                        int count = 0;
                        DeleteBillReqModel model1 = null;
                        if (bill.Status == BillStatus.Success)
                        {
                            MBOX.Show("单号已成功,不可以删除", "提示", false);
                            return;
                        }
                        else
                        {
                            BillOperationService.DeleteModel(new BillModel
                            {
                                Id = bill.Id,
                                Code = bill.Code,
                            });
                            this.DataService.Remove(bill);
                            RefreshDGV(false);
                        }
                        XTrace.WriteLine(string.Format("共删除{0}条记录,记录：{1}", count, JsonNetHelper.SerializeObject(model1)));
                    }

                }
                catch (Exception ex)
                {
                    XTrace.WriteException(new Exception(string.Format("删除数据时出现异常 {0}", ex)));
                    MessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var items = this.listView1.SelectedItems;
            if (items.Count <= 0) { return; }
            var item = (items.Cast<ListViewItem>().FirstOrDefault());
        }
        #endregion

        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty or non-numeric selection gives 5 seconds; choosing "20" gives 20.
            int seconds = 5;
            int selected = (comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt(0);
            if (selected > 0)
            {
                seconds = selected;
            }
            XTrace.WriteLine($"下次上传时间：{seconds}秒");
            this.SetUploadSeconds(seconds);
        }

        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {


            this.ExportData();
        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            ShowScanFromDilaog();
        }
    }
}
