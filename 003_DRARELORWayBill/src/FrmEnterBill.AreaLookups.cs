/*
 * Restores the waybill option checkboxes from saved defaults, fills sender fields from a chosen
 * user or customer, and wires the province-city-district lookups for both parties.
 * RestoreCheckBoxes reads CheckDefaults and the count shown in statusLabel. The two Show methods
 * open modal pickers and return Cancel without touching the form unless the picker returns OK.
 * InitAreaLookups binds one area table to SenderAreaLookUp and ReceiverAreaLookUp and attaches the key,
 * value-changing and enter handlers below, so those handlers only run once it has bound data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RestoreCheckBoxes()
        {
            // A count that parses and is zero or negative clears the three options; text that does
            // not parse falls through to the saved defaults, so "0" clears them but "abc" does
            // not.
            int billCount;
            if (int.TryParse((string)GetControlText(statusLabel), out billCount) && billCount <= 0)
            {
                SetCheckEditChecked(ReceiveCheck, false);
                SetCheckEditChecked(DispatchCheck, false);
                SetCheckEditChecked(ManualCheck, false);
                return;
            }
            if (GetDictionaryListCount(CheckDefaults) <= 0)
            {
                return;
            }
            // Only CheckEdit children of checkGroup take part, minus the three named boxes, which
            // keep whatever state they already have.
            IEnumerable<CheckEdit> filtered = ((IEnumerable)GetChildControls(checkGroup)).OfType<CheckEdit>()
                .Where(delegate(CheckEdit checkbox) { return BillSelectors.IsDifferentString(BillSelectors.GetControlName(checkbox), "ckGetFromTaoBao"); })
                .Where(delegate(CheckEdit checkbox) { return BillSelectors.IsDifferentString(BillSelectors.GetControlName(checkbox), "ckRetainSendManInfo"); })
                .Where(delegate(CheckEdit checkbox) { return BillSelectors.IsDifferentString(BillSelectors.GetControlName(checkbox), "ckAll"); });
            // Reuses the sequence when it is already an array, otherwise materialises it once so
            // it is not filtered again.
            CheckEdit[] checkboxes = filtered as CheckEdit[] ?? filtered.ToArray();
            if (!checkboxes.Any())
            {
                return;
            }
            for (int index = 0; index < checkboxes.Length; index++)
            {
                CheckEdit checkbox = checkboxes[index];
                // A fresh holder per checkbox carries that CheckEdit into
                // holder.CreateContainsKeyItem, which builds the pair tested for each saved
                // dictionary.
                CheckBoxHolder holder = new CheckBoxHolder();
                holder.edit = checkbox;
                if (holder.ContainsKeyItemFunc == null)
                {
                    holder.ContainsKeyItemFunc = new Func<Dictionary<string, bool>, CheckStatePair<Dictionary<string, bool>, bool>>(holder.CreateContainsKeyItem);
                }
                //比对列表
                IEnumerator<Dictionary<string, bool>> enumerator = CheckDefaults.Select(holder.ContainsKeyItemFunc)
                    .Where(delegate(CheckStatePair<Dictionary<string, bool>, bool> a) { return a.isContains; })
                    .Select(delegate(CheckStatePair<Dictionary<string, bool>, bool> a) { return a.ckItem; })
                    .GetEnumerator();
                try
                {
                    if (MoveEnumeratorNext(enumerator))
                    {
                        Dictionary<string, bool> keyValDic = enumerator.Current;
                        // The checked state is the value stored under the checkbox's control name
                        // in the matched dictionary.
                        SetCheckEditChecked(checkbox, keyValDic[(string)GetControlName(checkbox)]);
                    }
                }
                finally
                {
                    // Runs whether or not setting the state throws, so the enumerator is always
                    // released as a foreach would do.
                    if (enumerator != null)
                    {
                        DisposeObject(enumerator);
                    }
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DialogResult ShowUserSelect(string[] userIds, string organizeId, string roleId)
        {
            // The picker comes from a cache, so its previous state persists between calls, which
            // is why every option is set again here.
            FrmUserSelect _frm = (FrmUserSelect)GetCachedForm(GetCacheManagerInstance(), "FrmUserSelect", "DotNet.WinForm");
            SetAllowNull(_frm, false);
            SetAllowCompanySelect(_frm, false);
            SetMultiSelect(_frm, false);
            SetUserIds(_frm, userIds);
            SetOrganizeId(_frm, organizeId);
            SetRoleId(_frm, roleId);
            // The user's company code is passed as the permission code for the picker.
            SetPermissionCode(_frm, GetUserCompanyCode(GetSystemUserInfo()));
            if (ShowFormDialog(_frm) != DialogResult.OK)
            {
                return DialogResult.Cancel;
            }
            // Text gets the selected full name while Tag holds the selected code, so later code
            // can read the code without parsing the text.
            SetControlText(TakeManEdit, GetSelectedFullName(_frm));
            SetControlTag(TakeManEdit, GetSelectedCode(_frm));
            RefreshControlState(this);
            return DialogResult.OK;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DialogResult ShowCustomerSelect()
        {
            // A new customer picker is created on every call, unlike the cached user picker.
            FrmCustomer _FrmCustomer = new FrmCustomer();
            if (ShowFormDialog(_FrmCustomer) != DialogResult.OK)
            {
                return DialogResult.Cancel;
            }
            SetControlText(CustomerButton, GetCustomerCode(GetCustomerEntity(_FrmCustomer)));
            SetControlText(SenderNameText, GetCustomerName(GetCustomerEntity(_FrmCustomer)));
            // Mobile is preferred over phone; when both are empty SenderPhoneText keeps its old
            // value.
            if (!IsEmptyString(GetCustomerMobile(GetCustomerEntity(_FrmCustomer))))
            {
                SetControlText(SenderPhoneText, GetCustomerMobile(GetCustomerEntity(_FrmCustomer)));
            }
            else if (!IsEmptyString(GetCustomerPhone(GetCustomerEntity(_FrmCustomer))))
            {
                SetControlText(SenderPhoneText, GetCustomerPhone(GetCustomerEntity(_FrmCustomer)));
            }
            SetControlText(SenderAreaLookUp, ConcatStringArray(new string[] { (string)GetCustomerProvince(GetCustomerEntity(_FrmCustomer)), "-", (string)GetCustomerCity(GetCustomerEntity(_FrmCustomer)), "-", (string)GetCustomerDistrict(GetCustomerEntity(_FrmCustomer)) }));
            // If any of province, city or district equals the empty string, SenderAreaLookUp falls back
            // to CachedValue; for example "A", "B", "" gives CachedValue, while "A", "B", "C"
            // gives "A-B-C".
            if (AreStringsEqual(GetCustomerProvince(GetCustomerEntity(_FrmCustomer)), string.Empty)
                || AreStringsEqual(GetCustomerCity(GetCustomerEntity(_FrmCustomer)), string.Empty)
                || AreStringsEqual(GetCustomerDistrict(GetCustomerEntity(_FrmCustomer)), string.Empty))
            {
                SetControlText(SenderAreaLookUp, CachedValue);
            }
            else
            {
                SetControlText(SenderAreaLookUp, ConcatStringArray(new string[] { (string)GetCustomerProvince(GetCustomerEntity(_FrmCustomer)), "-", (string)GetCustomerCity(GetCustomerEntity(_FrmCustomer)), "-", (string)GetCustomerDistrict(GetCustomerEntity(_FrmCustomer)) }));
            }
            SetControlText(SenderAddressEdit, GetCustomerAddress(GetCustomerEntity(_FrmCustomer)));
            // Revalidates the sender phone just written, passing this form as sender and no event
            // args.
            ValidateSenderPhone(this, null);
            SetControlEnabled(FreightEdit, false);
            // Focus moves on to the consignee mobile field once the sender data is copied in.
            FocusControl(ReceiverNameText);
            return DialogResult.OK;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitAreaLookups()
        {
            try
            {
                // A non-empty table already bound to SenderAreaLookUp means setup has run, so returning
                // here keeps the handlers from being attached twice.
                DataTable table = GetLookUpDataSource(GetLookUpProperties(SenderAreaLookUp)) as DataTable;
                if (table != null && GetCollectionCount(GetTableRows(table)) > 0)
                {
                    return;
                }
                // When the area table has no rows, neither lookup is bound and no handlers are
                // attached.
                DataTable areaTable = DRARELOR.WayBill.Utilities.CommonValidate.GetArea(true);
                if (GetCollectionCount(GetTableRows(areaTable)) <= 0)
                {
                    return;
                }
                // Both lookups share the same table and use the full name as both display and
                // value field.
                InitGridLookUpEdit(SenderAreaLookUp, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
                InitGridLookUpEdit(ReceiverAreaLookUp, areaTable, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
                AddEditValueChangingHandler(SenderAreaLookUp, new ChangingEventHandler(this.OnSenderAreaChanging));
                // OnSenderAreaKeyDown and OnReceiverAreaKeyDown are attached to KeyUp, so they see
                // the text after the key has been applied.
                AddKeyUpHandler(SenderAreaLookUp, new KeyEventHandler(this.OnSenderAreaKeyDown));
                AddEnterHandler(SenderAreaLookUp, new EventHandler(this.ClearInvalidSenderArea));
                AddKeyUpHandler(ReceiverAreaLookUp, new KeyEventHandler(this.OnReceiverAreaKeyDown));
                AddEditValueChangingHandler(ReceiverAreaLookUp, new ChangingEventHandler(this.OnReceiverAreaChanging));
                AddEnterHandler(ReceiverAreaLookUp, new EventHandler(this.ClearInvalidReceiverArea));
            }
            catch (Exception ex)
            {
                // Any failure in setup is passed to ProcessFormException along with the bill
                // project manager's user id instead of propagating.
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReceiverAreaKeyDown(object sender, KeyEventArgs e)
        {
            // With text present the lookup rows are filtered by full name and simple spelling;
            // with the field empty the full popup opens instead.
            if (!IsEmptyString(GetControlText(ReceiverAreaLookUp)))
            {
                this.FilterLookupItems(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
            }
            else
            {
                OpenPopup(ReceiverAreaLookUp);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSenderAreaKeyDown(object sender, KeyEventArgs e)
        {
            if (!IsEmptyString(GetControlText(SenderAreaLookUp)))
            {
                this.FilterLookupItems(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
            }
            else
            {
                OpenPopup(SenderAreaLookUp);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReceiverAreaChanging(object sender, ChangingEventArgs e)
        {
            // The capture object keeps the sender so ApplyNameFields can use it after this handler
            // has returned.
            ChangingSenderCapture capture = new ChangingSenderCapture();
            capture.sender = sender;
            if (!IsEmptyString(GetControlText(ReceiverAreaLookUp)))
            {
                // Nothing is queued when the receiver text is empty.
                BeginInvokeDelegate(this, new MethodInvoker(capture.ApplyNameFields));
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSenderAreaChanging(object sender, ChangingEventArgs e)
        {
            // Same pattern as the receiver side, but the queued work is FilterAreaLookup rather
            // than ApplyNameFields.
            AreaLookupHandler handler = new AreaLookupHandler();
            handler.sender = sender;
            if (!IsEmptyString(GetControlText(SenderAreaLookUp)))
            {
                BeginInvokeDelegate(this, new MethodInvoker(handler.FilterAreaLookup));
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearInvalidReceiverArea(object sender, EventArgs e)
        {
            // Entering the field while it still shows the fixed sample-format text opens the
            // popup; any other text leaves the field as it is.
            if (AreStringsEqual(GetControlText(ReceiverAreaLookUp), "格式：江苏省-苏州市-吴中区"))
            {
                OpenPopup(ReceiverAreaLookUp);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearInvalidSenderArea(object sender, EventArgs e)
        {
            // Mirrors the receiver check for the sender lookup, opening its popup only while the
            // sample-format text is shown.
            if (AreStringsEqual(GetControlText(SenderAreaLookUp), "格式：江苏省-苏州市-吴中区"))
            {
                OpenPopup(SenderAreaLookUp);
            }
        }

    }
}
