/*
 * A WinForms scan form for the center send step. The operator picks goods and a class, resolves a
 * next site, optionally enters a vehicle sign, and then scans bill codes. Each Enter in the code
 * box goes through OnBuildModel, which validates the inputs, checks for duplicates against
 * CircleArr, applies bill-format rules and usually runs a remote comprehensive check. It then
 * updates an existing record or adds a new one to DataService and the upload queue. Results and
 * counters reach the list view through RefreshDGV, RefreshInvokeUI and BindView. GetFO and SetFO
 * persist the form's inputs through ScanFormHistoryService between closing and the next load.
 */
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.CommonCheck;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Services.BillDBService;
using DRARELOR.Scan.Models;

using Settings = DRARELOR.Scan.Client.Properties.Settings;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// Besides scanning, the form answers ScanStat and GetDeviceMonitorData, both built from the
    /// Ready, Success and Fail counts kept by DataService.
    /// </summary>
    public class FrmCrazyScanCenterSendSite : BaseScanForm, IScanStatHandler, IDeviceMonitor
  {
    /// <summary>
    /// The constructor that takes a scan service sets this from Setting2.Current. The parameterless
    /// constructor leaves it null, while Load, OnBuildModel and the route-check handler all read
    /// it.
    /// </summary>
    private Setting2 _setting2;
    /// <summary>
    /// Set once at load. It is the window start passed to CircleArr.CheckBill and the start point
    /// for ScanStat's elapsed seconds.
    /// </summary>
    private DateTime OpenTime;
    /// <summary>
    /// These two flags make sure each combo box is added as an application message filter only once
    /// while the mouse is over it. They are cleared when the mouse leaves or focus is lost.
    /// </summary>
    private bool IsAddMessageFilter_Goods;
    private bool IsAddMessageFilter_Class;
    /// <summary>
    /// Holds the Source of the last model that reached OnBuildModel, including scans that later
    /// failed validation. ScanStat reports it.
    /// </summary>
    private string LastSource = "";
    /// <summary>
    /// Created non-null and checked after every accepted scan. When its overLoad flag is set, the
    /// overload sound is played.
    /// </summary>
    private CarTruckAssessmentVO CurrentSignWeightVO = new CarTruckAssessmentVO();
    private IContainer components;
    private Label label6;
    private Panel panel2;
    private Panel panel7;
    private Label label9;
    private Label label8;
    private Panel panel3;
    private Panel panel5;
    private Panel panel6;
    private Panel panel4;
    private Panel panel1;
    private TextBox textBox4;
    private ImageList imageList1;
    private Panel panel12;
    private Label lblUploadFail;
    private Label label13;
    private Label lblUnUpload;
    private Label label15;
    private Label lblUploaded;
    private Label label17;
    /// <summary>
    /// BindView writes sub-items by position: 0 is the hidden Id key, then code, owner, next site,
    /// goods, class, tail number, status (7), message (8) and time (9). Reordering the columns
    /// would break its updates.
    /// </summary>
    private CXListView listView1;
    private ColumnHeader col单号;
    private ColumnHeader col车签;
    private ColumnHeader col下一站;
    private ColumnHeader col扫描时间;
    private ColumnHeader col货物;
    private ColumnHeader col班次;
    private ColumnHeader col状态;
    private ColumnHeader col内容;
    private ToolTip toolTip1;
    private CxAutoCompleteTextBox txtNextSite;
    private Label label12;
    private Label label2;
    private CxFlatComboboxNoWheel cbClass;
    private Label label5;
    private CxFlatComboboxNoWheel cbGoods;
    private Label label11;
    private Label label4;
    private TextBox textBox1;
    private Panel panel9;
    private ColumnHeader col序号;
    private Panel panelrolling;
    private Label labelEnd;
    private Label labelStart;
    private TextBox textBox2;
    private CxFlatButton btnDelete;
    private Label label16;
    private Label label14;
    private Label label18;
    private ComboBox comBoxUploadSecond;
    private Label label19;
    private Label lblCode;
    private CxFlatButton cxFlatBtnExport;
    private ColumnHeader col车牌;
    private CxFlatCheckBox chkBoxRouteCheck;
    private CxFlatTextBox txtCode;
    private Label label1;
    private CxFlatTextBox txtCarSign;
    private Label label3;
    private Label lblUploadFatal;
    private Label label7;
    private CxFlatButton ctxHistory;

    public Setting2 Setting2
    {
      get
      {
        return this._setting2;
      }
      set
      {
        this._setting2 = value;
      }
    }

    public FrmCrazyScanCenterSendSite()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// The six mouse and focus subscriptions made here are removed again in Cus_Closing, so the two
    /// lists must stay paired.
    /// </summary>
    public FrmCrazyScanCenterSendSite(IScanService scan)
      : base(scan)
    {
      this.InitializeComponent();
      this.cbGoods.MouseEnter += new EventHandler(this.cbGoods_MouseEnter);
      this.cbGoods.MouseLeave += new EventHandler(this.cbGoods_MouseLeave);
      this.cbGoods.LostFocus += new EventHandler(this.cbGoods_LostFocus);
      this.cbClass.MouseEnter += new EventHandler(this.cbClass_MouseEnter);
      this.cbClass.MouseLeave += new EventHandler(this.cbClass_MouseLeave);
      this.cbClass.LostFocus += new EventHandler(this.cbClass_LostFocus);
      this.Setting2 = Setting2.Current;
    }

    /// <summary>
    /// The load order matters. CircleArr must exist before any scan, the combos must be bound
    /// before CheckDefault_GoodsClasses and SetFO select items in them, and saved history overrides
    /// those defaults.
    /// </summary>
    private void FrmScanCenterSend_Load(object sender, EventArgs e)
    {
      XTrace.WriteLine(this.Feature + "******LOAD");
      this.OpenTime = GlobalCfg.GetSystemCurrentDate();
      this.comBoxUploadSecond.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.comBoxUploadSecond.SelectedIndex = 0;
      this.txtNextSite.Clear();
      this.txtNextSite.Focus();
      // The history size comes from Setting2.HistoryCount only when it is between 1 and 99999. For
      // example, 500 gives 500, while 0 or 150000 fall back to 99999.
      int historyCount = 99999;
      int num = this.Setting2.HistoryCount;
      if (num > 0 && num < 100000)
        historyCount = num;
      this.CircleArr = new CircleArrHelper(historyCount);
      BindGoods(this.cbGoods);
      BindClasses(this.cbClass);
      CheckDefault_GoodsClasses(this.cbGoods, this.cbClass);
      // With no saved state for this Feature, focus goes to the next-site box so entry starts
      // there.
      CommonScanFO scanFormHistory = ScanFormHistoryService.Get(this.Feature);
      if (scanFormHistory != null)
        this.SetFO(scanFormHistory);
      else
        this.txtNextSite.Focus();
      // Only a stored value of 1 ticks the box. The CheckedChanged handler writes back 1 or 2, and
      // it writes only when the value actually differs.
      this.chkBoxRouteCheck.Checked = this.Setting2.CheckCenterPackageError == 1;
      this.ScanService.ShowErrorMsg(this.labelStart);
    }

    /// <summary>
    /// Returning false keeps the form open. Ready plus Fail counts the unfinished bills; with Ready
    /// 3 and Fail 2 the prompt shows 5. Only after the user agrees are the handlers detached and
    /// the current inputs saved under Feature.
    /// </summary>
    public override bool Cus_Closing()
    {
      int num = this.DataService.Ready + this.DataService.Fail;
      if (num > 0 && MessageBox.Show(string.Format("您还有{0}单没有上传成功，是否确认关闭！", num), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return false;
      this.cbGoods.MouseEnter -= new EventHandler(this.cbGoods_MouseEnter);
      this.cbGoods.MouseLeave -= new EventHandler(this.cbGoods_MouseLeave);
      this.cbGoods.LostFocus -= new EventHandler(this.cbGoods_LostFocus);
      this.cbClass.MouseEnter -= new EventHandler(this.cbClass_MouseEnter);
      this.cbClass.MouseLeave -= new EventHandler(this.cbClass_MouseLeave);
      this.cbClass.LostFocus -= new EventHandler(this.cbClass_LostFocus);
      CommonScanFO commonScanFo = this.GetFO();
      ScanFormHistoryService.Set(this.Feature, commonScanFo);
      return true;
    }

    /// <summary>
    /// A printable character that fails Rule1 is swallowed. A control character passes through to
    /// the box but still returns before the Enter handling below. _KeyPressStart is reset when the
    /// box is empty or still holds a default date (year before 2000), which marks the first
    /// keystroke of a new code.
    /// </summary>
    private void TxtCode_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!InputTBXHelper.Rule1(e.KeyChar))
      {
        e.Handled = !char.IsControl(e.KeyChar);
        return;
      }
      if (this.txtCode.Text.IsNullOrEmpty() || this._KeyPressStart.Year < 2000)
        this._KeyPressStart = DateTime.Now;
      if (e.KeyChar != '\r')
        return;
      // Enter is consumed and BuildModel is given a model whose Source marks scanner input. The
      // code box is cleared only if no exception occurred, so a rejected code stays in the box for
      // correction.
      e.Handled = true;
      try
      {
        this.BuildModel(new BillModel()
        {
          Source = "扫码枪"
        });
        this.txtCode.Clear();
      }
      catch (Exception ex)
      {
        // A ControlException names the control to return to and whether to show a message box. A
        // CxFlatTextBox target is also fully selected so the next scan overwrites it.
        XTrace.WriteLine(this.txtCode.Text + "********" + ex.Message);
        if (ex is ControlException controlException)
        {
          if (controlException.ShowMsgBox)
            MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          if (controlException.Control is CxFlatTextBox control)
          {
            control.SelectAll();
            control.Focus();
          }
          else
            controlException.Control.Focus();
        }
        else
        {
          MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          this.txtCode.SelectAll();
          this.txtCode.Focus();
        }
      }
    }

    /// <summary>
    /// Returns null for a null model or a blank code without raising an error. Otherwise the checks
    /// run in a fixed order: class, goods, vehicle sign format (only if one was entered) and
    /// next-site match, then the duplicate check and bill rules. Each failure throws a
    /// ControlException pointing at the field to fix.
    /// </summary>
    protected override BillView OnBuildModel(BillModel model)
    {
      if (model == null)
        return (BillView) null;
      // Model.Code takes priority. The text box is used when a caller supplies no code.
      string str = model.Code?.Trim();
      if (str.IsNullOrEmpty())
        str = this.txtCode.Text?.Trim();
      if (str.IsNullOrWhiteSpace())
        return (BillView) null;
      // From here on only the sanitized code is used, for display, logging, checks and the saved
      // model.
      string billPre = InputTBXHelper.ReplaceUnsafeCharacter(str);
            this.lblCode.Text = $"单号：{billPre}";
      XTrace.WriteLine(string.Format("{0} W:{1} I:{2} S:{3}", billPre, model.Weight, model.Id, model.Source));
      this.LastSource = model.Source;

      DRARELORBasicVO selectedClass = this.cbClass.SelectedItem as DRARELORBasicVO;
      if (selectedClass == null)
        throw this.CreateError(model.Source, this.txtCode, billPre, 503, "", "请选择班次", true, true);

      DRARELORBasicVO selectedGoods = this.cbGoods.SelectedItem as DRARELORBasicVO;
      if (selectedGoods == null)
        throw this.CreateError(model.Source, this.txtCode, billPre, 503, "", "请选择货物", true, true);

      string carSign = this.txtCarSign.Text.Trim();
      if (!carSign.IsNullOrEmpty() && !BaseDataUtil.IsCarSign(carSign, GlobalCfg.Regex))
        throw this.CreateError(model.Source, this.txtCarSign, billPre, 503, "", "请输入正确格式车号", true, true);

      string str2 = this.txtNextSite.Text?.Trim();
      // The next site is valid only when Tag holds a (code, name) tuple set by
      // txtNextSite_KeyPress or SetFO and the trimmed text equals the name exactly. For example,
      // tag ("X1","A站") with text "A站" passes, but editing the text to anything else fails. This
      // comparison is case-sensitive, unlike the ones in the next-site handlers.
      Tuple<string, string> tag = this.txtNextSite.Tag as Tuple<string, string>;
      if (tag == null || tag.Item1.IsNullOrEmpty() || (str2.IsNullOrEmpty() || tag.Item2.IsNullOrEmpty()) || tag.Item2 != str2)
        throw this.CreateError(model.Source, this.txtNextSite, billPre, 503, "", "下一站信息不匹配,请清空该单号重新输入", true, true);

      // CheckBill compares the code with the scan history since OpenTime. A failed check is let
      // through only when the source is 加载; otherwise the method ends at the final throw with the
      // check's own message.
      CircleArrCheckResult index = this.CircleArr.CheckBill(this.OpenTime, ScanKinds.CenterScanNew, billPre.Trim());
      if (index.Success || StringHelper.EqualIgnoreCase(model.Source, new string[1]
      {
        "加载"
      }))
      {
        // Item1 says the code has a valid format and Item2 says it is recognized. (false, any) and
        // (true, false) are rejected with different messages, so only (true, true) continues.
        Tuple<bool, bool> tuple = BaseDataUtil.CheckBillRules3(billPre, GlobalCfg.Regex);
        if (!tuple.Item1)
          throw this.CreateError(model.Source, this.txtCode, billPre, 500, "", "运单号[" + billPre + "]格式错误", true, false);
        if (tuple.Item1 && !tuple.Item2)
          throw this.CreateError(model.Source, this.txtCode, billPre, 500, "", "运单号[" + billPre + "]格式无法识别，暂不接受", true, true);
        // Loop-bag codes skip the remote check entirely. Their view keeps status None, is excluded
        // from statistics and gets no success sound.
        bool flag = BaseDataUtil.IsLoopBagRule(billPre, GlobalCfg.Regex);
        model.Code = billPre;
        model.Kind = ScanKinds.CenterScanNew;
        // LinkCode carries the next site's code from the tag, and Owner carries the vehicle sign
        // or an empty string. Class and ClassType both receive the class code.
        model.LinkCode = tag.Item1.Trim();
        model.Owner = carSign?.Trim() ?? "";
        model.Time = GlobalCfg.GetSystemCurrentDate();
        model.Goods = selectedGoods.Code.Trim();
        model.Class = selectedClass.Code.Trim();
        model.ClassType = selectedClass.Code.Trim();

        BillView billView = new BillView();
        billView.UserName = null;
        billView.LinkName = tag.Item2;
        billView.GoodsName = selectedGoods.Name;
        billView.ClassName = selectedClass.Name;
        billView.Status = BillStatus.None;
        billView.IsStatistics = !flag;
        CommonCheckResponseModel checkResponse = null;
        if (!flag)
        {
          // Check types 5, 6 and 13 are always requested, and 30 is added only while the
          // route-check box is ticked. The response text becomes both the view message and the
          // model remark.
          ZTCommonCheckModel check = new ZTCommonCheckModel(model, "")
          {
                        checkTypes = new List<int>() {
                            5,
                            6,
                            13
                        }
          };
          if (this.chkBoxRouteCheck.Checked)
            check.checkTypes.Add(30);
          checkResponse = CommonCheckService.ComprehensiveCheck_One(check, 900);
          billView.Message = checkResponse.Msg;
          billView.Result = checkResponse.ResultKind;
          billView.Status = this.GetStatusForPreValidation(checkResponse.ResultKind);
          model.Remark = billView.Message;
          model.Status = billView.Status.ToInt();
          // A failed validation on an auto-scan source, with ErrorStopsSroll set to 1, throws an
          // error that carries the model, view and response, and the code skips the store and
          // queue steps below.
          if (!this.GetResultValidation(checkResponse) && CommonTools.IsAutoScan(model.Source) && 
            this.Setting2.ErrorStopsSroll == 1)
            throw this.CreateErrorForAutoScanSaveDataWithView(this.txtCode, model, billView, checkResponse, 503);
        }
        model.Status = billView.Status.ToInt();
        // When CheckBill returned an earlier record, its Id is reused and the stored model is
        // updated. The view and DataService change only if that update succeeds, and the record is
        // not queued again here.
        if (index.BillModel.IsNotNull())
        {
          model.Id = index.BillModel.Id;
          if (BillOperationService.UpdateModel(model))
          {
            ((BillModel) billView).Copy(model);
            this.DataService.Update(billView);
          }
        }
        else
        {
          // A new scan gets a fresh Id from the scan service, is added to DataService for display
          // and counting, and is queued for upload.
          model.Id = this.ScanService.CreateId();
          ((BillModel) billView).Copy(model);
          billView.IsStatistics = !flag;
          this.DataService.Add(billView);
          this.ScanService.AddToQueue(new BillModel[1]
          {
            model
          });
        }
        // checkResponse is null for loop bag codes. Only a ResultKind other than Info goes through
        // ProcessResult, and everything else plays the success sound unless it is a loop bag.
        if (checkResponse.IsNotNull() && checkResponse.ResultKind != ResultKinds.Info)
        {
          this.ProcessResult(billView.Status, new BillModel[1]
          {
            model
          }, new BillResult[1]
          {
            new BillResult()
            {
              Id = model.Id,
              Code = model.Code,
              Kind = model.Kind,
              Message = billView.Message,
              Result = billView.Result,
              Voice = checkResponse.Voice
            }
          });
        }
        else
        {
          if (!flag)
            DRARELOR.Scan.Client.Common.SoundAlert.PlayRightSound();
        }
        // Redraws after either path, and after ProcessResult has already applied the check result.
        this.RefreshDGV(false);
        if (CurrentSignWeightVO.IsNotNull() && CurrentSignWeightVO.overLoad)
          DRARELOR.Scan.Client.Common.SoundAlert.PlaySound(Settings.Default.SPTS_SoundOverload);
        return billView;
      }
      throw this.CreateError(model.Source, this.txtCode, billPre, 500, "", index.Message, false, true);
    }

        /// <summary>
        /// The base handling runs first. DataService.Apply returns how many views changed, and the
        /// list is redrawn only when that number is above zero.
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
    /// Only Enter is handled. An empty box clears the tag and moves on to the code box. If the text
    /// already equals the resolved name (ignoring case), nothing is looked up again.
    /// </summary>
    private void txtNextSite_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != '\r')
        return;
      e.Handled = true;
      CxAutoCompleteTextBox control = this.txtNextSite;
      CxFlatTextBox txtCode = this.txtCode;
      string str = control.Text?.Trim();
      if (str.IsNullOrEmpty())
      {
        control.Text = "";
        control.Tag = null;
        txtCode?.Focus();
      }
      else
      {
        Tuple<string, string> tag = control.Tag as Tuple<string, string>;
        if (tag != null && StringHelper.EqualIgnoreCase(tag.Item2, new string[1]
        {
          str
        }))
          return;
        try
        {
          // The site lookup must return a code and a name and report Ok. A center site is refused
          // unless its code is the logged-in user's own site code. On success the tuple is stored
          // and focus moves to the vehicle sign box; on any failure the box and tag are cleared
          // and focus returns to the box.
          SiteInfoDTO siteInfo = SiteService.GetSiteInfo(this.Basic, new SiteArrearsVO()
          {
            PreviewCode = str,
            isBlance = false,
            Feature = this.Feature
          });
          if (siteInfo == null || siteInfo.Code.IsNullOrEmpty() || siteInfo.Name.IsNullOrEmpty())
            throw new Exception("获取下一站数据失败,请清空该单号重新输入");
          if (!siteInfo.Ok)
            throw new Exception(siteInfo.Msg);
          if (siteInfo.IsCenter && !GlobalCfg.UserSession.SiteCode.Equals(siteInfo.Code, StringComparison.OrdinalIgnoreCase))
            throw new Exception("下一站不能选择航空分拨中心");
          control.Text = siteInfo.Name;
          control.Tag = Tuple.Create<string, string>(siteInfo.Code, siteInfo.Name);
          this.txtCarSign.Focus();
        }
        catch (Exception ex)
        {
          XTrace.WriteException(ex);
          MBOX.ShowForBasicData(ex.Message, "错误", false);
          control.Text = "";
          control.Tag = null;
          control.Focus();
        }
      }
    }

    /// <summary>
    /// Every key release with non-empty text queries sites. Each suggestion maps SiteCode to name,
    /// separator and code, with a further marker when Enable is 0. For example, code "100", name
    /// "X" and Enable 0 give "X～100～(不可用)". No match clears both the data source and the map.
    /// </summary>
    private void txtNextSite_KeyUp(object sender, KeyEventArgs e)
    {
      TextBox textBox = sender as TextBox;
      if (textBox == null)
        return;
      string keyword = textBox.Text?.Trim() ?? "";
      if (keyword.Length < 1)
        return;
      CxAutoCompleteTextBox tbx = this.txtNextSite;
      List<BaseSiteVO> siteByParam = BisManService.GetSiteByParam(this.Basic, keyword);
      this.txtNextSite.MinScrollHeight = 150;
      if (siteByParam == null || siteByParam.Count == 0)
      {
        this.txtNextSite.BindingMaps = (Dictionary<string, string>) null;
        this.txtNextSite.DataSource = null;
      }
      else
      {
        this.txtNextSite.SplitString = "～";
        this.txtNextSite.DataSource = siteByParam;
        this.txtNextSite.BindingMaps = siteByParam.Distinct<BaseSiteVO>(new BaseSiteVO()).Select<BaseSiteVO, KeyValuePair<string, string>>(item => new KeyValuePair<string, string>(item.SiteCode, item.SiteName + tbx.SplitString + item.SiteCode + (item.Enable == 0 ? tbx.SplitString + "(不可用)" : ""))).ToDictionary<KeyValuePair<string, string>, string, string>(x => x.Key, x => x.Value);
      }
    }

    /// <summary>
    /// On leaving, the text is kept only if it matches the resolved tag name (ignoring case).
    /// Anything else clears both text and tag, so unresolved text never stays and OnBuildModel
    /// cannot match against it.
    /// </summary>
    private void TxtNextSite_Leave(object sender, EventArgs e)
    {
      CxAutoCompleteTextBox control = this.txtNextSite;
      string str = control.Text?.Trim() ?? "";
      control.Text = str;
      if (!str.IsNullOrEmpty())
      {
        Tuple<string, string> tag = control.Tag as Tuple<string, string>;
        if (tag != null && StringHelper.EqualIgnoreCase(tag.Item2, new string[1]
        {
          str
        }))
          return;
      }
      control.Text = "";
      control.Tag = null;
    }

    /// <summary>
    /// Acts on the first selected row only, after a confirmation. A row whose status is Success is
    /// refused with a message. Any other row is deleted from the stored bills, removed from
    /// DataService and redrawn.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      ListViewItem listViewItem = this.listView1.SelectedItems.Cast<ListViewItem>().FirstOrDefault<ListViewItem>();
      if (listViewItem == null)
        return;
      if (MessageBox.Show("确认删除该条数据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
        return;
      BillInfoService billInfoService = new BillInfoService();
      try
      {
        BillView tag = listViewItem.Tag as BillView;
        if (tag == null)
          return;
        int num = 0;
        DeleteBillReqModel deleteBillReqModel = (DeleteBillReqModel) null;
        if (tag.Status == BillStatus.Success)
        {
          MBOX.Show("系统已上传该单号的扫描数据，不能直接删除，请联系管理员！", "提示", false);
        }
        else
        {
          BillOperationService.DeleteModel(new BillModel()
          {
            Id = ((BillModel)tag).Id,
            Code = ((BillModel)tag).Code
          });
          this.DataService.Remove(tag);
          this.RefreshDGV(false);
          XTrace.WriteLine(string.Format("*****{0}*****[{1}]使用删除按钮（Remove),结果:{2}", num, 0, JsonNetHelper.SerializeObject(deleteBillReqModel)));
        }
      }
      catch (Exception ex)
      {
        // Any failure is logged with its full details, and the user sees only a generic error box.
        XTrace.WriteException(new Exception(string.Format("错误信息:{0}", ex)));
        MessageBox.Show("错误，请联系管理人员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void listView1_SelectedIndexChanged(object sender, EventArgs e)
    {
      System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems = this.listView1.SelectedItems;
      if (selectedItems.Count <= 0)
        return;
      ListViewItem listViewItem = selectedItems.Cast<ListViewItem>().FirstOrDefault<ListViewItem>();
    }

    private static object lockObj = new object();

    /// <summary>
    /// The four counter labels are refreshed from DataService before the list rows are bound.
    /// Exceptions from binding are logged and not rethrown.
    /// </summary>
    protected override void RefreshInvokeUI(IList<BillView> views)
    {
      base.RefreshInvokeUI(views);
      this.lblUploaded.Text = this.DataService.Success.ToString() ?? "";
      this.lblUnUpload.Text = this.DataService.Ready.ToString() ?? "";
      this.lblUploadFail.Text = this.DataService.Fail.ToString() ?? "";
      this.lblUploadFatal.Text = this.DataService.Fatal.ToString() ?? "";
      try
      {
        if (this.listView1.InvokeRequired)
          new MethodInvoker(delegate { BindView(views); }).Invoke();
    else
          BindView(views);
      }
      catch (Exception ex)
      {
        XTrace.WriteException(ex);
      }
    }

    /// <summary>
    /// Rows are keyed by the bill Id string. A missing row is inserted at the same index as its
    /// view, so the list order follows the order of views. An existing row has only its time (9),
    /// status (7) and message (8) cells rewritten. The message is shown for Success or Fail and for
    /// any non-null message, otherwise it is blank. The whole pass sits between BeginUpdate and
    /// EndUpdate, which keeps the control from redrawing on each change.
    /// </summary>
    private void BindView(IList<BillView> views)
    {
        CxFlatUI.Controls.CXListView cxlistView1 = this.listView1;
        cxlistView1.BeginUpdate();
      if (views != null)
      {
        for (int index = 0; index < views.Count; ++index)
        {
          BillView view = views[index];
          var key = view.Id.ToString() ?? "";
          var find =cxlistView1.Items.Find(key, false)?.FirstOrDefault();
          var item1 = find;
          if (item1 == null)
          {
            item1 = cxlistView1.Items.Insert(index, key, key, null);
            item1.SubItems.Add(view.Code);
            item1.SubItems.Add(view.Owner);
            item1.SubItems.Add(view.LinkName + "(" + view.LinkCode + ")");
            item1.SubItems.Add(view.GoodsName);
            item1.SubItems.Add(view.ClassName);
            item1.SubItems.Add(view.TailNumber);
            item1.SubItems.Add(view.Status.GetDescription());
            if (view.Status == BillStatus.Success || view.Status == BillStatus.Fail ||
                null != view.Message)
            {
              item1.SubItems.Add(view.Message);
            }
            else
            {
              item1.SubItems.Add("");
            }
            item1.SubItems.Add(view.Time.ToFullString());
            item1.Tag = view;
          }
          else
          {
            item1.SubItems[9].Text = view.Time.ToFullString();
            int iii = 7;
            string des = view.Status.GetDescription();
            item1.SubItems[iii++].Text = des;
            if (view.Status == BillStatus.Success || view.Status == BillStatus.Fail ||
                null != view.Message)
            {
              item1.SubItems[iii++].Text = view.Message;
            }
            else
            {
              item1.SubItems[iii++].Text = "";
            }
          }
          LvHelper.SetLvColorNew(view, item1);
        }
        // After colouring each row, LvHelper.ProcessDel is given the full view list together with
        // the list view.
        LvHelper.ProcessDel(views, cxlistView1);
      }
      cxlistView1.EndUpdate();
    }

    /// <summary>
    /// Column 0 is left at its designer width of 0 so the Id key stays hidden. Columns 1 to 9 are
    /// resized by LvHelper with the weights shown.
    /// </summary>
    private void FrmScanSendNew_Resize(object sender, EventArgs e)
    {
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[1], 16, 0);
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[2], 8, 0);
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[3], 8, 0);
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[4], 6, 0);
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[5], 6, 0);
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[6], 6, 0);
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[7], 9, 0);
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[8], 18, 0);
      LvHelper.SetLvColumnWidth(this.listView1, this.listView1.Columns[9], 16, 0);
    }

    /// <summary>
    /// Cost is the whole number of seconds since OpenTime. Anything over 864000 (ten days of 86400
    /// seconds) is reported as 0. ScanCount adds Success, Ready and Fail and leaves Fatal out.
    /// </summary>
    public ScanStatModel ScanStat()
    {
      int num = (int) (DateTime.Now - this.OpenTime).TotalSeconds;
      if (num > 864000)
        num = 0;
      return new ScanStatModel()
      {
        Feature = this.Feature,
        Cost = num,
        ScanCount = (this.DataService.Success + this.DataService.Ready + this.DataService.Fail),
        Source = this.LastSource ?? ""
      };
    }

    /// <summary>
    /// LinkCode is the resolved next site's code, or empty when no site has been resolved.
    /// </summary>
    public DeviceMonitorScanModel GetDeviceMonitorData()
    {
      string linkCode = "";
      Tuple<string, string> tag = this.txtNextSite.Tag as Tuple<string, string>;
      if (tag != null)
        linkCode = tag.Item1;
      return new DeviceMonitorScanModel()
      {
        LinkCode = linkCode,
        UnUploadCount = this.DataService.Ready,
        UploadedCount = this.DataService.Success,
        UploadFailCount = this.DataService.Fail
      };
    }

    /// <summary>
    /// While the mouse is over a combo box, the combo box itself (the sender) is registered as an
    /// application message filter. Leaving or losing focus always removes it and resets the flag,
    /// which allows it to be registered again.
    /// </summary>
    private void cbGoods_MouseEnter(object sender, EventArgs e)
    {
      if (this.IsAddMessageFilter_Goods)
        return;
      this.IsAddMessageFilter_Goods = true;
      Application.AddMessageFilter((IMessageFilter) sender);
    }

    private void cbGoods_MouseLeave(object sender, EventArgs e)
    {
      Application.RemoveMessageFilter((IMessageFilter) sender);
      this.IsAddMessageFilter_Goods = false;
    }

    private void cbGoods_LostFocus(object sender, EventArgs e)
    {
      this.cbGoods_MouseLeave(sender, (EventArgs) null);
    }

    private void cbClass_MouseEnter(object sender, EventArgs e)
    {
      if (this.IsAddMessageFilter_Class)
        return;
      this.IsAddMessageFilter_Class = true;
      Application.AddMessageFilter((IMessageFilter) sender);
    }

    private void cbClass_MouseLeave(object sender, EventArgs e)
    {
      Application.RemoveMessageFilter((IMessageFilter) sender);
      this.IsAddMessageFilter_Class = false;
    }

    private void cbClass_LostFocus(object sender, EventArgs e)
    {
      this.cbClass_MouseLeave(sender, (EventArgs) null);
    }

    /// <summary>
    /// The selected item is parsed as a number of seconds. An empty, non-numeric or non-positive
    /// value falls back to 5 before SetUploadSeconds is called.
    /// </summary>
    private void comBoxUploadSecond_SelectedIndexChanged(object sender, EventArgs e)
    {
      int defaultUploadTimeTick = 5;
      int num = (this.comBoxUploadSecond.SelectedItem?.ToString() ?? "").ToInt();
      if (num > 0)
        defaultUploadTimeTick = num;
      XTrace.WriteLine(string.Format("*****设置上传等待时间{0}", defaultUploadTimeTick));
      this.SetUploadSeconds(defaultUploadTimeTick);
    }

    /// <summary>
    /// The next site is saved only when the box has text and a resolved tag. The upload interval
    /// uses int.Parse on the selected item, or "5" when nothing is selected.
    /// </summary>
    public CommonScanFO GetFO()
    {
      CommonScanFO commonScanFo = new CommonScanFO();
      if (!this.txtNextSite.Text.IsNullOrEmpty())
      {
        Tuple<string, string> tag = this.txtNextSite.Tag as Tuple<string, string>;
        if (tag != null)
        {
          commonScanFo.NextSiteCode = tag.Item1;
          commonScanFo.NextSiteName = tag.Item2;
        }
      }
      commonScanFo.CarCode = this.txtCarSign.Text;
      commonScanFo.Goods = (this.cbGoods.SelectedItem.IsNull() ? (DRARELORBasicVO) null : (DRARELORBasicVO) this.cbGoods.SelectedItem);
      commonScanFo.Classes = (this.cbClass.SelectedItem.IsNull() ? (DRARELORBasicVO) null : (DRARELORBasicVO) this.cbClass.SelectedItem);
      commonScanFo.UploadTimeTick = int.Parse(this.comBoxUploadSecond.SelectedItem.IsNull() ? "5" : this.comBoxUploadSecond.SelectedItem.ToString());
      return commonScanFo;
    }

    /// <summary>
    /// The tag and text are restored together, and only when both the code and the name are
    /// present. Setting SelectedIndex raises the upload-interval handler, so the restored interval
    /// is applied at once. IndexOf returns -1 for a value not in the list, which clears the
    /// selection, and the handler then uses 5.
    /// </summary>
    public void SetFO(CommonScanFO fo)
    {
      if (!fo.NextSiteCode.IsNullOrEmpty() && !fo.NextSiteName.IsNullOrEmpty())
      {
        this.txtNextSite.Tag = Tuple.Create<string, string>(fo.NextSiteCode, fo.NextSiteName);
        this.txtNextSite.Text = fo.NextSiteName;
      }
      if (fo.CarCode.IsNotNull())
        this.txtCarSign.Text = fo.CarCode;
      this.cbGoods.SelectedItem = fo.Goods;
      this.cbClass.SelectedItem = fo.Classes;
      this.comBoxUploadSecond.SelectedIndex = this.comBoxUploadSecond.Items.IndexOf(fo.UploadTimeTick.ToString() ?? "");
    }

    private void cxFlatBtnExport_Click(object sender, EventArgs e)
    {
      this.ExportData();
    }

    /// <summary>
    /// Ticked maps to 1 and unticked to 2. The setting is saved under "DeviceSetting2" only when
    /// the value changes, and a save failure is logged and then rethrown.
    /// </summary>
    private void chkBoxRouteCheck_CheckedChanged(object sender, EventArgs e)
    {
      int num = this.chkBoxRouteCheck.Checked ? 1 : 2;
      try
      {
        if (this.Setting2.CheckCenterPackageError == num)
          return;
        this.Setting2.CheckCenterPackageError = num;
        Device.SetConfig("DeviceSetting2", this.Setting2);
      }
      catch (Exception ex)
      {
        XTrace.WriteException(new Exception("航空分拨中心手持机设置线路检查时出错" + ex));
        throw;
      }
    }

    /// <summary>
    /// Enter on an empty box keeps focus there. A sign that fails the local format check plays the
    /// wrong sound, is cleared and is explained. A well-formed sign is then checked remotely, and
    /// only when that check passes does focus move to the code box, completing the next site,
    /// vehicle sign, code sequence.
    /// </summary>
    private void txtCarSign_KeyPress(object sender, KeyPressEventArgs e)
    {
      string text = (this.txtCarSign.Text ?? "").Trim();
      if (e.KeyChar != '\r')
        return;
      e.Handled = true;
      if (text.IsNullOrEmpty())
      {
        this.txtCarSign.Focus();
      }
      else
      {
        if (!BaseDataUtil.IsCarSign(text, GlobalCfg.Regex))
        {
          DRARELOR.Scan.Client.Common.SoundAlert.PlayWrongSound();
          string message = "车牌号不正确,请重新输入;车牌号正确格式：1位字母或汉字+空格+2位字母或数字+6位数字或字母";
          this.txtCarSign.Clear();
          this.txtCarSign.Focus();
          MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
          CarSignResponse carSignResponse = CommonCheckService.CheckCarSign(text);
          if (!carSignResponse.Data)
          {
            this.txtCarSign.Clear();
            this.txtCarSign.Focus();
            MessageBox.Show(carSignResponse.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
            this.txtCode.Focus();
        }
      }
    }

    private void ctxHistory_Click(object sender, EventArgs e)
    {
      this.ShowScanFromDilaog();
    }

    /// <summary>
    /// Disposes the designer components container before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It builds the panels, the list view columns and the input controls, and
    /// attaches the KeyPress, Leave, Click, Load and Resize handlers used above.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (FrmCrazyScanCenterSendSite));
      this.imageList1 = new ImageList(this.components);
      this.panel3 = new Panel();
      this.listView1 = new CXListView();
      this.col序号 = new ColumnHeader();
      this.col单号 = new ColumnHeader();
      this.col车签 = new ColumnHeader();
      this.col下一站 = new ColumnHeader();
      this.col货物 = new ColumnHeader();
      this.col班次 = new ColumnHeader();
      this.col车牌 = new ColumnHeader();
      this.col状态 = new ColumnHeader();
      this.col内容 = new ColumnHeader();
      this.col扫描时间 = new ColumnHeader();
      this.panel2 = new Panel();
      this.panelrolling = new Panel();
      this.ctxHistory = new CxFlatButton();
      this.cxFlatBtnExport = new CxFlatButton();
      this.lblCode = new Label();
      this.labelEnd = new Label();
      this.labelStart = new Label();
      this.panel7 = new Panel();
      this.panel12 = new Panel();
      this.lblUploadFail = new Label();
      this.label13 = new Label();
      this.lblUnUpload = new Label();
      this.label15 = new Label();
      this.lblUploaded = new Label();
      this.label17 = new Label();
      this.lblUploadFatal = new Label();
      this.label7 = new Label();
      this.label9 = new Label();
      this.label8 = new Label();
      this.label6 = new Label();
      this.panel5 = new Panel();
      this.panel6 = new Panel();
      this.panel4 = new Panel();
      this.panel1 = new Panel();
      this.txtCarSign = new CxFlatTextBox();
      this.label3 = new Label();
      this.textBox2 = new TextBox();
      this.textBox1 = new TextBox();
      this.panel9 = new Panel();
      this.chkBoxRouteCheck = new CxFlatCheckBox();
      this.label18 = new Label();
      this.comBoxUploadSecond = new ComboBox();
      this.label19 = new Label();
      this.label16 = new Label();
      this.label14 = new Label();
      this.btnDelete = new CxFlatButton();
      this.cbGoods = new CxFlatComboboxNoWheel();
      this.label4 = new Label();
      this.label5 = new Label();
      this.cbClass = new CxFlatComboboxNoWheel();
      this.txtNextSite = new CxAutoCompleteTextBox();
      this.label12 = new Label();
      this.label2 = new Label();
      this.txtCode = new CxFlatTextBox();
      this.label11 = new Label();
      this.label1 = new Label();
      this.textBox4 = new TextBox();
      this.toolTip1 = new ToolTip(this.components);
      this.panel3.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panelrolling.SuspendLayout();
      this.panel7.SuspendLayout();
      this.panel12.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel9.SuspendLayout();
      this.SuspendLayout();
      this.imageList1.ImageStream = (ImageListStreamer) resources.GetObject("imageList1.ImageStream");
      this.imageList1.TransparentColor = Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "");
      this.imageList1.Images.SetKeyName(1, "");
      this.panel3.Controls.Add(this.listView1);
      this.panel3.Controls.Add(this.panel2);
      this.panel3.Controls.Add(this.panel5);
      this.panel3.Controls.Add(this.panel6);
      this.panel3.Controls.Add(this.panel4);
      this.panel3.Dock = DockStyle.Fill;
      this.panel3.Location = new Point(0, 259);
      this.panel3.Margin = new Padding(3, 4, 3, 4);
      this.panel3.Name = "panel3";
      this.panel3.Size = new Size(1669, 724);
      this.panel3.TabIndex = 16;
      this.listView1.BackColor = SystemColors.Window;
      this.listView1.BorderStyle = BorderStyle.None;
      this.listView1.Columns.AddRange(new ColumnHeader[10]
      {
        this.col序号,
        this.col单号,
        this.col车签,
        this.col下一站,
        this.col货物,
        this.col班次,
        this.col车牌,
        this.col状态,
        this.col内容,
        this.col扫描时间
      });
      this.listView1.Dock = DockStyle.Fill;
      this.listView1.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.listView1.ForeColor = SystemColors.WindowText;
      this.listView1.FullRowSelect = true;
      this.listView1.HideSelection = false;
      this.listView1.Location = new Point(22, 62);
      this.listView1.Margin = new Padding(4);
      this.listView1.MultiSelect = false;
      this.listView1.Name = "listView1";
      this.listView1.ShowItemToolTips = true;
      this.listView1.Size = new Size(1625, 612);
      this.listView1.TabIndex = 82;
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.View = View.Details;
      this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
      this.col序号.Text = "";
      this.col序号.Width = 0;
      this.col单号.Text = "";
      this.col单号.TextAlign = HorizontalAlignment.Center;
      this.col单号.Width = 160;
      this.col车签.Text = "";
      this.col车签.TextAlign = HorizontalAlignment.Center;
      this.col车签.Width = 130;
      this.col下一站.Text = "";
      this.col下一站.TextAlign = HorizontalAlignment.Center;
      this.col下一站.Width = 120;
      this.col货物.Text = "";
      this.col货物.TextAlign = HorizontalAlignment.Center;
      this.col货物.Width = 80;
      this.col班次.Text = "";
      this.col班次.TextAlign = HorizontalAlignment.Center;
      this.col班次.Width = 80;
      this.col车牌.Text = "";
      this.col车牌.Width = 100;
      this.col状态.Text = "";
      this.col状态.TextAlign = HorizontalAlignment.Center;
      this.col状态.Width = 100;
      this.col内容.Text = "";
      this.col内容.TextAlign = HorizontalAlignment.Center;
      this.col内容.Width = 200;
      this.col扫描时间.Text = "";
      this.col扫描时间.TextAlign = HorizontalAlignment.Center;
      this.col扫描时间.Width = 160;
      this.panel2.BackColor = Color.White;
      this.panel2.Controls.Add(this.panelrolling);
      this.panel2.Controls.Add(this.panel7);
      this.panel2.Dock = DockStyle.Top;
      this.panel2.Location = new Point(22, 0);
      this.panel2.Margin = new Padding(30, 4, 3, 4);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(1625, 62);
      this.panel2.TabIndex = 81;
      this.panelrolling.Controls.Add(this.ctxHistory);
      this.panelrolling.Controls.Add(this.cxFlatBtnExport);
      this.panelrolling.Controls.Add(this.lblCode);
      this.panelrolling.Controls.Add(this.labelEnd);
      this.panelrolling.Controls.Add(this.labelStart);
      this.panelrolling.Dock = DockStyle.Left;
      this.panelrolling.Location = new Point(800, 0);
      this.panelrolling.Margin = new Padding(4);
      this.panelrolling.Name = "panelrolling";
      this.panelrolling.Size = new Size(841, 62);
      this.panelrolling.TabIndex = 17;
      this.ctxHistory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.ctxHistory.BackColor = Color.White;
      this.ctxHistory.ButtonType = ButtonType.Customized;
      this.ctxHistory.CustomizedColor = Color.Red;
      this.ctxHistory.Font = new Font("", 7.5f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ctxHistory.ForeColor = Color.White;
      this.ctxHistory.Location = new Point(658, 18);
      this.ctxHistory.Margin = new Padding(4);
      this.ctxHistory.Name = "ctxHistory";
      this.ctxHistory.Radius = 5;
      this.ctxHistory.Size = new Size(84, 35);
      this.ctxHistory.TabIndex = 121;
      this.ctxHistory.Text = "";
      this.ctxHistory.TextColor = Color.White;
      this.ctxHistory.Click += new EventHandler(this.ctxHistory_Click);
      this.cxFlatBtnExport.BackColor = Color.White;
      this.cxFlatBtnExport.ButtonType = ButtonType.Customized;
      this.cxFlatBtnExport.CustomizedColor = SystemColors.MenuHighlight;
      this.cxFlatBtnExport.Font = new Font("", 9f);
      this.cxFlatBtnExport.ForeColor = SystemColors.ControlText;
      this.cxFlatBtnExport.Location = new Point(746, 18);
      this.cxFlatBtnExport.Margin = new Padding(4);
      this.cxFlatBtnExport.Name = "cxFlatBtnExport";
      this.cxFlatBtnExport.Radius = 5;
      this.cxFlatBtnExport.Size = new Size(87, 36);
      this.cxFlatBtnExport.TabIndex = 91;
      this.cxFlatBtnExport.Text = "";
      this.cxFlatBtnExport.TextColor = Color.White;
      this.cxFlatBtnExport.Click += new EventHandler(this.cxFlatBtnExport_Click);
      this.lblCode.AutoSize = true;
      this.lblCode.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.lblCode.ForeColor = Color.Blue;
      this.lblCode.Location = new Point(417, 21);
      this.lblCode.Name = "lblCode";
      this.lblCode.Size = new Size(58, 21);
      this.lblCode.TabIndex = 21;
      this.lblCode.Text = "";
      this.labelEnd.AutoSize = true;
      this.labelEnd.Font = new Font("宋体", 9f, FontStyle.Bold);
      this.labelEnd.ForeColor = Color.FromArgb(255, 93, 93);
      this.labelEnd.Location = new Point(867, 20);
      this.labelEnd.Margin = new Padding(4, 0, 4, 0);
      this.labelEnd.Name = "labelEnd";
      this.labelEnd.Size = new Size(0, 18);
      this.labelEnd.TabIndex = 2;
      this.labelStart.AutoSize = true;
      this.labelStart.Font = new Font("宋体", 9f, FontStyle.Bold);
      this.labelStart.ForeColor = Color.FromArgb(255, 93, 93);
      this.labelStart.Location = new Point(4, 20);
      this.labelStart.Margin = new Padding(4, 0, 4, 0);
      this.labelStart.Name = "labelStart";
      this.labelStart.Size = new Size(426, 18);
      this.labelStart.TabIndex = 0;
      this.labelStart.Text = "";
      this.panel7.Controls.Add(this.panel12);
      this.panel7.Controls.Add(this.label9);
      this.panel7.Controls.Add(this.label8);
      this.panel7.Controls.Add(this.label6);
      this.panel7.Dock = DockStyle.Left;
      this.panel7.Location = new Point(0, 0);
      this.panel7.Margin = new Padding(4);
      this.panel7.Name = "panel7";
      this.panel7.Size = new Size(800, 62);
      this.panel7.TabIndex = 7;
      this.panel12.BackColor = Color.White;
      this.panel12.Controls.Add(this.lblUploadFail);
      this.panel12.Controls.Add(this.label13);
      this.panel12.Controls.Add(this.lblUnUpload);
      this.panel12.Controls.Add(this.label15);
      this.panel12.Controls.Add(this.lblUploaded);
      this.panel12.Controls.Add(this.label17);
      this.panel12.Controls.Add(this.lblUploadFatal);
      this.panel12.Controls.Add(this.label7);
      this.panel12.Dock = DockStyle.Left;
      this.panel12.Location = new Point(0, 0);
      this.panel12.Margin = new Padding(4);
      this.panel12.Name = "panel12";
      this.panel12.Size = new Size(800, 62);
      this.panel12.TabIndex = 12;
      this.lblUploadFail.Font = new Font("宋体", 10.5f, FontStyle.Bold);
      this.lblUploadFail.ForeColor = Color.FromArgb(255, 93, 93);
      this.lblUploadFail.Location = new Point(456, 20);
      this.lblUploadFail.Name = "lblUploadFail";
      this.lblUploadFail.Size = new Size(90, 20);
      this.lblUploadFail.TabIndex = 11;
      this.lblUploadFail.Text = "";
      this.lblUploadFail.TextAlign = ContentAlignment.TopCenter;
      this.label13.AutoSize = true;
      this.label13.Font = new Font("宋体", 10.5f, FontStyle.Bold);
      this.label13.ForeColor = Color.FromArgb(255, 93, 93);
      this.label13.Location = new Point(346, 20);
      this.label13.Name = "label13";
      this.label13.Size = new Size(110, 21);
      this.label13.TabIndex = 10;
      this.label13.Text = "";
      this.lblUnUpload.Font = new Font("宋体", 10.5f, FontStyle.Bold);
      this.lblUnUpload.ForeColor = Color.FromArgb(255, 151, 38);
      this.lblUnUpload.Location = new Point(264, 20);
      this.lblUnUpload.Name = "lblUnUpload";
      this.lblUnUpload.Size = new Size(90, 20);
      this.lblUnUpload.TabIndex = 9;
      this.lblUnUpload.Text = "";
      this.lblUnUpload.TextAlign = ContentAlignment.TopCenter;
      this.label15.AutoSize = true;
      this.label15.Font = new Font("宋体", 10.5f, FontStyle.Bold);
      this.label15.ForeColor = Color.FromArgb(255, 151, 38);
      this.label15.Location = new Point(176, 20);
      this.label15.Name = "label15";
      this.label15.Size = new Size(88, 21);
      this.label15.TabIndex = 8;
      this.label15.Text = "";
      this.lblUploaded.Font = new Font("宋体", 10.5f, FontStyle.Bold);
      this.lblUploaded.ForeColor = Color.FromArgb(2, 217, 44);
      this.lblUploaded.Location = new Point(90, 20);
      this.lblUploaded.Name = "lblUploaded";
      this.lblUploaded.Size = new Size(90, 20);
      this.lblUploaded.TabIndex = 7;
      this.lblUploaded.Text = "";
      this.lblUploaded.TextAlign = ContentAlignment.TopCenter;
      this.label17.AutoSize = true;
      this.label17.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label17.ForeColor = Color.FromArgb(2, 217, 44);
      this.label17.Location = new Point(0, 20);
      this.label17.Name = "label17";
      this.label17.Size = new Size(88, 21);
      this.label17.TabIndex = 6;
      this.label17.Text = "";
      this.lblUploadFatal.Font = new Font("宋体", 10.5f, FontStyle.Bold);
      this.lblUploadFatal.ForeColor = Color.Red;
      this.lblUploadFatal.Location = new Point(675, 21);
      this.lblUploadFatal.Name = "lblUploadFatal";
      this.lblUploadFatal.Size = new Size(90, 20);
      this.lblUploadFatal.TabIndex = 84;
      this.lblUploadFatal.Text = "";
      this.lblUploadFatal.TextAlign = ContentAlignment.TopCenter;
      this.label7.AutoSize = true;
      this.label7.Font = new Font("宋体", 10.5f, FontStyle.Bold);
      this.label7.ForeColor = Color.Red;
      this.label7.Location = new Point(551, 21);
      this.label7.Name = "label7";
      this.label7.Size = new Size(110, 21);
      this.label7.TabIndex = 83;
      this.label7.Text = "";
      this.label9.AutoSize = true;
      this.label9.Font = new Font("", 10.8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label9.ForeColor = Color.FromArgb(255, 93, 93);
      this.label9.Location = new Point(264, 20);
      this.label9.Name = "label9";
      this.label9.Size = new Size(123, 30);
      this.label9.TabIndex = 10;
      this.label9.Text = "";
      this.label8.AutoSize = true;
      this.label8.Font = new Font("", 10.8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label8.ForeColor = Color.FromArgb(255, 151, 38);
      this.label8.Location = new Point(135, 20);
      this.label8.Name = "label8";
      this.label8.Size = new Size(101, 30);
      this.label8.TabIndex = 8;
      this.label8.Text = "";
      this.label6.AutoSize = true;
      this.label6.Font = new Font("", 10.8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label6.ForeColor = Color.FromArgb(2, 217, 44);
      this.label6.Location = new Point(3, 20);
      this.label6.Name = "label6";
      this.label6.Size = new Size(101, 30);
      this.label6.TabIndex = 6;
      this.label6.Text = "";
      this.panel5.BackColor = Color.White;
      this.panel5.Dock = DockStyle.Bottom;
      this.panel5.Location = new Point(22, 674);
      this.panel5.Margin = new Padding(4);
      this.panel5.Name = "panel5";
      this.panel5.Size = new Size(1625, 50);
      this.panel5.TabIndex = 80;
      this.panel6.BackColor = Color.White;
      this.panel6.Dock = DockStyle.Right;
      this.panel6.Location = new Point(1647, 0);
      this.panel6.Margin = new Padding(4);
      this.panel6.Name = "panel6";
      this.panel6.Size = new Size(22, 724);
      this.panel6.TabIndex = 79;
      this.panel4.BackColor = Color.White;
      this.panel4.Dock = DockStyle.Left;
      this.panel4.Location = new Point(0, 0);
      this.panel4.Margin = new Padding(4);
      this.panel4.Name = "panel4";
      this.panel4.Size = new Size(22, 724);
      this.panel4.TabIndex = 77;
      this.panel1.BackColor = Color.White;
      this.panel1.Controls.Add(this.txtCarSign);
      this.panel1.Controls.Add(this.label3);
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
      this.panel1.Dock = DockStyle.Top;
      this.panel1.Location = new Point(0, 0);
      this.panel1.Margin = new Padding(3, 4, 3, 4);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(1669, 259);
      this.panel1.TabIndex = 15;
      this.txtCarSign.AutoCompletedMode = AutoCompleteMode.None;
      this.txtCarSign.DataSource = (List<string>) null;
      this.txtCarSign.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.txtCarSign.ForeColor = Color.Gainsboro;
      this.txtCarSign.Hint = "";
      this.txtCarSign.Location = new Point(113, 167);
      this.txtCarSign.Margin = new Padding(4);
      this.txtCarSign.MaxLength = 32767;
      this.txtCarSign.Multiline = false;
      this.txtCarSign.Name = "txtCarSign";
      this.txtCarSign.PasswordChar = char.MinValue;
      this.txtCarSign.ScrollBars = ScrollBars.None;
      this.txtCarSign.SelectedText = "";
      this.txtCarSign.SelectionLength = 0;
      this.txtCarSign.SelectionStart = 0;
      this.txtCarSign.Size = new Size(257, 48);
      this.txtCarSign.TabIndex = 106;
      this.txtCarSign.TabStop = false;
      this.txtCarSign.UseSystemPasswordChar = false;
      this.txtCarSign.KeyPress += new KeyPressEventHandler(this.txtCarSign_KeyPress);
      this.label3.AutoSize = true;
      this.label3.Font = new Font("", 9f, FontStyle.Bold);
      this.label3.Location = new Point(48, 177);
      this.label3.Name = "label3";
      this.label3.Size = new Size(53, 25);
      this.label3.TabIndex = 107;
      this.label3.Text = "";
      this.textBox2.BackColor = SystemColors.ScrollBar;
      this.textBox2.Dock = DockStyle.Bottom;
      this.textBox2.Location = new Point(0, 257);
      this.textBox2.Margin = new Padding(3, 2, 3, 2);
      this.textBox2.Multiline = true;
      this.textBox2.Name = "textBox2";
      this.textBox2.ReadOnly = true;
      this.textBox2.Size = new Size(1669, 2);
      this.textBox2.TabIndex = 73;
      this.textBox1.BackColor = SystemColors.ScrollBar;
      this.textBox1.Dock = DockStyle.Top;
      this.textBox1.Location = new Point(0, 74);
      this.textBox1.Margin = new Padding(3, 2, 3, 2);
      this.textBox1.Multiline = true;
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.Size = new Size(1669, 2);
      this.textBox1.TabIndex = 71;
      this.panel9.Controls.Add(this.chkBoxRouteCheck);
      this.panel9.Controls.Add(this.label18);
      this.panel9.Controls.Add(this.comBoxUploadSecond);
      this.panel9.Controls.Add(this.label19);
      this.panel9.Controls.Add(this.label16);
      this.panel9.Controls.Add(this.label14);
      this.panel9.Controls.Add(this.btnDelete);
      this.panel9.Controls.Add(this.cbGoods);
      this.panel9.Controls.Add(this.label4);
      this.panel9.Controls.Add(this.label5);
      this.panel9.Controls.Add(this.cbClass);
      this.panel9.Dock = DockStyle.Top;
      this.panel9.Location = new Point(0, 0);
      this.panel9.Margin = new Padding(4);
      this.panel9.Name = "panel9";
      this.panel9.Size = new Size(1669, 74);
      this.panel9.TabIndex = 70;
      this.chkBoxRouteCheck.AutoSize = true;
      this.chkBoxRouteCheck.Font = new Font("", 9f, FontStyle.Bold);
      this.chkBoxRouteCheck.Location = new Point(778, 30);
      this.chkBoxRouteCheck.Margin = new Padding(3, 2, 3, 2);
      this.chkBoxRouteCheck.Name = "chkBoxRouteCheck";
      this.chkBoxRouteCheck.Size = new Size(108, 20);
      this.chkBoxRouteCheck.TabIndex = 102;
      this.chkBoxRouteCheck.Text = "";
      this.chkBoxRouteCheck.UseVisualStyleBackColor = true;
      this.chkBoxRouteCheck.CheckedChanged += new EventHandler(this.chkBoxRouteCheck_CheckedChanged);
      this.label18.AutoSize = true;
      this.label18.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label18.Location = new Point(1125, 31);
      this.label18.Margin = new Padding(4, 0, 4, 0);
      this.label18.Name = "label18";
      this.label18.Size = new Size(27, 18);
      this.label18.TabIndex = 91;
      this.label18.Text = "";
      this.comBoxUploadSecond.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comBoxUploadSecond.FormattingEnabled = true;
      this.comBoxUploadSecond.Items.AddRange(new object[5]
      {
        "5",
        "",
        "",
        "",
        ""
      });
      this.comBoxUploadSecond.Location = new Point(1061, 25);
      this.comBoxUploadSecond.Margin = new Padding(4);
      this.comBoxUploadSecond.Name = "comBoxUploadSecond";
      this.comBoxUploadSecond.Size = new Size(55, 26);
      this.comBoxUploadSecond.TabIndex = 90;
      this.comBoxUploadSecond.SelectedIndexChanged += new EventHandler(this.comBoxUploadSecond_SelectedIndexChanged);
      this.label19.AutoSize = true;
      this.label19.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label19.Location = new Point(929, 31);
      this.label19.Margin = new Padding(4, 0, 4, 0);
      this.label19.Name = "label19";
      this.label19.Size = new Size(132, 18);
      this.label19.TabIndex = 89;
      this.label19.Text = "";
      this.label16.AutoSize = true;
      this.label16.Font = new Font("宋体", 9f);
      this.label16.ForeColor = Color.Red;
      this.label16.Location = new Point(20, 32);
      this.label16.Name = "label16";
      this.label16.Size = new Size(17, 18);
      this.label16.TabIndex = 88;
      this.label16.Text = "";
      this.label14.AutoSize = true;
      this.label14.Font = new Font("宋体", 9f);
      this.label14.ForeColor = Color.Red;
      this.label14.Location = new Point(432, 32);
      this.label14.Name = "label14";
      this.label14.Size = new Size(17, 18);
      this.label14.TabIndex = 87;
      this.label14.Text = "";
      this.btnDelete.ButtonType = ButtonType.Customized;
      this.btnDelete.CustomizedColor = SystemColors.MenuHighlight;
      this.btnDelete.Font = new Font("", 9f);
      this.btnDelete.Location = new Point(1160, 19);
      this.btnDelete.Margin = new Padding(4);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Radius = 5;
      this.btnDelete.Size = new Size(114, 36);
      this.btnDelete.TabIndex = 86;
      this.btnDelete.Text = "";
      this.btnDelete.TextColor = Color.White;
      this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
      this.cbGoods.DisplayMember = "";
      this.cbGoods.DrawMode = DrawMode.OwnerDrawFixed;
      this.cbGoods.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbGoods.FlatStyle = FlatStyle.Flat;
      this.cbGoods.Font = new Font("", 12f);
      this.cbGoods.FormattingEnabled = true;
      this.cbGoods.ItemHeight = 30;
      this.cbGoods.Items.AddRange(new object[4]
      {
        "5",
        "",
        "",
        ""
      });
      this.cbGoods.Location = new Point(123, 18);
      this.cbGoods.Margin = new Padding(4);
      this.cbGoods.Name = "cbGoods";
      this.cbGoods.Size = new Size(247, 36);
      this.cbGoods.TabIndex = 58;
      this.cbGoods.ValueMember = "";
      this.label4.AutoSize = true;
      this.label4.Font = new Font("", 9f);
      this.label4.Location = new Point(33, 28);
      this.label4.Name = "label4";
      this.label4.Size = new Size(86, 24);
      this.label4.TabIndex = 55;
      this.label4.Text = "";
      this.label5.AutoSize = true;
      this.label5.Font = new Font("", 9f);
      this.label5.Location = new Point(450, 28);
      this.label5.Name = "label5";
      this.label5.Size = new Size(50, 24);
      this.label5.TabIndex = 59;
      this.label5.Text = "";
      this.cbClass.BackColor = SystemColors.Window;
      this.cbClass.DisplayMember = "";
      this.cbClass.DrawMode = DrawMode.OwnerDrawFixed;
      this.cbClass.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbClass.FlatStyle = FlatStyle.Flat;
      this.cbClass.Font = new Font("", 12f);
      this.cbClass.FormattingEnabled = true;
      this.cbClass.ItemHeight = 30;
      this.cbClass.Items.AddRange(new object[4]
      {
        "",
        "",
        "",
        ""
      });
      this.cbClass.Location = new Point(516, 18);
      this.cbClass.Margin = new Padding(4);
      this.cbClass.Name = "cbClass";
      this.cbClass.Size = new Size(238, 36);
      this.cbClass.TabIndex = 62;
      this.cbClass.ValueMember = "";
      this.txtNextSite.AutoCompletedMode = AutoCompleteMode.None;
      this.txtNextSite.BackColor = Color.Transparent;
      this.txtNextSite.BindingMaps = (Dictionary<string, string>) null;
      this.txtNextSite.CustomHeight = 0;
      this.txtNextSite.CustomLeft = 0;
      this.txtNextSite.DataSource = null;
      this.txtNextSite.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.txtNextSite.ForeColor = Color.Gainsboro;
      this.txtNextSite.Hint = "";
      this.txtNextSite.Location = new Point(114, 89);
      this.txtNextSite.Margin = new Padding(4);
      this.txtNextSite.MaxLength = 32767;
      this.txtNextSite.MaxScrollHeight = 0;
      this.txtNextSite.MinScrollHeight = 0;
      this.txtNextSite.MinWidth = 0;
      this.txtNextSite.Multiline = false;
      this.txtNextSite.Name = "txtNextSite";
      this.txtNextSite.PasswordChar = char.MinValue;
      this.txtNextSite.ScrollBars = ScrollBars.None;
      this.txtNextSite.SelectedText = "";
      this.txtNextSite.SelectionLength = 0;
      this.txtNextSite.SelectionStart = 0;
      this.txtNextSite.Size = new Size(258, 48);
      this.txtNextSite.SplitString = null;
      this.txtNextSite.TabIndex = 0;
      this.txtNextSite.TabStop = false;
      this.txtNextSite.UseSystemPasswordChar = false;
      this.txtNextSite.KeyPress += new KeyPressEventHandler(this.txtNextSite_KeyPress);
      this.txtNextSite.KeyUp += new KeyEventHandler(this.txtNextSite_KeyUp);
      this.txtNextSite.Leave += new EventHandler(this.TxtNextSite_Leave);
      this.label12.AutoSize = true;
      this.label12.Font = new Font("宋体", 9f);
      this.label12.ForeColor = Color.Red;
      this.label12.Location = new Point(5, 101);
      this.label12.Name = "label12";
      this.label12.Size = new Size(17, 18);
      this.label12.TabIndex = 65;
      this.label12.Text = "";
      this.label2.AutoSize = true;
      this.label2.Font = new Font("", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label2.Location = new Point(20, 99);
      this.label2.Name = "label2";
      this.label2.Size = new Size(89, 25);
      this.label2.TabIndex = 63;
      this.label2.Text = "";
      this.txtCode.AutoCompletedMode = AutoCompleteMode.None;
      this.txtCode.DataSource = (List<string>) null;
      this.txtCode.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.txtCode.Hint = "";
      this.txtCode.Location = new Point(564, 93);
      this.txtCode.Margin = new Padding(4);
      this.txtCode.MaxLength = 32767;
      this.txtCode.Multiline = false;
      this.txtCode.Name = "txtCode";
      this.txtCode.PasswordChar = char.MinValue;
      this.txtCode.ScrollBars = ScrollBars.None;
      this.txtCode.SelectedText = "";
      this.txtCode.SelectionLength = 0;
      this.txtCode.SelectionStart = 0;
      this.txtCode.Size = new Size(240, 48);
      this.txtCode.TabIndex = 2;
      this.txtCode.TabStop = false;
      this.txtCode.UseSystemPasswordChar = false;
      this.txtCode.KeyPress += new KeyPressEventHandler(this.TxtCode_KeyPress);
      this.label11.AutoSize = true;
      this.label11.Font = new Font("宋体", 9f);
      this.label11.ForeColor = Color.Red;
      this.label11.Location = new Point(412, 108);
      this.label11.Name = "label11";
      this.label11.Size = new Size(17, 18);
      this.label11.TabIndex = 56;
      this.label11.Text = "";
      this.label1.AutoSize = true;
      this.label1.Font = new Font("", 9f, FontStyle.Bold);
      this.label1.Location = new Point(432, 104);
      this.label1.Name = "label1";
      this.label1.Size = new Size(134, 25);
      this.label1.TabIndex = 54;
      this.label1.Text = "";
      this.textBox4.BackColor = SystemColors.ScrollBar;
      this.textBox4.Dock = DockStyle.Bottom;
      this.textBox4.Location = new Point(0, 259);
      this.textBox4.Margin = new Padding(3, 2, 3, 2);
      this.textBox4.Multiline = true;
      this.textBox4.Name = "textBox4";
      this.textBox4.ReadOnly = true;
      this.textBox4.Size = new Size(1669, 0);
      this.textBox4.TabIndex = 30;
      this.toolTip1.IsBalloon = true;
      this.toolTip1.ToolTipIcon = ToolTipIcon.Warning;
      this.AutoScaleDimensions = new SizeF(9f, 18f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(1669, 983);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel1);
      this.Margin = new Padding(3, 2, 3, 2);
      this.Name = "FrmCrazyScanCenterSendSite";
      this.Text = "";
      this.toolTip1.SetToolTip(this, "");
      this.Load += new EventHandler(this.FrmScanCenterSend_Load);
      this.Resize += new EventHandler(this.FrmScanSendNew_Resize);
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
      this.panel9.ResumeLayout(false);
      this.panel9.PerformLayout();
      this.ResumeLayout(false);
    }

    private delegate void show();
  }
}
