// Helpers of FrmEnterImageBill that its other files call (the same one-line wrappers the other forms of this part hold).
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
    public partial class FrmEnterImageBill
    {
        /// <summary>
        /// Widens exactly, because every int fits in decimal, so there is no rounding or overflow:
        /// -7 becomes -7m and int.MaxValue stays 2147483647m.
        /// </summary>
        internal static decimal ConvertIntToDecimal(int value)
        {
            return value;
        }

        /// <summary>
        /// A null string gives 0 rather than an exception.
        /// </summary>
        internal static decimal ConvertToDecimal(object text)
        {
            return Convert.ToDecimal((string)text);
        }

        internal static dynamic GetCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        internal static dynamic GetCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static string GetControlName(Control control)
        {
            return control.Name;
        }

        internal static dynamic GetCustomer(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).CUSTOMER;
        }

        internal static dynamic GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        internal static dynamic GetUserName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).UserName;
        }

        internal static dynamic GetUserNickName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).NickName;
        }

        internal static bool IsDifferentString(string left, string right)
        {
            return left != right;
        }

        internal static bool IsDoubleValue(object value)
        {
            return ValidateUtil.IsDouble(value);
        }

        internal static bool IsGreaterThan(decimal left, decimal right)
        {
            return left > right;
        }

        internal static bool IsIntegerText(object text)
        {
            return ValidateUtil.IsInt((string)text);
        }

        internal static bool IsNumericValue(object value)
        {
            return ValidateUtil.IsNumeric(value);
        }

        internal static bool IsReturnBill(object billCode)
        {
            return CommonValidate.IsReturnBillCode((string)billCode);
        }

        /// <summary>
        /// The text comes first and the pattern second, as the phone checks pass them (a phone
        /// number and one half of the "mobile~phone" rule tag).
        /// </summary>
        internal static bool MatchesPattern(object text, object pattern)
        {
            return Regex.IsMatch((string)text, (string)pattern);
        }

        internal static void SelectAllText(object edit)
        {
            ((BaseEdit)edit).SelectAll();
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

        internal static void SetGoodsName(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).GOODS_NAME = (string)value;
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

        internal static void SetReceiveCounty(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_COUNTY = (string)value;
        }

        internal static void SetReceiveCountyId(object entity, decimal value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_COU_ID = value;
        }

        internal static void SetReceiveMan(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_MAN = (string)value;
        }

        internal static void SetReceivePhone(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_PHONE = (string)value;
        }

        internal static void SetReceiveProvince(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_PROVINCE = (string)value;
        }

        internal static void SetReceiveProvinceId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_PROVI_ID = value;
        }

        internal static void SetRemark(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).REMARK = (string)value;
        }

        internal static void SetReturnBillCode(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RETURN_BILL_CODE = (string)value;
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

        internal static void SetSendCounty(object bill, object county)
        {
            ((DRARELOR_BILLEntity)bill).SEND_COUNTY = (string)county;
        }

        internal static void SetSendCountyId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_COU_ID = value;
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

        /// <summary>
        /// Each sender place name has its own id setter, so setting one leaves the other unchanged,
        /// and callers set both to keep them in step.
        /// </summary>
        internal static void SetSendProvince(object bill, object province)
        {
            ((DRARELOR_BILLEntity)bill).SEND_PROVINCE = (string)province;
        }

        internal static void SetSendProvinceId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_PROVI_ID = value;
        }

        internal static void SetSendSite(object bill, object site)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE = (string)site;
        }

        internal static void SetSendSiteId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE_ID = value;
        }

        /// <summary>
        /// Each sub-waybill setter fills one field of a caller-created DRARELOR_BILL_SUBEntity in
        /// place.
        /// </summary>
        internal static void SetSubBillCode(object entity, object billCode)
        {
            ((DRARELOR_BILL_SUBEntity)entity).BILL_CODE = (string)billCode;
        }

        internal static void SetSubCode(object entity, object subCode)
        {
            ((DRARELOR_BILL_SUBEntity)entity).SUB_CODE = (string)subCode;
        }

        /// <summary>
        /// Takes a DateTime directly, so no cast or null handling applies to the value.
        /// </summary>
        internal static void SetSubCreateDate(object entity, DateTime value)
        {
            ((DRARELOR_BILL_SUBEntity)entity).CREATE_DATE = value;
        }

        /// <summary>
        /// SITE_ID is decimal, so an integer site id converts implicitly at the call site.
        /// </summary>
        internal static void SetSubSiteId(object entity, decimal value)
        {
            ((DRARELOR_BILL_SUBEntity)entity).SITE_ID = value;
        }

        internal static void SetSubSiteName(object entity, object siteName)
        {
            ((DRARELOR_BILL_SUBEntity)entity).SITE_NAME = (string)siteName;
        }

        internal static void SetTakeMan(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).TAKE_MAN = (string)value;
        }

        internal static void SetTakeManCode(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).TAKE_MAN_CODE = (string)value;
        }

        /// <summary>
        /// Empty entries are kept, so "a,,b" split on ',' gives three parts, the middle one empty.
        /// </summary>
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        internal static object SubstringText(object text, int startIndex, int length)
        {
            // Throws ArgumentOutOfRangeException unless 0 <= startIndex and startIndex + length <=
            // text length. For example, taking 10 characters from an 8-character address fails, so
            // clamp the length to GetTextLength first.
            return ((string)text).Substring(startIndex, length);
        }

    }
}
