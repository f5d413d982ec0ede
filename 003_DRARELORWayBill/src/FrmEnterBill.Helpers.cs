// Helpers of the entry window that its other files call (the same one-line wrappers the other forms of this part hold).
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
    public partial class FrmEnterBill
    {
        internal static void AddEditValueChangingHandler(object edit, object handler)
        {
            ((BaseEdit)edit).EditValueChanging += (ChangingEventHandler)handler;
        }

        internal static void AddEnterHandler(object control, object handler)
        {
            ((Control)control).Enter += (EventHandler)handler;
        }

        internal static void AddKeyUpHandler(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }

        /// <summary>
        /// Casting object to string keeps the string's == operator, so the comparison is ordinal
        /// and case-sensitive: "ABC" and "abc" differ, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object BeginInvokeDelegate(object control, object method)
        {
            // Queues the call on the control's UI thread and returns at once. The control's handle
            // must already exist.
            return ((Control)control).BeginInvoke((Delegate)method);
        }

        internal static bool DeleteBills(object billCodes)
        {
            return CommonValidate.DeleteBill((string[])billCodes);
        }

        internal static bool DeleteBillsUpdateOcr(object billCodes)
        {
            return CommonValidate.DeleteBillUpdateOCR((string[])billCodes);
        }

        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        internal static bool FocusControl(object control)
        {
            // Returns false when the control cannot take focus, for example when it is disabled or
            // hidden.
            return ((Control)control).Focus();
        }

        internal static object GetBillMessage(object billExtend)
        {
            return ((DRARELOR_BILLEntityExtend)billExtend).DrarelorBillMessage;
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of both DataRowCollection and
        /// DataColumnCollection, so this count works on the results of GetTableRows and
        /// GetTableColumns.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object GetCustomerAddress(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_ADDRESS;
        }

        internal static object GetCustomerCity(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_CITY;
        }

        internal static object GetCustomerDistrict(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_DISTRICT;
        }

        internal static object GetCustomerEntity(object form)
        {
            return ((FrmCustomer)form).CustomerEntity;
        }

        internal static object GetCustomerMobile(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_MOBILE;
        }

        internal static object GetCustomerName(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_NAME;
        }

        internal static object GetCustomerPhone(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_PHONE;
        }

        internal static object GetCustomerProvince(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_PROVINCE;
        }

        internal static object GetGoodsName(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).GOODS_NAME;
        }

        /// <summary>
        /// Returns null when the row handle does not point to a row, so callers must check before
        /// casting the value.
        /// </summary>
        internal static object GetGridRowCellValue(object view, int rowHandle, object fieldName)
        {
            return ((ColumnView)view).GetRowCellValue(rowHandle, (string)fieldName);
        }

        internal static object GetInvariantCulture()
        {
            return CultureInfo.InvariantCulture;
        }

        internal static Keys GetKeyCode(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).KeyCode;
        }

        internal static object GetLoadDeparture(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DEPARTURE;
        }

        internal static object GetLoadDestination(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DESTINATION;
        }

        internal static object GetReceiveCity(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_CITY;
        }

        internal static object GetReceiveCounty(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_COUNTY;
        }

        internal static object GetReceiveProvince(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_PROVINCE;
        }

        internal static object GetReturnBillCode(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).RETURN_BILL_CODE;
        }

        internal static object GetRowValue(object a, object b)
        {
            // Throws ArgumentException if the row's table has no column with this name.
            return ((DataRow)a)[(string)b];
        }

        internal static object GetSelectedCode(object form)
        {
            return ((FrmUserSelect)form).SelectedCode;
        }

        /// <summary>
        /// The selected full name and code are read back from the form and returned as object.
        /// </summary>
        internal static object GetSelectedFullName(object form)
        {
            return ((FrmUserSelect)form).SelectedFullName;
        }

        internal static object GetSendCity(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_CITY;
        }

        internal static object GetSendCounty(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_COUNTY;
        }

        internal static object GetSendProvince(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_PROVINCE;
        }

        internal static object GetStartupPath() => Application.StartupPath;

        internal static int GetStringLength(object a) => ((string)a).Length;

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static object GetUserCompanyCode(object userInfo)
        {
        	return ((BaseUserInfo)userInfo).CompanyCode;
        }

        internal static object GetUserCompanyId(object userInfo)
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

        /// <summary>
        /// Returns RealName boxed as object, so callers must cast it back to string before use.
        /// </summary>
        internal static object GetUserRealName(object userInfo)
        {
        	return ((BaseUserInfo)userInfo).RealName;
        }

        internal static bool IsBarItemEnabled(object barItem)
        {
            return ((BarItem)barItem).Enabled;
        }

        internal static bool IsBillCodeValid(object a, object b = null) => b == null ? CommonValidate.IsBillCode((string)a) : CommonValidate.IsBillRule((string)a, (string)b);

        internal static bool IsEmptyString(object a) => string.IsNullOrEmpty((string)a);

        internal static void LogException(object exception)
        {
            LogUtil.WriteException((Exception)exception);
        }

        internal static void ProcessFormException(object a, object b, object c) => ((BaseForm)a).ProcessException((Exception)b, (string)c);

        internal static bool QueueWorkItem(object callback)
        {
            // The callback runs on a thread-pool thread. Any control it touches must be reached
            // through BeginInvokeDelegate. It returns true once the work item is queued.
            return ThreadPool.QueueUserWorkItem((WaitCallback)callback);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replace throws if oldValue is null or empty. If oldValue does not occur, the text
            // comes back unchanged.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static void ScrollTextToCaret(object textEdit)
        {
            ((TextEdit)textEdit).ScrollToCaret();
        }

        internal static void SetAllowCompanySelect(object form, bool value)
        {
            ((FrmUserSelect)form).AllowCompanySelect = value;
        }

        /// <summary>
        /// Each configuration setter casts to FrmUserSelect, so a cached form of any other type
        /// throws InvalidCastException on the first call.
        /// </summary>
        internal static void SetAllowNull(object form, bool value)
        {
            ((FrmUserSelect)form).AllowNull = value;
        }

        internal static void SetBarItemEnabled(object a, bool b) => ((DevExpress.XtraBars.BarItem)a).Enabled = b;

        internal static void SetBillCode(object a, object b) => ((DRARELOR_BILLEntity)a).BILL_CODE = (string)b;

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static void SetControlText(object a, object b) => ((Control)a).Text = (string)b;

        /// <summary>
        /// Links the message entity to the bill, so the two travel together. The bill must be an
        /// DRARELOR_BILLEntityExtend, not just the base entity type.
        /// </summary>
        internal static void SetDrarelorBillMessage(object bill, object message)
        {
            ((DRARELOR_BILLEntityExtend)bill).DrarelorBillMessage = (DRARELOR_BILL_MESSAGEEntity)message;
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

        internal static void SetMultiSelect(object form, bool value)
        {
            ((FrmUserSelect)form).MultiSelect = value;
        }

        internal static void SetOrganizeId(object form, object value)
        {
            ((FrmUserSelect)form).OrganizeId = (string)value;
        }

        internal static void SetPermissionCode(object form, object value)
        {
            ((FrmUserSelect)form).PermissionCode = (string)value;
        }

        internal static void SetReceiveCity(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_CITY = (string)value;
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

        internal static void SetReceiveProvince(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_PROVINCE = (string)value;
        }

        internal static void SetRemark(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).REMARK = (string)value;
        }

        internal static void SetReturnBillCode(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RETURN_BILL_CODE = (string)value;
        }

        internal static void SetRoleId(object form, object value)
        {
            ((FrmUserSelect)form).RoleId = (string)value;
        }

        internal static void SetSendCity(object bill, object city)
        {
            ((DRARELOR_BILLEntity)bill).SEND_CITY = (string)city;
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
        /// Like the other setters, this writes straight to the entity field and performs no checks.
        /// </summary>
        internal static void SetSendMan(object bill, object sendMan)
        {
            ((DRARELOR_BILLEntity)bill).SEND_MAN = (string)sendMan;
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

        internal static void SetTakeMan(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).TAKE_MAN = (string)value;
        }

        internal static void SetToolTipText(object edit, string text)
        {
            ((BaseEdit)edit).ToolTip = text;
        }

        /// <summary>
        /// Requires an actual string[]; a List&lt;string&gt; or an object[] of strings fails the
        /// cast.
        /// </summary>
        internal static void SetUserIds(object form, object value)
        {
            ((FrmUserSelect)form).UserIds = (string[])value;
        }

        internal static void SetWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        /// <summary>
        /// defaultButton picks which button Enter activates, and the returned DialogResult tells
        /// which button was pressed.
        /// </summary>
        internal static DialogResult ShowConfirmMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.Question, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static DialogResult ShowMessage(object text, object caption = null)
        {
            return XtraMessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// Shows a DevExpress message box and returns the button pressed. defaultButton sets which
        /// button Enter activates, so with YesNo and Button2 a stray Enter answers No.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBoxWithDefault(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            return ((DevExpress.XtraEditors.XtraMessageBox.Show((System.String)text, (System.String)caption, buttons, icon, defaultButton)));
        }

        internal static object TrimString(object a)
        {
            // A null string throws NullReferenceException.
            return ((string)a).Trim();
        }

    
        // ---- state the entry window keeps between events ----
        /// <summary>Result of the last threaded upload (UploadBill hands it over when its workers finish).</summary>
        public static UploadBillEventArgs Args;
        /// <summary>Remembered SMS check states, one dictionary per saved default (control name to checked).</summary>
        private static List<Dictionary<string, bool>> CheckDefaults = new List<Dictionary<string, bool>>();
        /// <summary>True while a bill code is being copied into the code box by the code itself.</summary>
        private static bool EnterBillCodeText;
        /// <summary>The site's own area, 省-市-区 (the notice box and the area boxes show it; read as the window loads).</summary>
        private string CachedValue = string.Empty;
        private string BillCode = string.Empty;
        private string BillNoText = string.Empty;
        private string LastScanCode = string.Empty;
        private string ScanText = string.Empty;
        private int pressCount;
        private int repeatCount;
        private DataTable searchCustom;
        private ScriptBridge MessageTitles;
        private AmountCallback amountCallback;
        private MyDelegate fillCallback;
        private FrmQueryUserInfo QueryUserForm = new FrmQueryUserInfo();
        /// <summary>The local bill table ClearLocalDataClick empties.</summary>
        private static readonly string InformationService = DRARELOR_BILLEntity.TableName;
        /// <summary>Sort service that looks a customer up by phone.</summary>
        private static string SortServiceUrl
        {
            get { return DrarelorInterfaceUrlUtil.BillUrl; }
        }

        // ---- helpers named by the other FrmEnterBill files ----
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static object FormatString(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static object GetSystemUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static DateTime GetCurrentDateTime()
        {
            return DateTime.Now;
        }

        internal static bool IsDateEarlier(DateTime left, DateTime right)
        {
            return left < right;
        }

        internal static DateTime ParseDateTime2(object text)
        {
            return DateTime.Parse((string)text);
        }

        internal static string FormatTextWithArg(string format, object arg)
        {
            return string.Format(format, arg);
        }

        internal static string FormatWithArgs(string format, params object[] args)
        {
            return string.Format(format, args);
        }

        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        internal static object SubstringRange(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        internal static bool MoveEnumeratorNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static int GetDictionaryListCount(object list)
        {
            return ((List<Dictionary<string, bool>>)list).Count;
        }

        internal static object GetDataSetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        internal static object GetTableByName(object tables, string name)
        {
            return ((DataTableCollection)tables)[name];
        }

        internal static int GetViewRowCount(object view)
        {
            return ((GridView)view).RowCount;
        }

        internal static object GetFocusedCellValue(object view, string fieldName)
        {
            return ((GridView)view).GetFocusedRowCellValue(fieldName);
        }

        internal static object GetFocusedRow(object view)
        {
            return ((GridView)view).GetFocusedRow();
        }

        internal static object GetSelectedTabPage(object tabControl)
        {
            return ((DevExpress.XtraTab.XtraTabControl)tabControl).SelectedTabPage;
        }

        internal static void SetBarVisible(object bar, bool visible)
        {
            ((Bar)bar).Visible = visible;
        }

        internal static void SetCheckEditChecked(object checkEdit, bool value)
        {
            ((CheckEdit)checkEdit).Checked = value;
        }

        internal static void SetNotifyIconVisible(object notifyIcon, bool value)
        {
            ((NotifyIcon)notifyIcon).Visible = value;
        }

        internal static void SetSelectionStart(object textEdit, int value)
        {
            ((TextEdit)textEdit).SelectionStart = value;
        }

        internal static void SetSelectionLength(object textEdit, int value)
        {
            ((TextEdit)textEdit).SelectionLength = value;
        }

        internal static void OpenPopup(object popupEdit)
        {
            ((PopupBaseEdit)popupEdit).ShowPopup();
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static void SetClipboardText(object text)
        {
            Clipboard.SetText((string)text);
        }

        internal static void ClearClipboard()
        {
            Clipboard.Clear();
        }

        internal static void CopyImageToClipboard(object image)
        {
            Clipboard.SetImage((Image)image);
        }

        internal static object GetCapturedImage(object snapForm)
        {
            return ((FrmScreenCapturer)snapForm).CapturedImage;
        }

        internal static void RefreshControlState(object control)
        {
            ((Control)control).Refresh();
        }

        internal static object GetNetworkInfo()
        {
            return NetWorkHelper.GetIpInfo();
        }

        /// <summary>No weather service is configured for this client: an empty text.</summary>
        internal static object GetWeatherInfo()
        {
            return string.Empty;
        }

        internal static object GetBillProjectManagerUserId()
        {
            return ConfigurationHelper.AppSettings("BillProjectManagerUserId", false);
        }

        internal static object GetCustomerCode(object customer)
        {
            return ((BASECUSTOMEREntity)customer).CUSTOMER_CODE;
        }

        internal static string GetRemark(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).REMARK;
        }

        internal static string GetTakeMan(object bill)
        {
            return ((DRARELOR_BILLEntity)bill).TAKE_MAN;
        }

        internal static bool IsBagBillCode(object billCode)
        {
            return BillHelper.IsBagBill((string)billCode);
        }

        internal static object GetSubBills(string[] billCodes)
        {
            return BillHelper.GetBillSubTable(billCodes);
        }

        /// <summary>Deletes every row of the table from the local bill database; returns the rows deleted.</summary>
        internal static int DeleteTable(object tableName)
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                return helper.ExecuteNonQuery("DELETE FROM " + (string)tableName);
            }
        }

        /// <summary>The local bills as the grid shows them, with their message settings (CommonValidate's table "table1Name").</summary>
        internal static object GetSessionInfo()
        {
            var dataSet = new DataSet();
            dataSet.Tables.Add(CommonValidate.GetLocalBillByCode(null));
            return dataSet;
        }

        /// <summary>Text joining the sender and receiver areas and addresses (copied for the big-pen label).</summary>
        internal static object GetRemarkInfo(string sendAreas, string loadDeparture, string receiveAreas, string loadDestination)
        {
            return string.Format("{0} {1} → {2} {3}", sendAreas, loadDeparture, receiveAreas, loadDestination);
        }

        private static FrmBillTrackRecord trackRecordForm;

        /// <summary>The one track-record window (made again after it was closed).</summary>
        internal static object GetTrackRecordForm()
        {
            if (trackRecordForm == null || trackRecordForm.IsDisposed)
            {
                trackRecordForm = new FrmBillTrackRecord();
            }
            return trackRecordForm;
        }

        /// <summary>Binds the area table to a lookup: value and display member, the popup showing the display column.</summary>
        internal static void InitGridLookUpEdit(object lookUp, DataTable table, string valueMember, string displayMember)
        {
            var edit = (GridLookUpEdit)lookUp;
            edit.Properties.DataSource = table;
            edit.Properties.ValueMember = valueMember;
            edit.Properties.DisplayMember = displayMember;
        }

        internal static void CreateShortcut(string name, string target, int iconIndex, string description, object iconPath, string hotKey)
        {
            ShortcutHelper.CreShortCut(name, target, iconIndex, description, (string)iconPath, hotKey);
        }

        /// <summary>Text-to-speech is the host's (System.Speech): the hint is shown as the window's status text instead.</summary>
        private void SpeakText(string text)
        {
            statusLabel.Text = text;
        }

        /// <summary>Loads the local bills into the grid at start (the load's "正在加载{0}条数据到本地" step), with the count footer.</summary>
        private void ConfigureView(bool showFooter)
        {
            BillGridView.OptionsView.ShowFooter = showFooter;
            BillGrid.DataSource = ((DataSet)GetSessionInfo()).Tables["table1Name"];
            BillGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", BillGridView.RowCount);
        }

        private void LoadSmsDefaults()
        {
            ApplySmsDefaults(this, EventArgs.Empty);
        }

        private void OnServiceTypeChanged(object sender, EventArgs e)
        {
            GoodsNameCombo.Refresh();
        }

        /// <summary>Filters the lookup's popup rows to those whose full name or simple spelling holds the typed text.</summary>
        private void FilterLookupItems(object sender, string fullNameField, string spellingField)
        {
            var edit = (GridLookUpEdit)sender;
            string text = edit.Text.Replace("'", "''");
            edit.Properties.View.ActiveFilterString = string.IsNullOrEmpty(text) ? string.Empty
                : string.Format("[{0}] LIKE '%{2}%' OR [{1}] LIKE '%{2}%'", fullNameField, spellingField, text);
        }

        private bool IsManualChecked(Dictionary<string, bool> item)
        {
            return item.ContainsKey(ManualCheck.Name);
        }

        private bool IsSignatureChecked(Dictionary<string, bool> item)
        {
            return item.ContainsKey(ReceiveCheck.Name);
        }

        private bool IsPrintSummaryChecked(Dictionary<string, bool> item)
        {
            return item.ContainsKey(DispatchCheck.Name);
        }

        /// <summary>Loads the focused grid bill into the entry fields (the background part of LoadBillStatus).</summary>
        private void LoadFocusedBill(object state)
        {
            LoadBillFromGrid();
        }

        /// <summary>Uploads the local bills in the background (queued at start when many are waiting).</summary>
        private void UploadLocalBillsInBackground(object state)
        {
            BeginInvoke(new MethodInvoker(delegate { UploadBillsItemClick(this, null); }));
        }
    }
}
