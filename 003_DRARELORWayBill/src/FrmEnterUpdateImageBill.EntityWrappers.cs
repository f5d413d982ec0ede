/*
 * Static helpers that let the form's code reach typed members through object-typed arguments: each
 * one casts its arguments to a concrete type and then reads a property, sets one, or forwards one
 * call. The types include the bill and bill-message entities, the user-select form, the SQLite and
 * base database helpers, JSON conversion and DevExpress controls. None keeps state, so the caller
 * supplies every object, and order matters only where the called members require it. A wrongly
 * typed argument throws InvalidCastException, and a null target throws NullReferenceException. The
 * object-returning getters can feed the object-taking setters and parameter builders directly,
 * with no cast at the call site.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        /// <summary>
        /// Writes the sender phone on a bill entity. As in every string setter here, a null value
        /// passes through the (string) cast as null, but a boxed number or any other non-string
        /// throws InvalidCastException.
        /// </summary>
        internal static void SetSendPhone(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).SEND_PHONE = (string)value;
        }

        internal static void SetLoadDeparture(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).LOAD_DEPARTURE = (string)value;
        }

        internal static void SetSendAddress(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).SEND_ADDRESS = (string)value;
        }

        internal static void SetLoadDestination(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).LOAD_DESTINATION = (string)value;
        }

        internal static void SetReceiveProvince(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_PROVINCE = (string)value;
        }

        /// <summary>
        /// Id setters take a decimal rather than object, so the value cannot fail a cast here;
        /// callers convert beforehand, for example with ConvertIntToDecimal.
        /// </summary>
        internal static void SetReceiveProvinceId(object entity, decimal value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_PROVI_ID = value;
        }

        internal static void SetReceiveCity(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_CITY = (string)value;
        }

        internal static void SetReceiveCityId(object entity, decimal value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_CITY_ID = value;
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

        internal static void SetReceiveAddress(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RECEIVE_ADDRESS = (string)value;
        }

        internal static void SetGoodsName(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).GOODS_NAME = (string)value;
        }

        /// <summary>
        /// Widens exactly, because every int fits in decimal, so there is no rounding or overflow:
        /// -7 becomes -7m and int.MaxValue stays 2147483647m.
        /// </summary>
        internal static decimal ConvertIntToDecimal(int value)
        {
            return value;
        }

        internal static void SetReturnBillCode(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).RETURN_BILL_CODE = (string)value;
        }

        internal static void SetTakeMan(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).TAKE_MAN = (string)value;
        }

        internal static void SetTakeManCode(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).TAKE_MAN_CODE = (string)value;
        }

        internal static void SetCustomer(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).CUSTOMER = (string)value;
        }

        internal static void SetRemark(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).REMARK = (string)value;
        }

        /// <summary>
        /// Returns the user name boxed as object, so it can go straight into SetCreateUserName,
        /// which casts it back to string.
        /// </summary>
        internal static dynamic GetCurrentUserName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).UserName;
        }

        internal static void SetCreateUserName(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).CREATEUSERNAME = (string)value;
        }

        /// <summary>
        /// Returns the user's Id as object. SetCreateUserNameId takes a decimal, so a caller moving
        /// this value there has to convert it explicitly first.
        /// </summary>
        internal static dynamic GetCurrentUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        internal static void SetCreateUserNameId(object entity, decimal value)
        {
            ((DRARELOR_BILLEntity)entity).CREATEUSERNAMEID = value;
        }

        internal static void SetCreateSite(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).CREATESITE = (string)value;
        }

        internal static void SetCreateSiteId(object entity, decimal value)
        {
            ((DRARELOR_BILLEntity)entity).CREATESITEID = value;
        }

        /// <summary>
        /// The creation time is typed DateTime, so the caller chooses which clock and time kind is
        /// stored.
        /// </summary>
        internal static void SetCreateOn(object entity, DateTime value)
        {
            ((DRARELOR_BILLEntity)entity).CreateOn = value;
        }

        internal static dynamic GetCustomer(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).CUSTOMER;
        }

        internal static void SetPaymentType(object entity, object value)
        {
            ((DRARELOR_BILLEntity)entity).PAYMENT_TYPE = (string)value;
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

        internal static void SetMessageCreateSite(object entity, object value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)entity).CREATESITE = (string)value;
        }

        internal static void SetMessageCreateOn(object entity, DateTime value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)entity).CreateOn = value;
        }

        /// <summary>
        /// Returns the bill code boxed, a form SetMessageBillCode accepts directly when a message
        /// is tied to its bill.
        /// </summary>
        internal static dynamic GetBillCode(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).BILL_CODE;
        }

        /// <summary>
        /// Passes the entity to CommonValidate.UpdateBill and returns that call's bool unchanged;
        /// nothing is caught here, so an exception from the update reaches the caller.
        /// </summary>
        internal static bool UpdateBillEntity(object entity)
        {
            return CommonValidate.UpdateBill((DRARELOR_BILLEntity)entity);
        }

        internal static bool UpdateBillMessageEntity(object entity)
        {
            return CommonValidate.UpdateBillMessage((DRARELOR_BILL_MESSAGEEntity)entity);
        }

        /// <summary>
        /// Returns the CacheManager singleton as object; GetCachedForm casts it back, so only that
        /// instance or another CacheManager works there.
        /// </summary>
        internal static dynamic GetCacheManager()
        {
            return CacheManager.Instance;
        }

        /// <summary>
        /// Looks a form up by assembly name and form name, both cast to string. The form setters
        /// below need the result to really be an FrmUserSelect.
        /// </summary>
        internal static dynamic GetCachedForm(object cacheManager, object assemblyName, object formName)
        {
            return ((CacheManager)cacheManager).GetForm((string)assemblyName, (string)formName);
        }

        /// <summary>
        /// Each configuration setter casts to FrmUserSelect, so a cached form of any other type
        /// throws InvalidCastException on the first call.
        /// </summary>
        internal static void SetAllowNull(object form, bool value)
        {
            ((FrmUserSelect)form).AllowNull = value;
        }

        internal static void SetAllowCompanySelect(object form, bool value)
        {
            ((FrmUserSelect)form).AllowCompanySelect = value;
        }

        internal static void SetMultiSelect(object form, bool value)
        {
            ((FrmUserSelect)form).MultiSelect = value;
        }

        /// <summary>
        /// Requires an actual string[]; a List&lt;string&gt; or an object[] of strings fails the
        /// cast.
        /// </summary>
        internal static void SetUserIds(object form, object value)
        {
            ((FrmUserSelect)form).UserIds = (string[])value;
        }

        internal static void SetOrganizeId(object form, object value)
        {
            ((FrmUserSelect)form).OrganizeId = (string)value;
        }

        internal static void SetRoleId(object form, object value)
        {
            ((FrmUserSelect)form).RoleId = (string)value;
        }

        internal static void SetPermissionCode(object form, object value)
        {
            ((FrmUserSelect)form).PermissionCode = (string)value;
        }

        /// <summary>
        /// The selected full name and code are read back from the form and returned as object.
        /// </summary>
        internal static dynamic GetSelectedFullName(object form)
        {
            return ((FrmUserSelect)form).SelectedFullName;
        }

        internal static dynamic GetSelectedCode(object form)
        {
            return ((FrmUserSelect)form).SelectedCode;
        }

        /// <summary>
        /// Calls the form's SetControlState, which works on any form derived from BaseForm, not
        /// only FrmUserSelect.
        /// </summary>
        internal static void ApplyControlState(object form)
        {
            ((BaseForm)form).SetControlState();
        }

        /// <summary>
        /// Setting Cancel to true on the event arguments tells the code raising the event not to go
        /// on with the action.
        /// </summary>
        internal static void SetCancel(object eventArgs, bool value)
        {
            ((CancelEventArgs)eventArgs).Cancel = value;
        }

        /// <summary>
        /// Uses string.Concat(object, object), which treats null as an empty string and calls
        /// ToString on the others: (12, "A") gives "12A" and (null, "5") gives "5".
        /// </summary>
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult to anything but None closes the
        /// form, and ShowDialog then returns that value.
        /// </summary>
        internal static void SetDialogResult(object form, DialogResult value)
        {
            ((Form)form).DialogResult = value;
        }

        /// <summary>
        /// ShowDialog blocks the calling thread's code until the form closes and returns its
        /// DialogResult.
        /// </summary>
        internal static DialogResult ShowDialogForm2(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Selection start and length are set separately and then ScrollToCaret brings the caret
        /// into view; for example, start 0 with the full text length selects all of it.
        /// </summary>
        internal static void SetTextSelectionStart(object textEdit, int value)
        {
            ((TextEdit)textEdit).SelectionStart = value;
        }

        internal static void SetTextSelectionLength(object textEdit, int value)
        {
            ((TextEdit)textEdit).SelectionLength = value;
        }

        internal static void ScrollTextToCaret(object textEdit)
        {
            ((TextEdit)textEdit).ScrollToCaret();
        }

        /// <summary>
        /// Width and height are the image's size in pixels. They are ints, and they widen
        /// implicitly to the float width and height that InvokeDewRender takes.
        /// </summary>
        internal static int GetImageWidth(object image)
        {
            return ((Image)image).Width;
        }

        internal static int GetImageHeight(object image)
        {
            return ((Image)image).Height;
        }

        /// <summary>
        /// Passes the bitmap, the angle, the target width and height and the crop flag unchanged to
        /// RotateAndCropBitmap, and returns its result as object.
        /// </summary>
        internal static object InvokeDewRender(object bitmap, float angle, float width, float height, bool crop)
        {
            return global::ImageProcessing.ImageConverter.RotateAndCropBitmap(bitmap, angle, width, height, crop);
        }

        /// <summary>
        /// GetSqlParameter and MakeSqlParameter cast their helper to SqLiteHelper, while the query
        /// helpers cast theirs to BaseDbHelper; the names are passed as strings and the values as
        /// given.
        /// </summary>
        internal static dynamic GetSqlParameter(object dbHelper, object name)
        {
            return ((SqLiteHelper)dbHelper).GetParameter((string)name);
        }

        /// <summary>
        /// Each sender and receiver getter returns the field as object, so it can be handed to
        /// MakeSqlParameter as the value without a cast.
        /// </summary>
        internal static dynamic GetSendSite(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_SITE;
        }

        internal static object MakeSqlParameter(object dbHelper, object name, object value)
        {
            return ((SqLiteHelper)dbHelper).MakeParameter((string)name, value);
        }

        internal static dynamic GetSendMan(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_MAN;
        }

        internal static dynamic GetSendPhone(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_PHONE;
        }

        internal static dynamic GetSendAddress(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_ADDRESS;
        }

        internal static dynamic GetSendProvince(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_PROVINCE;
        }

        internal static dynamic GetSendCity(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_CITY;
        }

        internal static dynamic GetSendCounty(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_COUNTY;
        }

        internal static dynamic GetLoadDeparture(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DEPARTURE;
        }

        internal static dynamic GetReceiveMan(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_MAN;
        }

        internal static dynamic GetReceivePhone(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_PHONE;
        }

        internal static dynamic GetReceiveAddress(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_ADDRESS;
        }

        internal static dynamic GetReceiveProvince(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_PROVINCE;
        }

        internal static dynamic GetReceiveCity(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_CITY;
        }

        internal static dynamic GetReceiveCounty(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_COUNTY;
        }

        internal static dynamic GetLoadDestination(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DESTINATION;
        }

        internal static dynamic GetCurrentRealName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).RealName;
        }

        /// <summary>
        /// The parameters must be an IDbDataParameter[], the form ToParameterArray builds from a
        /// List&lt;IDbDataParameter&gt;. The int the helper's ExecuteNonQuery gives is returned
        /// unchanged.
        /// </summary>
        internal static int ExecuteNonQuery2(object dbHelper, object commandText, object parameters)
        {
            return ((BaseDbHelper)dbHelper).ExecuteNonQuery((string)commandText, (IDbDataParameter[])parameters);
        }

        /// <summary>
        /// The value comes from the BillSource's title, while GetBillSourceItem below returns its
        /// description, so the two helpers give different texts for the same source.
        /// </summary>
        internal static dynamic GetBillSourceValue(object source)
        {
            return ((BillSource)source).GetTitle();
        }

        internal static dynamic GetBillSourceItem(object source)
        {
            return ((BillSource)source).GetDescription();
        }

        /// <summary>
        /// Returns the helper's Fill result for the command text and parameter array, boxed as
        /// object.
        /// </summary>
        internal static object FillDataTable(object dbHelper, object commandText, object parameters)
        {
            return ((BaseDbHelper)dbHelper).Fill((string)commandText, (IDbDataParameter[])parameters);
        }

        /// <summary>
        /// ToArray copies the list into a new array, so later changes to the list do not reach a
        /// command already built from that array.
        /// </summary>
        internal static object ToParameterArray(object parameters)
        {
            return ((List<IDbDataParameter>)parameters).ToArray();
        }

        /// <summary>
        /// Serializes with Newtonsoft.Json default settings, since none are passed in.
        /// </summary>
        internal static object SerializeToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        internal static dynamic GetUploadFileUrl()
        {
            return DrarelorInterfaceUrlUtil.GetUploadFile;
        }

        /// <summary>
        /// Deserializes to the runtime type given, and the caller has to cast the returned object
        /// to use it.
        /// </summary>
        internal static object DeserializeFromJson(object json, Type type)
        {
            return JsonConvert.DeserializeObject((string)json, type);
        }

        internal static dynamic GetRequestMessage(object status)
        {
            return ((Requeststatus)status).Message;
        }

        /// <summary>
        /// The picture entity's bill code is the key DeleteBillPictures expects, cast to string.
        /// </summary>
        internal static dynamic GetPictureBillCode(object entity)
        {
            return ((DRARELOR_BILL_PicturedataEntity)entity).BILL_CODE;
        }

        internal static void DeleteBillPictures(object manager, object billCode)
        {
            ((DRARELOR_BILL_PICTUREManager)manager).DeleteBillPicturesData((string)billCode);
        }

        internal static void WritePictureLog(object logHelper, object message)
        {
            ((PictureLogHelper)logHelper).WriteLog((string)message);
        }

        /// <summary>
        /// Forwards a phone number to CommonValidate.FilterTelNumber and returns its result as
        /// object.
        /// </summary>
        internal static object FilterTelNumber(object telNumber)
        {
            return CommonValidate.FilterTelNumber((string)telNumber);
        }

        internal static dynamic GetInformationData(object manager, object key)
        {
            return ((InformationManagement)manager).GetData((string)key);
        }

        /// <summary>
        /// Calls Dispose(bool) on the XtraForm with the caller's disposing flag.
        /// </summary>
        internal static void DisposeXtraForm(object form, bool disposing)
        {
            if (disposing) ((System.ComponentModel.Component)form).Dispose(); // Form.Dispose(bool) is protected; the public Dispose() disposes the same way
        }

        /// <summary>
        /// BeginInit puts off the control's initialization processing until the matching EndInit
        /// call.
        /// </summary>
        internal static void BeginInitControl(object control)
        {
            ((ISupportInitialize)control).BeginInit();
        }

        /// <summary>
        /// SuspendLayout puts off layout of the control until the matching ResumeLayout call.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// The Properties getters return each editor's repository settings, so options changed
        /// through them apply to that editor.
        /// </summary>
        internal static dynamic GetComboBoxProperties(object comboBox)
        {
            return ((ComboBoxEdit)comboBox).Properties;
        }

        internal static dynamic GetDateEditVistaProperties(object repositoryItem)
        {
            return ((RepositoryItemDateEdit)repositoryItem).VistaTimeProperties;
        }

        internal static dynamic GetZoomTrackBarProperties(object trackBar)
        {
            return ((ZoomTrackBarControl)trackBar).Properties;
        }

        internal static dynamic GetCheckEditProperties(object checkEdit)
        {
            return ((CheckEdit)checkEdit).Properties;
        }

        internal static dynamic GetButtonEditProperties(object buttonEdit)
        {
            return ((ButtonEdit)buttonEdit).Properties;
        }

        internal static dynamic GetTextEditProperties(object textEdit)
        {
            return ((TextEdit)textEdit).Properties;
        }

        internal static void SuspendXtraFormLayout(object form)
        {
            ((XtraForm)form).SuspendLayout();
        }

        internal static dynamic GetBars(object barManager)
        {
            return ((BarManager)barManager).Bars;
        }

        /// <summary>
        /// AddRange needs an actual Bar[], so a list of bars fails the cast.
        /// </summary>
        internal static void AddBars(object bars, object items)
        {
            ((Bars)bars).AddRange((Bar[])items);
        }

        internal static dynamic GetDockControls(object barManager)
        {
            return ((BarManager)barManager).DockControls;
        }

        /// <summary>
        /// Returns the index at which the dock control was added to the bar manager's collection.
        /// </summary>
        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        internal static void SetDockManager(object barManager, object dockManager)
        {
            ((BarManager)barManager).DockManager = (DevExpress.XtraBars.Docking.DockManager)dockManager;
        }
    }
}
