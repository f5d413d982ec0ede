/*
 * Gives this control's setup code a flat set of static helpers, each of which casts its untyped
 * argument to one concrete WinForms, DevExpress or task type and then reads one property, writes
 * one property, attaches one handler or calls one method. Getters return inner objects such as
 * appearance, options, mask or collection instances, and those results fit as the first argument
 * of a matching setter or adder, so one chained property statement becomes a short series of these
 * calls. No helper keeps any state of its own, and every one is marked NoInlining, so the JIT
 * keeps each as a separate call. Following the usual WinForms pattern, SuspendControlLayout
 * belongs before a batch of setters, and the EndInit, ResumeLayout and PerformLayout helpers
 * belong after it.
 */
namespace DRARELOR.KDGJPrint.UserControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System.Runtime.CompilerServices;
    using DevExpress.XtraGrid.Views;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraPrinting.Preview;

    public partial class MyEnterDRARELORBillControl : XtraUserControl
    {
        /// <summary>
        /// If the first argument has the wrong runtime type, the cast throws InvalidCastException.
        /// A null first argument passes the cast and then fails with NullReferenceException on the
        /// member access, and that holds for every helper here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemoProperties(object c)
        {
            // MemoEdit.Properties is a memo repository item that derives from
            // RepositoryItemTextEdit, so the returned object also fits SetMaxLength,
            // SetNullValuePrompt and GetRepositoryItemAppearance.
            return ((MemoEdit) c).Properties;
        }

        /// <summary>
        /// SuspendLayout holds layout by a nesting count, so each suspend needs its own resume
        /// before layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((Control) c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetScrollableAppearance(object c)
        {
            // The result is an AppearanceObject, the first argument that SetAppearanceBackColor,
            // SetAppearanceFont and GetAppearanceOptions expect.
            return ((XtraScrollableControl) c).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Each AppearanceObject value has a matching Use flag on its Options object, and
        /// SetUseBackColor sets that flag for this property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object c, Color d)
        {
            ((AppearanceObject) c).BackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object c)
        {
            // Options is an AppearanceOptions instance, the first argument for SetUseBackColor,
            // SetUseFont and SetUseForeColor.
            return ((AppearanceObject) c).Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object c, bool d)
        {
            ((AppearanceOptions) c).UseBackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupCaptionAppearance(object c)
        {
            // AppearanceCaption styles only the group's caption, apart from the body appearance.
            return ((GroupControl) c).AppearanceCaption;
        }

        /// <summary>
        /// d must be a Font instance, or the cast throws before anything is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object c, object d)
        {
            ((AppearanceObject) c).Font = (Font) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object c, bool d)
        {
            ((AppearanceOptions) c).UseFont = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            // The returned ControlCollection is what AddControl expects; GetRootControls performs
            // the same read.
            return ((Control) c).Controls;
        }

        /// <summary>
        /// A control has only one parent, so adding a control that already sits in another
        /// collection moves it into this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection) c).Add((Control) d);
        }

        /// <summary>
        /// Location is in pixels relative to the parent's client area; SetSize takes pixels too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d)
        {
            ((Control) c).Location = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d)
        {
            ((Control) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size d)
        {
            ((Control) c).Size = d;
        }

        /// <summary>
        /// TabIndex orders keyboard focus among siblings, and ties are broken by z-order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((Control) c).TabIndex = d;
        }

        /// <summary>
        /// d must be an EventHandler; a null d leaves the event unchanged, and adding the same
        /// delegate twice makes it run twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((Control) c).Click += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleControlAppearance(object c)
        {
            return ((BaseStyleControl) c).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int c, int d, int e)
        {
            // FromArgb with three values gives full alpha 255 and throws ArgumentException for any
            // component outside 0 to 255. For example, (255, 0, 0) is opaque red, yet it is not
            // equal to Color.Red, because Color equality also compares the known-color identity.
            return Color.FromArgb(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object c, Color d)
        {
            ((AppearanceObject) c).ForeColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseForeColor(object c, bool d)
        {
            ((AppearanceOptions) c).UseForeColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object c)
        {
            // RepositoryItem.Appearance styles the editors created from that item, such as
            // in-place grid cell editors.
            return ((RepositoryItem) c).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextEditMask(object c)
        {
            // The returned MaskProperties object is the first argument for SetBeepOnError,
            // SetEditMask and SetMaskType.
            return ((RepositoryItemTextEdit) c).Mask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBeepOnError(object c, bool d)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties) c).BeepOnError = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxLength(object c, int d)
        {
            ((RepositoryItemTextEdit) c).MaxLength = d;
        }

        /// <summary>
        /// The prompt text shows while the value is null; SetNullValuePromptShowForEmptyValue(true)
        /// also shows it for an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullValuePrompt(object c, object d)
        {
            ((RepositoryItemTextEdit) c).NullValuePrompt = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullValuePromptShowForEmptyValue(object c, bool d)
        {
            ((RepositoryItemTextEdit) c).NullValuePromptShowForEmptyValue = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLemonChiffonColor()
        {
            return Color.LemonChiffon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonEditButtons(object c)
        {
            return ((RepositoryItemButtonEdit) c).Buttons;
        }

        /// <summary>
        /// d must be an EditorButton array, so a list of buttons fails the cast. AddRange appends
        /// the buttons in array order after any existing ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object c, object d)
        {
            ((EditorButtonCollection) c).AddRange((EditorButton[]) d);
        }

        /// <summary>
        /// NullText is what the editor displays when its value is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullText(object c, object d)
        {
            ((RepositoryItem) c).NullText = (string) d;
        }

        /// <summary>
        /// The View is the GridView shown in the drop-down, and its columns come through
        /// GetViewColumns and AddGridColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLookUpView(object c, object d)
        {
            ((RepositoryItemGridLookUpEditBase) c).View = (GridView) d;
        }

        /// <summary>
        /// EditValueChanged fires on every change of EditValue, including changes made by
        /// SetEditValue, so a handler attached before an initial value is set also runs for that
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChangedHandler(object c, object d)
        {
            ((BaseEdit) c).EditValueChanged += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLeaveHandler(object c, object d)
        {
            ((Control) c).Leave += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewColumns(object c)
        {
            return ((ColumnView) c).Columns;
        }

        /// <summary>
        /// As with the editor buttons, d must be a GridColumn array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object c, object d)
        {
            ((GridColumnCollection) c).AddRange((GridColumn[]) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusRectStyle(object c, DrawFocusRectStyle d)
        {
            ((GridView) c).FocusRectStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewName(object c, object d)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object c)
        {
            return ((GridView) c).OptionsSelection;
        }

        /// <summary>
        /// When set to false, the focused cell takes no appearance of its own and is drawn like the
        /// rest of its row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object c, bool d)
        {
            ((GridOptionsSelection) c).EnableAppearanceFocusedCell = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object c)
        {
            return ((GridView) c).OptionsView;
        }

        /// <summary>
        /// ShowGroupPanel false hides the panel above the grid where column headers are dragged for
        /// grouping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object c, bool d)
        {
            ((GridOptionsView) c).ShowGroupPanel = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object c, object d)
        {
            ((GridColumn) c).Caption = (string) d;
        }

        /// <summary>
        /// FieldName binds the column to the data field or property of that name; with no match,
        /// the column shows no data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object c, object d)
        {
            ((GridColumn) c).FieldName = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d)
        {
            ((GridColumn) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object c, bool d)
        {
            ((GridColumn) c).Visible = d;
        }

        /// <summary>
        /// Visible and VisibleIndex are linked on a GridColumn: a VisibleIndex of -1 hides the
        /// column and showing it assigns an index, so the later of the two calls decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object c, int d)
        {
            ((GridColumn) c).VisibleIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object c, int d)
        {
            ((GridColumn) c).Width = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// With AutoSize true, a control that honours it sizes itself to its content, which can
        /// override a size set earlier by SetSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((Control) c).AutoSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object d)
        {
            ((Control) c).Font = (Font) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object c, Color d)
        {
            ((Control) c).ForeColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object c, object d)
        {
            ((BaseEdit) c).EditValue = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object c, TextEditStyles d)
        {
            ((RepositoryItemButtonEdit) c).TextEditStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditMask(object c, object d)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties) c).EditMask = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaskType(object c, DevExpress.XtraEditors.Mask.MaskType d)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties) c).MaskType = d;
        }

        /// <summary>
        /// d must be a KeyPressEventHandler, not an EventHandler; its arguments let a handler set
        /// Handled and drop the typed character.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyPressHandler(object c, object d)
        {
            ((Control) c).KeyPress += (KeyPressEventHandler) d;
        }

        /// <summary>
        /// The effect applies to alert windows that this AlertControl shows after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormShowingEffect(object c, AlertFormShowingEffect d)
        {
            ((AlertControl) c).FormShowingEffect = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, Padding d)
        {
            ((Control) c).Margin = d;
        }

        /// <summary>
        /// AutoScaleDimensions records the design-time font or DPI size, and the control scales its
        /// children by the runtime size divided by this. For example, a design size of 6 by 13
        /// against a runtime size of 12 by 26 doubles child sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl) c).AutoScaleDimensions = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl) c).AutoScaleMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRootControls(object c)
        {
            return ((Control) c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRootName(object c, object d)
        {
            ((Control) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRootSize(object c, Size d)
        {
            ((Control) c).Size = d;
        }

        /// <summary>
        /// The type is fully qualified because, inside the DRARELOR.KDGJPrint.UserControl
        /// namespace, a bare UserControl would resolve to that namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.UserControl) c).Load += (EventHandler) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object c)
        {
            ((System.ComponentModel.ISupportInitialize) c).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control) c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((Control) c).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeRootLayout(object c, bool d)
        {
            ((Control) c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformRootLayout(object c)
        {
            ((Control) c).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BuildExportImage(object c)
        {
            ((FrmExportNewOrderImage) c).BuildImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTaskFaulted(object c)
        {
            // IsFaulted is true only when the task ended through an unhandled exception; a
            // canceled or completed task reports false.
            return ((System.Threading.Tasks.Task) c).IsFaulted;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTaskException(object c)
        {
            // Exception is an AggregateException that wraps the task's errors, or null unless the
            // task faulted; reading it marks the exception as observed.
            return ((System.Threading.Tasks.Task) c).Exception;
        }
    }
}
