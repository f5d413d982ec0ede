/*
 * Runs the scan screen. The operator picks goods and shift, and can set origin and forward sites,
 * weight and length/width/height; pressing Enter in the code box builds a BillModel, checks it,
 * stores a BillView in DataService and queues the model on ScanService for upload. Upload results
 * come back through ProcessResult, which updates DataService and redraws the list. CircleArr is
 * the shared duplicate guard: a scan adds a key to it and a delete removes that key. Each site box
 * keeps a (code, name) tuple in Tag, which counts only while Text equals the name. Load restores
 * saved options, and Cus_Closing saves them again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Caching;
using NewLife.IO;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.Models;

using KeyEventArgs = System.Windows.Forms.KeyEventArgs;

namespace DRARELOR.Scan.Client.ScanForm
{
	public class FrmCrazyScanComeNew : BaseScanForm, IScanStatHandler, IDeviceMonitor
	{
		/// <summary>
		/// Builds only the controls: no scan service reaches the base, the combo box hover handlers
		/// are not attached, and Setting2 keeps the fresh instance from its field initializer.
		/// </summary>
		public FrmCrazyScanComeNew()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Attaches enter, leave and lost-focus handlers so each combo box is registered as a
		/// message filter only while the pointer is over it.
		/// </summary>
		public FrmCrazyScanComeNew(IScanService scan)
			: base(scan)
		{
			InitializeComponent();
			cbGoods.MouseEnter += new EventHandler(cbGoods_MouseEnter);
			cbGoods.MouseLeave += new EventHandler(cbGoods_MouseLeave);
			cbGoods.LostFocus += new EventHandler(cbGoods_LostFocus);
			cbClass.MouseEnter += new EventHandler(cbClass_MouseEnter);
			cbClass.MouseLeave += new EventHandler(cbClass_MouseLeave);
			cbClass.LostFocus += new EventHandler(cbClass_LostFocus);
			// Replaces the field's new Setting2 with Setting2.Current, so HistoryCount, Overstock,
			// OverstockWarnCount and MinWeight come from the current settings.
			Setting2 = Setting2.Current;
		}

		/// <summary>
		/// Set in Load and read by ScanStat to count the seconds the form has been open.
		/// </summary>
		private DateTime OpenTime;
		/// <summary>
		/// Set at the start of OnBuildModel before any check runs, so it records the source of the
		/// latest attempt even when that attempt fails; ScanStat reports it.
		/// </summary>
		private string LastSource = "";

		/// <summary>
		/// Order matters here: the duplicate ring and the goods and shift lists must exist before
		/// saved options are applied, so SetFO can select restored items.
		/// </summary>
		private void FrmCrazyScanComeNew_Load(object sender, EventArgs e)
		{
			NewLife.Log.XTrace.WriteLine(Feature + "窗体加载");
			OpenTime = GlobalCfg.GetSystemCurrentDate();
			comBoxUploadSecond.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			comBoxUploadSecond.SelectedIndex = 0;
			txtUpSite.Focus();
			// HistoryCount sets the duplicate-ring length only when it lies between 1 and 99999,
			// otherwise 99999 is used; for example 500 gives 500, and 0 or 200000 gives 99999.
			int lengthSize = 99999;
			int size = Setting2.HistoryCount;
			if (size > 0 && size < 100000)
			{
				lengthSize = size;
			}
			CircleArr = new CircleArrHelper(lengthSize);
			BindGoods(cbGoods);
			BindClasses(cbClass);
			CheckDefault_GoodsClasses(cbGoods, cbClass);
			panelLWH.Visible = true;

			// Starts the background marquee loop, which keeps running until panelrolling is
			// disposed.
			ShowLbl();
			// With saved options present, focus moves to the code box instead of the origin-site
			// box, because the sites are already filled in.
			CommonScanFO result = ScanFormHistoryService.Get(Feature);
			if (result != null)
			{
				SetFO(result);
				txtCode.Focus();
			}
			// Special config 6 makes the origin site required; here it only shows the red
			// asterisk, and OnBuildModel enforces it.
			bool isAdd = VenusService.GetSpecialConfig(User.Current.SiteCode, Device.DeviceKey, 6);
			lblUpSiteRequired.Visible = false;
			if (isAdd)
			{
				lblUpSiteRequired.Visible = true;
			}
			ScanService.ShowErrorMsg(labelStart);
		}

		/// <summary>
		/// Returning false cancels the close. Ready plus Fail counts the bills not yet accepted by
		/// the server; Success and Fatal bills never trigger the prompt.
		/// </summary>
		public override bool Cus_Closing()
		{
			int haveBillCount = DataService.Ready + DataService.Fail;
			if (haveBillCount > 0)
			{
				if (MessageBox.Show(
						    $"当前账单中还有{haveBillCount}个件尚未发往服务器，是否确认关闭？",
						    "系统提示",
						    MessageBoxButtons.YesNo,
						    MessageBoxIcon.Question
					    ) == DialogResult.No)
				{
					return false;
				}
			}

			// These undo the subscriptions made in the constructor, once the close is confirmed.
			cbGoods.MouseEnter -= new EventHandler(cbGoods_MouseEnter);
			cbGoods.MouseLeave -= new EventHandler(cbGoods_MouseLeave);
			cbGoods.LostFocus -= new EventHandler(cbGoods_LostFocus);
			cbClass.MouseEnter -= new EventHandler(cbClass_MouseEnter);
			cbClass.MouseLeave -= new EventHandler(cbClass_MouseLeave);
			cbClass.LostFocus -= new EventHandler(cbClass_LostFocus);

			// Saving the options here lets the next Load restore the sites, goods, shift and
			// upload interval through SetFO.
			var fo = GetFO();
			ScanFormHistoryService.Set(Feature, fo);
			SplitFlowSenderProvider.Instance().OnFeedbackAction = null;
			WeightStatic.Dispose();
			return true;
		}

		/// <summary>
		/// The task is neither awaited nor stored; it ends when ShowLabel's loop exits.
		/// </summary>
		public void ShowLbl()
		{
			var t = Task.Run(ShowLabel);
		}

		/// <summary>
		/// Calls GetConfig on the UI thread every 400 ms while panelrolling exists. Any exception,
		/// including one from a panel disposed between the check and the Invoke, ends the loop
		/// silently.
		/// </summary>
		void ShowLabel()
		{
			try
			{
				while (!panelrolling.IsDisposed)
				{
					// InvokeRequired is false while the panel has no window handle yet, so that
					// tick does nothing.
					if (panelrolling.InvokeRequired)
					{
						panelrolling.Invoke(new show(GetConfig));
					}
					Thread.Sleep(400);
				}
			}
			catch
			{
			}
		}

		delegate void show();

		/// <summary>
		/// Picks the banner text and moves the marquee one step. When Overstock is not 1, textstr
		/// and rolling keep their last values: at first the default banner, not scrolling.
		/// </summary>
		void GetConfig()
		{
			try
			{
				if (Setting2.Overstock == 1)
				{
					int fail = DataService.Fail;
					int Ready = DataService.Ready;
					int sumValue = fail + Ready;
					int WarnCount = Setting2.OverstockWarnCount;
					// Example: Fail 3 plus Ready 97 gives 100; with OverstockWarnCount 100 the
					// warning shows and scrolling starts.
					if (sumValue >= WarnCount)
					{
						textstr = sumValue + "件单号已存满，请先退件保存后清空账单！";
						rolling = true;
					}
					else
					{
						// Under the limit the banner is cleared and both labels go back to their
						// start positions, ready for the next warning.
						textstr = "";
						labelStart.Left = 0;
						labelEnd.Left = panelrolling.Width;
						rolling = false;
					}
				}
				labelStart.Text = textstr;
				labelEnd.Text = "";
				// Each tick moves labelStart 10 px left, and labelEnd follows one panel width to
				// its right. Once labelStart has fully left the left edge it jumps to labelEnd's
				// spot. Example: a 900 px panel with labelStart at 4 gives -6 and labelEnd at 894
				// after one tick.
				if (rolling)
				{
					labelEnd.Text = textstr;
					labelStart.Left -= 10;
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
				NewLife.Log.XTrace.WriteException(ex);
			}
		}

		/// <summary>
		/// Whether the banner scrolls; only GetConfig sets it.
		/// </summary>
		bool rolling;
		/// <summary>
		/// Banner text that GetConfig writes into labelStart each tick; it becomes the overstock
		/// warning or an empty string.
		/// </summary>
		private string textstr = "全网扫描立体测量安检一体机！";
		private Setting2 Setting2 = new Setting2();
		/// <summary>
		/// Rule1 filters typed characters: a rejected non-control key is swallowed, and a rejected
		/// control key passes through; either way the method returns before the scan step.
		/// </summary>
		private void TxtBillCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!InputTBXHelper.Rule1(e.KeyChar))
			{
				e.Handled = !char.IsControl(e.KeyChar);
				return;
			}
			// A blank box or an unset time (a default DateTime is year 1) marks this key as the
			// first of a new code, so the start time is taken here.
			if (StringHelper.IsNullOrEmpty(txtCode.Text) || _KeyPressStart.Year < 2000)
			{
				_KeyPressStart = DateTime.Now;// 如果中途有刷新控件的操作，可能期间输入会停顿较长时间，要避免此情况导致时间过短
			}

			//这段代码不能移动位置，因为是整个扫描流程的入口，如果异常回抛了，则后面的代码就不会走
			if (e.KeyChar != '\r')
			{
				return;
			}
			// Marking Enter handled stops the text box from processing it after the scan has run.
			e.Handled = true;
			try
			{
				// Only Source is set; OnBuildModel reads the code from txtCode when the model's
				// Code is empty.
				BillModel billModel = new BillModel()
								  {
									  Source = Models.InputTriggerSource.Enter.ToString()
								  };
				//扫描账单
				BuildModel(billModel);
				//每次调用BuildModel后，均要根据规则清空条码文本框
				txtCode.Clear();
			}
			catch (Exception ex)
			{
				// The box is cleared only on success, so a rejected code stays in the box, where
				// the operator can correct it.
				NewLife.Log.XTrace.WriteLine(txtCode.Text + ",异常：" + ex.Message);
				// A ControlException names the control to return to: a message box shows only when
				// it asks for one, and a plain flat text box also gets its text selected.
				if (ex is ControlException)
				{
					//显示消息框
					if (((ControlException)ex).ShowMsgBox)
					{
						MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}

					//如果控件类型是CxFlatUI.CxFlatTextBox【非自动匹配的TextBox】
					if (((ControlException)ex).Control is CxFlatUI.CxFlatTextBox)
					{
						var textBox = ((ControlException)ex).Control as CxFlatUI.CxFlatTextBox;
						textBox.SelectAll();
						textBox.Focus();
					}
					else
					{
						((ControlException)ex).Control.Focus();
					}
				}
				else
				{
					// Any other exception always shows a message box and reselects the whole code,
					// so the next scan overwrites it.
					MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtCode.SelectAll();
					txtCode.Focus();
				}
			}
		}

		/// <summary>
		/// Returns null without an error when the model is null or the code is blank. The checks
		/// run in this order: shift, goods, duplicate, bill rule, site range, required origin site.
		/// The duplicate key is recorded only after every check passes.
		/// </summary>
		protected override BillView OnBuildModel(BillModel model)
		{
			if (model == null) return null;
			//校验单号规则
			string billCode = model.Code?.Trim();
			if (StringHelper.IsNullOrEmpty(billCode))
			{
				billCode = txtCode.Text?.Trim();
			}
			if (StringHelper.IsNullOrWhiteSpace(billCode)) return null;

			// The cleaned code is the value shown, logged, used as the duplicate key and stored on
			// the model.
			billCode = InputTBXHelper.ReplaceUnsafeCharacter(billCode);
			lblCode.Text = $@"({billCode})";
			NewLife.Log.XTrace.WriteLine($"单号：{billCode},重量：{model.Weight},airInput:{model.Id},来源：{model.Source}");

			LastSource = model.Source;

			DRARELORBasicVO classObj = cbClass.SelectedItem as DRARELORBasicVO;
			if (classObj == null)
			{
				// The shift is checked before the goods, so when both are missing only the shift
				// message appears.
				throw CreateError(model.Source, txtCode, billCode, 503, "", "请选择班次！", true, true);
			}
			DRARELORBasicVO goodsObj = cbGoods.SelectedItem as DRARELORBasicVO;
			if (goodsObj == null)
			{
				throw CreateError(model.Source, txtCode, billCode, 503, "", "请选择货物！", true, true);
			}
			// The key combines Feature and the code; btnDelete builds the same key to remove it,
			// so a deleted bill can be scanned again.
			string circleItem = CommonTools.GetCircleItem(Feature, billCode);
			if (CircleArr.Contains(circleItem))
			{
				throw CreateError(model.Source, txtCode, billCode, 500, "已扫描过该单号！", "已扫描过该单号！", false, true);
			}
			// Item1 false raises the rule-violation error. Item1 true with Item2 false raises the
			// not-this-site error. Only both true goes on.
			var regexResult = BaseDataUtil.CheckBillRules2(billCode, GlobalCfg.Regex);
			//账单非法，直接抛异常
			if (!regexResult.Item1)
			{
				throw CreateError(model.Source, txtCode, billCode, 500, "", "单号" + billCode + "违反规则", true, false);
			}
			//账单非法或账单不在本网点范围，直接忽略
			if (regexResult.Item1 && !regexResult.Item2)
			{
				throw CreateError(model.Source, txtCode, billCode, 500, "", "单号" + billCode + "不属于本网点", true, true);
			}
			string linkCode = "";
			string linkName = "";
			// The origin site counts only when the Tag tuple has both parts and its name equals
			// the box text, ignoring case; for example, typing a new name after a lookup without
			// pressing Enter leaves linkCode empty.
			if (!StringHelper.IsNullOrEmpty(txtUpSite.Text))
			{
				var upsite = txtUpSite.Tag as Tuple<string, string>;
				if (upsite != null && !StringHelper.IsNullOrEmpty(upsite.Item1) && !StringHelper.IsNullOrEmpty(upsite.Item2))
				{
					if (StringHelper.EqualIgnoreCase(upsite.Item2, txtUpSite.Text))
					{
						linkCode = upsite.Item1?.Trim();
						linkName = upsite.Item2;
					}
				}
			}

			string endCode = "";
			string endName = "";
			// The destination site follows the same Tag and Text matching rule as the origin site.
			if (!StringHelper.IsNullOrEmpty(tbxTargetSite.Text))
			{
				var endSite = tbxTargetSite.Tag as Tuple<string, string>;
				if (endSite != null && !StringHelper.IsNullOrEmpty(endSite.Item1) && !StringHelper.IsNullOrEmpty(endSite.Item2))
				{
					if (StringHelper.EqualIgnoreCase(endSite.Item2, tbxTargetSite.Text))
					{
						endCode = endSite.Item1;
						endName = endSite.Item2;
					}
				}
			}
			// Runs after the site lookup, so a typed but unconfirmed origin site still fails this
			// required check.
			if (VenusService.GetSpecialConfig(User.Current.SiteCode, Device.DeviceKey, 6)
				&& linkCode.IsNull())
			{
				throw CreateError(model.Source, txtCode, billCode, 500, "", "单号" + billCode + "类型对应的始发网点编码转发网点编码为空，请选择转发网点！", true, false);
			}
			// Codes from the AutoComplete source are not recorded, so a later Enter scan of the
			// same code is not rejected as a duplicate.
			if (!model.Source.EqualIgnoreCase(InputTriggerSource.AutoComplete.ToString()))
			{
				CircleArr.Add(circleItem);
			}
			// Owner is the code itself for bag codes and empty otherwise.
			string owner = BaseDataUtil.IsBagBillCode(billCode, GlobalCfg.Regex) ? billCode : "";
			model.Code = billCode;
			model.Kind = ScanKinds.Normal;
			model.LinkCode = linkCode;
			model.Owner = owner.Trim();
			model.EndCode = endCode?.Trim();
			// Device-supplied weight info is applied first; the weight box is read only when that
			// leaves Weight zero or negative.
			SetModelWeightExtendInfo(model, txtWeight.Enabled, txtWeight.Text);
			if (model.Weight <= 0)
			{
				//兼容条码枪有重量的情况（按合同规则是不可能存在的）
				model.Weight = GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000d);
			}
			if (StringHelper.IsNullOrEmpty(model.LWH))
			{
				model.LWH = GetLWH(txt_long.Text, txt_width.Text, txt_height.Text);
			}
			model.Time = GlobalCfg.GetSystemCurrentDate();
			model.Goods = goodsObj.Code.Trim();
			model.Class = classObj.Code.Trim();
			model.ClassType = classObj.Code.Trim();

			//使用重量校准器先校准重量
			if (!model.Source.EqualIgnoreCase(nameof(InputTriggerSource.ImpMBBill)))
			{
				model.Weight = GetWeightValue(model.Weight, Setting2.MinWeight * 1000d);
			}

			// Display names are set here; Copy then fills the view from the model, and EndName is
			// added only when an end code came through.
			BillView view = new BillView()
						{
							UserName = null,
							LinkName = linkName,
							GoodsName = goodsObj.Name,
							ClassName = classObj.Name
						};

			// The Id must be set before Copy and before DataService.Add, because BindView keys
			// each list row by this Id's string.
			model.Id = ScanService.CreateId();
			view.Copy(model);
			if (!StringHelper.IsNullOrEmpty(view.EndCode))
			{
				view.EndName = endName;
			}
			// The view goes into DataService before the model is queued, so the row exists when an
			// upload result for it arrives.
			DataService.Add(view);
			ScanService.AddToQueue(model);
			RefreshDGV();

			DRARELOR.Scan.Client.Common.SoundAlert.PlayCrazyRightSound();

			return view;
		}

		/// <summary>
		/// The base handles the result first; the list is redrawn only when DataService.Apply
		/// reports at least one bill changed.
		/// </summary>
		public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
		{
			base.ProcessResult(status, bills, results);
			int updatedCount = DataService.Apply(status, results);
			if (updatedCount > 0)
			{
				RefreshDGV();
			}
		}

		/// <summary>
		/// The four counters come from DataService before the rows are rebound.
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
					new MethodInvoker(() => BindView(views)).Invoke();
				}
				else
				{
					BindView(views);
				}
			}
			catch (Exception e)
			{
				NewLife.Log.XTrace.WriteException(e);
			}
		}
		/// <summary>
		/// Finds each row by Id and inserts a new row at index i, so new rows follow the order of
		/// views. Subitems run: 0 Id, 1 code, 2 weight, 3 time, 4 destination, 5 origin, 6 LWH, 7
		/// goods, 8 shift, 9 status, 10 message, matching the designer's column order.
		/// </summary>
		private void BindView(IList<BillView> views)
		{
			CXListView lv = listView1;
			lv.BeginUpdate();
			if (views != null)
			{
				for (int i = 0; i < views.Count; i++)
				{
					var obj = views[i];
					string key = obj.Id.ToString();
					var q = lv.Items.Find(key, false);
					var item = q == null ? null : q.FirstOrDefault();
					if (item == null)
					{
						item = lv.Items.Insert(i, key, key, null);
						item.SubItems.Add(obj.Code);
						// Weight is stored in thousandths of a kilogram; for example, 1250 shows
						// as 1.25.
						item.SubItems.Add($"{obj.Weight / 1000.0}");
						item.SubItems.Add(obj.Time.ToFullString());
						item.SubItems.Add(StringHelper.IsNullOrEmpty(obj.EndCode) ? "" : obj.EndName + "(" + obj.EndCode + ")");
						item.SubItems.Add(StringHelper.IsNullOrEmpty(obj.LinkCode) ? "" : obj.LinkName + "(" + obj.LinkCode + ")");
						item.SubItems.Add(obj.LWH);
						item.SubItems.Add(obj.GoodsName);
						item.SubItems.Add(obj.ClassName);
						item.SubItems.Add(EnumHelper.GetDescription(obj.Status));
						item.SubItems.Add(obj.Message ?? "");
						item.Tag = obj;
					}
					else
					{
						item.SubItems[2].Text = $"{obj.Weight / 1000.0}";
						item.SubItems[3].Text = obj.Time.ToFullString();
						item.SubItems[9].Text = EnumHelper.GetDescription(obj.Status);
						// The message column is filled for success, for errors, or whenever a
						// message exists, and is blanked otherwise, so old text does not linger.
						if (obj.Status == BillStatus.UploadSuccess || obj.Status == BillStatus.Error || obj.Message.IsNotNull())
						{
							item.SubItems[10].Text = obj.Message;
						}
						else
						{
							item.SubItems[10].Text = "";
						}
						LvHelper.SetLvColorNew(obj, item);
					}
				}
				LvHelper.ProcessDel(views, lv);
			}
			lv.EndUpdate();
		}

		/// <summary>
		/// Enter resolves the typed origin site. A blank box clears Tag and moves on. Text that
		/// already matches Tag skips the lookup. A successful lookup replaces Text with the site
		/// name and stores (code, name) in Tag. A failure clears both and keeps focus here.
		/// </summary>
		private void txtUpSite_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}
			e.Handled = true;
			var tbx = txtUpSite;
			var fouceTo = txtCode;
			var escapeTo = txtCode;
			var text = tbx.Text?.Trim();
			if (StringHelper.IsNullOrEmpty(text))
			{
				tbx.Text = "";
				tbx.Tag = null;
				fouceTo?.Focus();
				return;
			}
			var dataSource = tbx.Tag as Tuple<string, string>;
			if (dataSource != null && StringHelper.EqualIgnoreCase(dataSource.Item2, text))
			{
				escapeTo?.SelectAll();
				escapeTo?.Focus();
				return;
			}
			try
			{
				var siteArrearsVO = new ClientData.Models.SiteArrearsVO
				{
					Feature = Feature,
					PreviewCode = text,
					isBlance = true
				};

				// The origin lookup sends isBlance true; the destination lookup sends false.
				var site = SiteService.GetSiteInfo(Basic, siteArrearsVO);

				if (site == null || StringHelper.IsNullOrEmpty(site.Code) || StringHelper.IsNullOrEmpty(site.Name))
				{
					throw new Exception("获取网点的信息不完整！");
				}
				if (!site.Ok)
				{
					throw new Exception(site.Msg);
				}
				tbx.Text = site.Name;
				tbx.Tag = Tuple.Create(site.Code, site.Name);
				escapeTo?.SelectAll();
				escapeTo?.Focus();
			}
			catch (Exception ex)
			{
				NewLife.Log.XTrace.WriteException(ex);
				MBOX.ShowForBasicData(ex.Message, "获取网点的信息");
				tbx.Text = "";
				tbx.Tag = null;
				tbx.Focus();
			}
		}

		/// <summary>
		/// Every key release queries sites matching the trimmed text and fills the dropdown. Each
		/// entry is the name and code joined by two spaces, plus the disabled tag when Enable is 0,
		/// for example "A  100  （已停用）".
		/// </summary>
		private void txtUpSite_KeyUp(object sender, KeyEventArgs e)
		{
			if (!(sender is TextBox textbox))
			{
				return;
			}
			string text = textbox.Text?.Trim() ?? "";
			if (text.Length < 1)
			{
				return;
			}
			var tbx = txtUpSite;

			var sites = BisManService.GetSiteByParam(Basic, text);
			tbx.MinScrollHeight = 150;
			if (sites == null || sites.Count == 0)
			{
				tbx.BindingMaps = null;
				tbx.DataSource = null;
				return;
			}
			tbx.SplitString = "  ";
			tbx.DataSource = sites;
			// ToDictionary throws on a repeated SiteCode, so the Distinct comparer must fold sites
			// that share a code.
			tbx.BindingMaps = sites.Distinct(new ClientData.Models.VO.BaseSiteVO()).Select(item =>
			{
				return new KeyValuePair<string, string>(item.SiteCode, item.SiteName + tbx.SplitString + item.SiteCode
				                                                                     + (item.Enable == 0 ? ("" + tbx.SplitString + "（已停用）") : ""));
			}).ToDictionary(x => x.Key, x => x.Value);
		}

		/// <summary>
		/// On leave, text survives only when it equals the name held in Tag; otherwise both are
		/// cleared, so a half-typed name never reaches OnBuildModel.
		/// </summary>
		private void TxtUpSite_Leave(object sender, EventArgs e)
		{
			var tbx = txtUpSite;
			string text = tbx.Text?.Trim() ?? "";
			tbx.Text = text;
			if (!StringHelper.IsNullOrEmpty(text))
			{
				var dataSource = tbx.Tag as Tuple<string, string>;
				if (dataSource != null && StringHelper.EqualIgnoreCase(dataSource.Item2, text))
				{
					return;
				}
			}
			tbx.Text = "";
			tbx.Tag = null;
		}


		/// <summary>
		/// Mirrors the origin-site Enter handling for the destination box, but sends isBlance
		/// false.
		/// </summary>
		private void txtTargetSite_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}
			e.Handled = true;
			var tbx = tbxTargetSite;
			var fouceTo = txtCode;
			var escapeTo = txtCode;
			var text = tbx.Text?.Trim();
			if (StringHelper.IsNullOrEmpty(text))
			{
				tbx.Text = "";
				tbx.Tag = null;
				fouceTo?.Focus();
				return;
			}
			var dataSource = tbx.Tag as Tuple<string, string>;
			if (dataSource != null && StringHelper.EqualIgnoreCase(dataSource.Item2, text))
			{
				escapeTo?.SelectAll();
				escapeTo?.Focus();
				return;
			}
			try
			{
				var siteArrearsVO = new ClientData.Models.SiteArrearsVO
				{
					PreviewCode = text,
					isBlance = false,
					Feature = Feature
				};
				var site = SiteService.GetSiteInfo(Basic, siteArrearsVO);

				if (site == null || StringHelper.IsNullOrEmpty(site.Code) || StringHelper.IsNullOrEmpty(site.Name))
				{
					throw new Exception("获取网点的信息不完整！");
				}
				if (!site.Ok)
				{
					throw new Exception(site.Msg);
				}
				tbx.Text = site.Name;
				tbx.Tag = Tuple.Create(site.Code, site.Name);
				escapeTo?.SelectAll();
				escapeTo?.Focus();
			}
			catch (Exception ex)
			{
				NewLife.Log.XTrace.WriteException(ex);
				MBOX.ShowForBasicData(ex.Message, "获取网点的信息");
				tbx.Text = "";
				tbx.Tag = null;
				tbx.Focus();
			}
		}

		private void tbxTargetSite_KeyUp(object sender, KeyEventArgs e)
		{
			if (!(sender is TextBox textbox))
			{
				return;
			}
			string text = textbox.Text?.Trim() ?? "";
			if (text.Length < 1)
			{
				return;
			}
			var tbx = tbxTargetSite;

			var sites = BisManService.GetSiteByParam(Basic, text);
			tbx.MinScrollHeight = 150;
			if (sites == null || sites.Count == 0)
			{
				tbx.BindingMaps = null;
				tbx.DataSource = null;
				return;
			}
			// The destination dropdown separates name and code with four spaces instead of two.
			tbx.SplitString = "    ";
			tbx.DataSource = sites;
			tbx.BindingMaps = sites.Distinct(new ClientData.Models.VO.BaseSiteVO()).Select(item =>
			{
				return new KeyValuePair<string, string>(item.SiteCode, item.SiteName + tbx.SplitString + item.SiteCode
				                                                                     + (item.Enable == 0 ? ("" + tbx.SplitString + "（已停用）") : ""));
			}).ToDictionary(x => x.Key, x => x.Value);
		}

		private void TxtTargetSite_Leave(object sender, EventArgs e)
		{
			var tbx = tbxTargetSite;
			string text = tbx.Text?.Trim() ?? "";
			tbx.Text = text;
			if (!StringHelper.IsNullOrEmpty(text))
			{
				var dataSource = tbx.Tag as Tuple<string, string>;
				if (dataSource != null && StringHelper.EqualIgnoreCase(dataSource.Item2, text))
				{
					return;
				}
			}
			tbx.Text = "";
			tbx.Tag = null;
		}

		/// <summary>
		/// The notice always shows; the import dialog opens only when ExistSubMenu accepts this
		/// form's title. It receives RefreshDGV, so imported bills can redraw this list.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			MBOX.Show("扫描模式根据账单模式设定，请修改账单模式为符合要求的模式进行导入");
			if (MainFormNewService.ExistSubMenu(Text))
			{
				using (var frmImport = new FrmImport(ScanKinds.Normal, User, Basic, ScanService, Device, DataService, RefreshDGV))
				{
					frmImport.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Enter steps through length, width, height, then the code box. A blank box just moves on;
		/// GetLWG results from 1 to 1000 are written back, and anything else clears the box and
		/// keeps focus for re-entry.
		/// </summary>
		private void txt_long_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}
			e.Handled = true;

			string txt_long_text = txt_long.Text?.Trim();
			if (StringHelper.IsNullOrEmpty(txt_long_text))
			{
				txt_width.Focus();
				return;
			}
			var result = RecService.GetLWG(txt_long_text);
			if (result < 1 || result > 1000)
			{
				txt_long.Clear();
				txt_long.Focus();
				return;
			}
			txt_long.Text = result.ToString();
			txt_width.Focus();
		}

		private void txt_width_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}
			e.Handled = true;

			string text1 = txt_width.Text?.Trim();
			if (StringHelper.IsNullOrEmpty(text1))
			{
				txt_height.Focus();
				return;
			}
			var result = RecService.GetLWG(text1);
			if (result < 1 || result > 1000)
			{
				txt_width.Clear();
				txt_width.Focus();
				return;
			}
			txt_width.Text = result.ToString();
			txt_height.Focus();
		}

		private void txt_height_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}
			e.Handled = true;

			string text1 = txt_height.Text?.Trim();
			if (StringHelper.IsNullOrEmpty(text1))
			{
				txtCode.Focus();
				return;
			}
			var result = RecService.GetLWG(text1);
			if (result < 1 || result > 1000)
			{
				txt_height.Clear();
				txt_height.Focus();
				return;
			}
			txt_height.Text = result.ToString();
			txtCode.Focus();
		}

		/// <summary>
		/// On leave, the same 1 to 1000 check applies without moving focus on success; a blank box
		/// is allowed.
		/// </summary>
		private void txt_long_Leave(object sender, EventArgs e)
		{
			var text1 = txt_long.Text?.Trim();
			if (StringHelper.IsNullOrEmpty(text1))
			{
				return;
			}
			var result = RecService.GetLWG(text1);
			if (result < 1 || result > 1000)
			{
				txt_long.Clear();
				txt_long.Focus();
				return;
			}
			txt_long.Text = result.ToString();
		}

		private void txt_width_Leave(object sender, EventArgs e)
		{
			var text1 = txt_width.Text?.Trim();
			if (StringHelper.IsNullOrEmpty(text1))
			{
				return;
			}
			var result = RecService.GetLWG(text1);
			if (result < 1 || result > 1000)
			{
				txt_width.Clear();
				txt_width.Focus();
				return;
			}
			txt_width.Text = result.ToString();
		}

		private void txt_height_Leave(object sender, EventArgs e)
		{
			var text1 = txt_height.Text?.Trim();
			if (StringHelper.IsNullOrEmpty(text1))
			{
				return;
			}
			var result = RecService.GetLWG(text1);
			if (result < 1 || result > 1000)
			{
				txt_height.Clear();
				txt_height.Focus();
				return;
			}
			txt_height.Text = result.ToString();
		}

		/// <summary>
		/// Keys that ValidateWeightKey rejects are swallowed; a rejected Enter also sends focus to
		/// the code box.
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
			ControlWeightKG(txtWeight);
		}

		/// <summary>
		/// Only columns 1 to 10 are resized; column 0 keeps the designer width of 0, which hides
		/// the Id key.
		/// </summary>
		private void FrmScanComeNew_Resize(object sender, EventArgs e)
		{
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[1], 16);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[2], 7);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[3], 20);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[4], 7);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[5], 8);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[6], 8);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[7], 8);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[8], 8);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[9], 8);
			LvHelper.SetLvColumnWidth(listView1, listView1.Columns[10], 18);
		}

		/// <summary>
		/// Acts on the first selected row only. Uploaded bills are refused. Any other bill loses
		/// its duplicate key, its stored model and its DataService entry before the list is
		/// redrawn.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			ListViewItem item = listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();

			if (item == null) return;

			if (MessageBox.Show("确认删除该账单么?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				var msc = new BillInfoService();

				try
				{
					var view = item.Tag as BillView;
					if (view != null)
					{
						var i = 0;
						DeleteBillReqModel req = null;
						if (view.Status == BillStatus.UploadSuccess)
						{
							MBOX.Show("已发送服务器的账单不能再删除！");
							return;
						}
						else
						{
							var circle = CommonTools.GetCircleItem(Feature, view.Code);
							CircleArr.Remove(circle);
							BillOperationService.DeleteModel(new BillModel() { Id = view.Id, Code = view.Code });
							DataService.Remove(view);
						}
						RefreshDGV();
						NewLife.Log.XTrace.WriteLine($"GetDelCode 调用次数{i}，GetDelCode 入参：{JsonNetHelper.SerializeObject(req)}");
					}
				}
				catch (Exception ex)
				{
					NewLife.Log.XTrace.WriteException(new Exception($"删除账单用json对象解析异常:{ex}"));
					MessageBox.Show("删除账单异常", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = listView1.SelectedItems;
			if (items.Count <= 0) return;

			var item = items.Cast<ListViewItem>().FirstOrDefault();
		}

		private void label5_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Seconds since Load; anything above 864000 (ten days) is reported as 0. ScanCount adds
		/// Success, Ready and Fail but leaves out Fatal.
		/// </summary>
		public ScanStatModel ScanStat()
		{
			int cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
			if (cost > 864000) cost = 0;
			return new ScanStatModel
			{
				Feature = Feature,
				Cost = cost,
				ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
				Source = LastSource ?? ""
			};
		}

		/// <summary>
		/// LinkCode comes straight from Tag, even when the box text no longer matches it.
		/// </summary>
		public DeviceMonitorScanModel GetDeviceMonitorData()
		{
			string PreSiteCode = "";
			var site = txtUpSite.Tag as Tuple<string, string>;
			if (site != null)
			{
				PreSiteCode = site.Item1;
			}
			return new DeviceMonitorScanModel
			{
				LinkCode = PreSiteCode,
				UnUploadCount = DataService.Ready,
				UploadedCount = DataService.Success,
				UploadFailCount = DataService.Fail
			};
		}

		/// <summary>
		/// A site is saved only when its box has text and a Tag tuple. With no interval selected, 3
		/// is saved.
		/// </summary>
		public CommonScanFO GetFO()
		{
			var result = new CommonScanFO();
			if (!StringHelper.IsNullOrEmpty(txtUpSite.Text))
			{
				var upsite = txtUpSite.Tag as Tuple<string, string>;
				if (upsite != null)
				{
					result.PreSiteCode = upsite.Item1;
					result.PreSiteName = upsite.Item2;
				}
			}
			if (!StringHelper.IsNullOrEmpty(tbxTargetSite.Text))
			{
				var targetsite = tbxTargetSite.Tag as Tuple<string, string>;
				if (targetsite != null)
				{
					result.TargetSiteCode = targetsite.Item1;
					result.TargetSiteName = targetsite.Item2;
				}
			}
			result.Goods = cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbGoods.SelectedItem;
			result.Classes = cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)cbClass.SelectedItem;
			result.UploadTimeTick = Convert.ToInt32(comBoxUploadSecond.SelectedItem.IsNull() ? "3" : comBoxUploadSecond.SelectedItem.ToString()); ;
			return result;
		}

		/// <summary>
		/// Tag is set before Text, so a restored site passes the Tag and Text match in
		/// OnBuildModel. An UploadTimeTick missing from the list gives index -1, which leaves no
		/// interval selected.
		/// </summary>
		public void SetFO(CommonScanFO fo)
		{
			if (!StringHelper.IsNullOrEmpty(fo.PreSiteCode) && !StringHelper.IsNullOrEmpty(fo.PreSiteName))
			{
				txtUpSite.Tag = Tuple.Create(fo.PreSiteCode, fo.PreSiteName);
				txtUpSite.Text = fo.PreSiteName;
			}
			if (!StringHelper.IsNullOrEmpty(fo.TargetSiteCode) && !StringHelper.IsNullOrEmpty(fo.TargetSiteName))
			{
				tbxTargetSite.Tag = Tuple.Create(fo.TargetSiteCode, fo.TargetSiteName);
				tbxTargetSite.Text = fo.TargetSiteName;
			}
			cbGoods.SelectedItem = fo.Goods;
			cbClass.SelectedItem = fo.Classes;
			comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString() ?? "");
		}

		/// <summary>
		/// 是否增加了检测鼠标滚轮事件
		/// </summary>
		bool IsAddMessageFilter_Goods = false;
		/// <summary>
		/// The flag stops the combo box from being registered twice while the pointer stays over
		/// it; the combo box itself becomes an application-wide message filter.
		/// </summary>
		private void cbGoods_MouseEnter(object sender, EventArgs e)
		{
			if (IsAddMessageFilter_Goods)
			{
				return;
			}
			else
			{
				IsAddMessageFilter_Goods = true;
			}
			Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
		}
		/// <summary>
		/// Removes the filter and resets the flag, so the next enter registers it again. LostFocus
		/// calls this too, which drops the filter when focus moves away while the pointer is still
		/// over the box.
		/// </summary>
		private void cbGoods_MouseLeave(object sender, EventArgs e)
		{
			Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
			IsAddMessageFilter_Goods = false;
		}
		/// <summary>
		/// 失去焦点则取消鼠标检测
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbGoods_LostFocus(object sender, EventArgs e)
		{
			cbGoods_MouseLeave(sender, null);
		}

		/// <summary>
		/// 是否增加了检测鼠标滚轮事件
		/// </summary>
		bool IsAddMessageFilter_Class = false;
		/// <summary>
		/// Same single registration guarded by its own flag, so the shift box and the goods box
		/// never share state.
		/// </summary>
		private void cbClass_MouseEnter(object sender, EventArgs e)
		{
			if (IsAddMessageFilter_Class)
			{
				return;
			}
			else
			{
				IsAddMessageFilter_Class = true;
			}
			Application.AddMessageFilter(sender as CxFlatComboboxNoWheel);
		}
		private void cbClass_MouseLeave(object sender, EventArgs e)
		{
			Application.RemoveMessageFilter(sender as CxFlatComboboxNoWheel);
			IsAddMessageFilter_Class = false;
		}
		/// <summary>
		/// 失去焦点则取消鼠标检测
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbClass_LostFocus(object sender, EventArgs e)
		{
			cbClass_MouseLeave(sender, null);
		}

		/// <summary>
		/// A selected interval that does not parse to a positive number falls back to 5; each
		/// change, including those made in Load and SetFO, is passed to SetUploadSeconds.
		/// </summary>
		private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
		{
			int second = 5;
			int second1 = (comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt();
			if (second1 > 0)
			{
				second = second1;
			}
			NewLife.Log.XTrace.WriteLine($"选择发送账单间隔时间：{second}");
			SetUploadSeconds(second);
		}

		private void cxbtnReset_Click(object sender, EventArgs e)
		{
			DataService.ResetCount();
		}

		private void cxFlatBtnExport_Click(object sender, EventArgs e)
		{
			ExportData();
		}

		/// <summary>
		/// 打开历史记录
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ctxHistory_Click(object sender, EventArgs e)
		{
			ShowScanFromDilaog();
		}

		/// <summary>
		///  Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 设计器代码

		/// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblUploadFail;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label lblUnUpload;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblUploaded;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel1;
		private CxFlatUI.CxFlatTextBox txt_height;
		private CxFlatUI.CxFlatTextBox txt_width;
		private CxFlatUI.CxFlatTextBox txt_long;
		private System.Windows.Forms.Label label10;
		private CxFlatUI.Controls.CXListView listView1;
		private System.Windows.Forms.ColumnHeader col序号;
		private System.Windows.Forms.ColumnHeader col单号;
		private System.Windows.Forms.ColumnHeader col上一站;
		private System.Windows.Forms.ColumnHeader col重量;
		private System.Windows.Forms.ColumnHeader col长宽高;
		private System.Windows.Forms.ColumnHeader col扫描时间;
		private System.Windows.Forms.ColumnHeader col货物;
		private System.Windows.Forms.ColumnHeader col班次;
		private System.Windows.Forms.ColumnHeader col状态;
		private System.Windows.Forms.ColumnHeader col内容;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Panel panel12;
		private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbClass;
		private System.Windows.Forms.Label label5;
		private DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel cbGoods;
		private System.Windows.Forms.Label label4;
		private CxFlatUI.CxFlatTextBox txtWeight;
		private System.Windows.Forms.Label label19;
		private CxFlatUI.CxFlatTextBox txtCode;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label1;
		private CxFlatUI.CxAutoCompleteTextBox txtUpSite;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panelLWH;
		private CxFlatUI.Controls.CxFlatButton btnDelete;
		private System.Windows.Forms.Panel panelrolling;
		private System.Windows.Forms.Label labelEnd;
		private System.Windows.Forms.Label labelStart;
		private CxFlatUI.CxAutoCompleteTextBox tbxTargetSite;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ColumnHeader colTargetSite;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label17;
		/// <summary>
		/// Offers upload intervals of 1, 3, 5, 10 and 15 seconds; Load selects the first, and SetFO
		/// may replace it with the saved one.
		/// </summary>
		private System.Windows.Forms.ComboBox comBoxUploadSecond;
		private System.Windows.Forms.Label label15;
		private CxFlatUI.Controls.CxFlatButton cxbtnReset;
		private System.Windows.Forms.Label lblUpSiteRequired;
		private CxFlatUI.Controls.CxFlatButton cxFlatBtnExport;
		private System.Windows.Forms.Label lblUploadFatal;
		private System.Windows.Forms.Label label3;
		private CxFlatUI.Controls.CxFlatButton ctxHistory;
		private System.Windows.Forms.Label lblCode;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblUploadFail = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.lblUnUpload = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.listView1 = new CxFlatUI.Controls.CXListView();
			this.col序号 = new System.Windows.Forms.ColumnHeader();
			this.col单号 = new System.Windows.Forms.ColumnHeader();
			this.col重量 = new System.Windows.Forms.ColumnHeader();
			this.col扫描时间 = new System.Windows.Forms.ColumnHeader();
			this.colTargetSite = new System.Windows.Forms.ColumnHeader();
			this.col上一站 = new System.Windows.Forms.ColumnHeader();
			this.col长宽高 = new System.Windows.Forms.ColumnHeader();
			this.col货物 = new System.Windows.Forms.ColumnHeader();
			this.col班次 = new System.Windows.Forms.ColumnHeader();
			this.col状态 = new System.Windows.Forms.ColumnHeader();
			this.col内容 = new System.Windows.Forms.ColumnHeader();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelrolling = new System.Windows.Forms.Panel();
			this.ctxHistory = new CxFlatUI.Controls.CxFlatButton();
			this.cxFlatBtnExport = new CxFlatUI.Controls.CxFlatButton();
			this.labelEnd = new System.Windows.Forms.Label();
			this.labelStart = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblUploadFatal = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblUploaded = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblUpSiteRequired = new System.Windows.Forms.Label();
			this.tbxTargetSite = new CxFlatUI.CxAutoCompleteTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panelLWH = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.txt_long = new CxFlatUI.CxFlatTextBox();
			this.txt_width = new CxFlatUI.CxFlatTextBox();
			this.txt_height = new CxFlatUI.CxFlatTextBox();
			this.txtWeight = new CxFlatUI.CxFlatTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtCode = new CxFlatUI.CxFlatTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtUpSite = new CxFlatUI.CxAutoCompleteTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panel12 = new System.Windows.Forms.Panel();
			this.cxbtnReset = new CxFlatUI.Controls.CxFlatButton();
			this.label17 = new System.Windows.Forms.Label();
			this.comBoxUploadSecond = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.btnDelete = new CxFlatUI.Controls.CxFlatButton();
			this.cbClass = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
			this.label5 = new System.Windows.Forms.Label();
			this.cbGoods = new DRARELOR.Scan.ClientData.CxFlatComboboxNoWheel();
			this.label4 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lblCode = new System.Windows.Forms.Label();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelrolling.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelLWH.SuspendLayout();
			this.panel12.SuspendLayout();
			this.SuspendLayout();
			//
			// lblUploadFail
			//
			this.lblUploadFail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
			this.lblUploadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
			this.lblUploadFail.Location = new System.Drawing.Point(458, 21);
			this.lblUploadFail.Name = "lblUploadFail";
			this.lblUploadFail.Size = new System.Drawing.Size(90, 21);
			this.lblUploadFail.TabIndex = 11;
			this.lblUploadFail.Text = "0";
			this.lblUploadFail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// panel5
			//
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(22, 735);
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
			this.panel6.MinimumSize = new System.Drawing.Size(22, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(22, 765);
			this.panel6.TabIndex = 79;
			//
			// panel4
			//
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Margin = new System.Windows.Forms.Padding(4);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(22, 765);
			this.panel4.TabIndex = 77;
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
			this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
			this.label9.Location = new System.Drawing.Point(346, 21);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(110, 21);
			this.label9.TabIndex = 10;
			this.label9.Text = "重量为0";
			//
			// textBox4
			//
			this.textBox4.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBox4.Location = new System.Drawing.Point(0, 269);
			this.textBox4.Multiline = true;
			this.textBox4.Name = "textBox4";
			this.textBox4.ReadOnly = true;
			this.textBox4.Size = new System.Drawing.Size(1820, 1);
			this.textBox4.TabIndex = 30;
			//
			// lblUnUpload
			//
			this.lblUnUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
			this.lblUnUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
			this.lblUnUpload.Location = new System.Drawing.Point(264, 21);
			this.lblUnUpload.Name = "lblUnUpload";
			this.lblUnUpload.Size = new System.Drawing.Size(90, 21);
			this.lblUnUpload.TabIndex = 9;
			this.lblUnUpload.Text = "0";
			this.lblUnUpload.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// panel3
			//
			this.panel3.Controls.Add(this.listView1);
			this.panel3.Controls.Add(this.panel2);
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.panel6);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 270);
			this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1820, 765);
			this.panel3.TabIndex = 14;
			//
			// listView1
			//
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.col序号,
			this.col单号,
			this.col重量,
			this.col扫描时间,
			this.colTargetSite,
			this.col上一站,
			this.col长宽高,
			this.col货物,
			this.col班次,
			this.col状态,
			this.col内容});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(22, 63);
			this.listView1.Margin = new System.Windows.Forms.Padding(4);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.ShowItemToolTips = true;
			this.listView1.Size = new System.Drawing.Size(1776, 672);
			this.listView1.TabIndex = 83;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			//
			// col序号
			//
			this.col序号.Text = "#";
			this.col序号.Width = 0;
			//
			// col单号
			//
			this.col单号.Text = "单号";
			this.col单号.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col单号.Width = 180;
			//
			// col重量
			//
			this.col重量.Text = "重量";
			this.col重量.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col重量.Width = 80;
			//
			// col扫描时间
			//
			this.col扫描时间.Text = "扫描时间";
			this.col扫描时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col扫描时间.Width = 160;
			//
			// colTargetSite
			//
			this.colTargetSite.Text = "目的地";
			this.colTargetSite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colTargetSite.Width = 80;
			//
			// col上一站
			//
			this.col上一站.Text = "始发地";
			this.col上一站.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col上一站.Width = 80;
			//
			// col长宽高
			//
			this.col长宽高.Text = "长宽高";
			this.col长宽高.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col长宽高.Width = 100;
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
			//
			// col状态
			//
			this.col状态.Text = "状态";
			this.col状态.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col状态.Width = 100;
			//
			// col内容
			//
			this.col内容.Text = "提示";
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
			this.panel2.Size = new System.Drawing.Size(1776, 63);
			this.panel2.TabIndex = 81;
			//
			// panelrolling
			//
			this.panelrolling.Controls.Add(this.lblCode);
			this.panelrolling.Controls.Add(this.ctxHistory);
			this.panelrolling.Controls.Add(this.cxFlatBtnExport);
			this.panelrolling.Controls.Add(this.labelEnd);
			this.panelrolling.Controls.Add(this.labelStart);
			this.panelrolling.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelrolling.Location = new System.Drawing.Point(872, 0);
			this.panelrolling.Margin = new System.Windows.Forms.Padding(4);
			this.panelrolling.Name = "panelrolling";
			this.panelrolling.Size = new System.Drawing.Size(900, 63);
			this.panelrolling.TabIndex = 17;
			//
			// ctxHistory
			//
			this.ctxHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ctxHistory.BackColor = System.Drawing.Color.White;
			this.ctxHistory.ButtonType = CxFlatUI.ButtonType.Info;
			this.ctxHistory.CustomizedColor = System.Drawing.Color.Red;
			this.ctxHistory.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctxHistory.ForeColor = System.Drawing.Color.White;
			this.ctxHistory.Location = new System.Drawing.Point(714, 16);
			this.ctxHistory.Margin = new System.Windows.Forms.Padding(4);
			this.ctxHistory.Name = "ctxHistory";
			this.ctxHistory.Radius = 5;
			this.ctxHistory.Size = new System.Drawing.Size(84, 35);
			this.ctxHistory.TabIndex = 119;
			this.ctxHistory.Text = "历史记录";
			this.ctxHistory.TextColor = System.Drawing.Color.White;
			this.ctxHistory.Click += new System.EventHandler(this.ctxHistory_Click);
			//
			// cxFlatBtnExport
			//
			this.cxFlatBtnExport.BackColor = System.Drawing.Color.White;
			this.cxFlatBtnExport.ButtonType = CxFlatUI.ButtonType.Info;
			this.cxFlatBtnExport.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
			this.cxFlatBtnExport.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.cxFlatBtnExport.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cxFlatBtnExport.Location = new System.Drawing.Point(802, 16);
			this.cxFlatBtnExport.Margin = new System.Windows.Forms.Padding(4);
			this.cxFlatBtnExport.Name = "cxFlatBtnExport";
			this.cxFlatBtnExport.Radius = 5;
			this.cxFlatBtnExport.Size = new System.Drawing.Size(80, 36);
			this.cxFlatBtnExport.TabIndex = 74;
			this.cxFlatBtnExport.Text = "导出";
			this.cxFlatBtnExport.TextColor = System.Drawing.Color.White;
			this.cxFlatBtnExport.Click += new System.EventHandler(this.cxFlatBtnExport_Click);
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
			this.labelEnd.Click += new System.EventHandler(this.label5_Click);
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
			this.labelStart.Text = "全网扫描立体测量安检一体机！";
			this.labelStart.Click += new System.EventHandler(this.label5_Click);
			//
			// panel7
			//
			this.panel7.Controls.Add(this.lblUploadFatal);
			this.panel7.Controls.Add(this.lblUploadFail);
			this.panel7.Controls.Add(this.label3);
			this.panel7.Controls.Add(this.label9);
			this.panel7.Controls.Add(this.lblUnUpload);
			this.panel7.Controls.Add(this.label8);
			this.panel7.Controls.Add(this.lblUploaded);
			this.panel7.Controls.Add(this.label6);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Margin = new System.Windows.Forms.Padding(4);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(872, 63);
			this.panel7.TabIndex = 7;
			//
			// lblUploadFatal
			//
			this.lblUploadFatal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
			this.lblUploadFatal.ForeColor = System.Drawing.Color.Red;
			this.lblUploadFatal.Location = new System.Drawing.Point(714, 22);
			this.lblUploadFatal.Name = "lblUploadFatal";
			this.lblUploadFatal.Size = new System.Drawing.Size(90, 20);
			this.lblUploadFatal.TabIndex = 23;
			this.lblUploadFatal.Text = "0";
			this.lblUploadFatal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(607, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 21);
			this.label3.TabIndex = 22;
			this.label3.Text = "致命错误：";
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
			this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(38)))));
			this.label8.Location = new System.Drawing.Point(176, 21);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 21);
			this.label8.TabIndex = 8;
			this.label8.Text = "待上传：";
			//
			// lblUploaded
			//
			this.lblUploaded.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
			this.lblUploaded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
			this.lblUploaded.Location = new System.Drawing.Point(86, 21);
			this.lblUploaded.Name = "lblUploaded";
			this.lblUploaded.Size = new System.Drawing.Size(90, 21);
			this.lblUploaded.TabIndex = 7;
			this.lblUploaded.Text = "0";
			this.lblUploaded.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(217)))), ((int)(((byte)(44)))));
			this.label6.Location = new System.Drawing.Point(0, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 21);
			this.label6.TabIndex = 6;
			this.label6.Text = "已上传：";
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.lblUpSiteRequired);
			this.panel1.Controls.Add(this.tbxTargetSite);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.panelLWH);
			this.panel1.Controls.Add(this.txtWeight);
			this.panel1.Controls.Add(this.label19);
			this.panel1.Controls.Add(this.txtCode);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.txtUpSite);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Controls.Add(this.panel12);
			this.panel1.Controls.Add(this.textBox4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1820, 270);
			this.panel1.TabIndex = 13;
			//
			// lblUpSiteRequired
			//
			this.lblUpSiteRequired.AutoSize = true;
			this.lblUpSiteRequired.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.lblUpSiteRequired.ForeColor = System.Drawing.Color.Red;
			this.lblUpSiteRequired.Location = new System.Drawing.Point(8, 121);
			this.lblUpSiteRequired.Name = "lblUpSiteRequired";
			this.lblUpSiteRequired.Size = new System.Drawing.Size(17, 18);
			this.lblUpSiteRequired.TabIndex = 83;
			this.lblUpSiteRequired.Text = "*";
			this.lblUpSiteRequired.Visible = false;
			//
			// tbxTargetSite
			//
			this.tbxTargetSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
			this.tbxTargetSite.BindingMaps = null;
			this.tbxTargetSite.CustomHeight = 0;
			this.tbxTargetSite.CustomLeft = 0;
			this.tbxTargetSite.DataSource = null;
			this.tbxTargetSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbxTargetSite.Hint = "";
			this.tbxTargetSite.Location = new System.Drawing.Point(116, 184);
			this.tbxTargetSite.Margin = new System.Windows.Forms.Padding(4);
			this.tbxTargetSite.MaxLength = 32767;
			this.tbxTargetSite.MaxScrollHeight = 0;
			this.tbxTargetSite.MinScrollHeight = 0;
			this.tbxTargetSite.MinWidth = 0;
			this.tbxTargetSite.Multiline = false;
			this.tbxTargetSite.Name = "tbxTargetSite";
			this.tbxTargetSite.PasswordChar = '\0';
			this.tbxTargetSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxTargetSite.SelectedText = "";
			this.tbxTargetSite.SelectionLength = 0;
			this.tbxTargetSite.SelectionStart = 0;
			this.tbxTargetSite.Size = new System.Drawing.Size(250, 48);
			this.tbxTargetSite.SplitString = null;
			this.tbxTargetSite.TabIndex = 80;
			this.tbxTargetSite.TabStop = false;
			this.tbxTargetSite.UseSystemPasswordChar = false;
			this.tbxTargetSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTargetSite_KeyPress);
			this.tbxTargetSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxTargetSite_KeyUp);
			this.tbxTargetSite.Leave += new System.EventHandler(this.TxtTargetSite_Leave);
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label7.Location = new System.Drawing.Point(39, 201);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(68, 24);
			this.label7.TabIndex = 81;
			this.label7.Text = "转发网点：";
			//
			// panelLWH
			//
			this.panelLWH.Controls.Add(this.label10);
			this.panelLWH.Controls.Add(this.txt_long);
			this.panelLWH.Controls.Add(this.txt_width);
			this.panelLWH.Controls.Add(this.txt_height);
			this.panelLWH.Location = new System.Drawing.Point(378, 168);
			this.panelLWH.Name = "panelLWH";
			this.panelLWH.Size = new System.Drawing.Size(606, 92);
			this.panelLWH.TabIndex = 66;
			this.panelLWH.Visible = false;
			//
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label10.Location = new System.Drawing.Point(12, 33);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(126, 24);
			this.label10.TabIndex = 0;
			this.label10.Text = "长宽高（CM）：";
			//
			// txt_long
			//
			this.txt_long.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txt_long.DataSource = null;
			this.txt_long.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txt_long.Hint = "";
			this.txt_long.Location = new System.Drawing.Point(153, 16);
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
			this.txt_long.TabIndex = 1;
			this.txt_long.TabStop = false;
			this.txt_long.UseSystemPasswordChar = false;
			this.txt_long.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_long_KeyPress);
			this.txt_long.Leave += new System.EventHandler(this.txt_long_Leave);
			//
			// txt_width
			//
			this.txt_width.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txt_width.DataSource = null;
			this.txt_width.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txt_width.Hint = "";
			this.txt_width.Location = new System.Drawing.Point(280, 16);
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
			this.txt_width.TabIndex = 2;
			this.txt_width.TabStop = false;
			this.txt_width.UseSystemPasswordChar = false;
			this.txt_width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_width_KeyPress);
			this.txt_width.Leave += new System.EventHandler(this.txt_width_Leave);
			//
			// txt_height
			//
			this.txt_height.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txt_height.DataSource = null;
			this.txt_height.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txt_height.Hint = "";
			this.txt_height.Location = new System.Drawing.Point(408, 16);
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
			this.txt_height.TabIndex = 3;
			this.txt_height.TabStop = false;
			this.txt_height.UseSystemPasswordChar = false;
			this.txt_height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_height_KeyPress);
			this.txt_height.Leave += new System.EventHandler(this.txt_height_Leave);
			//
			// txtWeight
			//
			this.txtWeight.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtWeight.DataSource = null;
			this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtWeight.Hint = "";
			this.txtWeight.Location = new System.Drawing.Point(908, 102);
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
			this.txtWeight.TabIndex = 64;
			this.txtWeight.TabStop = false;
			this.txtWeight.UseSystemPasswordChar = false;
			this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
			this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
			//
			// label19
			//
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label19.Location = new System.Drawing.Point(807, 118);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(86, 24);
			this.label19.TabIndex = 63;
			this.label19.Text = "重量（KG）：";
			//
			// txtCode
			//
			this.txtCode.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtCode.DataSource = null;
			this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtCode.Hint = "";
			this.txtCode.Location = new System.Drawing.Point(530, 102);
			this.txtCode.Margin = new System.Windows.Forms.Padding(4);
			this.txtCode.MaxLength = 32767;
			this.txtCode.Multiline = false;
			this.txtCode.Name = "txtCode";
			this.txtCode.PasswordChar = '\0';
			this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCode.SelectedText = "";
			this.txtCode.SelectionLength = 0;
			this.txtCode.SelectionStart = 0;
			this.txtCode.Size = new System.Drawing.Size(250, 48);
			this.txtCode.TabIndex = 62;
			this.txtCode.TabStop = false;
			this.txtCode.UseSystemPasswordChar = false;
			this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBillCode_KeyPress);
			//
			// label11
			//
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.label11.ForeColor = System.Drawing.Color.Red;
			this.label11.Location = new System.Drawing.Point(375, 117);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 18);
			this.label11.TabIndex = 61;
			this.label11.Text = "*";
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(387, 114);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(134, 25);
			this.label1.TabIndex = 60;
			this.label1.Text = "请输入单号：";
			//
			// txtUpSite
			//
			this.txtUpSite.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtUpSite.BindingMaps = null;
			this.txtUpSite.CustomHeight = 0;
			this.txtUpSite.CustomLeft = 0;
			this.txtUpSite.DataSource = null;
			this.txtUpSite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtUpSite.Hint = "请输入网点或编码";
			this.txtUpSite.Location = new System.Drawing.Point(116, 102);
			this.txtUpSite.MaxLength = 32767;
			this.txtUpSite.MaxScrollHeight = 0;
			this.txtUpSite.MinScrollHeight = 0;
			this.txtUpSite.MinWidth = 0;
			this.txtUpSite.Multiline = false;
			this.txtUpSite.Name = "txtUpSite";
			this.txtUpSite.PasswordChar = '\0';
			this.txtUpSite.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtUpSite.SelectedText = "";
			this.txtUpSite.SelectionLength = 0;
			this.txtUpSite.SelectionStart = 0;
			this.txtUpSite.Size = new System.Drawing.Size(250, 48);
			this.txtUpSite.SplitString = null;
			this.txtUpSite.TabIndex = 58;
			this.txtUpSite.TabStop = false;
			this.txtUpSite.UseSystemPasswordChar = false;
			this.txtUpSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpSite_KeyPress);
			this.txtUpSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUpSite_KeyUp);
			this.txtUpSite.Leave += new System.EventHandler(this.TxtUpSite_Leave);
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(21, 117);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 25);
			this.label2.TabIndex = 55;
			this.label2.Text = "始发网点：";
			//
			// textBox1
			//
			this.textBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBox1.Location = new System.Drawing.Point(0, 86);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(1820, 1);
			this.textBox1.TabIndex = 51;
			//
			// panel12
			//
			this.panel12.Controls.Add(this.cxbtnReset);
			this.panel12.Controls.Add(this.label17);
			this.panel12.Controls.Add(this.comBoxUploadSecond);
			this.panel12.Controls.Add(this.label15);
			this.panel12.Controls.Add(this.label13);
			this.panel12.Controls.Add(this.label12);
			this.panel12.Controls.Add(this.btnDelete);
			this.panel12.Controls.Add(this.cbClass);
			this.panel12.Controls.Add(this.label5);
			this.panel12.Controls.Add(this.cbGoods);
			this.panel12.Controls.Add(this.label4);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Margin = new System.Windows.Forms.Padding(4);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(1820, 86);
			this.panel12.TabIndex = 50;
			//
			// cxbtnReset
			//
			this.cxbtnReset.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cxbtnReset.ButtonType = CxFlatUI.ButtonType.Info;
			this.cxbtnReset.CustomizedColor = System.Drawing.SystemColors.ActiveCaption;
			this.cxbtnReset.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.cxbtnReset.Location = new System.Drawing.Point(908, 28);
			this.cxbtnReset.Margin = new System.Windows.Forms.Padding(4);
			this.cxbtnReset.Name = "cxbtnReset";
			this.cxbtnReset.Radius = 5;
			this.cxbtnReset.Size = new System.Drawing.Size(114, 36);
			this.cxbtnReset.TabIndex = 95;
			this.cxbtnReset.Text = "刷新返回";
			this.cxbtnReset.TextColor = System.Drawing.Color.White;
			this.cxbtnReset.Click += new System.EventHandler(this.cxbtnReset_Click);
			//
			// label17
			//
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label17.Location = new System.Drawing.Point(733, 41);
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
			"1",
			"3",
			"5",
			"10",
			"15"});
			this.comBoxUploadSecond.Location = new System.Drawing.Point(667, 37);
			this.comBoxUploadSecond.Margin = new System.Windows.Forms.Padding(4);
			this.comBoxUploadSecond.Name = "comBoxUploadSecond";
			this.comBoxUploadSecond.Size = new System.Drawing.Size(55, 26);
			this.comBoxUploadSecond.TabIndex = 90;
			this.comBoxUploadSecond.SelectedIndexChanged += new System.EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
			//
			// label15
			//
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label15.Location = new System.Drawing.Point(536, 41);
			this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(132, 18);
			this.label15.TabIndex = 89;
			this.label15.Text = "缓冲上传，每隔";
			//
			// label13
			//
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.label13.ForeColor = System.Drawing.Color.Red;
			this.label13.Location = new System.Drawing.Point(10, 35);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(17, 18);
			this.label13.TabIndex = 82;
			this.label13.Text = "*";
			//
			// label12
			//
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.label12.ForeColor = System.Drawing.Color.Red;
			this.label12.Location = new System.Drawing.Point(281, 40);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(17, 18);
			this.label12.TabIndex = 81;
			this.label12.Text = "*";
			//
			// btnDelete
			//
			this.btnDelete.ButtonType = CxFlatUI.ButtonType.Info;
			this.btnDelete.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.btnDelete.Location = new System.Drawing.Point(769, 28);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Radius = 5;
			this.btnDelete.Size = new System.Drawing.Size(114, 36);
			this.btnDelete.TabIndex = 56;
			this.btnDelete.Text = "删除";
			this.btnDelete.TextColor = System.Drawing.Color.White;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			//
			// cbClass
			//
			this.cbClass.DisplayMember = "Text";
			this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbClass.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.cbClass.FormattingEnabled = true;
			this.cbClass.ItemHeight = 30;
			this.cbClass.Items.AddRange(new object[] {
			"白班",
			"三班",
			"二班",
			"夜班"});
			this.cbClass.Location = new System.Drawing.Point(352, 28);
			this.cbClass.Margin = new System.Windows.Forms.Padding(4);
			this.cbClass.Name = "cbClass";
			this.cbClass.Size = new System.Drawing.Size(147, 36);
			this.cbClass.TabIndex = 53;
			this.cbClass.ValueMember = "Code";
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.label5.Location = new System.Drawing.Point(295, 35);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(50, 24);
			this.label5.TabIndex = 52;
			this.label5.Text = "班次：";
			//
			// cbGoods
			//
			this.cbGoods.DisplayMember = "Text";
			this.cbGoods.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbGoods.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.cbGoods.FormattingEnabled = true;
			this.cbGoods.ItemHeight = 30;
			this.cbGoods.Items.AddRange(new object[] {
			"- 请选择 -",
			"快件",
			"文件",
			"大件"});
			this.cbGoods.Location = new System.Drawing.Point(112, 30);
			this.cbGoods.Margin = new System.Windows.Forms.Padding(4);
			this.cbGoods.Name = "cbGoods";
			this.cbGoods.Size = new System.Drawing.Size(143, 36);
			this.cbGoods.TabIndex = 51;
			this.cbGoods.ValueMember = "Code";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.label4.Location = new System.Drawing.Point(22, 33);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 24);
			this.label4.TabIndex = 50;
			this.label4.Text = "货物件型：";
			//
			// toolTip1
			//
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			//
			// lblCode
			//
			this.lblCode.AutoSize = true;
			this.lblCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblCode.ForeColor = System.Drawing.Color.Blue;
			this.lblCode.Location = new System.Drawing.Point(421, 21);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(58, 21);
			this.lblCode.TabIndex = 120;
			this.lblCode.Text = "(code)";
			//
			// FrmCrazyScanComeNew
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1820, 1035);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "FrmCrazyScanComeNew";
			this.Text = "疯狂扫描";
			this.Load += new System.EventHandler(this.FrmCrazyScanComeNew_Load);
			this.Resize += new System.EventHandler(this.FrmScanComeNew_Resize);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelrolling.ResumeLayout(false);
			this.panelrolling.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelLWH.ResumeLayout(false);
			this.panelLWH.PerformLayout();
			this.panel12.ResumeLayout(false);
			this.panel12.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
