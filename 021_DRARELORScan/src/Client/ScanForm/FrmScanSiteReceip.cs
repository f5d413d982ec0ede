/*
 * Drives on-site receipt scanning: the operator sets the goods and class lists, a receiving user,
 * the weight and optional dimensions, then enters a bill code. OnBuildModel validates that input,
 * stores a BillView in DataService, queues the BillModel on ScanService, and ProcessResult later
 * applies upload results and refreshes the list. The receiving user is held in tbxRecMan.Tag as a
 * (code, name) tuple that is filled by lookup and read by validation and by the saved history.
 * CircleArr, built in Load, rejects repeated codes. Load restores the previous form state through
 * ScanFormHistoryService and Cus_Closing saves it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Client.Utilities;
using CxFlatUI;
using CxFlatUI.Controls;
using DRARELOR.Scan.ClientData.AppServices;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// 现场收件
    /// </summary>
    public partial class FrmScanSiteReceip : BaseScanForm, IScanStatHandler, IDeviceMonitor
    {
        /// <summary>
        /// Backing field for Setting2, filled from Setting2.Current by the scan-service
        /// constructor; Load reads HistoryCount from it and OnBuildModel reads MinWeight.
        /// </summary>
        private Setting2 bch;

        public Setting2 Setting2
        {
            get
            {
                return this.bch;
            }
            set
            {
                this.bch = value;
            }
        }
        /// <summary>
        /// Only builds the controls; the combobox mouse and focus handlers and Setting2 are set up
        /// by the constructor that takes an IScanService.
        /// </summary>
        public FrmScanSiteReceip()
        {
            InitializeComponent();
        }

        public FrmScanSiteReceip(IScanService scan) : base(scan)
        {
            this.InitializeComponent();

            // Attached here rather than in the designer file; Cus_Closing detaches exactly these
            // six handlers.
            cbGoods.MouseEnter += new System.EventHandler(this.cbGoods_MouseEnter);
            cbGoods.MouseLeave += new System.EventHandler(this.cbGoods_MouseLeave);
            cbGoods.LostFocus += new System.EventHandler(this.cbGoods_LostFocus);
            cbClass.MouseEnter += new System.EventHandler(this.cbClass_MouseEnter);
            cbClass.MouseLeave += new System.EventHandler(this.cbClass_MouseLeave);
            cbClass.LostFocus += new System.EventHandler(this.cbClass_LostFocus);

            ControlHelper.FixDpi(this);
            this.Setting2 = Setting2.Current;
        }


        #region 扫描窗体通用实现




        /// <summary>
        /// Source of the most recent model passed to OnBuildModel, reported by ScanStat.
        /// </summary>
        private string LastSource = "";

        /// <summary>
        /// Set when the form loads; ScanStat measures elapsed seconds from it.
        /// </summary>
        private DateTime OpenTime;

        /// <summary>
        /// True while cbGoods is registered as an application message filter, so repeated
        /// MouseEnter events don't register it twice.
        /// </summary>
        private bool IsAddMessageFilter_Goods;

        /// <summary>
        /// Same guard as IsAddMessageFilter_Goods, for cbClass.
        /// </summary>
        private bool IsAddMessageFilter_Class;

        /// <summary>
        /// 窗体加载触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmScanSiteReceip_Load(object sender, EventArgs e)
        {
            XTrace.WriteLine(this.Feature + "窗体加载");
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            comBoxUploadSecond.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            // Index 0 is the "5" item; setting it raises comBoxUploadSecond_SelectedIndexChanged,
            // which applies a 5-second upload interval before any history is restored.
            comBoxUploadSecond.SelectedIndex = 0;
            tbxRecMan.Clear();
            tbxRecMan.Focus();
            // Size of the repeat-check ring: HistoryCount when it lies in 1..99999, otherwise
            // 99999. For example, HistoryCount 500 gives 500, while 0 or 200000 give 99999.
            var circleCount = 99999;
            var histCount = Setting2.HistoryCount;
            if (histCount > 0 && histCount < 100000)
            {
                circleCount = histCount;
            }
            CircleArr = new CircleArrHelper(circleCount);

            // The lists are filled before SetFO runs, because SetFO assigns SelectedItem and that
            // can only match items already in the list.
            BindGoods(cbGoods);
            BindClasses(cbClass);
            BaseScanForm.CheckDefault_GoodsClasses(cbGoods, cbClass);

            panelLWH.Visible = true;
            // Saved state is restored only when it has a receiving user code; otherwise the user
            // box keeps focus, empty.
            var fo = ScanFormHistoryService.Get(this.Feature);
            if (fo != null && fo.RecUserCode.IsNotNull())
            {
                this.SetFO(fo);
            }
            else
            {
                tbxRecMan.Focus();
            }

            this.ScanService.ShowErrorMsg(labelStart);
        }

        /// <summary>
        /// Returning false cancels leaving. Unsent rows are Ready plus Fail, so 3 ready and 2
        /// failed rows prompt with 5; on No nothing is detached or saved.
        /// </summary>
        public override bool Cus_Closing()
        {
            var unUpCount = DataService.Ready + DataService.Fail;
            if (unUpCount > 0)
            {
                if (MessageBox.Show(string.Format("您还有{0}单未上传成功的数据，离开将会丢失，是否离开?", unUpCount), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }

            }
            cbGoods.MouseEnter -= new System.EventHandler(this.cbGoods_MouseEnter);
            cbGoods.MouseLeave -= new System.EventHandler(this.cbGoods_MouseLeave);
            cbGoods.LostFocus -= new System.EventHandler(this.cbGoods_LostFocus);
            cbClass.MouseEnter -= new System.EventHandler(this.cbClass_MouseEnter);
            cbClass.MouseLeave -= new System.EventHandler(this.cbClass_MouseLeave);
            cbClass.LostFocus -= new System.EventHandler(this.cbClass_LostFocus);
            // Saves the current user, lists and interval so the next Load can restore them.
            var fo = this.GetFO();
            ScanFormHistoryService.Set(this.Feature, fo);

            return true;
        }
        #endregion


        /// <summary>
        /// Characters rejected by Rule1 are swallowed unless they are control characters, so
        /// Backspace and Enter still reach the box.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            //屏蔽中文
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                e.Handled = !char.IsControl(e.KeyChar);
                return;
            }

            // Restarts the typing timer when the box is empty or the timer was never set; a year
            // below 2000 stands for the unset default DateTime.
            if (string.IsNullOrEmpty(txtCode.Text) || _KeyPressStart.Year < 2000)
            {
                _KeyPressStart = DateTime.Now;
            }

            // Only Enter submits a code; every other accepted key is just typed.
            if (e.KeyChar != '\r')
            {
                return;
            }
            // Marks Enter as handled so the text box doesn't process it as input.
            e.Handled = true;

            try
            {
                // Keyboard entry is tagged with BillSource.Keyboard; OnBuildModel copies this
                // source into LastSource.
                var model = new BillModel { Source = BillSource.Keyboard };
                this.BuildModel(model);

                //光标在条码框
                txtCode.Clear();
            }
            catch (Exception ex)
            {
                XTrace.WriteLine(txtCode.Text + "扫描异常：" + ex.Message);

                // A ControlException names the control to return to and whether to show a message
                // box; for a CxFlatTextBox all its text is selected so the next scan overwrites
                // it.
                ControlException ce = ex as ControlException;
                if (ce != null)
                {
                    if (ce.ShowMsgBox)
                    {
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (ce.Control is CxFlatTextBox)
                    {
                        CxFlatTextBox tbx = ce.Control as CxFlatTextBox;
                        tbx.SelectAll();
                        tbx.Focus();
                    }
                    else
                    {
                        ce.Control.Focus();
                    }

                }
                else
                {
                    // Any other failure always shows its message and returns to txtCode with the
                    // text selected; the box is cleared only after a successful build.
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
            }
        }

        /// <summary>
        /// 创建号码实体
        /// </summary>
        /// <returns></returns>
        protected override BillView OnBuildModel(BillModel model)
        {
            // Takes the code from the model, falling back to txtCode; a null model or a blank code
            // returns null without changing any state.
            if (model == null)
            {
                return null;
            }

            string code = model.Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                code = txtCode.Text?.Trim();
            }
            if (string.IsNullOrWhiteSpace(code))
            {
                return null;
            }
            // Unsafe characters are replaced before the code is logged, checked or stored.
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);
            XTrace.WriteLine(string.Format("BuildModel [{0}][{1}][{2}][{3}]", code, model.Weight, model.Id, model.Source));
            // LastSource and the progress label are updated before validation, so a rejected code
            // still shows up in them.
            LastSource = model.Source;
            this.lblCode.Text = string.Format("当前进度：{0}", code);

            // Checks run in a fixed order: cbClass, cbGoods, user, weight, repeat, bill rules, bag
            // code. The first failure throws and nothing is added or queued.
            DRARELORBasicVO choosedGoodsType = this.cbClass.SelectedItem as DRARELORBasicVO;
            if (choosedGoodsType == null)
            {
                throw CreateError(
                    model.Source,
                    txtCode,
                    code,
                    503,
                    "",
                    "请选择货物类型",
                    true,
                    true);
            }
            DRARELORBasicVO choosedClass = this.cbGoods.SelectedItem as DRARELORBasicVO;
            if (choosedClass == null)
            {
                throw CreateError(
                    model.Source,
                    txtCode,
                    code,
                    503,
                    "",
                    "请选择班次",
                    true,
                    true);
            }
            // The user is accepted only when Tag holds a non-empty code and name and the name
            // equals the trimmed box text exactly. With Tag ("A01", "Li"), the text "Li" passes,
            // while "Li2", typed after the lookup, fails.
            string txtManCode = tbxRecMan.Text?.Trim();
            Tuple<string, string> userInfo = tbxRecMan.Tag as Tuple<string, string>;
            if (userInfo == null ||
                string.IsNullOrEmpty(userInfo.Item1) ||
                string.IsNullOrEmpty(txtManCode) ||
                string.IsNullOrEmpty(userInfo.Item2) ||
                userInfo.Item2 != txtManCode
                )
            {
                throw CreateError(
                    model.Source,
                    tbxRecMan,
                    code,
                    503,
                    "",
                    "请输入收件员",
                    true,
                    true);
            }
            // Only emptiness is checked here; the text is converted to a weight further down.
            if (string.IsNullOrEmpty(txtWeight.Text?.Trim()))
            {
                throw CreateError(
                    model.Source,
                    txtWeight,
                    code,
                    503,
                    "",
                    "请输入重量",
                    true,
                    true);
            }
            // The repeat key combines the form's Feature with the code; it is added to CircleArr
            // only after every later check passes, so rejected codes can be rescanned.
            var circleItem = CommonTools.GetCircleItem(this.Feature, code);
            if (CircleArr.Contains(circleItem))
            {
                throw CreateError(
                    model.Source,
                    txtCode,
                    code,
                    500,
                    "CIRCLE_DIS",
                    "该单号循环重复",
                    false,
                    true);
            }

            var regex = GlobalCfg.Regex;
            // Item1 false means the code does not match the bill rules; Item1 true with Item2
            // false means it is a reserved number.
            var ckRes = BaseDataUtil.CheckBillRules2(code, regex);
            if (!ckRes.Item1)
            {
                throw CreateError(
                    model.Source,
                    txtCode,
                    code,
                    500,
                    "",
                    "运单" + code + "不符合规则",
                    true,
                    false);
            }
            if (ckRes.Item1 && !ckRes.Item2)
            {
                throw CreateError(
                    model.Source,
                    txtCode,
                    code,
                    500,
                    "",
                    "运单" + code + "为保留单号",
                    true,
                    true);
            }
            if (BaseDataUtil.IsBagBillCode(code, regex))
            {
                throw CreateError(
                    model.Source,
                    txtCode,
                    code,
                    500,
                    "",
                    "该单号为集包笼号，" + code,
                    false,
                    true);
            }
            // Recorded only after every check has passed.
            CircleArr.Add(circleItem);
            model.Code = code;
            model.Kind = ScanKinds.SiteReceipt;
            model.UserCode = userInfo.Item1.Trim();
            // The extended weight info is applied first; the weight box and the dimension boxes
            // are used only when it left Weight at zero or below, or LWH empty.
            SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);
            if (model.Weight <= 0)
            {
                // Weights are kept in thousandths of the displayed unit (BindView divides by
                // 1000), so MinWeight is scaled to match: a MinWeight of 0.5 is passed as 500.
                model.Weight = GetWeightValue(this.txtWeight.Text, this.Setting2.MinWeight * 1000);
            }
            if (string.IsNullOrEmpty(model.LWH))
            {
                model.LWH = this.GetLWH(this.txt_long.Text, this.txt_width.Text, this.txt_height.Text);
            }

            model.Time = GlobalCfg.GetSystemCurrentDate();
            // The cbGoods item supplies Goods, and the cbClass item supplies both Class and
            // ClassType.
            model.Goods = choosedClass.Code.Trim();
            model.Class = choosedGoodsType.Code.Trim();
            model.ClassType = choosedGoodsType.Code.Trim();
            // Models from a source other than "KB" (compared ignoring case) have their weight
            // passed through GetWeightValue again with the same scaled minimum.
            if (!model.Source.EqualIgnoreCase("KB"))
            {
                model.Weight = GetWeightValue(model.Weight, this.Setting2.MinWeight * 1000);
            }
            var view = new BillView
            {
                UserName = userInfo.Item2,
                GoodsName = choosedClass.Name,
                ClassName = choosedGoodsType.Name
            };
            // The Id is assigned before view.Copy(model) so the copy can carry it; BindView keys
            // list rows by view.Id.
            model.Id = ScanService.CreateId();
            view.Copy(model);
            // The view is stored locally before the model is queued, so upload results applied
            // later can find it; the list is then refreshed and the success sound played.
            DataService.Add(view);

            ScanService.AddToQueue(new[] { model });

            RefreshDGV(false);

            SoundAlert.PlayCrazyRightSound();

            return view;
        }

        /// <summary>
        /// The base form handles the result first; the list is redrawn only when DataService.Apply
        /// reports at least one changed row.
        /// </summary>
        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            base.ProcessResult(status, bills, results);

            var suc = DataService.Apply(status, results);
            if (suc > 0)
            {
                RefreshDGV(false);
            }
        }

        /// <summary>
        /// Rule2 limits the name to 20 characters and swallows rejected keys. Only Enter triggers a
        /// lookup, and Enter on an empty box just moves on to the code box.
        /// </summary>
        private void tbxRecMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            CxAutoCompleteTextBox tbx = this.tbxRecMan;
            CxFlatTextBox txtCode = this.txtCode;
            try
            {
                string bisManName = tbx.Text?.Trim() ?? "";
                if (!InputTBXHelper.Rule2(e.KeyChar, bisManName, 20))
                {
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar != '\r')
                {
                    return;
                }
                e.Handled = true;
                tbx.Text = bisManName;
                if (string.IsNullOrWhiteSpace(bisManName))
                {
                    txtCode.Focus();
                    return;
                }

                // If the name already matches the verified tuple, ignoring case, the lookup is
                // skipped and the stored spelling is restored.
                var trv = tbx.Tag as Tuple<string, string>;
                if (trv != null && trv.Item2.EqualIgnoreCase(bisManName))
                {
                    tbx.Text = trv.Item2;
                    txtCode.SelectAll();
                    txtCode.Focus();
                    return;
                }
                // A suggestion with this exact code and ResType Unknown is rejected at once,
                // showing that suggestion's Name as the message.
                if (tbx.DataSource.IsNotNull())
                {
                    var item = (tbx.DataSource as List<BisUserInfoDTO>).FirstOrDefault(x => x.Code == bisManName && x.ResType == ResTypeEnum.Unknown);
                    if (item.IsNotNull())
                    {
                        MBOX.ShowForBasicData(item.Name, "操作失败");
                        tbx.Text = "";
                        tbx.Tag = null;
                        tbx.Focus();
                        return;
                    }
                }
                // Every throw below falls into the catch, which shows the message and clears both
                // the text and the Tag, so no unverified user is left in place.
                var result = BisManService.GetUser_Arrearage(Basic, bisManName);
                if (result == null)
                {
                    throw new Exception("该收件员不存在");
                }

                if (result.ResType == ResTypeEnum.Arrearage)
                {
                    throw new Exception("该收件员不可用：" + result.Msg);
                }
                else if (result.ResType == ResTypeEnum.Unknown)
                {
                    throw new Exception("系统错误：" + result.Msg);
                }
                else if (result.ResType == ResTypeEnum.R404)
                {
                    throw new Exception("该收件员不存在");
                }

                if (string.IsNullOrEmpty(result.Code) || string.IsNullOrEmpty(result.Name))
                {
                    throw new Exception("该收件员不存在");
                }

                tbx.Text = result.Name;
                // Tag becomes (Code, Name), the pair that OnBuildModel validates and GetFO saves.
                tbx.Tag = Tuple.Create<string, string>(result.Code, result.Name);

                txtCode.SelectAll();
                txtCode.Focus();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.ShowForBasicData(ex.Message, "操作失败");
                tbx.Text = "";
                tbx.Tag = null;
                tbx.Focus();
            }
        }

        /// <summary>
        /// On leaving, the text survives only if it still equals the verified name ignoring case;
        /// otherwise both text and Tag are cleared. For example, "Li " with Tag name "Li" is
        /// trimmed to "Li" and kept.
        /// </summary>
        private void tbxRecMan_Leave(object sender, EventArgs e)
        {
            CxAutoCompleteTextBox tbx = this.tbxRecMan;
            var inputStr = tbx.Text?.Trim() ?? "";
            tbx.Text = inputStr;
            if (!string.IsNullOrEmpty(inputStr))
            {
                var trv = tbx.Tag as Tuple<string, string>;
                if (trv != null && trv.Item2.EqualIgnoreCase(inputStr))
                {
                    return;
                }
            }
            tbx.Text = "";
            tbx.Tag = null;
        }

        /// <summary>
        /// Each key release with non-empty text queries users matching it and rebuilds the
        /// suggestions; an empty result clears both DataSource and BindingMaps.
        /// </summary>
        private void tbxRecMan_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tbx1 = sender as TextBox;
            if (tbx1 == null)
            {
                return;
            }
            var content = tbx1.Text?.Trim() ?? "";
            if (content.Length < 1)
            {
                return;
            }
            CxAutoCompleteTextBox tbx = this.tbxRecMan;
            var items = BisManService.GetUserByParam(Basic, content);
            tbx.MinScrollHeight = 150;
            if (items == null || items.Count == 0)
            {
                tbx.BindingMaps = null;
                tbx.DataSource = null;
                return;
            }

            tbx.SplitString = "|";
            tbx.DataSource = items;
            // Suggestions are keyed by Code after removing duplicates with BisUserInfoDTOCompare;
            // a user with Name "Li" and Code "A01" shows as "Li|A01", with "|Msg" added when Msg
            // is set.
            tbx.BindingMaps = items.Distinct(new BisUserInfoDTOCompare()).Select(item =>
            {
                string val = "";
                if (item.Msg.IsNotNull())
                {
                    val = item.Name + tbx.SplitString + item.Code + tbx.SplitString + item.Msg;
                }
                else
                {
                    val = item.Name + tbx.SplitString + item.Code;
                }
                return new KeyValuePair<string, string>(item.Code, val);
            }).ToDictionary(x => x.Key, x => x.Value);
        }



        /// <summary>
        /// 快捷删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Acts on the first selected row only and does nothing without a selection.
            ListViewItem item = this.listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (item == null)
            {
                return;
            }
            DialogResult dlgRes = MessageBox.Show("您确认是否要删除数据？", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.OK)
            {
                try
                {
                    BillView bs = item.Tag as BillView;
                    if (bs != null)
                    {
                        int status = 0;
                        DeleteBillReqModel param = null;
                        // Rows already uploaded successfully are refused; any other row is removed
                        // from the repeat ring, from stored bills and from DataService.
                        if (bs.Status == BillStatus.Success)
                        {
                            MBOX.Show("上传成功的数据不能删除", "提示");
                            return;
                        }
                        else
                        {
                            //删除本地数据
                            var circleItem = CommonTools.GetCircleItem(this.Feature, bs.Code);
                            // Removing the repeat key lets the same code be scanned again after
                            // deletion.
                            CircleArr.Remove(circleItem);
                            BillOperationService.DeleteModel(new BillModel
                            {
                                Id = bs.Id,
                                Code = bs.Code
                            });
                            DataService.Remove(bs);
                        }

                        RefreshDGV(false);

                        XTrace.WriteLine(string.Format("删除一单,code{0},requestPamra={1}", status, JsonNetHelper.SerializeObject(param)));
                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteLine(string.Format("删除一单异常:{0}", ex));
                    MessageBox.Show("删除本地数据失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

            }
        }

        #region DataGridView数据操作
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var lstItem_coll = this.listView1.SelectedItems;
            if (lstItem_coll.Count <= 0)
            {
                return;
            }
            var lstItem = lstItem_coll.Cast<ListViewItem>().FirstOrDefault();
        }

        /// <summary>
        /// The counter labels are refreshed from DataService each time; the list itself is bound on
        /// the list view's thread through Invoke when called from another thread.
        /// </summary>
        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            base.RefreshInvokeUI(views);
            this.lblUploaded.Text = DataService.Success.ToString();
            this.lblUnUpload.Text = DataService.Ready.ToString();
            this.lblUploadFail.Text = DataService.Fail.ToString();
            this.lblUploadFatal.Text = DataService.Fatal.ToString();
            try
            {
                if (this.listView1.InvokeRequired)
                {
                    this.listView1.Invoke(new MethodInvoker(() => this.BindView(views)));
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
        /// Rows are found by the Id string, used as both key and text of the first, hidden column.
        /// Sub-items follow the column order: code, user, weight, LWH, goods name, class name,
        /// status, message, time.
        /// </summary>
        private void BindView(IList<BillView> views)
        {
            CXListView lv = this.listView1;
            lv.BeginUpdate();
            if (views != null)
            {
                for (int i = 0; i < views.Count; i++)
                {
                    BillView view = views[i];
                    string key = view.Id.ToString();
                    ListViewItem[] found = lv.Items.Find(key, false);
                    ListViewItem lvItem = found?.FirstOrDefault();
                    if (lvItem == null)
                    {
                        // A new row is inserted at its position in views; the weight is shown
                        // divided by 1000, so 1250 displays as 1.25.
                        lvItem = lv.Items.Insert(i, key, key, null);
                        lvItem.SubItems.Add(view.Code);
                        lvItem.SubItems.Add(view.UserName + view.UserCode);
                        lvItem.SubItems.Add((view.Weight / 1000d).ToString());
                        lvItem.SubItems.Add(view.LWH);
                        lvItem.SubItems.Add(view.GoodsName);
                        lvItem.SubItems.Add(view.ClassName);
                        lvItem.SubItems.Add(view.Status.GetDescription());
                        // The message column is filled for Success or Fail rows, or whenever a
                        // message exists; otherwise it stays blank.
                        if (view.Status == BillStatus.Success || view.Status == BillStatus.Fail || view.Message.IsNotNull())
                        {
                            lvItem.SubItems.Add(view.Message);
                        }
                        else
                        {
                            lvItem.SubItems.Add("");
                        }
                        lvItem.SubItems.Add(view.Time.ToFullString());
                        lvItem.Tag = view;
                    }
                    else
                    {
                        // Existing rows update only weight, time, status and message, at sub-items
                        // 3, 9, 7 and 8, and only existing rows are recoloured.
                        lvItem.SubItems[3].Text = (view.Weight / 1000d).ToString();
                        lvItem.SubItems[9].Text = view.Time.ToFullString();
                        lvItem.SubItems[7].Text = view.Status.GetDescription();
                        if (view.Status == BillStatus.Success || view.Status == BillStatus.Fail || view.Message.IsNotNull())
                        {
                            lvItem.SubItems[8].Text = view.Message;
                        }
                        else
                        {
                            lvItem.SubItems[8].Text = "";
                        }
                        LvHelper.SetLvColorNew(view, lvItem);
                    }
                }
                // After the loop, ProcessDel receives the full view list and the list view.
                LvHelper.ProcessDel(views, lv);
            }
            lv.EndUpdate();
        }
        #endregion




        private void btnClear_Click(object sender, EventArgs e)
        {
            // Opens the import dialog modally and passes RefreshDGV so the dialog can refresh this
            // list; the using block disposes the dialog afterwards.
            using (var frmImport = new FrmImport(ScanKinds.SiteReceipt, this.User, Basic, ScanService, Device, DataService, RefreshDGV))
            {
                frmImport.ShowDialog();
            }
        }

        private void FrmScanReceiptNew_Resize(object sender, EventArgs e)
        {
            // Columns 1 to 9 are resized on every form resize; column 0 is left alone, so the key
            // column keeps its designer width of 0.
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[1], 18, 0);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[2], 8, 0);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[3], 7, 0);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[4], 6, 0);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[5], 7);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[6], 7);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[7], 8);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[8], 18);
            LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[9], 18);
        }

        /// <summary>
        /// Enter moves focus from length to width to height to the code box. An empty box just
        /// moves on; a value outside 1..1000 is cleared and refocused. For example, 1000 is
        /// accepted and 1000.5 rejected.
        /// </summary>
        private void txt_long_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
            string lWHStr = this.txt_long.Text?.Trim();
            if (string.IsNullOrEmpty(lWHStr))
            {
                txt_width.Focus();
                return;
            }

            double lwhDbl = RecService.GetLWG(lWHStr);
            if (lwhDbl < 1 || lwhDbl > 1000)
            {
                this.txt_long.Clear();
                this.txt_long.Focus();
                return;
            }
            // The box is rewritten with the parsed number, so GetLWH later reads normalised text.
            this.txt_long.Text = lwhDbl.ToString();

            txt_width.Focus();
        }

        private void txt_width_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
            string lWHStr = this.txt_width.Text?.Trim();
            if (string.IsNullOrEmpty(lWHStr))
            {
                txt_height.Focus();
                return;
            }
            double lwhDbl = RecService.GetLWG(lWHStr);
            if (lwhDbl < 1 || lwhDbl > 1000)
            {
                this.txt_width.Clear();
                this.txt_width.Focus();
                return;
            }
            this.txt_width.Text = lwhDbl.ToString();

            txt_height.Focus();
        }

        private void txt_height_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            e.Handled = true;
            string lWHStr = this.txt_height.Text?.Trim();
            if (string.IsNullOrEmpty(lWHStr))
            {
                txtCode.Focus();
                return;
            }

            double lwhDbl = RecService.GetLWG(lWHStr);
            if (lwhDbl < 1 || lwhDbl > 1000)
            {
                this.txt_height.Clear();
                this.txt_height.Focus();
                return;
            }
            this.txt_height.Text = lwhDbl.ToString();
            txtCode.Focus();
        }

        /// <summary>
        /// The same 1..1000 check runs on leaving without moving on; empty boxes are allowed, so
        /// dimensions stay optional. Because Enter moves focus, this also runs on text that was
        /// already normalised.
        /// </summary>
        private void txt_long_Leave(object sender, EventArgs e)
        {
            string lWHStr = this.txt_long.Text?.Trim();
            if (string.IsNullOrEmpty(lWHStr))
            {
                return;
            }

            double lwhDbl = RecService.GetLWG(lWHStr);
            if (lwhDbl < 1 || lwhDbl > 1000)
            {
                this.txt_long.Clear();
                this.txt_long.Focus();
                return;
            }
            this.txt_long.Text = lwhDbl.ToString();
        }

        private void txt_width_Leave(object sender, EventArgs e)
        {
            string lWHStr = this.txt_width.Text?.Trim();
            if (string.IsNullOrEmpty(lWHStr))
            {
                return;
            }
            double lwhDbl = RecService.GetLWG(lWHStr);
            if (lwhDbl < 1 || lwhDbl > 1000)
            {
                this.txt_width.Clear();
                this.txt_width.Focus();
                return;
            }
            this.txt_width.Text = lwhDbl.ToString();
        }

        private void txt_height_Leave(object sender, EventArgs e)
        {
            string lWHStr = this.txt_height.Text?.Trim();
            if (string.IsNullOrEmpty(lWHStr))
            {
                return;
            }
            double lwhDbl = RecService.GetLWG(lWHStr);
            if (lwhDbl < 1 || lwhDbl > 1000)
            {
                this.txt_height.Clear();
                this.txt_height.Focus();
                return;
            }
            this.txt_height.Text = lwhDbl.ToString();
        }

        /// <summary>
        /// Keys refused by ValidateWeightKey are swallowed; if the refused key is Enter, focus
        /// moves to the code box.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
            {
                if (e.KeyChar == '\r')
                {
                    txtCode.Focus();
                }
                e.Handled = true;
                return;
            }
        }

        private void txtWeight_Leave(object sender, EventArgs e)
        {

            // Applies ControlWeightKG to the weight box when focus leaves it.
            ControlWeightKG(this.txtWeight, null);
        }

        /// <summary>
        /// While the pointer is over cbGoods, the combobox itself is registered as an application
        /// message filter; MouseLeave or losing focus removes it.
        /// </summary>
        private void cbGoods_MouseEnter(object sender, System.EventArgs e)
        {
            if (IsAddMessageFilter_Goods)
            {
                return;
            }
            IsAddMessageFilter_Goods = true;
            Application.AddMessageFilter((CxFlatComboboxNoWheel)sender);
        }

        private void cbGoods_MouseLeave(object sender, System.EventArgs e)
        {
            Application.RemoveMessageFilter((CxFlatComboboxNoWheel)sender);
            IsAddMessageFilter_Goods = false;
        }
        private void cbGoods_LostFocus(object sender, System.EventArgs e)
        {
            this.cbGoods_MouseLeave(sender, null);
        }

        /// <summary>
        /// Same registration pattern as cbGoods, using IsAddMessageFilter_Class.
        /// </summary>
        private void cbClass_MouseEnter(object sender, System.EventArgs e)
        {
            if (IsAddMessageFilter_Class)
            {
                return;
            }
            IsAddMessageFilter_Class = true;
            Application.AddMessageFilter((CxFlatComboboxNoWheel)sender);
        }

        private void cbClass_MouseLeave(object sender, System.EventArgs e)
        {
            Application.RemoveMessageFilter((CxFlatComboboxNoWheel)sender);
            IsAddMessageFilter_Class = false;
        }
        private void cbClass_LostFocus(object sender, System.EventArgs e)
        {
            this.cbClass_MouseLeave(sender, null);
        }

        /// <summary>
        /// Unparsable or non-positive entries fall back to 5 seconds: "10" gives 10, while a blank
        /// item parses as 0 and gives 5.
        /// </summary>
        private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tick = 5;
            var tmpTick = Utility.ToInt(comBoxUploadSecond.SelectedItem?.ToString() ?? "", 0);
            if (tmpTick > 0)
            {
                tick = tmpTick;
            }
            XTrace.WriteLine($"SetUploadSeconds: {tick}");
            SetUploadSeconds(tick);
        }

        #region 设备及统计功能
        public ScanStatModel ScanStat()
        {
            // Seconds since the form opened; anything above ten days (864000 seconds) is reported
            // as 0.
            int cost = (int)(System.DateTime.Now - OpenTime).TotalSeconds;
            //大于10天后重新计时
            if (cost > 10 * 1440 * 60)
            {
                cost = 0;
            }
            // ScanCount adds the successful, ready and failed rows; fatal rows are not counted.
            return new ScanStatModel
            {
                Feature = this.Feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }

        public DeviceMonitorScanModel GetDeviceMonitorData()
        {
            // Reports only ready, successful and failed counts, with an empty LinkCode.
            return new DeviceMonitorScanModel
            {
                LinkCode = "",
                UnUploadCount = DataService.Ready,
                UploadedCount = DataService.Success,
                UploadFailCount = DataService.Fail
            };
        }

        #endregion

        #region 历史记录

        public CommonScanFO GetFO()
        {
            // The user is saved only when the box has text and Tag holds the verified tuple; the
            // interval defaults to "5" when nothing is selected.
            var fo = new CommonScanFO();
            if (!string.IsNullOrEmpty(this.tbxRecMan.Text))
            {
                Tuple<string, string> trv = this.tbxRecMan.Tag as Tuple<string, string>;
                if (trv != null)
                {
                    fo.RecUserCode = trv.Item1;
                    fo.RecUserName = trv.Item2;
                }
            }
            fo.Goods = this.cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)this.cbGoods.SelectedItem;
            fo.Classes = this.cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)this.cbClass.SelectedItem;
            fo.UploadTimeTick = int.Parse(this.comBoxUploadSecond.SelectedItem.IsNull() ? "5" : this.comBoxUploadSecond.SelectedItem.ToString());
            return fo;

        }

        public void SetFO(CommonScanFO fo)
        {
            // The user is restored only when both code and name were saved, setting Tag before
            // Text.
            if (!string.IsNullOrEmpty(fo.RecUserCode) && !string.IsNullOrEmpty(fo.RecUserName))
            {
                this.tbxRecMan.Tag = Tuple.Create<string, string>(fo.RecUserCode, fo.RecUserName);
                this.tbxRecMan.Text = fo.RecUserName;
            }
            this.cbGoods.SelectedItem = fo.Goods;
            this.cbClass.SelectedItem = fo.Classes;
            // Selecting the saved interval raises the interval handler again; a value not in the
            // list gives IndexOf -1, leaving no item selected.
            this.comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString() ?? "");
        }
        #endregion

        private void cxbtnReset_Click(object sender, EventArgs e)
        {
            // Resets the DataService counters.
            DataService.ResetCount();
        }

        private void cxFlatBtnExport_Click(object sender, EventArgs e)
        {
            // Export is handled by the base form's ExportData.
            ExportData();
        }

        private void ctxHistory_Click(object sender, EventArgs e)
        {
            // Opens the scan-history dialog provided by the base form.
            ShowScanFromDilaog();
        }
    }
}
