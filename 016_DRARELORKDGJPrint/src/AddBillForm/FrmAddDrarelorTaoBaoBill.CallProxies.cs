/*
 * Wraps single member reads, calls and property assignments on saved user records, map lookup
 * results, area records, resource managers and WinForms and DevExpress controls in static helpers
 * that take and return object. Most helpers cast their first argument to the concrete type they
 * expect and then touch one member. A wrong type throws InvalidCastException, and a null target
 * throws NullReferenceException before anything changes. Many helpers form chains: one returns an
 * intermediate object, such as a Properties, Appearance, Options or Mask object, and the next
 * helper casts and modifies it. NoInlining makes the JIT keep each helper as its own call frame.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Data;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJUtil;
namespace DRARELOR.KDGJPrint.AddBillForm
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    using global::DRARELOR.KDGJPrint.Utilities.Business;

    public partial class FrmAddDrarelorTaoBaoBill : BaseForm
    {
        /// <summary>
        /// Reads Province from a DrarelorUserEntity and returns it as object, so the caller must
        /// cast it back. Any other argument type throws InvalidCastException, and a null record
        /// throws NullReferenceException when the property is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserProvince(object c)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)c).Province;
        }

        /// <summary>
        /// Reads City with the same cast and null behaviour as GetUserProvince.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserCity(object c)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)c).City;
        }

        /// <summary>
        /// Reads County from the same record type, with the same cast and null behaviour as the
        /// other user accessors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserCounty(object c)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)c).County;
        }

        /// <summary>
        /// Reads the street-level Address field, which is kept separately from the province, city
        /// and county fields above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserAddress(object c)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)c).Address;
        }

        /// <summary>
        /// Reads Mobile. The landline number is a separate field, read by GetUserTelePhone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserMobile(object c)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)c).Mobile;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserTelePhone(object c)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)c).TelePhone;
        }

        /// <summary>
        /// Joins three strings in argument order. Each argument is cast with (string), so null
        /// passes the cast and string.Concat treats it as empty: "P", null, "D" gives "PD". A
        /// non-string argument such as a boxed int throws InvalidCastException instead of being
        /// formatted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        /// <summary>
        /// Reads Company from a DrarelorUserEntity, with the same cast rules as the other user
        /// accessors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserCompany(object c)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)c).Company;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserRemark(object c)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)c).Remark;
        }

        /// <summary>
        /// Shows the form modally and blocks until it closes, then returns the DialogResult that
        /// closed it (see SetButtonDialogResult). A form shown this way is not disposed when it
        /// closes, so DisposeComponent is the matching step after the result has been read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object c)
        {
            return ((System.Windows.Forms.Form)c).ShowDialog();
        }

        /// <summary>
        /// Disposes any Component. Later use of a disposed form or control, such as showing it
        /// again, throws ObjectDisposedException, so this must be the last call made on that
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object c)
        {
            ((System.ComponentModel.Component)c).Dispose();
        }

        /// <summary>
        /// Sets Checked on a DevExpress CheckEdit. If the value changes, handlers added through
        /// AddCheckEditCheckedChangedHandler run inside this call, before it returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditChecked(object c, bool d)
        {
            ((DevExpress.XtraEditors.CheckEdit)c).Checked = d;
        }

        /// <summary>
        /// Passes an address string to BaiduBiz.GetProvCityDistFromBaiduMap and returns its result
        /// as object without casting it. A non-string argument throws InvalidCastException before
        /// the lookup runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProvCityDistFromMap(object c)
        {
            return BaiduBiz.GetProvCityDistFromBaiduMap((string)c);
        }

        /// <summary>
        /// First step of a three-step read: BaiduAddressEntity to Result, then Result2 to
        /// AddressComponent through GetBaiduAddressComponent, then one of the three component
        /// accessors. A null at any step throws NullReferenceException in the next helper, so check
        /// a value that may be null before passing it on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaiduResult(object c)
        {
            return ((DRARELOR.KDGJUtil.BaiduAddressEntity)c).Result;
        }

        /// <summary>
        /// Second step of the chain. The argument must be the Result2 returned by GetBaiduResult,
        /// not the outer entity, or the cast fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaiduAddressComponent(object c)
        {
            return ((DRARELOR.KDGJUtil.BaiduAddressEntity.Result2)c).AddressComponent;
        }

        /// <summary>
        /// Third step: reads the province name from an AddressComponent2. GetComponentCity and
        /// GetComponentDistrict read the sibling fields of the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComponentProvince(object c)
        {
            return ((DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2)c).Province;
        }

        /// <summary>
        /// Reads City from the same component object that GetComponentProvince takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComponentCity(object c)
        {
            return ((DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2)c).City;
        }

        /// <summary>
        /// Reads District, the lowest of the three levels this chain exposes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComponentDistrict(object c)
        {
            return ((DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2)c).District;
        }

        /// <summary>
        /// Reads ParentId from a BaseAreaEntity and returns it as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAreaParentId(object c)
        {
            return ((DotNet.Model.BaseAreaEntity)c).ParentId;
        }

        /// <summary>
        /// Looks up an area record through the BaseAreaManager passed as the first argument. The id
        /// must be a string or null; any other type throws InvalidCastException before GetObject
        /// runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAreaObject(object c, object d)
        {
            return ((DotNet.Business.BaseAreaManager)c).GetObject((string)d);
        }

        /// <summary>
        /// Reads FullName from an area record, such as one returned by GetAreaObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAreaFullName(object c)
        {
            return ((DotNet.Model.BaseAreaEntity)c).FullName;
        }

        /// <summary>
        /// Same lookup shape as GetAreaObject, but for saved user records through
        /// DrarelorUserManager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserObject(object c, object d)
        {
            // The id follows the same cast rule as GetAreaObject: a string or null. The record
            // comes back uncast.
            return ((DRARELOR.KDGJPrint.Manager.DrarelorUserManager)c).GetObject((string)d);
        }

        /// <summary>
        /// Suspends layout on any Control. It stays suspended until ResumeLayout is called on the
        /// same control, so size, location and child changes made in between are laid out together
        /// at that point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        /// <summary>
        /// Returns the RepositoryItemTextEdit settings object of a TextEdit. GetTextEditMask,
        /// SetTextEditMaxLength and the null-prompt helpers take this object, not the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object c)
        {
            return ((DevExpress.XtraEditors.TextEdit)c).Properties;
        }

        /// <summary>
        /// Starts an ISupportInitialize span. It must be paired with EndInit on the same object,
        /// and some property changes made in between are deferred until EndInit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object c)
        {
            ((System.ComponentModel.ISupportInitialize)c).BeginInit();
        }

        /// <summary>
        /// Returns the RepositoryItemDateEdit behind a DateEdit, which is the input
        /// GetVistaTimeProperties expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDateEditProperties(object c)
        {
            return ((DevExpress.XtraEditors.DateEdit)c).Properties;
        }

        /// <summary>
        /// Reads the Vista-style time settings. Passing the DateEdit control instead of its
        /// properties object fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVistaTimeProperties(object c)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)c).VistaTimeProperties;
        }

        /// <summary>
        /// Returns the properties object of a GridLookUpEdit. It fits the
        /// RepositoryItemGridLookUpEditBase cast in SetGridLookUpView, which assigns the dropdown
        /// grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridLookUpEditProperties(object c)
        {
            return ((DevExpress.XtraEditors.GridLookUpEdit)c).Properties;
        }

        /// <summary>
        /// Returns the properties of a CheckEdit, which is where SetCheckEditCaption writes the
        /// caption text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object c)
        {
            return ((DevExpress.XtraEditors.CheckEdit)c).Properties;
        }

        /// <summary>
        /// Same effect as SuspendControlLayout, but the cast accepts only an XtraForm or a subclass
        /// of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object c)
        {
            ((DevExpress.XtraEditors.XtraForm)c).SuspendLayout();
        }

        /// <summary>
        /// With any value other than None, clicking the button on a modally shown form sets the
        /// form's DialogResult and closes it, which ends the ShowFormDialog call with that value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object c, System.Windows.Forms.DialogResult d)
        {
            ((System.Windows.Forms.Button)c).DialogResult = d;
        }

        /// <summary>
        /// Location is in pixels, relative to the parent's client area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.Control)c).Location = d;
        }

        /// <summary>
        /// Margin is spacing read by layout containers such as FlowLayoutPanel and
        /// TableLayoutPanel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)c).Margin = d;
        }

        /// <summary>
        /// Name is the key matched by Controls.Find and by the ControlCollection string indexer.
        /// The value must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        /// <summary>
        /// Sets the control's outer size in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Control)c).Size = d;
        }

        /// <summary>
        /// TabIndex orders keyboard focus among siblings. A negative value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object c, int d)
        {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }

        /// <summary>
        /// When true, the button paints with the visual style background where visual styles are
        /// active, in place of its BackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }

        /// <summary>
        /// Adds a Click handler with +=, so adding the same handler twice makes it run twice per
        /// click. Nothing in these helpers removes a handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }

        /// <summary>
        /// Looks up a named resource. ResourceManager.GetObject returns null when no resource has
        /// that name, and passing that null to SetBackgroundImage clears the image rather than
        /// failing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object c, object d)
        {
            return ((System.Resources.ResourceManager)c).GetObject((string)d);
        }

        /// <summary>
        /// The value must be an Image or null. A different resource type, such as a string, fails
        /// the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object c, object d)
        {
            ((System.Windows.Forms.Control)c).BackgroundImage = (System.Drawing.Image)d;
        }

        /// <summary>
        /// Chooses how the background image is placed, for example tiled, stretched or zoomed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object c, System.Windows.Forms.ImageLayout d)
        {
            ((System.Windows.Forms.Control)c).BackgroundImageLayout = d;
        }

        /// <summary>
        /// Appends a control to a ControlCollection. A control that already has another parent is
        /// moved to this one, not duplicated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object c, object d)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }

        /// <summary>
        /// Returns the Appearance of a repository item, the target for the appearance setters
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object c)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem)c).Appearance;
        }

        /// <summary>
        /// SystemColors values follow the current Windows colour scheme and are read when this is
        /// called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlColor()
        {
            return System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Sets BackColor on an AppearanceObject. The matching Use* flags live on the options
        /// object from GetAppearanceOptions and are set by SetUseBackColor, SetUseBorderColor and
        /// SetUseFont.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object c, System.Drawing.Color d)
        {
            ((DevExpress.Utils.AppearanceObject)c).BackColor = d;
        }

        /// <summary>
        /// Returns the AppearanceOptions that hold the Use* flags for the same appearance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object c)
        {
            return ((DevExpress.Utils.AppearanceObject)c).Options;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object c, bool d)
        {
            ((DevExpress.Utils.AppearanceOptions)c).UseBackColor = d;
        }

        /// <summary>
        /// Assigns EditValue with no cast, so any object, null included, is accepted. When the
        /// value changes, handlers added through AddEditValueChangedHandler run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object c, object d)
        {
            ((DevExpress.XtraEditors.BaseEdit)c).EditValue = d;
        }

        /// <summary>
        /// Returns the button collection of a button-edit repository item, which AddEditorButtons
        /// fills.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonEditButtons(object c)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)c).Buttons;
        }

        /// <summary>
        /// The value must be an EditorButton array. An array of a derived button type also passes
        /// the cast, through array covariance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object c, object d)
        {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection)c).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])d);
        }

        /// <summary>
        /// Returns the MaskProperties of a text repository item. SetMaskBeepOnError and SetEditMask
        /// take this object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditMask(object c)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)c).Mask;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskBeepOnError(object c, bool d)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties)c).BeepOnError = d;
        }

        /// <summary>
        /// Sets the mask pattern string. It is read according to the mask's MaskType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditMask(object c, object d)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties)c).EditMask = (string)d;
        }

        /// <summary>
        /// ImeMode controls the input method editor state while the control has focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlImeMode(object c, System.Windows.Forms.ImeMode d)
        {
            ((System.Windows.Forms.Control)c).ImeMode = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Sets BorderColor on an AppearanceObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBorderColor(object c, System.Drawing.Color d)
        {
            ((DevExpress.Utils.AppearanceObject)c).BorderColor = d;
        }

        /// <summary>
        /// The value must be a Font or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object c, object d)
        {
            ((DevExpress.Utils.AppearanceObject)c).Font = (System.Drawing.Font)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseBorderColor(object c, bool d)
        {
            ((DevExpress.Utils.AppearanceOptions)c).UseBorderColor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object c, bool d)
        {
            ((DevExpress.Utils.AppearanceOptions)c).UseFont = d;
        }

        /// <summary>
        /// Sets the border style on any repository item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemBorderStyle(object c, DevExpress.XtraEditors.Controls.BorderStyles d)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)c).BorderStyle = d;
        }

        /// <summary>
        /// Limits how many characters the DevExpress text editor accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditMaxLength(object c, int d)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)c).MaxLength = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLemonChiffonColor()
        {
            return System.Drawing.Color.LemonChiffon;
        }

        /// <summary>
        /// NullText is what the editor displays while its value is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullText(object c, object d)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)c).NullText = (string)d;
        }

        /// <summary>
        /// The prompt appears while the editor has no value and is not focused.
        /// SetNullValuePromptShowForEmptyValue extends this to an empty string as well as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullValuePrompt(object c, object d)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)c).NullValuePrompt = (string)d;
        }

        /// <summary>
        /// Makes the given GridView the grid shown in the lookup dropdown. Any other view type
        /// fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridLookUpView(object c, object d)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase)c).View = (DevExpress.XtraGrid.Views.Grid.GridView)d;
        }

        /// <summary>
        /// Sets a plain-text tooltip. SetSuperTip sets the richer SuperToolTip form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlToolTip(object c, object d)
        {
            ((DevExpress.XtraEditors.BaseControl)c).ToolTip = (string)d;
        }

        /// <summary>
        /// Adds an EditValueChanged handler. Repeated additions run repeatedly, as with
        /// AddClickHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditValueChangedHandler(object c, object d)
        {
            ((DevExpress.XtraEditors.BaseEdit)c).EditValueChanged += (System.EventHandler)d;
        }

        /// <summary>
        /// Returns the Columns collection of a ColumnView, which AddGridColumns fills.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetViewColumns(object c)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)c).Columns;
        }

        /// <summary>
        /// The value must be a GridColumn array. The columns are appended in array order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object c, object d)
        {
            ((DevExpress.XtraGrid.Columns.GridColumnCollection)c).AddRange((DevExpress.XtraGrid.Columns.GridColumn[])d);
        }

        /// <summary>
        /// Chooses how the focused cell or row is outlined in the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFocusRectStyle(object c, DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle d)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridView)c).FocusRectStyle = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetViewName(object c, object d)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView)c).Name = (string)d;
        }

        /// <summary>
        /// Returns OptionsSelection, which SetEnableAppearanceFocusedCell modifies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object c)
        {
            return ((DevExpress.XtraGrid.Views.Grid.GridView)c).OptionsSelection;
        }

        /// <summary>
        /// When false, the focused cell gets no appearance of its own and shows the focused row's
        /// appearance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object c, bool d)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridOptionsSelection)c).EnableAppearanceFocusedCell = d;
        }

        /// <summary>
        /// Returns OptionsView, which SetShowGroupPanel modifies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object c)
        {
            return ((DevExpress.XtraGrid.Views.Grid.GridView)c).OptionsView;
        }

        /// <summary>
        /// Shows or hides the panel above the column headers where columns are dropped to group
        /// rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object c, bool d)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridOptionsView)c).ShowGroupPanel = d;
        }

        /// <summary>
        /// Caption is the header text. FieldName, set separately, decides which data property the
        /// column shows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object c, object d)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)c).Caption = (string)d;
        }

        /// <summary>
        /// Binds the column to the data source property with this name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object c, object d)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)c).FieldName = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)c).Name = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object c, bool d)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)c).Visible = d;
        }

        /// <summary>
        /// Sets the column's position among visible columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object c, int d)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)c).VisibleIndex = d;
        }

        /// <summary>
        /// Sets the column width in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object c, int d)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)c).Width = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetMenuColor()
        {
            return System.Drawing.SystemColors.Menu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }

        /// <summary>
        /// For WinForms text boxes, a negative MaxLength throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMaxLength(object c, int d)
        {
            ((System.Windows.Forms.TextBoxBase)c).MaxLength = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMultiline(object c, bool d)
        {
            ((System.Windows.Forms.TextBoxBase)c).Multiline = d;
        }

        /// <summary>
        /// Tag stores any object with no cast and carries no behaviour of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Tag = d;
        }

        /// <summary>
        /// Leave fires when focus moves off the control, for example by tabbing away.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLeaveHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Leave += (System.EventHandler)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetActiveCaptionColor()
        {
            return System.Drawing.SystemColors.ActiveCaption;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullValuePromptShowForEmptyValue(object c, bool d)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)c).NullValuePromptShowForEmptyValue = d;
        }

        /// <summary>
        /// Sets the text of a single tooltip item, which AddToolTipItem then places in a
        /// SuperToolTip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object c, object d)
        {
            ((DevExpress.Utils.ToolTipItem)c).Text = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object c)
        {
            return ((DevExpress.Utils.SuperToolTip)c).Items;
        }

        /// <summary>
        /// Adds a tooltip item and returns the int result of the collection's Add. The value must
        /// be a BaseToolTipItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object c, object d)
        {
            return ((DevExpress.Utils.ToolTipItemCollection)c).Add((DevExpress.Utils.BaseToolTipItem)d);
        }

        /// <summary>
        /// Replaces the control's SuperToolTip. The value must be a SuperToolTip or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object c, object d)
        {
            ((DevExpress.XtraEditors.BaseControl)c).SuperTip = (DevExpress.Utils.SuperToolTip)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).AutoSize = d;
        }

        /// <summary>
        /// Setting CheckState also updates Checked (Indeterminate counts as checked), and
        /// CheckedChanged handlers run if Checked changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxCheckState(object c, System.Windows.Forms.CheckState d)
        {
            ((System.Windows.Forms.CheckBox)c).CheckState = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolTipControllerAppearance(object c)
        {
            return ((DevExpress.Utils.ToolTipController)c).Appearance;
        }

        /// <summary>
        /// Builds an opaque colour, with alpha fixed at 255. Each component must be 0 to 255 or
        /// ArgumentException is thrown; for example (255, 255, 192) gives an opaque colour with
        /// those red, green and blue values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int c, int d, int e)
        {
            return System.Drawing.Color.FromArgb(c, d, e);
        }

        /// <summary>
        /// Turns rounded corners on or off for tooltips shown by this controller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipRounded(object c, bool d)
        {
            ((DevExpress.Utils.ToolTipController)c).Rounded = d;
        }

        /// <summary>
        /// Turns the beak on or off: the small pointer from the tooltip to its control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipShowBeak(object c, bool d)
        {
            ((DevExpress.Utils.ToolTipController)c).ShowBeak = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object c, object d)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)c).Caption = (string)d;
        }

        /// <summary>
        /// Adds a handler for the DevExpress CheckEdit. A WinForms CheckBox needs
        /// AddCheckBoxCheckedChangedHandler, because each helper casts to its own control type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckEditCheckedChangedHandler(object c, object d)
        {
            ((DevExpress.XtraEditors.CheckEdit)c).CheckedChanged += (System.EventHandler)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckBoxCheckedChangedHandler(object c, object d)
        {
            ((System.Windows.Forms.CheckBox)c).CheckedChanged += (System.EventHandler)d;
        }

        /// <summary>
        /// Returns the Appearance of an XtraForm, for the same appearance setters used on
        /// repository items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormAppearance(object c)
        {
            return ((DevExpress.XtraEditors.XtraForm)c).Appearance;
        }

        /// <summary>
        /// The form's scale factor is the current dimensions divided by these. For example, (6F,
        /// 13F) against a current (7F, 15F) scales by about 1.17 horizontally and 1.15 vertically.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }

        /// <summary>
        /// Sets which measure, such as font or DPI, AutoScaleDimensions is compared against.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        /// <summary>
        /// Pressing Escape on the form clicks the given button. The value must implement
        /// IButtonControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancelButton(object c, object d)
        {
            ((System.Windows.Forms.Form)c).CancelButton = (System.Windows.Forms.IButtonControl)d;
        }
    }
}
