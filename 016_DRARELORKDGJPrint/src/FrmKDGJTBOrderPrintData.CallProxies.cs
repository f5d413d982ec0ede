/*
 * Wraps single member accesses and library calls behind static methods whose arguments are mostly
 * typed as object, so each wrapper casts its inputs to the concrete control, model or string type
 * before doing one read, one write or one call. The wrappers fall into a few groups: combo box,
 * splash wait form, message box, alert and page control handling; filling OrderSearchModel and
 * TBSerachBase search fields; reading StandardResult fields; copying a DrarelorUserEntity's
 * details into the SEND_ fields of a DrarelorTBOrderPrintBillEntity; building DataTable columns
 * and rows from bill fields; and request helpers for JSON, Base64, timestamps and token signing.
 * Only CheckTask and IncrementProgress are instance methods, and only IncrementProgress touches
 * form state (prbMessage). Some groups have to be chained in order: combo box Properties, then its
 * Items, then Add; or the table's Columns, then Add, then NewRow, then cell values.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJBSModel.CS.Search.TBOrder;
using DRARELOR.KDGJModel.CS.Search;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJTBOrderPrintData : BaseForm
    {
        /// <summary>
        /// 任务检查
        /// </summary>
        /// <param name="c"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckTask(Task c)
        {
            // The task's state is judged only by IsTaskFaulted; when that returns false the method
            // does nothing, so a task that finished normally needs no extra handling here.
            if (IsTaskFaulted(c))
            {
                // The object from GetTaskException is cast to Exception, so it has to be an
                // Exception or a subclass (or null); any other object throws InvalidCastException
                // before ProcessException is reached.
                ProcessException((Exception)GetTaskException(c));
            }
        }

        /// <summary>
        /// Every member in this file is marked NoInlining, so each keeps its own frame in stack
        /// traces instead of being merged into its caller. This one moves the bar held in prbMessage one
        /// step, for example from 41 to 42.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void IncrementProgress()
        {
            ProgressBar c = prbMessage;
            // The new value is computed from a fresh read of the bar, so the step is relative to
            // whatever the bar shows right now, not to a counter kept in this class; the read and
            // the write are two separate calls.
            SetProgressBarValue(c, GetProgressBarValue(c) + 1);
        }

        /// <summary>
        /// The entity is handed back as object, so callers must cast it themselves; the
        /// DrarelorUserEntity getters further down take it in the same untyped form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetElecUserInfoEntity()
        {
            return ManagerHelper.GetElecUserInfoEntity();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomerId()
        {
            // The static value is read on every call and is not cached here, so a change to
            // BaseSystemInfo.CUSTOMERID shows up on the next call.
            return BaseSystemInfo.CUSTOMERID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // Local time, read fresh each time; two calls return different values, so a caller
            // wanting one consistent moment should call once and reuse the result.
            return DateTime.Now;
        }

        /// <summary>
        /// The second argument is cast to string, so a non-string value throws
        /// InvalidCastException; a null passes the cast and goes straight to the Text setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        #region 'PageSize' (PageSize 属性)
        /// <summary>
        /// Writes the page size onto the paging control itself; GetPageCtrlPageSize reads the same
        /// property back for copying into a search model.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageCtrlPageSize(object c, int value)
        {
            ((DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl)c).PageSize = value;
        }
        #endregion

        #region 'true' () 方法
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            // Returns a constant, so the value reaches callers through a method call rather than a
            // literal.
            return true;
        }
        #endregion

        #region 'false' () 方法
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            // Constant counterpart of ReturnTrue.
            return false;
        }
        #endregion

        /// <summary>
        /// Task.Start schedules a task that was created but not yet started; calling it on a task
        /// that is already running, finished, or was created by Task.Run throws
        /// InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartTask(object c)
        {
            ((Task)c).Start();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeControl(object c, object d)
        {
            // Control.Invoke runs the delegate on the thread that owns the control's handle and
            // blocks the caller until it finishes; the delegate's return value comes back as
            // object, or null for a void delegate.
            return ((Control)c).Invoke((Delegate)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmtpyExtent(object c)
        {
            // Goes to KDGJExtent.IsNullOrEmtpy, not string.IsNullOrEmpty as IsNullOrEmpty further
            // down does; the two are separate helpers, and a caller picks one explicitly.
            return KDGJExtent.IsNullOrEmtpy((string)c);
        }

        #region 'Properties' (Properties 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxProperties(object c)
        {
            // The object returned is a RepositoryItemComboBox, which is the exact type
            // GetComboBoxItems casts to, so the two calls chain.
            return ((DevExpress.XtraEditors.ComboBoxEdit)c).Properties;
        }
        #endregion

        #region 项目 (Items 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object c)
        {
            // Items is a ComboBoxItemCollection, the type AddComboBoxItem expects; the chain runs
            // Properties, then Items, then Add.
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)c).Items;
        }
        #endregion

        #region PlatformName 属性
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStorePlatformName(object c)
        {
            // Reads one field of a store result; together with GetStoreName it provides the parts
            // a combo box entry can be built from using ConcatThree.
            return ((StoreInfoResultModel)c).PlatformName;
        }
        #endregion

        #region 门店名称
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStoreName(object c)
        {
            return ((StoreInfoResultModel)c).StoreName;
        }
        #endregion

        #region 连接 (Concat 方法)
        /// <summary>
        /// string.Concat treats null as an empty string, so ConcatThree("A", null, "B") gives "AB"
        /// rather than throwing; a non-string argument still fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboBoxItem(object c, object d)
        {
            // ComboBoxItemCollection.Add returns the index of the new item: adding to a list that
            // already holds 2 items returns 2.
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)c).Add(d);
        }

        #region 'SelectedIndex' (SelectedIndex 属性)
        /// <summary>
        /// Setting SelectedIndex changes which entry is selected; the index refers to positions in
        /// the Items collection filled through AddComboBoxItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxSelectedIndex(object c, int d)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)c).SelectedIndex = d;
        }
        #endregion

        #region '+' () 方法
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object c, object d)
        {
            // Same null handling as ConcatThree: ConcatTwo("abc", null) returns "abc".
            return string.Concat((string)c, (string)d);
        }
        #endregion

        #region Show
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object c, object d, MessageBoxButtons e, MessageBoxIcon f)
        {
            // XtraMessageBox.Show is modal and returns the DialogResult of the button pressed; the
            // first string is the message text, the second the window caption.
            return XtraMessageBox.Show((string)c, (string)d, e, f);
        }
        #endregion

        #region 'Name' (Name 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExpressName(object c)
        {
            // Reads Name from a BaseExpressEntity; an object of any other type throws
            // InvalidCastException.
            return ((DRARELOR.KDGJPrint.Model.BaseExpressEntity)c).Name;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object c)
        {
            // True for null and for "", false for whitespace such as " ", since
            // string.IsNullOrEmpty does not trim.
            return string.IsNullOrEmpty((string)c);
        }

        #region 'IsSplashFormVisible' (IsSplashFormVisible 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSplashWaitFormVisible(object c)
        {
            // Lets a caller check for an open wait form before calling ShowSplashWaitForm or
            // CloseSplashWaitForm on the same manager.
            return ((SplashScreenManager)c).IsSplashFormVisible;
        }
        #endregion

        /// <summary>
        /// Opens the manager's wait form; the caption and description setters below act on that
        /// form, so they belong between this call and CloseSplashWaitForm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowSplashWaitForm(object c)
        {
            ((SplashScreenManager)c).ShowWaitForm();
        }

        #region 'SetWaitFormCaption' (SetWaitFormCaption 方法)
        /// <summary>
        /// Changes the title line of the wait form that is currently shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplashWaitFormCaption(object c, object d)
        {
            ((SplashScreenManager)c).SetWaitFormCaption((string)d);
        }
        #endregion

        #region 'SetWaitFormDescription' (SetWaitFormDescription 方法)
        /// <summary>
        /// Changes the smaller text line under the caption of the shown wait form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplashWaitFormDescription(object c, object d)
        {
            ((SplashScreenManager)c).SetWaitFormDescription((string)d);
        }
        #endregion

        #region 'Text' (Text 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            // Returns the control's Text as object; the string helpers here (Trim, Replace, Split,
            // IsNullOrEmpty) cast it back to string.
            return ((Control)c).Text;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object c, object d)
        {
            // The string != operator compares by value, ordinally and case-sensitively: "abc" !=
            // "ABC" is true, and null != "" is also true.
            return (string)c != (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime ParseDateTime(object c)
        {
            // DateTime.Parse uses the current culture's formats; text it cannot read throws
            // FormatException, and null throws ArgumentNullException.
            return DateTime.Parse((string)c);
        }

        #region 'StartTime' (StartTime 属性)
        /// <summary>
        /// StartTime is a string field on the search model, so a DateTime from ParseDateTime or
        /// GetNow has to be turned into text before it is set here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchStartTime(object c, object d)
        {
            ((OrderSearchModel)c).StartTime = (string)d;
        }
        #endregion

        #region 'EndTime' (EndTime 属性)
        /// <summary>
        /// Same string form as StartTime; the pair bounds the search period as two separate
        /// strings, and no check here keeps the end after the start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchEndTime(object c, object d)
        {
            ((OrderSearchModel)c).EndTime = (string)d;
        }
        #endregion

        #region 'CrmId' (CrmId 属性)
        /// <summary>
        /// Casts to TBSerachBase rather than OrderSearchModel, so an object of that type or of any
        /// type derived from it is accepted; StoreId, Ati, UserIp and Platform work the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchCrmId(object c, object d)
        {
            ((TBSerachBase)c).CrmId = (string)d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentUserName()
        {
            // Read fresh from BaseSystemInfo on each call.
            return BaseSystemInfo.CurrentUserName;
        }

        #region 'UserNick' (UserNick 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchUserNick(object c, object d)
        {
            ((OrderSearchModel)c).UserNick = (string)d;
        }
        #endregion

        #region 'SelectedItem' (SelectedItem 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxSelectedItem(object c)
        {
            // Returns the selected entry as object; with nothing selected ComboBoxEdit returns
            // null, which then passes unchanged into whatever the caller does with it.
            return ((DevExpress.XtraEditors.ComboBoxEdit)c).SelectedItem;
        }
        #endregion

        #region 'Status' (Status 属性)
        /// <summary>
        /// Status is an int field, unlike OrderStatus, which is set as a string by
        /// SetSearchOrderStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchStatus(object c, int d)
        {
            ((OrderSearchModel)c).Status = d;
        }
        #endregion

        #region 'getOderStatus' (getOderStatus 方法)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderStatus(object c)
        {
            // Static lookup on OrderSearchModel taking a string; its result is passed through as
            // object without any check.
            return OrderSearchModel.getOderStatus((string)c);
        }
        #endregion

        #region 'OrderStatus' (OrderStatus 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchOrderStatus(object c, object d)
        {
            ((OrderSearchModel)c).OrderStatus = (string)d;
        }
        #endregion

        #region 'StoreId' (StoreId 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchStoreId(object c, object d)
        {
            ((TBSerachBase)c).StoreId = (string)d;
        }
        #endregion

        /// <summary>
        /// string.Trim removes leading and trailing whitespace only, so " 123 " becomes "123" and
        /// "1 2" stays "1 2"; a null argument throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }

        #region 'Checked' (Checked 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckEditChecked(object c)
        {
            // Reads the current state of a DevExpress CheckEdit as a plain bool.
            return ((DevExpress.XtraEditors.CheckEdit)c).Checked;
        }
        #endregion

        #region 'SearchType' (SearchType 属性)
        /// <summary>
        /// SearchType is an int field of the search model.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchType(object c, int d)
        {
            ((OrderSearchModel)c).SearchType = d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object c, object d, object e)
        {
            // Replaces every occurrence, not just the first: "a,,b" with ",," replaced by ","
            // gives "a,b". A null or empty search string throws, and a null replacement removes
            // the matches.
            return ((string)c).Replace((string)d, (string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object d)
        {
            // Split keeps empty entries, so "a,,b" split on ',' gives three parts, "a", "", "b";
            // the result is a string[] returned as object.
            return ((string)c).Split((char[])d);
        }

        #region 'MailNo' (MailNo 属性)
        /// <summary>
        /// The value is cast to object[]; a string[] from SplitString passes this cast through
        /// array covariance, so the split parts can be stored directly in MailNo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchMailNo(object c, object d)
        {
            ((OrderSearchModel)c).MailNo = (object[])d;
        }
        #endregion

        #region 'SendCompany' (SendCompany 属性)
        /// <summary>
        /// Plain string assignment onto the search model's SendCompany.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchSendCompany(object c, object d)
        {
            ((OrderSearchModel)c).SendCompany = (string)d;
        }
        #endregion

        #region 'RecName' (RecName 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchRecName(object c, object d)
        {
            ((OrderSearchModel)c).RecName = (string)d;
        }
        #endregion

        #region 【rec-phone】
        /// <summary>
        /// Plain string assignment onto the search model's RecPhone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchRecPhone(object c, object d)
        {
            ((OrderSearchModel)c).RecPhone = (string)d;
        }
        #endregion

        #region 'PageIndex' (PageIndex 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPageCtrlPageIndex(object c)
        {
            // Reads the current page from the paging control so it can be copied into the search
            // model by SetSearchPageIndex.
            return ((DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl)c).PageIndex;
        }
        #endregion

        #region 'PageIndex' (PageIndex 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchPageIndex(object c, int d)
        {
            ((OrderSearchModel)c).PageIndex = d;
        }
        #endregion

        #region 'PageSize' (PageSize 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPageCtrlPageSize(object c)
        {
            // Paired with SetSearchPageSize; the value passes through as an int with no bounds
            // check here.
            return ((DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl)c).PageSize;
        }
        #endregion

        #region 'PageSize' (PageSize 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchPageSize(object c, int d)
        {
            ((OrderSearchModel)c).PageSize = d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchAti(object c, object d)
        {
            ((TBSerachBase)c).Ati = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchUserIp(object c, object d)
        {
            ((TBSerachBase)c).UserIp = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSearchPlatform(object c, object d)
        {
            ((TBSerachBase)c).Platform = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SerializeObject(object c)
        {
            // Json.NET serialization with default settings; a null argument produces the text
            // "null".
            return JsonConvert.SerializeObject(c);
        }

        #region 'EncodeBase64' (EncodeBase64 方法)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EncodeBase64(object c, object d)
        {
            // Both arguments are cast to string before SecretUtil.EncodeBase64 is called, and the
            // result is returned as object.
            return SecretUtil.EncodeBase64((string)c, (string)d);
        }
        #endregion

        #region 'GenerateTimeStamp' (GenerateTimeStamp 方法)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GenerateTimeStamp(object c, int d)
        {
            // Calls GenerateTimeStamp on a DateCheck instance, not statically; the int argument is
            // passed through unchanged and the result is a long.
            return ((DateCheck)c).GenerateTimeStamp(d);
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TokenDataSign(object c)
        {
            // Passes the string to BaseSystemInfo.TokenDataSign and returns its result untyped.
            return BaseSystemInfo.TokenDataSign((string)c);
        }

        #region 'status' (status 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetResultStatus(object c)
        {
            // Works on the non-generic StandardResult; GetResultMsg reads msg from the same kind
            // of object.
            return ((StandardResult)c).status;
        }
        #endregion

        #region 'Count' (Count 属性)
        /// <summary>
        /// Casts to the StandardResult of DrarelorTBOrderPrintBillEntity, while GetResultStatus and
        /// GetResultMsg accept the plain StandardResult. A result of any other item type throws
        /// InvalidCastException here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetResultCount(object c)
        {
            return ((StandardResult<DrarelorTBOrderPrintBillEntity>)c).Count;
        }
        #endregion

        #region 'SetPageCtrl' (SetPageCtrl 方法)
        /// <summary>
        /// Argument order is page index, record count, page size, matching the trailing parameter
        /// names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageCtrl(object c, int pageIndex_, int recordCount_, int pageSize_)
        {
            ((DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl)c).SetPageCtrl(pageIndex_, recordCount_, pageSize_);
        }
        #endregion

        #region 【发件人姓名】
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillSendMan(object c)
        {
            // Reads the sender name already on the bill, so a caller can see whether SEND_MAN is
            // filled before SetBillSendMan overwrites it.
            return ((DrarelorTBOrderPrintBillEntity)c).SEND_MAN;
        }
        #endregion

        #region 实名制
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserRealname(object c)
        {
            // The DrarelorUserEntity getters that follow (Realname, Mobile, TelePhone, Province,
            // City, County, Address) pair with the SetBillSend setters, so copying a user onto a
            // bill is one get and one set per field.
            return ((DrarelorUserEntity)c).Realname;
        }
        #endregion

        #region 'SEND_MAN' (SEND_MAN 属性)
        /// <summary>
        /// Overwrites SEND_MAN on the bill whatever it held before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillSendMan(object c, object d)
        {
            ((DrarelorTBOrderPrintBillEntity)c).SEND_MAN = (string)d;
        }
        #endregion

        #region 手机1
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserMobile(object c)
        {
            // Mobile and TelePhone (below) are two separate sources, while the bill has only the
            // single SEND_PHONE field.
            return ((DrarelorUserEntity)c).Mobile;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserTelePhone(object c)
        {
            return ((DrarelorUserEntity)c).TelePhone;
        }

        #region '【发件人电话】' (SEND_PHONE 属性)
        /// <summary>
        /// Takes any string, such as one from GetUserMobile or GetUserTelePhone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillSendPhone(object c, object d)
        {
            ((DrarelorTBOrderPrintBillEntity)c).SEND_PHONE = (string)d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserProvince(object c)
        {
            return ((DrarelorUserEntity)c).Province;
        }

        #region 'SEND_PROVINCE' (SEND_PROVINCE 属性)
        /// <summary>
        /// Counterpart of GetUserProvince for the bill's sender side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillSendProvince(object c, object d)
        {
            ((DrarelorTBOrderPrintBillEntity)c).SEND_PROVINCE = (string)d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserCity(object c)
        {
            return ((DrarelorUserEntity)c).City;
        }

        #region 'SEND_CITY' (SEND_CITY 属性)
        /// <summary>
        /// Counterpart of GetUserCity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillSendCity(object c, object d)
        {
            ((DrarelorTBOrderPrintBillEntity)c).SEND_CITY = (string)d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserCounty(object c)
        {
            return ((DrarelorUserEntity)c).County;
        }

        #region '【发件人地址-区】' (SEND_COUNTY 属性)
        /// <summary>
        /// Counterpart of GetUserCounty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillSendCounty(object c, object d)
        {
            ((DrarelorTBOrderPrintBillEntity)c).SEND_COUNTY = (string)d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserAddress(object c)
        {
            return ((DrarelorUserEntity)c).Address;
        }

        #region 'SEND_ADDRESS' (SEND_ADDRESS 属性)
        /// <summary>
        /// Counterpart of GetUserAddress.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillSendAddress(object c, object d)
        {
            ((DrarelorTBOrderPrintBillEntity)c).SEND_ADDRESS = (string)d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillPrintStatus(object c)
        {
            // Returns PRINT_STATUS untyped, ready to be compared with StringEquals.
            return ((DrarelorTBOrderPrintBillEntity)c).PRINT_STATUS;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object d)
        {
            // Ordinal, case-sensitive value comparison; two nulls are equal, while null and "" are
            // not.
            return (string)c == (string)d;
        }

        #region 'PRINT_STATUS' (PRINT_STATUS 属性)
        /// <summary>
        /// Writes the print status string back onto the same bill.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillPrintStatus(object c, object d)
        {
            ((DrarelorTBOrderPrintBillEntity)c).PRINT_STATUS = (string)d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillOrderStatusName(object c)
        {
            // Calls the bill's own getOderStatusName and returns its result untyped.
            return ((DrarelorTBOrderPrintBillEntity)c).getOderStatusName();
        }

        #region 'ORDER_STATUS' (ORDER_STATUS 属性)
        /// <summary>
        /// Sets ORDER_STATUS, which GetBillOrderStatus reads back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillOrderStatus(object c, object d)
        {
            ((DrarelorTBOrderPrintBillEntity)c).ORDER_STATUS = (string)d;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResultMsg(object c)
        {
            // Reads msg from a plain StandardResult; for the generic result this works only if it
            // derives from StandardResult.
            return ((StandardResult)c).msg;
        }

        #region 'Show' (Show 方法)
        /// <summary>
        /// AlertControl.Show opens a popup alert owned by the given form, using the AlertInfo for
        /// its content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowAlert(object c, object d, object e)
        {
            ((DevExpress.XtraBars.Alerter.AlertControl)c).Show((Form)d, (DevExpress.XtraBars.Alerter.AlertInfo)e);
        }
        #endregion

        #region 'Report' (Report 方法)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportToYch(object c, object d)
        {
            // Both arguments are cast to string and passed in order to YchClientHelp.Report.
            DRARELOR.KDGJPrint.Utilities.YCH.YchClientHelp.Report((string)c, (string)d);
        }
        #endregion

        #region 'Message' (属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            // Exception.Message is never null for framework exceptions, but the value is passed
            // through untyped either way.
            return ((Exception)c).Message;
        }
        #endregion

        #region 'StackTrace' (StackTrace 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionStackTrace(object c)
        {
            // StackTrace is null for an exception object that was created but never thrown.
            return ((Exception)c).StackTrace;
        }
        #endregion

        #region 连接 (Concat 方法)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object c, object d, object e, object f)
        {
            // Nulls count as empty strings: ConcatFour("a", "b", null, "d") returns "abd".
            return string.Concat((string)c, (string)d, (string)e, (string)f);
        }
        #endregion

        #region 'CloseWaitForm' (CloseWaitForm 方法)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseSplashWaitForm(object c)
        {
            ((SplashScreenManager)c).CloseWaitForm();
        }
        #endregion

        #region 'Columns' (Columns 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object c)
        {
            // Returns the table's DataColumnCollection, the type AddTableColumn casts to.
            return ((DataTable)c).Columns;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            // Turns a RuntimeTypeHandle, such as typeof(string).TypeHandle, into the Type that
            // AddTableColumn needs for a column's data type.
            return Type.GetTypeFromHandle(c);
        }

        #region 'Add' (Add 方法)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object c, object d, Type e)
        {
            // Returns the new DataColumn; a column name already in the table, compared
            // case-insensitively by default, throws DuplicateNameException.
            return ((DataColumnCollection)c).Add((string)d, e);
        }
        #endregion

        #region 'NewRow' (NewRow 方法)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewTableRow(object c)
        {
            // The new row has the table's current columns but is detached: it is not part of
            // table.Rows until it is added, so columns must exist before this call.
            return ((DataTable)c).NewRow();
        }
        #endregion

        #region 'Item' (属性)
        /// <summary>
        /// The column is found by name; an unknown name throws ArgumentException, and a value that
        /// cannot be converted to the column's type also throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object c, object d, object e)
        {
            ((DataRow)c)[(string)d] = e;
        }
        #endregion

        #region 'ID' (ID 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillId(object c)
        {
            // Getters from here to the end read single bill fields and return them untyped, ready
            // for SetRowValue.
            return ((DrarelorTBOrderPrintBillEntity)c).ID;
        }
        #endregion

        #region 'NICKNAME' (NICKNAME 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillNickname(object c)
        {
            // Reads NICKNAME from the bill; the cast fails for any other type.
            return ((DrarelorTBOrderPrintBillEntity)c).NICKNAME;
        }
        #endregion

        #region 'ORDER_NUMBER' (ORDER_NUMBER 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillOrderNumber(object c)
        {
            // Reads ORDER_NUMBER from the bill.
            return ((DrarelorTBOrderPrintBillEntity)c).ORDER_NUMBER;
        }
        #endregion

        #region 'BILLCODE' (BILLCODE 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillCode(object c)
        {
            // Reads BILLCODE from the bill.
            return ((DrarelorTBOrderPrintBillEntity)c).BILLCODE;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillBigPen(object c)
        {
            // Reads BIG_PEN from the bill.
            return ((DrarelorTBOrderPrintBillEntity)c).BIG_PEN;
        }

        #region 'ORDER_STATUS' (ORDER_STATUS 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillOrderStatus(object c)
        {
            // Returns the raw ORDER_STATUS, not the name produced by GetBillOrderStatusName.
            return ((DrarelorTBOrderPrintBillEntity)c).ORDER_STATUS;
        }
        #endregion

        #region 'RECEIVE_MAN' (RECEIVE_MAN 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillReceiveMan(object c)
        {
            // Receiver fields are read here; unlike the sender fields, they have no setters in
            // this class.
            return ((DrarelorTBOrderPrintBillEntity)c).RECEIVE_MAN;
        }
        #endregion

        #region 'RECEIVE_PHONE' (RECEIVE_PHONE 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillReceivePhone(object c)
        {
            // Reads RECEIVE_PHONE from the bill.
            return ((DrarelorTBOrderPrintBillEntity)c).RECEIVE_PHONE;
        }
        #endregion

        #region 'RECEIVE_PROVINCE' (RECEIVE_PROVINCE 属性)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillReceiveProvince(object c)
        {
            // Reads RECEIVE_PROVINCE from the bill; no getter for receiver city, county or address
            // is defined in this class.
            return ((DrarelorTBOrderPrintBillEntity)c).RECEIVE_PROVINCE;
        }
        #endregion
    }
}
