/*
 * Thin static pass-through methods for the bill entry form, each doing exactly one operation: a
 * conversion, a validation call, a property read or write, a database or UI call, or a JSON step.
 * Almost all of them take arguments typed as object and cast them to the concrete type before
 * forwarding, so a wrong runtime type fails with InvalidCastException inside the wrapper rather
 * than at the caller. None of them holds state; the only sequencing they imply comes from the
 * objects they are handed, such as a database helper whose transaction must be begun before it is
 * committed or rolled back. Every method is marked NoInlining, so the JIT keeps each one as a
 * separate call frame instead of folding it into its callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using OrderSDK;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Casts to string and then uses Convert.ToInt32, so null becomes 0 rather than an
        /// exception, "12" gives 12, and text such as "1.5" or "abc" throws FormatException;
        /// passing a boxed int instead of a string throws InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertToInt(object a)
        {
            return Convert.ToInt32((string)a);
        }        
        
        /// <summary>
        /// Writes the COD flag straight onto the bill entity; any int is accepted here, so callers
        /// must supply a value the entity and database expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsCod(object a, int value)
        {
            ((DRARELOR_BILLEntity)a).ISCOD = value;
        }
        
        /// <summary>
        /// Returns the shared SQLite connection value held by DrarelorDataBaseUtil; the wrapper
        /// reads it on every call and caches nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }
        
        /// <summary>
        /// Forwards the object unchanged, so whatever numeric rule ValidateUtil.IsNumeric applies
        /// decides the result, including its handling of null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNumericValue(object a)
        {
            return ValidateUtil.IsNumeric(a);
        }        
        
        /// <summary>
        /// Unlike IsNumericValue, this casts to string first, so a non-string argument throws
        /// InvalidCastException before any validation runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsIntegerText(object a)
        {
            return ValidateUtil.IsInt((string)a);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDoubleValue(object a)
        {
            return ValidateUtil.IsDouble(a);
        }        
        
        /// <summary>
        /// The first argument must be a compiled Regex and the second the text; Regex.IsMatch
        /// throws ArgumentNullException when the text is null, so callers should guard empty fields
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchesRegex(object a, object b)
        {
            return ((System.Text.RegularExpressions.Regex)a).IsMatch((string)b);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertToDouble(object a)
        {
            return Convert.ToDouble((string)a);
        }
        
        /// <summary>
        /// double.Parse throws ArgumentNullException for null and FormatException for blank or
        /// non-numeric text, making it the stricter of the two double conversions here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object a)
        {
            return double.Parse((string)a);
        }
        
        /// <summary>
        /// The cast means only strings reach CommonValidate.IsReturnBillCode; the rule that defines
        /// a return bill code lives entirely in that method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckReturnBillCode(object a)
        {
            return CommonValidate.IsReturnBillCode((string)a);
        }

        /// <summary>
        /// Returns the platform line separator, which is "\r\n" on Windows, boxed as object for
        /// callers that build message text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// Passes text through SecretUtil.SqlSafe before it is placed in SQL; the result is
        /// whatever that helper produces and is returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToSqlSafeText(object a)
        {
            return SecretUtil.SqlSafe((string)a);
        }        
        
        /// <summary>
        /// The site name and SetSendSiteId below are written separately, so callers must set both
        /// to keep the name and id of the sending site consistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSendSite(object a, object b)
        {
            ((DRARELOR_BILLEntity)a).SEND_SITE = (string)b;
        }        
        
        /// <summary>
        /// Stores the id as decimal, matching the numeric id columns used by the other id setters
        /// in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSendSiteId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).SEND_SITE_ID = value;
        }        
        
        /// <summary>
        /// The first argument must be a DataTable and the second an area id string; the filtering
        /// itself is done by GridLookUpEditHelper.FilterAreaId, and its result is passed back
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FilterAreaById(object a, object b)
        {
            return GridLookUpEditHelper.FilterAreaId((DataTable)a, (string)b);
        }        
        
        /// <summary>
        /// Province, city and county ids for the sender are set by three separate calls, so a
        /// partial update leaves the entity with mixed old and new region ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSendProvinceId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).SEND_PROVI_ID = value;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSendCityId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).SEND_CITY_ID = value;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSendCountyId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).SEND_COU_ID = value;
        }        
        
        /// <summary>
        /// Only the free-text sender address is set here; the region ids stay as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSendAddress(object a, object b)
        {
            ((DRARELOR_BILLEntity)a).SEND_ADDRESS = (string)b;
        }        
        
        /// <summary>
        /// Mirrors the sender setters for the receiving side; the province, city and county ids and
        /// the address must likewise be set one by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReceiveProvinceId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).RECEIVE_PROVI_ID = value;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReceiveCityId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).RECEIVE_CITY_ID = value;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReceiveCountyId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).RECEIVE_COU_ID = value;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReceiveAddress(object a, object b)
        {
            ((DRARELOR_BILLEntity)a).RECEIVE_ADDRESS = (string)b;
        }

        /// <summary>
        /// Returns the user center connection value from BaseSystemInfo as object; the wrapper
        /// opens nothing itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserCenterConnection()
        {
            return BaseSystemInfo.UserCenterDbConnection;
        }        
        
        /// <summary>
        /// Decimal multiplication keeps scale, so 2.5m times 4m gives 10.0m, and a product beyond
        /// the decimal range throws OverflowException rather than wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal MultiplyDecimal(decimal a, decimal b)
        {
            return a * b;
        }        
        
        /// <summary>
        /// The second argument is the digit count passed to ToolHelper.Round; for example a weight
        /// times a rate can be multiplied with MultiplyDecimal and then rounded here, with the
        /// rounding mode set by that helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal RoundDecimal(decimal sourceNum, int toRemainIndex)
        {
            return ToolHelper.Round(sourceNum, toRemainIndex);
        }        
        
        /// <summary>
        /// Plain field writes on the bill entity follow; each casts the first argument to
        /// DRARELOR_BILLEntity, so passing the extended or message entity fails at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTakeManCode(object a, object b)
        {
            ((DRARELOR_BILLEntity)a).TAKE_MAN_CODE = (string)b;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomer(object a, object b)
        {
            ((DRARELOR_BILLEntity)a).CUSTOMER = (string)b;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreateUserName(object a, object b)
        {
            ((DRARELOR_BILLEntity)a).CREATEUSERNAME = (string)b;
        }        
        
        /// <summary>
        /// Pairs with SetCreateUserName; the numeric id and display name are stored in separate
        /// fields and nothing links them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreateUserId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).CREATEUSERNAMEID = value;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreateSite(object a, object b)
        {
            ((DRARELOR_BILLEntity)a).CREATESITE = (string)b;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreateSiteId(object a, decimal value)
        {
            ((DRARELOR_BILLEntity)a).CREATESITEID = value;
        }        
        
        /// <summary>
        /// The timestamp is stored exactly as given; taking it from GetServerDateTime below instead
        /// of the local clock is up to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreateOn(object a, DateTime value)
        {
            ((DRARELOR_BILLEntity)a).CreateOn = value;
        }        
        
        /// <summary>
        /// Reads back the customer string as object; a null customer stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCustomer(object a)
        {
            return ((DRARELOR_BILLEntity)a).CUSTOMER;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaymentType(object a, object b)
        {
            ((DRARELOR_BILLEntity)a).PAYMENT_TYPE = (string)b;
        }        
        
        /// <summary>
        /// Begins a transaction on the given BaseDbHelper and returns whatever BeginTransaction
        /// returns; the same helper instance must later be passed to CommitDbTransaction or
        /// RollbackDbTransaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginDbTransaction(object a)
        {
            return ((BaseDbHelper)a).BeginTransaction();
        }        
        
        /// <summary>
        /// Returns the int from DRARELOR_BILLManager.Update; this wrapper takes no helper argument,
        /// so whether the update joins a transaction depends on how that manager was built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int UpdateBill(object a, object b)
        {
            return ((DRARELOR_BILLManager)a).Update((DRARELOR_BILLEntity)b);
        }        
        
        /// <summary>
        /// Unlike UpdateBill, this one takes the IDbHelper explicitly, so the message update can
        /// run on the same helper that opened the transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int UpdateBillMessageByCode(object a, object b, object c)
        {
            return ((DRARELOR_BILL_MESSAGEManager)a).UpdateByCode((DRARELOR_BILL_MESSAGEEntity)b, (IDbHelper)c);
        }        
        
        /// <summary>
        /// Deletes sub rows by a string key and returns the manager's int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DeleteBillSub(object a, object b)
        {
            return ((DRARELOR_BILL_SUBManager)a).Delete((string)b);
        }        
        
        /// <summary>
        /// Reads Count from a list of sub entities; a null list throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBillSubCount(object a)
        {
            return ((List<DRARELOR_BILL_SUBEntity>)a).Count;
        }        
        
        /// <summary>
        /// Commits on the helper passed in; calling it on a helper that has no open transaction
        /// behaves however BaseDbHelper handles that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CommitDbTransaction(object a)
        {
            ((BaseDbHelper)a).CommitTransaction();
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PlayBillSuccessSound()
        {
            BillHelper.PlaySuccessSound();
        }
        
        /// <summary>
        /// Casts to the DevExpress ColumnView base, so both grid and other column views work; the
        /// returned row handles come back as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedGridRows(object a)
        {
            return ((ColumnView)a).GetSelectedRows();
        }        
        
        /// <summary>
        /// Rolls back on the given helper; it should receive the same instance whose
        /// BeginTransaction was called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RollbackDbTransaction(object a)
        {
            ((BaseDbHelper)a).RollbackTransaction();
        }        
        
        /// <summary>
        /// Adds a bill message through a SqLiteHelper, the local-storage counterpart to
        /// UpdateBillMessageByCode which takes a general IDbHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddBillMessageWithSqlite(object a, object b, object c)
        {
            return ((DRARELOR_BILL_MESSAGEManager)a).AddBillMessage((DRARELOR_BILL_MESSAGEEntity)b, (SqLiteHelper)c);
        }        
        
        /// <summary>
        /// Moves focus to the last row of the view, for example to show a row just added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveToLastGridRow(object a)
        {
            ((ColumnView)a).MoveLast();
        }

        /// <summary>
        /// Returns the Links collection of a bar item; GetBarItemLink then indexes that collection
        /// by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarItemLinks(object a)
        {
            return ((BarItem)a).Links;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarItemLink(object a, int b)
        {
            return ((BarItemLinkReadOnlyCollection)a)[b];
        }        
        
        /// <summary>
        /// Builds a database helper for the given database type and connection string via
        /// DbHelperFactory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDbHelper(CurrentDbType a, object b)
        {
            return DbHelperFactory.GetHelper(a, (string)b);
        }        
        
        /// <summary>
        /// Convert.ToInt16 maps true to 1 and false to 0, for flag columns stored as small
        /// integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short BoolToShort(bool a)
        {
            return Convert.ToInt16(a);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DownloadExcelTemplateFile(object a)
        {
            DownloadTemplate.DownloadExcelTemplate((string)a);
        }

        /// <summary>
        /// Returns whatever WordHelper reports about Word being installed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckWordInstalled()
        {
            return WordHelper.IsWordInstalled();
        }        
        
        /// <summary>
        /// Shows a DevExpress message box with only the text argument and returns the button the
        /// user pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object a)
        {
            return XtraMessageBox.Show((string)a);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowPrintPreview(object a)
        {
            ((PrintTool)a).ShowPreview();
        }

        /// <summary>
        /// Reads the contact value from DrarelorContactUtil; ChatQqOnWeb below takes a string such
        /// as this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectManagerQQ()
        {
            return DrarelorContactUtil.BillProjectManagerQQ;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ChatQqOnWeb(object a)
        {
            return QQHelper.ChatQQForWeb((string)a);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void JoinQqGroup()
        {
            QQHelper.JoinQQGroup();
        }        
        
        /// <summary>
        /// Toggles the maximize button on any Form passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object a, bool b)
        {
            ((Form)a).MaximizeBox = b;
        }        
        
        /// <summary>
        /// The boolean flag is passed straight to MachineInfo.GetMacAddress; GetMacAddressByNetInfo
        /// gets an address through a different helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMacAddressByFlag(bool a)
        {
            return MachineInfo.GetMacAddress(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMacAddressByNetInfo()
        {
            return NetWorkHelper.GetMacAddressByNetworkInformation();
        }        
        
        /// <summary>
        /// Argument order is alert control, owner form, then two strings, all forwarded in that
        /// order to AlertControlHelper.ShowMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowAlertMessage(object a, object b, object c, object d)
        {
            AlertControlHelper.ShowMessage((AlertControl)a, (Form)b, (string)c, (string)d);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object a, Color b)
        {
            ((Control)a).ForeColor = b;
        }
        
        /// <summary>
        /// Returns BillHelper's bill count as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLocalBillCount()
        {
            return BillHelper.GetBillCount();
        }

        /// <summary>
        /// Sets the balloon text first; ShowBalloonTipForIcon then shows it, with the int argument
        /// being the timeout in milliseconds, and a negative timeout throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBalloonTipText(object a, object b)
        {
            ((NotifyIcon)a).BalloonTipText = (string)b;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowBalloonTipForIcon(object a, int b)
        {
            ((NotifyIcon)a).ShowBalloonTip(b);
        }

        /// <summary>
        /// The mobile and phone rules are returned as object; a caller can pass one as the first
        /// argument of MatchesRegex, which needs a Regex at runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMobileRule()
        {
            return BillHelper.GetMobileRule();
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPhoneRule()
        {
            return BillHelper.GetPhoneRule();
        }        
        
        /// <summary>
        /// Returns the server time from BillHelper as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServerDateTime()
        {
            return BillHelper.GetServerDataTime();
        }

        /// <summary>
        /// FindForm returns null when the control is not placed on a form, so callers must check
        /// before using the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object a)
        {
            return ((Control)a).FindForm();
        }        
        
        /// <summary>
        /// Invokes the delegate synchronously with two string arguments; this does not marshal to
        /// the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCallbackWithArgs(object a, object b, object c)
        {
            ((ControlInvokeHandler)a).Invoke((string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteBackupBills()
        {
            BillHelper.DeleteBackUpBill();
        }        
        
        /// <summary>
        /// Seven arguments are cast and forwarded in order: helper, two strings, two ints, two
        /// strings, matching the parameter order of DbLogic.GetDataTableByPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPagedDataTable(object a, object b, object c, int d, int e, object f, object g)
        {
            return DbLogic.GetDataTableByPage((IDbHelper)a, (string)b, (string)c, d, e, (string)f, (string)g);
        }        
        
        /// <summary>
        /// The parameter array may be null only if BaseManager.GetDataTableByWhere accepts it; the
        /// cast to IDbDataParameter[] itself allows null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableByCondition(object a, object b, object c, object d)
        {
            return ((BaseManager)a).GetDataTableByWhere((string)b, (IDbDataParameter[])c, (string)d);
        }        
        
        /// <summary>
        /// Forwards the raw object to BaseBusinessLogic.ConvertToDecimal, so null, DBNull and text
        /// are handled by that helper rather than here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ConvertObjectToDecimal(object a)
        {
            return BaseBusinessLogic.ConvertToDecimal(a);
        }

        /// <summary>
        /// Empties the list of extended bills in place, so every other holder of the same list sees
        /// it empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearExtendBills(object a)
        {
            ((List<DRARELOR_BILLEntityExtend>)a).Clear();
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }        
        
        /// <summary>
        /// WorkingArea excludes the taskbar and docked bars, so sizing against it keeps a window
        /// fully visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetWorkingArea(object a)
        {
            return ((Screen)a).WorkingArea;
        }        
        
        /// <summary>
        /// Width, height and location wrappers act on any Control; setting a form's size beyond the
        /// screen is not clamped here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object a, int b)
        {
            ((Control)a).Width = b;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object a, int b)
        {
            ((Control)a).Height = b;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object a)
        {
            return ((Control)a).Width;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object a)
        {
            return ((Control)a).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBillWarningMessage()
        {
            return BillAppMessage.BillWarningMessage;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object a)
        {
            return ((Control)a).Location;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object a, Point b)
        {
            ((Control)a).Location = b;
        }

        /// <summary>
        /// Serializes with default Json.NET settings and returns the JSON string as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SerializeToJson(object a)
        {
            return JsonConvert.SerializeObject(a);
        }        
        
        /// <summary>
        /// Encoding.UTF8 is the shared instance whose preamble is a byte order mark, relevant when
        /// it is used to write files.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }        
        
        /// <summary>
        /// Turns a runtime type handle into a Type, which DeserializeFromJson takes as its target
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle a)
        {
            return Type.GetTypeFromHandle(a);
        }        
        
        /// <summary>
        /// The first argument must be JSON text; the result must be cast by the caller to the type
        /// passed as the second argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DeserializeFromJson(object a, Type b)
        {
            return JsonConvert.DeserializeObject((string)a, b);
        }        
        
        /// <summary>
        /// Reads statusCode from a user info query result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQueryStatusCode(object a)
        {
            return ((QueryUserInfoResultEntity)a).statusCode;
        }        
        
        /// <summary>
        /// Invokes the delegate with a DataTable and a string, synchronously on the calling thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeDataTableCallback(object a, object b, object c)
        {
            ((MyDelegate)a).Invoke((DataTable)b, (string)c);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserInfoEntity(object a)
        {
            return ((FrmQueryUserInfo)a).UserInfoEntity;
        }        
        
        /// <summary>
        /// The address part readers below cast to result, GetProvince and GetCountry using the
        /// fully qualified name, and each returns one field as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterName(object a)
        {
            return ((result)a).filterName;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProvince(object a)
        {
            return ((DRARELOR.WayBill.Utilities.result)a).province;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCity(object a)
        {
            return ((result)a).city;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCountry(object a)
        {
            return ((DRARELOR.WayBill.Utilities.result)a).country;
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterAddress(object a)
        {
            return ((result)a).filterAddress;
        }        
        
        /// <summary>
        /// Looks up a user parameter by two string keys on the BaseUserInfo instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserParameterValue(object a, object b, object c)
        {
            return ((BaseUserInfo)a).GetUserParameter((string)b, (string)c);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenUrlInBrowser(object a)
        {
            ToolHelper.OpenBrowserUrl((string)a);
        }        
        
        /// <summary>
        /// DataColumnCollection throws IndexOutOfRangeException for an index outside 0 to Count
        /// minus 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object a, int b)
        {
            return ((DataColumnCollection)a)[b];
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object a, object b)
        {
            ((DataColumn)a).ColumnName = (string)b;
        }        
        
        /// <summary>
        /// Removing a name that the collection does not contain throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveDataColumn(object a, object b)
        {
            ((DataColumnCollection)a).Remove((string)b);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRemaikeText(object a, object b, object c, object d)
        {
            return BillHelper.GetRemaike((string)a, (string)b, (string)c, (string)d);
        }        
        
        /// <summary>
        /// Clipboard calls need an STA thread, which a WinForms UI thread normally is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearClipboard()
        {
            Clipboard.Clear();
        }        
        
        /// <summary>
        /// Clipboard.SetText throws ArgumentNullException for null or empty text, so callers should
        /// skip empty values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipboardText(object a)
        {
            Clipboard.SetText((string)a);
        }        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIpInfo()
        {
            return NetWorkHelper.GetIpInfo();
        }        
        
        /// <summary>
        /// Returns the currently selected tab page, which can be null when the tab control has no
        /// pages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTabPage(object a)
        {
            return ((XtraTabControl)a).SelectedTabPage;
        }        
    }
}
