/*
 * Lets the bill-entry form pick a customer, load the shared area table into two lookup editors,
 * and reset its fields between bills. ShowCustomerSelect copies the chosen customer's details into
 * the form. InitializeAreaEditors binds the area table to Iw59BUOP7D and receiverAreaLookup and
 * wires their key, enter and changing handlers. The changing handlers queue their follow-up work
 * with BeginInvoke instead of running it inside the event. ResetForm clears inputs, but
 * AutoSaveCheck, SignedCheck and isError decide which groups of fields survive.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Linq;
using System.Windows.Forms;
using DotNet.Model;
using System.Data;
using DRARELOR.WayBill.Utilities;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        #region 窗体方法

        /// <summary>
        /// 选择客户
        /// </summary>
        /// <returns>对话框消息</returns>
        public DialogResult ShowCustomerSelect()
        {
            // Opens the customer dialog modally with this form as owner; nothing is written to the
            // form unless it returns OK.
            FrmCustomer frm = new FrmCustomer();

            if (DialogResult.OK == frm.ShowDialog(this))
            {
                CodeButtonEdit.Text = frm.CustCode;
                ContactEdit.Text = frm.CustName;
                // Mobile wins over telephone; if both are empty, ExtraInfoEdit keeps whatever it
                // held before.
                if (!string.IsNullOrEmpty(frm.Mobil))
                {
                    ExtraInfoEdit.Text = frm.Mobil;
                }
                else if (!string.IsNullOrEmpty(frm.TelePhone))
                {
                    ExtraInfoEdit.Text = frm.TelePhone;
                }
                Iw59BUOP7D.Text = frm.ProvinceName + "-" + frm.CityName + "-" + frm.AreaName;
                // All three parts must be non-empty for the joined text to stand; for example, an
                // empty CityName makes the text DefaultLookupValue rather than "Jiangsu--Wuzhong".
                if (frm.ProvinceName == string.Empty || frm.CityName == string.Empty || frm.AreaName == string.Empty)
                {
                    Iw59BUOP7D.Text = DefaultLookupValue;
                }
                else
                {
                    Iw59BUOP7D.Text = frm.ProvinceName + "-" + frm.CityName + "-" + frm.AreaName;
                }
                AddressEdit.Text = frm.CustAddress;
                // Runs the phone check on the value just filled in, passing null event args.
                ValidateSenderPhone(this, null);
                or0vXsteP2.Enabled = false;
                // Moves focus on to the consignee mobile field so entry can continue there.
                ConsigneeMobileEdit.Focus();

                return DialogResult.OK;
            }


            return DialogResult.Cancel;

        }
        /// <summary>
        /// 获取行政区划树
        /// </summary>
        private void InitializeAreaEditors()
        {
            try
            {
                // If the sender lookup already has rows, the method has run before, and returning
                // here keeps the handlers below from being attached a second time.
                DataTable dtSource = Iw59BUOP7D.Properties.DataSource as DataTable;
                if (dtSource != null && dtSource.Rows.Count > 0)
                {
                    return;
                }

                // An empty table returns before any binding or wiring, so a later call can still
                // load the data and attach the handlers.
                DataTable dt = CommonValidate.GetArea(true);
                if (dt.Rows.Count <= 0)
                {
                    return;
                }

                //查询控件
                Iw59BUOP7D.Properties.DataSource = dt;
                // Display and value members are both the full-name column, so the edit value
                // equals the text the user sees.
                Iw59BUOP7D.Properties.DisplayMember = BaseAreaEntity.FieldFullName;
                Iw59BUOP7D.Properties.ValueMember = BaseAreaEntity.FieldFullName;

                // Both lookups are bound to the same DataTable instance.
                receiverAreaLookup.Properties.DataSource = dt;
                receiverAreaLookup.Properties.DisplayMember = BaseAreaEntity.FieldFullName;
                receiverAreaLookup.Properties.ValueMember = BaseAreaEntity.FieldFullName;

                Iw59BUOP7D.EditValueChanging += new ChangingEventHandler(SenderAreaChanging);
                Iw59BUOP7D.KeyDown += new KeyEventHandler(SenderAreaKeyDown);
                Iw59BUOP7D.Enter += new EventHandler(SenderAreaEntered);
                receiverAreaLookup.KeyDown += new KeyEventHandler(ReceiverAreaKeyDown);
                receiverAreaLookup.EditValueChanging += new ChangingEventHandler(ReceiverAreaChanging);
                receiverAreaLookup.Enter += new EventHandler(ReceiverAreaEntered);
            }
            catch (Exception ex)
            {
                DrarelorMessageBox.Error(this, ex, ExceptionLocation());
            }
        }

        void ReceiverAreaKeyDown(object sender, KeyEventArgs e)
        {
            // An empty editor opens the dropdown on any key; otherwise the typed text is matched
            // using the full-name and simple-spelling columns.
            if (string.IsNullOrEmpty(receiverAreaLookup.Text))
            {
                receiverAreaLookup.ShowPopup();
            }
            else
            {
                SetFocusAndSelect(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        void SenderAreaKeyDown(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(Iw59BUOP7D.Text))
            {
                Iw59BUOP7D.ShowPopup();
            }
            else
            {
                SetFocusAndSelect(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }


        void ReceiverAreaEntered(object sender, EventArgs e)
        {
            // Entering the field while it still shows the format hint text opens the dropdown
            // right away.
            if (receiverAreaLookup.Text == "格式：江苏省-苏州市-吴中区")
            {
                receiverAreaLookup.ShowPopup();
            }
        }

        void SenderAreaEntered(object sender, EventArgs e)
        {
            if (Iw59BUOP7D.Text == "格式：江苏省-苏州市-吴中区")
            {
                Iw59BUOP7D.ShowPopup();
            }
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        private void ResetForm(bool isProvice = true, bool isError = false)
        {
            // When AutoSaveCheck is ticked, these five fields keep their values for the next bill.
            if (!AutoSaveCheck.Checked)
            {
                CodeButtonEdit.Text = string.Empty;
                ContactEdit.Text = string.Empty;
                ExtraInfoEdit.Text = string.Empty;
                Iw59BUOP7D.Text = string.Empty;
                AddressEdit.Text = string.Empty;
            }

            // When SignedCheck is ticked, these four fields are kept instead of cleared.
            if (!SignedCheck.Checked)
            {
                ConsigneeMobileEdit.Text = string.Empty;
                BillNoTextEdit.Text = string.Empty;
                receiverAreaLookup.Text = string.Empty;
                DeclaredValueEdit.Text = string.Empty;
            }

            // isError clears all nine guarded fields whatever the two check boxes say.
            if (isError)
            {
                CodeButtonEdit.Text = string.Empty;
                ContactEdit.Text = string.Empty;
                ExtraInfoEdit.Text = string.Empty;
                Iw59BUOP7D.Text = string.Empty;
                AddressEdit.Text = string.Empty;
                ConsigneeMobileEdit.Text = string.Empty;
                BillNoTextEdit.Text = string.Empty;
                receiverAreaLookup.Text = string.Empty;
                DeclaredValueEdit.Text = string.Empty;
            }

            // Everything from here on is reset on every call, and each control disabled elsewhere,
            // such as or0vXsteP2 after a customer pick, is enabled again.
            GoodsTypeCombo.Text = string.Empty;
            FeeWeightEdit.Text = string.Empty;
            or0vXsteP2.Enabled = true;
            or0vXsteP2.Text = string.Empty;
            CodAmountEdit.Enabled = true;
            CodAmountEdit.Text = string.Empty;
            CodAmountEdit.EditValue = string.Empty;
            MobileEdit.Enabled = true;
            MobileEdit.Text = string.Empty;
            ConsigneeEdit.Text = string.Empty;
            CustomerSelectEdit.Text = string.Empty;
            BillCodeListEdit.Enabled = true;
            // Text is set before EditValue is nulled, and the error text is cleared, so the editor
            // holds no validation message from the last bill.
            BillCodeListEdit.Text = "1";
            BillCodeListEdit.EditValue = null;
            BillCodeListEdit.ErrorText = string.Empty;
            PickupEdit.Text = string.Empty;
            AmountEdit.Enabled = true;
            AmountEdit.Text = string.Empty;
            // Calls NvSHDemtu with this form as sender and null args once the fields are cleared.
            NvSHDemtu(this, null);
            CheckRetainSendManInfo.Checked = false;
            CheckAll.Checked = false;
            CheckGetFromTaoBao.Checked = false;
        }
        #endregion

        #region 省

        void ReceiverAreaChanging(object sender, ChangingEventArgs e)
        {
            // A new helper is made on every change and given the editor that raised it.
            AreaSpellingUpdater updater = new AreaSpellingUpdater();
            updater.sender = sender;
            if (!string.IsNullOrEmpty(receiverAreaLookup.Text))
            {
                // BeginInvoke posts the work to the UI message queue, so it runs after this
                // changing event has finished rather than inside it; nothing is queued while the
                // text is empty.
                BeginInvoke(new MethodInvoker(updater.ApplySpelling));
            }
        }

        void SenderAreaChanging(object sender, ChangingEventArgs e)
        {
            AreaFilterHolder holder = new AreaFilterHolder();
            holder.sender = sender;
            // Same deferred pattern as the receiver side, but it queues the area-filter helper
            // instead of the spelling helper.
            if (!string.IsNullOrEmpty(Iw59BUOP7D.Text))
            {
                BeginInvoke(new MethodInvoker(holder.ApplyAreaFilter));
            }
        }

        #endregion
    }
}
