/*
 * Static forwarding helpers for the waybill status form. Each helper takes its arguments as
 * object, casts them to a concrete WinForms, DevExpress, collection or model type, and makes one
 * call or property access on them. There are no fields, so the helpers share no state; any
 * required order comes from the wrapped objects, such as a progress bar's Maximum before its
 * Value, Start before Elapsed, or MoveNext before Current. A wrong argument type fails at the cast
 * with InvalidCastException, and a null instance fails at the member access with
 * NullReferenceException. NoInlining makes the runtime keep every helper as its own call rather
 * than merging its body into callers.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单回录
    /// </summary>
    public partial class FrmBillStatus : BaseForm
    {
        /// <summary>
        /// Adds a Load subscription; each call adds another, so binding the same handler twice runs
        /// it twice when the form loads. A delegate that is not an EventHandler fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Takes no input and has no side effects, so a condition built on it always takes the same
        /// branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Counterpart of AlwaysTrue, with a constant false result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// The index refers to the editor's Properties.Items list, which GetComboBoxProperties
        /// exposes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object comboBox, int index)
        {
            ((ComboBoxEdit)comboBox).SelectedIndex = index;
        }

        /// <summary>
        /// Returns whatever BaseForm.CheckInput reports for the given form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFormInput(object form)
        {
            return ((BaseForm)form).CheckInput();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Passes both flags unchanged and in the same order to StringUtil.SplitMobile; the result
        /// comes back as object, so callers cast it to the type SplitMobile returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] SplitMobileNumber(object text, bool firstOption, bool secondOption)
        {
            return StringUtil.SplitMobile((string)text, firstOption, secondOption);
        }

        /// <summary>
        /// Only a List&lt;string&gt; passes the cast; a list of any other element type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemEnabled(object item, bool enabled)
        {
            ((BarItem)item).Enabled = enabled;
        }

        /// <summary>
        /// Sets the upper bound that SetProgressValue must stay within; GetProgressMaximum reads
        /// the same value back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object progressBar, int maximum)
        {
            ((ProgressBar)progressBar).Maximum = maximum;
        }

        /// <summary>
        /// A WinForms ProgressBar throws ArgumentOutOfRangeException when Value falls outside
        /// Minimum..Maximum, so the maximum must be set first: with Maximum 50, a Value of 51
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Value = value;
        }

        /// <summary>
        /// Starting an already running stopwatch does nothing, and Elapsed keeps earlier intervals
        /// because nothing here resets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartTimer(object stopwatch)
        {
            ((System.Diagnostics.Stopwatch)stopwatch).Start();
        }

        /// <summary>
        /// Parses with the current culture and allows surrounding whitespace and a sign, so " 42 "
        /// gives 42. "12a" throws FormatException, 3000000000 throws OverflowException, and null
        /// throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        /// <summary>
        /// Returns the culture-independent CultureInfo boxed as object; callers cast it back before
        /// passing it as a format provider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInvariantCulture()
        {
            return System.Globalization.CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Both null and "" give true, but whitespace such as "  " gives false; trim first if blank
        /// entries should count as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Shows a modal box that blocks the caller until it is closed and returns the button
        /// pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Control.Focus returns false when the control cannot take focus, for example while hidden
        /// or disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// Setting true tells the code that raised the event to cancel the pending action, such as
        /// leaving a validating control or closing a form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object e, bool cancel)
        {
            ((System.ComponentModel.CancelEventArgs)e).Cancel = cancel;
        }

        /// <summary>
        /// Pairs with GetFieldName: the focused column can be null when none is focused, and
        /// GetFieldName then throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedColumn(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).FocusedColumn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFieldName(object column)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumn)column).FieldName;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison: "Abc" vs "abc" is false, null vs null is true, and
        /// null vs "" is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameText(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Data rows have handles of zero or more; group rows and the new-item row use negative
        /// handles, so check the sign before treating a handle as a list index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFocusedRowHandle(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).FocusedRowHandle;
        }

        /// <summary>
        /// Returns the formatted display text of the cell; GetFocusedCellValue returns the raw
        /// underlying value instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCellText(object view, int rowHandle, object fieldName)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetRowCellDisplayText(rowHandle, (string)fieldName);
        }

        /// <summary>
        /// Takes title before text, while ShowHintAtPoint takes text before title, so arguments
        /// must be passed in each helper's own order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowToolTipHint(object controller, object title, object text)
        {
            ShowToolTip((DevExpress.Utils.ToolTipController)controller, (string)title, (string)text);
        }

        /// <summary>
        /// Returns the cursor in screen coordinates, the same space ShowHintAtPoint uses for its
        /// location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetMousePosition()
        {
            return System.Windows.Forms.Control.MousePosition;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowHintAtPoint(object controller, object text, object title, Point location)
        {
            ((DevExpress.Utils.ToolTipController)controller).ShowHint((string)text, (string)title, location);
        }

        /// <summary>
        /// Passes the view through uncast, together with the mouse arguments, to
        /// DevControlHelper.SelectCells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectGridCells(object view, object e)
        {
            DevControlHelper.SelectCells(view, (MouseEventArgs)e);
        }

        /// <summary>
        /// The appearance belongs to the element being painted, so changes made through it affect
        /// only that draw pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawAppearance(object e)
        {
            return ((CustomDrawEventArgs)e).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).TextOptions;
        }

        /// <summary>
        /// Applies the alignment to text drawn with these options, for example centring indicator
        /// numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHorizontalAlignment(object textOptions, HorzAlignment alignment)
        {
            ((DevExpress.Utils.TextOptions)textOptions).HAlignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIndicatorInfo(object e)
        {
            return ((RowIndicatorCustomDrawEventArgs)e).Info;
        }

        /// <summary>
        /// False for indicator cells that are not row indicators, such as the header corner;
        /// callers check this before writing row text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckIsRowIndicator(object info)
        {
            return ((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)info).IsRowIndicator;
        }

        /// <summary>
        /// Gives the handle of the row being drawn, with the same sign rules as
        /// GetFocusedRowHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowHandle(object e)
        {
            return ((RowObjectCustomDrawEventArgs)e).RowHandle;
        }

        /// <summary>
        /// The text replaces what the indicator cell shows for this paint only; it is set again on
        /// every redraw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorText(object info, object text)
        {
            ((DevExpress.Utils.Drawing.IndicatorObjectInfoArgs)info).DisplayText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleAppearance(object info)
        {
            return ((DevExpress.Utils.Drawing.StyleObjectInfoArgs)info).Appearance;
        }

        /// <summary>
        /// Fixed colour, identical on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightColor()
        {
            return System.Drawing.Color.AntiqueWhite;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object appearance, System.Drawing.Color color)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).BackColor = color;
        }

        /// <summary>
        /// Uses ToString on each object and treats null as empty, so Concat(null, 5) gives "5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Removes whitespace at both ends, so " YT123\t" becomes "YT123"; null throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarItemCaption(object item)
        {
            return ((BarItem)item).Caption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitPanelVisibility(object splitContainer, SplitPanelVisibility visibility)
        {
            ((DevExpress.XtraEditors.SplitContainerControl)splitContainer).PanelVisibility = visibility;
        }

        /// <summary>
        /// Each SuspendLayout needs a matching ResumeLayout, because layout stays paused until the
        /// suspend count returns to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemCaption(object item, object caption)
        {
            ((BarItem)item).Caption = (string)caption;
        }

        /// <summary>
        /// Resuming runs any layout that was deferred while suspended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control)
        {
            ((Control)control).ResumeLayout();
        }

        /// <summary>
        /// Returns CommonValidate.ExistServerBill's answer for the given bill code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExistsServerBill(object billCode)
        {
            return CommonValidate.ExistServerBill((string)billCode);
        }

        /// <summary>
        /// The DrarelorBillStatus flags and fields set below are all strings, so callers pass text
        /// values, not booleans or dates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsEnterBill(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).IsEnterBill = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBillCode(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).BillCode = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsTaoBao(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).IsTaoBao = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsSign(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).IsSign = (string)value;
        }

        /// <summary>
        /// Returns ProblemHelper.IsEnterProblem's answer for the bill code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckIsEnterProblem(object billCode)
        {
            return ProblemHelper.IsEnterProblem((string)billCode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsProblem(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).IsProblem = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProblemReason(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).ProblemReason = (string)value;
        }

        /// <summary>
        /// Returns local time; SetProblemAddTime takes a string, so the DateTime must be formatted
        /// first, because a boxed DateTime fails the string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetCurrentTime()
        {
            return System.DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProblemAddTime(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).ProblemAddTime = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSignStatus(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).SignStatus = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBillStatus(object billStatus, object value)
        {
            ((DrarelorBillStatus)billStatus).BillStatus = (string)value;
        }

        /// <summary>
        /// Returns the task's GetLastBillCode result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSequenceCurrent(object task)
        {
            return ((BillImportTask)task).GetLastBillCode();
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control's handle and blocks
        /// the caller until it finishes. Exceptions from the delegate are rethrown to the caller,
        /// and the handle must already exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeControl(object control, object method, object args)
        {
            return ((Control)control).Invoke((Delegate)method, (object[])args);
        }

        /// <summary>
        /// Hands the exception to LogUtil.WriteException; nothing is rethrown here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogException(object exception)
        {
            LogUtil.WriteException((Exception)exception);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBillCode(object billStatus)
        {
            return ((DrarelorBillStatus)billStatus).BillCode;
        }

        /// <summary>
        /// Replaces every case-sensitive match; a null newValue removes matches, so "A-B-C" with
        /// "-" gives "ABC", and an empty oldValue throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBillStatusCount(object list)
        {
            return ((List<DrarelorBillStatus>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressMaximum(object progressBar)
        {
            return ((ProgressBar)progressBar).Maximum;
        }

        /// <summary>
        /// A List&lt;T&gt; raises no change notifications, so after items are added to the same
        /// bound list, RefreshGridData is needed before the grid shows them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DevExpress.XtraGrid.GridControl)grid).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshGridData(object grid)
        {
            ((DevExpress.XtraGrid.GridControl)grid).RefreshDataSource();
        }

        /// <summary>
        /// Focuses the last row, which brings the newest appended record into view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveToLastRow(object view)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).MoveLast();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopTimer(object stopwatch)
        {
            ((System.Diagnostics.Stopwatch)stopwatch).Stop();
        }

        /// <summary>
        /// Returns the total of all run intervals since the stopwatch was created, not only the
        /// latest one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.TimeSpan GetElapsedTime(object stopwatch)
        {
            return ((System.Diagnostics.Stopwatch)stopwatch).Elapsed;
        }

        /// <summary>
        /// Only placeholders {0} to {2} are valid; {3} throws FormatException, and null arguments
        /// render as empty text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatMessage(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHashtableCount(object hashtable)
        {
            return ((Hashtable)hashtable).Count;
        }

        /// <summary>
        /// Values is a live view of the table, not a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableValues(object hashtable)
        {
            return ((Hashtable)hashtable).Values;
        }

        /// <summary>
        /// Once the Hashtable changes, for example through ClearHashtable, the next MoveNextItem on
        /// an enumerator taken from its Values throws InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemsEnumerator(object items)
        {
            return ((System.Collections.IEnumerable)items).GetEnumerator();
        }

        /// <summary>
        /// Read Current only after MoveNextItem has returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Returns the task's GetWorkerThread result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSequenceEnumerator(object task)
        {
            return ((BillImportTask)task).GetWorkerThread();
        }

        /// <summary>
        /// Thread.Abort raises ThreadAbortException inside the target thread, whose finally blocks
        /// still run; the call can return before that thread has stopped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AbortThread(object thread)
        {
            ((System.Threading.Thread)thread).Abort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Objects that do not implement IDisposable fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object resource)
        {
            ((IDisposable)resource).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearHashtable(object hashtable)
        {
            ((Hashtable)hashtable).Clear();
        }

        /// <summary>
        /// Counts the rows the view currently shows, so with a filter active it can be smaller than
        /// the bound list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.BaseView)view).RowCount;
        }

        /// <summary>
        /// Only {0} is valid in the format; a higher index throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatSingle(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        /// <summary>
        /// The default button is the one Enter activates; with YesNo, Button2 makes No the default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithDefault(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Clear keeps the same list instance, so a grid bound to it stays bound but needs
        /// RefreshGridData to show the empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearBillStatusList(object list)
        {
            ((List<DrarelorBillStatus>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveToFirstRow(object view)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).MoveFirst();
        }

        /// <summary>
        /// Null text throws rather than returning zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// On a form shown modally, setting DialogResult closes it and returns that result to the
        /// code that opened it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClickedColumn(object e)
        {
            return ((RowCellClickEventArgs)e).Column;
        }

        /// <summary>
        /// Reads the shared static BaseSystemInfo.UserInfo; GetUserOpenId then takes OpenId from
        /// the returned object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserOpenId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).OpenId;
        }

        /// <summary>
        /// Both arguments must be strings; null counts as empty, so ("A", null) gives "A".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedCellValue(object view, object fieldName)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetFocusedRowCellValue((string)fieldName);
        }

        /// <summary>
        /// Forwards the URL text unchanged to ToolHelper.OpenBrowserUrl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenBrowser(object url)
        {
            ToolHelper.OpenBrowserUrl((string)url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((System.ComponentModel.Component)form).Dispose();
        }

        /// <summary>
        /// Must be followed by EndInit on the same component before its settings take full effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Returns the editor's repository item, where editor-wide settings such as SetReadOnly are
        /// applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemoProperties(object memoEdit)
        {
            return ((MemoEdit)memoEdit).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxProperties(object comboBox)
        {
            return ((ComboBoxEdit)comboBox).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object form)
        {
            ((XtraForm)form).SuspendLayout();
        }

        /// <summary>
        /// Repository items can be shared, so these settings apply to every cell or editor that
        /// uses the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoHeight(object repositoryItem, bool autoHeight)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem).AutoHeight = autoHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object repositoryItem, object name)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object repositoryItem, bool readOnly)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem).ReadOnly = readOnly;
        }

        /// <summary>
        /// A cell shows as checked when its value equals this object, so the type must match the
        /// column data: a string "1" does not match an int 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValueChecked(object checkEdit, object value)
        {
            ((RepositoryItemCheckEdit)checkEdit).ValueChecked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValueUnchecked(object checkEdit, object value)
        {
            ((RepositoryItemCheckEdit)checkEdit).ValueUnchecked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarName(object bar, object name)
        {
            ((Bar)bar).BarName = (string)name;
        }

        /// <summary>
        /// Together with SetDockRow and SetDockStyle, this fixes where the bar sits among the
        /// docked bars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockColumn(object bar, int column)
        {
            ((Bar)bar).DockCol = column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockRow(object bar, int row)
        {
            ((Bar)bar).DockRow = row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockStyle(object bar, BarDockStyle dockStyle)
        {
            ((Bar)bar).DockStyle = dockStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarText(object bar, object text)
        {
            ((Bar)bar).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarOptions(object bar)
        {
            return ((Bar)bar).OptionsBar;
        }

        /// <summary>
        /// When true, the bar stretches across its whole dock row instead of taking only the width
        /// of its items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseWholeRow(object barOptions, bool useWholeRow)
        {
            ((BarOptions)barOptions).UseWholeRow = useWholeRow;
        }
    }
}
