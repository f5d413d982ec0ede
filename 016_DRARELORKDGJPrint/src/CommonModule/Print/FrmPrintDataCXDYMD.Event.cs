using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.AddBillForm;
using static DotNet.Utilities.AppMessage;
using System.Threading.Tasks;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    partial class FrmPrintDataCXDYMD
    {
        private void OnPrintSubmitted()
        {
            Task task = new Task(BuildBillImage);
            task.Start();
            task.ContinueWith(BuildBillImageCompleted);
            if (string.Equals(cmbPrintMode.EditValue.ToString(), "再次打印"))
            {
                XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，可以在历史记录中查询打印数据，已经再次打印{0}条记录。", PrintdataList.Count), MSG0000, MessageBoxButtons.OK);
            }
            else if (ckProvinceOrCompany.Checked)
            {
                DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
                int addedCount = manager.PrintBillAddDataComplete(PrintdataList, ztoprintinglist);
                if (addedCount > 0)
                {
                    XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，可以在已打印记录中查询打印数据，新增{0}条打印记录。", addedCount), MSG0000, MessageBoxButtons.OK);
                }
                else
                {
                    XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，{0}条单号已经打印过了，单号重复打印不存入已打印记录。", PrintdataList.Count), MSG0000, MessageBoxButtons.OK);
                }
            }
            else if (ckElectronic.Checked)
            {
                int orderCount = PrintdataList.Count();
                if (orderCount > 0)
                {
                    XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，可以在已打印订单中查询打印数据，新增{0}条打印记录。", orderCount), MSG0000, MessageBoxButtons.OK);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FrmPrintDataCXDYMD_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (XtraMessageBox.Show("确定关闭打印吗？", MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                DialogResult = DialogResult.Abort;
                e.Cancel = true;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!IsNull())
            {
                return;
            }
            if (PrintdataList == null || PrintdataList.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            StringBuilder builder = new StringBuilder();
            InitReport();
            grpt.Printer.PrinterName = cmbPrinter.EditValue.ToString();
            grpt.Printer.PaperSize = 256;
            grpt.Printer.PaperWidth = Width;
            grpt.Printer.PaperLength = Height;
            Application.DoEvents();
            if (string.Equals(cmbPrintMode.EditValue.ToString(), "再次打印"))
            {
                KeyValuePair<string, string> template = currentInfo.FirstOrDefault();
                if (string.IsNullOrEmpty(template.Key))
                {
                    grpt.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    builder.Append("");
                }
                else
                {
                    grpt.LoadFromFile(template.Value.Split('|')[1]);
                }
            }
            else if (ckProvinceOrCompany.Checked)
            {
                if (cmbTemplate.EditValue != null)
                {
                    KeyValuePair<string, string> template = currentInfo.FirstOrDefault(v => v.Key == cmbTemplate.EditValue.ToString());
                    if (string.IsNullOrEmpty(template.Key))
                    {
                        grpt.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                        builder.Append("");
                    }
                    else
                    {
                        grpt.LoadFromFile(template.Value.Split('|')[1]);
                    }
                }
            }
            else if (ckElectronic.Checked)
            {
                if (cmbElecTemplate.EditValue != null)
                {
                    KeyValuePair<string, string> template = currentInfo.FirstOrDefault(v => v.Key == cmbElecTemplate.EditValue.ToString());
                    if (string.IsNullOrEmpty(template.Key))
                    {
                        grpt.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                        builder.Append("");
                    }
                    else
                    {
                        grpt.LoadFromFile(template.Value.Split('|')[1]);
                    }
                }
            }
            grpt.PrintPreview(true);
        }

        private void chkPrintOrder_CheckedChanged(object sender, EventArgs e)
        {
            panelControl2.Visible = ckElectronic.Checked;
            panelControl1.Visible = !ckElectronic.Checked;
        }

        private void chkPrintBill_CheckedChanged(object sender, EventArgs e)
        {
            panelControl2.Visible = !ckProvinceOrCompany.Checked;
            panelControl1.Visible = ckProvinceOrCompany.Checked;
        }

        private void btnElecBillCount_Click(object sender, EventArgs e)
        {
            try
            {
                if (electronicuserinfo != null)
                {
                    GetDrarelorElecBillCount(electronicuserinfo);
                }
                else
                {
                    List<DrarelorUserEntity> userList = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1), new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));
                    if (!userList.Any())
                    {
                        XtraMessageBox.Show("系统未绑定默认发件人和商家ID，请进行绑定", MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FrmAddSendMan addSendMan = new FrmAddSendMan();
                        addSendMan.ShowDialog();
                        addSendMan.Dispose();
                    }
                    else
                    {
                        XtraMessageBox.Show("默认发件人未绑定商家ID，请进行绑定", MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FrmAddSendMan addSendMan = new FrmAddSendMan { Id = userList.First().Id.ToString() };
                        addSendMan.ShowDialog();
                        addSendMan.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        private void cmbPrintType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPrintMode.EditValue != (object)"再次打印")
            {
                SetPrintOptionVisible(true);
            }
            else
            {
                SetPrintOptionVisible(false);
            }
        }

        private void SetPrintOptionVisible(bool visible)
        {
            labelControl5.Visible = visible;
            ckElectronic.Visible = visible;
            ckProvinceOrCompany.Visible = visible;
            panelControl1.Visible = visible;
            panelControl2.Visible = visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
