using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 海外购订单电子面单打印：订单窗体交来的订单、店铺和订单来源，打开时载入打印机和电子面单模板
    /// </summary>
    public partial class FrmNewPrintDataDZMD
    {
        /// <param name="orders">勾选的订单</param>
        /// <param name="shopSelect">选中的店铺</param>
        /// <param name="sordersource">选中的订单来源</param>
        /// <param name="orderState">订单窗体选中的订单状态(本窗体不用)</param>
        public FrmNewPrintDataDZMD(List<DrarelorNewOrderPrintBillEntity> orders, DrarelorShopInfo shopSelect, string sordersource, string orderState)
        {
            InitializeComponent();
            m_GridppReport.Initialize += ProcessReport;
            m_GridppReport.FetchRecord += BuildDesign;
            upmessages = orders;
            _shopSelect = shopSelect;
            _sordersource = sordersource;
            DZTemplateList = new Dictionary<string, string>();
        }

        private void FrmNewPrintDataDZMD_Load(object sender, EventArgs e)
        {
            BindPrinter();
            BindExpress();
            comboBoxEdit1.SelectedItem = ManagerHelper.GetMDDefaultPrinter("DZMD");
            comboBoxEdit2.SelectedItem = ManagerHelper.GetMDDefaultTemplatePath("DZMD");
        }

        /// <summary>
        /// 打印浏览：勾选的订单在所选模板上预览
        /// </summary>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            if (!ValidationData())
            {
                return;
            }
            if (upmessages == null || upmessages.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_GridppReport.Printer.PrinterName = comboBoxEdit1.SelectedItem.ToString();
            KeyValuePair<string, string> ek = DZTemplateList.FirstOrDefault(k => k.Key == comboBoxEdit2.SelectedItem.ToString());
            m_GridppReport.LoadFromFile(string.IsNullOrEmpty(ek.Key) ? Application.StartupPath + "\\Template\\DRARELORBill.grf" : ek.Value.Split('|')[1]);
            finalthumedata = upmessages;
            m_GridppReport.PrintPreview(true);
        }
    }
}
