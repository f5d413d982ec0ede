/*
 * Builds sub-waybill entities from the waybill code typed into the form plus the signed-in user's
 * company and the local time, and tests whether a saved rule dictionary is keyed by the receiver
 * or sender check box name. A static constructor sets up the shared static state once, before the
 * type is first used. The other members are internal static wrappers: each takes plain object
 * arguments, casts them to the concrete Windows Forms, DevExpress or data type, and makes one
 * call. A wrong argument type therefore fails at the cast inside the wrapper, not at the caller.
 * Values these wrappers return, such as editor Properties or row collections, are meant to be
 * passed back into other wrappers here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        #region Event

        /// <summary>
        /// The billCode argument becomes the sub code, while the main waybill code is read from
        /// billCodeEdit at call time. For example, with "1001" in the editor and an argument of
        /// "1001-2", the entity links sub code "1001-2" to waybill "1001", stamped with
        /// DateTime.Now and the current user's company id and name.
        /// </summary>
        private DRARELOR_BILL_SUBEntity BuildBillSub(string billCode)
        {
            DRARELOR_BILL_SUBEntity entity = new DRARELOR_BILL_SUBEntity();
            // Reads the editor's live text, so the main waybill code must already be entered
            // before a sub record is built.
            SetSubBillCode(entity, billCodeEdit.Text);
            SetSubCode(entity, billCode);
            SetSubCreateDate(entity, DateTime.Now);
            // The company id from the shared user info is turned into a decimal before it is
            // stored as the site id.
            SetSubSiteId(entity, ConvertToDecimal(GetCompanyId(BaseSystemInfo.UserInfo)));
            SetSubSiteName(entity, GetCompanyName(BaseSystemInfo.UserInfo));
            return entity;
        }

        /// <summary>
        /// A rule matches on key presence alone. The Boolean value is ignored, so a key stored with
        /// false still counts as a match. A null dictionary throws.
        /// </summary>
        private bool IsReceiverRuleMatch(Dictionary<String, Boolean> ckDefaultValue)
        {
            return  ckDefaultValue.ContainsKey(ReceiverCheckEdit.Name);
        }

        /// <summary>
        /// Works like IsReceiverRuleMatch, but keys on the sender check box name. Keys are compared
        /// with the dictionary's own comparer.
        /// </summary>
        private bool IsSenderRuleMatch(Dictionary<String, Boolean> ckDefaultValue)
        {
            return ckDefaultValue.ContainsKey(SenderCheckEdit.Name);
        }


        #endregion

        /// <summary>
        /// 静态构造
        /// </summary>
        static FrmEnterImageBill()
        {
            // Static fields start out here. If any step throws, the type fails to initialize and
            // every later use of the form type throws TypeInitializationException.
            EnterBillCodeText = false;
            // Starts empty. The entries have the same Dictionary<string, bool> shape that the
            // receiver and sender match checks read.
            ControlRuleSets = new List<Dictionary<string, bool>>();
            ScanBuffer = string.Empty;
            // The cast to string throws if GetCurrentSiteAreaFor returns a non-string object. A
            // null result is stored as null.
            DefaultLookupText = (string)GetCurrentSiteAreaFor(null);
            // A new table with no columns or rows, so any code that fills it must define its
            // schema first.
            billTable = new DataTable();
        }

        /// <summary>
        /// The handler must be an EventHandler, or the cast throws before it is attached.
        /// </summary>
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ApplyImeSetting(object form)
        {
            ImeHelper.SetIme((Form)form);
        }

        internal static dynamic GetCurrentUser()
        {
            // Returns the shared BaseSystemInfo user object itself, the same one BuildBillSub
            // reads for site id and name.
            return BaseSystemInfo.UserInfo;
        }

        internal static bool VerifyUserSignature(object userInfo)
        {
            return ServiceUtil.VerifySignature((BaseUserInfo)userInfo);
        }

        internal static DialogResult ShowInfoMessage(object text, object caption)
        {
            return LoadingUtil.ShowInformationMessage((string)text, (string)caption);
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static dynamic GetDateEditProperties(object dateEdit)
        {
            // The returned Properties object is what SetMaxDate and SetMinDate cast to
            // RepositoryItemDateEdit.
            return ((DateEdit)dateEdit).Properties;
        }

        internal static DateTime GetNow()
        {
            // Local time, not UTC, the same clock used to stamp sub records.
            return DateTime.Now;
        }

        internal static void SetMaxDate(object properties, DateTime value)
        {
            ((RepositoryItemDateEdit)properties).MaxValue = value;
        }

        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats a null argument as an empty string, so null never throws here.
            return string.Concat((string)first, (string)second);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetMinDate(object properties, DateTime value)
        {
            ((RepositoryItemDateEdit)properties).MinValue = value;
        }

        internal static void SetSelectedIndex(object comboBox, int index)
        {
            ((ComboBoxEdit)comboBox).SelectedIndex = index;
        }

        internal static void BindComboData(object control)
        {
            CommonValidate.BindDataToCmb((BaseControl)control);
        }

        internal static bool QueueWorkItem(object callback)
        {
            // The callback runs on a thread-pool thread. Any control it touches must be reached
            // through BeginInvokeDelegate. It returns true once the work item is queued.
            return ThreadPool.QueueUserWorkItem((WaitCallback)callback);
        }

        internal static dynamic GetMobileRuleValue()
        {
            return BillHelper.GetMobileRule();
        }

        internal static dynamic GetPhoneRuleValue()
        {
            return BillHelper.GetPhoneRule();
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // Null parts are treated as empty, as in ConcatStrings.
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static dynamic GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        internal static dynamic GetProjectManagerUserId()
        {
            return DrarelorContactUtil.BillProjectManagerUserId;
        }

        internal static void ProcessFormException(object form, object exception, object message)
        {
            ((BaseForm)form).ProcessException((Exception)exception, (string)message);
        }

        internal static dynamic GetPictureEditProperties(object pictureEdit)
        {
            // Returns the editor settings that SetZoomPercent expects as
            // RepositoryItemPictureEdit.
            return ((PictureEdit)pictureEdit).Properties;
        }

        internal static int GetTrackBarValue(object trackBar)
        {
            // The value is a plain int that can be passed straight to SetZoomPercent.
            return ((TrackBarControl)trackBar).Value;
        }

        internal static void SetZoomPercent(object properties, int percent)
        {
            ((RepositoryItemPictureEdit)properties).ZoomPercent = percent;
        }

        internal static dynamic GetPressedButton(object e)
        {
            // Returns the EditorButton that was pressed, which GetButtonTag reads to tell buttons
            // apart.
            return ((ButtonPressedEventArgs)e).Button;
        }

        internal static dynamic GetButtonTag(object button)
        {
            return ((EditorButton)button).Tag;
        }

        internal static bool CompareStrings(object first, object second, StringComparison comparison)
        {
            // The comparison mode is chosen by the caller. A null first argument throws
            // NullReferenceException, while a null second one just gives false.
            return ((string)first).Equals((string)second, comparison);
        }

        internal static dynamic GetTableRows(object table)
        {
            // A DataRowCollection derives from InternalDataCollectionBase, so it can be counted by
            // GetCollectionCount, cleared by ClearRows, or indexed by GetRowAt.
            return ((DataTable)table).Rows;
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static void InitGridLookUp(object lookUpEdit, object dataSource, object displayMember, object valueMember)
        {
            GridLookUpEditHelper.GridLookUpEditInit((GridLookUpEdit)lookUpEdit, dataSource, (string)displayMember, (string)valueMember);
        }

        internal static void AddEditValueChangingHandler(object edit, object handler)
        {
            ((BaseEdit)edit).EditValueChanging += (ChangingEventHandler)handler;
        }

        internal static void AddKeyUpHandler(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }

        internal static void AddEnterHandler(object control, object handler)
        {
            ((Control)control).Enter += (EventHandler)handler;
        }

        internal static dynamic GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static bool IsNullOrEmptyText(object text)
        {
            // Null and "" both give true. Whitespace-only text gives false.
            return string.IsNullOrEmpty((string)text);
        }

        internal static void ShowPopupEdit(object edit)
        {
            ((PopupBaseEdit)edit).ShowPopup();
        }

        internal static void FilterLookupEdit(object edit, object filterText, object fieldName)
        {
            GridLookUpEditHelper.FilterLookup(edit, (string)filterText, (string)fieldName);
        }

        internal static bool IsDesignMode(object component)
        {
            // Site is null for controls not hosted by a designer, so at run time this usually
            // gives false rather than throwing.
            ISite site = ((Component)component).Site;
            return site != null && site.DesignMode;
        }

        internal static dynamic GetGridLookUpProperties(object lookUpEdit)
        {
            return ((GridLookUpEdit)lookUpEdit).Properties;
        }

        internal static dynamic GetDisplayMember(object properties)
        {
            // Gives the field name that the lookup shows, which fits as the field argument of
            // FilterLookupEdit.
            return ((RepositoryItemLookUpEditBase)properties).DisplayMember;
        }

        internal static dynamic GetNewValueDisplay(object e)
        {
            // The text the user typed that is not in the lookup list yet. SetHandled marks the
            // same event args as dealt with.
            return ((ProcessNewValueEventArgs)e).DisplayValue;
        }

        internal static dynamic GetLookUpDataSource(object properties)
        {
            return ((RepositoryItemLookUpEditBase)properties).DataSource;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replace throws if oldValue is null or empty. If oldValue does not occur, the text
            // comes back unchanged.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object FormatTextThreeArgs(object format, object arg0, object arg1)
        {
            // Throws FormatException if the format has a placeholder index above {1}.
            return string.Format((string)format, arg0, arg1);
        }

        internal static object SelectRows(object table, object filter)
        {
            // The filter uses DataTable expression syntax. The result is a DataRow array, which is
            // empty when nothing matches.
            return ((DataTable)table).Select((string)filter);
        }

        internal static void SetHandled(object e, bool handled)
        {
            ((ProcessNewValueEventArgs)e).Handled = handled;
        }

        internal static object BeginInvokeDelegate(object control, object method)
        {
            // Queues the call on the control's UI thread and returns at once. The control's handle
            // must already exist.
            return ((Control)control).BeginInvoke((Delegate)method);
        }

        internal static bool AreStringsEqual(object first, object second)
        {
            // Uses string equality by value and ordinal comparison. Two nulls are equal, and null
            // never equals "".
            return (string)first == (string)second;
        }

        internal static DialogResult ShowFormDialog2(object form)
        {
            // Blocks until the dialog closes. GetCustomerEntity can then read the chosen customer
            // from the same form.
            return ((Form)form).ShowDialog();
        }

        internal static dynamic GetCustomerEntity(object form)
        {
            return ((FrmCustomer)form).CustomerEntity;
        }

        internal static dynamic GetCustomerName(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_NAME;
        }

        internal static dynamic GetCustomerLinkman(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_LINKMAN;
        }

        internal static dynamic GetCustomerMobile(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_MOBILE;
        }

        internal static dynamic GetCustomerPhone(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_PHONE;
        }

        internal static dynamic GetCustomerProvince(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_PROVINCE;
        }

        internal static dynamic GetCustomerCity(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_CITY;
        }

        internal static dynamic GetCustomerDistrict(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_DISTRICT;
        }

        internal static object ConcatStringArray(object values)
        {
            // Joins the array with no separator. Null elements count as empty.
            return string.Concat((string[])values);
        }

        internal static dynamic GetCustomerAddress(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_ADDRESS;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static bool FocusControl(object control)
        {
            // Returns false when the control cannot take focus, for example when it is disabled or
            // hidden.
            return ((Control)control).Focus();
        }

        internal static dynamic GetCompanyCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyCode;
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons);
        }

        internal static DialogResult ShowMessage(object text, object caption)
        {
            return XtraMessageBox.Show((string)text, (string)caption);
        }

        internal static bool IsAfter(DateTime first, DateTime second)
        {
            // Strictly later. Equal times give false.
            return first > second;
        }

        internal static TimeSpan SubtractDates(DateTime first, DateTime second)
        {
            // The result is negative when first is earlier than second.
            return first - second;
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object FormatTextFourArgs(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        internal static bool IsSplashVisible(object manager)
        {
            // Lets callers avoid showing the wait form a second time while it is already visible.
            return ((SplashScreenManager)manager).IsSplashFormVisible;
        }

        internal static void ShowSplashWait(object manager)
        {
            ((SplashScreenManager)manager).ShowWaitForm();
        }

        internal static void ProcessPendingEvents()
        {
            // Pumps queued window messages so the wait form can repaint during long work on the UI
            // thread. Handlers for other events may run re-entrantly during this call.
            Application.DoEvents();
        }

        internal static void SetWaitCaption(object manager, object caption)
        {
            ((SplashScreenManager)manager).SetWaitFormCaption((string)caption);
        }

        internal static void SetWaitDescription(object manager, object description)
        {
            ((SplashScreenManager)manager).SetWaitFormDescription((string)description);
        }

        internal static int ParseInt(object text)
        {
            // Parsed with the current culture. It throws on null, on non-numeric text, or on
            // values outside the Int32 range.
            return int.Parse((string)text);
        }

        internal static object FormatWithArg(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        internal static void ClearRows(object rows)
        {
            ((DataRowCollection)rows).Clear();
        }

        internal static bool IsChecked(object checkEdit)
        {
            return ((CheckEdit)checkEdit).Checked;
        }

        internal static dynamic GetRowAt(object rows, int index)
        {
            // An index outside the collection throws rather than returning null.
            return ((DataRowCollection)rows)[index];
        }

        internal static dynamic GetPictureImage(object pictureEdit)
        {
            return ((PictureEdit)pictureEdit).Image;
        }

        internal static dynamic GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        internal static DialogResult ShowMessageWithIcon(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static void SleepThread(int milliseconds)
        {
            // Blocks the calling thread. On the UI thread, the form stops responding for that
            // time.
            Thread.Sleep(milliseconds);
        }

        internal static void HideWaitForm(object manager)
        {
            ((SplashScreenManager)manager).CloseWaitForm();
        }

        internal static Keys GetKeyCode(object e)
        {
            // Gives the key without its modifier flags. GetKeyModifiers returns the Ctrl, Shift
            // and Alt state on its own.
            return ((KeyEventArgs)e).KeyCode;
        }

        internal static Keys GetKeyModifiers(object e)
        {
            return ((KeyEventArgs)e).Modifiers;
        }

        internal static bool IsControlEnabled(object control)
        {
            return ((Control)control).Enabled;
        }

        internal static DialogResult ShowMessageWithDefault(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static dynamic GetLocalBillByCodes(object billCodes)
        {
            // Takes an array of waybill codes. GetBillListCount casts the result to a
            // List<DRARELOR_BILLEntityExtend> to count it.
            return CommonValidate.GetLocalBillByCode((string[])billCodes);
        }

        internal static int GetBillListCount(object bills)
        {
            return ((List<DRARELOR_BILLEntityExtend>)bills).Count;
        }

        internal static void SetPictureImage(object pictureEdit, object image)
        {
            ((PictureEdit)pictureEdit).Image = (Image)image;
        }

        internal static dynamic GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object TrimText(object text)
        {
            // Removes white space from both ends only. A null text throws NullReferenceException.
            return ((string)text).Trim();
        }
    }
}
