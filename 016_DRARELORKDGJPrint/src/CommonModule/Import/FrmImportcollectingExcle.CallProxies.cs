/*
 * Static helpers for the partial FrmImportcollectingExcle form. Each helper takes its operands as
 * object or as a primitive, casts them to one concrete type, and performs exactly one member read,
 * call or assignment. They cover several areas: the DrarelorPrintBillEntity fields being imported,
 * the address lookup through BaiduBiz and BaiduAddressEntity, cross-thread control calls, worker
 * thread and Hashtable handling, and the property setters that build the form's DevExpress editors
 * and grid. Every helper is marked MethodImplOptions.NoInlining, so the JIT keeps each one as a
 * separate call. No helper checks its arguments: a wrong runtime type throws InvalidCastException,
 * and a null instance throws NullReferenceException at the member access.
 */
namespace DRARELOR.KDGJPrint.CommonModule.Import {
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Collections.Generic;
    using DRARELOR.KDGJUtil;
    using System.Threading;
    using DevExpress.XtraEditors.Repository;
    using DRARELOR.KDGJPrint.Model;
    using System.Drawing;
    using DevExpress.Utils;
    using DRARELOR.KDGJPrint.Utilities;
    using DotNet.Model;
    using DevExpress.XtraEditors.Controls;
    using DotNet.Utilities;
    using DotNet.Business;
    using DRARELOR.KDGJPrint.Utilities.Business;
    using System.Diagnostics;

    public partial class FrmImportcollectingExcle : DRARELOR.KDGJPrint.AddBillForm.BaseForm {
        
        /// <summary>
        /// Assigns d to PaymentType. The string cast accepts null, so a null d is stored as null
        /// rather than rejected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPaymentType(object c, object d) {
            ((DrarelorPrintBillEntity)(c)).PaymentType = ((string)(d));
        }
        
