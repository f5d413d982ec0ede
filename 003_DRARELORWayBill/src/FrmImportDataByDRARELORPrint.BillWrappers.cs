/*
 * Gives the import-and-print form a set of static, untyped entry points. Each one takes its
 * arguments as object, casts them to the one type it expects, and then does a single thing: a
 * field read or write, a comparison, or one library call. The target types include the waybill
 * entity, the message entity, user info, the grid, a thread and a table. Bill setters fill sender,
 * receiver, creator and site fields and their region IDs, and message setters stamp the code,
 * creator and time. A built message is then attached to an extended bill through
 * SetDrarelorBillMessage. Every cast throws InvalidCastException when an argument is of another
 * type, so callers must pass exactly what each helper expects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : BaseForm
    {
        internal static dynamic GetReceiveCity(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_CITY;
        }

        /// <summary>
        /// A null value passes the (string) cast and clears the county, while a non-string value
        /// throws before anything is written. The other string setters behave the same way.
        /// </summary>
        internal static void SetReceiveCounty(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_COUNTY = (string)value;
        }

        internal static dynamic GetReceiveCounty(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_COUNTY;
        }

        internal static dynamic GetLoadDestination(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).LOAD_DESTINATION;
        }

        internal static void SetReceiveAddress(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_ADDRESS = (string)value;
        }

        internal static void SetGoodsName(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).GOODS_NAME = (string)value;
        }

        internal static dynamic GetSendMan(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).SEND_MAN;
        }

        /// <summary>
        /// Reads the current checked flag of a DevExpress CheckEdit, so the result follows whatever
        /// the user last toggled.
        /// </summary>
        internal static bool GetIsChecked(object checkEdit)
        {
            return ((CheckEdit)checkEdit).Checked;
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive search, so "ABC" contains "B" but not "b". A null text
        /// throws NullReferenceException and a null value throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        internal static dynamic GetSendPhone(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).SEND_PHONE;
        }

        internal static bool IsNumericValue(object value)
        {
            return ValidateUtil.IsNumeric(value);
        }

        /// <summary>
        /// Unlike IsNumericValue and IsDoubleValue, this helper casts to string first, so a boxed
        /// number such as 5 throws InvalidCastException instead of being checked.
        /// </summary>
        internal static bool IsIntValue(object value)
        {
            return ValidateUtil.IsInt((string)value);
        }

        internal static bool IsDoubleValue(object value)
        {
            return ValidateUtil.IsDouble(value);
        }

        /// <summary>
        /// The regex arrives already built, so its pattern and options come from the caller. A null
        /// input throws ArgumentNullException.
        /// </summary>
        internal static bool RegexIsMatch(object regex, object input)
        {
            return ((Regex)regex).IsMatch((string)input);
        }

        internal static dynamic GetReceiveMan(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_MAN;
        }

        internal static dynamic GetReceivePhone(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_PHONE;
        }

        internal static dynamic GetGoodsName(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).GOODS_NAME;
        }

        /// <summary>
        /// LessThanDecimal, GreaterThanDecimal, LessOrEqualDecimal and EqualsDecimal compare exact
        /// decimal values with no tolerance, so 0.1m + 0.2m equals 0.3m.
        /// </summary>
        internal static bool LessThanDecimal(decimal left, decimal right)
        {
            return left < right;
        }

        internal static bool GreaterThanDecimal(decimal left, decimal right)
        {
            return left > right;
        }

        /// <summary>
        /// The digit count is passed unchanged to ToolHelper.Round, which does all of the rounding.
        /// </summary>
        internal static decimal RoundDecimal(decimal sourceNum, int toRemainIndex)
        {
            return ToolHelper.Round(sourceNum, toRemainIndex);
        }

        /// <summary>
        /// Widens implicitly from int to decimal, so every int value converts exactly.
        /// </summary>
        internal static decimal IntToDecimal(int value)
        {
            return value;
        }

        internal static bool LessOrEqualDecimal(decimal left, decimal right)
        {
            return left <= right;
        }

        /// <summary>
        /// Convert.ToDecimal on a string parses with the current culture and returns 0 for a null
        /// string. Text such as "12a" throws FormatException, and a non-string argument fails at
        /// the cast first.
        /// </summary>
        internal static decimal ParseDecimal(object value)
        {
            return Convert.ToDecimal((string)value);
        }

        internal static decimal MultiplyDecimal(decimal left, decimal right)
        {
            return left * right;
        }

        /// <summary>
        /// Convert.ToDecimal on an object accepts any IConvertible, such as int, double or a
        /// numeric string, and returns 0 for null. DBNull.Value throws InvalidCastException.
        /// </summary>
        internal static decimal ToDecimalValue(object value)
        {
            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// Joins the array elements with no separator and treats null elements as empty, so {"A",
        /// null, "B"} gives "AB".
        /// </summary>
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// The table and the area string go straight to
        /// GridLookUpEditHelper.FilterGoodsPaymentArea, and whatever that returns is passed back
        /// unchanged.
        /// </summary>
        internal static object FilterPaymentAreaRows(object table, object area)
        {
            return GridLookUpEditHelper.FilterGoodsPaymentArea((DataTable)table, (string)area);
        }

        internal static void SetSendDate(object bill, DateTime value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_DATE = value;
        }

        internal static dynamic GetCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static void SetSendSite(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE = (string)value;
        }

        internal static dynamic GetCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        internal static void SetSendSiteId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE_ID = value;
        }

        internal static void SetCustomer(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CUSTOMER = (string)value;
        }

        internal static void SetTakeMan(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).TAKE_MAN = (string)value;
        }

        /// <summary>
        /// Null operands count as empty, so "A" joined with null gives "A".
        /// </summary>
        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetRemark(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).REMARK = (string)value;
        }

        internal static dynamic GetUserName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).UserName;
        }

        internal static void SetCreateUserName(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CREATEUSERNAME = (string)value;
        }

        internal static dynamic GetCompanyCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyCode;
        }

        internal static void SetCreateSite(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CREATESITE = (string)value;
        }

        internal static void SetCreateOn(object bill, DateTime value)
        {
            ((DRARELOR_BILLEntity)bill).CreateOn = value;
        }

        internal static void SetSendProviId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_PROVI_ID = value;
        }

        internal static void SetSendCouId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_COU_ID = value;
        }

        internal static void SetSendCityId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_CITY_ID = value;
        }

        internal static void SetReceiveProviId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_PROVI_ID = value;
        }

        internal static void SetReceiveCityId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_CITY_ID = value;
        }

        internal static void SetReceiveCouId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_COU_ID = value;
        }

        internal static dynamic GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        internal static void SetCreateUserNameId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).CREATEUSERNAMEID = value;
        }

        internal static void SetCreateSiteId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).CREATESITEID = value;
        }

        internal static dynamic GetReturnBillCode(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RETURN_BILL_CODE;
        }

        internal static dynamic GetCustomer(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).CUSTOMER;
        }

        internal static void SetPaymentType(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).PAYMENT_TYPE = (string)value;
        }

        internal static void SetMessageBillCode(object message, object value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)message).BILL_CODE = (string)value;
        }

        internal static void SetMessageCreateUserName(object message, object value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)message).CREATEUSERNAME = (string)value;
        }

        internal static void SetMessageCreateSite(object message, object value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)message).CREATESITE = (string)value;
        }

        internal static void SetMessageCreateOn(object message, DateTime value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)message).CreateOn = value;
        }

        internal static bool EqualsDecimal(decimal left, decimal right)
        {
            return left == right;
        }

        /// <summary>
        /// Links the message entity to the bill, so the two travel together. The bill must be an
        /// DRARELOR_BILLEntityExtend, not just the base entity type.
        /// </summary>
        internal static void SetDrarelorBillMessage(object bill, object message)
        {
            ((DRARELOR_BILLEntityExtend)bill).DrarelorBillMessage = (DRARELOR_BILL_MESSAGEEntity)message;
        }

        /// <summary>
        /// Only a List&lt;DRARELOR_BILLEntityExtend&gt; is accepted. Other collections, including
        /// lists of the base bill entity, throw at the cast.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<DRARELOR_BILLEntityExtend>)list).Count;
        }

        /// <summary>
        /// Assigning a new source makes the grid rebind and redraw from it, and null empties the
        /// grid.
        /// </summary>
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((GridControl)grid).DataSource = dataSource;
        }

        /// <summary>
        /// Focuses the view's last row, so it works on whatever rows the view currently holds.
        /// </summary>
        internal static void MoveToLastRow(object view)
        {
            ((ColumnView)view).MoveLast();
        }

        /// <summary>
        /// CeilingValue and ToInt32Value are used together to round up to a whole count, for
        /// example 2.1 becomes 3.0 and then 3. Convert.ToInt32 rounds half to even, but that never
        /// matters after Ceiling, and values outside the int range throw OverflowException.
        /// </summary>
        internal static double CeilingValue(double value)
        {
            return Math.Ceiling(value);
        }

        internal static int ToInt32Value(double value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// The args array fills the numbered placeholders, so "{0} of {1}" with {3, 5} gives "3 of
        /// 5". A placeholder index beyond the array length throws FormatException.
        /// </summary>
        internal static object FormatString(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        /// <summary>
        /// Calls GetImportState on the BillCheckWorker and returns its result without inspecting it.
        /// </summary>
        internal static object GetWorkerImportState(object worker)
        {
            return ((BillCheckWorker)worker).GetImportState();
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control and blocks the
        /// caller until it finishes. It returns the delegate's return value, and exceptions thrown
        /// inside the delegate come back to the caller.
        /// </summary>
        internal static object InvokeOnControl(object control, object method, object args)
        {
            return ((Control)control).Invoke((Delegate)method, (object[])args);
        }

        /// <summary>
        /// Looks up the column by name, which throws ArgumentException if the table has no such
        /// column. A stored null comes back as DBNull.Value, not as null.
        /// </summary>
        internal static dynamic GetRowField(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        internal static dynamic GetTableName(object table)
        {
            return ((DataTable)table).TableName;
        }

        internal static dynamic GetErrorInfo(object errorInfo)
        {
            return ((ApplicationErrorInfo)errorInfo).ErrorInfo;
        }

        internal static dynamic GetStackTrace(object exception)
        {
            return ((Exception)exception).StackTrace;
        }

        /// <summary>
        /// Passes the message text straight to the given PictureLogHelper instance.
        /// </summary>
        internal static void WritePictureLog(object logHelper, object message)
        {
            ((PictureLogHelper)logHelper).WriteLog((string)message);
        }

        /// <summary>
        /// Releases a lock taken with Monitor.Enter. The calling thread must hold that lock, or
        /// Monitor.Exit throws SynchronizationLockException.
        /// </summary>
        internal static void ExitMonitor(object lockObject)
        {
            Monitor.Exit(lockObject);
        }

        /// <summary>
        /// Valid indexes run from 0 to Count - 1, and anything else throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static dynamic GetRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// DataRowCollection.Remove takes the row out of the table outright instead of marking it
        /// deleted. Any index held by a caller that is walking the same collection shifts down by
        /// one after the removal.
        /// </summary>
        internal static void RemoveDataRow(object rows, object row)
        {
            ((DataRowCollection)rows).Remove((DataRow)row);
        }

        /// <summary>
        /// Takes one summary item by index from a column's summary collection, so its display
        /// format can then be changed through SetSummaryDisplayFormat.
        /// </summary>
        internal static dynamic GetSummaryItemAt(object summaryItems, int index)
        {
            return ((GridColumnSummaryItemCollection)summaryItems)[index];
        }

        /// <summary>
        /// Counts the rows the view currently shows, so filtering or grouping changes the number.
        /// </summary>
        internal static int GetRowCount(object view)
        {
            return ((BaseView)view).RowCount;
        }

        internal static void SetSummaryDisplayFormat(object summaryItem, object format)
        {
            ((GridSummaryItem)summaryItem).DisplayFormat = (string)format;
        }

        /// <summary>
        /// Blocks the calling thread for the given number of milliseconds. Called on the UI thread,
        /// it freezes the form for that long.
        /// </summary>
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Shows the form without blocking, with the given window as its owner, so the form stays
        /// in front of that owner.
        /// </summary>
        internal static void ShowFormWithOwner(object form, object owner)
        {
            ((Form)form).Show((IWin32Window)owner);
        }

        /// <summary>
        /// Yields left minus right, which is negative when left is earlier. For example, 10:05
        /// minus 10:00 gives five minutes.
        /// </summary>
        internal static TimeSpan SubtractDateTimes(DateTime left, DateTime right)
        {
            return left - right;
        }

        internal static int GetHashtableCount(object table)
        {
            return ((Hashtable)table).Count;
        }

        /// <summary>
        /// Returns the table's live values collection in no guaranteed order, so any later change
        /// to the table affects it.
        /// </summary>
        internal static dynamic GetHashtableValues(object table)
        {
            return ((Hashtable)table).Values;
        }

        internal static dynamic GetEnumeratorOf(object enumerable)
        {
            return ((IEnumerable)enumerable).GetEnumerator();
        }

        /// <summary>
        /// Calls GetCheckThread on the BillCheckWorker and returns its result as it is.
        /// </summary>
        internal static dynamic GetWorkerCheckThread(object worker)
        {
            return ((BillCheckWorker)worker).GetCheckThread();
        }

        /// <summary>
        /// ThreadState is a flags value, so a thread can report several states at once, such as
        /// Background together with WaitSleepJoin. Test for one state with a bitwise AND, not with
        /// equality.
        /// </summary>
        internal static System.Threading.ThreadState GetThreadState(object thread)
        {
            return ((Thread)thread).ThreadState;
        }

        /// <summary>
        /// The target thread receives ThreadInterruptedException only when it next blocks in Sleep,
        /// Wait or Join. If it never blocks, nothing happens.
        /// </summary>
        internal static void InterruptThread(object thread)
        {
            ((Thread)thread).Interrupt();
        }

        /// <summary>
        /// Raises ThreadAbortException inside the target thread, and that exception runs its
        /// finally blocks.
        /// </summary>
        internal static void AbortThread(object thread)
        {
            ((Thread)thread).Abort();
        }

        internal static void ClearHashtable(object table)
        {
            ((Hashtable)table).Clear();
        }

        /// <summary>
        /// The path string is passed on unchanged to CommonValidate.SaveDefaultExcelPath.
        /// </summary>
        internal static void SaveDefaultExcelPath(object path)
        {
            CommonValidate.SaveDefaultExcelPath((string)path);
        }

        /// <summary>
        /// Close raises FormClosing first, and a handler that sets Cancel to true through SetCancel
        /// keeps the form open.
        /// </summary>
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static void SetCancel(object eventArgs, bool cancel)
        {
            ((CancelEventArgs)eventArgs).Cancel = cancel;
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting any value other than None closes the dialog and
        /// makes ShowDialog return that value.
        /// </summary>
        internal static void SetDialogResult(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        /// <summary>
        /// In .NET Framework, Process.Start with a single file name uses the shell, so a document
        /// path opens in its associated application. It may return null when no new process is
        /// started.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return System.Diagnostics.Process.Start((string)fileName);
        }

        internal static dynamic GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Shows a modal DevExpress message box with only an OK button and returns the button the
        /// user pressed.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text)
        {
            return XtraMessageBox.Show((string)text);
        }

        internal static dynamic GetCustomDrawAppearance(object eventArgs)
        {
            return ((CustomDrawEventArgs)eventArgs).Appearance;
        }

        internal static dynamic GetTextOptions(object appearance)
        {
            return ((AppearanceObject)appearance).TextOptions;
        }

        internal static void SetHorizontalAlignment(object textOptions, HorzAlignment alignment)
        {
            ((TextOptions)textOptions).HAlignment = alignment;
        }

        internal static dynamic GetRowIndicatorInfo(object eventArgs)
        {
            return ((RowIndicatorCustomDrawEventArgs)eventArgs).Info;
        }

        /// <summary>
        /// True only for the indicator cell of a row, and false for other indicator parts such as
        /// the column header corner.
        /// </summary>
        internal static bool GetIsRowIndicator(object info)
        {
            return ((IndicatorObjectInfoArgs)info).IsRowIndicator;
        }

        /// <summary>
        /// Data rows have handles from 0 upward, while group rows and special rows get negative
        /// handles, so a handle cannot be used as a row number without checking.
        /// </summary>
        internal static int GetRowHandle(object eventArgs)
        {
            return ((RowObjectCustomDrawEventArgs)eventArgs).RowHandle;
        }

        /// <summary>
        /// Replaces the text painted in the indicator cell for this draw pass only. It has to be
        /// set again on every custom-draw event.
        /// </summary>
        internal static void SetIndicatorDisplayText(object info, object text)
        {
            ((IndicatorObjectInfoArgs)info).DisplayText = (string)text;
        }

        internal static dynamic GetStyleAppearance(object info)
        {
            return ((StyleObjectInfoArgs)info).Appearance;
        }

        internal static Color GetAntiqueWhiteColor()
        {
            return Color.AntiqueWhite;
        }

        /// <summary>
        /// Changes the background of the appearance passed in. In a custom-draw handler this colors
        /// only the element being painted.
        /// </summary>
        internal static void SetBackColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).BackColor = color;
        }

        /// <summary>
        /// Each operand is converted with ToString and nulls count as empty, so 5 joined with "kg"
        /// gives "5kg".
        /// </summary>
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Passing true releases managed components as well as unmanaged resources, so the form
        /// cannot be shown again afterwards.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            if (disposing) ((System.ComponentModel.Component)form).Dispose(); // Form.Dispose(bool) is protected; the public Dispose() disposes the same way
        }
    }
}
