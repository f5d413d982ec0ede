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
using DRARELOR.KDGJModel.Model;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.CommonModule;
using DRARELOR.KDGJPrint.CommonModule.Enum;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Print;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        private void chkScanPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (!MbBqYM0K0c.Checked)
            {
                return;
            }
            XtraMessageBox.Show("勾选后可批量扫描打印订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            string printSetting = Publics.GetAppConfig("DZMD");
            string templateSetting = BillPrintHelper.GetDefaultTemplate("DZMD");
            if (string.IsNullOrEmpty(printSetting) || string.IsNullOrEmpty(templateSetting))
            {
                XtraMessageBox.Show("请先前往【基础设置】-【打印设置】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FrmDrarelorElecPrintLocalSeting settingForm = new FrmDrarelorElecPrintLocalSeting();
                settingForm.ShowDialog();
            }
        }

        private void lbtnUp_Click(object sender, EventArgs e)
        {
            if (LyFqkxioTv.Text == "↓↓↓")
            {
                c4G6BObyTk.Visible = true;
                LyFqkxioTv.Text = "↑↑↑";
                cbOrderState.Height = cbOrderState.Height - 80;
                cbOrderState.Location = new Point(cbOrderState.Location.X, cbOrderState.Location.Y + 80);
            }
            else
            {
                c4G6BObyTk.Visible = false;
                LyFqkxioTv.Text = "↓↓↓";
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
                yc.Height = yc.Height - 173;
                yc.Location = new Point(yc.Location.X, yc.Location.Y + 173);
            }
            else
            {
                cbOrderState.Height = cbOrderState.Height - 173;
                yc.Height = yc.Height + 173;
                yc.Location = new Point(yc.Location.X, yc.Location.Y - 173);
            }
        }

        private void gridView_Click(object sender, EventArgs e)
        {
            DataRow drv = dN96GTVJSf.GetFocusedDataRow();
            if (drv != null)
            {
                string ddbm = drv["FNumber"].ToString();
                if (!string.IsNullOrEmpty(ddbm))
                {
                    DrarelorNewOrderPrintBillEntity ordersP = cRe5sdPUL.FirstOrDefault(c => c.Ddbm == ddbm);
                    NXuqNeRMuS.BindData(ordersP, ddbm);
                }
            }
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            DataRow drv = dN96GTVJSf.GetFocusedDataRow();
            if (drv != null)
            {
                string ddbm = drv["FNumber"].ToString();
                if (!string.IsNullOrEmpty(ddbm))
                {
                    DrarelorNewOrderPrintBillEntity ordersP = cRe5sdPUL.FirstOrDefault(c => c.Ddbm == ddbm);
                    NXuqNeRMuS.BindData(ordersP, ddbm);
                    NXuqNeRMuS.Show();
                }
            }
        }

        private void cbOrderState_EditValueChanged(object sender, EventArgs e)
        {
            if (StXqJAbmUY.EditValue.ToString().Contains("散客"))
            {
                mLVq0DI2rC.Enabled = false;
            }
            else if (StXqJAbmUY.EditValue.ToString().Contains("普通"))
            {
                mLVq0DI2rC.Enabled = true;
            }
        }

        private void Control_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && LZM6JopcaX != null)
            {
                LZM6JopcaX.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
