/*
 * Gives the import form small static adapters: each takes loosely typed object arguments, casts
 * them to a WinForms, DevExpress, entity or business type, and makes one property access or call.
 * Entity getters and setters move single fields between TAB_TAOBAO_BILLEntity, DRARELOR_BILLEntity
 * and ApplicationErrorInfo objects, while the UI adapters drive grids, bars, progress bars,
 * tooltips and message boxes. The adapters keep no state of their own. A wrong runtime type throws
 * InvalidCastException at the cast, and a null target throws NullReferenceException on member
 * access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入淘宝订单
    /// </summary>
    public partial class FrmImportTaoBaoData : BaseForm
    {
        /// <summary>
        /// Subscribes to Form.Load; handler must really be an EventHandler, and Load fires once
        /// before the form is first shown, so subscribing later has no effect.
        /// </summary>
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void SetComboSelectedIndex(object comboBox, int index)
        {
            ((ComboBoxEdit)comboBox).SelectedIndex = index;
        }

        /// <summary>
        /// Returns whatever BaseForm.CheckInput reports, with no validation of its own.
        /// </summary>
        internal static bool ValidateFormInput(object form)
        {
            return ((BaseForm)form).CheckInput();
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Forwards both flags to StringUtil.SplitMobile unchanged and returns its result as
        /// object.
        /// </summary>
        internal static object SplitMobileNumbers(object mobile, bool first, bool second)
        {
            return StringUtil.SplitMobile((string)mobile, first, second);
        }

        /// <summary>
        /// Counts entries in a List&lt;string&gt;; any other list type fails the cast.
        /// </summary>
        internal static int CountStringList(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static void SetBarItemEnabled(object barItem, bool enabled)
        {
            ((BarItem)barItem).Enabled = enabled;
        }

        internal static void SetProgressMaximum(object progressBar, int maximum)
        {
            ((ProgressBar)progressBar).Maximum = maximum;
        }

        /// <summary>
        /// WinForms rejects a value outside Minimum..Maximum with ArgumentOutOfRangeException, so
        /// Maximum should be set first, e.g. Maximum 10 then Value 10 is accepted.
        /// </summary>
        internal static void SetProgressValue(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Value = value;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void StartStopwatch(object stopwatch)
        {
            ((Stopwatch)stopwatch).Start();
        }

        /// <summary>
        /// Uses the current culture; "42" gives 42, while "abc" throws FormatException and null
        /// throws ArgumentNullException.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        /// <summary>
        /// Gives culture-independent formatting and parsing, so decimal separators do not follow
        /// the user's locale settings.
        /// </summary>
        internal static object GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// True for null or "", false for whitespace such as " ".
        /// </summary>
        internal static bool IsEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Returns the DialogResult of the button the user pressed, which callers compare against
        /// MessageBoxButtons choices.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Returns false when the control cannot take focus, e.g. while hidden or disabled.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// Setting Cancel to true tells the event's raiser to abort the pending action; in a
        /// Validating handler it keeps focus on the control.
        /// </summary>
        internal static void SetCancelFlag(object e, bool cancel)
        {
            ((CancelEventArgs)e).Cancel = cancel;
        }

        /// <summary>
        /// Returns null as object when the view has no focused column.
        /// </summary>
        internal static object GetFocusedColumn(object view)
        {
            return ((ColumnView)view).FocusedColumn;
        }

        internal static object GetColumnFieldName(object column)
        {
            return ((GridColumn)column).FieldName;
        }

        /// <summary>
        /// Uses string equality: ordinal, case-sensitive, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// DevExpress row handles of data rows start at 0, while group rows and special rows use
        /// negative handles, so the value is not a display position as is.
        /// </summary>
        internal static int GetFocusedRowHandle(object view)
        {
            return ((ColumnView)view).FocusedRowHandle;
        }

        /// <summary>
        /// Returns the formatted text the grid shows for the cell, not the raw underlying value.
        /// </summary>
        internal static object GetCellDisplayText(object view, int rowHandle, object fieldName)
        {
            return ((ColumnView)view).GetRowCellDisplayText(rowHandle, (string)fieldName);
        }

        /// <summary>
        /// Casts both texts to string and hands them to ShowToolTip with the DevExpress tooltip
        /// controller.
        /// </summary>
        internal static void ShowToolTipMessage(object toolTip, object val, object tips)
        {
            ShowToolTip((ToolTipController)toolTip, (string)val, (string)tips);
        }

        /// <summary>
        /// Control.MousePosition is in screen coordinates, which matches the location ShowHint
        /// expects.
        /// </summary>
        internal static Point GetMousePosition()
        {
            return Control.MousePosition;
        }

        internal static void ShowHintAt(object toolTip, object text, object title, Point location)
        {
            ((ToolTipController)toolTip).ShowHint((string)text, (string)title, location);
        }

        internal static int GetRowCount(object view)
        {
            return ((BaseView)view).RowCount;
        }

        internal static object GetViewDataSource(object view)
        {
            return ((BaseView)view).DataSource;
        }

        /// <summary>
        /// Clears selected rows only; the focused row stays focused.
        /// </summary>
        internal static void ClearViewSelection(object view)
        {
            ((ColumnView)view).ClearSelection();
        }

        /// <summary>
        /// Returns the current value of the shared static connection on each call rather than a
        /// copy held here.
        /// </summary>
        internal static object GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }

        internal static int CountBillExtends(object list)
        {
            return ((List<DRARELOR_BILLEntityExtend>)list).Count;
        }

        /// <summary>
        /// Each entity getter returns its field boxed as object with no conversion, so null stays
        /// null.
        /// </summary>
        internal static object GetSendMan(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).SEND_MAN;
        }

        internal static object GetBillCode(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).BILL_CODE;
        }

        /// <summary>
        /// Error-info setters cast to string, so a non-string value fails before assignment.
        /// </summary>
        internal static void SetErrorBillCode(object errorInfo, object billCode)
        {
            ((ApplicationErrorInfo)errorInfo).BillCode = (string)billCode;
        }

        /// <summary>
        /// Single-argument format, e.g. "{0} bills" with 3 gives "3 bills"; a format referring to
        /// {1} throws FormatException.
        /// </summary>
        internal static object FormatText(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static void SetErrorInfo(object errorInfo, object text)
        {
            ((ApplicationErrorInfo)errorInfo).ErrorInfo = (string)text;
        }

        internal static object GetSendPhone2(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).SEND_PHONE;
        }

        internal static object GetSendProvince(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).SEND_PROVINCE;
        }

        internal static object GetSendCity2(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).SEND_CITY;
        }

        internal static object GetSendCounty(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).SEND_COUNTY;
        }

        internal static object GetLoadDeparture(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).LOAD_DEPARTURE;
        }

        internal static object GetReceiveMan(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_MAN;
        }

        internal static object GetReceivePhone(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_PHONE;
        }

        internal static object GetReceiveProvince(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_PROVINCE;
        }

        internal static object GetReceiveCity(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_CITY;
        }

        internal static object GetReceiveCounty(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RECEIVE_COUNTY;
        }

        internal static object GetLoadDestination(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).LOAD_DESTINATION;
        }

        /// <summary>
        /// Convert.ToDecimal returns 0 for null, parses strings with the current culture, and
        /// throws InvalidCastException for DBNull.
        /// </summary>
        internal static decimal ToDecimalValue(object value)
        {
            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// Strict comparison: equal values, e.g. 5 and 5, give false.
        /// </summary>
        internal static bool IsGreaterThan(decimal left, decimal right)
        {
            return left > right;
        }

        /// <summary>
        /// Null array elements count as empty text, e.g. {"A", null, "B"} gives "AB"; a null array
        /// throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        internal static object FilterGoodsByPaymentArea(object table, object area)
        {
            return GridLookUpEditHelper.FilterGoodsPaymentArea((DataTable)table, (string)area);
        }

        /// <summary>
        /// Ordinal, case-sensitive search; a null value throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// Removes leading and trailing whitespace only, e.g. "  abc " gives "abc".
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object GetBillMessage(object billExtend)
        {
            return ((DRARELOR_BILLEntityExtend)billExtend).DrarelorBillMessage;
        }

        /// <summary>
        /// Passes the caller's SqLiteHelper through and returns AddBillMessage's int result
        /// unchanged.
        /// </summary>
        internal static int AddBillMessageRecord(object manager, object message, object sqLiteHelper)
        {
            return ((DRARELOR_BILL_MESSAGEManager)manager).AddBillMessage((DRARELOR_BILL_MESSAGEEntity)message, (SqLiteHelper)sqLiteHelper);
        }

        internal static int GetProgressValue(object progressBar)
        {
            return ((ProgressBar)progressBar).Value;
        }

        internal static void PlaySuccessSound()
        {
            BillHelper.PlaySuccessSound();
        }

        /// <summary>
        /// Two-argument format, e.g. "{0} of {1}" with 3 and 10 gives "3 of 10".
        /// </summary>
        internal static object FormatMessageText(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// Local time, read fresh on each call, so two calls can differ.
        /// </summary>
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((GridControl)grid).DataSource = dataSource;
        }

        /// <summary>
        /// Makes the grid re-read its current data source, for changes the source did not report
        /// itself.
        /// </summary>
        internal static void RefreshGridData(object grid)
        {
            ((GridControl)grid).RefreshDataSource();
        }

        /// <summary>
        /// Shows the form non-modally, so the call returns at once; the owned form stays above its
        /// owner and closes with it.
        /// </summary>
        internal static void ShowFormOwned(object form, object owner)
        {
            ((Form)form).Show((IWin32Window)owner);
        }

        internal static void SelectGridCells(object sender, object e)
        {
            DevControlHelper.SelectCells(sender, (MouseEventArgs)e);
        }

        /// <summary>
        /// The full namespace picks the grid's CustomDrawEventArgs among the imported namespaces.
        /// </summary>
        internal static object GetDrawAppearance(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)e).Appearance;
        }

        internal static object GetTextOptions(object appearance)
        {
            return ((AppearanceObject)appearance).TextOptions;
        }

        internal static void SetHorizontalAlignment(object textOptions, HorzAlignment alignment)
        {
            ((TextOptions)textOptions).HAlignment = alignment;
        }

        internal static object GetIndicatorInfo(object e)
        {
            return ((RowIndicatorCustomDrawEventArgs)e).Info;
        }

        /// <summary>
        /// Indicator painting also covers cells that are not row indicators, so this flag tells row
        /// cells apart from the rest.
        /// </summary>
        internal static bool IsRowIndicatorDraw(object info)
        {
            return ((IndicatorObjectInfoArgs)info).IsRowIndicator;
        }

        internal static int GetCustomDrawRowHandle(object e)
        {
            return ((RowObjectCustomDrawEventArgs)e).RowHandle;
        }

        internal static void SetIndicatorDisplayText(object info, object text)
        {
            ((IndicatorObjectInfoArgs)info).DisplayText = (string)text;
        }

        internal static object GetStyleAppearance(object info)
        {
            return ((StyleObjectInfoArgs)info).Appearance;
        }

        /// <summary>
        /// Returns the same fixed color on every call.
        /// </summary>
        internal static Color GetHighlightColor()
        {
            return Color.AntiqueWhite;
        }

        internal static void SetAppearanceBackColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).BackColor = color;
        }

        /// <summary>
        /// string.Concat(object, object) treats null as empty, e.g. "No." and 5 give "No.5".
        /// </summary>
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static object GetBarCaption(object barItem)
        {
            return ((BarItem)barItem).Caption;
        }

        internal static void SetSplitPanelVisibility(object splitContainer, SplitPanelVisibility visibility)
        {
            ((SplitContainerControl)splitContainer).PanelVisibility = visibility;
        }

        /// <summary>
        /// Layout suspension nests, so each Suspend needs a matching Resume before pending layout
        /// runs again.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetBarCaption(object barItem, object caption)
        {
            ((BarItem)barItem).Caption = (string)caption;
        }

        /// <summary>
        /// ResumeLayout() also performs any layout that was deferred while suspended.
        /// </summary>
        internal static void ResumeControlLayout(object control)
        {
            ((Control)control).ResumeLayout();
        }

        internal static object GetSourceRowValue(object source)
        {
            return ((GridRowSource)source).GetRowValue();
        }

        /// <summary>
        /// Runs the delegate on the control's UI thread, blocks until it finishes, and returns its
        /// return value; args supplies the delegate's parameters in order.
        /// </summary>
        internal static object InvokeOnControl(object control, object method, object args)
        {
            return ((Control)control).Invoke((Delegate)method, (object[])args);
        }

        internal static void LogException(object exception)
        {
            LogUtil.WriteException((Exception)exception);
        }

        internal static object GetTaobaoBillCode(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).BILL_CODE;
        }

        internal static void SetBillCode(object bill, object billCode)
        {
            ((DRARELOR_BILLEntity)bill).BILL_CODE = (string)billCode;
        }

        /// <summary>
        /// Implicit int-to-decimal widening, exact for every int value.
        /// </summary>
        internal static decimal ConvertIntToDecimal(int value)
        {
            return value;
        }

        internal static object GetTaobaoName(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).NAME;
        }

        internal static void SetSendMan(object bill, object sendMan)
        {
            ((DRARELOR_BILLEntity)bill).SEND_MAN = (string)sendMan;
        }

        internal static object GetTaobaoMobile(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).MOBILE;
        }

        internal static object GetTaobaoPhone(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).PHONE;
        }

        internal static void SetSendPhone(object bill, object phone)
        {
            ((DRARELOR_BILLEntity)bill).SEND_PHONE = (string)phone;
        }

        internal static object GetTaobaoProvince(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).PROV;
        }

        internal static void SetSendProvince(object bill, object province)
        {
            ((DRARELOR_BILLEntity)bill).SEND_PROVINCE = (string)province;
        }

        internal static object GetTaobaoCity(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).CITY;
        }

        internal static void SetSendCity(object bill, object city)
        {
            ((DRARELOR_BILLEntity)bill).SEND_CITY = (string)city;
        }

        internal static object GetTaobaoCounty(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).COUNTY;
        }

        internal static void SetSendCounty(object bill, object county)
        {
            ((DRARELOR_BILLEntity)bill).SEND_COUNTY = (string)county;
        }

        internal static object GetTaobaoAddress(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).ADDRESS;
        }

        /// <summary>
        /// Zero-based start, e.g. "abcdef" with 2 and 3 gives "cde"; a range past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringText(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static void SetLoadDeparture(object bill, object departure)
        {
            ((DRARELOR_BILLEntity)bill).LOAD_DEPARTURE = (string)departure;
        }

        /// <summary>
        /// Null parts count as empty text, e.g. "A", null, "B", "C" gives "ABC".
        /// </summary>
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static void SetSendAddress(object bill, object address)
        {
            ((DRARELOR_BILLEntity)bill).SEND_ADDRESS = (string)address;
        }

        internal static object GetTaobaoSendName(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).SEND_NAME;
        }

        /// <summary>
        /// Sets RECEIVE_MAN from a string cast, so a non-string value throws InvalidCastException
        /// before assignment.
        /// </summary>
        internal static void SetReceiveMan(object bill, object receiveMan)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_MAN = (string)receiveMan;
        }

        internal static object GetTaobaoSendMobile(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).SEND_MOBILE;
        }
    }
}
