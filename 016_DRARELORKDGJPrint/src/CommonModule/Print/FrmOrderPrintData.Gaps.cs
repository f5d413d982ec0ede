using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using grproLib;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 订单普通面单打印：打开时载入打印机、有效的普通面单模板，报表取字段与记录
    /// </summary>
    public partial class FrmOrderPrintDataPTMD
    {
        private void FrmOrderPrintDataPTMD_Load(object sender, EventArgs e)
        {
            GetPrintList();
            GetTemplateList();
            comboBoxEdit1.SelectedItem = ManagerHelper.GetMDDefaultPrinter("PTMD");
            report.Initialize += GetReportFields;
            report.FetchRecord += FillBill;
        }
    }

    /// <summary>
    /// 淘宝订单重新打印：打开时载入打印机，报表取字段与记录
    /// </summary>
    public partial class FrmTBOrderPrintDataCXDY
    {
        private void FrmTBOrderPrintData_Load(object sender, EventArgs e)
        {
            BindMDPrinterList();
            comboBoxEdit1.SelectedItem = ManagerHelper.GetMDDefaultPrinter("DZMD");
            m_GridPPReport.Initialize += LoadModel;
            m_GridPPReport.FetchRecord += LoadData;
        }
    }

    /// <summary>
    /// 淘宝订单普通面单打印：选中的订单与查询条件(店铺)，打开时载入打印机和有效的普通面单模板
    /// </summary>
    public partial class FrmTBOrderPrintDataPTMD
    {
        public FrmTBOrderPrintDataPTMD(List<DrarelorTBOrderPrintBillEntity> list, OrderPrintOrSendModel searchCondition)
        {
            InitializeComponent();
            _rpt = new GridppReport();
            _rpt.Initialize += GetField;
            _rpt.FetchRecord += FillRecord;
            _list = list;
            _searchCondition = searchCondition;
            dtTempales = new Dictionary<string, string>();
        }

        private void FrmPrintDataExpess_Load(object sender, EventArgs e)
        {
            LoadPrinters();
            LoadExpressModuleInfo();
            cmbPrintName.SelectedItem = ManagerHelper.GetMDDefaultPrinter("PTMD");
        }
    }

    /// <summary>
    /// 订单面单图片：按订单的寄收件信息生成面单图片(同 FrmExportNewOrderImage)
    /// </summary>
    public class FrmExportOrderBillImage : FrmExportNewOrderImage
    {
        public FrmExportOrderBillImage(List<DrarelorOrderPrintBillEntity> orders, string templatePath)
            : base((orders ?? new List<DrarelorOrderPrintBillEntity>()).Select(o => new DrarelorNewOrderPrintBillEntity
            {
                BILL_CODE = o.BillCode, BIGPEN = o.BigPen, TID = o.OrderNumber, REMARK = o.Remark,
                SEND_MAN = o.SendMan, SEND_PHONE = o.SendPhone, SEND_PROVINCE = o.SendProvince, SEND_CITY = o.SendCity, SEND_COUNTY = o.SendCounty, SEND_ADDRESS = o.SendAddress,
                REC_MAN = o.ReceiveMan, REC_PHONE = o.ReceivePhone, REC_PROVINCE = o.ReceiveProvince, REC_CITY = o.ReceiveCity, REC_COUNTY = o.ReceiveCounty, REC_ADDRESS = o.ReceiveAddress
            }).ToList(), templatePath)
        {
        }
    }

    /// <summary>
    /// 淘宝订单面单图片：按订单的寄收件信息生成面单图片(同 FrmExportNewOrderImage)
    /// </summary>
    public class FrmExportTBOrderBillImage : FrmExportNewOrderImage
    {
        public FrmExportTBOrderBillImage(List<DrarelorTBOrderPrintBillEntity> orders, string templatePath)
            : base((orders ?? new List<DrarelorTBOrderPrintBillEntity>()).Select(o => new DrarelorNewOrderPrintBillEntity
            {
                BILL_CODE = o.BILLCODE, BIGPEN = o.BIG_PEN, TID = o.ORDER_NUMBER, REMARK = o.REMARK,
                SEND_MAN = o.SEND_MAN, SEND_PHONE = o.SEND_PHONE, SEND_PROVINCE = o.SEND_PROVINCE, SEND_CITY = o.SEND_CITY, SEND_COUNTY = o.SEND_COUNTY, SEND_ADDRESS = o.SEND_ADDRESS,
                REC_MAN = o.RECEIVE_MAN, REC_PHONE = o.RECEIVE_PHONE, REC_PROVINCE = o.RECEIVE_PROVINCE, REC_CITY = o.RECEIVE_CITY, REC_COUNTY = o.RECEIVE_COUNTY, REC_ADDRESS = o.RECEIVE_ADDRESS
            }).ToList(), templatePath)
        {
        }
    }
}

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 订单电子面单打印：订单窗体交来的订单、打印参数(店铺等)和是否同时发货；打开时载入打印机、
    /// 电子面单模板和类型，再查账户绑定
    /// </summary>
    public partial class FrmOrderPrintDataDZMD
    {
        public FrmOrderPrintDataDZMD(List<DrarelorOrderPrintBillEntity> list, OrderPrintOrSendModel model, bool bTran) : this()
        {
            _list_print = list;
            _model = model;
            this.bTran = bTran;
            userInfo = ManagerHelper.GetElecUserInfoEntity();
        }

        private void FrmOrderPrintDataDZMD_Load(object sender, EventArgs e)
        {
            SetComboBoxPrint();
            SetComboBoxModelType();
            CreateDropDwonList();
            _Report.Initialize += SetElecBillFromFieldNew;
            _Report.FetchRecord += SetPrintControlValue;
            FrmPrintOrderDetailNew_Load(sender, e);
        }
    }

    /// <summary>
    /// 普通面单打印：打开时载入本地打印机与普通面单模板，报表取字段与记录
    /// </summary>
    public partial class FrmPrintDataPTMD
    {
        private void FrmPrintDataPTMD_Load(object sender, EventArgs e)
        {
            LoadLocalPrinters();
            LoadTemplates();
            myreport.Initialize += InitReportFields;
            myreport.FetchRecord += FillReportRecords;
        }
    }

    /// <summary>
    /// 打印数据面单图片：按面单的寄收件信息生成面单图片(同 FrmExportNewOrderImage)
    /// </summary>
    public class FrmExportBillImage : FrmExportNewOrderImage
    {
        public FrmExportBillImage(List<DrarelorPrintBillEntity> bills, string templatePath)
            : base((bills ?? new List<DrarelorPrintBillEntity>()).Select(o => new DrarelorNewOrderPrintBillEntity
            {
                BILL_CODE = o.BillCode, BIGPEN = o.BigPen, TID = o.OrderNumber, REMARK = o.Remark,
                SEND_MAN = o.SendMan, SEND_PHONE = o.SendPhone, SEND_PROVINCE = o.SendProvince, SEND_CITY = o.SendCity, SEND_COUNTY = o.SendCounty, SEND_ADDRESS = o.SendAddress,
                REC_MAN = o.ReceiveMan, REC_PHONE = o.ReceivePhone, REC_PROVINCE = o.ReceiveProvince, REC_CITY = o.ReceiveCity, REC_COUNTY = o.ReceiveCounty, REC_ADDRESS = o.ReceiveAddress
            }).ToList(), templatePath)
        {
        }
    }

    /// <summary>
    /// 默认打印机设置(普通面单打印时未设默认打印机打开)：选择打印机并保存为默认打印机
    /// </summary>
    public class FrmPrinterSetting : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        private readonly ComboBoxEdit cmbPrinter = new ComboBoxEdit { Location = new System.Drawing.Point(90, 20), Size = new System.Drawing.Size(240, 24) };

        public FrmPrinterSetting()
        {
            var label = new LabelControl { Location = new System.Drawing.Point(20, 24), Text = "默认打印机" };
            var save = new SimpleButton { Location = new System.Drawing.Point(250, 60), Size = new System.Drawing.Size(80, 26), Text = "保存" };
            cmbPrinter.Properties.Items.AddRange(PrinterHelper.GetLocalPrinters().ToArray());
            cmbPrinter.Text = ManagerHelper.GetDefaultPrinter();
            save.Click += (s, e) =>
            {
                ManagerHelper.SaveDefaultPrinterName(cmbPrinter.Text);
                DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            Controls.AddRange(new System.Windows.Forms.Control[] { label, cmbPrinter, save });
            ClientSize = new System.Drawing.Size(350, 100);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "打印机设置";
        }
    }
}
