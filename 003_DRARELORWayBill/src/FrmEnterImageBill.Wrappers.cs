/*
 * Gives the waybill form a flat set of static one-step helpers: each takes its target and most
 * arguments as object, casts them to the concrete type, and does exactly one property write,
 * property read, event subscription or call. Several groups work together. Entity setters feed the
 * bill update, delete and payment-check calls, which hand records to CommonValidate and
 * BillHelper. A cache lookup, FrmUserSelect setters, ShowFormDialog and two selection getters
 * drive a user-selection dialog. Text selection and error logging sit beside layout, appearance,
 * mask, track bar, tooltip and button setters that build the form's controls, and none of them
 * keeps state of its own.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DotNet.Utilities;
using DotNet.WinForm;
using ImageProcessing;
using ImageConverter = ImageProcessing.ImageConverter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Properties;
using DRARELOR.WayBill.Utilities;


namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// Stamps a bill message entity with its creating site. The cast throws
        /// InvalidCastException when the object is not an DRARELOR_BILL_MESSAGEEntity, and a null
        /// entity throws NullReferenceException on the assignment. A null site casts without error
        /// and is stored as null. Like every member here it is marked NoInlining, so the JIT keeps
        /// it as a separate call and does not fold the assignment into the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillMessageCreateSite(object a, object b)
        {
            ((DRARELOR_BILL_MESSAGEEntity)a).CREATESITE = (string)b;
        }

        /// <summary>
        /// The value arrives typed as DateTime, so no unboxing is needed. Setting CREATESITE and
        /// CreateOn before UpdateBillMessageRecord lets both stamps reach the same update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillMessageCreateOn(object a, DateTime value)
        {
            ((DRARELOR_BILL_MESSAGEEntity)a).CreateOn = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetBillCode(object a)
        {
            // The code comes back typed as object. Callers must cast it, for instance before
            // collecting it into the string array that DeleteBillCodes expects.
            return ((DRARELOR_BILLEntity)a).BILL_CODE;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UpdateBillRecord(object a)
        {
            // The result is exactly the bool that CommonValidate.UpdateBill reports for the whole
            // bill entity. Nothing is caught here, so an exception from the cast or the update
            // reaches the caller, where LogException can record it.
            return CommonValidate.UpdateBill((DRARELOR_BILLEntity)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UpdateBillMessageRecord(object a)
        {
            // Mirrors UpdateBillRecord for the message entity, and the bool comes straight from
            // CommonValidate.UpdateBillMessage. A message stamped first through
            // SetBillMessageCreateSite and SetBillMessageCreateOn is saved with both values.
            return CommonValidate.UpdateBillMessage((DRARELOR_BILL_MESSAGEEntity)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogException(object a)
        {
            // The argument must be an Exception or a subclass of it. Any other object fails the
            // cast with InvalidCastException before LogUtil.WriteException runs, so nothing is
            // written.
            LogUtil.WriteException((Exception)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetCacheManagerInstance()
        {
            // Exposes CacheManager.Instance untyped, so it can be handed straight to GetCachedForm
            // as that method's first argument.
            return CacheManager.Instance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetCachedForm(object a, object b, object c)
        {
            // Looks up a form by two string keys and returns whatever GetForm yields, untyped. A
            // caller that needs a FrmUserSelect casts the result. Because the keys are cast with
            // (string), a boxed number or other non-string throws InvalidCastException instead of
            // being converted.
            return ((CacheManager)a).GetForm((string)b, (string)c);
        }

        /// <summary>
        /// The setters from here through SetUserSelectPermissionCode configure a FrmUserSelect
        /// before ShowFormDialog displays it. AllowNull, AllowCompanySelect and MultiSelect take
        /// plain bools, so they need no cast of their own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserSelectAllowNull(object a, bool b)
        {
            ((FrmUserSelect)a).AllowNull = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserSelectAllowCompanySelect(object a, bool b)
        {
            ((FrmUserSelect)a).AllowCompanySelect = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserSelectMultiSelect(object a, bool b)
        {
            ((FrmUserSelect)a).MultiSelect = b;
        }

        /// <summary>
        /// UserIds must be a real string[] at run time. A List&lt;string&gt;, or an object[] that
        /// is not a string[], fails the cast. Null passes through and is stored as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserSelectUserIds(object a, object b)
        {
            ((FrmUserSelect)a).UserIds = (string[])b;
        }

        /// <summary>
        /// OrganizeId, RoleId and PermissionCode below each take one string, cast from object, and
        /// store it on the dialog unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserSelectOrganizeId(object a, object b)
        {
            ((FrmUserSelect)a).OrganizeId = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserSelectRoleId(object a, object b)
        {
            ((FrmUserSelect)a).RoleId = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserSelectPermissionCode(object a, object b)
        {
            ((FrmUserSelect)a).PermissionCode = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetUserSelectFullName(object a)
        {
            // Reads SelectedFullName untyped. It pairs with GetUserSelectCode, which reads
            // SelectedCode from the same dialog instance, so a caller can show the name and keep
            // the code.
            return ((FrmUserSelect)a).SelectedFullName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetUserSelectCode(object a)
        {
            return ((FrmUserSelect)a).SelectedCode;
        }

        /// <summary>
        /// Runs BaseForm.SetControlState on whichever form is passed in, not only on this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeSetControlState(object a)
        {
            ((DotNet.WinForm.BaseForm)a).SetControlState();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object a, object b)
        {
            // string.Concat(object, object) treats a null argument as empty and calls ToString on
            // the other. For example, ConcatObjects("A", 12) gives "A12", and ConcatObjects(null,
            // null) gives an empty string, never null.
            return string.Concat(a, b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DeleteBillCodes(object a)
        {
            // The argument must be a string[] of bill codes, and an empty array is passed on as
            // is. The bool is CommonValidate.DeleteBill's own answer for the whole batch.
            return CommonValidate.DeleteBill((string[])a);
        }

        /// <summary>
        /// Setting Cancel to true on the arguments of a Validating event makes the validation fail,
        /// so focus stays in the editor. Passing false lets the event complete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancelFlag(object a, bool b)
        {
            ((CancelEventArgs)a).Cancel = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckToPaymentBillCode(object a)
        {
            // Forwards one bill code to BillHelper.IsToPaymentBillCode and returns its verdict
            // unchanged. A null object casts to a null string and reaches the helper as null.
            return BillHelper.IsToPaymentBillCode((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object a)
        {
            // Shows any Form modally and blocks until it closes. The DialogResult, for example one
            // set on a button through SetButtonDialogResult, tells the caller whether the dialog
            // was confirmed.
            return ((Form)a).ShowDialog();
        }

        /// <summary>
        /// SetTextSelectionStart, SetTextSelectionLength and ScrollTextToCaret work in that order.
        /// The start places the caret, the length extends the selection from it, and the scroll
        /// brings the caret into view. For a 12-character text, start 0 and length 12 select all of
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextSelectionStart(object a, int b)
        {
            ((TextEdit)a).SelectionStart = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextSelectionLength(object a, int b)
        {
            ((TextEdit)a).SelectionLength = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ScrollTextToCaret(object a)
        {
            ((TextEdit)a).ScrollToCaret();
        }

        /// <summary>
        /// An owned form stays in front of its owner and is minimized and closed along with it.
        /// Passing null clears the link, because null casts to Form without error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormOwner(object a, object b)
        {
            ((Form)a).Owner = (Form)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object a)
        {
            // Width and GetImageHeight's Height are pixel sizes, read from the same Image object
            // that CreateImageBrush can take as its first argument.
            return ((Image)a).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object a)
        {
            return ((Image)a).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateImageBrush(object a, float b, float c, float d, bool e)
        {
            // Passes the image object, three floats and a bool unchanged to
            // ImageConverter.RotateAndCropBitmap. It returns that method's result as object; no
            // brush is built here.
            return ImageConverter.RotateAndCropBitmap(a, b, c, d, e);
        }

        /// <summary>
        /// Calls Dispose with the given flag. Under the standard dispose pattern, true also
        /// releases managed resources, while false limits cleanup to unmanaged ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object a, bool b)
        {
            if (b) ((System.ComponentModel.Component)a).Dispose(); // Form.Dispose(bool) is protected; the public Dispose() disposes the same way
        }

        /// <summary>
        /// BeginInit defers the control's handling of property changes until EndInit is called on
        /// the same object, so every BeginInit needs a matching EndInit once the properties are
        /// set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginControlInit(object a)
        {
            ((ISupportInitialize)a).BeginInit();
        }

        /// <summary>
        /// SuspendLayout stops layout passes until ResumeLayout is called. Calls nest, so each
        /// suspend needs its own resume before layout runs again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetComboBoxProperties(object a)
        {
            // This and the other Properties getters below return an editor's repository item
            // untyped. The appearance, mask, button, format and track bar setters further down can
            // then act on it.
            return ((ComboBoxEdit)a).Properties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetDateEditVistaProperties(object a)
        {
            // Returns the settings for the time part of the Vista-style date dropdown, whose
            // editing is switched on through SetDateEditVistaEditTime.
            return ((RepositoryItemDateEdit)a).VistaTimeProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetZoomTrackBarProperties(object a)
        {
            return ((ZoomTrackBarControl)a).Properties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetCheckEditProperties(object a)
        {
            return ((CheckEdit)a).Properties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetButtonEditProperties(object a)
        {
            return ((ButtonEdit)a).Properties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTextEditProperties(object a)
        {
            return ((TextEdit)a).Properties;
        }

        /// <summary>
        /// Same as SuspendControlLayout but cast to XtraForm; the form likewise needs its own
        /// ResumeLayout later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object a)
        {
            ((XtraForm)a).SuspendLayout();
        }

        /// <summary>
        /// With DockStyle.Fill a control takes all the space left in its parent. With Top or Left
        /// it sticks to that edge at its own height or width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object a, DockStyle b)
        {
            ((Control)a).Dock = b;
        }

        /// <summary>
        /// Horizontal true places Panel1 and Panel2 side by side, while false stacks them one above
        /// the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerHorizontal(object a, bool b)
        {
            ((SplitContainerControl)a).Horizontal = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object a, Point b)
        {
            ((Control)a).Location = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSplitPanel1(object a)
        {
            // Panel1 and GetSplitPanel2's Panel2 are returned untyped. A caller can pass their
            // Controls collections to AddControlToCollection to fill each side.
            return ((SplitContainerControl)a).Panel1;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it into this collection. The cast
        /// requires a Control, so a component that is not a Control cannot be added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSplitPanel2(object a)
        {
            return ((SplitContainerControl)a).Panel2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object a, Size b)
        {
            ((Control)a).Size = b;
        }

        /// <summary>
        /// SplitterPosition is measured in pixels and sets the size of the split container's fixed
        /// panel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterPosition(object a, int b)
        {
            ((SplitContainerControl)a).SplitterPosition = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object a, int b)
        {
            ((Control)a).TabIndex = b;
        }

        /// <summary>
        /// AllowDrop true lets the control raise DragEnter and DragDrop, which are needed before
        /// anything can be dropped onto it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(object a, bool b)
        {
            ((Control)a).AllowDrop = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetRepositoryItemAppearance(object a)
        {
            return ((RepositoryItem)a).Appearance;
        }

        /// <summary>
        /// An appearance's Font takes effect only when Options.UseFont is true. SetAppearanceFont
        /// therefore goes with SetAppearanceUseFont(true) on GetAppearanceOptions of the same
        /// appearance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object a, object b)
        {
            ((AppearanceObject)a).Font = (Font)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetAppearanceOptions(object a)
        {
            return ((AppearanceObject)a).Options;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceUseFont(object a, bool b)
        {
            ((AppearanceOptions)a).UseFont = b;
        }

        /// <summary>
        /// NullText is shown in the editor while its value is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemNullText(object a, object b)
        {
            ((RepositoryItem)a).NullText = (string)b;
        }

        /// <summary>
        /// ReadOnly true keeps the value visible and selectable but blocks the user from changing
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemReadOnly(object a, bool b)
        {
            ((RepositoryItem)a).ReadOnly = b;
        }

        /// <summary>
        /// ShowMenu and ShowScrollBars on a picture editor control its context menu and whether
        /// scroll bars appear when the image is larger than the view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureEditShowMenu(object a, bool b)
        {
            ((RepositoryItemPictureEdit)a).ShowMenu = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureEditShowScrollBars(object a, bool b)
        {
            ((RepositoryItemPictureEdit)a).ShowScrollBars = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetStyleControlAppearance(object a)
        {
            return ((BaseStyleControl)a).Appearance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetHandCursor()
        {
            return Cursors.Hand;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object a, object b)
        {
            ((Control)a).Cursor = (Cursor)b;
        }

        /// <summary>
        /// A button whose DialogResult is not None closes a modal form when clicked. That value
        /// then becomes what ShowFormDialog returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object a, DialogResult b)
        {
            ((BaseButton)a).DialogResult = b;
        }

        /// <summary>
        /// Each call adds one more subscription, so registering the same handler twice makes it run
        /// twice per click. The same holds for AddEditValueChangedHandler and
        /// AddButtonClickHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object a, object b)
        {
            ((Control)a).Click += (EventHandler)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetRepositoryButtons(object a)
        {
            return ((RepositoryItemButtonEdit)a).Buttons;
        }

        /// <summary>
        /// AddRange appends the buttons after any existing ones, in array order. The argument must
        /// be an EditorButton[].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object a, object b)
        {
            ((EditorButtonCollection)a).AddRange((EditorButton[])b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetComboBoxItems(object a)
        {
            return ((RepositoryItemComboBox)a).Items;
        }

        /// <summary>
        /// Appends the entries to the dropdown list in array order. The argument must be an
        /// object[], which includes a string[] through array covariance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object a, object b)
        {
            ((ComboBoxItemCollection)a).AddRange((object[])b);
        }

        /// <summary>
        /// TextEditStyles decides whether typing is allowed: Standard permits it, DisableTextEditor
        /// limits input to the editor's buttons and dropdown, and HideTextEditor hides the text
        /// box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonEditTextStyle(object a, TextEditStyles b)
        {
            ((RepositoryItemButtonEdit)a).TextEditStyle = b;
        }

        /// <summary>
        /// EditValue is the editor's underlying value, not its display text. Changing it raises
        /// EditValueChanged, so handlers added through AddEditValueChangedHandler run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object a, object b)
        {
            ((BaseEdit)a).EditValue = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetRepositoryDisplayFormat(object a)
        {
            return ((RepositoryItem)a).DisplayFormat;
        }

        /// <summary>
        /// FormatString is read according to FormatType. With FormatType.Numeric and "n2", the
        /// value 1234.5 shows as 1,234.50 in an English culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormatString(object a, object b)
        {
            ((FormatInfo)a).FormatString = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object a, FormatType b)
        {
            ((FormatInfo)a).FormatType = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetRepositoryEditFormat(object a)
        {
            // EditFormat applies while the editor is focused for editing; DisplayFormat applies
            // the rest of the time.
            return ((RepositoryItem)a).EditFormat;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetTextEditMask(object a)
        {
            return ((RepositoryItemTextEdit)a).Mask;
        }

        /// <summary>
        /// MaskType decides how EditMask is read, so both are set together. With MaskType.RegEx the
        /// mask is a regular expression, and BeepOnError makes a sound when a keystroke does not
        /// fit it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskBeepOnError(object a, bool b)
        {
            ((MaskProperties)a).BeepOnError = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskEditMask(object a, object b)
        {
            ((MaskProperties)a).EditMask = (string)b;
        }

        /// <summary>
        /// A MaxLength of 0 puts no limit on the number of typed characters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditMaxLength(object a, int b)
        {
            ((RepositoryItemTextEdit)a).MaxLength = b;
        }

        /// <summary>
        /// DefaultBoolean offers True, False and Default, where Default leaves the choice to the
        /// editor's own default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDateEditVistaDisplayMode(object a, DefaultBoolean b)
        {
            ((RepositoryItemDateEdit)a).VistaDisplayMode = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDateEditVistaEditTime(object a, DefaultBoolean b)
        {
            ((RepositoryItemDateEdit)a).VistaEditTime = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetLabelAppearance(object a)
        {
            return ((LabelControl)a).Appearance;
        }

        /// <summary>
        /// Minimum and Maximum bound the zoom track bar, Middle marks its centre value and
        /// SmallChange is the step for one arrow key. Set the range before SetTrackBarValue so the
        /// value is checked against the new bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTrackBarMaximum(object a, int b)
        {
            ((RepositoryItemTrackBar)a).Maximum = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetZoomTrackBarMiddle(object a, int b)
        {
            ((RepositoryItemZoomTrackBar)a).Middle = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTrackBarMinimum(object a, int b)
        {
            ((RepositoryItemTrackBar)a).Minimum = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetZoomTrackBarScrollThumbStyle(object a, ScrollThumbStyle b)
        {
            ((RepositoryItemZoomTrackBar)a).ScrollThumbStyle = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTrackBarSmallChange(object a, int b)
        {
            ((RepositoryItemTrackBar)a).SmallChange = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTrackBarValue(object a, int b)
        {
            ((TrackBarControl)a).Value = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditValueChangedHandler(object a, object b)
        {
            ((BaseEdit)a).EditValueChanged += (EventHandler)b;
        }

        /// <summary>
        /// Caption is the text drawn next to the check box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckCaption(object a, object b)
        {
            ((RepositoryItemCheckEdit)a).Caption = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object a, bool b)
        {
            ((Control)a).AutoSize = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Transparent, from GetTransparentColor, is accepted as BackColor only by controls that
        /// support transparent backgrounds. Other controls throw ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object a, Color b)
        {
            ((Control)a).BackColor = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object a, object b)
        {
            ((Control)a).Font = (Font)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSaveResource()
        {
            // Returns the Save image from the project resources, to be placed on a button through
            // SetButtonImage.
            return Resources.Save;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object a, object b)
        {
            ((SimpleButton)a).Image = (Image)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color CreateColorFromArgb(int a, int b, int c)
        {
            // Color.FromArgb with three ints builds an opaque colour with alpha 255. Each
            // component must be 0 to 255 or ArgumentException is thrown; (255, 0, 0) gives opaque
            // red.
            return Color.FromArgb(a, b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object a, Color b)
        {
            ((AppearanceObject)a).ForeColor = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object a, object b)
        {
            ((ToolTipItem)a).Text = (string)b;
        }

        /// <summary>
        /// LeftIndent shifts the tooltip item's text to the right by the given number of pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipLeftIndent(object a, int b)
        {
            ((ToolTipItem)a).LeftIndent = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetSuperToolTipItems(object a)
        {
            return ((SuperToolTip)a).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object a, object b)
        {
            // Returns the index of the item just added, for example 0 for the first item in an
            // empty SuperToolTip.
            return ((ToolTipItemCollection)a).Add((BaseToolTipItem)b);
        }

        /// <summary>
        /// Assigning a SuperToolTip replaces any earlier one on that control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSuperTip(object a, object b)
        {
            ((BaseControl)a).SuperTip = (SuperToolTip)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskType(object a, MaskType b)
        {
            ((MaskProperties)a).MaskType = b;
        }

        /// <summary>
        /// ButtonClick fires for every button of the editor. The handler tells them apart through
        /// the Button property of its event arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddButtonClickHandler(object a, object b)
        {
            ((ButtonEdit)a).ButtonClick += (ButtonPressedEventHandler)b;
        }
    }
}