        /// <summary>
        /// Same pattern for PrintStatus. If c is not an DrarelorPrintBillEntity, the cast throws
        /// before anything is assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPrintStatus(object c, object d) {
            ((DrarelorPrintBillEntity)(c)).PrintStatus = ((string)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int NextRandom(object c, int d, int e) {
            // Random.Next(d, e) returns a value from d up to but excluding e. For example, (1, 10)
            // yields 1 through 9 and never 10. When d equals e it returns d, and when d is greater
            // than e it throws ArgumentOutOfRangeException.
            return ((Random)(c)).Next(d, e);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat3(object c, object d, object e) {
            // C# string concatenation treats null as empty. ("A", null, "C") gives "AC", and three
            // nulls give an empty string, never null.
            return (string)(c) + (string)(d) + (string)(e);
        }
        
        /// <summary>
        /// GetReceiveAddress, GetReceivePhone and GetReceiveMan each return one receiver field as
        /// stored on the bill, with no trimming or null substitution.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveAddress(object c) {
            return ((DrarelorPrintBillEntity)(c)).ReceiveAddress;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceivePhone(object c) {
            return ((DrarelorPrintBillEntity)(c)).ReceivePhone;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveMan(object c) {
            return ((DrarelorPrintBillEntity)(c)).ReceiveMan;
        }
        
        /// <summary>
        /// The sender counterparts of the receiver getters above, read the same way from the same
        /// entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendAddress(object c) {
            return ((DrarelorPrintBillEntity)(c)).SendAddress;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendPhone(object c) {
            return ((DrarelorPrintBillEntity)(c)).SendPhone;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendMan(object c) {
            return ((DrarelorPrintBillEntity)(c)).SendMan;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object c) {
            // Convert.ToDecimal returns 0 for null and parses strings with the current culture. A
            // non-numeric string throws FormatException, and a value beyond decimal's range throws
            // OverflowException.
            return Convert.ToDecimal(c);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLessOrEqual(decimal c, decimal d) {
            // The comparison is inclusive: (5m, 5m) is true, while (5.01m, 5m) is false.
            return c <= d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object c) {
            // Returns false once the enumerator has moved past the last element; Current must not
            // be read after that. It pairs with GetEnumeratorOf, whose enumerator starts before
            // the first element, so MoveNext has to run before the first read.
            return ((System.Collections.IEnumerator)(c)).MoveNext();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBillCount(object c) {
            // The cast requires a List<DrarelorPrintBillEntity>; any other collection type throws
            // InvalidCastException.
            return ((System.Collections.Generic.List<DrarelorPrintBillEntity>)(c)).Count;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Ceiling(double c) {
            // Rounds toward positive infinity: 2.25 becomes 3, 3.0 stays 3, and -2.5 becomes -2.
            return Math.Ceiling(c);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(double c) {
            // Convert.ToInt32 rounds half to even (2.5 gives 2, 3.5 gives 4) and throws
            // OverflowException outside the Int32 range. A value that has already passed through
            // Ceiling is whole, so converting it involves no rounding.
            return Convert.ToInt32(c);
        }
        
        /// <summary>
        /// GetReceiveProvince, GetReceiveCity and GetReceiveCounty read the receiver's region
        /// fields, the same three levels the address lookup below returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveProvince(object c) {
            return ((DrarelorPrintBillEntity)(c)).ReceiveProvince;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveCity(object c) {
            return ((DrarelorPrintBillEntity)(c)).ReceiveCity;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveCounty(object c) {
            return ((DrarelorPrintBillEntity)(c)).ReceiveCounty;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Sleep(int c) {
            // Blocks the calling thread. A value of 0 gives up the rest of the time slice, -1
            // waits indefinitely, and any other negative value throws ArgumentOutOfRangeException.
            // On the UI thread, the form stops repainting for the whole duration.
            Thread.Sleep(c);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProvCityDistFromBaiduMap(object c) {
            // Forwards the address string to BaiduBiz.GetProvCityDistFromBaiduMap and returns its
            // result untyped. The getters that follow read that result as a BaiduAddressEntity.
            return BaiduBiz.GetProvCityDistFromBaiduMap(((string)(c)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAddressResult(object c) {
            // First step of the lookup chain: takes the BaiduAddressEntity and returns its Result2
            // part.
            return ((BaiduAddressEntity)(c)).Result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAddressComponent(object c) {
            // Second step: takes the Result2 and returns its AddressComponent2, which holds the
            // region names.
            return ((BaiduAddressEntity.Result2)(c)).AddressComponent;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProvince(object c) {
            // Last step: with a = GetAddressComponent(GetAddressResult(x)), the calls
            // GetProvince(a), GetCity(a) and GetDistrict(a) yield the three region names. A null
            // at any earlier step throws NullReferenceException in the next getter.
            return ((BaiduAddressEntity.AddressComponent2)(c)).Province;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCity(object c) {
            return ((BaiduAddressEntity.AddressComponent2)(c)).City;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDistrict(object c) {
            return ((BaiduAddressEntity.AddressComponent2)(c)).District;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginInvokeControl(object c, object d) {
            // BeginInvoke queues the delegate on the thread that owns the control's handle and
            // returns an IAsyncResult at once, without waiting. It throws
            // InvalidOperationException if the control's handle has not been created yet.
            return ((Control)(c)).BeginInvoke(((System.Delegate)(d)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) {
            // Only the top-level Message is returned; inner exceptions and the stack trace are not
            // included.
            return ((Exception)(c)).Message;
        }
        
        /// <summary>
        /// GetSendProvince, GetSendCity and GetSendCounty mirror the receiver region getters for
        /// the sender side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendProvince(object c) {
            return ((DrarelorPrintBillEntity)(c)).SendProvince;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendCity(object c) {
            return ((DrarelorPrintBillEntity)(c)).SendCity;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendCounty(object c) {
            return ((DrarelorPrintBillEntity)(c)).SendCounty;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMarkCode(object c) {
            // GetMarkCode and GetMarkLooker read two fields of a LoadPrintMarkEntity, such as the
            // values produced while enumerating a Hashtable.
            return ((LoadPrintMarkEntity)(c)).Code;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeControl(object c, object d, object e) {
            // Invoke runs the delegate on the control's thread with e as its arguments. It blocks
            // until the delegate finishes and returns the delegate's return value, which is null
            // for a void delegate. The length and types of e must match the delegate's parameters,
            // or the call throws. If the UI thread is itself waiting on the caller, both threads
            // stay blocked.
            return ((Control)(c)).Invoke(((System.Delegate)(d)), ((object[])(e)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMarqueeProperties(object c) {
            // The Properties of a MarqueeProgressBarControl is the
            // RepositoryItemMarqueeProgressBar that SetMarqueeStopped expects.
            return ((MarqueeProgressBarControl)(c)).Properties;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarqueeStopped(object c, bool d) {
            ((RepositoryItemMarqueeProgressBar)(c)).Stopped = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearBills(object c) {
            ((System.Collections.Generic.List<DrarelorPrintBillEntity>)(c)).Clear();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHashtableCount(object c) {
            return ((System.Collections.Hashtable)(c)).Count;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashtableValues(object c) {
            // Hashtable.Values is a live view of the table, and its order is unspecified. If
            // entries are added or removed while it is being enumerated, the next MoveNext throws
            // InvalidOperationException.
            return ((System.Collections.Hashtable)(c)).Values;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object c) {
            // Works on any IEnumerable, including the Values collection above; it is the starting
            // point for the MoveNext loop.
            return ((System.Collections.IEnumerable)(c)).GetEnumerator();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMarkLooker(object c) {
            return ((LoadPrintMarkEntity)(c)).Looker;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Threading.ThreadState GetThreadState(object c) {
            // ThreadState is a flags value. A sleeping background thread reports Background
            // together with WaitSleepJoin, so an equality test against WaitSleepJoin alone is
            // false; test individual bits instead.
            return ((Thread)(c)).ThreadState;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InterruptThread(object c) {
            ((Thread)(c)).Interrupt();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AbortThread(object c) {
            ((Thread)(c)).Abort();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearHashtable(object c) {
            ((System.Collections.Hashtable)(c)).Clear();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcess(object c) {
            // Process.Start(string) opens a program, document or URL through the shell. It returns
            // null when no new process is started, for example when an already running instance
            // handles the document. It throws Win32Exception when the target cannot be found or
            // opened.
            return Process.Start(((string)(c)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DownloadExcelTemplate(object c) {
            // Forwards the string argument to DownloadTemplate.DownloadExcelTemplate; nothing is
            // returned or checked here.
            DownloadTemplate.DownloadExcelTemplate(((string)(c)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token) {
            // Passes the int token to RmmLKrl8fxkepyNqc7.W85SEjy35YkoMuGd5c.Sa7fGdjYx6LxB and
            // returns the handle it yields. GetTypeFromHandle then turns that handle into a Type.
            return RmmLKrl8fxkepyNqc7.W85SEjy35YkoMuGd5c.Sa7fGdjYx6LxB(token);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle c) {
            // Type.GetTypeFromHandle returns null for a default (empty) RuntimeTypeHandle rather
            // than throwing.
            return System.Type.GetTypeFromHandle(c);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInit(object c) {
            ((System.ComponentModel.ISupportInitialize)(c)).BeginInit();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object c) {
            // GetCheckEditProperties, GetComboBoxProperties and GetTextEditProperties return the
            // repository item behind each editor. Setters such as SetCheckCaption and SetMaxLength
            // act on these objects, not on the editors themselves.
            return ((CheckEdit)(c)).Properties;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxProperties(object c) {
            return ((ComboBoxEdit)(c)).Properties;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c) {
            ((Control)(c)).SuspendLayout();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object c) {
            return ((TextEdit)(c)).Properties;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object c) {
            ((XtraForm)(c)).SuspendLayout();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, System.Windows.Forms.DockStyle d) {
            ((Control)(c)).Dock = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object c, object d) {
            ((BaseEdit)(c)).EditValue = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, System.Drawing.Point d) {
            ((Control)(c)).Location = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, System.Windows.Forms.Padding d) {
            ((Control)(c)).Margin = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d) {
            ((Control)(c)).Name = ((string)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowTitle(object c, bool d) {
            ((RepositoryItemBaseProgressBar)(c)).ShowTitle = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, System.Drawing.Size d) {
            ((Control)(c)).Size = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d) {
            ((Control)(c)).TabIndex = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d) {
            ((Control)(c)).Anchor = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckCaption(object c, object d) {
            ((RepositoryItemCheckEdit)(c)).Caption = ((string)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object c) {
            // Returns the live Buttons collection, which AddEditorButtons then extends.
            return ((RepositoryItemButtonEdit)(c)).Buttons;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object c, object d) {
            ((EditorButtonCollection)(c)).AddRange(((EditorButton[])(d)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object c, DevExpress.XtraEditors.Controls.TextEditStyles d) {
            ((RepositoryItemButtonEdit)(c)).TextEditStyle = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object c, bool d) {
            ((Control)(c)).AutoSize = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object d) {
            ((Control)(c)).Font = ((System.Drawing.Font)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c) {
            return ((Control)(c)).Controls;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object c, object d) {
            ((Control.ControlCollection)(c)).Add(((Control)(d)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollBarSmallChange(object c, int d) {
            ((XtraScrollableControl)(c)).ScrollBarSmallChange = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object c, System.Windows.Forms.BorderStyle d) {
            ((Panel)(c)).BorderStyle = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d) {
            ((Control)(c)).Click += ((EventHandler)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLabelAppearance(object c) {
            // The label's Appearance carries its text colour. GetBlueColor together with
            // SetAppearanceForeColor gives the label blue text, and GetHandCursor together with
            // SetControlCursor gives it the hand pointer.
            return ((LabelControl)(c)).Appearance;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor() {
            return System.Drawing.Color.Blue;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object c, System.Drawing.Color d) {
            ((AppearanceObject)(c)).ForeColor = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandCursor() {
            return Cursors.Hand;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object c, object d) {
            ((Control)(c)).Cursor = ((Cursor)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object c, object d) {
            ((ToolTipItem)(c)).Text = ((string)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipLeftIndent(object c, int d) {
            ((ToolTipItem)(c)).LeftIndent = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolTipItems(object c) {
            return ((SuperToolTip)(c)).Items;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object c, object d) {
            // Add returns the index of the new item; the returned tooltip then has to be attached
            // to a control with SetSuperTip before it is shown.
            return ((ToolTipItemCollection)(c)).Add(((DevExpress.Utils.BaseToolTipItem)(d)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object c, object d) {
            ((BaseControl)(c)).SuperTip = ((SuperToolTip)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor() {
            return System.Drawing.Color.Black;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object c) {
            // A repository item's Appearance is shared by every cell or editor that uses that
            // item, so colouring it here, for example with LemonChiffon, changes all of them
            // together.
            return ((RepositoryItem)(c)).Appearance;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLemonChiffonColor() {
            return System.Drawing.Color.LemonChiffon;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object c, System.Drawing.Color d) {
            ((AppearanceObject)(c)).BackColor = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object c) {
            return ((AppearanceObject)(c)).Options;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object c, bool d) {
            ((AppearanceOptions)(c)).UseBackColor = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaxLength(object c, int d) {
            ((RepositoryItemTextEdit)(c)).MaxLength = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEmbeddedNavigator(object c) {
            return ((GridControl)(c)).EmbeddedNavigator;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMainView(object c, object d) {
            ((GridControl)(c)).MainView = ((BaseView)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetViewCollection(object c) {
            return ((GridControl)(c)).ViewCollection;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddViews(object c, object d) {
            ((DevExpress.XtraGrid.Repository.ViewRepositoryCollection)(c)).AddRange(((BaseView[])(d)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFocusRectStyle(object c, DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle d) {
            ((GridView)(c)).FocusRectStyle = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetViewGridControl(object c, object d) {
            ((BaseView)(c)).GridControl = ((GridControl)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIndicatorWidth(object c, int d) {
            ((GridView)(c)).IndicatorWidth = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetViewName(object c, object d) {
            ((BaseView)(c)).Name = ((string)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object c) {
            return ((GridView)(c)).OptionsBehavior;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditable(object c, bool d) {
            ((ColumnViewOptionsBehavior)(c)).Editable = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object c) {
            return ((GridView)(c)).OptionsSelection;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object c, bool d) {
            ((GridOptionsSelection)(c)).EnableAppearanceFocusedCell = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object c, bool d) {
            ((ColumnViewOptionsSelection)(c)).MultiSelect = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowFooter(object c, bool d) {
            ((GridOptionsView)(c)).ShowFooter = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object c, bool d) {
            ((GridOptionsView)(c)).ShowGroupPanel = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormAppearance(object c) {
            // The form's Appearance Options hold the UseFont flag set next; UseFont decides
            // whether the appearance font is applied.
            return ((XtraForm)(c)).Appearance;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object c, bool d) {
            ((AppearanceOptions)(c)).UseFont = d;
        }
    }
}
