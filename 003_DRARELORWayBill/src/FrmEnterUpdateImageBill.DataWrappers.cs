/*
 * Each helper takes untyped object arguments, casts them to a concrete type (string, DataTable,
 * Control, a bill entity and so on), makes one framework or library call and returns that result
 * unchanged. They cover message boxes and wait-form captions, text formatting and slicing, copying
 * DataTable rows, bill and picture lookups and deletes through CommonValidate, reading online-shop
 * order fields, classifying bill numbers through BillHelper, writing sender fields onto a bill
 * entity, and fetching an image over HTTP. The helpers keep no state of their own. Passing an
 * argument of the wrong type throws InvalidCastException at the cast. For a web image, call
 * RequestHttpGet, then ReadResponseStream, then LoadImageFromStream, and CloseStream last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Threading;

using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.WinFormUtil;
using DotNet.IService;
using System.Net;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Uses the XtraMessageBox overload without button arguments, so the box shows only an OK
        /// button.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text, object caption)
        {
            return XtraMessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// The comparison is strict, so two equal times give false.
        /// </summary>
        internal static bool IsAfter(DateTime first, DateTime second)
        {
            return first > second;
        }

        /// <summary>
        /// The result is first minus second, so it is negative when first is earlier: 10:05 minus
        /// 10:00 gives five minutes, and the reverse gives minus five.
        /// </summary>
        internal static TimeSpan GetTimeDifference(DateTime first, DateTime second)
        {
            return first - second;
        }

        /// <summary>
        /// A null argument throws NullReferenceException rather than returning zero.
        /// </summary>
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Only placeholders {0} to {2} are valid: "{0}/{1}/{2}" with 1, 2, 3 gives "1/2/3", while
        /// a {3} in the format throws FormatException.
        /// </summary>
        internal static object FormatText4(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        /// <summary>
        /// Handles queued window messages so the form can repaint during a long loop; click and key
        /// handlers may also run inside this call, so shared state can change across it.
        /// </summary>
        internal static void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        internal static void SetSplashCaption(object manager, object caption)
        {
            ((SplashScreenManager)manager).SetWaitFormCaption((string)caption);
        }

        /// <summary>
        /// Only {0} is valid here; any higher placeholder throws FormatException.
        /// </summary>
        internal static object FormatText2(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        internal static bool IsCheckBoxChecked(object checkEdit)
        {
            return ((CheckEdit)checkEdit).Checked;
        }

        /// <summary>
        /// Blocks the calling thread, so on the UI thread the form stops responding for the whole
        /// delay unless ProcessPendingEvents is called between short pauses.
        /// </summary>
        internal static void PauseThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// For Ctrl+S this returns Keys.S without the modifier bits; GetKeyModifiers returns
        /// Keys.Control for the same event.
        /// </summary>
        internal static Keys GetKeyCode(object e)
        {
            return ((KeyEventArgs)e).KeyCode;
        }

        internal static Keys GetKeyModifiers(object e)
        {
            return ((KeyEventArgs)e).Modifiers;
        }

        internal static bool IsControlEnabled(object control)
        {
            return ((Control)control).Enabled;
        }

        /// <summary>
        /// Ordinal comparison: "abc" and "ABC" differ, and null differs from an empty string.
        /// </summary>
        internal static bool AreStringsDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// defaultButton picks which button Enter activates, and the returned DialogResult tells
        /// which button was pressed.
        /// </summary>
        internal static DialogResult ShowConfirmMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static void SetErrorBillCode(object errorInfo, object billCode)
        {
            ((ApplicationErrorInfo)errorInfo).BillCode = (string)billCode;
        }

        internal static void SetErrorDetail(object errorInfo, object detail)
        {
            ((ApplicationErrorInfo)errorInfo).ErrorInfo = (string)detail;
        }

        /// <summary>
        /// The argument must be a string array; a List&lt;string&gt; fails the cast.
        /// </summary>
        internal static object QueryLocalBills(object billCodes)
        {
            return CommonValidate.GetLocalBillByCode((string[])billCodes);
        }

        /// <summary>
        /// Clone copies columns and constraints but no rows, giving an empty table to fill with
        /// ImportTableRow or AddRowValues.
        /// </summary>
        internal static object CloneTableSchema(object table)
        {
            return ((DataTable)table).Clone();
        }

        /// <summary>
        /// ItemArray is a fresh array in column order, so changing it does not change the row until
        /// it is written back.
        /// </summary>
        internal static dynamic GetRowValues(object row)
        {
            return ((DataRow)row).ItemArray;
        }

        /// <summary>
        /// Values fill the columns in order; more values than columns throws ArgumentException.
        /// </summary>
        internal static object AddRowValues(object rows, object values)
        {
            return ((DataRowCollection)rows).Add((object[])values);
        }

        /// <summary>
        /// The array is spread across the placeholders, so {0} takes element 0, {1} takes element
        /// 1, and so on.
        /// </summary>
        internal static object FormatTextArray(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        internal static int GetBillExtendCount(object list)
        {
            return ((List<DRARELOR_BILLEntityExtend>)list).Count;
        }

        internal static bool RemoveBills(object billCodes)
        {
            return CommonValidate.DeleteBill((string[])billCodes);
        }

        internal static bool RemovePictures(object billCodes)
        {
            return CommonValidate.DeletePicture((string[])billCodes);
        }

        internal static int GetErrorInfoCount(object list)
        {
            return ((List<ApplicationErrorInfo>)list).Count;
        }

        internal static void ShowFormOwned(object form, object owner)
        {
            ((Form)form).Show((IWin32Window)owner);
        }

        /// <summary>
        /// ImportRow copies the values together with the row state and original values, and it
        /// matches columns by name.
        /// </summary>
        internal static void ImportTableRow(object table, object row)
        {
            ((DataTable)table).ImportRow((DataRow)row);
        }

        /// <summary>
        /// Throws ArgumentException when no column has that name.
        /// </summary>
        internal static void RemoveColumnByName(object columns, object name)
        {
            ((DataColumnCollection)columns).Remove((string)name);
        }

        /// <summary>
        /// Matches anywhere in the input unless the pattern is anchored: "\d{3}" matches "AB123CD",
        /// but "^\d{3}$" does not.
        /// </summary>
        internal static bool IsRegexMatch(object input, object pattern)
        {
            return Regex.IsMatch((string)input, (string)pattern);
        }

        internal static bool LocalBillExists(object billCode)
        {
            return CommonValidate.ExistLocalBill((string)billCode);
        }

        internal static dynamic GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetCheckBoxChecked(object checkEdit, bool value)
        {
            ((CheckEdit)checkEdit).Checked = value;
        }

        /// <summary>
        /// Empty entries are kept, so "a,,b" split on ',' gives three parts, the middle one empty.
        /// </summary>
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Case-sensitive ordinal search; an empty value always gives true.
        /// </summary>
        internal static bool TextContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// Clears the list in place, so every holder of the same list reference sees it empty.
        /// </summary>
        internal static void ClearCheckStates(object list)
        {
            ((List<Dictionary<string, bool>>)list).Clear();
        }

        internal static dynamic GetControlName(object control)
        {
            return ((Control)control).Name;
        }

        internal static bool HasSmsState()
        {
            return CommonValidate.IsExsitSmsState();
        }

        internal static object FetchSmsState()
        {
            return CommonValidate.GetSmsState();
        }

        internal static int GetCheckStateCount(object list)
        {
            return ((List<Dictionary<string, bool>>)list).Count;
        }

        internal static object ConcatTexts(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static dynamic GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// Encoding.UTF8.GetBytes returns the encoded bytes without a byte-order mark, so the same
        /// text always gives the same input to ComputeHashBytes.
        /// </summary>
        internal static object EncodeToBytes(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        /// <summary>
        /// The caller supplies the algorithm, and the result is the raw digest bytes, whose length
        /// depends on that algorithm.
        /// </summary>
        internal static object ComputeHashBytes(object algorithm, object data)
        {
            return ((HashAlgorithm)algorithm).ComputeHash((byte[])data);
        }

        /// <summary>
        /// Returns the same builder, so calls can be chained.
        /// </summary>
        internal static object AppendText(object builder, object text)
        {
            return ((StringBuilder)builder).Append((string)text);
        }

        /// <summary>
        /// Uses the current culture's casing rules.
        /// </summary>
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// Culture-sensitive search that returns -1 when the value is absent; check for -1 before
        /// passing the index to GetTextFrom, which throws on a negative start.
        /// </summary>
        internal static int FindTextIndex(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static dynamic GetTextFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        internal static dynamic GetUserNickName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).NickName;
        }

        internal static object ConcatFourTexts(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Returns the response as object, typed as whatever HttpHelper.CreateGetHttpResponse
        /// returns; ReadResponseStream then casts it to WebResponse.
        /// </summary>
        internal static object RequestHttpGet(object url, int timeout, object userAgent, object cookies)
        {
            return HttpHelper.CreateGetHttpResponse((string)url, timeout, (string)userAgent, (CookieCollection)cookies);
        }

        internal static object ReadResponseStream(object response)
        {
            return ((WebResponse)response).GetResponseStream();
        }

        /// <summary>
        /// GDI+ may keep reading from the stream while the Image is in use, so close the stream
        /// with CloseStream only when the image no longer needs it.
        /// </summary>
        internal static object LoadImageFromStream(object stream)
        {
            return Image.FromStream((Stream)stream);
        }

        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        /// <summary>
        /// A null value gives DateTime.MinValue, and a string is parsed with the current culture.
        /// </summary>
        internal static DateTime ConvertToDateTime(object value)
        {
            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Null elements count as empty text, so {"A", null, 5} gives "A5".
        /// </summary>
        internal static object ConcatObjects(object values)
        {
            return string.Concat((object[])values);
        }

        internal static object QuerySubBills(object billCodes)
        {
            return SubBillHelper.GetSubBill((string[])billCodes);
        }

        /// <summary>
        /// Arguments are turned into text before joining, and nulls count as empty text.
        /// </summary>
        internal static object ConcatThreeValues(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// "ABCDEF" with start 2 and length 3 gives "CDE"; a range past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static dynamic GetTextRange(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static void SetControlToolTip(object control, object toolTip)
        {
            ((BaseControl)control).ToolTip = (string)toolTip;
        }

        /// <summary>
        /// The returned entity is read through the GetTaoBao getters below: the unprefixed fields
        /// are one party, and the SEND_ fields are the sender.
        /// </summary>
        internal static object QueryTaoBaoByBillCode(object billCode)
        {
            return CommonValidate.GetTaoBaoByBillCode((string)billCode);
        }

        /// <summary>
        /// Each getter casts to TAB_TAOBAO_BILLEntity, so a null entity throws
        /// NullReferenceException before the field is read.
        /// </summary>
        internal static dynamic GetTaoBaoName(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).NAME;
        }

        internal static dynamic GetTaoBaoMobile(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).MOBILE;
        }

        internal static dynamic GetTaoBaoPhone(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).PHONE;
        }

        internal static dynamic GetTaoBaoProvince(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).PROV;
        }

        internal static dynamic GetTaoBaoCity(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).CITY;
        }

        internal static dynamic GetTaoBaoCounty(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).COUNTY;
        }

        internal static dynamic GetTaoBaoAddress(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).ADDRESS;
        }

        internal static dynamic GetTaoBaoSendName(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).SEND_NAME;
        }

        internal static dynamic GetTaoBaoSendMobile(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).SEND_MOBILE;
        }

        internal static dynamic GetTaoBaoSendPhone(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).SEND_PHONE;
        }

        internal static dynamic GetTaoBaoSendProvince(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).SEND_PROV;
        }

        internal static dynamic GetTaoBaoSendCity(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).SEND_CITY;
        }

        internal static dynamic GetTaoBaoSendCounty(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).SEND_COUNTY;
        }

        internal static dynamic GetTaoBaoSendAddress(object entity)
        {
            return ((TAB_TAOBAO_BILLEntity)entity).SEND_ADDRESS;
        }

        internal static bool ServerBillExists(object billCode)
        {
            return CommonValidate.ExistServerBill((string)billCode);
        }

        internal static bool IsNumericValue(object value)
        {
            return ValidateUtil.IsNumeric(value);
        }

        internal static bool IsIntegerText(object text)
        {
            return ValidateUtil.IsInt((string)text);
        }

        internal static bool IsDoubleValue(object value)
        {
            return ValidateUtil.IsDouble(value);
        }

        /// <summary>
        /// Uses an already built Regex instance, so one pattern can be reused across many inputs.
        /// </summary>
        internal static bool IsPatternMatch(object regex, object input)
        {
            return ((Regex)regex).IsMatch((string)input);
        }

        internal static dynamic GetToPaymentDate(object first, object second, object third)
        {
            return CommonValidate.GetToPayMentDt((string)first, (string)second, (string)third);
        }

        internal static bool IsElectronicBill(object billCode)
        {
            return BillHelper.IsElecBill((string)billCode);
        }

        internal static bool IsDangDangBill(object billCode)
        {
            return BillHelper.IsDangDangBillCode((string)billCode);
        }

        internal static void SelectAllText(object edit)
        {
            ((BaseEdit)edit).SelectAll();
        }

        internal static bool IsGoodsPayment(object billCode)
        {
            return BillHelper.IsGoodsPayMent((string)billCode);
        }

        internal static double ConvertToDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        internal static double ParseDouble(object text)
        {
            return double.Parse((string)text);
        }

        internal static bool IsElectronicBillInternal(object billCode)
        {
            return BillHelper.IsElecBillInternal((string)billCode);
        }

        internal static bool IsToPaymentBill(object billCode)
        {
            return BillHelper.IsToPaymentBillCode((string)billCode);
        }

        internal static bool IsReturnBill(object billCode)
        {
            return CommonValidate.IsReturnBillCode((string)billCode);
        }

        internal static dynamic GetNewLineText()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// Decimal equality compares value and ignores scale, so 1.0m equals 1.00m.
        /// </summary>
        internal static bool AreDecimalsEqual(decimal first, decimal second)
        {
            return first == second;
        }

        internal static bool IsDecimalGreater(decimal first, decimal second)
        {
            return first > second;
        }

        /// <summary>
        /// A null string gives 0 rather than an exception.
        /// </summary>
        internal static decimal ConvertToDecimal(object text)
        {
            return Convert.ToDecimal((string)text);
        }

        internal static object FilterGoodsPaymentAreas(object table, object filter)
        {
            return GridLookUpEditHelper.FilterGoodsPaymentArea((DataTable)table, (string)filter);
        }

        internal static object ToSqlSafeText(object text)
        {
            return SecretUtil.SqlSafe((string)text);
        }

        internal static void SetBillCode(object bill, object billCode)
        {
            ((DRARELOR_BILLEntity)bill).BILL_CODE = (string)billCode;
        }

        /// <summary>
        /// A null string gives DateTime.MinValue; other text is parsed with the current culture and
        /// throws FormatException if it is not a date.
        /// </summary>
        internal static DateTime ParseDateTimeText(object text)
        {
            return Convert.ToDateTime((string)text);
        }

        internal static void SetSendDate(object bill, DateTime value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_DATE = value;
        }

        /// <summary>
        /// Company name and id are read separately; SetSendSiteId takes a decimal, so the id
        /// returned here as object must be converted before it is stored.
        /// </summary>
        internal static dynamic GetUserCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static void SetSendSite(object bill, object site)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE = (string)site;
        }

        internal static dynamic GetUserCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        internal static void SetSendSiteId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE_ID = value;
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

        /// <summary>
        /// Like the other setters, this writes straight to the entity field and performs no checks.
        /// </summary>
        internal static void SetSendMan(object bill, object sendMan)
        {
            ((DRARELOR_BILLEntity)bill).SEND_MAN = (string)sendMan;
        }
    }
}
