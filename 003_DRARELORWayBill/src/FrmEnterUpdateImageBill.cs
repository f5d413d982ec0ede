/*
 * Drives a waybill image review form: on load it picks the first row of BillTable not yet marked
 * checked, shows it and sets the checked, remaining, total and position counters. currentIndex
 * holds the zero-based position of the shown row, and the forward and back labels are enabled from
 * it. Two area lookups share one area table; their key, enter and value-changing handlers open the
 * popup or filter by full name and simple spelling. Customer selection opens FrmCustomer and
 * copies the chosen customer's name, contact, phone, area and address into the sender fields.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入签收图片重量
    /// </summary>
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void LoadBillImages(object sender, EventArgs e)
        {
            try
            {
                // If the signature check fails, Close is called and the rest of the try block
                // is skipped.
                if (!VerifyUserSignature(GetCurrentUser()))
                {
                    ShowInfoMessage("当前用户数据被篡改、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                    Close();
                    return;
                }
                // Rows already in the checked state come before the unchecked ones, so their count
                // is also the index of the first unchecked row.
                DataRow[] rows = BillTable.Select("DATA_STATE='核对完毕'");
                if (rows.Length != BillTable.Rows.Count)
                {
                    // Example: 3 of 10 rows checked shows row index 3, the label reads position 4,
                    // and currentIndex then becomes 3.
                    currentIndex = rows.Length + 1;
                    LoadBillDetails(BillTable.Rows[rows.Length], true);
                    UpdateCountLabels(rows.Length.ToString(CultureInfo.InvariantCulture), (BillTable.Rows.Count - rows.Length).ToString(), BillTable.Rows.Count.ToString(), currentIndex.ToString(CultureInfo.InvariantCulture));
                    currentIndex--;
                    NextLabel.Enabled = true;
                }
                else
                {
                    // Every row is checked, so the last row is shown. With an empty table
                    // no row is shown.
                    if (rows.Length > 0)
                    {
                        LoadBillDetails(rows[rows.Length - 1], true);
                    }
                    currentIndex = rows.Length;
                    UpdateCountLabels(rows.Length.ToString(CultureInfo.InvariantCulture), (BillTable.Rows.Count - rows.Length).ToString(), BillTable.Rows.Count.ToString(), currentIndex.ToString(CultureInfo.InvariantCulture));
                    currentIndex--;
                    NextLabel.Enabled = false;
                }
                // Back navigation is possible only when the shown row is not the first.
                if (currentIndex > 0)
                {
                    NextPageLabel.Enabled = true;
                }
                // On the last row forward navigation is turned off, even when the first branch
                // enabled it.
                if (currentIndex + 1 == BillTable.Rows.Count)
                {
                    NextLabel.Enabled = false;
                }

                BillDate.Properties.MaxValue = DateTime.Now;
                // The date picker allows today and the six days before it.
                BillDate.Properties.MinValue = DateTime.Now.AddDays(-6.0);
                BillDate.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);

                payTypeCombo.SelectedIndex = 0;
                BindComboData(goodsTypeCombo);
                goodsTypeCombo.Text = "物品";

                // This check runs on a thread-pool thread, so the form does not wait for it.
                ThreadPool.QueueUserWorkItem((f) =>
                {
                    CheckBoxHelper.ValidateFirstEnterToday();
                });

                countLabel.Text = GetRecordCount().ToString();
                LoadSmsSettings();
                // Both rule values are stored as one string separated by "~". The receiver field
                // gets the same tag.
                PhoneEdit.Tag = GetMobileRuleValue() + "~" + GetPhoneRuleValue();
                ReceivePhoneEdit.Tag = PhoneEdit.Tag;

                CommonValidate.InitEnable(this, true, true);
            }
            catch (Exception err)
            {
                LogException(err);
                MessageBox.Show("窗体加载失败...", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 图片预览
        /// </summary>
        private void OnZoomTrackChanged(object sender, EventArgs e)
        {
            // The track bar value is used directly as the zoom percentage.
            picturePreview.Properties.ZoomPercent = zoomTrackBar.Value;
        }

        /// <summary>
        /// 客户选择按钮
        /// </summary>
        private void OnCustomerButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Buttons without a tag are ignored. Tags are compared without regard to case.
            if (e.Button.Tag == null)
                return;
            if (string.Equals(e.Button.Tag.ToString(), "Select", StringComparison.OrdinalIgnoreCase))
            {
                ShowCustomerSelect();
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                CustomerCodeEdit.Text = string.Empty;
                // Clearing the tag as well as the text removes the stored customer along with the
                // shown name.
                CustomerCodeEdit.Tag = null;
            }
        }

        /// <summary>
        /// 初始化省市区下拉框
        /// </summary>
        private void InitAreaLookups()
        {
            try
            {
                // Both lookups share one table and use the full area name as display and value.
                // Handlers are attached only when the table has rows, and any exception leaves the
                // lookups unbound.
                DataTable dt = CommonValidate.GetArea(true);
                if (dt.Rows.Count > 0)
                {
                    InitGridLookUp(SenderAreaLookUp, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    InitGridLookUp(ReceiverAreaLookUp, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    SenderAreaLookUp.EditValueChanging += new ChangingEventHandler(OnAreaChanging);
                    SenderAreaLookUp.KeyUp += new KeyEventHandler(OnAreaKeyUp);
                    ReceiverAreaLookUp.KeyUp += new KeyEventHandler(OnDistrictKeyUp);
                    ReceiverAreaLookUp.EditValueChanging += new ChangingEventHandler(OnDistrictChanging);
                    SenderAreaLookUp.Enter += new System.EventHandler(OnAreaEnter);
                    ReceiverAreaLookUp.Enter += new System.EventHandler(OnDistrictEnter);
                }
            }
            catch (Exception err)
            {
                LogException(err);
            }
        }

        /// <summary>
        /// 收件省市区
        /// </summary>
        private void OnDistrictKeyUp(object sender, KeyEventArgs e)
        {
            // An empty field opens the full list instead of filtering. Otherwise the list is
            // filtered by full name or simple spelling.
            if (string.IsNullOrEmpty(ReceiverAreaLookUp.Text))
            {
                ReceiverAreaLookUp.ShowPopup();
                return;
            }
            FilterLookUp(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        /// <summary>
        /// 寄件省市区
        /// </summary>
        private void OnAreaKeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(SenderAreaLookUp.Text))
            {
                SenderAreaLookUp.ShowPopup();
                return;
            }
            FilterLookUp(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        private void OnDistrictNewValue(object sender, ProcessNewValueEventArgs e)
        {
            string code;
            string value;
            // An early return leaves e.Handled false, so the editor handles the new value itself.
            if (DisableAddNew)
                return;
            if (DesignMode)
                return;
            code = ReceiverAreaLookUp.Properties.DisplayMember;
            value = e.DisplayValue.ToString();
            DataTable dataTable = ReceiverAreaLookUp.Properties.DataSource as DataTable;
            if (dataTable != null)
            {
                // The single quote is replaced because it would end the string literal in the
                // DataTable.Select filter expression.
                bool isExist = dataTable.Select(string.Format("{0}='{1}'", code, value.Replace("'", "‘"))).Length > 0;
            }

            // Marking the event handled means typed text not in the list is not passed on for
            // further processing.
            e.Handled = true;
        }

        /// <summary>
        /// 发货地区改变
        /// </summary>
        private void OnDistrictChanging(object sender, ChangingEventArgs e)
        {
            // Filtering is skipped while the field is empty. BeginInvoke runs it after the current
            // change event has finished.
            if (string.IsNullOrEmpty(ReceiverAreaLookUp.Text))
                return;
            BeginInvoke(new MethodInvoker(() =>
            {
                FilterLookUp(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }));
        }

        private void OnDistrictChanged(object sender, System.EventArgs e)
        {
            FilterLookUp(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        private void OnAreaNewValue(object sender, ProcessNewValueEventArgs e)
        {
            string code;
            string value;
            if (DisableAddNew)
                return;
            if (DesignMode)
                return;
            code = SenderAreaLookUp.Properties.DisplayMember;
            value = e.DisplayValue.ToString();
            DataTable dataTable = SenderAreaLookUp.Properties.DataSource as DataTable;
            if (dataTable != null)
            {
                bool isExist = dataTable.Select(string.Format("{0}='{1}'", code, value.Replace("'", "‘"))).Length > 0;
            }

            e.Handled = true;
        }

        /// <summary>
        /// 寄件地区改变
        /// </summary>
        private void OnAreaChanging(object sender, ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(SenderAreaLookUp.Text))
                return;
            BeginInvoke(new MethodInvoker(() =>
            {
                FilterLookUp(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }));
        }

        private void OnAreaChanged(object sender, System.EventArgs e)
        {
            FilterLookUp(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        private void OnDistrictEnter(object sender, EventArgs e)
        {
            // The field still shows the format hint text, so the list is opened for the user to
            // pick from.
            if (ReceiverAreaLookUp.Text == "格式：江苏省-苏州市-吴中区")
            {
                ReceiverAreaLookUp.ShowPopup();
            }
        }

        private void OnAreaEnter(object sender, EventArgs e)
        {
            if (SenderAreaLookUp.Text == "格式：江苏省-苏州市-吴中区")
            {
                SenderAreaLookUp.ShowPopup();
            }
        }

        /// <summary>
        /// 选择客户
        /// </summary>
        public DialogResult ShowCustomerSelect()
        {
            FrmCustomer frmCustomer = new FrmCustomer();
            // Any result other than OK leaves every sender field unchanged.
            if (frmCustomer.ShowDialog() != DialogResult.OK)
            {
                frmCustomer.Dispose();
                return DialogResult.Cancel;
            }
            var customer = GetCustomerEntity(frmCustomer);
            CustomerCodeEdit.Text = GetCustomerName(customer);
            NameEdit.Text = GetCustomerLinkman(customer);
            // The mobile number is preferred. The landline is used only when the mobile is empty
            // and the landline is not, so both may end up empty.
            if (string.IsNullOrEmpty(GetCustomerMobile(customer)) && !string.IsNullOrEmpty(GetCustomerPhone(customer)))
            {
                PhoneEdit.Text = GetCustomerPhone(customer);
            }
            else
            {
                PhoneEdit.Text = GetCustomerMobile(customer);
            }
            // Province, city and district are joined with hyphens, the same layout as the format
            // hint in the area lookup.
            SenderAreaLookUp.Text = string.Concat(GetCustomerProvince(customer), "-", GetCustomerCity(customer), "-", GetCustomerDistrict(customer));
            AddressEdit.Text = GetCustomerAddress(customer);
            freightEdit.Enabled = false;
            ReceiveManEdit.Focus();
            // After the fields are filled, HandleFormLoad is called with this form and null event
            // arguments.
            HandleFormLoad(this, null);
            frmCustomer.Dispose();
            return DialogResult.OK;
        }
    }

}
