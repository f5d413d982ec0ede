using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
  /// <summary>
  /// 普通面单打印页面
  /// </summary>
  public partial class FrmPrintDataPTMD : BaseForm
  {
    private readonly grproLib.GridppReport myreport = new grproLib.GridppReport();

    private List<DrarelorPrintBillEntity> PrintList;
    private Dictionary<string, string> dirPrinterTemplateLocation;
    private List<DrarelorPrintBillCompleteEntity> CompleteList;

    private readonly BaseExpressManager _baseExpressManager = new BaseExpressManager(DBConHelper.DbHelper);
    private readonly BaseTemplateManager _baseTemplateManager = new BaseTemplateManager(DBConHelper.DbHelper);

    /// <summary>模板本地路径</summary>
    private string TemplateLocalPath = "";

    private grproLib.IGRField fieldBillCode; //运单号
    private grproLib.IGRField fieldSendMan; //寄件人姓名
    private grproLib.IGRField fieldSendAddress; //寄件人详址
    private grproLib.IGRField fieldSendCompany; //寄件人公司
    private grproLib.IGRField fieldSendPhone; //寄件人电话
    private grproLib.IGRField fieldDeparture; //始发地
    private grproLib.IGRField fieldReceiveMan; //收件人姓名
    private grproLib.IGRField fieldReceiveAddress; //收件人详址
    private grproLib.IGRField fieldReceiveCompany; //收件人公司
    private grproLib.IGRField fieldReceivePhone; //收件人电话
    private grproLib.IGRField fieldDestination; //目的地
    private grproLib.IGRField fieldGoodsName; //品名
    private grproLib.IGRField fieldQuantity; //数量
    private grproLib.IGRField fieldRemark; //备注
    private grproLib.IGRField fieldPrintTime; //打印时间
    private grproLib.IGRField fieldWeight; //重量
    private grproLib.IGRField fieldTotalFee; //费用总计
    private grproLib.IGRField fieldBigPen; //大头笔
    private grproLib.IGRField fieldPage; //Page
    private grproLib.IGRField fieldCount; //Count
    private grproLib.IGRField fieldQrCode; //二维码
    private grproLib.IGRField fieldOrderNumber; //订单号
    private grproLib.IGRField fieldToPayment; //到付款
    private grproLib.IGRField fieldGoodsPayment; //代收货款
    private grproLib.IGRField fieldSendSite; //发件网点

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.LabelControl label1;
    private DevExpress.XtraEditors.SimpleButton btncancle;
    private DevExpress.XtraEditors.SimpleButton btnok;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.ComboBoxEdit cmbSelectPrinter;
    private DevExpress.XtraEditors.TextEdit txtQishiPuTongNum;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.ComboBoxEdit cmbPuTongTemplate;
    private DevExpress.XtraEditors.LabelControl label2;
    private DevExpress.XtraBars.Alerter.AlertControl alerter;
    private DevExpress.XtraEditors.LabelControl lblDownload;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="PrintSelectlist">选中的打印记录</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public FrmPrintDataPTMD(List<DrarelorPrintBillEntity> PrintSelectlist)
    {
      InitializeComponent();
      PrintList = PrintSelectlist;
      dirPrinterTemplateLocation = new Dictionary<string, string>();
      CompleteList = new List<DrarelorPrintBillCompleteEntity>();
    }

    /// <summary>
    /// btnOK 点击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      Close();
    }

    #region --检查

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool CheckInput()
    {
      if (cmbSelectPrinter.SelectedItem == null || cmbSelectPrinter.SelectedItem.ToString() == "")
      {
        DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(cmbSelectPrinter, "请选择打印机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
        cmbSelectPrinter.Focus();
        return false;
      }
      if (cmbPuTongTemplate.SelectedItem == null || cmbPuTongTemplate.SelectedItem.ToString() == "")
      {
        cmbPuTongTemplate.Focus();
        DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(cmbPuTongTemplate, "请选择普通面单模板", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
        return false;
      }
      if (string.IsNullOrEmpty(txtQishiPuTongNum.Text))
      {
        txtQishiPuTongNum.Focus();
        DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(txtQishiPuTongNum, "请输入起始运单号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
        return false;
      }
      return true;
    }

    #endregion

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnPreview_Click(object sender, EventArgs e)
    {
      if (!CheckInput())
      {
        return;
      }
      if (PrintList == null || PrintList.Count == 0)
      {
        XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      BeforePrint();
      string expressName = "";
      DateTime nowtime = DateTime.Now;
      string templateId = "";
      string templateName = "";
      if (cmbPuTongTemplate.SelectedItem != null)
      {
        KeyValuePair<string, string> sed = dirPrinterTemplateLocation.FirstOrDefault(k => k.Key == cmbPuTongTemplate.SelectedItem.ToString());
        expressName = cmbPuTongTemplate.SelectedItem.ToString().Split('-')[0];
        templateName = cmbPuTongTemplate.SelectedItem.ToString().Split('-')[1];
        if (!string.IsNullOrEmpty(sed.Key))
        {
          myreport.LoadFromFile(sed.Value.Split('|')[1]);
          templateId = sed.Value.Split('|')[0];
          TemplateLocalPath = sed.Value.Split('|')[1];
        }
        else
        {
          myreport.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
          TemplateLocalPath = Application.StartupPath + "\\Template\\DRARELORBill.grf";
        }
      }

      myreport.Printer.PaperSize = 256;
      myreport.Printer.PaperWidth = this.Width;
      myreport.Printer.PaperLength = this.Height;
      myreport.Printer.LeftMargin = 2.5;
      myreport.PrintAsDesignPaper = true;
      myreport.Printer.PaperOrientation = myreport.DesignPaperOrientation;
      myreport.Printer.PrinterName = cmbSelectPrinter.SelectedItem.ToString();

      if (XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？普通面单检查是否有大头笔，防止浪费面单，土豪随意。", PrintList.Count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
      {
        return;
      }

      long PageNumber = long.Parse(txtQishiPuTongNum.Text);
      foreach (DrarelorPrintBillEntity drarelorPrintBill in PrintList)
      {
        drarelorPrintBill.BillCode = PageNumber.ToString();
        drarelorPrintBill.PrintStatus = "打印完成";

        DrarelorPrintBillCompleteEntity completeEntity = new DrarelorPrintBillCompleteEntity()
        {
          BillCode = PageNumber.ToString(),
          Businessesid = BaseSystemInfo.Businessesid,
          Expressname = expressName,
          CreateOn = nowtime,
          CreateUserName = BaseSystemInfo.CurrentNickName,
          Layer = "普通面单",
          OrderNumber = drarelorPrintBill.OrderNumber,
          Templateid = templateId,
          Templatename = templateName
        };
        CompleteList.Add(completeEntity);
        PageNumber++;
      }

      myreport.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll, false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadLocalPrinters()
    {
      List<string> list = DRARELOR.KDGJPrint.Utilities.PrinterHelper.GetLocalPrinters();
      cmbSelectPrinter.Properties.Items.AddRange(list.ToArray());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadTemplates()
    {
      List<BaseExpressEntity> entities = _baseExpressManager.GetList<BaseExpressEntity>();
      if (!entities.Any()) return;
      foreach (BaseExpressEntity entity in entities)
      {
        List<BaseTemplateEntity> enitylists = _baseTemplateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, entity.Id));
        enitylists = enitylists.FindAll(f => f.Layer == "普通面单" && f.Width == "有效");
        if (enitylists.Any())
        {
          foreach (BaseTemplateEntity temp in enitylists)
          {
            cmbPuTongTemplate.Properties.Items.Add(entity.Name + "-" + temp.Name);
            //NOTE 字典：key= 快递名称-模板名称  value= 模板主键|模板路径
            dirPrinterTemplateLocation.Add(entity.Name + "-" + temp.Name, temp.Id + "|" + temp.FilePath);
          }
        }
      }
    }

    #region 打印

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitReportFields()
    {
      fieldBillCode = myreport.FieldByName("运单号");
      fieldSendMan = myreport.FieldByName("寄件人姓名");
      fieldDeparture = myreport.FieldByName("始发地");
      fieldSendAddress = myreport.FieldByName("寄件人详址");
      fieldSendCompany = myreport.FieldByName("寄件人公司");
      fieldSendPhone = myreport.FieldByName("寄件人电话");
      fieldReceiveMan = myreport.FieldByName("收件人姓名");
      fieldDestination = myreport.FieldByName("目的地");
      fieldReceiveAddress = myreport.FieldByName("收件人详址");
      fieldReceiveCompany = myreport.FieldByName("收件人公司");
      fieldReceivePhone = myreport.FieldByName("收件人电话");
      fieldGoodsName = myreport.FieldByName("品名");
      fieldQuantity = myreport.FieldByName("数量");
      fieldRemark = myreport.FieldByName("备注");
      fieldPrintTime = myreport.FieldByName("打印时间");
      fieldWeight = myreport.FieldByName("重量");
      fieldTotalFee = myreport.FieldByName("费用总计");
      fieldBigPen = myreport.FieldByName("大头笔");
      fieldPage = myreport.FieldByName("Page");
      fieldCount = myreport.FieldByName("Count");
      fieldQrCode = myreport.FieldByName("二维码");
      fieldOrderNumber = myreport.FieldByName("订单号");
      fieldToPayment = myreport.FieldByName("到付款");
      fieldGoodsPayment = myreport.FieldByName("代收货款");
      fieldSendSite = myreport.FieldByName("发件网点");
    }

    /// <summary>
    /// 绑定
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FillReportRecords()
    {
      if (PrintList != null && PrintList.Count > 0)
      {
        int page = 0;
        DrarelorElecUserInfoExtendEntity curUserInfo = ManagerHelper.GetElecUserInfoExtendEntity();
        foreach (DrarelorPrintBillEntity drarelorPrintBillEntity in PrintList)
        {
          page++;
          myreport.DetailGrid.Recordset.Append();

          if (fieldBillCode != null)
          {
            fieldBillCode.AsString = drarelorPrintBillEntity.BillCode;
          }
          if (fieldSendMan != null)
          {
            fieldSendMan.AsString = drarelorPrintBillEntity.SendMan;
          }
          if (fieldSendAddress != null)
          {
            fieldSendAddress.AsString = drarelorPrintBillEntity.SendProvince + drarelorPrintBillEntity.SendCity +
                                        drarelorPrintBillEntity.SendCounty + drarelorPrintBillEntity.SendAddress;
          }
          if (fieldSendCompany != null)
          {
            fieldSendCompany.AsString = drarelorPrintBillEntity.SendCompany;
          }
          if (fieldSendPhone != null)
          {
            fieldSendPhone.AsString = drarelorPrintBillEntity.SendPhone;
          }
          if (fieldDeparture != null)
          {
            fieldDeparture.AsString = drarelorPrintBillEntity.SendDeparture;
          }
          if (fieldReceiveMan != null)
          {
            fieldReceiveMan.AsString = drarelorPrintBillEntity.ReceiveMan;
          }
          if (fieldReceiveAddress != null)
          {
            fieldReceiveAddress.AsString = drarelorPrintBillEntity.ReceiveAddress;
          }
          if (fieldReceiveCompany != null)
          {
            fieldReceiveCompany.AsString = drarelorPrintBillEntity.ReceiveCompany;
          }
          if (fieldReceivePhone != null)
          {
            fieldReceivePhone.AsString = drarelorPrintBillEntity.ReceivePhone;
          }
          if (fieldDestination != null)
          {
            fieldDestination.AsString = drarelorPrintBillEntity.ReceiveDestination;
          }
          if (fieldGoodsName != null)
          {
            fieldGoodsName.AsString = drarelorPrintBillEntity.GoodsName;
          }
          if (fieldQuantity != null)
          {
            fieldQuantity.AsString = drarelorPrintBillEntity.TotalNumber;
          }
          if (fieldRemark != null)
          {
            fieldRemark.AsString = drarelorPrintBillEntity.Remark;
          }
          if (fieldPrintTime != null)
          {
            drarelorPrintBillEntity.SendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            fieldPrintTime.AsString = drarelorPrintBillEntity.SendDate;
          }
          if (fieldWeight != null)
          {
            fieldWeight.AsString = drarelorPrintBillEntity.Weight;
          }
          if (fieldBigPen != null)
          {
            fieldBigPen.AsString = drarelorPrintBillEntity.BigPen;
          }
          if (fieldCount != null)
          {
            fieldCount.AsString = PrintList.Count.ToString(CultureInfo.InvariantCulture);
          }
          if (fieldPage != null)
          {
            fieldPage.AsString = page.ToString(CultureInfo.InvariantCulture);
          }
          if (fieldOrderNumber != null)
          {
            fieldOrderNumber.AsString = drarelorPrintBillEntity.OrderNumber;
          }
          if (fieldToPayment != null)
          {
            fieldToPayment.AsString = drarelorPrintBillEntity.TOPAYMENT + "元";
          }
          if (fieldGoodsPayment != null)
          {
            fieldGoodsPayment.AsString = drarelorPrintBillEntity.GOODS_PAYMENT + "元";
          }
          if (fieldSendSite != null && curUserInfo != null)
          {
            fieldSendSite.AsString = string.Format("{0}({1})", curUserInfo.siteName, curUserInfo.siteCode);
          }

          myreport.DetailGrid.Recordset.Post();
        }
      }
    }

    /// <summary>
    /// 打印机状态检查
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckPrinterStatus()
    {
      string msgPrintLog = string.Concat(new object[]
      {
        myreport.Printer.PrinterName, "正在打印", PrintList.Count, "条打印记录，已经提交给打印机，提交时间：",
        DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat)
      });
      alerter.Show(this, DotNet.Utilities.AppMessage.MSG0000, msgPrintLog);
      string rpcSsState = DRARELOR.KDGJPrint.Utilities.PrinterHelper.CheckServerState("RpcSs");
      string printerSpooler = DRARELOR.KDGJPrint.Utilities.PrinterHelper.CheckServerState("Spooler");
      if (rpcSsState != "服务已经启动" || printerSpooler != "服务已经启动")
      {
        XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      string printerStatus = DRARELOR.KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus(myreport.Printer.PrinterName);
      string msgPrinterStatus = myreport.Printer.PrinterName + "打印机状态：" + printerStatus;
      alerter.Show(this, DotNet.Utilities.AppMessage.MSG0000, msgPrinterStatus);
      DRARELOR.KDGJPrint.Utilities.PrinterHelper.OpenPrinterStatusWindow(myreport.Printer.PrinterName);
    }

    /// <summary>
    /// 打印完成，保存打印记录
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SavePrintComplete()
    {
      Task task = new Task(() =>
      {
        new FrmExportBillImage(this.PrintList, this.TemplateLocalPath).BuildImage();
      });
      task.Start();
      task.ContinueWith(t =>
      {
        if (t.IsFaulted)
        {
          ProcessException(t.Exception);
        }
      });
      DrarelorPrintBillManager printBillManager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
      int cx = printBillManager.PrintBillDataComplete(PrintList, CompleteList);
      if (cx > 0)
      {
        XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，可以在历史记录中查询打印数据，新增{0}条打印记录。", cx), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK);
      }
      else
      {
        XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，{0}条单号已经打印过了，单号重复打印不存入历史记录。", PrintList.Count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK);
      }
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// 预览事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (PrintList == null || PrintList.Count == 0)
      {
        XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      int num = 0;
      List<DrarelorPrintBillEntity> repeatList = new List<DrarelorPrintBillEntity>();
      foreach (DrarelorPrintBillEntity printBill in PrintList)
      {
        if (new DrarelorPrintBillManager(DBConHelper.BackupDbHelper).Exists(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldBillCode, printBill.BillCode)))
        {
          repeatList.Add(printBill);
          num++;
        }
      }
      if (num > 0)
      {
        if (DRARELOR.KDGJPrint.Utilities.MessageUtil.ConfirmYesNo(string.Format("已经有{0}个单号打印过了，重复打印没必要，是否过滤掉？", num)))
        {
          foreach (DrarelorPrintBillEntity removeBill in repeatList)
          {
            PrintList.Remove(removeBill);
          }
        }
      }
      BeforePrint();
      myreport.PrintPreview(true);
    }

    /// <summary>
    /// 打印设置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (PrintList == null || PrintList.Count == 0)
      {
        XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      BeforePrint();
      string Defaultprinter = ManagerHelper.GetDefaultPrinter();
      if (string.IsNullOrEmpty(Defaultprinter))
      {
        if (XtraMessageBox.Show("没有设置默认打印机，立刻设置", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
        {
          FrmPrinterSetting setting = new FrmPrinterSetting
          {
            Owner = this
          };
          if (setting.ShowDialog() == DialogResult.OK)
          {
            Defaultprinter = ManagerHelper.GetDefaultPrinter();
            if (!string.IsNullOrEmpty(Defaultprinter))
            {
              myreport.Printer.PrinterName = Defaultprinter;
            }
          }
        }
      }
      else
      {
        myreport.Printer.PrinterName = Defaultprinter;
      }

      if (XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？打印电子面单请一定检查是否有单号和大头笔，防止浪费热敏纸，普通面单检查是否有大头笔，防止浪费面单，土豪随意。", PrintList.Count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
      {
        this.myreport.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll, false);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void BeforePrint()
    {
    }

    /// <summary>
    /// 打印浏览点击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void lblDownload_Click(object sender, EventArgs e)
    {
      if (!CheckInput())
      {
        return;
      }
      if (PrintList == null || PrintList.Count == 0)
      {
        XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      BeforePrint();

      myreport.Printer.PaperSize = 256;
      myreport.Printer.PaperWidth = this.Width;
      myreport.Printer.PaperLength = this.Height;
      myreport.Printer.LeftMargin = 2.5;
      myreport.PrintAsDesignPaper = true;
      myreport.Printer.PaperOrientation = myreport.DesignPaperOrientation;
      myreport.Printer.PrinterName = cmbSelectPrinter.SelectedItem.ToString();

      if (cmbPuTongTemplate.SelectedItem != null)
      {
        KeyValuePair<string, string> sed = dirPrinterTemplateLocation.FirstOrDefault(k => k.Key == cmbPuTongTemplate.SelectedItem.ToString());
        if (!string.IsNullOrEmpty(sed.Key))
        {
          myreport.LoadFromFile(sed.Value.Split('|')[1]);
          TemplateLocalPath = sed.Value.Split('|')[1];
        }
        else
        {
          myreport.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
          TemplateLocalPath = Application.StartupPath + "\\Template\\DRARELORBill.grf";
        }
      }

      long PageNumber = long.Parse(txtQishiPuTongNum.Text);
      foreach (DrarelorPrintBillEntity drarelorPrintBill in PrintList)
      {
        drarelorPrintBill.BillCode = PageNumber.ToString();
        PageNumber++;
      }

      myreport.PrintPreview(true);
    }
    #endregion

    /// <summary>
    /// 窗口关闭前事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FrmPrintData_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (XtraMessageBox.Show("确定关闭打印吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
      {
        DialogResult = DialogResult.Abort;
        e.Cancel = true;
        return;
      }
      this.PrintList = null;
      this.DialogResult = DialogResult.OK;
    }

    #region 设计器生成的代码
    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      SuperToolTip superToolTip1 = new SuperToolTip();

      ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();

      ToolTipItem toolTipItem1 = new ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintDataPTMD));
      this.alerter = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.lblDownload = new DevExpress.XtraEditors.LabelControl();
      this.txtQishiPuTongNum = new DevExpress.XtraEditors.TextEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.cmbPuTongTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
      this.label2 = new DevExpress.XtraEditors.LabelControl();
      this.cmbSelectPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
      this.btncancle = new DevExpress.XtraEditors.SimpleButton();
      this.btnok = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.label1 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtQishiPuTongNum.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbPuTongTemplate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbSelectPrinter.Properties)).BeginInit();
      this.SuspendLayout();
      //
      // alerter
      //
      this.alerter.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideHorizontal;
      //
      // groupControl1
      //
      this.groupControl1.Controls.Add(this.lblDownload);
      this.groupControl1.Controls.Add(this.txtQishiPuTongNum);
      this.groupControl1.Controls.Add(this.labelControl1);
      this.groupControl1.Controls.Add(this.cmbPuTongTemplate);
      this.groupControl1.Controls.Add(this.label2);
      this.groupControl1.Controls.Add(this.cmbSelectPrinter);
      this.groupControl1.Controls.Add(this.btncancle);
      this.groupControl1.Controls.Add(this.btnok);
      this.groupControl1.Controls.Add(this.labelControl3);
      this.groupControl1.Controls.Add(this.label1);
      this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl1.Location = new System.Drawing.Point(0, 0);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(402, 233);
      this.groupControl1.TabIndex = 0;
      this.groupControl1.Text = "打印设置";
      //
      // lblDownload
      //
      this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDownload.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.lblDownload.Appearance.ForeColor = System.Drawing.Color.Blue;
      this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblDownload.Location = new System.Drawing.Point(31, 198);
      this.lblDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lblDownload.Name = "lblDownload";
      this.lblDownload.Size = new System.Drawing.Size(52, 14);
      toolTipTitleItem1.Text = "重要提示:请在打印之前确保获取最新大头笔";
      toolTipItem1.LeftIndent = 6;
      toolTipItem1.Text = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
      superToolTip1.Items.Add(toolTipTitleItem1);
      superToolTip1.Items.Add(toolTipItem1);
      this.lblDownload.SuperTip = superToolTip1;
      this.lblDownload.TabIndex = 10;
      this.lblDownload.Text = "打印浏览";
      this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
      //
      // txtQishiPuTongNum
      //
      this.txtQishiPuTongNum.Location = new System.Drawing.Point(147, 159);
      this.txtQishiPuTongNum.Name = "textEdit1";
      this.txtQishiPuTongNum.Properties.Mask.EditMask = "d";
      this.txtQishiPuTongNum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.txtQishiPuTongNum.Properties.NullValuePrompt = "请输入普通面单起始单号";
      this.txtQishiPuTongNum.Properties.NullValuePromptShowForEmptyValue = true;
      this.txtQishiPuTongNum.Size = new System.Drawing.Size(194, 20);
      this.txtQishiPuTongNum.TabIndex = 9;
      //
      // labelControl1
      //
      this.labelControl1.Location = new System.Drawing.Point(67, 162);
      this.labelControl1.Name = "labelControl4";
      this.labelControl1.Size = new System.Drawing.Size(64, 14);
      this.labelControl1.TabIndex = 8;
      this.labelControl1.Text = "起始运单号:";
      //
      // cmbPuTongTemplate
      //
      this.cmbPuTongTemplate.EditValue = "";
      this.cmbPuTongTemplate.Location = new System.Drawing.Point(147, 121);
      this.cmbPuTongTemplate.Name = "comboBoxEdit2";
      this.cmbPuTongTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cmbPuTongTemplate.Size = new System.Drawing.Size(194, 20);
      this.cmbPuTongTemplate.TabIndex = 7;
      //
      // label2
      //
      this.label2.Location = new System.Drawing.Point(31, 124);
      this.label2.Name = "labelControl3";
      this.label2.Size = new System.Drawing.Size(100, 14);
      this.label2.TabIndex = 6;
      this.label2.Text = "选择普通面单模板:";
      //
      // cmbSelectPrinter
      //
      this.cmbSelectPrinter.EditValue = "";
      this.cmbSelectPrinter.Location = new System.Drawing.Point(147, 85);
      this.cmbSelectPrinter.Name = "comboBoxEdit1";
      this.cmbSelectPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cmbSelectPrinter.Size = new System.Drawing.Size(194, 20);
      this.cmbSelectPrinter.TabIndex = 5;
      //
      // btncancle
      //
      this.btncancle.Location = new System.Drawing.Point(236, 198);
      this.btncancle.Name = "simpleButton2";
      this.btncancle.Size = new System.Drawing.Size(75, 23);
      this.btncancle.TabIndex = 4;
      this.btncancle.Text = "取消";
      this.btncancle.ToolTipTitle = "取消分单";
      this.btncancle.Click += new System.EventHandler(this.btnOK_Click);
      //
      // btnok
      //
      this.btnok.Location = new System.Drawing.Point(126, 198);
      this.btnok.Name = "simpleButton1";
      this.btnok.Size = new System.Drawing.Size(75, 23);
      this.btnok.TabIndex = 3;
      this.btnok.Text = "打印";
      this.btnok.ToolTipTitle = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
      this.btnok.Click += new System.EventHandler(this.btnPreview_Click);
      //
      // labelControl3
      //
      this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.labelControl3.Location = new System.Drawing.Point(58, 38);
      this.labelControl3.Name = "labelControl2";
      this.labelControl3.Size = new System.Drawing.Size(310, 19);
      this.labelControl3.TabIndex = 2;
      this.labelControl3.Text = "重要提示:请在打印之前确保获取最新大头笔";
      //
      // label1
      //
      this.label1.Location = new System.Drawing.Point(67, 88);
      this.label1.Name = "labelControl1";
      this.label1.Size = new System.Drawing.Size(64, 14);
      this.label1.TabIndex = 0;
      this.label1.Text = "选择打印机:";
      //
      // FrmPrintDataPTMD
      //
      this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(402, 233);
      this.Controls.Add(this.groupControl1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmPrintDataPTMD";
      this.Text = "普通面单打印";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrintData_FormClosing);
      this.Load += new System.EventHandler(this.FrmPrintDataPTMD_Load);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtQishiPuTongNum.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbPuTongTemplate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbSelectPrinter.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    #endregion
  }
}
