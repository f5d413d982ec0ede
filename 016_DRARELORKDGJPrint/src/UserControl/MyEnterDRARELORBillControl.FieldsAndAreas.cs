using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.UserControl
{
    /// <summary>
    /// 录单控件：构造、电子面单模板字段、打印前后的辅助方法
    /// </summary>
    public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
    {
        // 电子面单模板字段(InitFields 按字段名取得，FillReportData 填值)
        private grproLib.IGRField fieldBillCode;
        private grproLib.IGRField fieldSendMan;
        private grproLib.IGRField fieldOrigin;
        private grproLib.IGRField fieldSendAddress;
        private grproLib.IGRField fieldSendCompany;
        private grproLib.IGRField fieldSendPhone;
        private grproLib.IGRField fieldReceiveMan;
        private grproLib.IGRField fieldDestination;
        private grproLib.IGRField fieldReceiveAddress;
        private grproLib.IGRField fieldReceiveCompany;
        private grproLib.IGRField fieldReceivePhone;
        private grproLib.IGRField fieldGoodsName;
        private grproLib.IGRField fieldQuantity;
        private grproLib.IGRField fieldBillRemark;
        private grproLib.IGRField fieldPrintTime;
        private grproLib.IGRField fieldWeight;
        private grproLib.IGRField fieldTotalFee;
        private grproLib.IGRField fieldBigPen;
        private grproLib.IGRField fieldPage;
        private grproLib.IGRField fieldCount;
        private grproLib.IGRField fieldQRCode;
        private grproLib.IGRField fieldOrderNumber;
        private grproLib.IGRField fieldToPay;
        private grproLib.IGRField fieldCollection;
        private grproLib.IGRField fieldSendSite;

        /// <summary>
        /// 当前加载的打印模板文件
        /// </summary>
        private string loadedTemplateFile;

        public MyEnterDRARELORBillControl()
        {
            InitializeComponent();
            _grdReport = new grproLib.GridppReport();
            _grdReport.Init(0);
            _grdReport.Initialize += InitFields;
            _grdReport.FetchRecord += FillReportData;
            dicModel = new Dictionary<string, string>();
            GetAreaList();
            // 发货店铺(保存前必选；编辑时按店铺编号预选)
            GetDrarelorOrderInfos(cbmShop);
        }

        // The designer (and GetAreaList) attach these three handlers; the code holds no body for them: the chosen
        // area is read from the editor's text when the bill is saved.
        private void dgvSendArea_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dgvReceiveArea_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dgvReceiveArea_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 默认电子面单模板的快递信息：expressName = 快递名称, expressCode = 快递简称(电子面单账号按它取),
        /// templateName / templateId = 模板；templatePath 为 "快递名称-模板名称"，模板不在基础资料中时为空(打印上传时按中通快递)，报表加载该模板(否则系统默认模板)。
        /// </summary>
        private void GetPrintAreaInfo(string templatePath, ref string expressName, ref string expressCode, ref string templateName, ref string templateId)
        {
            List<BaseExpressEntity> expresses = _be.GetList<BaseExpressEntity>(0, null);
            BaseTemplateEntity template = _templateManager.GetList<BaseTemplateEntity>(0, null)
                .FirstOrDefault(t => t.BillType == "电子面单" && expresses.Any(x => Convert.ToString(x.Id) == t.ExpressId && x.Name + "-" + t.Name == templatePath));
            if (template != null)
            {
                templateName = template.Name;
                templateId = Convert.ToString(template.Id);
                BaseExpressEntity express = expresses.FirstOrDefault(x => Convert.ToString(x.Id) == template.ExpressId);
                if (express != null)
                {
                    expressName = express.Name;
                    expressCode = express.ShortName;
                }
            }
            loadedTemplateFile = System.Windows.Forms.Application.StartupPath + (template == null ? "\\Template\\DRARELORBill.grf" : template.FilePath);
            _grdReport.LoadFromFile(loadedTemplateFile);
        }

        /// <summary>
        /// 打印统计(打印数量由打印列表显示，录单控件不另行统计)
        /// </summary>
        private void PrintTotal()
        {
        }

        /// <summary>
        /// 清除本次打印的物流单号
        /// </summary>
        private void ClearBillPrintIds()
        {
            EntityList.ForEach(t => t.BILL_CODE = string.Empty);
        }

        /// <summary>
        /// 清除已打印的数据
        /// </summary>
        private void ResetPrintCache()
        {
            entityListprint.Clear();
        }

        /// <summary>
        /// Windows 服务状态(名称为空时查 RPC 服务 RpcSs)
        /// </summary>
        private string GetServiceStatus(string serviceName)
        {
            try
            {
                using (ServiceController controller = new ServiceController(string.IsNullOrEmpty(serviceName) ? "RpcSs" : serviceName))
                {
                    return controller.Status == ServiceControllerStatus.Running ? "服务已经启动" : "服务未启动";
                }
            }
            catch (Exception)
            {
                return "服务不存在";
            }
        }

        /// <summary>
        /// 打印机状态
        /// </summary>
        private string GetPrintStatus(string printerName)
        {
            return System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<string>().Contains(printerName) ? "就绪" : "未找到打印机";
        }

        /// <summary>
        /// 后台检查打印服务
        /// </summary>
        private void RunBackgroundWork()
        {
            CheckPrintService();
        }

        private void BackgroundWorkCompleted(Task task)
        {
            ExternalPrintControl_Event_GetResult(task);
        }

        private void HandleException(Exception ex)
        {
            DotNet.Utilities.LogUtil.WriteException(ex);
        }
    }
}
