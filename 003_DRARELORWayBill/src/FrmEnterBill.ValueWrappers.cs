/*
 * Thin static wrappers behind the bill-entry form: each takes loosely typed object arguments,
 * casts them to a concrete entity, manager, grid, control or database-helper type, and forwards to
 * one property or library call. Setters write single fields of an DRARELOR_BILLEntity, getters read
 * fields of lookup results, user info or controls, and others run transactions, JSON conversion,
 * numeric checks and notices. None keeps state of its own, so call order matters only where the
 * forwarded objects need it, such as ending a transaction on the same helper that began it. A
 * wrong argument type fails at the cast with InvalidCastException rather than inside the callee.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Transactions;
using System.Windows.Forms;
using ByAwb.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DotNet.Business;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.QueryNumber;
using DRARELOR.QueryNumber.Utility;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.NewFramework.Utilities;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Utilities.Code;
using DRARELOR.WayBill.WinFormUtil;
using DRARELOR.WayBill.Utility;
using DRARELOR.WayBill.Utilities.DataBase;
using DotNet.WinForm;
using System.Net.Json;
using DevExpress.XtraBars.Alerter;
using DRARELOR.WayBill.Utilities.Json;
using DevExpress.XtraGrid.Items;

using System.Windows.Automation;
using System.Windows.Automation.Provider;
using DRARELOR.WayBill.Utilities.Json.Base;
using DRARELOR.WayBill.Utilities.Json.ZPCParams;
using DRARELOR.Platform.API.Request.Base;
using DRARELOR.Platform.API.Request.pda;
using DRARELOR.Platform.API.Service;
using DRARELOR.Platform.API.Response;
using DRARELOR.Platform.API.Request.QueryOperate;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Data.SQLite;
namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Convert.ToDecimal on an object returns 0 for null, parses a string with the current
        /// culture, and throws FormatException for text such as "abc".
        /// </summary>
        internal static decimal ToDecimal(object value)
        {
            return System.Convert.ToDecimal(value);
        }

        /// <summary>
        /// The value is cast to string before converting, so a boxed int throws
        /// InvalidCastException; null becomes 0, and "12.5" throws FormatException instead of
        /// rounding.
        /// </summary>
        internal static int ToInt(object value)
        {
            return System.Convert.ToInt32((string)value);
        }

        /// <summary>
        /// Writes ISCOD as given; no range is checked here.
        /// </summary>
        internal static void SetCodFlag(object bill, int value)
        {
            ((DRARELOR_BILLEntity)bill).ISCOD = value;
        }

        internal static object GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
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
        /// The regex comes first and the text second; Regex.IsMatch throws ArgumentNullException
        /// when the text is null.
        /// </summary>
        internal static bool MatchesPattern(object regex, object text)
        {
            return ((Regex)regex).IsMatch((string)text);
        }

        internal static double ConvertToDouble(object text)
        {
            return System.Convert.ToDouble((string)text);
        }

        internal static double ParseDouble(object text)
        {
            return double.Parse((string)text);
        }

        internal static bool IsReturnBill(object billCode)
        {
            return CommonValidate.IsReturnBillCode((string)billCode);
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ToSafeSql(object text)
        {
            return SecretUtil.SqlSafe((string)text);
        }

        /// <summary>
        /// This and the following Set wrappers each assign one bill field: text arrives through a
        /// (string) cast so null stays null, and ids arrive already as decimals.
        /// </summary>
        internal static void SetSendSite(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE = (string)value;
        }

        internal static void SetSendSiteId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_SITE_ID = value;
        }

        /// <summary>
        /// The table and area id are forwarded unchanged and the filtered result comes back as
        /// object, so the caller casts it back.
        /// </summary>
        internal static object FilterAreaById(object table, object areaId)
        {
            return GridLookUpEditHelper.FilterAreaId((DataTable)table, (string)areaId);
        }

        internal static void SetSendProvinceId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_PROVI_ID = value;
        }

        internal static void SetSendCityId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_CITY_ID = value;
        }

        internal static void SetSendCountryId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_COU_ID = value;
        }

        internal static void SetSendAddress(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_ADDRESS = (string)value;
        }

        internal static void SetReceiveProvinceId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_PROVI_ID = value;
        }

        internal static void SetReceiveCityId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_CITY_ID = value;
        }

        internal static void SetReceiveCountryId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_COU_ID = value;
        }

        internal static void SetReceiveAddress(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_ADDRESS = (string)value;
        }

        internal static object GetUserCenterDbConnection()
        {
            return BaseSystemInfo.UserCenterDbConnection;
        }

        /// <summary>
        /// Decimal multiplication keeps scale, so 2.5 times 4 gives 10.0; a product beyond the
        /// decimal range throws OverflowException.
        /// </summary>
        internal static decimal MultiplyDecimal(decimal left, decimal right)
        {
            return left * right;
        }

        /// <summary>
        /// toRemainIndex goes to ToolHelper.Round unchanged, and the rounding rule is whatever that
        /// helper applies.
        /// </summary>
        internal static decimal RoundDecimal(decimal sourceNum, int toRemainIndex)
        {
            return ToolHelper.Round(sourceNum, toRemainIndex);
        }

        internal static void SetTakeManCode(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).TAKE_MAN_CODE = (string)value;
        }

        internal static void SetCustomer(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CUSTOMER = (string)value;
        }

        internal static void SetCreateUserName(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CREATEUSERNAME = (string)value;
        }

        internal static void SetCreateUserNameId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).CREATEUSERNAMEID = value;
        }

        internal static void SetCreateSite(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).CREATESITE = (string)value;
        }

        internal static void SetCreateSiteId(object bill, decimal value)
        {
            ((DRARELOR_BILLEntity)bill).CREATESITEID = value;
        }

        /// <summary>
        /// Despite its name this writes the CreateOn property of the bill.
        /// </summary>
        internal static void SetCreateOn2(object bill, DateTime value)
        {
            ((DRARELOR_BILLEntity)bill).CreateOn = value;
        }

        internal static object GetCustomer(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).CUSTOMER;
        }

        internal static void SetPaymentType(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).PAYMENT_TYPE = (string)value;
        }

        internal static void SetSendGuid(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).SEND_GUID = (string)value;
        }

        internal static void SetReceiveGuid(object bill, object value)
        {
            ((DRARELOR_BILLEntity)bill).RECEIVE_GUID = (string)value;
        }

        /// <summary>
        /// The transaction object comes back boxed; commit or rollback later goes through the
        /// helper itself, so the same helper instance must be passed to CommitDbTransaction or
        /// RollbackDbTransaction.
        /// </summary>
        internal static object BeginDbTransaction(object dbHelper)
        {
            return ((BaseDbHelper)dbHelper).BeginTransaction();
        }

        internal static int UpdateBill(object manager, object bill)
        {
            return ((DRARELOR_BILLManager)manager).Update((DRARELOR_BILLEntity)bill);
        }

        /// <summary>
        /// The message is written through the given helper, which lets it join a transaction begun
        /// on that helper.
        /// </summary>
        internal static int UpdateMessageByCode(object manager, object message, object dbHelper)
        {
            return ((DRARELOR_BILL_MESSAGEManager)manager).UpdateByCode((DRARELOR_BILL_MESSAGEEntity)message, (IDbHelper)dbHelper);
        }

        internal static int DeleteSubBill(object manager, object id)
        {
            return ((DRARELOR_BILL_SUBManager)manager).Delete((string)id);
        }

        /// <summary>
        /// Only a List of DRARELOR_BILL_SUBEntity is accepted; a null list throws
        /// NullReferenceException rather than counting as zero.
        /// </summary>
        internal static int GetSubBillCount(object list)
        {
            return ((List<DRARELOR_BILL_SUBEntity>)list).Count;
        }

        internal static void CommitDbTransaction(object dbHelper)
        {
            ((BaseDbHelper)dbHelper).CommitTransaction();
        }

        internal static void PlayBillSuccessSound()
        {
            BillHelper.PlaySuccessSound();
        }

        /// <summary>
        /// Returns the grid's selected row handles as an int array, empty when nothing is selected.
        /// </summary>
        internal static object GetSelectedGridRows(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetSelectedRows();
        }

        internal static void RollbackDbTransaction(object dbHelper)
        {
            ((BaseDbHelper)dbHelper).RollbackTransaction();
        }

        /// <summary>
        /// The message is added through the given SqLiteHelper, so it is stored through that
        /// helper's connection.
        /// </summary>
        internal static int AddMessageRecord(object manager, object message, object sqliteHelper)
        {
            return ((DRARELOR_BILL_MESSAGEManager)manager).AddBillMessage((DRARELOR_BILL_MESSAGEEntity)message, (SqLiteHelper)sqliteHelper);
        }

        /// <summary>
        /// Moves the grid's focus to its last row.
        /// </summary>
        internal static void MoveToLastRow(object view)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).MoveLast();
        }

        internal static object GetBarItemLinks(object barItem)
        {
            return ((DevExpress.XtraBars.BarItem)barItem).Links;
        }

        /// <summary>
        /// The index reads the bar item's link collection; an index outside it throws.
        /// </summary>
        internal static object GetBarItemLink(object links, int index)
        {
            return ((DevExpress.XtraBars.BarItemLinkReadOnlyCollection)links)[index];
        }

        /// <summary>
        /// The connection string is cast from object, and the helper kind is chosen by dbType.
        /// </summary>
        internal static object CreateDbHelper(CurrentDbType dbType, object connectionString)
        {
            return DbHelperFactory.GetHelper(dbType, (string)connectionString);
        }

        /// <summary>
        /// Maps true to 1 and false to 0.
        /// </summary>
        internal static short BoolToShort(bool value)
        {
            return System.Convert.ToInt16(value);
        }

        internal static void DownloadExcelTemplateFile(object templateName)
        {
            DownloadTemplate.DownloadExcelTemplate((string)templateName);
        }

        internal static bool CheckWordInstalled()
        {
            return WordHelper.IsWordInstalled();
        }

        /// <summary>
        /// Blocks until the dialog closes and returns the button the user chose.
        /// </summary>
        internal static DialogResult ShowMessageDialog(object text)
        {
            return XtraMessageBox.Show((string)text);
        }

        internal static void ShowPrintPreview(object printTool)
        {
            ((PrintTool)printTool).ShowPreview();
        }

        internal static object GetProjectManagerQq()
        {
            return DrarelorContactUtil.BillProjectManagerQQ;
        }

        /// <summary>
        /// The account value is cast to string and forwarded; the bool result is returned
        /// unchanged.
        /// </summary>
        internal static bool ChatQqOnWeb(object qq)
        {
            return QQHelper.ChatQQForWeb((string)qq);
        }

        internal static void JoinQqGroupChat()
        {
            QQHelper.JoinQQGroup();
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static object GetMachineMacAddress(bool single)
        {
            return MachineInfo.GetMacAddress(single);
        }

        internal static object GetNetworkMacAddress()
        {
            return NetWorkHelper.GetMacAddressByNetworkInformation();
        }

        internal static void ShowAlertMessage(object alertControl, object owner, object caption, object text)
        {
            AlertControlHelper.ShowMessage((AlertControl)alertControl, (Form)owner, (string)caption, (string)text);
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static int GetBillTotal()
        {
            return BillHelper.GetBillCount();
        }

        /// <summary>
        /// The balloon text must be set before ShowBalloonNotice, because NotifyIcon.ShowBalloonTip
        /// throws ArgumentException when the text is empty.
        /// </summary>
        internal static void SetBalloonTipText(object notifyIcon, object text)
        {
            ((NotifyIcon)notifyIcon).BalloonTipText = (string)text;
        }

        /// <summary>
        /// The timeout is in milliseconds.
        /// </summary>
        internal static void ShowBalloonNotice(object notifyIcon, int timeout)
        {
            ((NotifyIcon)notifyIcon).ShowBalloonTip(timeout);
        }

        internal static object GetMobileRule()
        {
            return BillHelper.GetMobileRule();
        }

        internal static object GetPhoneRule()
        {
            return BillHelper.GetPhoneRule();
        }

        internal static object GetServerTime()
        {
            return BillHelper.GetServerDataTime();
        }

        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void InvokeScript(object bridge, object name, object argument)
        {
            ((ScriptBridge)bridge).Invoke((string)name, (string)argument);
        }

        internal static void DeleteBackedUpBills()
        {
            BillHelper.DeleteBackUpBill();
        }

        /// <summary>
        /// Page index, page size, conditions and ordering are all forwarded as given; the
        /// conditions string becomes part of the query text, so values placed in it are not passed
        /// as parameters.
        /// </summary>
        internal static object LoadPagedDataTable(object dbHelper, object tableName, object selectField, int pageIndex, int pageSize, object conditions, object orderBy)
        {
            return DbLogic.GetDataTableByPage((IDbHelper)dbHelper, (string)tableName, (string)selectField, pageIndex, pageSize, (string)conditions, (string)orderBy);
        }

        /// <summary>
        /// The parameters must already be an IDbDataParameter array; a List of parameters fails the
        /// cast.
        /// </summary>
        internal static object LoadDataTableByWhere(object manager, object where, object parameters, object order)
        {
            return ((BaseManager)manager).GetDataTableByWhere((string)where, (IDbDataParameter[])parameters, (string)order);
        }

        /// <summary>
        /// Unlike ToDecimal, conversion here follows BaseBusinessLogic.ConvertToDecimal, so results
        /// for null or odd input may differ between the two.
        /// </summary>
        internal static decimal ConvertObjectToDecimal(object value)
        {
            return BaseBusinessLogic.ConvertToDecimal(value);
        }

        internal static void ClearExtendList(object list)
        {
            ((List<DRARELOR_BILLEntityExtend>)list).Clear();
        }

        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        /// <summary>
        /// WorkingArea leaves out taskbars and docked windows, so it suits placing a window fully
        /// on screen.
        /// </summary>
        internal static Rectangle GetWorkingArea(object screen)
        {
            return ((Screen)screen).WorkingArea;
        }

        internal static void SetWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        internal static void SetHeight(object control, int height)
        {
            ((Control)control).Height = height;
        }

        internal static int GetWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static int GetHeight(object control)
        {
            return ((Control)control).Height;
        }

        internal static object GetBillWarningMessage()
        {
            return BillAppMessage.BillWarningMessage;
        }

        internal static Point GetLocation(object control)
        {
            return ((Control)control).Location;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Serializes with default Json.NET settings; a null value becomes the text "null".
        /// </summary>
        internal static object SerializeToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// Turns a type handle into a Type so it can be passed to DeserializeJson.
        /// </summary>
        internal static Type ResolveTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Returns an untyped object that the caller casts to the requested type; null JSON text
        /// throws ArgumentNullException.
        /// </summary>
        internal static object DeserializeJson(object json, Type type)
        {
            return JsonConvert.DeserializeObject((string)json, type);
        }

        internal static object GetStatusCode(object result)
        {
            return ((QueryUserInfoResultEntity)result).statusCode;
        }

        /// <summary>
        /// The handler receives the table and text in that order; a null handler throws
        /// NullReferenceException.
        /// </summary>
        internal static void InvokeResultHandler(object handler, object table, object text)
        {
            ((MyDelegate)handler).Invoke((DataTable)table, (string)text);
        }

        internal static object GetUserInfoEntity(object form)
        {
            return ((FrmQueryUserInfo)form).UserInfoEntity;
        }

        /// <summary>
        /// This and the following getters each read one field of a result instance, casting its
        /// owner from object.
        /// </summary>
        internal static object GetFilterName(object addressResult)
        {
            return ((result)addressResult).filterName;
        }

        internal static object GetProvince(object addressResult)
        {
            return ((result)addressResult).province;
        }

        internal static object GetCity(object addressResult)
        {
            return ((result)addressResult).city;
        }

        internal static object GetCountry(object addressResult)
        {
            return ((result)addressResult).country;
        }

        internal static object GetFilterAddress(object addressResult)
        {
            return ((result)addressResult).filterAddress;
        }

        internal static object GetUuid(object addressResult)
        {
            return ((result)addressResult).uuid;
        }

        /// <summary>
        /// Category code and parameter id are both cast to string before the lookup on the user
        /// info.
        /// </summary>
        internal static object GetUserParameterValue(object userInfo, object categoryCode, object parameterId)
        {
            return ((BaseUserInfo)userInfo).GetUserParameter((string)categoryCode, (string)parameterId);
        }

        internal static void OpenUrlInBrowser(object url)
        {
            ToolHelper.OpenBrowserUrl((string)url);
        }

        /// <summary>
        /// An index outside the column collection throws IndexOutOfRangeException.
        /// </summary>
        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataColumnCollection)columns)[index];
        }

        /// <summary>
        /// Renaming to a name already used in the same table throws DuplicateNameException.
        /// </summary>
        internal static void SetColumnName(object column, object name)
        {
            ((DataColumn)column).ColumnName = (string)name;
        }

        /// <summary>
        /// Removing a column name that the collection does not contain throws ArgumentException.
        /// </summary>
        internal static void RemoveColumnByName(object columns, object name)
        {
            ((DataColumnCollection)columns).Remove((string)name);
        }
    }
}
