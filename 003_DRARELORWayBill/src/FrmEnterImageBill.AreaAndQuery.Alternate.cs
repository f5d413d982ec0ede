using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        private void OnRegionNewValue(object sender, ProcessNewValueEventArgs e)
        {
            if (DisableAddNew)
            {
                return;
            }

            if (this.DesignMode)
            {
                return;
            }

            string valueMember = this.LookUpSenderRegion.Properties.ValueMember;
            string newValue = e.DisplayValue.ToString();
            DataTable dt = this.LookUpSenderRegion.Properties.DataSource as DataTable;
            if (dt == null)
            {
                e.Handled = true;
                return;
            }
            DataRow[] drs = dt.Select(String.Format("{0}='{1}'", valueMember, newValue.Replace("'", "‘")));
            if (drs.Length == 0)
            {
                e.Handled = true;
                return;
            }
            e.Handled = true;
        }

        private void OnRegionChanging(object sender, ChangingEventArgs e)
        {
            AreaLookupFilter filter = new AreaLookupFilter();
            filter.sender = sender;
            if (string.IsNullOrEmpty(this.LookUpSenderRegion.Text))
            {
                return;
            }
            Invoke(new MethodInvoker(filter.ApplyAreaFilter));
        }

        private void btnAddAddress_Click(object sender, EventArgs e)
        {
            UpdateAddress(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        private void ClearReceiverRegionIfDefault(object sender, EventArgs e)
        {
            if (this.LookUpReceiverRegion.Text == @"格式：江苏省-苏州市-吴中区")
            {
                this.LookUpReceiverRegion.Reset();
            }
        }

        private void ClearSenderRegionIfDefault(object sender, EventArgs e)
        {
            if (this.LookUpSenderRegion.Text == @"格式：江苏省-苏州市-吴中区")
            {
                this.LookUpSenderRegion.Reset();
            }
        }

        public DialogResult ShowCustomerSelect()
        {
            FrmCustomer SelectFrm = new FrmCustomer();
            if (SelectFrm.ShowDialog() != DialogResult.OK)
            {
                return DialogResult.Cancel;
            }

            this.customerCodeEdit.Text = SelectFrm.SelectedCustomer.Code;
            this.SenderName.Text = SelectFrm.SelectedCustomer.Name;
            if (string.IsNullOrEmpty(SelectFrm.SelectedCustomer.Mobile) && !string.IsNullOrEmpty(SelectFrm.SelectedCustomer.Telephone))
            {
                this.ReceiptNo.Text = SelectFrm.SelectedCustomer.Telephone;
            }
            else
            {
                this.ReceiptNo.Text = SelectFrm.SelectedCustomer.Mobile;
            }
            this.LookUpSenderRegion.Text = SelectFrm.SelectedCustomer.Province + "-" + SelectFrm.SelectedCustomer.City + "-" + SelectFrm.SelectedCustomer.County;
            this.SenderAddress.Text = SelectFrm.SelectedCustomer.Address;
            this.TransitFeeEdit.Enabled = false;
            this.GoodsNameEdit.Focus();
            HandleFormShown(this, null);
            return DialogResult.OK;
        }

        private void QueryBills(object sender, EventArgs e)
        {
            try
            {
                if (BaseSystemInfo.UserInfo.CompanyCode == "02100" || BaseSystemInfo.UserInfo.CompanyCode == "88888")
                {
                    XtraMessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }

                DateTime startTime;
                if (!DateTime.TryParse(this.endDateEdit.Text, out startTime))
                {
                    XtraMessageBox.Show("开始时间格式不正确，请重新填写", AppMessage.MSG0000);
                    this.endDateEdit.Focus();
                    return;
                }

                DateTime endTime;

                if (!DateTime.TryParse(this.endDateEdit2.Text, out endTime))
                {
                    XtraMessageBox.Show("结束时间格式不正确，请重新填写", AppMessage.MSG0000);
                    this.endDateEdit2.Focus();
                    return;
                }
                if (DateTime.Compare(startTime, endTime) > 0)
                {
                    XtraMessageBox.Show("结束时间必须大于开始时间，请重新填写", AppMessage.MSG0000);
                    this.endDateEdit.Focus();
                    return;
                }

                TimeSpan timeSpan = endTime - startTime;
                if (timeSpan.Days > 30)
                {
                    XtraMessageBox.Show("查询时间段只能在30天之内，请重新选择", AppMessage.MSG0000);
                    this.endDateEdit.Focus();
                    return;
                }

                if (this.BillNo.Text.Length > 0)
                {
                    XtraMessageBox.Show(string.Format("请先录完{0}条运单，已录：{1}，未录：{2}", billTable.Rows.Count, this.CurrentIndexLabel.Text, this.LabelUnrecordedCount.Text), AppMessage.MSG0000);
                    return;
                }

                this.printButton.Enabled = false;

                //加载
                if (!this.splashManager.IsSplashFormVisible)
                {
                    this.splashManager.ShowWaitForm();
                }

                Application.DoEvents();
                //设置标题信息
                this.splashManager.SetWaitFormCaption("");
                //设置描述信息
                this.splashManager.SetWaitFormDescription("正在查询.....");

                RequiredBillCount = 0;

                DataTable branchCode = WayBill.Utilities.CommonValidate.GetBillByConditionsWithLock(Convert.ToString(this.branchComboBox.Text), startTime, endTime, false);

                if (branchCode != null && branchCode.Rows.Count > 0)
                {
                    this.splashManager.SetWaitFormDescription(string.Format("查询到{0}条记录", branchCode.Rows.Count));
                    this.ReadyLabel.Enabled = false;
                    this.PendingLabel.Enabled = branchCode.Rows.Count != 1;

                    if (billTable != null)
                    {
                        billTable.Rows.Clear();
                    }
                    billTable = branchCode;

                    this.LookUpSenderRegion.Text = EmptyRegionText;
                    FillTaobaoBill(this.BillNo.Text, this.AutoPrintCheck.Checked);
                    LoadBillDetails(branchCode.Rows[0], false);
                    if (billImage.Image != null)
                    {
                        SetText("0", "0", branchCode.Rows.Count.ToString(CultureInfo.CurrentCulture), "1");
                        this.SenderName.Focus();
                        BindAreaLookUps();
                    }
                    else
                    {
                        this.ReadyLabel.Enabled = false;
                        this.PendingLabel.Enabled = false;
                        SetText("0", "0", "0", "0");
                        if (billTable != null)
                        {
                            billTable = null;
                            WayBill.Utilities.CommonValidate.LockOrUnLockBill(branchCode.Rows.Cast<DataRow>().Select<DataRow, string>(dataRow => dataRow[DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE].ToString()).ToArray(), false);
                            this.progressLabel.Text = "0/0";
                            XtraMessageBox.Show("图片加载失败，请重新查询", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    this.splashManager.SetWaitFormDescription("查询到0条记录，无法录单");
                    this.ReadyLabel.Enabled = false;
                    this.PendingLabel.Enabled = false;
                }

                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception exception)
            {
                ProcessException(this, exception, UniqueId);
            }
            finally
            {
                this.printButton.Enabled = true;
                if (this.splashManager != null && this.splashManager.IsSplashFormVisible)
                {
                    this.splashManager.CloseWaitForm();
                }
            }
        }

        private void SetText(string recorded, string unrecorded, string total, string current)
        {
            CurrentIndexLabel.Text = recorded;
            LabelUnrecordedCount.Text = unrecorded;
            progressLabel.Text = string.Format("{0}/{1}", current, total);
        }

        private void HandleShortcutKeys(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.E:
                    if (e.Modifiers == Keys.Control)
                    {
                        QueryBills(this, null);
                    }
                    break;
                case Keys.F2:
                    SubmitBills(this, null);
                    break;
                case Keys.L:
                    if (e.Modifiers == Keys.Control)
                    {
                        OnSaveSmsDefaultClick(this, null);
                    }
                    break;
                case Keys.T:
                    if (e.Modifiers == Keys.Control)
                    {
                        ApplyCheckSelection(this, null);
                    }
                    break;
                case Keys.Left:
                    if (e.Modifiers == Keys.Control)
                    {
                        if (billTable == null || billTable.Rows.Count <= 0)
                        {
                            return;
                        }
                        if (this.ReadyLabel.Enabled)
                        {
                            OnPreviousBillClick(this, null);
                        }
                    }
                    break;
                case Keys.Right:
                    if (e.Modifiers == Keys.Control)
                    {
                        if (billTable == null || billTable.Rows.Count <= 0)
                        {
                            return;
                        }
                        if (this.PendingLabel.Enabled)
                        {
                            OnFormLoad(this, null);
                        }
                    }
                    break;
                case Keys.S:
                    if (e.Modifiers == Keys.Control)
                    {
                        OnBillCodeKeyDown(this, new KeyEventArgs(Keys.Return));
                    }
                    break;

                default:
                    break;
            }
        }
    }
}
