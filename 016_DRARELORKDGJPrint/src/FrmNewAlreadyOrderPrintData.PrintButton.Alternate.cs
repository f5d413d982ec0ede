/*
 * Validates the order grid, then prints the checked orders in the background. It stops at the
 * first failed check: empty grid, no shop selected, no row checked, or no "DZMD" setting. On each
 * stop it shows a message, re-enables Bswq2Ktlg1 (disabled at entry) and returns. It then resolves
 * the template path into yjlOGxqqW and runs PrintOrders on a background task, followed by
 * OnPrintCompleted. A separate handler enables or disables oo1qlh9Cwg by customer type.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 【已打订单打印信息】打印按钮（DataSource）
    /// </summary>
    public partial class FrmNewAlreadyOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            Bswq2Ktlg1.Enabled = false;
            if (aca.RowCount <= 0)
            {
                XtraMessageBox.Show("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Bswq2Ktlg1.Enabled = true;
                return;
            }
            var shop = acj.SelectedItem;
            if (shop == null || string.IsNullOrEmpty(shop.ToString()))
            {
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Bswq2Ktlg1.Enabled = true;
                return;
            }
            var list = GetCheckedRecord(aca);
            if (list == null || list.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Bswq2Ktlg1.Enabled = true;
                return;
            }
            var dzmdDefaultTemplatePath = (string)ConfigurationManager.AppSettings["DZMD"];
            if (string.IsNullOrEmpty(dzmdDefaultTemplatePath))
            {
                XtraMessageBox.Show("请先前往【系统设置】-【打印机设置】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Bswq2Ktlg1.Enabled = true;
                return;
            }
            // If no entry matches, the default result has an empty Key, which selects the bundled
            // template below.
            var template = Bco3BJQ7X.FirstOrDefault(item => item.Key == dzmdDefaultTemplatePath);
            if (string.IsNullOrEmpty(template.Key))
            {
                XtraMessageBox.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                yjlOGxqqW = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
            else
            {
                // Value is '|'-separated and its second field is the path, so "A|B" yields "B". A
                // value with no '|' throws here.
                yjlOGxqqW = template.Value.Split('|')[1];
            }
            // The background task keeps printing off the UI thread. ContinueWith runs
            // OnPrintCompleted even if PrintOrders throws.
            var r = new Task(() => PrintOrders(list));
            r.Start();
            r.ContinueWith(task => OnPrintCompleted());
        }

        private void CmbCustomerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any customer type other than these two leaves oo1qlh9Cwg's enabled state unchanged.
            bool isWalkIn = pRN6ALyn2a.SelectedItem.ToString() == "散客";
            if (isWalkIn)
            {
                oo1qlh9Cwg.Enabled = false;
            }
            else if (pRN6ALyn2a.SelectedItem.ToString() == "普通")
            {
                oo1qlh9Cwg.Enabled = true;
            }
        }
    }
}
