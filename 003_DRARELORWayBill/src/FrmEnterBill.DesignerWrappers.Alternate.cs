using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraTab;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.WayBill;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : DotNet.WinForm.BaseForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerSplitterPosition(object target, int value)
        {
            ((DevExpress.XtraEditors.SplitContainerControl)target).SplitterPosition = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditRepositoryCaption(object target, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)target).Caption = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupCaptionAppearance(object target)
        {
            return ((DevExpress.XtraEditors.GroupControl)target).AppearanceCaption;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceUseFont(object target, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)target).UseFont = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelContentImage(object target, object value)
        {
            ((DevExpress.XtraEditors.PanelControl)target).ContentImage = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelContentImageAlignment(object target, System.Drawing.ContentAlignment value)
        {
            ((DevExpress.XtraEditors.PanelControl)target).ContentImageAlignment = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckEditCheckedChangedHandler(object target, object handler)
        {
            ((DevExpress.XtraEditors.CheckEdit)target).CheckedChanged += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBaseEditValue(object target, object value)
        {
            ((DevExpress.XtraEditors.BaseEdit)target).EditValue = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLabelAppearance(object target)
        {
            return ((DevExpress.XtraEditors.LabelControl)target).Appearance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object target, object value)
        {
            ((DevExpress.Utils.ToolTipItem)target).Text = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemLeftIndent(object target, int value)
        {
            ((DevExpress.Utils.ToolTipItem)target).LeftIndent = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object target)
        {
            return ((DevExpress.Utils.SuperToolTip)target).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object target, object item)
        {
            return ((DevExpress.Utils.ToolTipItemCollection)target).Add((DevExpress.Utils.BaseToolTipItem)item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBaseControlSuperTip(object target, object value)
        {
            ((DevExpress.XtraEditors.BaseControl)target).SuperTip = (DevExpress.Utils.SuperToolTip)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSimpleButtonImage(object target, object value)
        {
            ((DevExpress.XtraEditors.SimpleButton)target).Image = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return System.Windows.Forms.Cursors.Hand;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Cursor = (System.Windows.Forms.Cursor)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object target)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem)target).Appearance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLemonChiffonColor()
        {
            return System.Drawing.Color.LemonChiffon;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonEditButtons(object target)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)target).Buttons;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditorButtonsRange(object target, object items)
        {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection)target).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditMaxLength(object target, int value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)target).MaxLength = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddButtonEditButtonClickHandler(object target, object handler)
        {
            ((DevExpress.XtraEditors.ButtonEdit)target).ButtonClick += (DevExpress.XtraEditors.Controls.ButtonPressedEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlKeyDownHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).KeyDown += (System.Windows.Forms.KeyEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditMask(object target)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)target).Mask;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskBeepOnError(object target, bool value)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties)target).BeepOnError = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskEditMask(object target, object value)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties)target).EditMask = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskType(object target, DevExpress.XtraEditors.Mask.MaskType value)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties)target).MaskType = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskShowPlaceHolders(object target, bool value)
        {
            ((DevExpress.XtraEditors.Mask.MaskProperties)target).ShowPlaceHolders = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditNullValuePrompt(object target, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)target).NullValuePrompt = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditNullValuePromptShowForEmptyValue(object target, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)target).NullValuePromptShowForEmptyValue = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemNullText(object target, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)target).NullText = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridLookUpEditView(object target, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase)target).View = (DevExpress.XtraGrid.Views.Grid.GridView)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBaseEditValueChangedHandler(object target, object handler)
        {
            ((DevExpress.XtraEditors.BaseEdit)target).EditValueChanged += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridViewFocusRectStyle(object target, DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle value)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridView)target).FocusRectStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionEnableAppearanceFocusedCell(object target, bool value)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridOptionsSelection)target).EnableAppearanceFocusedCell = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlLeaveHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Leave += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlImeMode(object target, System.Windows.Forms.ImeMode value)
        {
            ((System.Windows.Forms.Control)target).ImeMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlValidatingHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Validating += (System.ComponentModel.CancelEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabStop(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).TabStop = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBaseEditMenuManager(object target, object value)
        {
            ((DevExpress.XtraEditors.BaseEdit)target).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemAllowFocused(object target, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)target).AllowFocused = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditAllowNullInput(object target, DevExpress.Utils.DefaultBoolean value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)target).AllowNullInput = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceUseForeColor(object target, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)target).UseForeColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBaseControlShowToolTips(object target, bool value)
        {
            ((DevExpress.XtraEditors.BaseControl)target).ShowToolTips = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBarManagerBars(object target)
        {
            return ((DevExpress.XtraBars.BarManager)target).Bars;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBarsRange(object target, object items)
        {
            ((DevExpress.XtraBars.Bars)target).AddRange((DevExpress.XtraBars.Bar[])items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBarManagerDockControls(object target)
        {
            return ((DevExpress.XtraBars.BarManager)target).DockControls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddBarDockControl(object target, object item)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)target).Add((DevExpress.XtraBars.BarDockControl)item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarManagerDockManager(object target, object value)
        {
            ((DevExpress.XtraBars.BarManager)target).DockManager = (DevExpress.XtraBars.Docking.DockManager)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarManagerForm(object target, object value)
        {
            ((DevExpress.XtraBars.BarManager)target).Form = (System.Windows.Forms.Control)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBarManagerItems(object target)
        {
            return ((DevExpress.XtraBars.BarManager)target).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBarItemsRange(object target, object items)
        {
            ((DevExpress.XtraBars.BarItems)target).AddRange((DevExpress.XtraBars.BarItem[])items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarManagerMaxItemId(object target, int value)
        {
            ((DevExpress.XtraBars.BarManager)target).MaxItemId = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditorContainerRepositoryItems(object target)
        {
            return ((DevExpress.XtraEditors.Container.ComponentEditorContainer)target).RepositoryItems;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarName(object target, object value)
        {
            ((DevExpress.XtraBars.Bar)target).BarName = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarCanDockStyle(object target, DevExpress.XtraBars.BarCanDockStyle value)
        {
            ((DevExpress.XtraBars.Bar)target).CanDockStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarDockCol(object target, int value)
        {
            ((DevExpress.XtraBars.Bar)target).DockCol = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarDockRow(object target, int value)
        {
            ((DevExpress.XtraBars.Bar)target).DockRow = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarDockStyle(object target, DevExpress.XtraBars.BarDockStyle value)
        {
            ((DevExpress.XtraBars.Bar)target).DockStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarFloatLocation(object target, System.Drawing.Point value)
        {
            ((DevExpress.XtraBars.Bar)target).FloatLocation = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBarLinksPersistInfo(object target)
        {
            return ((DevExpress.XtraBars.Bar)target).LinksPersistInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinksInfoRange(object target, object items)
        {
            ((DevExpress.XtraBars.LinksInfo)target).AddRange((DevExpress.XtraBars.LinkPersistInfo[])items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBarOptions(object target)
        {
            return ((DevExpress.XtraBars.Bar)target).OptionsBar;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarOptionsAllowQuickCustomization(object target, bool value)
        {
            ((DevExpress.XtraBars.BarOptions)target).AllowQuickCustomization = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarOptionsUseWholeRow(object target, bool value)
        {
            ((DevExpress.XtraBars.BarOptions)target).UseWholeRow = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarText(object target, object value)
        {
            ((DevExpress.XtraBars.Bar)target).Text = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemCaption(object target, object value)
        {
            ((DevExpress.XtraBars.BarItem)target).Caption = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemDescription(object target, object value)
        {
            ((DevExpress.XtraBars.BarItem)target).Description = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemGlyph(object target, object value)
        {
            ((DevExpress.XtraBars.BarItem)target).Glyph = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemId(object target, int value)
        {
            ((DevExpress.XtraBars.BarItem)target).Id = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemLargeGlyph(object target, object value)
        {
            ((DevExpress.XtraBars.BarItem)target).LargeGlyph = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemName(object target, object value)
        {
            ((DevExpress.XtraBars.BarItem)target).Name = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBarItemItemClickHandler(object target, object handler)
        {
            ((DevExpress.XtraBars.BarItem)target).ItemClick += (DevExpress.XtraBars.ItemClickEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemSuperTip(object target, object value)
        {
            ((DevExpress.XtraBars.BarItem)target).SuperTip = (DevExpress.Utils.SuperToolTip)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBarLinkContainerLinksPersistInfo(object target)
        {
            return ((DevExpress.XtraBars.BarLinkContainerItem)target).LinksPersistInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCausesValidation(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).CausesValidation = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlDock(object target, System.Windows.Forms.DockStyle value)
        {
            ((DevExpress.XtraBars.BarDockControl)target).Dock = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlLocation(object target, System.Drawing.Point value)
        {
            ((DevExpress.XtraBars.BarDockControl)target).Location = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarDockControlSize(object target, System.Drawing.Size value)
        {
            ((DevExpress.XtraBars.BarDockControl)target).Size = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDockManagerAutoHideContainers(object target)
        {
            return ((DevExpress.XtraBars.Docking.DockManager)target).AutoHideContainers;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddAutoHideContainersRange(object target, object items)
        {
            ((DevExpress.XtraBars.Docking.AutoHideContainerCollection)target).AddRange((DevExpress.XtraBars.Docking.AutoHideContainer[])items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockManagerForm(object target, object value)
        {
            ((DevExpress.XtraBars.Docking.DockManager)target).Form = (System.Windows.Forms.ContainerControl)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockManagerMenuManager(object target, object value)
        {
            ((DevExpress.XtraBars.Docking.DockManager)target).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSnapDockManagerSnapControl(object target, object value)
        {
            ((DevExpress.Snap.Extensions.SnapDockManager)target).SnapControl = (DevExpress.Snap.SnapControl)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDockManagerTopZIndexControls(object target)
        {
            return ((DevExpress.XtraBars.Docking.DockManager)target).TopZIndexControls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddStringUniqueRange(object target, object items)
        {
            ((DevExpress.XtraBars.Docking.Helpers.StringUniqueCollection)target).AddRange((string[])items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).BackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDockPanelAppearance(object target)
        {
            return ((DevExpress.XtraBars.Docking.DockPanel)target).Appearance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockPanelDock(object target, DevExpress.XtraBars.Docking.DockingStyle value)
        {
            ((DevExpress.XtraBars.Docking.DockPanel)target).Dock = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockPanelId(object target, System.Guid value)
        {
            ((DevExpress.XtraBars.Docking.DockPanel)target).ID = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockPanelLocation(object target, System.Drawing.Point value)
        {
            ((DevExpress.XtraBars.Docking.DockPanel)target).Location = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockPanelOriginalSize(object target, System.Drawing.Size value)
        {
            ((DevExpress.XtraBars.Docking.DockPanel)target).OriginalSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockPanelSavedDock(object target, DevExpress.XtraBars.Docking.DockingStyle value)
        {
            ((DevExpress.XtraBars.Docking.DockPanel)target).SavedDock = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockPanelSavedIndex(object target, int value)
        {
            ((DevExpress.XtraBars.Docking.DockPanel)target).SavedIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockPanelSize(object target, System.Drawing.Size value)
        {
            ((DevExpress.XtraBars.Docking.DockPanel)target).Size = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetXtraTabControlSelectedTabPage(object target, object value)
        {
            ((DevExpress.XtraTab.XtraTabControl)target).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXtraTabControlTabPages(object target)
        {
            return ((DevExpress.XtraTab.XtraTabControl)target).TabPages;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddXtraTabPageCollectionRange(object target, object items)
        {
            ((DevExpress.XtraTab.XtraTabPageCollection)target).AddRange((DevExpress.XtraTab.XtraTabPage[])items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddXtraTabControlSelectedPageChangedHandler(object target, object handler)
        {
            ((DevExpress.XtraTab.XtraTabControl)target).SelectedPageChanged += (DevExpress.XtraTab.TabPageChangedEventHandler)handler;
        }
    }
}
