/*
 * Gives the import form a set of static one-line forwarders. Each takes its arguments as object,
 * casts them to the real WinForms, DevExpress, ADO.NET, string or bill-model type, and makes a
 * single call or property access. Together they cover an import: hooking load, key and drag
 * events, choosing or dropping a file, reading it into a DataTable through ReadCsv, walking its
 * columns and rows, testing values against BillHelper rules, filling DRARELOR_BILLEntity fields,
 * recording ApplicationErrorInfo entries, and driving wait forms and message boxes. The helpers
 * hold no state, so anything shared lives in the objects passed in. A wrong argument type fails at
 * the cast with InvalidCastException, not at the call site.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.BillPrint;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : BaseForm
    {
		/// <summary>
		/// The NoInlining attribute, repeated on every helper, stops the JIT from folding these
		/// bodies into their callers, so each runs as its own stack frame. The handler must already
		/// be an EventHandler instance, because delegate types do not convert into one another.
		/// Subscribing the same handler twice makes Load run it twice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddFormLoadHandler(object form, object handler)
		{
			((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
		}

		/// <summary>
		/// For a Form, KeyDown raised while a child control has focus reaches the form's handler
		/// only when KeyPreview is true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddKeyDownHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)control).KeyDown += (System.Windows.Forms.KeyEventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool visible)
		{
			((System.Windows.Forms.Control)control).Visible = visible;
		}

		/// <summary>
		/// DragEnter fires only on controls whose AllowDrop is true. A handler signals acceptance
		/// through the event's Effect, and leaving it at None refuses the drop.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddDragEnterHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)control).DragEnter += (System.Windows.Forms.DragEventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetDragData(object args)
		{
			// Returns the IDataObject that the drag carries. HasDataFormat and GetDragDataByFormat
			// then query it.
			return ((System.Windows.Forms.DragEventArgs)args).Data;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HasDataFormat(object dataObject, object format)
		{
			// Call this before GetDragDataByFormat. With DataFormats.FileDrop it tells whether
			// files, rather than text or other data, are being dragged.
			return ((System.Windows.Forms.IDataObject)dataObject).GetDataPresent((string)format);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetDragDataByFormat(object dataObject, object format)
		{
			// For DataFormats.FileDrop the result is a string array of full paths, one per dropped
			// file. When the format is absent GetData yields null, which is why the presence check
			// comes first.
			return ((System.Windows.Forms.IDataObject)dataObject).GetData((string)format);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetFileExtension(object path)
		{
			// The extension keeps its leading dot and its case: orders.XLSX gives ".XLSX", a name
			// without a dot gives an empty string, and a null path gives null.
			return System.IO.Path.GetExtension((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsStringEqual(object left, object right)
		{
			// This is an ordinal, case-sensitive comparison, so ".XLSX" and ".xlsx" differ. Two
			// nulls are equal, while null and an empty string are not.
			return (string)left == (string)right;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((System.Windows.Forms.Control)control).Text = (string)text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.Keys GetKeyCode(object args)
		{
			// KeyCode holds the key without modifier bits. Pressing Ctrl+V gives V here and
			// Control from GetKeyModifiers, so a shortcut test needs both helpers.
			return ((System.Windows.Forms.KeyEventArgs)args).KeyCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.Keys GetKeyModifiers(object args)
		{
			return ((System.Windows.Forms.KeyEventArgs)args).Modifiers;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsControlEnabled(object control)
		{
			return ((System.Windows.Forms.Control)control).Enabled;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatText(object format, object arg0)
		{
			// Replaces {0} in the format with arg0, so FormatText("{0} rows", 5) gives "5 rows". A
			// null format throws ArgumentNullException, and a placeholder such as {1} throws
			// FormatException.
			return string.Format((string)format, arg0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetBandedColumns(object view)
		{
			// GetBandedColumns, GetBandedColumnByName, GetColumnSummary and AddColumnSummaryItem
			// form a chain. It runs from the view to its column collection, then to one column by
			// field name, then to that column's summary list, and ends with a new summary item.
			return ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)view).Columns;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetBandedColumnByName(object columns, object fieldName)
		{
			return ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumnCollection)columns)[(string)fieldName];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetColumnSummary(object column)
		{
			return ((DevExpress.XtraGrid.Columns.GridColumn)column).Summary;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AddColumnSummaryItem(object summary, DevExpress.Data.SummaryItemType summaryType, object fieldName, object displayFormat)
		{
			// The display format uses string.Format placeholders for the computed value. With
			// SummaryItemType.Count and "{0}" over 12 rows, the column shows 12. The new item is
			// returned to the caller.
			return ((DevExpress.XtraGrid.GridColumnSummaryItemCollection)summary).Add(summaryType, (string)fieldName, (string)displayFormat);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetDefaultTemplatePath()
		{
			// Returns whatever CommonValidate.GetDefaultExcelPath yields, typed as object, so the
			// caller must cast it to string before passing it to helpers such as FileExists.
			return DRARELOR.WayBill.Utilities.CommonValidate.GetDefaultExcelPath();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetInvariantCulture()
		{
			return System.Globalization.CultureInfo.InvariantCulture;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			// string.Concat treats a null argument as empty, so ("a", null, "c") yields "ac"
			// instead of throwing.
			return string.Concat((string)first, (string)second, (string)third);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult ShowMessage(object text, object caption)
		{
			// XtraMessageBox.Show blocks until the user closes the box and returns the button
			// pressed. Given only text and caption, the box shows a single OK button.
			return DevExpress.XtraEditors.XtraMessageBox.Show((string)text, (string)caption);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DownloadTemplate(object templateName)
		{
			// Forwards the template name unchanged to DownloadExcelTemplate and returns nothing to
			// the caller.
			DotNet.Utilities.DownloadTemplate.DownloadExcelTemplate((string)templateName);
		}

		/// <summary>
		/// The filter is pairs of description and pattern separated by bars, for example "Excel
		/// (*.xls;*.xlsx)|*.xls;*.xlsx|CSV (*.csv)|*.csv". An odd number of parts throws
		/// ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFileDialogFilter(object dialog, object filter)
		{
			((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult ShowCommonDialog(object dialog)
		{
			// Blocks until the dialog closes. Read GetSelectedFileName after an OK result, because
			// on Cancel FileName keeps whatever it held before.
			return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetSelectedFileName(object dialog)
		{
			return ((System.Windows.Forms.FileDialog)dialog).FileName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetControlText(object control)
		{
			return ((System.Windows.Forms.Control)control).Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetNewLine()
		{
			// On Windows this is the two-character carriage return and line feed pair, usable when
			// joining message lines.
			return System.Environment.NewLine;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult ShowMessageWithOptions(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
		{
			// defaultButton picks which button Enter activates, for example Button2 makes the
			// second button the default of a Yes/No box.
			return DevExpress.XtraEditors.XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
		}

		/// <summary>
		/// The argument must implement IDisposable. A disposed control or dialog should not be used
		/// afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((System.IDisposable)disposable).Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.DateTime GetCurrentTime()
		{
			// Returns local time, not UTC. Subtracting two readings gives a TimeSpan, for example
			// the elapsed time of an import.
			return System.DateTime.Now;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object TrimString(object value)
		{
			// Removes leading and trailing whitespace. A null value throws NullReferenceException,
			// so test with IsNullOrEmptyString first.
			return ((string)value).Trim();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyString(object value)
		{
			// True for null and for "", but false for "  ". Trim first to treat blank text as
			// empty.
			return string.IsNullOrEmpty((string)value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			// File.Exists returns false instead of throwing for null, empty or malformed paths and
			// for files the process may not read.
			return System.IO.File.Exists((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetSplashVisible(object splashManager)
		{
			// Lets callers test whether a wait form is already up before showing or closing one
			// through the same manager.
			return ((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).IsSplashFormVisible;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowWaitFormOn(object splashManager)
		{
			((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).ShowWaitForm();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ProcessPendingEvents()
		{
			// Application.DoEvents processes queued window messages, so the wait form repaints
			// during long work on the UI thread. User input is also handled here, which can
			// re-enter form code mid-import.
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Both ReadCsv helpers act on the reader instance passed in. CreateCsvTable returns
		/// nothing, so its effect is reached only through GetResultTable on that same reader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CreateCsvTable(object reader)
		{
			((DRARELOR.WayBill.Utilities.ReadCsv)reader).CreateTable();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetResultTable(object reader)
		{
			return ((DRARELOR.WayBill.Utilities.ReadCsv)reader).GetResoultTable();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetTableColumns(object table)
		{
			// DataColumnCollection and DataRowCollection both derive from
			// InternalDataCollectionBase. GetCollectionCount and GetTableEnumerator therefore
			// accept the output of either GetTableColumns or GetTableRows.
			return ((System.Data.DataTable)table).Columns;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object collection)
		{
			return ((System.Data.InternalDataCollectionBase)collection).Count;
		}

		/// <summary>
		/// Closes the wait form opened by ShowWaitFormOn on the same manager.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void HideWaitForm(object splashManager)
		{
			((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).CloseWaitForm();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult ShowMessageWithButtons(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
		{
			return DevExpress.XtraEditors.XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetColumnAt(object columns, int index)
		{
			// Valid indexes run from 0 to Count minus 1, and anything else throws
			// IndexOutOfRangeException. A column's Caption equals its ColumnName unless a caption
			// was set.
			return ((System.Data.DataColumnCollection)columns)[index];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetColumnCaption(object column)
		{
			return ((System.Data.DataColumn)column).Caption;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsStringNotEqual(object left, object right)
		{
			return (string)left != (string)right;
		}

		/// <summary>
		/// The caption is the wait form's title line. SetWaitFormDetail changes the smaller
		/// description line beneath it, for example a running row count.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWaitFormTitle(object splashManager, object caption)
		{
			((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).SetWaitFormCaption((string)caption);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetTableRows(object table)
		{
			return ((System.Data.DataTable)table).Rows;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWaitFormDetail(object splashManager, object description)
		{
			((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).SetWaitFormDescription((string)description);
		}

		/// <summary>
		/// A disabled control takes no input, and its child controls are disabled with it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool enabled)
		{
			((System.Windows.Forms.Control)control).Enabled = enabled;
		}

		/// <summary>
		/// Empties the list in place, so every holder of the same list sees a count of zero
		/// afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearErrorList(object errorList)
		{
			((System.Collections.Generic.List<DRARELOR.WayBill.Model.ApplicationErrorInfo>)errorList).Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetTableEnumerator(object collection)
		{
			// The enumerator starts before the first item. MoveNextItem must return true before
			// GetEnumeratorCurrent yields a row or column, and false means the end has been
			// reached.
			return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetEnumeratorCurrent(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).Current;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetRowValue(object row, int columnIndex)
		{
			// An empty cell yields DBNull.Value, not null, so casting it straight to string throws
			// InvalidCastException.
			return ((System.Data.DataRow)row)[columnIndex];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object value, object oldValue, object newValue)
		{
			// Replaces every occurrence, so ("a b c", " ", "") gives "abc". An empty oldValue
			// throws ArgumentException, and a null newValue deletes the matches.
			return ((string)value).Replace((string)oldValue, (string)newValue);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetStringListCount(object list)
		{
			return ((System.Collections.Generic.List<string>)list).Count;
		}

		/// <summary>
		/// Reads the static property at call time, so each call sees its current value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetProjectManagerUserId()
		{
			return DRARELOR.WayBill.Utilities.DrarelorContactUtil.BillProjectManagerUserId;
		}

		/// <summary>
		/// Hands the exception and message to the given form's ProcessException, so the form passed
		/// in decides how the error is reported.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ProcessFormException(object form, object exception, object message)
		{
			((DotNet.WinForm.BaseForm)form).ProcessException((System.Exception)exception, (string)message);
		}

		/// <summary>
		/// The rule helpers from here through GetElecRuleValue each return a BillHelper value typed
		/// as object. A value passed to IsRegexMatch must be a string, because that helper casts
		/// its pattern.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetMobileRuleValue()
		{
			return DRARELOR.WayBill.Utilities.BillHelper.GetMobileRule();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetPhoneRuleValue()
		{
			return DRARELOR.WayBill.Utilities.BillHelper.GetPhoneRule();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetToBillRuleValue()
		{
			return DRARELOR.WayBill.Utilities.BillHelper.GetToBillRule();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetGoodsPayRuleValue()
		{
			return DRARELOR.WayBill.Utilities.BillHelper.GetGoodsPayBillRule();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetBillRuleValue()
		{
			return DRARELOR.WayBill.Utilities.BillHelper.GetBillRule();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetJalvoVoRuleValue()
		{
			return DRARELOR.WayBill.Utilities.BillHelper.GetJalvoVoBillRule();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetReturnRuleValue()
		{
			return DRARELOR.WayBill.Utilities.BillHelper.GetReturnBillRule();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetElecRuleValue()
		{
			return DRARELOR.WayBill.Utilities.BillHelper.GetElecBillRule();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetUserCenterConnection()
		{
			// Like GetCurrentUserInfo below, this reads the BaseSystemInfo static on each call
			// instead of caching it.
			return DotNet.Utilities.BaseSystemInfo.UserCenterDbConnection;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetCurrentUserInfo()
		{
			return DotNet.Utilities.BaseSystemInfo.UserInfo;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetErrorInfoCount(object errorList)
		{
			// A count of zero after checking means no ApplicationErrorInfo entries were recorded
			// in that list.
			return ((System.Collections.Generic.List<DRARELOR.WayBill.Model.ApplicationErrorInfo>)errorList).Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatFourArgs(object format, object arg0, object arg1, object arg2)
		{
			// Fills {0}, {1} and {2}, so ("{0}-{1}-{2}", "a", 1, "b") gives "a-1-b".
			return string.Format((string)format, arg0, arg1, arg2);
		}

		/// <summary>
		/// SetErrorBillCode and SetErrorInfoText each write one field of the ApplicationErrorInfo
		/// passed in, and the entry changes in place.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetErrorBillCode(object errorInfo, object billCode)
		{
			((DRARELOR.WayBill.Model.ApplicationErrorInfo)errorInfo).BillCode = (string)billCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetErrorInfoText(object errorInfo, object text)
		{
			((DRARELOR.WayBill.Model.ApplicationErrorInfo)errorInfo).ErrorInfo = (string)text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRegexMatch(object input, object pattern)
		{
			// The match is unanchored unless the pattern uses ^ and $, so "\d{3}" matches
			// "ab123cd". A null input or pattern throws ArgumentNullException.
			return System.Text.RegularExpressions.Regex.IsMatch((string)input, (string)pattern);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsElecBillCode(object billCode)
		{
			return DRARELOR.WayBill.Utilities.BillHelper.IsElecBillInternal((string)billCode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetLocalBillsByCodes(object billCodes)
		{
			// The argument must be a real string array, so a List<string> fails the cast unless it
			// is converted with ToArray first.
			return DRARELOR.WayBill.Utilities.CommonValidate.GetLocalBillByCode((string[])billCodes);
		}

		/// <summary>
		/// This and the Set helpers that follow each write one property on the DRARELOR_BILLEntity
		/// passed in. The object itself changes, so the caller sees the value without any return.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBillCode(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).BILL_CODE = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetBillCode(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).BILL_CODE;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLoadDestination(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).LOAD_DESTINATION = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string FilterInvalidChars(object value)
		{
			// Passes the value unchanged to CommonValidate.FilterChar and returns its result as
			// object.
			return DRARELOR.WayBill.Utilities.CommonValidate.FilterChar((string)value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object value)
		{
			// A null value throws NullReferenceException here.
			return ((string)value).Length;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetSubstring(object value, int startIndex, int length)
		{
			// Substring("ABCDEF", 2, 3) gives "CDE". When startIndex plus length exceeds
			// GetStringLength it throws ArgumentOutOfRangeException, so bound the length by the
			// string's length.
			return ((string)value).Substring(startIndex, length);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSendMan(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_MAN = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSendPhone(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PHONE = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSendProvince(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PROVINCE = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SplitByChars(object value, object separators)
		{
			// Each separator splits, and adjacent separators leave empty entries, so "A,,B" on ','
			// gives "A", "", "B". An empty separator array splits on whitespace.
			return ((string)value).Split((char[])separators);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetSendProvince(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PROVINCE;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatThreeArgs(object format, object arg0, object arg1)
		{
			// Fills {0} and {1}, so ("{0}/{1}", "x", "y") gives "x/y".
			return string.Format((string)format, arg0, arg1);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSendCity(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_CITY = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetSendCity(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_CITY;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSendCounty(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_COUNTY = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLoadDeparture(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).LOAD_DEPARTURE = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetSendCounty(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_COUNTY;
		}

		/// <summary>
		/// The Get helpers for SEND_PROVINCE, SEND_CITY, SEND_COUNTY and LOAD_DEPARTURE let a
		/// caller read a field already set on the same bill before building another value from it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetLoadDeparture(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).LOAD_DEPARTURE;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			// As with ConcatThreeStrings, a null part counts as empty, so four parts with one null
			// still join the other three.
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSendAddress(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_ADDRESS = (string)value;
		}

		/// <summary>
		/// The RECEIVE_ setters mirror the SEND_ ones above and write the receiver side of the same
		/// bill.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReceiveMan(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).RECEIVE_MAN = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReceivePhone(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).RECEIVE_PHONE = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReceiveProvince(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).RECEIVE_PROVINCE = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static dynamic GetReceiveProvince(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).RECEIVE_PROVINCE;
		}

		/// <summary>
		/// The helper passes the string on unchanged, so any trimming or filtering must happen
		/// before the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReceiveCity(object bill, object value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).RECEIVE_CITY = (string)value;
		}
	}
}
