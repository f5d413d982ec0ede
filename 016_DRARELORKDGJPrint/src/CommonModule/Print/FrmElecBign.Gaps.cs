using System.Collections.Generic;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.YCH;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 获取运单号和大头笔：构造(海外购订单打印的调用处)与窗体所调用、没有文件写出的成员
    /// </summary>
    public partial class FrmElecBign
    {
        public FrmElecBign(DrarelorShopInfo shopSelect, string sordersource, List<DrarelorNewOrderPrintBillEntity> orders)
        {
            InitializeComponent();
            _shopSelect = shopSelect;
            _sordersource = sordersource;
            orderList = orders;
            // 发货人：当前物流公司下维护的发件地址
            var result = NewOnLineClientHelp.NewOnLineOrdeAddressInfo(comboBoxEdit1.EditValue.ToString());
            if (result.success && result.data != null)
            {
                cbtSendInfo.Properties.Items.AddRange(result.data.ToArray());
                if (result.data.Count > 0)
                {
                    cbtSendInfo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 选中的发货人；没选时为 null
        /// </summary>
        private DrarelorShopAddressInfo GetSelecSendInfo(ComboBoxEdit cbtSend)
        {
            return cbtSend.SelectedItem as DrarelorShopAddressInfo;
        }

        /// <summary>
        /// 快递的线下电子面单账号；服务端失败时提示并返回 null
        /// </summary>
        private DrarelorElectronicInfo GetNewTBElectronicInfo(string expressNo)
        {
            var result = NewOnLineClientHelp.NewOnLineElectronicInfo(expressNo);
            if (result.success == false)
            {
                XtraMessageBox.Show("S50004 -获取电子面单账号错误请重新操作！" + System.Environment.NewLine + result.message, AppMessage.MSG0000);
                return null;
            }
            return result.data;
        }
    }
}
