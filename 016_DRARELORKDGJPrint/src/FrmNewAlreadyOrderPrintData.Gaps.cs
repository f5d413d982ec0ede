using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using grproLib;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 已打印订单：其余各部分调用、未见于各部分的构造、加载与取值方法
    /// </summary>
    public partial class FrmNewAlreadyOrderPrintData
    {
        /// <summary>
        /// 电子面单模板("快递名-模板名" → "快递简称|模板文件|快递编号"，LoadPrintTemplate 填)
        /// </summary>
        private readonly Dictionary<string, string> templateDictionary = new Dictionary<string, string>();

        /// <summary>
        /// 当前打印用的模板文件
        /// </summary>
        private string printTemplateFile;

        /// <summary>
        /// 报表字段：始发地、目的地、打印时间、费用总计、大头笔、Page、Count、二维码、到付款、发件网点(InitReportFields 取)
        /// </summary>
        private IGRField fieldOrigin, fieldDestination, fieldPrintTime, fieldTotalFee, fieldBigPen, fieldPage, fieldCount, fieldQRCode, fieldToPay, fieldSendSite;

        public FrmNewAlreadyOrderPrintData()
        {
            InitializeComponent();
            MainReport = new GridppReport();
            MainReport.Initialize += InitReportFields;
            MainReport.FetchRecord += FillReport;
            _mbmCache = new BaseExpressManager();
            _templatemanager = new BaseTemplateManager();
            m_printbilllist = new List<DrarelorNewOrderPrintBillEntity>();
        }

        /// <summary>
        /// 打开时：店铺、查询时段，电子面单模板
        /// </summary>
        private void FrmNewAlreadyOrderPrintData_Load(object sender, EventArgs e)
        {
            UpdateControlText();
            LoadPrintTemplate();
        }

        /// <summary>
        /// 打印结束或放弃后按原条件重新查询
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            btnquery_Click();
        }

        /// <summary>
        /// 选中店铺的编号(查询的 storeId)；未选店铺时为空
        /// </summary>
        private string GetCheckCodeNo()
        {
            DrarelorShopInfo shop = GetSelectOrderInfo(cbmShop);
            return shop == null ? "" : shop.ShopId;
        }

        /// <summary>
        /// 快递的线下电子面单账号；服务端失败时提示并返回 null
        /// </summary>
        private DrarelorElectronicInfo GetNewTBElectronicInfo(string expressNo)
        {
            var result = Utilities.YCH.NewOnLineClientHelp.NewOnLineElectronicInfo(expressNo);
            if (result.success == false)
            {
                XtraMessageBox.Show("S50004 -获取电子面单账号错误请重新操作！" + Environment.NewLine + result.message, AppMessage.MSG0000);
                return null;
            }
            return result.data;
        }

        private void SetGridFont(GridView view, Font font)
        {
            view.Appearance.Row.Font = font;
            view.Appearance.HeaderPanel.Font = font;
        }
    }
}
