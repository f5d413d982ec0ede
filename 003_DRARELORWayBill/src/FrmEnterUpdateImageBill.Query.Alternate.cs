using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        private void QueryBillImages(object sender, EventArgs e)
        {
            try
            {
                if ((this.UserSessionInfo.OfficeCode == "02100") || (this.UserSessionInfo.OfficeCode == "88888"))
                {
                    base.ShowWarningMessage("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }
                DateTime dtStart;
                if (!DateTime.TryParse(this.VEC9S58m5j.EditValue.ToString(), out dtStart))
                {
                    base.ShowWarningMessage("开始时间格式不正确，请重新填写", AppMessage.MSG0000);
                    this.VEC9S58m5j.Focus();
                    return;
                }
                DateTime dtEnd;
                if (!DateTime.TryParse(this.endDateEdit.EditValue.ToString(), out dtEnd))
                {
                    base.ShowWarningMessage("结束时间格式不正确，请重新填写", AppMessage.MSG0000);
                    this.endDateEdit.Focus();
                    return;
                }
                if (dtStart >= dtEnd)
                {
                    base.ShowWarningMessage("结束时间必须大于开始时间，请重新填写", AppMessage.MSG0000);
                    this.VEC9S58m5j.Focus();
                    return;
                }
                TimeSpan ts = dtEnd - dtStart;
                if (ts.Days > 30)
                {
                    base.ShowWarningMessage("查询时间段只能在30天之内，请重新选择", AppMessage.MSG0000);
                    this.VEC9S58m5j.Focus();
                    return;
                }
                if (this.billCodeEdit.Text.Length > 0)
                {
                    base.ShowWarningMessage(string.Format("请先录完{0}条运单，已录：{1}，未录：{2}", billTable.Rows.Count, this.TotalLabel.Text, this.RemainingLabel.Text), AppMessage.MSG0000);
                    return;
                }
                this.queryButton.Enabled = false;
                if (!this.splashManager.IsSplashFormVisible)
                {
                    this.splashManager.ShowWaitForm();
                }
                ClearLabelsValue();
                this.splashManager.SetWaitFormDescription("");
                this.splashManager.SetWaitFormCaption("正在查询.....");
                CurrentIndex = 0;
                DataTable dtBill = CommonValidate.GetBillByConditionsWithLock(this.GUoBMiTnel.EditValue.ToString(), dtStart, dtEnd, false);
                if ((dtBill != null) && (dtBill.Rows.Count > 0))
                {
                    this.splashManager.SetWaitFormCaption(string.Format("查询到{0}条记录", dtBill.Rows.Count));
                    this.statusLabel.Enabled = false;
                    this.ContinueLabel.Enabled = !(dtBill.Rows.Count == 1);
                    if (billTable != null)
                    {
                        billTable.Rows.Clear();
                    }
                    billTable = dtBill;
                    this.CarrierLookUp.Text = defaultRegionText;
                    this.FillTaobaoBill(this.billCodeEdit.Text, this.keepOrderCheck.Checked);
                    this.FillBillDetails(dtBill.Rows[0], false);
                    if (this.picturePreview.Image != null)
                    {
                        this.LabelDoing("0", "0", dtBill.Rows.Count.ToString(System.Globalization.CultureInfo.InvariantCulture), "1");
                        this.VolumeEdit.Focus();
                        this.BindAreaLookUps();
                    }
                    else
                    {
                        this.statusLabel.Enabled = false;
                        this.ContinueLabel.Enabled = false;
                        this.LabelDoing("0", "0", "0", "0");
                        if (billTable != null)
                        {
                            billTable = null;
                            CommonValidate.LockOrUnLockBill((from dataRow in dtBill.Rows.Cast<DataRow>() select dataRow[DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE].ToString()).ToArray<string>(), false);
                            this.progressLabel.Text = "0/0";
                            base.ShowWarningMessage("图片加载失败，请重新查询", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    this.splashManager.SetWaitFormCaption("查询到0条记录，无法录单");
                    this.statusLabel.Enabled = false;
                    this.ContinueLabel.Enabled = false;
                }
                Thread.Sleep(1000);
            }
            catch (Exception)
            {
                base.ShowWarningMessage("图片加载失败，请重新查询", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                this.queryButton.Enabled = true;
                if ((this.splashManager != null) && this.splashManager.IsSplashFormVisible)
                {
                    this.splashManager.CloseWaitForm();
                }
            }
        }

        private void LabelDoing(string imageCount, string notReturnCount, string finishReturn, string progress)
        {
            this.RemainingLabel.Text = notReturnCount;
            this.TotalLabel.Text = imageCount;
            this.progressLabel.Text = string.Format("{0}/{1}", progress, finishReturn);
        }

        private void HandleKeyShortcuts(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.E) && (e.Modifiers == Keys.Control))
            {
                this.QueryBillImages(this, null);
            }
            else if (e.KeyCode == Keys.F2)
            {
                this.SubmitBills(this, null);
            }
            else if ((e.KeyCode == Keys.L) && (e.Modifiers == Keys.Control))
            {
                this.SaveSmsDefaults(this, null);
            }
            else if ((e.KeyCode == Keys.T) && (e.Modifiers == Keys.Control))
            {
                this.SyncCheckBoxes(this, null);
            }
            else if ((e.KeyCode == Keys.Left) && (e.Modifiers == Keys.Control))
            {
                if ((billTable != null) && (billTable.Rows.Count > 0) && this.statusLabel.Enabled)
                {
                    this.LoadPageRows(this, null);
                }
            }
            else if ((e.KeyCode == Keys.Right) && (e.Modifiers == Keys.Control))
            {
                if ((billTable != null) && (billTable.Rows.Count > 0) && this.ContinueLabel.Enabled)
                {
                    this.OnRefreshClick(this, null);
                }
            }
            else if ((e.KeyCode == Keys.S) && (e.Modifiers == Keys.Control))
            {
                this.HandleKeyDown(this, new KeyEventArgs(Keys.Return));
            }
        }
    }
}
