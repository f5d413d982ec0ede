/*
 * Sets up two shared static values once and provides a flat set of static one-call helpers for the
 * import screen. Each helper takes its arguments as object, casts them to the concrete Windows
 * Forms, DevExpress, ADO.NET, string or model type, and performs a single call or property access.
 * The helpers cover event wiring, drag-and-drop, dialogs, message boxes, the wait form, walking
 * DataTable rows and columns, and copying sender name, phone, region and address from an
 * online-shop order entity onto a bill entity. A wrong argument type fails at the cast with
 * InvalidCastException, and a null instance argument usually fails with NullReferenceException.
 * Apart from StartupText and Obj, nothing here keeps state between calls.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DotNet.WinForm;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Business;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraSplashScreen;
using DRARELOR.Scan.Utilities;
using System.IO;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 描述：导入淘宝订单信息 
    /// </summary>
    public partial class FrmImportData : BaseForm
    {
        #region 方法
        #region static
        #region static FrmImportData()
        /// <summary>
        /// Runs once per application domain, before the first instance is created or any static
        /// member is used. StartupText is filled from GetStartupText(null), and its result must be
        /// a string or null or the cast throws. If anything here throws, the runtime wraps it in
        /// TypeInitializationException, and every later use of FrmImportData fails the same way for
        /// the life of the process. Obj is a fresh object, so it is distinct from every other
        /// reference in the program.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static FrmImportData()
        {
            StartupText = (string)GetStartupText(null);
            Obj = new object();
        }
        #endregion
        #endregion

        #region Internal

        #region internal static object CombineHandlers(object first, object second)
        /// <summary>
        /// Joins two delegates into one whose invocation list runs first's targets and then
        /// second's. If first is null the result is second, and if both are null the result is
        /// null. Both must be the same delegate type, or Delegate.Combine throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CombineHandlers(object first, object second)
        {
            return System.Delegate.Combine((System.Delegate)first, (System.Delegate)second);
        }
        #endregion

        #region internal static object RemoveHandler(object source, object value)
        /// <summary>
        /// Removes the last occurrence of value's invocation list from source. If value is not
        /// found, source comes back unchanged. If nothing is left after removal, the result is
        /// null, so callers must allow for a null delegate afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveHandler(object source, object value)
        {
            return System.Delegate.Remove((System.Delegate)source, (System.Delegate)value);
        }
        #endregion

        #region internal static void AddFormLoadHandler(object form, object handler)
        /// <summary>
        /// Subscribes handler to the form's Load event, which fires once, before the form is first
        /// shown. Subscribing the same handler twice makes it run twice. A null handler leaves the
        /// subscription list as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }
        #endregion

        #region internal static void AddKeyDownHandler(object control, object handler)
        /// <summary>
        /// Adds a KeyDown handler to any control. Whether the form sees keys before its child
        /// controls depends on the form's KeyPreview setting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).KeyDown += (System.Windows.Forms.KeyEventHandler)handler;
        }
        #endregion

        #region internal static void SetControlVisible(object control, bool visible)
        /// <summary>
        /// Setting Visible to false hides the control and its children without removing or
        /// disposing them, so they can be shown again later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((System.Windows.Forms.Control)control).Visible = visible;
        }
        #endregion

        #region internal static void AddDragEnterHandler(object control, object handler)
        /// <summary>
        /// DragEnter is raised only when the control's AllowDrop is true. The handler normally
        /// decides the drop effect, and the Copy or None it sets there controls whether a later
        /// drop is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDragEnterHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).DragEnter += (System.Windows.Forms.DragEventHandler)handler;
        }
        #endregion

        #region internal static dynamic GetDragData(object eventArgs)
        /// <summary>
        /// Returns the IDataObject carried by the drag event. HasDataFormat and GetDragDataByFormat
        /// query this object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDragData(object eventArgs)
        {
            return ((System.Windows.Forms.DragEventArgs)eventArgs).Data;
        }
        #endregion

        #region internal static bool HasDataFormat(object data, object format)
        /// <summary>
        /// Tests whether the dragged data can supply the named format, for example
        /// DataFormats.FileDrop for files dragged from Explorer. The string overload also accepts
        /// formats the data can be converted to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasDataFormat(object data, object format)
        {
            return ((System.Windows.Forms.IDataObject)data).GetDataPresent((string)format);
        }
        #endregion

        #region internal static dynamic GetDragDataByFormat(object data, object format)
        /// <summary>
        /// Returns the data in the named format, or null when that format is absent. For FileDrop
        /// the value is a string array of full paths, one per dropped file, so a multi-file drop
        /// yields more than one entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDragDataByFormat(object data, object format)
        {
            return ((System.Windows.Forms.IDataObject)data).GetData((string)format);
        }
        #endregion

        #region internal static dynamic GetFileExtension(object path)
        /// <summary>
        /// The result includes the leading dot and keeps its case, so "orders.XLSX" gives ".XLSX".
        /// A path without an extension gives an empty string, and a null path gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetFileExtension(object path)
        {
            return System.IO.Path.GetExtension((string)path);
        }
        #endregion

        #region internal static bool AreStringsEqual(object left, object right)
        /// <summary>
        /// Casting both sides to string makes == compare characters rather than references.
        /// Comparing the same values as plain object would only test identity. The comparison is
        /// ordinal and case-sensitive, so ".xls" and ".XLS" differ. Two nulls compare equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return (System.String)left == (System.String)right;
        }
        #endregion

        #region internal static void SetControlText(object control, object text)
        /// <summary>
        /// Assigns the displayed text. A null text is stored as an empty string by Control.Text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }
        #endregion

        #region internal static System.Windows.Forms.Keys GetKeyCode(object eventArgs)
        /// <summary>
        /// KeyCode carries only the key, without modifier flags. Pressing Ctrl+V gives Keys.V here,
        /// and GetKeyModifiers gives Keys.Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyCode(object eventArgs)
        {
            return ((System.Windows.Forms.KeyEventArgs)eventArgs).KeyCode;
        }
        #endregion

        #region internal static System.Windows.Forms.Keys GetKeyModifiers(object eventArgs)
        /// <summary>
        /// Returns only the Control, Shift and Alt flags of the key event. Comparing it with ==
        /// Keys.Control requires Ctrl alone, while a bitwise test would also accept Ctrl+Shift.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyModifiers(object eventArgs)
        {
            return ((System.Windows.Forms.KeyEventArgs)eventArgs).Modifiers;
        }
        #endregion

        #region internal static bool IsControlEnabled(object control)
        /// <summary>
        /// Reports the control's own Enabled value. A control inside a disabled container also
        /// reads as false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlEnabled(object control)
        {
            return ((System.Windows.Forms.Control)control).Enabled;
        }
        #endregion

        #region internal static object FindParentForm(object control)
        /// <summary>
        /// Walks up the parent chain to the containing form. It returns null if the control has not
        /// been placed on a form yet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object control)
        {
            return ((System.Windows.Forms.Control)control).FindForm();
        }
        #endregion

        #region internal static dynamic GetControlText(object control)
        /// <summary>
        /// Reads the control's current Text. The value is typed as object and must be cast back to
        /// string by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }
        #endregion

        #region internal static void InvokeAction(object action, object caption, object description)
        /// <summary>
        /// Casts action to the form's nested ActionInvoker type and calls its Invoke with caption
        /// and description cast to string. The call runs on the calling thread and returns only
        /// after Invoke finishes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeAction(object action, object caption, object description)
        {
            ((DRARELOR.WayBill.FrmImportData.ActionInvoker)action).Invoke((System.String)caption, (System.String)description);
        }
        #endregion

        #region internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        /// <summary>
        /// Shows the form modally and blocks the caller until the user closes it. Its DialogResult,
        /// such as OK or Cancel, is then returned. A form shown this way is hidden rather than
        /// disposed when closed, so DisposeObject must be called on it afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }
        #endregion

        #region internal static object FormatStringOneArg(object format, object arg0)
        /// <summary>
        /// Fills {0} in format with arg0 using the current culture. For example, "Imported {0}
        /// rows" with 12 gives "Imported 12 rows". A placeholder index of 1 or higher throws
        /// FormatException, and a null format throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatStringOneArg(object format, object arg0)
        {
            return System.String.Format((System.String)format, arg0);
        }
        #endregion

        #region internal static dynamic GetBandedColumns(object view)
        /// <summary>
        /// Returns the column collection of a banded grid view. GetBandedColumnByName then looks up
        /// a single column in it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetBandedColumns(object view)
        {
            return ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)view).Columns;
        }
        #endregion

        #region internal static dynamic GetBandedColumnByName(object columns, object fieldName)
        /// <summary>
        /// Looks a banded column up by its bound field name string, not by its caption or index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetBandedColumnByName(object columns, object fieldName)
        {
            return ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumnCollection)columns)[(System.String)fieldName];
        }
        #endregion

        #region internal static dynamic GetColumnSummary(object column)
        /// <summary>
        /// Returns the summary item collection of a grid column. Items added to it through
        /// AddColumnSummaryItem appear in that column's footer cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetColumnSummary(object column)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumn)column).Summary;
        }
        #endregion

        #region internal static object AddColumnSummaryItem(object summary, DevExpress.Data.SummaryItemType summaryType, object fieldName, object displayFormat)
        /// <summary>
        /// Adds a footer summary of the given kind computed over fieldName. For example,
        /// SummaryItemType.Count with displayFormat "{0}" shows the row count, and Sum with
        /// "{0:0.00}" shows a total such as 12.50. The new item is also returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddColumnSummaryItem(object summary, DevExpress.Data.SummaryItemType summaryType, object fieldName, object displayFormat)
        {
            return ((DevExpress.XtraGrid.GridColumnSummaryItemCollection)summary).Add(summaryType, (System.String)fieldName, (System.String)displayFormat);
        }
        #endregion

        #region internal static dynamic GetDefaultExcelPath()
        /// <summary>
        /// Passes through CommonValidate.GetDefaultExcelPath unchanged, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDefaultExcelPath()
        {
            return DRARELOR.WayBill.Utilities.CommonValidate.GetDefaultExcelPath();
        }
        #endregion

        #region internal static dynamic GetInvariantCulture()
        /// <summary>
        /// The invariant culture formats numbers and dates the same way on every machine. For
        /// example, 1.5 always prints as "1.5", never as "1,5" under a comma-decimal locale.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetInvariantCulture()
        {
            return System.Globalization.CultureInfo.InvariantCulture;
        }
        #endregion

        #region internal static void DownloadExcelTemplateFile(object templateName)
        /// <summary>
        /// Forwards the template name, cast to string, to DownloadTemplate.DownloadExcelTemplate.
        /// This helper returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DownloadExcelTemplateFile(object templateName)
        {
            DotNet.Utilities.DownloadTemplate.DownloadExcelTemplate((string)templateName);
        }
        #endregion

        #region internal static void SetFileDialogFilter(object dialog, object filter)
        /// <summary>
        /// The filter is a series of description|pattern pairs joined by "|", with several patterns
        /// in one pair separated by ";", as in "Excel|*.xls;*.xlsx". An odd number of parts makes
        /// the setter throw ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFilter(object dialog, object filter)
        {
            ((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
        }
        #endregion

        #region internal static System.Windows.Forms.DialogResult ShowCommonDialog(object dialog)
        /// <summary>
        /// Shows any common dialog modally. The result is OK when the user confirms and Cancel when
        /// they close or cancel it, so the selected file name should be read only after OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowCommonDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }
        #endregion

        #region internal static dynamic GetSelectedFileName(object dialog)
        /// <summary>
        /// Returns the full path of the chosen file. It is an empty string when nothing has been
        /// chosen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSelectedFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }
        #endregion

        #region internal static dynamic GetNewLine()
        /// <summary>
        /// On Windows this is "\r\n". It is used to break multi-line message text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetNewLine()
        {
            return System.Environment.NewLine;
        }
        #endregion

        #region internal static object ConcatStrings(object first, object second, object third)
        /// <summary>
        /// Joins three strings in order, treating any null as empty. For example, "a", NewLine and
        /// "b" give "a\r\nb".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            return System.String.Concat((System.String)first, (System.String)second, (System.String)third);
        }
        #endregion

        #region internal static System.Windows.Forms.DialogResult ShowMessageBoxWithDefault(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        /// <summary>
        /// Shows a DevExpress message box and returns the button pressed. defaultButton sets which
        /// button Enter activates, so with YesNo and Button2 a stray Enter answers No.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBoxWithDefault(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            return ((DevExpress.XtraEditors.XtraMessageBox.Show((System.String)text, (System.String)caption, buttons, icon, defaultButton)));
        }
        #endregion

        #region internal static void DisposeObject(object disposable)
        /// <summary>
        /// Calls Dispose through IDisposable. A null argument throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }
        #endregion

        #region internal static System.DateTime GetCurrentTime()
        /// <summary>
        /// Returns local wall-clock time with DateTimeKind.Local. Subtracting two readings gives an
        /// elapsed TimeSpan, which is thrown off if the clock changes between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetCurrentTime()
        {
            return System.DateTime.Now;
        }
        #endregion

        #region internal static object TrimString(object value)
        /// <summary>
        /// Removes leading and trailing white space, including tabs and line breaks. A null value
        /// throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object value)
        {
            return ((System.String)value).Trim();
        }
        #endregion

        #region internal static bool IsStringNullOrEmpty(object value)
        /// <summary>
        /// A string of spaces is neither null nor empty, so "  " returns false here. Trimming first
        /// with TrimString is needed to treat blank cells as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringNullOrEmpty(object value)
        {
            return System.String.IsNullOrEmpty((System.String)value);
        }
        #endregion

        #region internal static bool FileExists(object path)
        /// <summary>
        /// Never throws. It returns false for null, an empty or malformed path, a directory, or a
        /// file the process cannot see.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((System.String)path);
        }
        #endregion

        #region internal static bool IsSplashVisible(object manager)
        /// <summary>
        /// Reports whether this manager currently shows its splash or wait form. Checking it before
        /// ShowWaitFormAction keeps a second show from being requested while one is open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSplashVisible(object manager)
        {
            return ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).IsSplashFormVisible;
        }
        #endregion

        #region internal static void ShowWaitFormAction(object manager)
        /// <summary>
        /// Opens the manager's wait form. It stays up until CloseWaitFormAction is called on the
        /// same manager, so every path after this call, including errors, needs a matching close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowWaitFormAction(object manager)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).ShowWaitForm();
        }
        #endregion

        #region internal static void SetWaitFormCaptionText(object manager, object caption)
        /// <summary>
        /// Changes the caption on the wait form that is already showing. It only has a visible
        /// effect between ShowWaitFormAction and CloseWaitFormAction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWaitFormCaptionText(object manager, object caption)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).SetWaitFormCaption((System.String)caption);
        }
        #endregion

        #region internal static void ProcessPendingEvents()
        /// <summary>
        /// Runs all queued window messages before returning, so wait-form text and progress repaint
        /// during a long loop on the UI thread. Clicks and key presses queued meanwhile are also
        /// handled, so event handlers can run inside the loop that called this.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessPendingEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion

        #region internal static dynamic GetDataTableRows(object table)
        /// <summary>
        /// Returns the row collection of the table. GetCollectionCount and
        /// GetDataCollectionEnumerator accept it directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDataTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }
        #endregion

        #region internal static int GetCollectionCount(object collection)
        /// <summary>
        /// InternalDataCollectionBase is the shared base of DataRowCollection and
        /// DataColumnCollection, so the same helper counts rows or columns. A table read with no
        /// data rows gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }
        #endregion

        #region internal static void SetWaitFormDescriptionText(object manager, object description)
        /// <summary>
        /// Sets the second, smaller line of text on the open wait form, such as a row counter
        /// during import.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWaitFormDescriptionText(object manager, object description)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).SetWaitFormDescription((System.String)description);
        }
        #endregion

        #region internal static object LoadExcelAsDataTable(object fileName, int sheetIndex, int headerRowIndex)
        /// <summary>
        /// Forwards the path, sheet index and header row index to Excel.ExcelToDataTable and
        /// returns the resulting table typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadExcelAsDataTable(object fileName, int sheetIndex, int headerRowIndex)
        {
            return DRARELOR.WayBill.Utilities.ExcelHelper.ExcelToDataTableSheetIndex((System.String)fileName, sheetIndex, headerRowIndex);
        }
        #endregion

        #region internal static dynamic GetDataTableColumns(object table)
        /// <summary>
        /// Returns the column collection of the table. GetDataColumnByIndex and GetCollectionCount
        /// accept it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDataTableColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }
        #endregion

        #region internal static void CloseWaitFormAction(object manager)
        /// <summary>
        /// Closes the wait form opened by ShowWaitFormAction on the same manager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseWaitFormAction(object manager)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).CloseWaitForm();
        }
        #endregion

        #region internal static System.Windows.Forms.DialogResult ShowMessageBoxWithIcon(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        /// <summary>
        /// Same as ShowMessageBoxWithDefault without a default-button argument, so the first button
        /// is the default one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBoxWithIcon(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            return ((DevExpress.XtraEditors.XtraMessageBox.Show((System.String)text, (System.String)caption, buttons, icon)));
        }
        #endregion

        #region internal static dynamic GetDataColumnByIndex(object columns, int index)
        /// <summary>
        /// Index is zero-based, so a sheet with 5 columns accepts 0 to 4. Any other index throws
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDataColumnByIndex(object columns, int index)
        {
            return ((System.Data.DataColumnCollection)columns)[index];
        }
        #endregion

        #region internal static dynamic GetDataColumnCaption(object column)
        /// <summary>
        /// Caption falls back to ColumnName when no caption was set, so it holds the header text
        /// read for that column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDataColumnCaption(object column)
        {
            return ((System.Data.DataColumn)column).Caption;
        }
        #endregion

        #region internal static bool AreStringsNotEqual(object left, object right)
        /// <summary>
        /// Ordinal, case-sensitive inequality of string values, the exact negation of
        /// AreStringsEqual.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsNotEqual(object left, object right)
        {
            return (System.String)left != (System.String)right;
        }
        #endregion

        #region internal static void SetControlEnabled(object control, bool enabled)
        /// <summary>
        /// Disabling a container also blocks input to every control inside it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }
        #endregion

        #region internal static void ClearErrorList(object errors)
        /// <summary>
        /// Empties the error list in place. The same list instance stays shared with anyone holding
        /// it, and its capacity is kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearErrorList(object errors)
        {
            ((System.Collections.Generic.List<DRARELOR.WayBill.Model.ApplicationErrorInfo>)errors).Clear();
        }
        #endregion

        #region internal static dynamic GetDataCollectionEnumerator(object collection)
        /// <summary>
        /// Returns a non-generic enumerator positioned before the first item. MoveNextItem must
        /// return true before GetEnumeratorCurrent is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDataCollectionEnumerator(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }
        #endregion

        #region internal static dynamic GetEnumeratorCurrent(object enumerator)
        /// <summary>
        /// Returns the item at the enumerator's current position, typed as object, so a row has to
        /// be cast back to DataRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        #endregion

        #region internal static dynamic GetDataRowValue(object row, int columnIndex)
        /// <summary>
        /// An empty spreadsheet cell comes back as DBNull.Value, not null. Casting that straight to
        /// string throws, while calling ToString on it gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDataRowValue(object row, int columnIndex)
        {
            return ((System.Data.DataRow)row)[columnIndex];
        }
        #endregion

        #region internal static object ReplaceString(object value, object oldValue, object newValue)
        /// <summary>
        /// Replaces every occurrence with ordinal, case-sensitive matching. For example, "138-0000"
        /// with "-" and "" gives "1380000". An empty oldValue throws ArgumentException, and a null
        /// newValue removes the matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object value, object oldValue, object newValue)
        {
            return ((System.String)value).Replace((System.String)oldValue, (System.String)newValue);
        }
        #endregion

        #region internal static bool MoveNextItem(object enumerator)
        /// <summary>
        /// Advances the enumerator and returns false once the last item has been passed. A loop
        /// stops on the first false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        #endregion

        #region internal static int GetStringListCount(object list)
        /// <summary>
        /// Counts the items of a string list. A null list throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list)
        {
            return ((System.Collections.Generic.List<System.String>)list).Count;
        }
        #endregion

        #region internal static dynamic GetMobileBillRule()
        /// <summary>
        /// This helper and the seven below each return the matching BillHelper rule unchanged,
        /// typed as object. They take no arguments and hold no state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetMobileBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetMobileRule();
        }
        #endregion

        #region internal static dynamic GetPhoneBillRule()
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetPhoneBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetPhoneRule();
        }
        #endregion

        #region internal static dynamic GetToBillRule()
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetToBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetToBillRule();
        }
        #endregion

        #region internal static dynamic GetGoodsPayBillRule()
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetGoodsPayBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetGoodsPayBillRule();
        }
        #endregion

        #region internal static dynamic GetBillRule()
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetBillRule();
        }
        #endregion

        #region internal static dynamic GetDangDangBillRule()
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDangDangBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetDangDangBillRule();
        }
        #endregion

        #region internal static dynamic GetReturnBillRule()
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetReturnBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetReturnBillRule();
        }
        #endregion

        #region internal static dynamic GetElecBillRule()
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetElecBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetElecBillRule();
        }
        #endregion

        #region internal static dynamic GetUserCenterDbConnection()
        /// <summary>
        /// Reads the static BaseSystemInfo.UserCenterDbConnection at each call, so the current
        /// value is returned rather than one captured earlier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetUserCenterDbConnection()
        {
            return DotNet.Utilities.BaseSystemInfo.UserCenterDbConnection;
        }
        #endregion

        #region internal static dynamic GetCurrentUserInfo()
        /// <summary>
        /// Reads the static BaseSystemInfo.UserInfo at each call, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetCurrentUserInfo()
        {
            return DotNet.Utilities.BaseSystemInfo.UserInfo;
        }
        #endregion

        #region internal static int GetErrorCount(object errors)
        /// <summary>
        /// Counts the collected errors. A result of 0 after validation means none were recorded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetErrorCount(object errors)
        {
            return ((System.Collections.Generic.List<DRARELOR.WayBill.Model.ApplicationErrorInfo>)errors).Count;
        }
        #endregion

        #region internal static object FormatStringThreeArgs(object format, object arg0, object arg1, object arg2)
        /// <summary>
        /// Fills {0}, {1} and {2} in the current culture. For example, "{0}: {1} of {2}" with
        /// "row", 3 and 10 gives "row: 3 of 10". A higher placeholder index throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatStringThreeArgs(object format, object arg0, object arg1, object arg2)
        {
            return System.String.Format((System.String)format, arg0, arg1, arg2);
        }
        #endregion

        #region internal static void SetErrorBillCode(object errorInfo, object billCode)
        /// <summary>
        /// Stores the bill code on an error entry so the error can be traced to its waybill.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetErrorBillCode(object errorInfo, object billCode)
        {
            ((DRARELOR.WayBill.Model.ApplicationErrorInfo)errorInfo).BillCode = (string)billCode;
        }
        #endregion

        #region internal static void SetErrorInfoText(object errorInfo, object text)
        /// <summary>
        /// Stores the message text on the same kind of error entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetErrorInfoText(object errorInfo, object text)
        {
            ((DRARELOR.WayBill.Model.ApplicationErrorInfo)errorInfo).ErrorInfo = (string)text;
        }
        #endregion

        #region internal static bool IsRegexMatch(object input, object pattern)
        /// <summary>
        /// IsMatch succeeds when the pattern matches anywhere in the input unless it is anchored
        /// with ^ and $. For example, \d{12} also matches "A123456789012B". A null input or pattern
        /// throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRegexMatch(object input, object pattern)
        {
            return System.Text.RegularExpressions.Regex.IsMatch((string)input, (string)pattern);
        }
        #endregion

        #region internal static bool IsElecBill(object billCode)
        /// <summary>
        /// Forwards the code, cast to string, to BillHelper.IsElecBillInternal and returns its
        /// answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsElecBill(object billCode)
        {
            return DRARELOR.WayBill.Utilities.BillHelper.IsElecBillInternal((string)billCode);
        }
        #endregion

        #region internal static dynamic GetLocalBillsByCodes(object billCodes)
        /// <summary>
        /// The argument must be a string array. Any other collection type fails at the cast with
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetLocalBillsByCodes(object billCodes)
        {
            return DRARELOR.WayBill.Utilities.CommonValidate.GetLocalBillByCode((string[])billCodes);
        }
        #endregion

        #region internal static void SetBillCodeValue(object bill, object billCode)
        /// <summary>
        /// Writes the bill code onto the bill entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillCodeValue(object bill, object billCode)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).BILL_CODE = (string)billCode;
        }
        #endregion

        #region internal static bool IsCheckEditChecked(object checkEdit)
        /// <summary>
        /// Reads the check box state. Only true counts as checked, so an unchecked box gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckEditChecked(object checkEdit)
        {
            return ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked;
        }
        #endregion

        #region internal static dynamic GetTaoBaoByBillCode(object billCode)
        /// <summary>
        /// Forwards the bill code to CommonValidate.GetTaoBaoByBillCode and returns the order
        /// entity it gives, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTaoBaoByBillCode(object billCode)
        {
            return DRARELOR.WayBill.Utilities.CommonValidate.GetTaoBaoByBillCode((string)billCode);
        }
        #endregion

        #region internal static dynamic GetTaoBaoName(object taoBaoBill)
        /// <summary>
        /// This and the following getters read one field of the online-shop order entity. Each
        /// setter writes one sender field of the bill, so a field is copied by pairing a getter
        /// with a setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTaoBaoName(object taoBaoBill)
        {
            return ((DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity)taoBaoBill).NAME;
        }
        #endregion

        #region internal static void SetSendMan(object bill, object sendMan)
        /// <summary>
        /// Assigns the sender name. The value must be a string or null, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendMan(object bill, object sendMan)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_MAN = (string)sendMan;
        }
        #endregion

        #region internal static int GetStringLength(object value)
        /// <summary>
        /// Counts UTF-16 code units, so each common Chinese character counts as 1 and "张三" has
        /// length 2. A null value throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object value)
        {
            return ((System.String)value).Length;
        }
        #endregion

        #region internal static object FormatStringTwoArgs(object format, object arg0, object arg1)
        /// <summary>
        /// Fills {0} and {1} in the current culture. A format that refers to {2} throws
        /// FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatStringTwoArgs(object format, object arg0, object arg1)
        {
            return System.String.Format((System.String)format, arg0, arg1);
        }
        #endregion

        #region internal static dynamic GetTaoBaoMobile(object taoBaoBill)
        /// <summary>
        /// Reads the order's mobile number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTaoBaoMobile(object taoBaoBill)
        {
            return ((DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity)taoBaoBill).MOBILE;
        }
        #endregion

        #region internal static dynamic GetTaoBaoPhone(object taoBaoBill)
        /// <summary>
        /// Reads the order's fixed-line phone number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTaoBaoPhone(object taoBaoBill)
        {
            return ((DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity)taoBaoBill).PHONE;
        }
        #endregion

        #region internal static void SetSendPhone(object bill, object sendPhone)
        /// <summary>
        /// Overwrites the bill's sender phone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendPhone(object bill, object sendPhone)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PHONE = (string)sendPhone;
        }
        #endregion

        #region internal static dynamic GetSendPhone(object bill)
        /// <summary>
        /// Reads back the bill's sender phone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSendPhone(object bill)
        {
            return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PHONE;
        }
        #endregion

        #region internal static dynamic GetTaoBaoProvince(object taoBaoBill)
        /// <summary>
        /// Reads the province field PROV of the order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTaoBaoProvince(object taoBaoBill)
        {
            return ((DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity)taoBaoBill).PROV;
        }
        #endregion

        #region internal static void SetSendProvince(object bill, object sendProvince)
        /// <summary>
        /// Overwrites the bill's sender province.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendProvince(object bill, object sendProvince)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PROVINCE = (string)sendProvince;
        }
        #endregion

        #region internal static object SplitString(object value, object separators)
        /// <summary>
        /// Empty entries are kept, so "a,,b" split on ',' gives three items with an empty middle
        /// one. A null or empty separator array splits on white space instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object value, object separators)
        {
            return ((System.String)value).Split((char[])separators);
        }
        #endregion

        #region internal static dynamic GetSendProvince(object bill)
        /// <summary>
        /// Reads back the bill's sender province.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSendProvince(object bill)
        {
            return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PROVINCE;
        }
        #endregion

        #region internal static dynamic GetTaoBaoCity(object taoBaoBill)
        /// <summary>
        /// Reads the order's city.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTaoBaoCity(object taoBaoBill)
        {
            return ((DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity)taoBaoBill).CITY;
        }
        #endregion

        #region internal static void SetSendCity(object bill, object sendCity)
        /// <summary>
        /// Overwrites the bill's sender city.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendCity(object bill, object sendCity)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_CITY = (string)sendCity;
        }
        #endregion

        #region internal static dynamic GetTaoBaoCounty(object taoBaoBill)
        /// <summary>
        /// Reads the order's county.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTaoBaoCounty(object taoBaoBill)
        {
            return ((DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity)taoBaoBill).COUNTY;
        }
        #endregion

        #region internal static dynamic GetSendCity(object bill)
        /// <summary>
        /// Reads back the bill's sender city.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSendCity(object bill)
        {
            return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_CITY;
        }
        #endregion

        #region internal static void SetSendCounty(object bill, object sendCounty)
        /// <summary>
        /// Overwrites the bill's sender county.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendCounty(object bill, object sendCounty)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_COUNTY = (string)sendCounty;
        }
        #endregion

        #region internal static dynamic GetTaoBaoAddress(object taoBaoBill)
        /// <summary>
        /// Reads the order's detailed address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTaoBaoAddress(object taoBaoBill)
        {
            return ((DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity)taoBaoBill).ADDRESS;
        }
        #endregion

        #region internal static object SubstringValue(object value, int startIndex, int length)
        /// <summary>
        /// Requires startIndex + length to be no more than the string length. For example, "ABCDEF"
        /// with 0 and 3 gives "ABC", while 0 and 7 throws ArgumentOutOfRangeException, so the
        /// length should be checked with GetStringLength first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringValue(object value, int startIndex, int length)
        {
            return ((System.String)value).Substring(startIndex, length);
        }
        #endregion

        #region internal static void SetLoadDeparture(object bill, object loadDeparture)
        /// <summary>
        /// Overwrites the bill's LOAD_DEPARTURE field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLoadDeparture(object bill, object loadDeparture)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).LOAD_DEPARTURE = (string)loadDeparture;
        }
        #endregion

        #region internal static dynamic GetSendCounty(object bill)
        /// <summary>
        /// Reads back the bill's sender county.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSendCounty(object bill)
        {
            return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_COUNTY;
        }
        #endregion

        #region internal static dynamic GetLoadDeparture(object bill)
        /// <summary>
        /// Reads back the bill's LOAD_DEPARTURE field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetLoadDeparture(object bill)
        {
            return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).LOAD_DEPARTURE;
        }
        #endregion

        #endregion
        #endregion
    }
}
