using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using grproLib;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 不干胶订单打印界面
    /// </summary>
    public partial class FrmTBOrderPrintDataCXDY : BaseForm
    {
        private readonly GridppReport m_GridPPReport;
        private DrarelorTBOrderPrintBillEntity m_DrarelorTBOrderPrintBillEntity;
        private readonly BaseTemplateManager m_BaseTemplateManager;
        private int billCount;
        private DRARELOR.KDGJUtil.DrarelorElecUserInfoExtendEntity userInfo;

        #region Model

        private IGRField iField_运单号;
        private IGRField iField_寄件人姓名;
        private IGRField iField_寄件人公司;
        private IGRField iField_寄件人电话;
        private IGRField iField_寄件人详址;
        private IGRField iField_收件人姓名;
        private IGRField iField_收件人公司;
        private IGRField iField_收件人电话;
        private IGRField iField_收件人详址;
        private IGRField iField_始发地;
        private IGRField iField_目的地;
        private IGRField iField_代收货款;
        private IGRField iField_到付款;
        private IGRField iField_品名;
        private IGRField iField_重量;
        private IGRField iField_数量;
        private IGRField iField_费用总计;
        private IGRField iField_备注;
        private IGRField iField_打印时间;
        private IGRField iField_Count;
        private IGRField iField_Page;
        private IGRField iField_订单号;
        private IGRField iField_大头笔;
        private IGRField iField_发件网点;
        private IGRField iField_EWM;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupPrintSetting;
        private DevExpress.XtraEditors.LabelControl lblSelectPrint;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.LabelControl lblTips;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;

        /// <summary>
        /// 不干胶订单打印界面
        /// </summary>
        public FrmTBOrderPrintDataCXDY(List<DrarelorTBOrderPrintBillEntity> PrintSelectlist)
        {

            InitializeComponent();

            m_GridPPReport = new GridppReport();
            m_BaseTemplateManager = new BaseTemplateManager(DBConHelper.DbHelper);
            userInfo = ManagerHelper.GetElecUserInfoExtendEntity();

            //获取打印的数据信息
            m_DrarelorTBOrderPrintBillEntity = PrintSelectlist.FirstOrDefault();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 验证是否选择了打印机
        /// </summary>
        /// <returns></returns>
        private bool ValidatePrinter()
        {
            if (comboBoxEdit1.SelectedItem == null || comboBoxEdit1.SelectedItem.ToString() == "")
            {
                TooltipHelper.ShowTip(
                      comboBoxEdit1, "请选择打印机",
                      DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true,
                      DevExpress.Utils.ToolTipIconType.None, null, 0);
                comboBoxEdit1.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 打印按钮
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!ValidatePrinter())
            {
                return;
            }
            if (m_DrarelorTBOrderPrintBillEntity == null)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            m_GridPPReport.Printer.PrinterName = comboBoxEdit1.SelectedItem.ToString();

            if (XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？普通面单检查是否有大头笔，防止浪费面单，土豪随意。", 1), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            {
                return;
            }

            var list = m_BaseTemplateManager.GetList<BaseTemplateEntity>();
            if (m_DrarelorTBOrderPrintBillEntity != null)
            {
                if (!string.IsNullOrEmpty(m_DrarelorTBOrderPrintBillEntity.DRARELOR_TEMPLATE_TYPE))
                {
                    var distinctList = list.FirstOrDefault(c => c.Name == m_DrarelorTBOrderPrintBillEntity.DRARELOR_TEMPLATE_TYPE);
                    if (distinctList != null)
                    {
                        //打印个数
                        billCount++;
                        m_DrarelorTBOrderPrintBillEntity.TEMPLATEPATH = distinctList.FilePath;
                        m_GridPPReport.LoadFromFile(m_DrarelorTBOrderPrintBillEntity.TEMPLATEPATH);
                        m_GridPPReport.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
                    }
                }
            }

            if (billCount > 0)
            {
                XtraMessageBox.Show(String.Format("打印任务成功提交给打印机，打印{0}条数据。", billCount), AppMessage.MSG0000, MessageBoxButtons.OK);
            }
            else
            {
                XtraMessageBox.Show(String.Format("未打印成功{0}条数据", 1), AppMessage.MSG0000, MessageBoxButtons.OK);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 绑定打印机
        /// </summary>
        private void BindMDPrinterList()
        {
            //获取本地打印机
            List<string> printers = PrinterHelper.GetLocalPrinters();
            comboBoxEdit1.Properties.Items.AddRange(printers.ToArray());
        }

        /// <summary>
        /// 加载Model
        /// </summary>
        private void LoadModel()
        {
            iField_运单号 = m_GridPPReport.FieldByName("运单号");
            iField_寄件人姓名 = m_GridPPReport.FieldByName("寄件人姓名");
            iField_寄件人公司 = m_GridPPReport.FieldByName("寄件人公司");
            iField_寄件人电话 = m_GridPPReport.FieldByName("寄件人电话");
            iField_寄件人详址 = m_GridPPReport.FieldByName("寄件人详址");
            iField_收件人姓名 = m_GridPPReport.FieldByName("收件人姓名");
            iField_收件人公司 = m_GridPPReport.FieldByName("收件人公司");
            iField_收件人电话 = m_GridPPReport.FieldByName("收件人电话");
            iField_收件人详址 = m_GridPPReport.FieldByName("收件人详址");
            iField_始发地 = m_GridPPReport.FieldByName("始发地");
            iField_目的地 = m_GridPPReport.FieldByName("目的地");
            iField_代收货款 = m_GridPPReport.FieldByName("代收货款");
            iField_到付款 = m_GridPPReport.FieldByName("到付款");
            iField_品名 = m_GridPPReport.FieldByName("品名");
            iField_重量 = m_GridPPReport.FieldByName("重量");
            iField_数量 = m_GridPPReport.FieldByName("数量");
            iField_费用总计 = m_GridPPReport.FieldByName("费用总计");
            iField_备注 = m_GridPPReport.FieldByName("备注");
            iField_打印时间 = m_GridPPReport.FieldByName("打印时间");
            iField_Count = m_GridPPReport.FieldByName("Count");
            iField_Page = m_GridPPReport.FieldByName("Page");
            iField_订单号 = m_GridPPReport.FieldByName("订单号");
            iField_大头笔 = m_GridPPReport.FieldByName("大头笔");
            iField_发件网点 = m_GridPPReport.FieldByName("发件网点");
            iField_EWM = m_GridPPReport.FieldByName("二维码");

        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            m_GridPPReport.DetailGrid.Recordset.Append();

            if (iField_运单号 != null)
            {
                iField_运单号.AsString = m_DrarelorTBOrderPrintBillEntity.BILLCODE;
            }
            if (iField_寄件人姓名 != null)
            {
                iField_寄件人姓名.AsString = m_DrarelorTBOrderPrintBillEntity.SEND_MAN;
            }
            if (iField_寄件人详址 != null)
            {
                iField_寄件人详址.AsString = m_DrarelorTBOrderPrintBillEntity.SEND_PROVINCE + m_DrarelorTBOrderPrintBillEntity.SEND_CITY + m_DrarelorTBOrderPrintBillEntity.SEND_COUNTY + m_DrarelorTBOrderPrintBillEntity.SEND_ADDRESS;
            }
            if (iField_寄件人公司 != null)
            {
                iField_寄件人公司.AsString = "";
            }
            if (iField_寄件人电话 != null)
            {
                iField_寄件人电话.AsString = m_DrarelorTBOrderPrintBillEntity.SEND_PHONE;
            }
            if (iField_始发地 != null)
            {
                iField_始发地.AsString = "";
            }
            if (iField_收件人姓名 != null)
            {
                iField_收件人姓名.AsString = m_DrarelorTBOrderPrintBillEntity.RECEIVE_MAN;
            }
            if (iField_收件人详址 != null)
            {
                iField_收件人详址.AsString = m_DrarelorTBOrderPrintBillEntity.RECEIVE_PROVINCE + m_DrarelorTBOrderPrintBillEntity.RECEIVE_CITY + m_DrarelorTBOrderPrintBillEntity.RECEIVE_COUNTY + m_DrarelorTBOrderPrintBillEntity.RECEIVE_ADDRESS;
            }
            if (iField_收件人公司 != null)
            {
                iField_收件人公司.AsString = "";
            }
            if (iField_收件人电话 != null)
            {
                iField_收件人电话.AsString = m_DrarelorTBOrderPrintBillEntity.RECEIVE_PHONE;
            }
            if (iField_目的地 != null)
            {
                iField_目的地.AsString = "";
            }
            if (iField_品名 != null)
            {
                iField_品名.AsString = "";
            }
            if (iField_数量 != null)
            {
                iField_数量.AsString = "";
            }
            if (iField_备注 != null)
            {
                iField_备注.AsString = m_DrarelorTBOrderPrintBillEntity.REMARK;
            }
            if (iField_打印时间 != null)
            {
                iField_打印时间.AsString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (iField_重量 != null)
            {
                iField_重量.AsString = "0";
            }
            if (iField_大头笔 != null)
            {
                iField_大头笔.AsString = m_DrarelorTBOrderPrintBillEntity.BIG_PEN;
            }
            if (iField_Count != null)
            {
                iField_Count.AsString = "1";
            }
            if (iField_Page != null)
            {
                iField_Page.AsString = this.billCount.ToString(CultureInfo.InvariantCulture);
            }
            if (iField_订单号 != null)
            {
                iField_订单号.AsString = m_DrarelorTBOrderPrintBillEntity.ORDER_NUMBER;
            }
            if (iField_到付款 != null)
            {
                iField_到付款.AsString = "元";
            }
            if (iField_代收货款 != null)
            {
                iField_代收货款.AsString = "元";
            }
            if (iField_发件网点 != null && userInfo != null)
            {
                iField_发件网点.AsString = string.Format("{0}({1})", userInfo.siteName, userInfo.siteCode);
            }

            m_GridPPReport.DetailGrid.Recordset.Post();
        }

        /// <summary>
        /// 设置打印机方法
        /// </summary>
        private void SetPrinter()
        {
            string printMessage = string.Format("{0}正在打印{1}条打印记录，已经提交给打印机，提交时间：{2}", m_GridPPReport.Printer.PrinterName, 1, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
            alertControl1.Show(this, AppMessage.MSG0000, printMessage);

            var RpcSs = PrinterHelper.CheckServerState("RpcSs");
            var Spooler = PrinterHelper.CheckServerState("Spooler");

            if (("" != RpcSs) || ("" != Spooler))
            {
                XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            string result = KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus(m_GridPPReport.Printer.PrinterName);
            alertControl1.Show(this, AppMessage.MSG0000, m_GridPPReport.Printer.PrinterName + "打印机状态：" + result);

            PrinterHelper.OpenPrinterStatusWindow(m_GridPPReport.Printer.PrinterName);
        }

        /// <summary>
        /// 生成报表
        /// </summary>
        private void BulidReportSource()
        {
            Task task = new Task(new Action(BuildBillImage));
            task.Start();
            task.ContinueWith(new Action<Task>(BuildBillImage_Completed));
        }

        /// <summary>
        /// 生成面单图片
        /// </summary>
        private void BuildBillImage()
        {
            new FrmExportTBOrderBillImage(new List<DrarelorTBOrderPrintBillEntity>() { m_DrarelorTBOrderPrintBillEntity }, m_DrarelorTBOrderPrintBillEntity.TEMPLATEPATH).BuildImage();
        }

        /// <summary>
        /// 生成面单图片完成
        /// </summary>
        /// <param name="task"></param>
        private void BuildBillImage_Completed(Task task)
        {
            if (task.IsFaulted)
            {
                ProcessException(task.Exception);
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (XtraMessageBox.Show("确定关闭打印吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.Abort;
                e.Cancel = true;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化不干胶打印界面标准控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTBOrderPrintDataCXDY));
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.groupPrintSetting = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.lblTips = new DevExpress.XtraEditors.LabelControl();
            this.lblSelectPrint = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrintSetting)).BeginInit();
            this.groupPrintSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // alertControl1
            // 
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideHorizontal;
            // 
            // groupPrintSetting
            // 
            this.groupPrintSetting.Controls.Add(this.comboBoxEdit1);
            this.groupPrintSetting.Controls.Add(this.btnCancel);
            this.groupPrintSetting.Controls.Add(this.btnPrint);
            this.groupPrintSetting.Controls.Add(this.lblTips);
            this.groupPrintSetting.Controls.Add(this.lblSelectPrint);
            this.groupPrintSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPrintSetting.Location = new System.Drawing.Point(0, 0);
            this.groupPrintSetting.Name = "groupControl1";
            this.groupPrintSetting.Size = new System.Drawing.Size(402, 233);
            this.groupPrintSetting.TabIndex = 0;
            this.groupPrintSetting.Text = "打印设置";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EditValue = "";
            this.comboBoxEdit1.Location = new System.Drawing.Point(146, 110);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(194, 20);
            this.comboBoxEdit1.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(236, 198);
            this.btnCancel.Name = "simpleButton2";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipTitle = "取消分单";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(126, 198);
            this.btnPrint.Name = "simpleButton1";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印";
            this.btnPrint.ToolTipTitle = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblTips
            // 
            this.lblTips.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTips.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblTips.Location = new System.Drawing.Point(55, 47);
            this.lblTips.Name = "labelControl2";
            this.lblTips.Size = new System.Drawing.Size(310, 19);
            this.lblTips.TabIndex = 2;
            this.lblTips.Text = "重要提示:请在打印之前确保获取最新大头笔";
            // 
            // lblSelectPrint
            // 
            this.lblSelectPrint.Location = new System.Drawing.Point(66, 113);
            this.lblSelectPrint.Name = "labelControl1";
            this.lblSelectPrint.Size = new System.Drawing.Size(64, 14);
            this.lblSelectPrint.TabIndex = 0;
            this.lblSelectPrint.Text = "选择打印机:";
            // 
            // FrmTBOrderPrintDataCXDY
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(402, 233);
            this.Controls.Add(this.groupPrintSetting);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTBOrderPrintDataCXDY";
            this.Text = "在线订单-重新打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseForm_FormClosing);
            this.Load += new System.EventHandler(this.FrmTBOrderPrintData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupPrintSetting)).EndInit();
            this.groupPrintSetting.ResumeLayout(false);
            this.groupPrintSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
