using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.CommonModule;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        private void chkScanning_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkScanning.Checked)
            {
                return;
            }
            XtraMessageBox.Show("勾选后可批量扫描打印订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            string printSetting = ManagerHelper.GetMDDefaultPrinter("DZMD");
            string templateSetting = ManagerHelper.GetMDDefaultTemplatePath("DZMD");
            if (string.IsNullOrEmpty(printSetting) || string.IsNullOrEmpty(templateSetting))
            {
                XtraMessageBox.Show("请先前往【基础设置】-【打印设置】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FrmDrarelorElecPrintLocalSeting settingForm = new FrmDrarelorElecPrintLocalSeting();
                settingForm.ShowDialog();
            }
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {
            if (labelControl2.Text == "↓↓↓")
            {
                panelControl4.Visible = true;
                labelControl2.Text = "↑↑↑";
                cbOrderState.Height = cbOrderState.Height - 80;
                cbOrderState.Location = new Point(cbOrderState.Location.X, cbOrderState.Location.Y + 80);
            }
            else
            {
                panelControl4.Visible = false;
                labelControl2.Text = "↓↓↓";
                cbOrderState.Height = cbOrderState.Height + 80;
                cbOrderState.Location = new Point(cbOrderState.Location.X, cbOrderState.Location.Y - 80);
            }
        }

        private void ResizeDetailPanel(object sender, EventArgs e)
        {
            bool show = sender.ToString() == "Show";
            if (show)
            {
                cbOrderState.Height = cbOrderState.Height + 173;
                panelControl1.Height = panelControl1.Height - 173;
                panelControl1.Location = new Point(panelControl1.Location.X, panelControl1.Location.Y + 173);
            }
            else
            {
                cbOrderState.Height = cbOrderState.Height - 173;
                panelControl1.Height = panelControl1.Height + 173;
                panelControl1.Location = new Point(panelControl1.Location.X, panelControl1.Location.Y - 173);
            }
        }

        private void gridView_Click(object sender, EventArgs e)
        {
            DataRow drv = gridViewBills.GetFocusedDataRow();
            if (drv != null)
            {
                string ddbm = drv["订单号"].ToString();
                if (!string.IsNullOrEmpty(ddbm))
                {
                    DrarelorNewOrderPrintBillEntity ordersP = printBillList.FirstOrDefault(c => c.TID == ddbm);
                    orderDetail1.BindData(ordersP, ddbm);
                }
            }
        }

        private void gridViewBills_DoubleClick(object sender, EventArgs e)
        {
            DataRow drv = gridViewBills.GetFocusedDataRow();
            if (drv != null)
            {
                string ddbm = drv["订单号"].ToString();
                if (!string.IsNullOrEmpty(ddbm))
                {
                    DrarelorNewOrderPrintBillEntity ordersP = printBillList.FirstOrDefault(c => c.TID == ddbm);
                    orderDetail1.BindData(ordersP, ddbm);
                    orderDetail1.Show();
                }
            }
        }

        private void cbmbusinessType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbmbusinessType.EditValue.ToString().Contains("散客"))
            {
                cbmOrderType.Enabled = false;
            }
            else if (cbmbusinessType.EditValue.ToString().Contains("普通"))
            {
                cbmOrderType.Enabled = true;
            }
        }

        private void Control_Click(object sender, EventArgs e)
        {
        }
    }
}
