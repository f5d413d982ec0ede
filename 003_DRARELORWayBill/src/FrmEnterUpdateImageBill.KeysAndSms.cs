/*
 * Fills and checks a waybill entry dialog from keyboard and button events, each handler returning
 * at once when its option flag tested by yRlKiYBo3 is off. Pressing Enter in the customer code box
 * searches for the customer and copies the first match into the sender fields, then reruns the
 * form load handler. The phone and receiver texts decide which SMS option checkboxes are enabled
 * and whether they follow MasterCheck. Paging walks BillTable backwards by its RN column using the
 * shared currentIndex, and saving stores the current checkbox states as SMS defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DotNet.Business;
using DRARELOR.WayBill.Entity;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
namespace DRARELOR.WayBill {
	public partial class FrmEnterUpdateImageBill : DotNet.WinForm.BaseForm {
		/// <summary>
		/// Enter looks up the typed customer code and fills the sender fields, while Alt+Down opens
		/// the customer picker instead.
		/// </summary>
		void HandleKeyDown(object sender, KeyEventArgs e) {
			string customerCode;
			DataTable customerTable;
			int recordCount;
			if (!FeatureFlags.FeatureFlags.yRlKiYBo3(OptionCode.OPTION_PHONE_SEARCH_BILL)) {
				return;
			}
			switch (GetKeyCode(e)) {
				case Keys.Return:
					// A blank or whitespace-only code is ignored, so Enter on an empty box does
					// nothing.
					if (GetTextLength(TrimString(GetControlText(CustomerCodeEdit))) <= 0) {
						break;
					}
					customerCode = (string)GetControlText(CustomerCodeEdit);
					// The pattern needs at least two digits with one optional underscore between
					// them: "12345" and "12_345" pass, while "7" and "12a" are ignored.
					if (!IsRegexMatch(customerCode, "^[0-9]+(_)?[0-9]+$")) {
						break;
					}
					// Only page 1 with 20 rows is asked for, and only the first row is used below,
					// so when several customers match the first one wins.
					customerTable = DRARELOR.WayBill.Utilities.CommonValidate.TestPostPageSearchCustomerUser(out recordCount, 1, 20, customerCode, null);
					// With no match the code box is emptied, so the user can see the lookup
					// failed.
					if (customerTable == null || GetCollectionCount(GetRows(customerTable)) <= 0) {
						SetControlText(CustomerCodeEdit, string.Empty);
						break;
					}
					SetControlText(CustomerCodeEdit, GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_CODE).ToString());
					SetControlText(NameEdit, GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_NAME).ToString());
					// The mobile number is preferred over the phone number; when both are DBNull
					// the phone box keeps its earlier text.
					if (GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_MOBILE) != DBNull.Value) {
						SetControlText(PhoneEdit, GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_MOBILE).ToString());
					} else if (GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PHONE) != DBNull.Value) {
						SetControlText(PhoneEdit, GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PHONE).ToString());
					}
					// If any of province, city or district is empty, the region falls back to
					// ConfigKey; otherwise it becomes "province-city-district".
					if (AreStringsEqual(GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE).ToString(), string.Empty) || AreStringsEqual(GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_CITY).ToString(), string.Empty) || AreStringsEqual(GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT).ToString(), string.Empty)) {
						SetControlText(SenderAreaLookUp, ConfigKey);
					} else {
						SetControlText(SenderAreaLookUp, string.Concat(GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE).ToString(), "-", GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_CITY).ToString(), "-", GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT).ToString()));
					}
					SetControlText(AddressEdit, GetRowValue(GetRowAt(GetRows(customerTable), 0), DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS).ToString());
					// After a match freightEdit is disabled, focus moves to ReceiveManEdit and the
					// load handler runs again with null event args.
					SetControlEnabled(freightEdit, false);
					FocusControl(ReceiveManEdit);
					HandleFormLoad(this, null);
					break;
				case Keys.Down:
					if (GetKeyModifiers(e) == Keys.Alt) {
						ShowCustomerSelect();
					}
					break;
			}
		}
		void UpdateSmsCheckStates(object sender, EventArgs e) {
			string phone, receiver;
			string[] phonePatterns;
			string[] receiverPatterns;
			bool phoneMatched;
			bool receiverMatched;
			if (!FeatureFlags.FeatureFlags.yRlKiYBo3(OptionCode.OPTION_SMS_CHECK)) {
				return;
			}
			// With a bill number entered, an existing local bill leaves the checkboxes untouched;
			// otherwise every option box is enabled and copies MasterCheck, and phone and receiver
			// are not tested.
			if (GetTextLength(GetControlText(billNoEdit)) > 0) {
				if (LocalBillExists(GetControlText(billNoEdit))) {
					return;
				}
				// ckGetFromTaoBao and ckAll are left out by name, so they are never changed here.
				foreach (var checkBox in from checkbox in ((IEnumerable)GetChildControls(CheckGroup)).OfType<CheckEdit>() where CheckBoxHelper.IsStringNotEqual(CheckBoxHelper.GetControlName(checkbox), "ckGetFromTaoBao") where CheckBoxHelper.IsStringNotEqual(CheckBoxHelper.GetControlName(checkbox), "ckAll") select checkbox) {
					SetControlEnabled(checkBox, true);
					SetCheckBoxChecked(checkBox, IsCheckBoxChecked(MasterCheck));
				}
				return;
			}
			phone = (string)TrimString(GetControlText(PhoneEdit));
			receiver = (string)TrimString(GetControlText(ReceivePhoneEdit));
			// When both fields are empty the checkbox states stay as they are.
			if (GetTextLength(phone) == 0 && GetTextLength(receiver) == 0) {
				return;
			}
			// Each Tag holds '~'-separated text and only its first part is used as the pattern; a
			// Tag "A~B" tests against "A".
			phonePatterns = (string[])SplitText(GetControlTag(PhoneEdit).ToString(), new char[] { '~' });
			phoneMatched = IsRegexMatch(phone, phonePatterns[0]);
			receiverPatterns = (string[])SplitText(GetControlTag(ReceivePhoneEdit).ToString(), new char[] { '~' });
			receiverMatched = IsRegexMatch(receiver, receiverPatterns[0]);
			// When both match, all option boxes are enabled and follow MasterCheck.
			if (phoneMatched && receiverMatched) {
				foreach (var checkBox in from checkbox in ((IEnumerable)GetChildControls(CheckGroup)).OfType<CheckEdit>() where CheckBoxHelper.IsStringNotEqual(CheckBoxHelper.GetControlName(checkbox), "ckGetFromTaoBao") where CheckBoxHelper.IsStringNotEqual(CheckBoxHelper.GetControlName(checkbox), "ckAll") select checkbox) {
					SetControlEnabled(checkBox, true);
					SetCheckBoxChecked(checkBox, IsCheckBoxChecked(MasterCheck));
				}
				return;
			}
			// With only the phone matching, SMS follows MasterCheck while confirm and allow-update
			// are cleared and disabled.
			if (phoneMatched) {
				SetControlEnabled(SmsCheck, true);
				SetCheckBoxChecked(SmsCheck, IsCheckBoxChecked(MasterCheck));
				SetCheckBoxChecked(ConfirmCheck, false);
				SetCheckBoxChecked(AllowUpdateCheck, false);
				SetControlEnabled(ConfirmCheck, false);
				SetControlEnabled(AllowUpdateCheck, false);
				return;
			}
			// With only the receiver matching, the reverse happens; when neither matches nothing
			// changes.
			if (receiverMatched) {
				SetControlEnabled(ConfirmCheck, true);
				SetControlEnabled(AllowUpdateCheck, true);
				SetCheckBoxChecked(ConfirmCheck, IsCheckBoxChecked(MasterCheck));
				SetCheckBoxChecked(AllowUpdateCheck, IsCheckBoxChecked(MasterCheck));
				SetCheckBoxChecked(SmsCheck, false);
				SetControlEnabled(SmsCheck, false);
			}
		}
		void RefreshPage(object sender, EventArgs e) {
			DataRow[] billRows;
			if (!FeatureFlags.FeatureFlags.yRlKiYBo3(OptionCode.OPTION_BILL_PAGING)) {
				return;
			}
			SetControlEnabled(NextPageLabel, true);
			SetControlEnabled(NextLabel, true);
			// Picks the row whose RN equals currentIndex and shows it.
			billRows = (from dr in ((IEnumerable)GetRows(BillTable)).Cast<DataRow>() where CheckBoxHelper.ConvertToInt(CheckBoxHelper.GetDataRowValue(dr, "RN")) == currentIndex select dr).ToArray();
			// A DATA_STATE that contains the marker text loads the bill with false, any other
			// state with true.
			if (TextContains(GetRowValue(billRows[0], "DATA_STATE").ToString(), "拉取")) {
				LoadBillDetails(billRows[0], false);
			}
			else {
				LoadBillDetails(billRows[0], true);
			}
			// The position is shown before stepping back: currentIndex 3 with 5 rows shows "3/5",
			// and the next call shows row 2.
			SetControlText(progressLabel, FormatText("{0}/{1}", currentIndex, GetCollectionCount(GetRows(BillTable))));
			currentIndex--;
			if (currentIndex == 0) {
				SetControlEnabled(NextPageLabel, false);
				SetControlEnabled(NextLabel, true);
			}
			// Keeps currentIndex from going below zero.
			if (currentIndex < 0) {
				currentIndex = 0;
			}
		}
		void OnSearchClick(object sender, EventArgs e) {
			HandleNextBillClick();
		}
		void SaveSmsDefaults(object sender, EventArgs e) {
			if (!FeatureFlags.FeatureFlags.yRlKiYBo3(OptionCode.OPTION_SETMESSAGE)) {
				return;
			}
			try {
				// Saving only goes ahead when all three SMS boxes are enabled;
				// UpdateSmsCheckStates disables some of them when only one field matches.
				if (!IsControlEnabled(ConfirmCheck) || !IsControlEnabled(AllowUpdateCheck) || !IsControlEnabled(SmsCheck)) {
					return;
				}
				// The button stays disabled during the save, and finally enables it again after
				// success, failure or an exception.
				SetControlEnabled(SaveButton, false);
				// SmsDefaults is cleared and then gets one single-entry dictionary per option box,
				// mapping the control name to its checked state.
				ClearCheckStates(SmsDefaults);
				foreach (var checkBox in from checkbox in ((IEnumerable)GetChildControls(CheckGroup)).OfType<CheckEdit>() where CheckBoxHelper.IsStringNotEqual(CheckBoxHelper.GetControlName(checkbox), "ckGetFromTaoBao") where CheckBoxHelper.IsStringNotEqual(CheckBoxHelper.GetControlName(checkbox), "ckAll") select checkbox) {
					SmsDefaults.Add(new Dictionary<string, bool>() { { (string)GetControlName(checkBox), IsCheckBoxChecked(checkBox) } });
				}
				// On success ApplyCheckedItems runs after the message; a false result or an
				// exception shows the failure message.
				if (DRARELOR.WayBill.Utilities.CommonValidate.SetSmsDefaultValue(SmsDefaults)) {
					ShowMessageBox("短信状态默认值保存成功", DotNet.Utilities.AppMessage.MSG0000);
					ApplyCheckedItems();
				} else {
					ShowMessageBox("短信状态默认值保存失败", DotNet.Utilities.AppMessage.MSG0000);
				}
			} catch (Exception) {
				ShowMessageBox("短信状态默认值保存失败", DotNet.Utilities.AppMessage.MSG0000);
			} finally {
				SetControlEnabled(SaveButton, true);
			}
		}
	}
}
