/*
 * Gathers thin static helpers for the waybill picture form. Each helper takes its operands as
 * object, casts them to the real type and makes one framework or library call, so an argument of
 * the wrong type fails with InvalidCastException inside the helper. The static constructor sets
 * the state that every instance of the form shares: a SQLite helper on the picture database
 * connection, an empty list of check-state dictionaries, two empty command strings, and a picture
 * table and current row that stay null until assigned. Upload calls chain in a fixed order: text
 * is encoded to bytes, hashed, turned into Base64, added as a form field and posted with
 * WebClient, and the reply bytes are decoded as UTF-8 and parsed as JSON. Other groups read and
 * write PictureStatus counters, the current user's details, grid view options and picture entity
 * state codes, and reach the worker thread through Control.Invoke, Thread.Sleep and Thread.Abort.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : BaseForm
    {
        /// <summary>
        /// Runs once per application domain, before the first use of any static member. If any step
        /// here throws, the type fails with TypeInitializationException, and every later use of the
        /// form type fails as well. NoInlining on this and the helpers below keeps each one a
        /// separate call instead of merging it into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FrmBillIdentification()
        {
            // Called first, so its effect is in place before the SQLite helper below is built from
            // the connection value.
            FrmBillIdentification.InitializeBridge();
            // The connection value comes back as object and is cast to string; anything other than
            // a string or null throws here, inside the type initializer.
            FrmBillIdentification.sqLiteDatabase = new SqLiteHelper((string)FrmBillIdentification.GetBillPictureConnection());
            // Both fields start null, so code that reads them must allow for the state before any
            // table or row has been loaded.
            FrmBillIdentification.pictureTable = null;
            FrmBillIdentification.currentRow = null;
            // Starts as an empty list that every instance of the form shares, not one list per
            // window.
            FrmBillIdentification.checkStates = new List<Dictionary<string, bool>>();
            // Both command strings start empty rather than null, so checks on them see "" until
            // they are assigned.
            FrmBillIdentification.cmdSqLite = string.Empty;
            FrmBillIdentification.CommandText = string.Empty;
        }
        /// <summary>
        /// Delegate.Combine returns b when a is null and a when b is null, and throws
        /// ArgumentException for two different delegate types. Delegates are immutable, so the
        /// result is a new delegate that the caller has to store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineHandlers(object a, object b)
        {
            return Delegate.Combine((Delegate)a, (Delegate)b);
        }
        /// <summary>
        /// Delegate.Remove takes the last occurrence of b's invocation list out of a. When b is not
        /// found, a comes back unchanged, and removing the only handler gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveHandler(object a, object b)
        {
            return Delegate.Remove((Delegate)a, (Delegate)b);
        }
        /// <summary>
        /// Calls RuntimeHost.EnvironmentInitializer.Initialize with no arguments; the static constructor
        /// calls this before it sets any other static field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeBridge()
        {
            RuntimeHost.EnvironmentInitializer.Initialize();
        }
        /// <summary>
        /// Returns BillHelper.GetBillRule() boxed as object; callers cast it to the type they
        /// expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetBillRule();
        }
        /// <summary>
        /// Each call adds one more subscription, so calling it twice with the same handler runs
        /// that handler twice on Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object a, object b)
        {
            ((Form)a).Load += (EventHandler)b;
        }
        /// <summary>
        /// Local time from DateTime.Now with Kind set to Local, so values taken on either side of a
        /// clock change or daylight-saving shift can compare out of order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object a, object b)
        {
            ((GridColumn)a).FieldName = (string)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object a, bool b)
        {
            ((GridColumn)a).Visible = b;
        }
        /// <summary>
        /// In the grid, a VisibleIndex of -1 hides the column and a non-negative value places it;
        /// SetColumnVisible switches the same visibility directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object a, int b)
        {
            ((GridColumn)a).VisibleIndex = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEditor(object a, object b)
        {
            ((GridColumn)a).ColumnEdit = (RepositoryItem)b;
        }
        /// <summary>
        /// Pairs with SetAllowEdit: fetch a column's OptionsColumn here, then pass it there to turn
        /// editing on or off for that column alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetColumnOptions(object a)
        {
            return ((GridColumn)a).OptionsColumn;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowEdit(object a, bool b)
        {
            ((OptionsColumn)a).AllowEdit = b;
        }
        /// <summary>
        /// Pairs with InsertBandColumn: the band's column collection is fetched here, and the
        /// column is inserted at position b in that band, moving later columns one place right;
        /// inserting at 0 makes it the band's first column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBandColumns(object a)
        {
            return ((GridBand)a).Columns;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertBandColumn(object a, int b, object c)
        {
            ((GridBandColumnCollection)a).Insert(b, (BandedGridColumn)c);
        }
        /// <summary>
        /// Pairs with GetColumnByName2, which looks up a column in this collection by a string key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetViewColumns(object a)
        {
            return ((BandedGridView)a).Columns;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetColumnByName2(object a, object b)
        {
            return ((BandedGridColumnCollection)a)[(string)b];
        }
        /// <summary>
        /// Returns DrarelorInterfaceUrlUtil.GetUploadFile as object; UploadFormValues takes a target
        /// address of this kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetUploadFileUrl()
        {
            return DRARELOR.WayBill.Utilities.DrarelorInterfaceUrlUtil.GetUploadFile;
        }
        /// <summary>
        /// Encoding.GetEncoding throws ArgumentException for a name it does not know. The chosen
        /// encoding decides the hash, because the same text in two encodings yields different bytes
        /// and so a different digest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetEncodingByName(object a)
        {
            return Encoding.GetEncoding((string)a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SerializeToJson(object a)
        {
            return JsonConvert.SerializeObject(a);
        }
        /// <summary>
        /// String concatenation treats a null operand as empty, so ConcatStrings(null, "x") gives
        /// "x" rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object a, object b)
        {
            return (string)a + (string)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeText(object a, object b)
        {
            return ((Encoding)a).GetBytes((string)b);
        }
        /// <summary>
        /// The digest length depends on the algorithm instance passed in. HashAlgorithm instances
        /// hold internal state, so one instance should not run ComputeHash on two threads at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeHashBytes(object a, object b)
        {
            return ((HashAlgorithm)a).ComputeHash((byte[])b);
        }
        /// <summary>
        /// Base64 output is 4 × ceil(n / 3) characters long: a 16-byte digest gives 24 characters
        /// ending in "==", and a 20-byte digest gives 28 ending in "=". A null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64Text(object a)
        {
            return Convert.ToBase64String((byte[])a);
        }
        /// <summary>
        /// NameValueCollection.Add appends, so adding the same key twice keeps both values under
        /// that key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormField(object a, object b, object c)
        {
            ((NameValueCollection)a).Add((string)b, (string)c);
        }
        /// <summary>
        /// WebClient.UploadValues sends the fields as an application/x-www-form-urlencoded POST. It
        /// URL-encodes each value so Base64 "+", "/" and "=" survive, and returns the raw response
        /// body. It blocks until the reply arrives and throws WebException on a network failure or
        /// an error status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UploadFormValues(object a, object b, object c)
        {
            return ((WebClient)a).UploadValues((string)b, (NameValueCollection)c);
        }
        /// <summary>
        /// Reply bytes are decoded with UTF-8 whatever encoding was chosen for the hashed text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecodeBytes(object a, object b)
        {
            return ((Encoding)a).GetString((byte[])b);
        }
        /// <summary>
        /// Without a target type, JsonConvert returns a loosely typed token (object, array or plain
        /// value) rather than a model object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DeserializeFromJson(object a)
        {
            return JsonConvert.DeserializeObject((string)a);
        }
        /// <summary>
        /// ResolveType and CreateBinderArgument serve calls bound at run time through dynamic. The
        /// first turns a type handle into a Type; the second builds argument info in which b is the
        /// argument's name, null for an unnamed argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle a)
        {
            return Type.GetTypeFromHandle(a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateBinderArgument(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags a, object b)
        {
            return Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(a, (string)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBillCode(object a)
        {
            return ((DRARELOR_BILL_PicturedataEntity)a).BILL_CODE;
        }
        /// <summary>
        /// Passes the string on to DeleteBillPicturesData of the given manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteBillPictures2(object a, object b)
        {
            ((DRARELOR_BILL_PICTUREManager)a).DeleteBillPicturesData((string)b);
        }
        /// <summary>
        /// The state code is a byte, so a wider value has to be cast to fit 0 to 255 before the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataStateCode(object a, byte value)
        {
            ((DRARELOR_BILL_PicturedataEntity)a).DATA_STATE_CODE = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLogMessage(object a, object b)
        {
            ((PictureLogHelper)a).WriteLog((string)b);
        }
        /// <summary>
        /// Returns the worker's Output, boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetWorkerOutput(object a)
        {
            return ((FrmBillIdentification.PictureUploadWorker)a).Output;
        }
        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control and blocks the
        /// caller until it finishes, then returns the delegate's result. Windows Forms controls may
        /// only be changed from their owning thread, and if that thread is itself waiting on the
        /// caller, both stay blocked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object a, object b, object c)
        {
            return ((Control)a).Invoke((Delegate)b, (object[])c);
        }
        /// <summary>
        /// Thread.Sleep blocks the current thread, so on the UI thread the form stops repainting
        /// for that time. Sleep(0) gives up the rest of the time slice, and negative values other
        /// than -1 throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepThread(int a)
        {
            Thread.Sleep(a);
        }
        /// <summary>
        /// Counts the collected ApplicationErrorInfo entries; ClearErrors empties the same list, so
        /// a count read after clearing is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetErrorCount(object a)
        {
            return ((List<ApplicationErrorInfo>)a).Count;
        }
        /// <summary>
        /// ShowDialog with an owner is modal: it returns only after the dialog closes, with the
        /// DialogResult chosen there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogOn(object a, object b)
        {
            return ((Form)a).ShowDialog((IWin32Window)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearErrors(object a)
        {
            ((List<ApplicationErrorInfo>)a).Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte GetDataStateCode(object a)
        {
            return ((DRARELOR_BILL_PicturedataEntity)a).DATA_STATE_CODE;
        }
        /// <summary>
        /// Each counter has a getter and a setter but no increment, so adding one is a read
        /// followed by a write, for example reading 4 and writing 5. That only holds when one
        /// thread at a time updates a counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBillCodeErrorCount(object a)
        {
            return ((PictureStatus)a).BillCodeErrorCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBillCodeErrorCount(object a, int value)
        {
            ((PictureStatus)a).BillCodeErrorCount = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPictureSizeErrorCount(object a)
        {
            return ((PictureStatus)a).PictureSizeErrorCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeErrorCount(object a, int value)
        {
            ((PictureStatus)a).PictureSizeErrorCount = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSuccessCount(object a)
        {
            return ((PictureStatus)a).SuccessCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuccessCount(object a, int value)
        {
            ((PictureStatus)a).SuccessCount = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCheckErrorCount(object a)
        {
            return ((PictureStatus)a).CheckErrorCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckErrorCount(object a, int value)
        {
            ((PictureStatus)a).CheckErrorCount = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOtherErrorCount(object a)
        {
            return ((PictureStatus)a).OtherErrorCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOtherErrorCount(object a, int value)
        {
            ((PictureStatus)a).OtherErrorCount = value;
        }
        /// <summary>
        /// AllCount is only read here, never written, unlike the counters above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAllCount(object a)
        {
            return ((PictureStatus)a).AllCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetPictureStatusType(object a)
        {
            return ((PictureStatus)a).Type;
        }
        /// <summary>
        /// string.Format with an object array: "{0}/{1}" with { 3, 10 } gives "3/10", and a
        /// placeholder index past the array's end throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object a, object b)
        {
            return string.Format((string)a, (object[])b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSuccessColor()
        {
            return Color.Green;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object a, Color b)
        {
            ((Control)a).ForeColor = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemEnabled(object a, bool b)
        {
            ((BarItem)a).Enabled = b;
        }
        /// <summary>
        /// BaseSystemInfo.UserInfo is read again on each call, and the getters below take that
        /// object; if it is null, they throw NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetCurrentUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetCompanyName(object a)
        {
            return ((BaseUserInfo)a).CompanyName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetUserName(object a)
        {
            return ((BaseUserInfo)a).UserName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetCompanyId(object a)
        {
            return ((BaseUserInfo)a).CompanyId;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetUserId(object a)
        {
            return ((BaseUserInfo)a).Id;
        }
        /// <summary>
        /// The three values fill {0}, {1} and {2}; the template may use fewer of them, but a higher
        /// index throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatMessage(object a, object b, object c, object d)
        {
            return string.Format((string)a, b, c, d);
        }
        /// <summary>
        /// Forwards both strings unchanged to MailHelper.QuickSendMail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendQuickMail(object a, object b)
        {
            MailHelper.QuickSendMail((string)a, (string)b);
        }
        /// <summary>
        /// Hashtable.Values is a live view of the table. ClearHashtable, or any other change while
        /// an enumerator from CreateEnumerator is active, makes that enumerator's next MoveNext
        /// throw InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetHashtableValues(object a)
        {
            return ((Hashtable)a).Values;
        }
        /// <summary>
        /// An enumerator starts before the first item, so MoveNextItem must return true before
        /// GetEnumeratorCurrent is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateEnumerator(object a)
        {
            return ((IEnumerable)a).GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetEnumeratorCurrent(object a)
        {
            return ((IEnumerator)a).Current;
        }
        /// <summary>
        /// Returns whatever the worker's GetThreadTask method returns, boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetWorkerProgress(object a)
        {
            return ((FrmBillIdentification.PictureUploadWorker)a).GetThreadTask();
        }
        /// <summary>
        /// On .NET Framework, Thread.Abort raises ThreadAbortException in the target thread. The
        /// exception runs that thread's finally blocks and is raised again at the end of any catch
        /// that handles it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AbortThread(object a)
        {
            ((Thread)a).Abort();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object a)
        {
            return ((IEnumerator)a).MoveNext();
        }
        /// <summary>
        /// The cast to IDisposable throws InvalidCastException for an object, such as an
        /// enumerator, that does not implement it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearHashtable(object a)
        {
            ((Hashtable)a).Clear();
        }
        /// <summary>
        /// Returns the result of SessionServices.DatabaseUpgrader.RunUpgrade(), so every call runs
        /// that method again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetCurrentSession()
        {
            return SessionServices.DatabaseUpgrader.RunUpgrade();
        }
        /// <summary>
        /// True for null and "", false for whitespace such as " ".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }
        /// <summary>
        /// a is the message text and b the caption; the return value is the button the user chose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object a, object b, MessageBoxButtons c, MessageBoxIcon d)
        {
            return XtraMessageBox.Show((string)a, (string)b, c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object a)
        {
            ((Form)a).Close();
        }
        /// <summary>
        /// With ColumnAutoWidth false, columns keep their own widths and may run past the view's
        /// edge; true stretches them to fill the view width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetOptionsView(object a)
        {
            return ((BandedGridView)a).OptionsView;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoWidth(object a, bool b)
        {
            ((GridOptionsView)a).ColumnAutoWidth = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetOptionsCustomization(object a)
        {
            return ((BandedGridView)a).OptionsCustomization;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowColumnResizing(object a, bool b)
        {
            ((GridOptionsCustomization)a).AllowColumnResizing = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVertScrollVisibility(object a, ScrollVisibility b)
        {
            ((GridView)a).VertScrollVisibility = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHorzScrollVisibility(object a, ScrollVisibility b)
        {
            ((GridView)a).HorzScrollVisibility = b;
        }
        /// <summary>
        /// The three menu switches turn off right-click menus on the column headers, the footer and
        /// the group panel independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetOptionsMenu(object a)
        {
            return ((GridView)a).OptionsMenu;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object a, bool b)
        {
            ((GridOptionsMenu)a).EnableColumnMenu = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableFooterMenu(object a, bool b)
        {
            ((GridOptionsMenu)a).EnableFooterMenu = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableGroupPanelMenu(object a, bool b)
        {
            ((GridOptionsMenu)a).EnableGroupPanelMenu = b;
        }
        /// <summary>
        /// UseTabKey decides whether Tab moves between grid cells or passes focus to the next
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetOptionsNavigation(object a)
        {
            return ((GridView)a).OptionsNavigation;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTabKey(object a, bool b)
        {
            ((GridOptionsNavigation)a).UseTabKey = b;
        }
        /// <summary>
        /// Editable false stops cell editors from opening at all, while ReadOnly true lets them
        /// open but rejects changes; AllowEdit applies the same choice to one column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetOptionsBehavior(object a)
        {
            return ((GridView)a).OptionsBehavior;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditable(object a, bool b)
        {
            ((ColumnViewOptionsBehavior)a).Editable = b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object a, bool b)
        {
            ((ColumnViewOptionsBehavior)a).ReadOnly = b;
        }
        /// <summary>
        /// Returns DrarelorContactUtil.BillPictureProjectManagerUserId as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBillPictureProjectManagerUserId()
        {
            return DRARELOR.WayBill.Utilities.DrarelorContactUtil.BillPictureProjectManagerUserId;
        }
        /// <summary>
        /// Forwards the exception and the text to ProcessException of the given BaseForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessError(object a, object b, object c)
        {
            ((BaseForm)a).ProcessException((Exception)b, (string)c);
        }
        /// <summary>
        /// Application.StartupPath is the folder that holds the running executable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetStartupPath()
        {
            return Application.StartupPath;
        }
        /// <summary>
        /// ArrayList.Add returns the index where the item was placed, so the first item added gets
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddItem(object a, object b)
        {
            return ((ArrayList)a).Add(b);
        }
        /// <summary>
        /// Directory.Exists returns false rather than throwing for null, an empty string, an
        /// invalid path or a folder it cannot access, so a false result does not prove the folder
        /// is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object a)
        {
            return Directory.Exists((string)a);
        }
        /// <summary>
        /// Directory.GetDirectories returns the full paths of the immediate subfolders only, in no
        /// guaranteed order. It throws DirectoryNotFoundException when the folder is missing, which
        /// DirectoryExists can check first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetDirectories(object a)
        {
            return Directory.GetDirectories((string)a);
        }
    }
}
