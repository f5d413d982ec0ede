// Helpers of FrmImportTaoBaoData that its other files call (the same one-line wrappers the other forms of this part hold).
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
    public partial class FrmImportTaoBaoData
    {
        /// <summary>
        /// Thread.Abort raises ThreadAbortException inside the target thread, whose finally blocks
        /// still run.
        /// </summary>
        internal static void AbortThread(object thread)
        {
            ((Thread)thread).Abort();
        }

        internal static int AddBillMessageRecord(object manager, object message, object sqLiteHelper)
        {
            // Writes through the supplied SQLite helper, so the record shares that helper's
            // connection or transaction. The manager's return value is passed through unchanged.
            return ((DRARELOR_BILL_MESSAGEManager)manager).AddBillMessage((DRARELOR_BILL_MESSAGEEntity)message, (SqLiteHelper)sqLiteHelper);
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static dynamic GetBillMessage(object billExtend)
        {
            return ((DRARELOR_BILLEntityExtend)billExtend).DrarelorBillMessage;
        }

        internal static dynamic GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }

        internal static DateTime GetCurrentTime()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        /// <summary>
        /// Reads the shared static BaseSystemInfo.UserInfo; GetUserOpenId then takes OpenId from
        /// the returned object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetCurrentUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static dynamic GetCustomer(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).CUSTOMER;
        }

        internal static dynamic GetLoadDeparture(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DEPARTURE;
        }

        internal static dynamic GetLoadDestination(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DESTINATION;
        }

        internal static dynamic GetReceiveMan(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_MAN;
        }

        internal static dynamic GetReceivePhone(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_PHONE;
        }

        internal static dynamic GetReturnBillCode(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RETURN_BILL_CODE;
        }

        internal static dynamic GetSendMan(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_MAN;
        }

        internal static int GetStringLength(object a) => ((string)a).Length;

        /// <summary>
        /// e.g. "A123.jpg" with start 0 and length 4 gives "A123"; start plus length past the end
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static dynamic GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static dynamic GetTaobaoAddress(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).ADDRESS;
        }

        internal static dynamic GetTaobaoMobile(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).MOBILE;
        }

        internal static dynamic GetTaobaoPhone(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).PHONE;
        }

        internal static dynamic GetTaobaoSendMobile(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).SEND_MOBILE;
        }

        internal static dynamic GetTaobaoSendName(object taobaoBill)
        {
            return ((TAB_TAOBAO_BILLEntity)taobaoBill).SEND_NAME;
        }

        internal static dynamic GetUserCompanyCode(object userInfo)
        {
        	return ((BaseUserInfo)userInfo).CompanyCode;
        }

        internal static dynamic GetUserCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        /// <summary>
        /// Company name and id are read separately; SetSendSiteId takes a decimal, so the id
        /// returned here as object must be converted before it is stored.
        /// </summary>
        internal static string GetUserCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static dynamic GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        internal static dynamic GetUserName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).UserName;
        }

        internal static void LogException(object exception)
        {
            LogUtil.WriteException((Exception)exception);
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
        /// Parses with the current culture: "42" gives 42, "4.2" or "abc" throw FormatException,
        /// "3000000000" throws OverflowException, and null throws ArgumentNullException.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        internal static void RefreshGridData(object grid)
        {
            ((DevExpress.XtraGrid.GridControl)grid).RefreshDataSource();
        }

        internal static void SelectGridCells(object sender, object e)
        {
            DevControlHelper.SelectCells(sender, (MouseEventArgs)e);
        }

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

        internal static void SetLoadDeparture(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).LOAD_DEPARTURE = (string)value;
        }

        internal static void SetLoadDestination(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).LOAD_DESTINATION = (string)value;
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

        internal static void SetReceiveMan(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_MAN = (string)value;
        }

        internal static void SetReceivePhone(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_PHONE = (string)value;
        }

        internal static void SetReturnBillCode(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RETURN_BILL_CODE = (string)value;
        }

        internal static void SetSendAddress(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_ADDRESS = (string)value;
        }

        internal static void SetSendDate(object bill, DateTime value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_DATE = value;
        }

        /// <summary>
        /// Overwrites the bill's sender phone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendPhone(object bill, object sendPhone)
        {
            ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PHONE = (string)sendPhone;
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

        internal static void ShowToolTipMessage(object toolTip, object val, object tips)
        {
            ShowToolTip((ToolTipController)toolTip, (string)val, (string)tips);
        }

        internal static string[] SplitMobileNumbers(object mobile, bool first, bool second)
        {
            return StringUtil.SplitMobile((string)mobile, first, second);
        }

        /// <summary>
        /// Ordinal, case-sensitive substring test; a null value throws ArgumentNullException rather
        /// than returning false.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        internal static object TrimString(object a)
        {
            // A null string throws NullReferenceException.
            return ((string)a).Trim();
        }

    }
}
