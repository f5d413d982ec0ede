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
            Task task = new Task(InViCmwWe);
            task.Start();
            task.ContinueWith(fvc);
            if (string.Equals(j6Y3TJNufb.EditValue.ToString(), "再次打印"))
            {
                XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，可以在历史记录中查询打印数据，已经再次打印{0}条记录。", bnTcgFZh3.Count), MSG0000, MessageBoxButtons.OK);
            }
            else if (E5l3s7ZwOo.Checked)
            {
                DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
                int addedCount = manager.PrintBillAddDataComplete(bnTcgFZh3, ELlWKmVQu);
                if (addedCount > 0)
                {
                    XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，可以在已打印记录中查询打印数据，新增{0}条打印记录。", addedCount), MSG0000, MessageBoxButtons.OK);
                }
                else
                {
                    XtraMessageBox.Show(string.Format("打印任务成功提交给打印机，{0}条单号已经打印过了，单号重复打印不存入已打印记录。", bnTcgFZh3.Count), MSG0000, MessageBoxButtons.OK);
                }
            }
            else if (dti3oDm5Vl.Checked)
            {
                int orderCount = bnTcgFZh3.Count();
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
            if (!fuz())
            {
                return;
            }
            if (bnTcgFZh3 == null || bnTcgFZh3.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            StringBuilder builder = new StringBuilder();
            PTIRxvNOi();
            SbKfu5X5l.Printer.PrinterName = fuw.EditValue.ToString();
            SbKfu5X5l.Printer.PaperSize = 256;
            SbKfu5X5l.Printer.PaperWidth = Width;
            SbKfu5X5l.Printer.PaperLength = Height;
            Application.DoEvents();
            if (string.Equals(j6Y3TJNufb.EditValue.ToString(), "再次打印"))
            {
                KeyValuePair<string, string> template = vkZ4im6Zu.FirstOrDefault();
                if (string.IsNullOrEmpty(template.Key))
                {
                    SbKfu5X5l.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    fve(builder, "");
                }
                else
                {
                    SbKfu5X5l.LoadFromFile(template.Value.Split('|')[1]);
                }
            }
            else if (E5l3s7ZwOo.Checked)
            {
                if (fuy.EditValue != null)
                {
                    KeyValuePair<string, string> template = vkZ4im6Zu.FirstOrDefault(icqClHNBS);
                    if (string.IsNullOrEmpty(template.Key))
                    {
                        SbKfu5X5l.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                        fve(builder, "");
                    }
                    else
                    {
                        SbKfu5X5l.LoadFromFile(template.Value.Split('|')[1]);
                    }
                }
            }
            else if (dti3oDm5Vl.Checked)
            {
                if (hYM3KnULpT.EditValue != null)
                {
                    KeyValuePair<string, string> template = vkZ4im6Zu.FirstOrDefault(fvd);
                    if (string.IsNullOrEmpty(template.Key))
                    {
                        SbKfu5X5l.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                        fve(builder, "");
                    }
                    else
                    {
                        SbKfu5X5l.LoadFromFile(template.Value.Split('|')[1]);
                    }
                }
            }
            SbKfu5X5l.PrintPreview(true);
        }

        private void chkPrintOrder_CheckedChanged(object sender, EventArgs e)
        {
            lhH3wW2Oyy.Visible = dti3oDm5Vl.Checked;
            Tfm3ffRdR1.Visible = !dti3oDm5Vl.Checked;
        }

        private void chkPrintBill_CheckedChanged(object sender, EventArgs e)
        {
            lhH3wW2Oyy.Visible = !E5l3s7ZwOo.Checked;
            Tfm3ffRdR1.Visible = E5l3s7ZwOo.Checked;
        }

        private void btnElecBillCount_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyOJPRqwH != null)
                {
                    GetDrarelorElecBillCount(MyOJPRqwH);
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
            if (j6Y3TJNufb.EditValue != (object)"再次打印")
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
            GlU3jk3nrU.Visible = visible;
            dti3oDm5Vl.Visible = visible;
            E5l3s7ZwOo.Visible = visible;
            Tfm3ffRdR1.Visible = visible;
            lhH3wW2Oyy.Visible = visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && jFb3nj62bg != null)
            {
                jFb3nj62bg.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
