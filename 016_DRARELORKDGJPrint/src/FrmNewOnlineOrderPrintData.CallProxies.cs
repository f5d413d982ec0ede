/*
 * Static forwarding helpers for the order-print form: each takes its arguments as object, casts
 * them to a fixed type and performs one member access or call, so callers can work with controls,
 * query objects, order entities, DataTables and DevExpress components without naming those types.
 * Two instance methods sit beside them: one builds and hands off the export-image form, the other
 * passes a faulted task's exception to ProcessException. No state is shared between helpers. Every
 * cast is unchecked, so an argument of the wrong type throws InvalidCastException. A null argument
 * passes the cast but throws NullReferenceException at the member access.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 面单打印
    /// </summary>
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        /// <summary>
        /// NoInlining keeps this method from being inlined by the JIT, so it stays a separate frame
        /// in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowExportImageForm()
        {
            // The export form is built from the cRe5sdPUL and Bco3BJQ7X values as they are at the
            // moment of the call, then passed to N9vakJ99bWXfkvuus2A.
            FrmExportNewOrderImage frmExportNewOrderImage = new FrmExportNewOrderImage(this.cRe5sdPUL, this.Bco3BJQ7X);
            this.N9vakJ99bWXfkvuus2A(frmExportNewOrderImage);
        }

        /// <summary>
        /// Fits a Task.ContinueWith continuation: it acts only when IsFaulted is true, so completed
        /// or canceled tasks pass silently. task.Exception is an AggregateException wrapping the
        /// inner errors, and reading it marks the fault as observed.
        /// </summary>
        private void HandleTaskFault(Task task)
        {
            if (task.IsFaulted)
            {
                ProcessException(task.Exception);
            }
        }

        internal static bool ReturnTrue()
        {
            return true;
        }

        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// DateTime.Now is local time, not UTC.
        /// </summary>
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        /// <summary>
        /// string.Concat treats null as empty, so ConcatTwo("ab", null) gives "ab". A non-string
        /// argument fails at the cast before concatenation.
        /// </summary>
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        internal static void InitializeRuntime()
        {
            p7iEhL480qZYPBYBIa.bsItKR0DHRTTmxM2oG.c67d81qzrmJE0();
        }

        /// <summary>
        /// The returned Type is meant to be passed to CreateInstance below, which creates the COM
        /// object for this class id.
        /// </summary>
        internal static System.Type GetTypeFromClsid(System.Guid clsid)
        {
            return System.Type.GetTypeFromCLSID(clsid);
        }

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor and throws
        /// MissingMethodException when there is none.
        /// </summary>
        internal static object CreateInstance(System.Type type)
        {
            return System.Activator.CreateInstance(type);
        }

        /// <summary>
        /// Returns the ControlCollection typed as object. AddControl expects exactly that value, so
        /// the usual sequence is AddControl(GetControls(parent), child).
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Adding a control to a collection makes the collection's owner its parent.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        /// <summary>
        /// Location is in the parent's client coordinates, so the control must be added to its
        /// parent for the point to mean anything.
        /// </summary>
        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        /// <summary>
        /// Unlike the other getters, the decimal Id comes back unboxed.
        /// </summary>
        internal static decimal GetExpressId(object express)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseExpressEntity)express).Id;
        }

        internal static object GetExpressName(object express)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseExpressEntity)express).Name;
        }

        internal static object GetTemplateName(object template)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseTemplateEntity)template).Name;
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetExpressShortName(object express)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseExpressEntity)express).ShortName;
        }

        internal static object GetTemplateFilePath(object template)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseTemplateEntity)template).FilePath;
        }

        /// <summary>
        /// The argument must be an object[], and a string[] also passes through array covariance.
        /// Each element is converted with ToString and null elements become empty, so {"a", 1,
        /// null} gives "a1".
        /// </summary>
        internal static object ConcatArray(object values)
        {
            return string.Concat((object[])values);
        }

        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return jZSaPTBS28fd1LdOHS.NBwh9DXw2RAjWwa59D.WQZd81OaweKAJ(token);
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle, such as the one ResolveTypeHandle returns, into a Type.
        /// </summary>
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// The handler delegate must match the event's handler type, or AddEventHandler throws
        /// ArgumentException.
        /// </summary>
        internal static void AddEventHandler(object eventInfo, object target, object handler)
        {
            ((System.Reflection.EventInfo)eventInfo).AddEventHandler(target, (System.Delegate)handler);
        }

        /// <summary>
        /// String == compares values ordinally and is case-sensitive. Two nulls compare equal, and
        /// null never equals "".
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// SelectedItem is null when nothing is selected, so callers must handle null before
        /// casting the result.
        /// </summary>
        internal static object GetComboSelectedItem(object comboBox)
        {
            return ((DevExpress.XtraEditors.ComboBoxEdit)comboBox).SelectedItem;
        }

        internal static bool IsNullOrEmptyText(object text)
        {
            return DRARELOR.KDGJUtil.KDGJExtent.IsNullOrEmtpy((string)text);
        }

        /// <summary>
        /// Shows a modal DevExpress message box and returns the button the user pressed.
        /// </summary>
        internal static DialogResult ShowXtraMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// The splash helpers work on one SplashScreenManager in this order: check visibility, show
        /// the wait form, set its caption and description, and later close it with
        /// SplashCloseWaitForm.
        /// </summary>
        internal static bool SplashIsVisible(object splashManager)
        {
            return ((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).IsSplashFormVisible;
        }

        internal static void SplashShowWaitForm(object splashManager)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).ShowWaitForm();
        }

        /// <summary>
        /// Caption and description only change a wait form that is currently shown.
        /// </summary>
        internal static void SplashSetCaption(object splashManager, object caption)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).SetWaitFormCaption((string)caption);
        }

        internal static void SplashSetDescription(object splashManager, object description)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).SetWaitFormDescription((string)description);
        }

        /// <summary>
        /// string.Contains is ordinal and case-sensitive. A null text throws
        /// NullReferenceException, and a null value throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// Exact inverse of StringEquals: a null and "" count as not equal.
        /// </summary>
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// DateTime.Parse uses the current culture. Text it cannot read throws FormatException, and
        /// null throws ArgumentNullException.
        /// </summary>
        internal static System.DateTime ParseDateTime(object text)
        {
            return System.DateTime.Parse((string)text);
        }

        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static bool IsChecked(object checkEdit)
        {
            return ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked;
        }

        /// <summary>
        /// Each SetQuery helper writes one string field of a DrarelorQueryInfo. Values must be
        /// strings or null, so a number such as a page index has to become text, for example "2",
        /// before the call.
        /// </summary>
        internal static void SetQueryBillCode(object query, object value)
        {
            ((DrarelorQueryInfo)query).billCode = (string)value;
        }

        internal static void SetQueryTid(object query, object value)
        {
            ((DrarelorQueryInfo)query).tid = (string)value;
        }

        internal static void SetQueryStoreId(object query, object value)
        {
            ((DrarelorQueryInfo)query).storeId = (string)value;
        }

        internal static void SetQueryPrintStatus(object query, object value)
        {
            ((DrarelorQueryInfo)query).printStatus = (string)value;
        }

        internal static void SetQueryOrderStatus(object query, object value)
        {
            ((DrarelorQueryInfo)query).orderStatus = (string)value;
        }

        internal static void SetQueryCreateDateFrom(object query, object value)
        {
            ((DrarelorQueryInfo)query).createDateFrom = (string)value;
        }

        internal static void SetQueryEnabled(object query, object value)
        {
            ((DrarelorQueryInfo)query).enabled = (string)value;
        }

        internal static void SetQueryCreateDateTo(object query, object value)
        {
            ((DrarelorQueryInfo)query).createDateTo = (string)value;
        }

        /// <summary>
        /// Trim removes only leading and trailing white space, so " 12 3 " becomes "12 3". A null
        /// argument throws.
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static void SetQueryRecMan(object query, object value)
        {
            ((DrarelorQueryInfo)query).recMan = (string)value;
        }

        internal static void SetQueryRecPhone(object query, object value)
        {
            ((DrarelorQueryInfo)query).recPhone = (string)value;
        }

        internal static void SetQueryOrderType(object query, object value)
        {
            ((DrarelorQueryInfo)query).ordertype = (string)value;
        }

        internal static void SetQueryBusinessType(object query, object value)
        {
            ((DrarelorQueryInfo)query).businessType = (string)value;
        }

        internal static void SetQueryTemplateType(object query, object value)
        {
            ((DrarelorQueryInfo)query).templateType = (string)value;
        }

        internal static void SetQueryOrderSource(object query, object value)
        {
            ((DrarelorQueryInfo)query).ordersource = (string)value;
        }

        /// <summary>
        /// PageIndex and PageSize come back as int. SetQueryPageNumber and SetQueryPageSize accept
        /// only strings, so a conversion has to sit between them.
        /// </summary>
        internal static int GetPageIndex(object pageCtrl)
        {
            return ((DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl)pageCtrl).PageIndex;
        }

        internal static void SetQueryPageNumber(object query, object value)
        {
            ((DrarelorQueryInfo)query).pageNumber = (string)value;
        }

        internal static int GetPageSize(object pageCtrl)
        {
            return ((DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl)pageCtrl).PageSize;
        }

        internal static void SetQueryPageSize(object query, object value)
        {
            ((DrarelorQueryInfo)query).pageSize = (string)value;
        }

        /// <summary>
        /// Reads the status flag through the non-generic StandardResult type. GetResultCount below
        /// needs the generic type instead.
        /// </summary>
        internal static bool GetResultStatus(object result)
        {
            return ((StandardResult)result).status;
        }

        /// <summary>
        /// The result must be the generic StandardResult of DrarelorNewOrderPrintBillEntity; any
        /// other result type throws InvalidCastException.
        /// </summary>
        internal static int GetResultCount(object result)
        {
            return ((StandardResult<DrarelorNewOrderPrintBillEntity>)result).Count;
        }

        /// <summary>
        /// Takes the page index, total record count and page size in that order. All three are int,
        /// so swapping them compiles but gives wrong paging.
        /// </summary>
        internal static void SetPageCtrl(object pageCtrl, int pageIndex_, int recordCount_, int pageSize_)
        {
            ((DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl)pageCtrl).SetPageCtrl(pageIndex_, recordCount_, pageSize_);
        }

        internal static object GetResultMessage(object result)
        {
            return ((StandardResult)result).msg;
        }

        /// <summary>
        /// The alert is shown relative to the owner form, which must be a Form, not just any
        /// control.
        /// </summary>
        internal static void ShowAlert(object alertControl, object owner, object alertInfo)
        {
            ((DevExpress.XtraBars.Alerter.AlertControl)alertControl).Show((System.Windows.Forms.Form)owner, (DevExpress.XtraBars.Alerter.AlertInfo)alertInfo);
        }

        /// <summary>
        /// PaltformId is the property name as the entity declares it.
        /// </summary>
        internal static object GetShopPlatformId(object shop)
        {
            return ((DrarelorShopInfo)shop).PaltformId;
        }

        internal static void ReportToYch(object first, object second)
        {
            YchClientHelp.Report((string)first, (string)second);
        }

        /// <summary>
        /// Returns only the top-level Message. Inner exceptions and the stack trace are not
        /// included.
        /// </summary>
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        /// <summary>
        /// Closes the wait form opened by SplashShowWaitForm, which finishes the splash sequence.
        /// </summary>
        internal static void SplashCloseWaitForm(object splashManager)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)splashManager).CloseWaitForm();
        }

        /// <summary>
        /// Returns the DataColumnCollection as object, for use with AddTableColumn.
        /// </summary>
        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Returns the new DataColumn. A column name already in the table throws
        /// DuplicateNameException.
        /// </summary>
        internal static object AddTableColumn(object columns, object columnName, Type columnType)
        {
            return ((DataColumnCollection)columns).Add((string)columnName, columnType);
        }

        internal static object GetShopPlatformName(object shop)
        {
            return ((DrarelorShopInfo)shop).PaltformName;
        }

        internal static object GetShopName(object shop)
        {
            return ((DrarelorShopInfo)shop).ShopName;
        }

        internal static object GetOrderSource(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).ORDERSOURCE;
        }

        /// <summary>
        /// NewRow gives a row that follows the table's current columns but is not yet in Rows. It
        /// only appears in the table once the caller adds it.
        /// </summary>
        internal static object NewTableRow(object table)
        {
            return ((DataTable)table).NewRow();
        }

        /// <summary>
        /// Writes by column name. A name that is not a column of the row's table throws
        /// ArgumentException.
        /// </summary>
        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        internal static object GetOrderId(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).ID;
        }

        internal static object GetOrderTid(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).TID;
        }

        /// <summary>
        /// This getter and the other get-prefixed getters call methods on the order entity instead
        /// of reading a field directly.
        /// </summary>
        internal static object GetOrderTypeName(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).getOrderType();
        }

        /// <summary>
        /// printCount is handed straight to the entity's PrintGoodsInfos.
        /// </summary>
        internal static object GetPrintGoodsInfos(object order, int printCount)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).PrintGoodsInfos(printCount);
        }

        internal static object GetStatusRemark(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).STATUS_REMARK;
        }

        internal static object GetPrintStatusName(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).getPrintStatusName();
        }

        internal static object GetBillCode(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).BILL_CODE;
        }

        internal static object GetBigPen(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).BIGPEN;
        }

        internal static object GetNickName(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).NICKNAME;
        }

        internal static object GetRecMan(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).REC_MAN;
        }

        internal static object GetRecPhone(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).getRec_Phone();
        }

        internal static object GetRecProvince(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).REC_PROVINCE;
        }

        internal static object GetRecCity(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).REC_CITY;
        }

        internal static object GetRecCounty(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).REC_COUNTY;
        }

        internal static object GetRecTown(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).REC_TOWN;
        }

        internal static object GetRecAddress(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).REC_ADDRESS;
        }

        internal static object GetOrderExpressName(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).EXPRESS_NAME;
        }

        /// <summary>
        /// The order getters each read one field of DrarelorNewOrderPrintBillEntity, typically one
        /// per DataRow column when the grid table is filled.
        /// </summary>
        internal static object GetTemplateType(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).TEMPLATE_TYPE;
        }

        internal static object GetCollectionMoney(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).COLLECTION_MONEY;
        }

        internal static object GetTopayMoney(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).TOPAY_MONEY;
        }

        internal static object GetOrderDate(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).ORDERDATE;
        }

        internal static object GetPayDate(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).PAYDATE;
        }

        internal static object GetPrintDate(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).PRINTDATE;
        }

        internal static object GetBuyerMessage(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).BUYER_MESSAGE;
        }

        internal static object GetRemark(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).REMARK;
        }

        internal static object GetSendMan(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).SEND_MAN;
        }

        /// <summary>
        /// Sender getters mirror the recipient ones above: the phone comes from the getSEND_Phone
        /// method, while address parts come from fields.
        /// </summary>
        internal static object GetSendPhone(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).getSEND_Phone();
        }

        internal static object GetSendProvince(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).SEND_PROVINCE;
        }

        internal static object GetSendCity(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).SEND_CITY;
        }

        /// <summary>
        /// A null order passes the cast and then throws NullReferenceException here, as it does in
        /// every order getter.
        /// </summary>
        internal static object GetSendCounty(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).SEND_COUNTY;
        }
    }
}
