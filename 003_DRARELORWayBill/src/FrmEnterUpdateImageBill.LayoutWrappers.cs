/*
 * Static helpers on the partial form that each take loosely typed object arguments, cast them to a
 * concrete Windows Forms, DevExpress or waybill entity type, and then set one property, attach one
 * handler or return one value. None of them keeps state, so callers can set up grid views and
 * columns, editor prompts, tooltips, toolbar items, form layout and sub-waybill records through
 * separate calls in any order. Every cast is unchecked. An argument of the wrong type throws
 * InvalidCastException, and a null target throws when its member is used. A null string or handler
 * argument passes through its cast unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 补单影像上传界面
    /// </summary>
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        /// <summary>
        /// Setting false keeps the editor out of the Tab key sequence, but it can still be focused
        /// by clicking.
        /// </summary>
        internal static void SetEditTabStop(object edit, bool tabStop)
        {
            ((BaseEdit)edit).TabStop = tabStop;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// The prompt appears only while the editor's value is null, unless
        /// SetNullValuePromptShowForEmptyValue also enables it for empty text. A null prompt casts
        /// to a null string without error.
        /// </summary>
        internal static void SetNullValuePrompt(object repositoryItem, object prompt)
        {
            ((RepositoryItemTextEdit)repositoryItem).NullValuePrompt = (string)prompt;
        }

        /// <summary>
        /// With show set to true, an empty string also displays the NullValuePrompt, not just a
        /// null value.
        /// </summary>
        internal static void SetNullValuePromptShowForEmptyValue(object repositoryItem, bool show)
        {
            ((RepositoryItemTextEdit)repositoryItem).NullValuePromptShowForEmptyValue = show;
        }

        /// <summary>
        /// Resource images are returned as object, so callers can assign them without referring to
        /// the Properties.Resources type.
        /// </summary>
        internal static dynamic GetPackageDownIcon()
        {
            return Properties.Resources.package_down;
        }

        internal static dynamic GetRefreshIcon()
        {
            return Properties.Resources.arrow_refresh_small;
        }

        internal static dynamic GetPageEditIcon()
        {
            return Properties.Resources.page_edit;
        }

        /// <summary>
        /// Returns the control's live appearance object, so changes the caller makes to it apply
        /// directly to the scrollable control.
        /// </summary>
        internal static dynamic GetScrollableAppearance(object scrollableControl)
        {
            return ((XtraScrollableControl)scrollableControl).Appearance;
        }

        internal static void SetControlTabStop(object control, bool tabStop)
        {
            ((Control)control).TabStop = tabStop;
        }

        /// <summary>
        /// Replaces the dropdown's view. The argument must be a GridView or the cast throws.
        /// </summary>
        internal static void SetLookUpGridView(object repositoryItem, object view)
        {
            ((RepositoryItemGridLookUpEditBase)repositoryItem).View = (GridView)view;
        }

        /// <summary>
        /// Returns the view's live column collection, which AddGridColumns expects as its first
        /// argument.
        /// </summary>
        internal static dynamic GetColumnViewColumns(object view)
        {
            return ((ColumnView)view).Columns;
        }

        /// <summary>
        /// items must be an actual GridColumn array. An object[] that merely holds columns fails
        /// the cast. AddRange appends the columns in array order after any existing ones.
        /// </summary>
        internal static void AddGridColumns(object columns, object items)
        {
            ((GridColumnCollection)columns).AddRange((GridColumn[])items);
        }

        internal static void SetFocusRectStyle(object view, DrawFocusRectStyle style)
        {
            ((GridView)view).FocusRectStyle = style;
        }

        internal static void SetViewName(object view, object name)
        {
            ((BaseView)view).Name = (string)name;
        }

        /// <summary>
        /// Returns the live selection options, so passing them to SetEnableAppearanceFocusedCell
        /// changes the view itself.
        /// </summary>
        internal static dynamic GetOptionsSelection(object view)
        {
            return ((GridView)view).OptionsSelection;
        }

        internal static void SetEnableAppearanceFocusedCell(object options, bool enable)
        {
            ((GridOptionsSelection)options).EnableAppearanceFocusedCell = enable;
        }

        /// <summary>
        /// Returns the live view options that SetShowGroupPanel then modifies in place.
        /// </summary>
        internal static dynamic GetOptionsView(object view)
        {
            return ((GridView)view).OptionsView;
        }

        internal static void SetShowGroupPanel(object options, bool show)
        {
            ((GridOptionsView)options).ShowGroupPanel = show;
        }

        internal static void SetColumnCaption(object column, object caption)
        {
            ((GridColumn)column).Caption = (string)caption;
        }

        internal static void SetColumnFieldName(object column, object fieldName)
        {
            ((GridColumn)column).FieldName = (string)fieldName;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((GridColumn)column).Name = (string)name;
        }

        internal static void SetColumnVisible(object column, bool visible)
        {
            ((GridColumn)column).Visible = visible;
        }

        /// <summary>
        /// Column order on screen follows VisibleIndex, not the order in which columns were added
        /// to the collection.
        /// </summary>
        internal static void SetColumnVisibleIndex(object column, int visibleIndex)
        {
            ((GridColumn)column).VisibleIndex = visibleIndex;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((GridColumn)column).Width = width;
        }

        /// <summary>
        /// Handlers are added with +=, so calling this twice with the same delegate makes it run
        /// twice for each event.
        /// </summary>
        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        internal static void AddLeaveHandler(object control, object handler)
        {
            ((Control)control).Leave += (EventHandler)handler;
        }

        internal static void SetToolTipIconType(object control, ToolTipIconType iconType)
        {
            ((BaseControl)control).ToolTipIconType = iconType;
        }

        /// <summary>
        /// Returns the controller's live appearance, which can then be passed to SetBorderColor.
        /// </summary>
        internal static dynamic GetToolTipAppearance(object controller)
        {
            return ((ToolTipController)controller).Appearance;
        }

        /// <summary>
        /// The colour is used only once the matching UseBorderColor option is turned on through
        /// SetUseBorderColor.
        /// </summary>
        internal static void SetBorderColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).BorderColor = color;
        }

        internal static void SetUseBorderColor(object options, bool use)
        {
            ((AppearanceOptions)options).UseBorderColor = use;
        }

        internal static void SetToolTipRounded(object controller, bool rounded)
        {
            ((ToolTipController)controller).Rounded = rounded;
        }

        internal static void SetToolTipShowBeak(object controller, bool showBeak)
        {
            ((ToolTipController)controller).ShowBeak = showBeak;
        }

        internal static dynamic GetChartBarIcon()
        {
            return Properties.Resources.chart_bar;
        }

        /// <summary>
        /// Disabling leaves the item shown but unusable, whereas SetBarItemVisibility can hide it
        /// entirely.
        /// </summary>
        internal static void SetBarItemEnabled(object item, bool enabled)
        {
            ((BarItem)item).Enabled = enabled;
        }

        internal static void SetBarItemVisibility(object item, BarItemVisibility visibility)
        {
            ((BarItem)item).Visibility = visibility;
        }

        /// <summary>
        /// Auto-scaling compares these design-time dimensions with the current ones, so it works
        /// together with the mode set in SetAutoScaleMode.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        /// <summary>
        /// The assigned button is clicked when the user presses Esc on the form.
        /// </summary>
        internal static void SetCancelButton(object form, object button)
        {
            ((Form)form).CancelButton = (IButtonControl)button;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static dynamic GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (System.Drawing.Icon)icon;
        }

        internal static void SetControlName2(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowInTaskbar(object form, bool show)
        {
            ((Form)form).ShowInTaskbar = show;
        }

        internal static void SetWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        /// <summary>
        /// FormClosing handlers can stop the close by setting Cancel on their event args.
        /// </summary>
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddKeyDownHandler2(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        /// <summary>
        /// Completes an initialisation batch: property changes made since BeginInit are applied
        /// here, so it belongs after all the setters for that component.
        /// </summary>
        internal static void EndInitializeComponent(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Passing false resumes layout without running it, leaving PerformControlLayout to trigger
        /// it later.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Casts to XtraForm rather than Form, so a plain Windows Forms form argument throws.
        /// </summary>
        internal static void ResumeFormLayout(object form, bool performLayout)
        {
            ((XtraForm)form).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Passes the site number, which must be a string, to CommonValidate and returns its area
        /// result boxed as object.
        /// </summary>
        internal static dynamic GetSiteArea(object siteNo)
        {
            return CommonValidate.GetCurrentSiteArea((string)siteNo);
        }

        /// <summary>
        /// Reads the bill picture SQLite connection property from DrarelorDataBaseUtil, typed as
        /// object, so callers must cast it back before use.
        /// </summary>
        internal static dynamic GetBillPictureConnection()
        {
            return DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection;
        }

        /// <summary>
        /// Each sub-waybill setter fills one field of a caller-created DRARELOR_BILL_SUBEntity in
        /// place.
        /// </summary>
        internal static void SetSubBillCode(object entity, object billCode)
        {
            ((DRARELOR_BILL_SUBEntity)entity).BILL_CODE = (string)billCode;
        }

        internal static void SetSubCode(object entity, object subCode)
        {
            ((DRARELOR_BILL_SUBEntity)entity).SUB_CODE = (string)subCode;
        }

        /// <summary>
        /// Takes a DateTime directly, so no cast or null handling applies to the value.
        /// </summary>
        internal static void SetSubCreateDate(object entity, DateTime value)
        {
            ((DRARELOR_BILL_SUBEntity)entity).CREATE_DATE = value;
        }

        /// <summary>
        /// SITE_ID is decimal, so an integer site id converts implicitly at the call site.
        /// </summary>
        internal static void SetSubSiteId(object entity, decimal value)
        {
            ((DRARELOR_BILL_SUBEntity)entity).SITE_ID = value;
        }

        internal static void SetSubSiteName(object entity, object siteName)
        {
            ((DRARELOR_BILL_SUBEntity)entity).SITE_NAME = (string)siteName;
        }

        /// <summary>
        /// Holds a title and description pair through explicit get and set methods. Both fields
        /// stay null until they are set.
        /// </summary>
        private class BillSource
        {
            private string title;
            private string description;

            public string GetTitle()
            {
                return title;
            }

            public void SetTitle(string value)
            {
                title = value;
            }

            public string GetDescription()
            {
                return description;
            }

            public void SetDescription(string value)
            {
                description = value;
            }
        }
    }
}
