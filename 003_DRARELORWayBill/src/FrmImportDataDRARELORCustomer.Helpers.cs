// Helpers of FrmImportDataDRARELORCustomer that its other files call (the same one-line wrappers the other forms of this part hold).
using ByAwb.Global;
using DRARELOR.Platform.API.Request.Base;
using DRARELOR.Platform.API.Request.QueryOperate;
using DRARELOR.Platform.API.Request.pda;
using DRARELOR.Platform.API.Response;
using DRARELOR.Platform.API.Service;
using DRARELOR.QueryNumber.Utility;
using DRARELOR.QueryNumber;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.NewFramework.Utilities;
using DRARELOR.WayBill.Utilities.Code;
using DRARELOR.WayBill.Utilities.DataBase;
using DRARELOR.WayBill.Utilities.Json.Base;
using DRARELOR.WayBill.Utilities.Json.ZPCParams;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Utility;
using DRARELOR.WayBill.WinFormUtil;
using DevExpress.XtraBars.Alerter;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Items;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;
using System.Data.SQLite;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Text;
using System.Transactions;
using System.Windows.Forms;
using System;
using System.Runtime.CompilerServices;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer
    {
        /// <summary>
        /// Thread.Abort raises ThreadAbortException inside the target thread, whose finally blocks
        /// still run.
        /// </summary>
        internal static void AbortThread(object thread)
        {
            ((Thread)thread).Abort();
        }

        /// <summary>
        /// Casting object to string keeps the string's == operator, so the comparison is ordinal
        /// and case-sensitive: "ABC" and "abc" differ, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static bool AreStringsNotEqual(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// The array's strings are joined with no separator, so {"a", "b"} gives "ab". A null
        /// element counts as empty, and a null array throws ArgumentNullException.
        /// </summary>
        internal static string ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>The bill code of a bill (ImportToLocal's entity).</summary>
        internal static dynamic GetBillCode(object a)
        {
            return ((DRARELOR_BILLEntity)a).BILL_CODE;
        }

        internal static dynamic GetCompanyCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyCode;
        }

        internal static dynamic GetCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        internal static dynamic GetCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static DateTime GetCurrentTime()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        internal static dynamic GetCustomer(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).CUSTOMER;
        }

        internal static dynamic GetGoodsName(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).GOODS_NAME;
        }

        internal static dynamic GetLoadDeparture(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DEPARTURE;
        }

        internal static dynamic GetLoadDestination(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DESTINATION;
        }

        internal static dynamic GetReceiveCity(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_CITY;
        }

        internal static dynamic GetReceiveCounty(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_COUNTY;
        }

        internal static dynamic GetReceiveMan(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_MAN;
        }

        internal static dynamic GetReceivePhone(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_PHONE;
        }

        internal static dynamic GetReceiveProvince(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_PROVINCE;
        }

        internal static dynamic GetReturnBillCode(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RETURN_BILL_CODE;
        }

        internal static dynamic GetSendCity(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_CITY;
        }

        internal static dynamic GetSendCounty(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_COUNTY;
        }

        internal static dynamic GetSendMan(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_MAN;
        }

        internal static dynamic GetSendPhone(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_PHONE;
        }

        internal static dynamic GetSendProvince(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_PROVINCE;
        }

        internal static dynamic GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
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

        internal static dynamic GetUserCenterDbConnection()
        {
            return BaseSystemInfo.UserCenterDbConnection;
        }

        internal static dynamic GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        internal static dynamic GetUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static dynamic GetUserName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).UserName;
        }

        /// <summary>
        /// The target thread receives ThreadInterruptedException only when it next blocks in Sleep,
        /// Wait or Join. If it never blocks, nothing happens.
        /// </summary>
        internal static void InterruptThread(object thread)
        {
            ((Thread)thread).Interrupt();
        }

        internal static bool IsChecked(object checkEdit)
        {
            return ((CheckEdit)checkEdit).Checked;
        }

        internal static bool IsDoubleValue(object value)
        {
            return ValidateUtil.IsDouble(value);
        }

        /// <summary>
        /// Forwards the code, cast to string, to BillHelper.IsElecBillInternal and returns its
        /// answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsElecBill(object billCode)
        {
            return DRARELOR.WayBill.Utilities.BillHelper.IsElecBillInternal((string)billCode);
        }

        internal static bool IsNullOrEmptyString(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        internal static bool IsNumericValue(object value)
        {
            return ValidateUtil.IsNumeric(value);
        }

        /// <summary>
        /// Matches anywhere in the input unless the pattern is anchored: "\d{3}" matches "AB123CD",
        /// but "^\d{3}$" does not.
        /// </summary>
        internal static bool IsRegexMatch(object input, object pattern)
        {
            return Regex.IsMatch((string)input, (string)pattern);
        }

        internal static void MoveToLastRow(object view)
        {
            ((ColumnView)view).MoveLast();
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

        /// <summary>
        /// The path string is passed on unchanged to CommonValidate.SaveDefaultExcelPath.
        /// </summary>
        internal static void SaveDefaultExcelPath(object path)
        {
            CommonValidate.SaveDefaultExcelPath((string)path);
        }

        internal static void SetBillCode(object a, object b) => ((DRARELOR_BILLEntity)a).BILL_CODE = (string)b;

        /// <summary>
        /// The creation time is typed DateTime, so the caller chooses which clock and time kind is
        /// stored.
        /// </summary>
        internal static void SetCreateOn(object entity, DateTime value)
        {
            ((DRARELOR_BILLEntity)entity).CreateOn = value;
        }

        internal static void SetCreateSite(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CREATESITE = (string)value;
        }

        internal static void SetCreateSiteId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).CREATESITEID = value;
        }

        internal static void SetCreateUserName(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CREATEUSERNAME = (string)value;
        }

        internal static void SetCreateUserNameId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).CREATEUSERNAMEID = value;
        }

        internal static void SetCustomer(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CUSTOMER = (string)value;
        }

        internal static void SetErrorBillCode(object errorInfo, object billCode)
        {
            ((ApplicationErrorInfo)errorInfo).BillCode = (string)billCode;
        }

        /// <summary>
        /// Stores the message text on the same kind of error entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetErrorInfoText(object errorInfo, object text)
        {
            ((DRARELOR.WayBill.Model.ApplicationErrorInfo)errorInfo).ErrorInfo = (string)text;
        }

        internal static void SetGoodsName(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).GOODS_NAME = (string)value;
        }

        internal static void SetGridDataSource(object gridControl, object dataSource)
        {
            ((DevExpress.XtraGrid.GridControl)gridControl).DataSource = dataSource;
        }

        internal static void SetLoadDeparture(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).LOAD_DEPARTURE = (string)value;
        }

        internal static void SetLoadDestination(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).LOAD_DESTINATION = (string)value;
        }

        /// <summary>
        /// The message setters cast to DRARELOR_BILL_MESSAGEEntity, so passing a bill entity here
        /// throws even where the property names match.
        /// </summary>
        internal static void SetMessageBillCode(object entity, object value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)entity).BILL_CODE = (string)value;
        }

        internal static void SetMessageCreateOn(object entity, DateTime value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)entity).CreateOn = value;
        }

        internal static void SetMessageCreateSite(object entity, object value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)entity).CREATESITE = (string)value;
        }

        internal static void SetMessageCreateUserName(object entity, object value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)entity).CREATEUSERNAME = (string)value;
        }

        internal static void SetPaymentType(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).PAYMENT_TYPE = (string)value;
        }

        internal static void SetReceiveAddress(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_ADDRESS = (string)value;
        }

        internal static void SetReceiveCity(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_CITY = (string)value;
        }

        internal static void SetReceiveCityId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_CITY_ID = value;
        }

        internal static void SetReceiveCouId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_COU_ID = value;
        }

        internal static void SetReceiveCounty(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_COUNTY = (string)value;
        }

        internal static void SetReceiveMan(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_MAN = (string)value;
        }

        internal static void SetReceivePhone(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_PHONE = (string)value;
        }

        internal static void SetReceiveProviId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_PROVI_ID = value;
        }

        internal static void SetReceiveProvince(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_PROVINCE = (string)value;
        }

        internal static void SetRemark(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).REMARK = (string)value;
        }

        internal static void SetSendAddress(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_ADDRESS = (string)value;
        }

        internal static void SetSendCity(object bill, object city)
        {
            ((DRARELOR_BILLEntity)bill).SEND_CITY = (string)city;
        }

        internal static void SetSendCityId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_CITY_ID = value;
        }

        internal static void SetSendCouId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_COU_ID = value;
        }

        internal static void SetSendCounty(object bill, object county)
        {
            ((DRARELOR_BILLEntity)bill).SEND_COUNTY = (string)county;
        }

        internal static void SetSendDate(object bill, DateTime value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_DATE = value;
        }

        /// <summary>
        /// Assigns the sender name. The value must be a string or null, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendMan(object bill, object sendMan)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_MAN = (string)sendMan;
        }

        /// <summary>
        /// Overwrites the bill's sender phone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendPhone(object bill, object sendPhone)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PHONE = (string)sendPhone;
        }

        internal static void SetSendProviId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_PROVI_ID = value;
        }

        /// <summary>
        /// Each sender place name has its own id setter, so setting one leaves the other unchanged,
        /// and callers set both to keep them in step.
        /// </summary>
        internal static void SetSendProvince(object bill, object province)
        {
            ((DRARELOR_BILLEntity)bill).SEND_PROVINCE = (string)province;
        }

        internal static void SetSendSite(object bill, object site)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE = (string)site;
        }

        internal static void SetSendSiteId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE_ID = value;
        }

        internal static void SetTakeMan(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).TAKE_MAN = (string)value;
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons);
        }

        /// <summary>
        /// Empty entries are kept, so "a,,b" split on ',' gives three items with an empty middle
        /// one. A null or empty separator array splits on white space instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object value, object separators)
        {
            return ((System.String)value).Split((char[])separators);
        }

        /// <summary>
        /// Convert.ToDecimal on an object accepts any IConvertible, such as int, double or a
        /// numeric string, and returns 0 for null. DBNull.Value throws InvalidCastException.
        /// </summary>
        internal static decimal ToDecimalValue(object value)
        {
            return Convert.ToDecimal(value);
        }

        internal static object TrimString(object a)
        {
            // A null string throws NullReferenceException.
            return ((string)a).Trim();
        }

    }
}
