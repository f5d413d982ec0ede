/*
 * Static helpers for the bill form. Most take their target typed as object, cast it to a concrete
 * WinForms, DevExpress or model type, and do one thing with it: read a member, write a property,
 * attach an event handler or make a call. There are four groups: readers of user-record fields, a
 * chain of readers that walks an address lookup result down to province, city and district, area
 * and user lookups through manager objects, and setters for control, editor, grid, appearance and
 * tooltip settings. The helpers keep no state, so each effect lands only on the objects passed in.
 * A wrong argument type throws InvalidCastException, and a null target throws
 * NullReferenceException once a member is touched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddDrarelorBill : BaseForm
    {
        /// <summary>
        /// NoInlining is on every helper here, so the JIT keeps each cast-and-access as its own
        /// call rather than folding it into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserProvince(object entity)
        {
            // The entity must be an DrarelorUserEntity. The same rule holds for every user accessor
            // below.
            return ((DrarelorUserEntity)entity).Province;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserCity(object entity)
        {
            // The value comes back typed as object, so a caller must cast it back to the
            // property's own type before using it.
            return ((DrarelorUserEntity)entity).City;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserCounty(object entity)
        {
            return ((DrarelorUserEntity)entity).County;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserAddress(object entity)
        {
            return ((DrarelorUserEntity)entity).Address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserMobile(object entity)
        {
            return ((DrarelorUserEntity)entity).Mobile;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserTelePhone(object entity)
        {
            return ((DrarelorUserEntity)entity).TelePhone;
        }

        /// <summary>
        /// Joins three values in argument order. Each is cast to string, so a null passes and a
        /// non-string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            // string.Concat treats null as empty: ("a", null, "c") yields "ac", and three nulls
            // yield an empty string.
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserCompany(object entity)
        {
            return ((DrarelorUserEntity)entity).Company;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserRemark(object entity)
        {
            return ((DrarelorUserEntity)entity).Remark;
        }

        /// <summary>
        /// Blocks until the form closes and returns the DialogResult it closed with.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            // A form shown modally is not disposed when it closes, so a caller that is done with
            // it must release it, for example through DisposeComponent.
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((Component)component).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckEditChecked(object checkEdit, bool isChecked)
        {
            ((CheckEdit)checkEdit).Checked = isChecked;
        }

        /// <summary>
        /// Passes the address text to the map lookup and returns its result untyped. The helpers
        /// that follow read that result in steps: first Result, then AddressComponent, then
        /// Province, City or District.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProvCityDistFromBaiduMap(object address)
        {
            return BaiduBiz.GetProvCityDistFromBaiduMap((string)address);
        }

        /// <summary>
        /// Each step of the chain needs the object the previous step returned. A null at any step
        /// makes the next step throw NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaiduResult(object address)
        {
            return ((BaiduAddressEntity)address).Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaiduAddressComponent(object result)
        {
            return ((BaiduAddressEntity.Result2)result).AddressComponent;
        }

        /// <summary>
        /// Expects the object returned by GetBaiduAddressComponent. City and District below take
        /// the same component, so one component can feed all three reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaiduProvince(object component)
        {
            return ((BaiduAddressEntity.AddressComponent2)component).Province;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaiduCity(object component)
        {
            return ((BaiduAddressEntity.AddressComponent2)component).City;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaiduDistrict(object component)
        {
            return ((BaiduAddressEntity.AddressComponent2)component).District;
        }

        /// <summary>
        /// Returns ParentId untyped. GetAreaObject casts its id to string, so the value can be fed
        /// into it only if ParentId holds a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAreaParentId(object area)
        {
            return ((BaseAreaEntity)area).ParentId;
        }

        /// <summary>
        /// Both the manager and the id are cast. A null id passes the string cast and is handed to
        /// GetObject as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAreaObject(object manager, object id)
        {
            return ((BaseAreaManager)manager).GetObject((string)id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAreaFullName(object area)
        {
            return ((BaseAreaEntity)area).FullName;
        }

        /// <summary>
        /// Same shape as GetAreaObject, but the manager must be a DrarelorUserManager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrarelorUserObject(object manager, object id)
        {
            return ((DrarelorUserManager)manager).GetObject((string)id);
        }

        /// <summary>
        /// The owner is cast to Form, so passing null clears the owner. An owned form is minimized
        /// and closed along with its owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormOwner(object form, object owner)
        {
            ((Form)form).Owner = (Form)owner;
        }

        /// <summary>
        /// Tag holds any object. SetControlTag and SetTagValue below perform the same write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserIssendorreceive(object entity)
        {
            return ((DrarelorUserEntity)entity).Issendorreceive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control. Suspensions
        /// nest, so each call needs its own matching resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object edit)
        {
            return ((TextEdit)edit).Properties;
        }

        /// <summary>
        /// BeginInit defers the component's initialization work until a matching EndInit, so
        /// property values set in between are applied as one batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDateEditProperties(object edit)
        {
            return ((DateEdit)edit).Properties;
        }

        /// <summary>
        /// Takes the repository item returned by GetDateEditProperties, not the DateEdit control
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVistaTimeProperties(object properties)
        {
            return ((RepositoryItemDateEdit)properties).VistaTimeProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridLookUpEditProperties(object edit)
        {
            return ((GridLookUpEdit)edit).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemoEditProperties(object edit)
        {
            return ((MemoEdit)edit).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object edit)
        {
            return ((CheckEdit)edit).Properties;
        }

        /// <summary>
        /// The target is cast to XtraForm, not Control, so only DevExpress forms are accepted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object form)
        {
            ((XtraForm)form).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        /// <summary>
        /// On a form shown with ShowDialog, clicking a button with a DialogResult other than None
        /// sets that result on the form and closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Uses +=, so each call adds one more subscription: calling it twice with the same handler
        /// runs that handler twice per click. A null handler adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null for a name it cannot find. That null passes the
        /// Image cast in SetBackgroundImage and clears the image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        /// <summary>
        /// Adding a control to a collection makes that collection's owner the control's parent,
        /// which is what puts the control on screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Returns the item's AppearanceObject. The Set* helpers below write its colours and font,
        /// and the Use* flags in its Options decide which of those values override the defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object item)
        {
            return ((RepositoryItem)item).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObject)appearance).Options;
        }

        /// <summary>
        /// Without UseBackColor, a colour set through SetAppearanceBackColor may not be applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object options, bool value)
        {
            ((AppearanceOptions)options).UseBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object edit, object value)
        {
            ((BaseEdit)edit).EditValue = value;
        }

        /// <summary>
        /// Returns the button collection of a button-edit repository item. AddEditorButtons appends
        /// to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object properties)
        {
            return ((RepositoryItemButtonEdit)properties).Buttons;
        }

        /// <summary>
        /// The items must be an EditorButton array, or an array of a subtype. An object[] holding
        /// buttons fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object buttons, object items)
        {
            ((EditorButtonCollection)buttons).AddRange((EditorButton[])items);
        }

        /// <summary>
        /// Returns the mask settings of a text-edit repository item. SetBeepOnError and SetEditMask
        /// write to this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextEditMask(object properties)
        {
            return ((RepositoryItemTextEdit)properties).Mask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBeepOnError(object mask, bool value)
        {
            ((MaskProperties)mask).BeepOnError = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImeMode(object control, ImeMode mode)
        {
            ((Control)control).ImeMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBorderColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).BorderColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object appearance, object font)
        {
            ((AppearanceObject)appearance).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBorderColor(object options, bool value)
        {
            ((AppearanceOptions)options).UseBorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object options, bool value)
        {
            ((AppearanceOptions)options).UseFont = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemBorderStyle(object item, BorderStyles style)
        {
            ((RepositoryItem)item).BorderStyle = style;
        }

        /// <summary>
        /// Limits typing in a DevExpress text editor. SetTextBoxMaxLength below does the same for a
        /// plain WinForms text box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditMaxLength(object properties, int maxLength)
        {
            ((RepositoryItemTextEdit)properties).MaxLength = maxLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLemonChiffonColor()
        {
            return Color.LemonChiffon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullText(object item, object text)
        {
            ((RepositoryItem)item).NullText = (string)text;
        }

        /// <summary>
        /// The prompt is grey hint text shown while the editor has no value.
        /// SetNullValuePromptShowForEmptyValue makes it show for an empty string as well as for
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullValuePrompt(object properties, object prompt)
        {
            ((RepositoryItemTextEdit)properties).NullValuePrompt = (string)prompt;
        }

        /// <summary>
        /// The view must be a GridView. It becomes the drop-down grid that the look-up shows its
        /// rows in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridLookUpView(object properties, object view)
        {
            ((RepositoryItemGridLookUpEditBase)properties).View = (GridView)view;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTip(object control, object toolTip)
        {
            ((BaseControl)control).ToolTip = (string)toolTip;
        }

        /// <summary>
        /// Uses +=, so repeated calls stack handlers. The handler runs each time EditValue changes,
        /// including changes made through SetEditValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChangedHandler(object edit, object handler)
        {
            ((BaseEdit)edit).EditValueChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewColumns(object view)
        {
            return ((ColumnView)view).Columns;
        }

        /// <summary>
        /// Same array rule as AddEditorButtons: the items must be a GridColumn array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object columns, object items)
        {
            ((GridColumnCollection)columns).AddRange((GridColumn[])items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusRectStyle(object view, DrawFocusRectStyle style)
        {
            ((GridView)view).FocusRectStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewName(object view, object name)
        {
            ((BaseView)view).Name = (string)name;
        }

        /// <summary>
        /// Returns the selection options object. SetEnableAppearanceFocusedCell writes to it, so
        /// the two are used as a pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object view)
        {
            return ((GridView)view).OptionsSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object options, bool value)
        {
            ((GridOptionsSelection)options).EnableAppearanceFocusedCell = value;
        }

        /// <summary>
        /// Returns the view options object that SetShowGroupPanel writes to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object view)
        {
            return ((GridView)view).OptionsView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object options, bool value)
        {
            ((GridOptionsView)options).ShowGroupPanel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object column, object caption)
        {
            ((GridColumn)column).Caption = (string)caption;
        }

        /// <summary>
        /// FieldName binds the column to the data field of that name. Caption only sets the header
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object column, object fieldName)
        {
            ((GridColumn)column).FieldName = (string)fieldName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((GridColumn)column).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object column, bool visible)
        {
            ((GridColumn)column).Visible = visible;
        }

        /// <summary>
        /// VisibleIndex orders the visible columns from zero upward. A negative index hides the
        /// column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object column, int index)
        {
            ((GridColumn)column).VisibleIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width)
        {
            ((GridColumn)column).Width = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMenuColor()
        {
            return SystemColors.Menu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        /// <summary>
        /// Applies to WinForms text boxes only. DevExpress editors go through SetTextEditMaxLength.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMaxLength(object textBox, int maxLength)
        {
            ((TextBoxBase)textBox).MaxLength = maxLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool multiline)
        {
            ((TextBoxBase)textBox).Multiline = multiline;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTagValue(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        /// <summary>
        /// Leave fires when focus moves off the control. Each call adds another subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLeaveHandler(object control, object handler)
        {
            ((Control)control).Leave += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetActiveCaptionColor()
        {
            return SystemColors.ActiveCaption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditMask(object mask, object editMask)
        {
            ((MaskProperties)mask).EditMask = (string)editMask;
        }

        /// <summary>
        /// With true, the null-value prompt also appears when the value is an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullValuePromptShowForEmptyValue(object properties, bool value)
        {
            ((RepositoryItemTextEdit)properties).NullValuePromptShowForEmptyValue = value;
        }

        /// <summary>
        /// A tooltip is built in order: set the item's text, add the item to a SuperToolTip's Items
        /// collection, then attach the SuperToolTip with SetSuperTip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object item, object text)
        {
            ((ToolTipItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object superToolTip)
        {
            return ((SuperToolTip)superToolTip).Items;
        }

        /// <summary>
        /// Returns the index that the collection assigned to the added item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object items, object item)
        {
            return ((ToolTipItemCollection)items).Add((BaseToolTipItem)item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object control, object superToolTip)
        {
            ((BaseControl)control).SuperTip = (SuperToolTip)superToolTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// Targets a plain WinForms CheckBox, not a DevExpress CheckEdit. SetCheckEditChecked
        /// handles the latter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        /// <summary>
        /// Returns the appearance of the whole tooltip controller. Rounded and ShowBeak below
        /// change the shape of every tip it shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolTipControllerAppearance(object controller)
        {
            return ((ToolTipController)controller).Appearance;
        }

        /// <summary>
        /// Alpha is fixed at 255, so (255, 128, 0) gives an opaque colour. Any component outside
        /// 0..255 throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRounded(object controller, bool rounded)
        {
            ((ToolTipController)controller).Rounded = rounded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowBeak(object controller, bool showBeak)
        {
            ((ToolTipController)controller).ShowBeak = showBeak;
        }

        /// <summary>
        /// Sets the text shown beside the check box of the editor's repository item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object properties, object caption)
        {
            ((RepositoryItemCheckEdit)properties).Caption = (string)caption;
        }
    }
}
