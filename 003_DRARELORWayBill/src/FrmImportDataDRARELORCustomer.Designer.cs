namespace DRARELOR.WayBill
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DotNet.WinForm;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Properties;

    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellEventRowHandle(object target) => 
            ((CustomRowCellEventArgs) target).RowHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetDataRowOfView(object target, int value) => 
            ((ColumnView) target).GetDataRow(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetRowCellStyleAppearance(object target) => 
            ((RowCellStyleEventArgs) target).Appearance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor() => 
            Color.Black;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object target, Color value)
        {
            ((AppearanceObject) target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor() => 
            Color.Red;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object target, bool value)
        {
            if (value) ((System.ComponentModel.Component)target).Dispose(); // Form.Dispose(bool) is protected; the public Dispose() disposes the same way
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token) => 
            TypeResolver.TypeHandleResolver.ResolveTypeHandle(token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle target) => 
            Type.GetTypeFromHandle(target);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object target)
        {
            ((ISupportInitialize) target).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((Control) target).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetCheckEditProperties(object target) => 
            ((CheckEdit) target).Properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetTextEditProperties(object target) => 
            ((TextEdit) target).Properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object target)
        {
            ((XtraForm) target).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object target, DockStyle value)
        {
            ((Control) target).Dock = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerHorizontal(object target, bool value)
        {
            ((SplitContainerControl) target).Horizontal = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object target, Point value)
        {
            ((Control) target).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control) target).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetSplitPanel1(object target) => 
            ((SplitContainerControl) target).Panel1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetControlControls(object target) => 
            ((Control) target).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object target, object value)
        {
            ((Control.ControlCollection) target).Add((Control) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetSplitPanel2(object target) => 
            ((SplitContainerControl) target).Panel2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object target, Size value)
        {
            ((Control) target).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterPosition(object target, int value)
        {
            ((SplitContainerControl) target).SplitterPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object target, int value)
        {
            ((Control) target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckItemCaption(object target, object value)
        {
            ((RepositoryItemCheckEdit) target).Caption = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetToolTipObjectAppearance(object target) => 
            ((BaseToolTipObject) target).Appearance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBulletErrorImage() => 
            Resources.bullet_error;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceImage(object target, object value)
        {
            ((AppearanceObject) target).Image = (Image) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetAppearanceOptions(object target) => 
            ((AppearanceObject) target).Options;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseImage(object target, bool value)
        {
            ((AppearanceOptions) target).UseImage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemImage(object target, object value)
        {
            ((ToolTipItem) target).Image = (Image) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetSuperToolTipItems(object target) => 
            ((SuperToolTip) target).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object target, object value) => 
            ((ToolTipItemCollection) target).Add((BaseToolTipItem) value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object target, object value)
        {
            ((BaseControl) target).SuperTip = (SuperToolTip) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetLabelAppearance(object target) => 
            ((LabelControl) target).Appearance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object target, object value)
        {
            ((ToolTipItem) target).Text = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemLeftIndent(object target, int value)
        {
            ((ToolTipItem) target).LeftIndent = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object target, BorderStyle value)
        {
            ((Panel) target).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object target, object value)
        {
            ((Control) target).Click += (EventHandler) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object target, bool value)
        {
            ((Control) target).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetRepositoryItemAppearance(object target) => 
            ((RepositoryItem) target).Appearance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLemonChiffonColor() => 
            Color.LemonChiffon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object target, bool value)
        {
            ((AppearanceOptions) target).UseBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditMaxLength(object target, int value)
        {
            ((RepositoryItemTextEdit) target).MaxLength = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetGridLookAndFeel(object target) => 
            ((GridControl) target).LookAndFeel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object target, bool value)
        {
            ((UserLookAndFeel) target).UseDefaultLookAndFeel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridMainView(object target, object value)
        {
            ((GridControl) target).MainView = (BaseView) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object target, Padding value)
        {
            ((Control) target).Margin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetEditorRepositoryItems(object target) => 
            ((EditorContainer) target).RepositoryItems;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRangeRepositoryItems(object target, object value)
        {
            ((RepositoryItemCollection) target).AddRange((RepositoryItem[]) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetGridViewCollection(object target) => 
            ((GridControl) target).ViewCollection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRangeViews(object target, object value)
        {
            ((ViewRepositoryCollection) target).AddRange((BaseView[]) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBandedViewAppearance(object target) => 
            ((BandedGridView) target).Appearance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetGroupPanelAppearance(object target) => 
            ((GridViewAppearances) target).GroupPanel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object target, object value)
        {
            ((AppearanceObject) target).Font = (Font) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object target, bool value)
        {
            ((AppearanceOptions) target).UseFont = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object target, bool value)
        {
            ((AppearanceOptions) target).UseTextOptions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextVerticalAlignment(object target, VertAlignment value)
        {
            ((TextOptions) target).VAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextWordWrap(object target, WordWrap value)
        {
            ((TextOptions) target).WordWrap = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBandedViewBands(object target) => 
            ((BandedGridView) target).Bands;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRangeBands(object target, object value)
        {
            ((GridBandCollection) target).AddRange((GridBand[]) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRangeBandedColumns(object target, object value)
        {
            ((BandedGridColumnCollection) target).AddRange((BandedGridColumn[]) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormBounds(object target, System.Drawing.Rectangle value)
        {
            ((GridView) target).CustomizationFormBounds = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewGridControl(object target, object value)
        {
            ((BaseView) target).GridControl = (GridControl) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupPanelText(object target, object value)
        {
            ((GridView) target).GroupPanelText = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorWidth(object target, int value)
        {
            ((GridView) target).IndicatorWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewName(object target, object value)
        {
            ((BaseView) target).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetOptionsBehavior(object target) => 
            ((GridView) target).OptionsBehavior;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBehaviorEditable(object target, bool value)
        {
            ((ColumnViewOptionsBehavior) target).Editable = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBehaviorEditorShowMode(object target, EditorShowMode value)
        {
            ((ColumnViewOptionsBehavior) target).EditorShowMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetOptionsSelection(object target) => 
            ((GridView) target).OptionsSelection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionMultiSelect(object target, bool value)
        {
            ((ColumnViewOptionsSelection) target).MultiSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridMultiSelectMode(object target, GridMultiSelectMode value)
        {
            ((GridOptionsSelection) target).MultiSelectMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetOptionsView(object target) => 
            ((BandedGridView) target).OptionsView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFooter(object target, bool value)
        {
            ((GridOptionsView) target).ShowFooter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object target, bool value)
        {
            ((GridOptionsView) target).ShowGroupPanel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCustomDrawRowIndicator(object target, object value)
        {
            ((GridView) target).CustomDrawRowIndicator += (RowIndicatorCustomDrawEventHandler) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRowCellStyleHandler(object target, object value)
        {
            ((GridView) target).RowCellStyle += (RowCellStyleEventHandler) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCustomColumnDisplayTextHandler(object target, object value)
        {
            ((ColumnView) target).CustomColumnDisplayText += (CustomColumnDisplayTextEventHandler) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBandAppearanceHeader(object target) => 
            ((GridBand) target).AppearanceHeader;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCaption(object target, object value)
        {
            ((GridBand) target).Caption = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetBandColumns(object target) => 
            ((GridBand) target).Columns;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBandColumn(object target, object value)
        {
            ((GridBandColumnCollection) target).Add((BandedGridColumn) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandFixed(object target, FixedStyle value)
        {
            ((GridBand) target).Fixed = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandMinWidth(object target, int value)
        {
            ((GridBand) target).MinWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandName(object target, object value)
        {
            ((GridBand) target).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandWidth(object target, int value)
        {
            ((GridBand) target).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetColumnAppearanceCell(object target) => 
            ((GridColumn) target).AppearanceCell;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetAppearanceObjectExOptions(object target) => 
            ((AppearanceObjectEx) target).Options;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetColumnAppearanceHeader(object target) => 
            ((GridColumn) target).AppearanceHeader;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object target, object value)
        {
            ((GridColumn) target).Caption = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object target, object value)
        {
            ((GridColumn) target).FieldName = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((GridColumn) target).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetColumnOptions(object target) => 
            ((GridColumn) target).OptionsColumn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnReadOnly(object target, bool value)
        {
            ((OptionsColumn) target).ReadOnly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value)
        {
            ((GridColumn) target).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object target, bool value)
        {
            ((GridColumn) target).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetColumnDisplayFormat(object target) => 
            ((GridColumn) target).DisplayFormat;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatString(object target, object value)
        {
            ((FormatInfo) target).FormatString = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object target, FormatType value)
        {
            ((FormatInfo) target).FormatType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnToolTip(object target, object value)
        {
            ((GridColumn) target).ToolTip = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSummaryItems(object target, object value)
        {
            ((GridSummaryItemCollection) target).AddRange((GridSummaryItem[]) value);
        }
    }
}
