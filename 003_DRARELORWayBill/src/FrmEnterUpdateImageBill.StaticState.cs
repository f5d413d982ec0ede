/*
 * Sets up shared static state once for the waybill image form and supplies many small helpers.
 * Each helper casts its untyped arguments to a control, data or library type and makes a single
 * call. The static constructor runs application start-up, reads the site area and opens a SQLite
 * helper on the bill picture connection, so every form instance shares the same tables, local
 * database and information service. BuildSubBill uses the bill number in billNoEdit and the
 * current user's company to fill a sub-bill entity. Because the helpers take object, a wrong
 * argument type fails only at run time with InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Data.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill
    {
        /// <summary>
        /// Static and writable, so a value set by one form instance is seen by every other instance
        /// until it is set again. It starts as false.
        /// </summary>
        public static bool EnterBillCodeText;
        /// <summary>
        /// readonly fixes only the list reference, so dictionaries can still be added to the list
        /// or changed.
        /// </summary>
        private static readonly List<Dictionary<string, bool>> SmsDefaults;
        private static string BillCodeInput;
        /// <summary>
        /// Assigned only in the static constructor from GetSiteArea(null), so it stays the same for
        /// the whole process.
        /// </summary>
        private static readonly string ConfigKey;
        /// <summary>
        /// Shared by all instances and created with no columns or rows. Any columns must be added
        /// before rows can be filled.
        /// </summary>
        private static DataTable BillTable;
        /// <summary>
        /// One SQLite helper per process, built on the bill picture connection string when the type
        /// is first used.
        /// </summary>
        private static DotNet.Utilities.SqLiteHelper LocalDb;
        private static DataTable BillTable2;
        private static Business.InformationManagement InformationService;
        private DevExpress.XtraEditors.CheckEdit AllowUpdateCheck;
        private DevExpress.XtraEditors.CheckEdit ConfirmCheck;
        private DevExpress.XtraEditors.TextEdit billNoEdit;

        /// <summary>
        /// The runtime runs this once, before the type is first used. StartApplication is called
        /// before any field is assigned, so GetSiteArea and GetBillPictureConnection run after it.
        /// If any step throws, the type cannot be used again and later uses raise
        /// TypeInitializationException.
        /// </summary>
        static FrmEnterUpdateImageBill()
        {
            StartApplication();
            EnterBillCodeText = false;
            SmsDefaults = new List<Dictionary<string, bool>>();
            BillCodeInput = string.Empty;
            ConfigKey = (string)GetSiteArea(null);
            BillTable = new DataTable();
            LocalDb = new DotNet.Utilities.SqLiteHelper((string)GetBillPictureConnection());
            BillTable2 = new DataTable();
            InformationService = new Business.InformationManagement();
        }

        /// <summary>
        /// 构建订单实体类
        /// </summary>
        private Model.DRARELOR_BILL_SUBEntity BuildSubBill(string customerOrderValue)
        {
            // Each setter writes one field of the new entity. The bill code is the current text of
            // billNoEdit, and the create date is the local time of this call.
            Model.DRARELOR_BILL_SUBEntity entity = new Model.DRARELOR_BILL_SUBEntity();
            SetSubBillCode(entity, GetControlText(billNoEdit));
            SetSubCode(entity, customerOrderValue);
            SetSubCreateDate(entity, GetNow());
            // GetCurrentUser reads BaseSystemInfo.UserInfo again on each call, so the site id and
            // the site name come from whoever is signed in at that moment.
            SetSubSiteId(entity, ConvertToDecimal(GetUserCompanyId(GetCurrentUser())));
            SetSubSiteName(entity, GetUserCompanyName(GetCurrentUser()));
            return entity;
        }

        /// <summary>
        /// Tests only whether the key is present and ignores the stored bool. A key for
        /// AllowUpdateCheck mapped to false still returns true. A null dictionary throws.
        /// </summary>
        private bool IsPrintOptionChecked(Dictionary<string, bool> ckDefaultValue)
        {
            return ckDefaultValue.ContainsKey(((Control)AllowUpdateCheck).Name);
        }

        /// <summary>
        /// Works like IsPrintOptionChecked, but the key is the Name of ConfirmCheck.
        /// </summary>
        private bool IsImageOptionChecked(Dictionary<string, bool> ckDefaultValue)
        {
            return ckDefaultValue.ContainsKey(((Control)ConfirmCheck).Name);
        }

        /// <summary>
        /// Delegate.Combine returns the other delegate when one is null and returns null when both
        /// are null. It throws ArgumentException when the two delegate types differ.
        /// </summary>
        internal static object CombineHandlers(object a, object b)
        {
            return Delegate.Combine((Delegate)a, (Delegate)b);
        }

        internal static object RemoveHandler(object a, object b)
        {
            // Removes the last occurrence of b's invocation list from a. The result is null when
            // nothing is left, and a is returned unchanged when b is not found.
            return Delegate.Remove((Delegate)a, (Delegate)b);
        }

        internal static void AddFormLoadHandler(object a, object b)
        {
            ((Form)a).Load += (EventHandler)b;
        }

        internal static void SetFormIme(object a)
        {
            // The form is passed to ImeHelper.SetIme, which sets its input method.
            Utilities.ImeHelper.SetIme((Form)a);
        }

        internal static void SetPictureImage(object a, object b)
        {
            ((PictureEdit)a).Image = (Image)b;
        }

        internal static void SetControlTag(object a, object b)
        {
            ((Control)a).Tag = b;
        }

        internal static void SetCaptionText(object a, object b)
        {
            ((BillSource)a).SetTitle((string)b);
        }

        /// <summary>
        /// Passes the string to RNZ9ADdta on the BillSource. Its effect depends on that method.
        /// </summary>
        internal static void SetStatusText(object a, object b)
        {
            ((BillSource)a).SetDescription((string)b);
        }

        internal static dynamic GetRowValue(object a, object b)
        {
            // Throws ArgumentException if the row's table has no column with this name.
            return ((DataRow)a)[(string)b];
        }

        internal static object TrimString(object a)
        {
            // A null string throws NullReferenceException.
            return ((string)a).Trim();
        }

        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }

        internal static object MatchPattern(object a, object b)
        {
            // Always returns a Match object, never null. When nothing matches, Success is false
            // and Value is empty, so GetCaptureValue gives an empty string.
            return Regex.Match((string)a, (string)b);
        }

        internal static dynamic GetCaptureValue(object a)
        {
            return ((Capture)a).Value;
        }

        internal static bool IsNullOrEmptyString(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        internal static void SetEditValue(object a, object b)
        {
            ((BaseEdit)a).EditValue = b;
        }

        internal static object ConcatStrings(object a)
        {
            // Null elements in the array are treated as empty strings.
            return string.Concat((string[])a);
        }

        internal static dynamic GetRows(object a)
        {
            return ((DataTable)a).Rows;
        }

        internal static void ClearRows(object a)
        {
            ((DataRowCollection)a).Clear();
        }

        internal static dynamic GetColumns(object a)
        {
            return ((DataTable)a).Columns;
        }

        internal static bool ColumnExists(object a, object b)
        {
            return ((DataColumnCollection)a).Contains((string)b);
        }

        internal static object AddColumn(object a, object b, Type c)
        {
            // DataColumnCollection.Add throws DuplicateNameException when the name already exists,
            // so callers check ColumnExists first.
            return ((DataColumnCollection)a).Add((string)b, c);
        }

        internal static dynamic GetRowEnumerator(object a)
        {
            // The caller must call MoveNextItem before GetCurrentItem. Current is undefined until
            // the first MoveNext returns true.
            return ((InternalDataCollectionBase)a).GetEnumerator();
        }

        internal static dynamic GetCurrentItem(object a)
        {
            return ((IEnumerator)a).Current;
        }

        internal static void SetRowValue(object a, object b, object c)
        {
            ((DataRow)a)[(string)b] = c;
        }

        internal static bool MoveNextItem(object a)
        {
            // Returns false once the rows are used up. The table must not be changed while it is
            // being enumerated.
            return ((IEnumerator)a).MoveNext();
        }

        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        internal static int GetCollectionCount(object a)
        {
            return ((InternalDataCollectionBase)a).Count;
        }

        internal static void SetControlEnabled(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }

        internal static dynamic GetPictureImage(object a)
        {
            return ((PictureEdit)a).Image;
        }

        internal static dynamic GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        internal static bool FocusControl(object a)
        {
            // Returns false when the control cannot take focus, for example when it is hidden or
            // disabled.
            return ((Control)a).Focus();
        }

        internal static bool IsSplashVisible(object a)
        {
            // Lets callers check whether the wait form is already shown before calling
            // ShowWaitDialog or CloseWaitDialog.
            return ((SplashScreenManager)a).IsSplashFormVisible;
        }

        internal static void ShowWaitDialog(object a)
        {
            ((SplashScreenManager)a).ShowWaitForm();
        }

        /// <summary>
        /// Changes the description of a wait form that is already showing. Call it between
        /// ShowWaitDialog and CloseWaitDialog.
        /// </summary>
        internal static void SetWaitDescription(object a, object b)
        {
            ((SplashScreenManager)a).SetWaitFormDescription((string)b);
        }

        internal static void CloseWaitDialog(object a)
        {
            ((SplashScreenManager)a).CloseWaitForm();
        }

        internal static dynamic GetCurrentUser()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static bool VerifyUserSignature(object a)
        {
            return ServiceUtil.VerifySignature((BaseUserInfo)a);
        }

        internal static DialogResult ShowInfoMessage(object a, object b)
        {
            return DotNet.WinForm.LoadingUtil.ShowInformationMessage((string)a, (string)b);
        }

        internal static void CloseForm(object a)
        {
            ((Form)a).Close();
        }

        internal static object SelectRows(object a, object b)
        {
            // The filter uses DataTable expression syntax. When no row matches, the result is an
            // empty DataRow array.
            return ((DataTable)a).Select((string)b);
        }

        internal static int ParseInt(object a)
        {
            // Uses the current culture. Throws FormatException for non-numeric text,
            // OverflowException outside the Int32 range, and ArgumentNullException for null.
            return int.Parse((string)a);
        }

        internal static dynamic GetRowAt(object a, int b)
        {
            // An index below zero or at Count or above throws IndexOutOfRangeException.
            return ((DataRowCollection)a)[b];
        }

        internal static dynamic GetLookUpDataSource(object a)
        {
            return ((RepositoryItemLookUpEditBase)a).DataSource;
        }

        internal static dynamic GetDateProperties(object a)
        {
            return ((DateEdit)a).Properties;
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Together with SetMinDate this limits the dates the editor accepts. A max below the min
        /// leaves no valid date.
        /// </summary>
        internal static void SetMaxDate(object a, DateTime b)
        {
            ((RepositoryItemDateEdit)a).MaxValue = b;
        }

        internal static void SetMinDate(object a, DateTime b)
        {
            ((RepositoryItemDateEdit)a).MinValue = b;
        }

        /// <summary>
        /// An index of -1 clears the selection. Other indexes must be within the item list.
        /// </summary>
        internal static void SetSelectedIndex(object a, int b)
        {
            ((ComboBoxEdit)a).SelectedIndex = b;
        }

        internal static object ConcatThreeStrings(object a, object b, object c)
        {
            // String concatenation treats null parts as empty, so this never returns null.
            return (string)a + (string)b + (string)c;
        }

        internal static void BindComboData(object a)
        {
            Utilities.CommonValidate.BindDataToCmb((BaseControl)a);
        }

        internal static bool QueueWorkItem(object a)
        {
            // The callback runs on a thread-pool thread. Any control access inside it must go back
            // to the UI thread, for example through BeginInvokeDelegate.
            return ThreadPool.QueueUserWorkItem((WaitCallback)a);
        }

        internal static dynamic GetMobileRuleValue()
        {
            return Utilities.BillHelper.GetMobileRule();
        }

        internal static dynamic GetPhoneRuleValue()
        {
            return Utilities.BillHelper.GetPhoneRule();
        }

        internal static dynamic GetControlTag(object a)
        {
            return ((Control)a).Tag;
        }

        internal static void LogException(object a)
        {
            DotNet.Utilities.LogUtil.WriteException((Exception)a);
        }

        internal static DialogResult ShowMessageBox(object a, object b, MessageBoxButtons c, MessageBoxIcon d)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((string)a, (string)b, c, d);
        }

        internal static dynamic GetPictureProperties(object a)
        {
            return ((PictureEdit)a).Properties;
        }

        internal static int GetTrackBarValue(object a)
        {
            // The track bar value is passed to SetZoomPercent as the zoom level of the picture.
            return ((TrackBarControl)a).Value;
        }

        internal static void SetZoomPercent(object a, int b)
        {
            ((RepositoryItemPictureEdit)a).ZoomPercent = b;
        }

        internal static dynamic GetPressedButton(object a)
        {
            return ((ButtonPressedEventArgs)a).Button;
        }

        internal static dynamic GetButtonTag(object a)
        {
            return ((EditorButton)a).Tag;
        }

        internal static bool EqualsWithComparison(object a, object b, StringComparison c)
        {
            // The first argument must not be null, but the second may be null, and then the result
            // is false.
            return ((String)a).Equals((String)b, c);
        }

        internal static void InitGridLookUp(object a, object b, object c, object d)
        {
            WinFormUtil.GridLookUpEditHelper.GridLookUpEditInit((GridLookUpEdit)a, b, (String)c, (String)d);
        }

        internal static void AddEditValueChangingHandler(object a, object b)
        {
            ((BaseEdit)a).EditValueChanging += (ChangingEventHandler)b;
        }

        internal static void AddKeyUpHandler(object a, object b)
        {
            ((Control)a).KeyUp += (KeyEventHandler)b;
        }

        internal static void AddEnterHandler(object a, object b)
        {
            ((Control)a).Enter += (EventHandler)b;
        }

        internal static dynamic GetControlText(object a)
        {
            return ((Control)a).Text;
        }

        internal static void ShowPopupEditor(object a)
        {
            ((PopupBaseEdit)a).ShowPopup();
        }

        internal static void FilterLookUp(object a, object b, object c)
        {
            // The first argument stays untyped here and is passed to FilterLookup without a cast.
            WinFormUtil.GridLookUpEditHelper.FilterLookup(a, (String)b, (String)c);
        }

        internal static bool IsDesignMode(object a)
        {
            // DesignMode is true only when the form is sited in a designer. It reads false inside
            // the constructor, even in the designer.
            return ((FrmEnterUpdateImageBill)a).DesignMode;
        }

        internal static dynamic GetLookUpProperties(object a)
        {
            return ((GridLookUpEdit)a).Properties;
        }

        internal static dynamic GetDisplayMember(object a)
        {
            return ((RepositoryItemLookUpEditBase)a).DisplayMember;
        }

        internal static dynamic GetDisplayValue(object a)
        {
            return ((ProcessNewValueEventArgs)a).DisplayValue;
        }

        internal static object ReplaceText(object a, object b, object c)
        {
            // An empty old value throws ArgumentException, and a null old value throws
            // ArgumentNullException. A null new value removes every match.
            return ((String)a).Replace((String)b, (String)c);
        }

        internal static object FormatText(object a, object b, object c)
        {
            // The format string may use only the placeholders {0} and {1}. A higher index throws
            // FormatException.
            return String.Format((String)a, b, c);
        }

        /// <summary>
        /// Setting Handled to true in the ProcessNewValue event makes the editor accept the typed
        /// text as a new value.
        /// </summary>
        internal static void SetHandled(object a, bool b)
        {
            ((ProcessNewValueEventArgs)a).Handled = b;
        }

        internal static object BeginInvokeDelegate(object a, object b)
        {
            // Queues the delegate on the control's UI thread and returns at once. The control's
            // handle must already exist, or InvalidOperationException is thrown.
            return ((Control)a).BeginInvoke((Delegate)b);
        }

        internal static bool AreStringsEqual(object a, object b)
        {
            // Ordinal, case-sensitive comparison. Two nulls are equal, and null does not equal an
            // empty string.
            return (String)a == (String)b;
        }

        internal static DialogResult ShowDialogForm(object a)
        {
            // Blocks until the dialog closes. GetCustomerEntity is then read from the same
            // FrmCustomer instance.
            return ((Form)a).ShowDialog();
        }

        internal static dynamic GetCustomerEntity(object a)
        {
            return ((FrmCustomer)a).CustomerEntity;
        }

        internal static dynamic GetCustomerName(object a)
        {
            // This getter and the ones after it each read one field of the customer chosen in
            // FrmCustomer.
            return ((Model.BASECUSTOMEREntity)a).CUSTOMER_NAME;
        }

        internal static dynamic GetCustomerLinkman(object a)
        {
            return ((Model.BASECUSTOMEREntity)a).CUSTOMER_LINKMAN;
        }

        internal static dynamic GetCustomerMobile(object a)
        {
            return ((Model.BASECUSTOMEREntity)a).CUSTOMER_MOBILE;
        }

        internal static dynamic GetCustomerPhone(object a)
        {
            return ((Model.BASECUSTOMEREntity)a).CUSTOMER_PHONE;
        }

        internal static dynamic GetCustomerProvince(object a)
        {
            return ((Model.BASECUSTOMEREntity)a).CUSTOMER_PROVINCE;
        }

        internal static dynamic GetCustomerCity(object a)
        {
            return ((Model.BASECUSTOMEREntity)a).CUSTOMER_CITY;
        }

        internal static dynamic GetCustomerDistrict(object a)
        {
            return ((Model.BASECUSTOMEREntity)a).CUSTOMER_DISTRICT;
        }

        internal static dynamic GetCustomerAddress(object a)
        {
            return ((Model.BASECUSTOMEREntity)a).CUSTOMER_ADDRESS;
        }

        internal static dynamic GetCompanyCode(object a)
        {
            return ((BaseUserInfo)a).CompanyCode;
        }

        internal static DialogResult ShowMessageBoxSimple(object a, object b, MessageBoxButtons c)
        {
            // Like ShowMessageBox, but with no icon argument.
            return DevExpress.XtraEditors.XtraMessageBox.Show((string)a, (string)b, c);
        }
    }
}
