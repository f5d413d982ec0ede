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
        private grproLib.IGRField oPV0BwpBM;
        private grproLib.IGRField i2M3VJTfh;
        private grproLib.IGRField TDS6qOnMHI;
        private grproLib.IGRField hftzMelqK;
        private grproLib.IGRField D7U69q21ox;
        private grproLib.IGRField fCg66OOyA3;
        private grproLib.IGRField YaC6Sef6qO;
        private grproLib.IGRField cpf;
        private grproLib.IGRField ntd6TVq4sR;
        private grproLib.IGRField tGS6Kxo4Ph;
        private grproLib.IGRField gwr6rVdZWU;
        private grproLib.IGRField HHk6i8YIri;
        private grproLib.IGRField FKu626x9QI;
        private grproLib.IGRField KPL6lEAEHC;
        private grproLib.IGRField KpN6YpSu2c;
        private grproLib.IGRField rL86xqqxtl;
        private grproLib.IGRField WdE6Zynlwd;
        private grproLib.IGRField cpg;
        private grproLib.IGRField T6c6kbT9cQ;
        private grproLib.IGRField ltl6btrpP3;
        private grproLib.IGRField lqw6vUeCSp;
        private grproLib.IGRField mRw6PR8DrN;
        private grproLib.IGRField St56sbnur8;
        private grproLib.IGRField bdW6LO15SK;
        private grproLib.IGRField k6W6QCgeCj;

        /// <summary>
        /// 当前加载的打印模板文件
        /// </summary>
        private string EDcRKa6hA;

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
            EDcRKa6hA = System.Windows.Forms.Application.StartupPath + (template == null ? "\\Template\\DRARELORBill.grf" : template.FilePath);
            _grdReport.LoadFromFile(EDcRKa6hA);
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
