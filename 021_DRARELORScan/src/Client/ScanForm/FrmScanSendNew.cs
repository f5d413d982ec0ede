/*
 * Runs a scan-entry screen for ScanKinds.Send bills. The operator picks goods and a class,
 * confirms a next site, may give a car sign, a weight and dimensions, then presses Enter in
 * txtCode, which passes a new BillModel to the inherited BuildModel. OnBuildModel checks every
 * input and rejects duplicates through CircleArr. It then runs the comprehensive check and either
 * updates an existing record or adds a new one to DataService and the upload queue. ProcessResult
 * and RefreshInvokeUI feed status back into the counters and listView1, and GetFO and SetFO save
 * and restore the form state across sessions. The confirmed next site lives in txtNextSite.Tag as
 * a (code, name) tuple that several handlers share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.ClientData.Models.CommonCheck;
using CxFlatUI.Controls;
using System.Threading;
using DRARELOR.Scan.ClientData.Models.SplitFlow;
using Newtonsoft.Json;
using CxFlatUI;

using BillDBService = DRARELOR.Scan.ClientData.Services.BillDBService;

namespace DRARELOR.Scan.Client.ScanForm
{
  public partial class FrmScanSendNew : BaseScanForm, IScanStatHandler, IDeviceMonitor
  {
    /// <summary>
    /// Set once in the constructor from Setting2.Current. HistoryCount, Overstock, MinWeight,
    /// WeightOverFlow and ErrorStopsSroll are all read from it later.
    /// </summary>
    private Setting2 _setting2;
    public Setting2 Setting2
    {
      get { return this._setting2; }
      set { this._setting2 = value; }
    }
    public FrmScanSendNew()
    {
      this.InitializeComponent();
    }
    /// <summary>
    /// textstr holds the overstock warning text that GetConfig shows; rolling tells it whether the
    /// two labels should scroll on each tick.
    /// </summary>
    private string textstr = "";
    private bool rolling;
    /// <summary>
    /// Set on load. It bounds the duplicate check in OnBuildModel and is the start time for the
    /// Cost that ScanStat reports.
    /// </summary>
    private System.DateTime OpenTime;
    /// <summary>
    /// Source of the most recent bill that reached OnBuildModel. ScanStat reports it, with an empty
    /// string when nothing has been scanned.
    /// </summary>
    private string LastSource = "";



    /// <summary>
    /// Hooks the goods and class combo boxes to the message-filter handlers below. Cus_Closing
    /// removes these same handlers when the form closes.
    /// </summary>
    public FrmScanSendNew(IScanService scan) : base(scan)
    {
      this.textstr = "";
      this.LastSource = "";
      this.InitializeComponent();
      this.cbGoods.MouseEnter += this.cbGoods_MouseEnter;
      this.cbGoods.MouseLeave += this.cbGoods_MouseLeave;
      this.cbGoods.LostFocus += this.cbGoods_LostFocus;
      this.cbClass.MouseEnter += this.cbClass_MouseEnter;
      this.cbClass.MouseLeave += this.cbClass_MouseLeave;
      this.cbClass.LostFocus += this.cbClass_LostFocus;
      Setting2 = Setting2.Current;
    }
    private void ScanSend_Load(object sender, EventArgs e)
    {

      XTrace.WriteLine(this.Feature + "录入界面设置");
      OpenTime = GlobalCfg.GetSystemCurrentDate();
      comBoxUploadSecond.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      comBoxUploadSecond.SelectedIndex = 0;
      this.txtNextSite.Clear();
      this.txtNextSite.Focus();
      // The capacity of the duplicate history defaults to 1000. HistoryCount is used only when it
      // lies in 1..1000, so 300 gives a 300-entry buffer, while 0, -1 or 5000 all fall back to
      // 1000.
      int num = 1000;
      int historyCount = Setting2.HistoryCount;
      if (historyCount > 0 && historyCount <= 1000)
      {
        num = historyCount;
      }
      // CircleArr must exist before the first scan, because OnBuildModel calls CheckBill on it for
      // every bill.
      this.CircleArr = new CircleArrHelper(num);
      BindGoods(this.cbGoods);
      BindClasses(this.cbClass);
      // Runs after both combos are bound, so it has items to pick defaults from.
      BaseScanForm.CheckDefault_GoodsClasses(this.cbGoods, this.cbClass);
      this.panelLWH.Visible = true;

      // Starts the background loop that animates the overstock warning for as long as the form
      // lives.
      ShowLbl();
      // The saved state for this Feature is restored only when it holds a next site code.
      // Otherwise the operator starts at the empty next site box.
      CommonScanFO fo = ScanFormHistoryService.Get(Feature);
      if (fo != null && fo.NextSiteCode.IsNotNull())
      {
        SetFO(fo);
      }
      else
      {
        this.txtNextSite.Focus();
      }
      ScanService.ShowErrorMsg(labelStart);
    }
    private static object lockObj = new object();
    public void ShowLbl()
    {
      // The loop runs on a pool thread and, until panelrolling is disposed, marshals GetConfig to
      // the UI thread every 400 ms. Any exception, for example from invoking while the form is
      // being torn down, ends the loop silently.
      Task.Run(new Action(() =>
      {
        try
        {
          while (!this.panelrolling.IsDisposed)
          {
            if (this.panelrolling.InvokeRequired)
            {
              this.panelrolling.Invoke(new show(GetConfig));//运行在UI线程上的委托
            }
            System.Threading.Thread.Sleep(400);
          }
        }
        catch
        {
        }
      }));
    }
    private delegate void show();
    private void GetConfig()
    {
      try
      {
        // The text and the rolling flag are recomputed only when Overstock is 1. With any other
        // value they keep whatever the last tick left.
        if (Setting2.Overstock == 1)
        {
          // The backlog is failed plus not-yet-uploaded bills. With a warn count of 200, the
          // warning appears at 200 pending bills, not at 201.
          var count = DataService.Fail + DataService.Ready;
          var oc = Setting2.OverstockWarnCount;
          if (count >= oc)
          {
            this.textstr = $"您的库存单号为：{count}单，已经超过库存上限，请及时上传。";
            this.rolling = true;
          }
          else
          {
            // Below the threshold both labels are parked, labelStart at the left edge and labelEnd
            // just past the right edge, so a later warning starts scrolling from a known position.
            this.textstr = "";
            this.labelStart.Left = 0;
            this.labelEnd.Left = this.panelrolling.Width;
            this.rolling = false;
          }
        }
        this.labelStart.Text = this.textstr;
        this.labelEnd.Text = "";
        // labelStart moves 10 px left per tick and labelEnd trails it by one panel width. Once
        // labelStart has fully left the panel it jumps to labelEnd's spot. With a 900 px panel and
        // a 426 px label, after 43 ticks Left is -430, so labelStart moves to 470 and labelEnd to
        // 1370.
        if (this.rolling)
        {
          this.labelEnd.Text = this.textstr;
          this.labelStart.Left = this.labelStart.Left - 10;
          this.labelEnd.Left = this.labelStart.Left + this.panelrolling.Width;
          if (this.labelStart.Left + this.labelStart.Size.Width <= 0)
          {
            this.labelStart.Left = this.labelEnd.Left;
            this.labelEnd.Left = this.labelStart.Left + this.panelrolling.Width;
          }
        }
      }
      catch (Exception ex)
      {
        NewLife.Log.XTrace.WriteException(ex);
      }

    }


    public override bool Cus_Closing()
    {
      // Returning false cancels the close when the operator answers No. Pending bills are counted
      // as Ready plus Fail.
      var count = DataService.Ready + DataService.Fail;
      if (count > 0)
      {
        if (MessageBox.Show(string.Format("当前有{0}单数据没有上传，退出不会丢失，是否确认退出？", count), "提示",
         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
          return false;
        }
      }
      this.cbGoods.MouseEnter -= this.cbGoods_MouseEnter;
      this.cbGoods.MouseLeave -= this.cbGoods_MouseLeave;
      this.cbGoods.LostFocus -= this.cbGoods_LostFocus;
      this.cbClass.MouseEnter -= this.cbClass_MouseEnter;
      this.cbClass.MouseLeave -= this.cbClass_MouseLeave;
      this.cbClass.LostFocus -= this.cbClass_LostFocus;
      // Saves the next site, car sign, goods, class and upload tick under this Feature, so
      // ScanSend_Load can restore them through SetFO next time.
      var fo = GetFO();
      ScanFormHistoryService.Set(Feature, fo);
      // The scale handler is removed before the scale is released, so a later reopen cannot
      // deliver weights to this closed form.
      WeightStatic.WeightChanged -= GetWeight;
      WeightStatic.Dispose();
      return true;
    }
    private void TxtCode_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Keys that Rule1 rejects are swallowed unless they are control characters. Control
      // characters reach the box but still end this handler.
      if (!InputTBXHelper.Rule1(e.KeyChar))
      {
        e.Handled = !char.IsControl(e.KeyChar);
        return;
      }

      // _KeyPressStart marks when typing of the current code began. It is reset when the box is
      // empty or when it still holds a pre-2000 default value.
      if (string.IsNullOrEmpty(this.txtCode.Text) || this._KeyPressStart.Year < 2000)
      {
        this._KeyPressStart = DateTime.Now;
      }

      if (e.KeyChar != '\r')
      {
        return;
      }

      e.Handled = true;
      try
      {
        // Only Enter submits the code. The box is cleared only when building succeeds, so after an
        // error the rejected code stays for correction.
        var model = new BillModel { Source = ScanSourceEnum.Input.ToString() };
        BuildModel(model);
        this.txtCode.Clear();
      }
      catch (Exception ex)
      {
        XTrace.WriteLine(this.txtCode.Text + "  " + ex.Message);
        // A ControlException names the control that needs attention. Its text is selected so the
        // next scan overwrites it. Any other exception always shows a box and returns focus to
        // txtCode.
        if (ex is ControlException)
        {
          var coe = ex as ControlException;
          if (coe.ShowMsgBox)
          {
            MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }

          if (coe.Control is CxFlatTextBox)
          {
            var tb = coe.Control as CxFlatTextBox;
            tb.SelectAll();
            tb.Focus();
          }
          else
          {
            coe.Control.Focus();
          }
        }
        else
        {
          MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          this.txtCode.SelectAll();
          this.txtCode.Focus();
        }
      }
    }

    protected override BillView OnBuildModel(BillModel model)
    {
      if (model == null) { return null; }
      // A code already on the model, for example from an automatic source, wins over the text box.
      // If both are blank, null is returned and nothing is thrown or saved.
      var billcode = model.Code?.Trim();
      if (string.IsNullOrEmpty(billcode))
      {
        billcode = this.txtCode.Text?.Trim();
      }

      if (string.IsNullOrWhiteSpace(billcode))
      {
        return null;
      }
      billcode = InputTBXHelper.ReplaceUnsafeCharacter(billcode);
      this.lblCode.Text = $"最近扫描：{billcode}";
      XTrace.WriteLine($"当前单号{billcode} 传入重量：{model.Weight} 【billid:{model.Id} ClientId{model.Source}】");
      this.LastSource = model.Source;

      // The checks run in a fixed order: class, goods, car sign, next site, duplicate, bill rules.
      // The first failure throws, so only one message is shown per scan.
      var cbclassItem = this.cbClass.SelectedItem as DRARELORBasicVO;
      if (cbclassItem == null)
      {
        throw this.CreateError(model.Source, this.txtCode, billcode, 503, "", "请选择班次id", true, true);
      }

      var cbproductItem = this.cbGoods.SelectedItem as DRARELORBasicVO;
      if (cbproductItem == null)
      {
        throw this.CreateError(model.Source, this.txtCode, billcode, 503, "", "请选择货物", true, true);
      }

      // 车签校验
      var carsign = this.txtCarSign.Text?.Trim();

      // A car sign that is present must match either the real or the virtual pattern. An empty one
      // is refused only while lbRequireCarSign is visible, which txtNextSite_KeyPress turns on for
      // center sites.
      if (!StringHelper.IsNullOrEmpty(carsign))
      {
        if (!BaseDataUtil.IsCarSign(carsign, GlobalCfg.Regex)
        && !BaseDataUtil.IsVituralCarSign(carsign, GlobalCfg.Regex))
        {
          throw this.CreateError(model.Source, this.txtCarSign, billcode, 503, "", "请输入正确格式的车签", true, true);
        }
      }
      else
      {
        if (this.lbRequireCarSign.Visible)
        {
          throw this.CreateError(model.Source, this.txtCarSign, billcode, 503, "", "该网点为中心部，需输入车签", true, true);
        }
      }

      var txtsite = this.txtNextSite.Text?.Trim();
      var item = this.txtNextSite.Tag as Tuple<string, string>;
      // A site counts as confirmed only if the Tag tuple exists, both its parts are non-empty, and
      // its name equals the trimmed text exactly with ==. Text typed but never confirmed with
      // Enter fails here.
      if (item == null || StringHelper.IsNullOrEmpty(item.Item1) || StringHelper.IsNullOrEmpty(txtsite) || StringHelper.IsNullOrEmpty(item.Item2) || item.Item2 != txtsite)
      {
        throw this.CreateError(model.Source, this.txtNextSite, billcode, 503, "", "请输入正确网点", true, true);
      }

      // The duplicate check is scoped to OpenTime. A duplicate is tolerated only for the
      // AutoScan_SenceChange source. The result is kept, because its BillModel later turns this
      // scan into an update.
      var result = this.CircleArr.CheckBill(this.OpenTime, ScanKinds.Send, billcode.Trim());
      if (!result.Success && !StringHelper.EqualIgnoreCase(model.Source, ScanSourceEnum.AutoScan_SenceChange.ToString()))
      {
        // 对于滚动接口调用的不处理，防止重量数据用不了
        throw this.CreateError(model.Source, this.txtCode, billcode, 500, "单号重复请重新输入", "单号重复", false, true);
      }

      // 预检验
      var prerule = BaseDataUtil.CheckBillRules2(billcode, GlobalCfg.Regex);
      // Both failing outcomes of CheckBillRules2 throw the same message. They differ only in the
      // last CreateError flag: the first fails on Item1, the second passes Item1 but fails Item2.
      if (!(prerule).Item1)
      {
        throw CreateError(model.Source, this.txtCode, billcode, 500, "", "您当前录入的单号" + billcode + "有误请重新录入", true, false);
      }
      if (prerule.Item1 && !prerule.Item2)
      {
        throw CreateError(model.Source, this.txtCode, billcode, 500, "", "您当前录入的单号" + billcode + "有误请重新录入", true, true);
      }

      model.Code = billcode;
      model.Kind = ScanKinds.Send;
      model.LinkCode = item.Item1.Trim();
      model.Owner = carsign;
      // Weight is stored in thousandths of the shown unit: BindView divides by 1000 and
      // SendSplitMessage formats it as kilograms. A MinWeight of 0.1 therefore becomes a floor
      // argument of 100. The text box is used only when the extension info left Weight at zero or
      // below.
      SetModelWeightExtendInfo(model, this.txtWeight.Enabled, this.txtWeight.Text);
      if (model.Weight <= 0)
      {
        model.Weight = GetWeightValue(this.txtWeight.Text, Setting2.MinWeight * 1000);
      }
      // Dimensions are read from the three boxes only when the model did not arrive with an LWH
      // value.
      if (model.LWH.IsNullOrEmpty())
      {
        model.LWH = GetLWH(this.txt_long.Text, this.txt_width.Text, this.txt_height.Text);
      }

      model.Time = GlobalCfg.GetSystemCurrentDate();
      model.Goods = cbproductItem.Code.Trim();
      model.Class = cbclassItem.Code.Trim();
      // The class code is written to both Class and ClassType.
      model.ClassType = cbclassItem.Code.Trim();

      // Sources other than AutoScan_ConnectSucceed get the overflow check, which is strict only
      // when WeightOverFlow is 1.
      if (!StringHelper.EqualIgnoreCase(model.Source, ScanSourceEnum.AutoScan_ConnectSucceed.ToString()))
      {
        SetWeightCheckOverFlowThrowException(txtWeight, model, Setting2.WeightOverFlow == 1);
      }

      var responseModel = CommonCheckService.ComprehensiveCheck_One(new ZTCommonCheckModel(model), 900);

      var result2 = responseModel.ResultKind == ResultKinds.OK;

      // The check result sets the view's Result, Message and Status, and Remark and Status are
      // copied back onto the model. Both the list and the stored bill therefore carry the
      // pre-validation outcome.
      var data = new BillView
      {
        UserName = null,
        LinkName = item.Item2,
        GoodsName = cbproductItem.Name,
        ClassName = cbclassItem.Name,
        Result = responseModel.ResultKind,
        Message = responseModel.Msg,
        Status = GetStatusForPreValidation(responseModel.ResultKind)

      };

      model.Remark = data.Message;
      model.Status = data.Status.ToInt();
     
     
      // A failed check stops an automatic scan only when ErrorStopsSroll is 1. The exception then
      // carries the built view. In every other case the bill is saved even though it failed
      // validation.
      if (!GetResultValidation(responseModel) && CommonTools.IsAutoScan(model.Source))
      {
        if (Setting2.ErrorStopsSroll == 1)
        {
          throw CreateErrorForAutoScanSaveDataWithView(txtCode, model, data, responseModel, 503);
        }
      }
     
      // A bill found by CheckBill is updated in place with its old Id, and the list changes only
      // if UpdateModel returns true. This path does not add the bill to the upload queue again.
      if (result.BillModel.IsNotNull())
      {
        // 如果Id存在则更新数据
        model.Id = result.BillModel.Id;
        if (BillDBService.BillOperationService.UpdateModel(model))
        {
          data.Copy(model);
          DataService.Update(data);
        }
      }
      else
      {
        // 如果Id不存在，则添加数据。
        model.Id = ScanService.CreateId();
        data.Copy(model);
        DataService.Add(data);// 列表添加数据
        ScanService.AddToQueue(model);// 将数据放入传输队列，发送操作自己处理
      }
      // A non-OK result is fed through ProcessResult at once, so the row shows the failure status
      // and message without waiting for an upload reply.
      if (responseModel.ResultKind != ResultKinds.OK)
      {
        ProcessResult(data.Status, new[] { model }, new[] { new BillResult { Id = model.Id, Code = model.Code, Kind = model.Kind, Message = data.Message, Result = data.Result, Voice = responseModel.Voice } });
      }
      SendSplitMessage(model);
      RefreshDGV(false);
      // The success sound plays only for an OK result. Failures get whatever feedback
      // ProcessResult gives.
      if (result2) { SoundAlert.PlayRightSound(); }

      return data;
    }

    public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
    {
      // The base handling runs first. The list is redrawn only when DataService reports that at
      // least one row changed.
      base.ProcessResult(status, bills, results);

      if (DataService.Apply(status, results) > 0)
      {
        RefreshDGV(false);
      }
    }


    private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
    {
      var tbx = sender as TextBox;
      if (tbx == null)
      {
        return;
      }

      // Every key release with a non-blank keyword runs a site query. A sender that is not a
      // TextBox is ignored.
      var kw = tbx.Text?.Trim() ?? "";
      if (kw.Length < 1)
      {
        return;
      }
      var tbx2 = this.txtNextSite;
      var list = BisManService.GetSiteByParam(this.Basic, kw);
      tbx2.MinScrollHeight = 150;//设置下拉的最小高度
      if (list == null || list.Count == 0)
      {
        tbx2.BindingMaps = null;
        tbx2.DataSource = null;
      }
      else
      {

        tbx2.SplitString = "_";
        tbx2.DataSource = list;
        // Duplicates are removed with the BaseSiteVO comparer before the dictionary is built. Each
        // entry maps the code to name, separator and code, with a further separator and 停用 when
        // Enable is 0. Site X with code A1 that is disabled shows as X_A1_停用.
        tbx2.BindingMaps = list.Distinct(new BaseSiteVO()).Select(item => new KeyValuePair<string, string>(item.SiteCode, item.SiteName + tbx2.SplitString + item.SiteCode + (item.Enable == 0 ? (tbx2.SplitString + "停用") : ""))).ToDictionary(x => x.Key, x => x.Value);
      }
    }

    private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r')
      {
        return;
      }

      e.Handled = true;
      var tbx = this.txtNextSite;
      var tbx2 = this.txtCode;
      var tbloginname = this.txtCarSign;
      // An empty entry clears the confirmation and jumps straight to the code box, which leaves
      // the site unconfirmed and makes OnBuildModel reject scans.
      var txt = tbx.Text?.Trim();
      if (StringHelper.IsNullOrEmpty(txt))
      {
        tbx.Text = "";
        tbx.Tag = null;
        tbx2?.Focus();
        return;
      }

      // 匹配到当前网点之后不再查询
      var item2 = tbx.Tag as Tuple<string, string>;
      // Pressing Enter again on a site that is already confirmed only moves on to the car sign,
      // without querying the server again.
      if (item2 != null && StringHelper.EqualIgnoreCase(item2.Item2, txt))
      {
        tbloginname?.SelectAll();
        tbloginname?.Focus();
        return;
      }

      // The flag is hidden before the lookup, so a previous center site's car-sign requirement
      // does not survive a failed or non-center lookup.
      this.lbRequireCarSign.Visible = false;//先隐藏是否需要车签


      try
      {

        var param = new SiteArrearsVO { PreviewCode = txt, isBlance = false, Feature = this.Feature };
        var user = SiteService.GetSiteInfo(this.Basic, param);
        if (user == null || StringHelper.IsNullOrEmpty(user.Code) || StringHelper.IsNullOrEmpty(user.Name))
        {
          throw new Exception("您输入的网点号不存在，请重新输入");
        }
        if (!user.Ok)
        {
          throw new Exception(user.Msg);
        }
        // On success the text is replaced by the server's name and the Tag stores the matching
        // pair. That keeps the exact text match in OnBuildModel valid.
        tbx.Text = user.Name;
        tbx.Tag = Tuple.Create(user.Code, user.Name);
        tbloginname?.SelectAll();
        tbloginname?.Focus();
        if (user.IsCenter)
        {
          // For a center site, the requirement comes from a per-site, per-device special config
          // and is not always on.
          this.lbRequireCarSign.Visible = VenusService.GetSpecialConfig(User.Current.SiteCode, Device.DeviceKey, (int)SpecialConfigEnum.HubRequireCarSign);

        }
      }
      catch (Exception ex)
      {
        XTrace.WriteException(ex);
        MBOX.ShowForBasicData(ex.Message, "提示", false);
        // Any failure, including an unknown site or a rejected site with its own message, clears
        // both text and Tag and keeps focus here.
        tbx.Text = "";
        tbx.Tag = null;
        tbx.Focus();
      }
    }

    private void TxtNextSite_Leave(object sender, EventArgs e)
    {
      var tbx = this.txtNextSite;
      var txt = tbx.Text?.Trim() ?? "";
      tbx.Text = txt;
      if (StringHelper.IsNullOrEmpty(txt))
      {
        tbx.Text = "";
        tbx.Tag = null;
        return;
      }

      // 匹配到当前网点之后不再查询
      var item2 = tbx.Tag as Tuple<string, string>;
      if (item2 != null && StringHelper.EqualIgnoreCase(item2.Item2, txt))
      {
        return;
      }

      // Text that does not match the confirmed name is wiped together with the Tag when focus
      // leaves. The box therefore shows either a confirmed site or nothing.
      tbx.Text = "";
      tbx.Tag = null;
    }

    private void txtCarSign_Leave(object sender, EventArgs e)
    {
      var txt = (this.txtCarSign.Text ?? "").Trim();
      if (StringHelper.IsNullOrEmpty(txt))
      {
        return;
      }

      // Leaving the box checks the format only, and an empty value is allowed. The server check
      // happens on Enter.
      if (!BaseDataUtil.IsCarSign(txt, GlobalCfg.Regex)
        && !BaseDataUtil.IsVituralCarSign(txt, GlobalCfg.Regex))
      {
        SoundAlert.PlayWrongSound();
        var _msg = "请输入正确格式的车签";

        this.txtCarSign.Clear();
        this.txtCarSign.Focus();
        MessageBox.Show(_msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
    }

    private void txtCarSign_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r')
      {
        return;
      }

      e.Handled = true;

      var txt = (this.txtCarSign.Text ?? "").Trim();
      if (StringHelper.IsNullOrEmpty(txt))
      {
        this.txtCode.SelectAll();
        this.txtCode.Focus();
        return;
      }

      // A value that fails both the real and the virtual pattern is cleared. Focus stays in the
      // box and the wrong sound plays.
      if (!BaseDataUtil.IsCarSign(txt, GlobalCfg.Regex)
        && !BaseDataUtil.IsVituralCarSign(txt, GlobalCfg.Regex))
      {
        SoundAlert.PlayWrongSound();
        var _msg = "请输入正确格式的车签";

        this.txtCarSign.Clear();
        this.txtCarSign.Focus();
        MessageBox.Show(_msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      // Only values matching the real pattern are checked with CheckCarSign. Virtual car signs go
      // straight on to the code box.
      if (BaseDataUtil.IsCarSign(txt, GlobalCfg.Regex))
      {
        var result = CommonCheckService.CheckCarSign(txt);
        if (!result.Data)
        {
          this.txtCarSign.Clear();
          this.txtCarSign.Focus();
          MessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
      }
      this.txtCode.SelectAll();
      this.txtCode.Focus();
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
      // This button is hidden by the designer. When shown, it opens the import dialog only if the
      // import submenu exists, and the dialog gets RefreshDGV as its callback.
      MBOX.Show("导出数据", "提示", false);
      if (MainFormNewService.ExistSubMenu(FeatureList.Menu_ImportData))
      {
        using (var frmImport = new FrmImport(ScanKinds.Send, User, Basic, ScanService, Device, DataService, b => RefreshDGV(b)))
        {
          frmImport.ShowDialog();
        }
      }
    }

    protected override void RefreshInvokeUI(IList<BillView> views)
    {
      base.RefreshInvokeUI(views);
      // The four counters are taken directly from DataService on every refresh, not from the views
      // passed in.
      this.lblUploaded.Text = DataService.Success + "";
      this.lblUnUpload.Text = DataService.Ready + "";
      this.lblUploadFail.Text = DataService.Fail + "";
      this.lblUploadFatal.Text = DataService.Fatal + "";
      try
      {
        if (this.listView1.InvokeRequired)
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

    private void BindView(IList<BillView> views)
    {
      var lv = this.listView1;
      lv.BeginUpdate();
      if (views != null)
      {
        for (var i = 0; i < views.Count; i++)
        {
          var billview = views[i];
          var key = billview.Id + "";
          // Rows are keyed by the bill Id, which is stored as the item's name and in the
          // zero-width first column.
          var item = lv.Items.Find(key, false)?.FirstOrDefault();
          if (item == null)
          {
            // A new row is inserted at index i, so it follows the order of views. Its sub-items
            // follow the column order: code, car sign, weight, time, site, dimensions, goods,
            // class, status, message.
            item = lv.Items.Insert(i, key, key);
            item.SubItems.Add(billview.Code);
            item.SubItems.Add(billview.Owner);
            item.SubItems.Add($"{billview.Weight / 1000d}");
            item.SubItems.Add($"{billview.Time.ToFullString()}");
            // The site column shows the name, four spaces, the code and four more spaces.
            item.SubItems.Add(billview.LinkName + "".PadRight(4) + billview.LinkCode + "".PadRight(4));
            item.SubItems.Add(billview.LWH);
            item.SubItems.Add(billview.GoodsName);
            item.SubItems.Add(billview.ClassName);
            item.SubItems.Add(billview.Status.GetDescription());
            // The message is shown for Fail or Cancel rows, or whenever the message is set.
            // Otherwise the cell is blank.
            if (billview.Status == BillStatus.Fail || billview.Status == BillStatus.Cancel || billview.Message.IsNotNull())
            {
              item.SubItems.Add(billview.Message);
            }
            else
            {
              item.SubItems.Add("");
            }
            item.Tag = billview;
          }
          else
          {
            // An existing row refreshes only weight (3), time (4), status (9) and message (10),
            // and gets its colour from LvHelper. Code, site, goods and class stay as first
            // written.
            var index = 9;
            item.SubItems[3].Text = $"{billview.Weight / 1000d}";
            item.SubItems[4].Text = $"{billview.Time.ToFullString()}";
            var _status = billview.Status.GetDescription();
            item.SubItems[index++].Text = _status;
            if (billview.Status == BillStatus.Fail || billview.Status == BillStatus.Cancel || billview.Message.IsNotNull())
            {
              item.SubItems[index++].Text = billview.Message;
            }
            else
            {
              item.SubItems[index++].Text = "";
            }
            LvHelper.SetLvColorNew(billview,item);
          }
        }

        // Receives the full view list after the loop, so it sees both the inserted rows and the
        // updated ones.
        LvHelper.ProcessDel(views, lv);
      }
      lv.EndUpdate();
    }

    private void label5_Click(object sender, EventArgs e)
    {

    }

    private void FrmScanSendNew_Resize(object sender, EventArgs e)
    {
      // Columns 1 to 10 get relative widths whose weights add up to 103. Column 0 is not touched
      // and keeps its design width of 0.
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
      // The box can stay checked only when the split provider runs in FenJianXian mode. Unchecking
      // it here raises this handler again, but the unchecked state passes straight through.
      if (cxSplitCheckBox.Checked && !SplitFlowSenderProvider.SplitFlowOperationEnum.Equals(SplitFlowOperationEnum.FenJianXian))
      {
        MessageBox.Show("查询分拨接口报错!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        this.cxSplitCheckBox.Checked = false;
      }
    }

    /// <summary>
    /// 发送分拨消息
    /// </summary>
    /// <param name="billmodel"></param>

    private void SendSplitMessage(BillModel billmodel,string layer = "")
    {
      // Nothing is sent unless splitting is checked and the bill has a code. OnBuildModel never
      // passes a layer, so Layer is empty.
      if (!cxSplitCheckBox.Checked || billmodel.IsNull() || billmodel.Code.IsNull())
      {
        return;
      }

      var data = new SplitFlowModelDetail();
      data.Bill = billmodel.Code;
      data.Layer = layer;
      data.Time = billmodel.Time;
      // The stored weight is converted to kilograms with two decimals: 1250 becomes "1.25" and 0
      // becomes "0.00".
      data.WeightKG = (billmodel.Weight / 1000.00).ToString("#0.00");
      data.Status = true;
      SplitFlowSenderProvider.SendMessage(data);
    }



    private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Keys that ValidateWeightKey rejects are swallowed. A rejected Enter also moves focus to
      // the code box.
      if (!ValidateWeightKey(sender as TextBoxBase, e.KeyChar))
      {
        if (e.KeyChar == '\r')
        {
          this.txtCode.Focus();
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
    /// 自动获取重量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cb_benable_CheckedChanged(object sender, EventArgs e)
    {

      try
      {

        // While the separate weight application process is running, auto weight is refused.
        // Unchecking the box here re-enters this handler through the else branch, which clears the
        // weight and releases the scale.
        if (cb_benable.Checked && ProcessTools.Exist(FeatureList.WeightApplication))
        {
          MBOX.Show("电子称启动中，请稍后…", "提示", false);
          cb_benable.Checked = false;
          return;
        }

        if (cb_benable.Checked)
        {
          // Auto and manual weight exclude each other. Unchecking cbInputWeight runs its handler,
          // which disables and clears txtWeight.
          this.txtWeight.Enabled = false;
          this.cbInputWeight.Checked = false;
          WeightStatic.WeightChanged += GetWeight;
          WeightStatic.Open();
        }
        else
        {
          this.txtWeight.Text = "";
          // The handler is removed before Dispose so that the next check adds exactly one
          // subscription.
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
      // Scale readings are marshalled onto the UI thread before txtWeight is written. Invoke waits
      // until the UI thread has applied the value.
      this.Invoke((Action)(() =>
      {
        this.txtWeight.Text = value;
      }));
    }


    /// <summary>
    /// 手动输入重量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>

    private void cbInputWeight_CheckedChanged(object sender, EventArgs e)
    {
      if (this.cbInputWeight.Checked)
      {
        this.txtWeight.Enabled = true;
        // Unchecking auto weight runs cb_benable_CheckedChanged, which clears txtWeight. A scale
        // value therefore does not carry over into manual entry.
        this.cb_benable.Checked = false;
        txtWeight.Focus();
        if (!this.txtWeight.Text.IsNullOrEmpty())
        {
          txtWeight.SelectAll();
        }
      }
      else
      {
        // Turning manual weight off empties the box, so OnBuildModel falls back to its
        // minimum-weight floor.
        this.txtWeight.Enabled = false;
        this.txtWeight.Text = "";
      }
    }

    private void txt_long_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r')
      {
        return;
      }
      e.Handled = true;
      var txt = this.txt_long.Text?.Trim();
      // An empty dimension is allowed, and Enter simply moves on. The chain runs length, width,
      // height, then the code box.
      if (txt.IsNullOrEmpty())
      {
        this.txt_width.Focus();
        return;
      }
      // Length, width and height must each parse to 1..1000 inclusive. 0 or 1001 clears the box
      // and keeps focus. A valid value is written back in parsed form.
      var value = RecService.GetLWG(txt);
      if (value < 1 || value > 1000)
      {
        this.txt_long.Clear();
        this.txt_long.Focus();
      }
      else
      {
        this.txt_long.Text = value + "";
        this.txt_width.Focus();
      }
    }

    private void txt_width_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r')
      {
        return;
      }
      e.Handled = true;
      var txt = this.txt_width.Text?.Trim();
      if (txt.IsNullOrEmpty())
      {
        this.txt_height.Focus();
        return;
      }
      var value = RecService.GetLWG(txt);
      if (value < 1 || value > 1000)
      {
        this.txt_width.Clear();
        this.txt_width.Focus();
      }
      else
      {
        this.txt_width.Text = value + "";
        this.txt_height.Focus();
      }
    }

    private void txt_height_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r')
      {
        return;
      }
      e.Handled = true;
      var txt = this.txt_height.Text?.Trim();
      if (txt.IsNullOrEmpty())
      {
        this.txtCode.Focus();
        return;
      }
      var value = RecService.GetLWG(txt);
      if (value < 1 || value > 1000)
      {
        this.txt_height.Clear();
        this.txt_height.Focus();
      }
      else
      {
        this.txt_height.Text = value + "";
        this.txtCode.Focus();
      }
    }

    private void txt_long_Leave(object sender, EventArgs e)
    {
      // Leaving applies the same 1..1000 check without moving focus on. An empty box is left
      // alone.
      var txt = this.txt_long.Text?.Trim();
      if (txt.IsNullOrEmpty())
      {
        return;
      }
      var value = RecService.GetLWG(txt);
      if (value < 1 || value > 1000)
      {
        this.txt_long.Clear();
        this.txt_long.Focus();
      }
      else
      {
        this.txt_long.Text = value + "";
      }
    }

    private void txt_width_Leave(object sender, EventArgs e)
    {
      var txt = this.txt_width.Text?.Trim();
      if (txt.IsNullOrEmpty())
      {
        return;
      }
      var value = RecService.GetLWG(txt);
      if (value < 1 || value > 1000)
      {
        this.txt_width.Clear();
        this.txt_width.Focus();
      }
      else
      {
        this.txt_width.Text = value + "";
      }

    }

    private void txt_height_Leave(object sender, EventArgs e)
    {
      var txt = this.txt_height.Text?.Trim();
      if (txt.IsNullOrEmpty())
      {
        return;
      }
      var value = RecService.GetLWG(txt);
      if (value < 1 || value > 1000)
      {
        this.txt_height.Clear();
        this.txt_height.Focus();
      }
      else
      {
        this.txt_height.Text = value + "";
      }
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      // Only the first selected row is used. Nothing happens when no row is selected or the
      // operator cancels.
      var nitem = this.listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
      if (nitem == null)
      {
        return;
      }
      if (MessageBox.Show("请确认是否要删除当前单号？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
      {
        var _mc = new BillInfoService();
        try
        {
          var view = nitem.Tag as BillView;
          if (view != null)
          {
            var number = 0;
            DeleteBillReqModel obj = null;
            // Bills already uploaded cannot be deleted. Any other status is removed from the
            // database and from DataService, and the list is then redrawn.
            if (view.Status == BillStatus.Uploaded)
            {
              MBOX.Show("已上传运单无法删除", "提示", false);
              return;
            }
            else
            {
              BillDBService.BillOperationService.DeleteModel(new BillModel { Id = view.Id, Code = view.Code });

              DataService.Remove(view);
              RefreshDGV();
              XTrace.WriteLine($"从{number}删除运单,{JsonNetHelper.SerializeObject(obj)}");
            }
          }
        }
        catch (Exception ex)
        {
          XTrace.WriteException(new Exception($"{ex}"));
          MessageBox.Show("删除出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void listView1_SelectedIndexChanged(object sender, EventArgs e)
    {
      var linvies = this.listView1.SelectedItems;
      if (linvies.Count <= 0)
      {
        return;
      }
      var item = linvies.Cast<ListViewItem>().FirstOrDefault();
    }

    public ScanStatModel ScanStat()
    {
      // Cost is the number of seconds since OpenTime. Anything above 864000, which is ten days, is
      // reported as 0. ScanCount adds Success, Ready and Fail and leaves Fatal out.
      var time = (int)(DateTime.Now - this.OpenTime).TotalSeconds;
      if (time > 864000)
      {
        time = 0;
      }

      return new ScanStatModel { Feature = Feature, Cost = time, ScanCount = DataService.Success + DataService.Ready + DataService.Fail, Source = this.LastSource ?? "" };
    }
    public DeviceMonitorScanModel GetDeviceMonitorData()
    {
      var linkCode = "";
      // LinkCode is the confirmed site code, or empty when no site is confirmed.
      if (this.txtNextSite.Tag is Tuple<string, string> tag)
      {
        linkCode = tag.Item1;
      }
      return new DeviceMonitorScanModel
      {
        LinkCode = linkCode,
        UnUploadCount = DataService.Ready,
        UploadedCount = DataService.Success,
        UploadFailCount = DataService.Fail
      };
    }

    /// <summary>
    /// The scale is released before the settings dialog opens. It is reopened through the checkbox
    /// handler if auto weight is on, however the dialog was closed.
    /// </summary>
    private void btn_setbalance_Click(object sender, EventArgs e)
    {
      try
      {
        // Detaching first lets the checkbox handler re-add exactly one subscription after the
        // dialog.
        if (cb_benable.Checked)
        {
          WeightStatic.WeightChanged -= GetWeight;
        }
        WeightStatic.Dispose();
        var _res = new FrmElectronicWeigher(Device, Factory).ShowDialog();
        if (cb_benable.Checked)
        {
          // Called with the box still checked, so it takes the open path again, unless the weight
          // application is running at that moment.
          cb_benable_CheckedChanged(null, null);
        }
      }
      catch (Exception ex)
      {
        XTrace.WriteException(ex);
      }
    }
    public CommonScanFO GetFO()
    {
      var fo = new CommonScanFO();
      fo.CarCode = this.txtCarSign.Text?.Trim();
      // The site is saved only when the box has text and a confirmed Tag. The car-sign requirement
      // flag is saved with it, so SetFO can restore it without querying the server again.
      if (!this.txtNextSite.Text.IsNullOrEmpty())
      {
        var item = this.txtNextSite.Tag as Tuple<string, string>;
        if (item != null)
        {
          fo.NextSiteCode = item.Item1;
          fo.NextSiteName = item.Item2;
          fo.NextSiteIsCenter = this.lbRequireCarSign.Visible;
        }
      }
      fo.Goods = this.cbGoods.SelectedItem.IsNull() ? null : (DRARELORBasicVO)this.cbGoods.SelectedItem;
      fo.Classes = this.cbClass.SelectedItem.IsNull() ? null : (DRARELORBasicVO)this.cbClass.SelectedItem;

      // When nothing is selected, the upload tick is saved as 0.
      fo.UploadTimeTick = int.Parse(this.comBoxUploadSecond.SelectedItem.IsNull() ? "0" : this.comBoxUploadSecond.SelectedItem.ToString());

      return fo;
    }

    public void SetFO(CommonScanFO fo)
    {
      this.txtCarSign.Text = fo.CarCode ?? "";
      if (!fo.NextSiteCode.IsNullOrEmpty() && !fo.NextSiteName.IsNullOrEmpty())
      {
        // The Tag is restored together with the text, so the restored site already counts as
        // confirmed and passes the match in OnBuildModel.
        this.txtNextSite.Tag = Tuple.Create(fo.NextSiteCode, fo.NextSiteName);
        this.txtNextSite.Text = fo.NextSiteName;
        this.lbRequireCarSign.Visible = fo.NextSiteIsCenter;
      }

      // ComboBox finds these objects with Items.IndexOf, so a saved goods or class value is
      // selected only if an equal object is in the freshly bound items.
      this.cbGoods.SelectedItem = fo.Goods;
      this.cbClass.SelectedItem = fo.Classes;
      // An unknown tick gives an index of -1, which clears the selection. A change raises
      // comBoxUploadSecond_SelectedIndexChanged, which applies the upload interval.
      this.comBoxUploadSecond.SelectedIndex = comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick + "" ?? "");
    }

    #region 下拉框滚轮屏蔽
    /// <summary>
    /// These flags stop a combo from being added as an application message filter twice on repeated
    /// MouseEnter. MouseLeave and LostFocus remove the filter and reset the flag.
    /// </summary>
    private bool IsAddMessageFilter_Goods = false;
    private bool IsAddMessageFilter_Class = false;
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

    #endregion

    /// <summary>
    /// 自动上传时间设置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The interval defaults to 5 seconds. Only a positive number replaces it, so "0" or a blank
      // item gives 5 and "10" gives 10.
      var uploadtick = 5;
      var tick = (this.comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt(0);
      if (tick > 0)
      {
        uploadtick = tick;
      }
      XTrace.WriteLine($"选择上传时间{uploadtick}秒");
      this.SetUploadSeconds(uploadtick);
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
