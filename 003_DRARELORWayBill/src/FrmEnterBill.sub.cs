/*
 * Continues the entry screen's one-call static helpers: closing and pausing the wait form, opening
 * cached forms modally or modelessly, amount and fresh-goods counts fetched by bill code, decimal
 * parsing and comparison, and string building. A message record is filled by pairs that read a
 * bill field and write the same field onto the message, such as GetSenderPhone followed by
 * SetSenderPhone. An SMS push record is built field by field from a new Guid, the bill code, the
 * order SMS URL and the logged-in user's details. Every helper casts its object arguments, so an
 * argument of the wrong type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill
    {
		/// <summary>
		/// Acts on the same SplashScreenManager that is passed to ShowWaitIndicator and
		/// SetWaitCaption, and changes the description text of the wait form that manager shows.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWaitDescription(object manager, object description)
		{
			((DevExpress.XtraSplashScreen.SplashScreenManager)manager).SetWaitFormDescription((string)description);
		}

		/// <summary>
		/// Blocks the calling thread, so on the UI thread nothing repaints or responds for the
		/// whole span; PauseThread(500) freezes the screen for half a second. A value of 0 only
		/// gives up the rest of the current time slice.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PauseThread(int milliseconds)
		{
			System.Threading.Thread.Sleep(milliseconds);
		}

		/// <summary>
		/// Closes the wait form this manager showed, so pair each ShowWaitIndicator with one call
		/// here; IsSplashVisible tells whether a wait form is currently up.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void HideWaitIndicator(object manager)
		{
			((DevExpress.XtraSplashScreen.SplashScreenManager)manager).CloseWaitForm();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserOpenId(object userInfo)
		{
			return ((DotNet.Utilities.BaseUserInfo)userInfo).OpenId;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CheckOpenIdExists(object openId)
		{
			// Takes the OpenId read by GetUserOpenId; the existence check runs in UserInfoHelper,
			// and its result is passed straight back.
			return DRARELOR.WayBill.Utilities.UserInfoHelper.IsExsitOpenId((string)openId);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsControlVisible(object control)
		{
			return ((global::System.Windows.Forms.Control)control).Visible;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCacheManagerInstance()
		{
			// Returns the shared CacheManager that GetCachedForm expects as its first argument.
			return DotNet.WinForm.CacheManager.Instance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCachedForm(object cacheManager, object assemblyName, object formName)
		{
			// The form is looked up by assembly name and then form name. The result is typed
			// object, and ShowDialogWithOwner2 or ShowWithOwner casts it back to Form.
			return ((DotNet.WinForm.CacheManager)cacheManager).GetForm((string)assemblyName, (string)formName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::System.Windows.Forms.DialogResult ShowDialogWithOwner2(object form, object owner)
		{
			// Modal: this returns only after the dialog closes, with the DialogResult it closed
			// with. The owner is cast to IWin32Window, so any form or control works as owner here.
			return ((global::System.Windows.Forms.Form)form).ShowDialog((global::System.Windows.Forms.IWin32Window)owner);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static decimal GetToPayAmountByCode(object billCodes)
		{
			// Both amount helpers take the whole bill-code array at once and return one decimal
			// from CommonValidate; the cast requires a string[], so a List<string> throws.
			return DRARELOR.WayBill.Utilities.CommonValidate.GetToPayMentByCode((string[])billCodes);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static decimal GetGoodsPayAmountByCode(object billCodes)
		{
			return DRARELOR.WayBill.Utilities.CommonValidate.GetGoodsPayMentByCode((string[])billCodes);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetViewDataSource(object view)
		{
			// Returns whatever the view is bound to. CountExcellentFreshRecords casts that value
			// to DataView, so the pair works only when the grid is bound to a DataView.
			return ((global::DevExpress.XtraGrid.Views.Base.BaseView)view).DataSource;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CountExcellentFreshRecords(object dataView)
		{
			return DRARELOR.WayBill.Utilities.CommonValidate.GetExcellentFreshCount((global::System.Data.DataView)dataView);
		}

		/// <summary>
		/// Invokes the AmountCallback delegate with a count, two amounts and a second count, in
		/// that order; a null callback throws NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunAmountCallback(object callback, int count, decimal firstAmount, decimal secondAmount, int extraCount)
		{
			((FrmEnterBill.AmountCallback)callback).Invoke(count, firstAmount, secondAmount, extraCount);
		}

		/// <summary>
		/// Dispose releases the component's resources, so the object must not be used after this
		/// call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReleaseComponent(object component)
		{
			((System.ComponentModel.Component)component).Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLocalBillsByCode(object billCodes)
		{
			return DRARELOR.WayBill.Utilities.CommonValidate.GetLocalBillByCode((string[])billCodes);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CountExcellentFreshRows(object table)
		{
			return DRARELOR.WayBill.Utilities.CommonValidate.GetExcellentFreshDataTableRows((global::System.Data.DataTable)table);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static decimal ParseDecimal(object text)
		{
			// decimal.Parse uses the current culture and throws on bad text: "12.5" gives 12.5, ""
			// throws FormatException, and null throws ArgumentNullException. ConvertToDecimal
			// below differs only on null.
			return decimal.Parse((string)text);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsNotEqualDecimal(decimal left, decimal right)
		{
			// Decimal equality ignores trailing zeros: 1.0m and 1.00m are equal, so
			// IsNotEqualDecimal(1.0m, 1.00m) returns false.
			return left != right;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsGreaterThanDecimal(decimal left, decimal right)
		{
			return left > right;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			// Null parts count as empty text, so ("A", null, "C") gives "AC" and the call does not
			// throw.
			return string.Concat((string)first, (string)second, (string)third);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static decimal ConvertToDecimal(object text)
		{
			// Convert.ToDecimal turns a null string into 0 instead of throwing. Any other text is
			// parsed as in ParseDecimal, so "abc" still throws FormatException.
			return global::System.Convert.ToDecimal((string)text);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object values)
		{
			// Joins the strings with no separator, and null elements become empty: {"01", null,
			// "02"} gives "0102". A null array throws ArgumentNullException.
			return string.Concat((string[])values);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FilterPaymentAreaRows(object table, object filter)
		{
			return DRARELOR.WayBill.WinFormUtil.GridLookUpEditHelper.FilterGoodsPaymentArea((global::System.Data.DataTable)table, (string)filter);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringContains(object text, object value)
		{
			// Matching is ordinal and case-sensitive: "AB12" contains "B1" but not "b1". A null
			// value throws ArgumentNullException, and every string contains the empty string.
			return ((string)text).Contains((string)value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatString(object format, object args)
		{
			// The args must already be an object[], so an int[] fails the cast. With format
			// "{0}-{1}" and {"A", 7} the result is "A-7"; supplying fewer items than the format's
			// placeholders throws FormatException.
			return string.Format((string)format, (object[])args);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double CeilingValue(double value)
		{
			// Rounds toward positive infinity: 2.1 gives 3, 2.0 stays 2 and -2.1 gives -2.
			return global::System.Math.Ceiling(value);
		}

		/// <summary>
		/// SetErrorBillCode and SetErrorInfoText fill the bill code and the error text of an
		/// ApplicationErrorInfo; CountErrorInfos counts a List of these records.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetErrorBillCode(object errorInfo, object billCode)
		{
			((DRARELOR.WayBill.Model.ApplicationErrorInfo)errorInfo).BillCode = (string)billCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetErrorInfoText(object errorInfo, object text)
		{
			((DRARELOR.WayBill.Model.ApplicationErrorInfo)errorInfo).ErrorInfo = (string)text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LoadEntityFromRow(object entity, object row)
		{
			// Returns the result of BaseEntity.GetFrom for the given DataRow, typed as object, so
			// callers cast it to the entity type they expect.
			return ((DotNet.Model.BaseEntity)entity).GetFrom((global::System.Data.DataRow)row);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDrarelorBillMessage(object billExtend)
		{
			// Reads the DrarelorBillMessage of an extended bill record; the message setters that
			// follow cast their target to DRARELOR_BILL_MESSAGEEntity.
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend)billExtend).DrarelorBillMessage;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBillCode(object bill)
		{
			// GetBillCode and SetMessageBillCode move BILL_CODE from the bill to the message. The
			// sender and receiver pairs below copy the name and phone the same way, one field per
			// call.
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).BILL_CODE;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMessageBillCode(object message, object billCode)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).BILL_CODE = (string)billCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSenderName2(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_MAN;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSenderName(object message, object senderName)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).SEND_MAN = (string)senderName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSenderPhone(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).SEND_PHONE;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSenderPhone(object message, object senderPhone)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).SEND_PHONE = (string)senderPhone;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetReceiverName2(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).RECEIVE_MAN;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReceiverName(object message, object receiverName)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).RECEIVE_MAN = (string)receiverName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetReceiverPhone(object bill)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)bill).RECEIVE_PHONE;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReceiverPhone(object message, object receiverPhone)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).RECEIVE_PHONE = (string)receiverPhone;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserName(object userInfo)
		{
			// Returns the login user's UserName as object; SetCreateUserName2 casts its argument
			// back to string, so the two helpers compose directly.
			return ((DotNet.Utilities.BaseUserInfo)userInfo).UserName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCreateUserName2(object message, object userName)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).CREATEUSERNAME = (string)userName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserCode(object userInfo)
		{
			return ((DotNet.Utilities.BaseUserInfo)userInfo).Code;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCreateBy(object message, object createBy)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).CreateBy = (string)createBy;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCreateSite2(object message, object createSite)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).CREATESITE = (string)createSite;
		}

		/// <summary>
		/// CreateOn stores the DateTime as given; no clock is read here, so the caller decides
		/// between local and UTC time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCreateOn(object message, global::System.DateTime value)
		{
			((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)message).CreateOn = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CountBillExtends(object list)
		{
			// The cast requires exactly List<DRARELOR_BILLEntityExtend>; an array or another list
			// type holding the same items throws InvalidCastException.
			return ((global::System.Collections.Generic.List<DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend>)list).Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CountErrorInfos(object list)
		{
			return ((global::System.Collections.Generic.List<DRARELOR.WayBill.Model.ApplicationErrorInfo>)list).Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatWithThreeArgs(object format, object first, object second, object third)
		{
			// Fills three positional arguments: "{0}/{1}/{2}" with 3, 5 and 8 gives "3/5/8". A
			// null format throws ArgumentNullException.
			return string.Format((string)format, first, second, third);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static decimal ConvertIntToDecimal(int value)
		{
			// Every int fits exactly in a decimal, so this conversion never loses precision or
			// throws.
			return value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsEqualDecimal(decimal left, decimal right)
		{
			return left == right;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::System.Guid CreateNewGuid()
		{
			// SetSmsPushId casts its argument to string, so this Guid must be turned into text
			// first; passing the boxed Guid throws InvalidCastException.
			return global::System.Guid.NewGuid();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsPushId(object sms, object id)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).id = (string)id;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsBillCode(object sms, object billCode)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).billCode = (string)billCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsPushCategory(object sms, object pushCategory)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).pushCategory = (string)pushCategory;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOrderSmsUrl()
		{
			// Reads DrarelorInterfaceUrlUtil.OrderSmsUrl anew on each call, so a change to that
			// property shows up on the next call.
			return DRARELOR.WayBill.Utilities.DrarelorInterfaceUrlUtil.OrderSmsUrl;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsPushTarget(object sms, object pushTarget)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).pushTarget = (string)pushTarget;
		}

		/// <summary>
		/// pushTime and subscriptionCategory take plain ints, and neither this setter nor
		/// SetSubscriptionCategory checks the range.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsPushTime(object sms, int value)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).pushTime = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSubscriptionCategory(object sms, int value)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).subscriptionCategory = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsCreateBy(object sms, object createBy)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).createBy = (string)createBy;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSubscriptionSource(object sms, object source)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).subscriptionSource = (string)source;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsSystemCode(object sms, object systemCode)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).SystemCode = (string)systemCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsAccountCode(object sms, object accountCode)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).AccountCode = (string)accountCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserPassword(object userInfo)
		{
			// Copies BaseUserInfo.Password as is; SetSmsPassword stores that same string on the
			// SMS push record.
			return ((DotNet.Utilities.BaseUserInfo)userInfo).Password;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsPassword(object sms, object password)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).Password = (string)password;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsApplication(object sms, object application)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).Application = (string)application;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserId(object userInfo)
		{
			// The user's Id, NickName and OpenId each have a matching SMS setter that stores the
			// value unchanged.
			return ((DotNet.Utilities.BaseUserInfo)userInfo).Id;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsUserId(object sms, object userId)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).UserId = (string)userId;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsSendTo(object sms, object sendTo)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).SendTo = (string)sendTo;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsCompanyId(object sms, object companyId)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).CompanyId = (string)companyId;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsCompanyName(object sms, object companyName)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).CompanyName = (string)companyName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsRealName(object sms, object realName)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).RealName = (string)realName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserNickName(object userInfo)
		{
			return ((DotNet.Utilities.BaseUserInfo)userInfo).NickName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsNickName(object sms, object nickName)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).NickName = (string)nickName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSmsOpenId(object sms, object openId)
		{
			((DRARELOR.WayBill.Model.SmsPushEntity)sms).OpenId = (string)openId;
		}

		/// <summary>
		/// Modeless: this returns at once, and the owned form stays above its owner and closes or
		/// minimizes along with it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowWithOwner(object form, object owner)
		{
			((global::System.Windows.Forms.Form)form).Show((global::System.Windows.Forms.IWin32Window)owner);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUploadState(object billExtend)
		{
			return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend)billExtend).UploadState;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ApplyLocalBillState(object billCodes, object state)
		{
			// Passes the code array and state to CommonValidate.UpdateLocalBillState and returns
			// its bool unchanged. A state read through GetUploadState passes the cast only if it
			// is a string.
			return DRARELOR.WayBill.Utilities.CommonValidate.UpdateLocalBillState((string[])billCodes, (string)state);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetNextSequenceNumber()
		{
			// Returns the int from NumberSource.Ak0NwicM5 untouched; nothing here adds to it or
			// stores it.
			return global::BillNotifier.NumberSource.Ak0NwicM5();
		}

		/// <summary>
		/// The owner must be a Form, not just any window handle; once set, the form stays above
		/// that owner.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormOwner(object form, object owner)
		{
			((global::System.Windows.Forms.Form)form).Owner = (global::System.Windows.Forms.Form)owner;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::System.Windows.Forms.DialogResult ShowDialogForm(object form)
		{
			// Modal with no owner argument: input to the application's other windows is blocked
			// until the dialog closes, and the call then returns its DialogResult.
			return ((global::System.Windows.Forms.Form)form).ShowDialog();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNewEditValue(object eventArgs)
		{
			// NewValue is the value proposed in an EditValueChanging event before the editor
			// accepts it, and it is typed object.
			return ((DevExpress.XtraEditors.Controls.ChangingEventArgs)eventArgs).NewValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTextEditProperties(object textEdit)
		{
			return ((DevExpress.XtraEditors.TextEdit)textEdit).Properties;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetTextEditMaxLength(object properties)
		{
			// Reads the configured maximum text length from the editor properties that
			// GetTextEditProperties returns.
			return ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)properties).MaxLength;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object JoinStrings(object separator, object values)
		{
			// The separator goes only between elements: "," with {"A1","B2","C3"} gives
			// "A1,B2,C3". Null elements become empty, and a single element comes back with no
			// separator.
			return string.Join((string)separator, (string[])values);
		}

		/// <summary>
		/// These WinForms timers tick on the UI thread; calling Stop and then Start begins a full
		/// new interval rather than resuming the old one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void StopTimer(object timer)
		{
			((global::System.Windows.Forms.Timer)timer).Stop();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void StartTimer(object timer)
		{
			((global::System.Windows.Forms.Timer)timer).Start();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HasLocalBill(object billCode)
		{
			// HasLocalBill and HasServerBill each ask CommonValidate about one bill code. The
			// local and server checks are separate calls, so both may be made for the same code.
			return DRARELOR.WayBill.Utilities.CommonValidate.ExistLocalBill((string)billCode);
		}

		/// <summary>
		/// Selects the editor's whole text, so the next typed input replaces it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SelectAllText(object edit)
		{
			((DevExpress.XtraEditors.BaseEdit)edit).SelectAll();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HasServerBill(object billCode)
		{
			return DRARELOR.WayBill.Utilities.CommonValidate.ExistServerBill((string)billCode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsCheckEditChecked(object checkEdit)
		{
			return ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTaoBaoRecordByBillCode(object billCode)
		{
			// Looks up one record by bill code through CommonValidate and returns it typed as
			// object.
			return DRARELOR.WayBill.Utilities.CommonValidate.GetTaoBaoByBillCode((string)billCode);
		}
	}
}
