// Helpers of FrmBigGoods that its other files call (the same one-line wrappers the other forms of this part hold).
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
    public partial class FrmBigGoods
    {
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static int DeleteSubBill(object manager, object id)
        {
            return ((DRARELOR_BILL_SUBManager)manager).Delete((string)id);
        }

        internal static void FilterLookupEdit(object edit, object filterText, object fieldName)
        {
            GridLookUpEditHelper.FilterLookup(edit, (string)filterText, (string)fieldName);
        }

        internal static bool FocusControl(object control)
        {
            // Returns false when the control cannot take focus, for example when it is disabled or
            // hidden.
            return ((Control)control).Focus();
        }

        internal static dynamic GetBillProjectManagerUserId()
        {
            return ConfigurationHelper.AppSettings("BillProjectManagerUserId", false);
        }

        internal static dynamic GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }

        internal static dynamic GetCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        internal static dynamic GetCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static dynamic GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static DateTime GetCurrentTime()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        internal static dynamic GetDbHelper(object manager)
        {
            return ((BaseManager)manager).DbHelper;
        }

        internal static dynamic GetRealName(object a) => ((BaseUserInfo)a).RealName;

        internal static int GetStringLength(object a) => ((string)a).Length;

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

        /// <summary>Binds the area table to a lookup: value and display member, the popup showing the display column.</summary>
        internal static void InitGridLookUpEdit(object lookUp, DataTable table, string valueMember, string displayMember)
        {
            var edit = (GridLookUpEdit)lookUp;
            edit.Properties.DataSource = table;
            edit.Properties.ValueMember = valueMember;
            edit.Properties.DisplayMember = displayMember;
        }

        internal static bool IsBagBillCode(object billCode)
        {
            return BillHelper.IsBagBill((string)billCode);
        }

        internal static bool IsControlEnabled(object control)
        {
            return ((Control)control).Enabled;
        }

        /// <summary>
        /// Expects the open id as a string, such as the one GetUserOpenId reads from a
        /// BaseUserInfo, and returns UserInfoHelper.IsExsitOpenId's answer for it.
        /// </summary>
        internal static bool IsOpenIdExisting(object openId)
        {
            return UserInfoHelper.IsExsitOpenId((string)openId);
        }

        internal static bool IsValidBillCode(object billCode, object ruleName)
        {
            return DRARELOR.WayBill.Utilities.CommonValidate.IsBillRule((string)billCode, (string)ruleName);
        }

        internal static bool IsWordInstalled()
        {
            return WordHelper.IsWordInstalled();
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

        internal static void ProcessFormException(object a, object b, object c) => ((BaseForm)a).ProcessException((Exception)b, (string)c);

        internal static void SetBarItemEnabled(object a, bool b) => ((DevExpress.XtraBars.BarItem)a).Enabled = b;

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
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

        internal static DialogResult ShowMessage(object text, object caption)
        {
            return XtraMessageBox.Show((string)text, (string)caption);
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons);
        }

        internal static DialogResult ShowMessageWithIcon(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Empty entries are kept, so "a,,b" split on ',' gives three parts, the middle one empty.
        /// </summary>
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Convert.ToDecimal on an object accepts any IConvertible, such as int, double or a
        /// numeric string, and returns 0 for null. DBNull.Value throws InvalidCastException.
        /// </summary>
        internal static decimal ToDecimalValue(object value)
        {
            return Convert.ToDecimal(value);
        }

        internal static object TrimText(object text)
        {
            // Removes white space from both ends only. A null text throws NullReferenceException.
            return ((string)text).Trim();
        }


        // Field setters and getters of the big-goods entity the save path fills.
        internal static void SetBillCode(object e, object v) { ((DrarelorBigGoodsEntity)e).BillCode = (string)v; }
        internal static void SetSendDate(object e, DateTime v) { ((DrarelorBigGoodsEntity)e).SendDate = v; }
        internal static void SetSendSite(object e, object v) { ((DrarelorBigGoodsEntity)e).SendSite = (string)v; }
        internal static void SetSendId(object e, decimal v) { ((DrarelorBigGoodsEntity)e).SendId = v; }
        internal static void SetGoodsNum(object e, decimal v) { ((DrarelorBigGoodsEntity)e).GoodsNum = v; }
        internal static void SetLength(object e, decimal v) { ((DrarelorBigGoodsEntity)e).Length = v; }
        internal static void SetBreadth(object e, decimal v) { ((DrarelorBigGoodsEntity)e).Breadth = v; }
        internal static void SetHeight(object e, decimal v) { ((DrarelorBigGoodsEntity)e).Height = v; }
        internal static decimal GetGoodsLength(object e) { return ((DrarelorBigGoodsEntity)e).Length; }
        internal static decimal GetGoodsBreadth(object e) { return ((DrarelorBigGoodsEntity)e).Breadth; }
        internal static decimal GetGoodsHeight(object e) { return ((DrarelorBigGoodsEntity)e).Height; }
        internal static void SetDispProv(object e, object v) { ((DrarelorBigGoodsEntity)e).DispProv = (string)v; }
        internal static void SetDispCity(object e, object v) { ((DrarelorBigGoodsEntity)e).DispCity = (string)v; }
        internal static void SetDispCoun(object e, object v) { ((DrarelorBigGoodsEntity)e).DispCoun = (string)v; }
        internal static string GetDispProv(object e) { return ((DrarelorBigGoodsEntity)e).DispProv; }
        internal static string GetDispCity(object e) { return ((DrarelorBigGoodsEntity)e).DispCity; }
        internal static string GetDispCoun(object e) { return ((DrarelorBigGoodsEntity)e).DispCoun; }
        internal static void SetLoadAddr(object e, object v) { ((DrarelorBigGoodsEntity)e).LoadAddr = (string)v; }
        internal static string GetLoadAddr(object e) { return ((DrarelorBigGoodsEntity)e).LoadAddr; }
        internal static void SetCreateBy(object e, object v) { ((DrarelorBigGoodsEntity)e).CreateBy = (string)v; }
        internal static void SetCreateUserId(object e, decimal v) { ((DrarelorBigGoodsEntity)e).CreateUserId = v; }
        internal static void SetCreateOn(object e, DateTime v) { ((DrarelorBigGoodsEntity)e).CreateOn = v; }
        internal static void SetRemark(object e, object v) { ((DrarelorBigGoodsEntity)e).Remark = (string)v; }

        /// <summary>The text as a decimal; empty or unreadable text gives 0.</summary>
        internal static decimal ParseDecimalText(object text)
        {
            decimal d;
            return decimal.TryParse(Convert.ToString(text), out d) ? d : 0m;
        }

        internal static bool IsTextEmpty(object text) { return string.IsNullOrEmpty(Convert.ToString(text)); }

        /// <summary>The text as a date; unreadable text gives the current time.</summary>
        internal static DateTime ParseDateTime(object text)
        {
            DateTime d;
            return DateTime.TryParse(Convert.ToString(text), out d) ? d : DateTime.Now;
        }

        internal static string SubstringWithLength(object text, int start, int length) { return ((string)text).Substring(start, length); }
    }
}
