/*
 * Most methods here take loosely typed object arguments, cast them to a concrete WinForms,
 * DevExpress or model type, and do a single call or member access on them. One group serves the
 * import run: UI-thread marshalling, wait-form captions, thread control, the print-bill list and
 * hashtable, and the address lookup through BaiduBiz. The rest configure the form's controls,
 * grid, tooltips and appearances. Every method is static and keeps no state, so callers chain
 * them, feeding a getter's result (Properties, Appearance, Options, Controls) into the matching
 * setter. A wrongly typed argument throws InvalidCastException at the cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportCodOrdersExcle : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// Plain DateTime subtraction ignores DateTime.Kind and goes negative when c is earlier;
        /// for example 10:00:05 minus 10:00:00 gives a TimeSpan of 5 seconds.
        /// </summary>
        internal static TimeSpan SubtractDates(DateTime c, DateTime d)
        {
            return c - d;
        }

        /// <summary>
        /// A non-string caption throws InvalidCastException at the string cast, while a null
        /// caption passes the cast unchanged.
        /// </summary>
        internal static void SetWaitFormCaption(object c, object d)
        {
            ((SplashScreenManager)c).SetWaitFormCaption((string)d);
        }

        internal static void CloseForm(object c)
        {
            ((Form)c).Close();
        }

        /// <summary>
        /// The cast needs exactly List&lt;DrarelorPrintBillEntity&gt;; a list with any other
        /// element type fails the cast rather than being counted.
        /// </summary>
        internal static int GetPrintBillCount(object c)
        {
            return ((List<DrarelorPrintBillEntity>)c).Count;
        }

        /// <summary>
        /// Rounds up toward positive infinity and still returns a double, so ToInt32Value is needed
        /// to get an integer; for example 10 / 4 = 2.5 becomes 3.0 and then 3.
        /// </summary>
        internal static double CeilingValue(double c)
        {
            return Math.Ceiling(c);
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer, with ties going to the even one (2.5
        /// gives 2, 3.5 gives 4). A value outside the Int32 range or NaN throws OverflowException,
        /// which is why a whole number from CeilingValue converts exactly.
        /// </summary>
        internal static int ToInt32Value(double c)
        {
            return Convert.ToInt32(c);
        }

        /// <summary>
        /// Returns the entity's stored receiver value boxed as object; GetReceiveCity and
        /// GetReceiveCounty below work the same way for the other two address levels.
        /// </summary>
        internal static object GetReceiveProvince(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveProvince;
        }

        internal static object GetReceiveCity(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveCity;
        }

        internal static object GetReceiveCounty(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveCounty;
        }

        /// <summary>
        /// Blocks the calling thread, so calling it on the UI thread freezes the form for that
        /// long. Zero only yields the rest of the time slice, -1 waits forever, and other negative
        /// values throw ArgumentOutOfRangeException. InterruptThread can wake a thread that is
        /// sleeping here.
        /// </summary>
        internal static void SleepFor(int c)
        {
            System.Threading.Thread.Sleep(c);
        }

        /// <summary>
        /// 根据地址从百度地图获取省市区
        /// </summary>
        internal static object GetAddressFromBaiduMap(object c)
        {
            // First step of a chain: this result goes to GetAddressResult, then
            // GetAddressComponent, then GetAddressProvince, GetAddressCity or GetAddressDistrict.
            // Each step casts the previous step's return value, so a null anywhere along the chain
            // makes the next step throw NullReferenceException.
            return BaiduBiz.GetProvCityDistFromBaiduMap((string)c);
        }

        internal static object GetAddressResult(object c)
        {
            return ((BaiduAddressEntity)c).Result;
        }

        internal static object GetAddressComponent(object c)
        {
            return ((BaiduAddressEntity.Result2)c).AddressComponent;
        }

        internal static object GetAddressProvince(object c)
        {
            return ((BaiduAddressEntity.AddressComponent2)c).Province;
        }

        internal static object GetAddressCity(object c)
        {
            return ((BaiduAddressEntity.AddressComponent2)c).City;
        }

        internal static object GetAddressDistrict(object c)
        {
            return ((BaiduAddressEntity.AddressComponent2)c).District;
        }

        /// <summary>
        /// Queues the delegate on the thread that owns the control's handle and returns an
        /// IAsyncResult without waiting. If the control's handle has not been created yet,
        /// InvalidOperationException is thrown.
        /// </summary>
        internal static object BeginInvokeOnControl(object c, object d)
        {
            return ((Control)c).BeginInvoke((Delegate)d);
        }

        internal static object GetPrintMarkCode(object c)
        {
            return ((LoadPrintMarkEntity)c).Code;
        }

        /// <summary>
        /// Unlike BeginInvokeOnControl, this blocks until the delegate has run on the control's
        /// thread and returns the delegate's own return value. The object array e supplies the
        /// delegate's arguments.
        /// </summary>
        internal static object InvokeOnControl(object c, object d, object e)
        {
            return ((Control)c).Invoke((Delegate)d, (object[])e);
        }

        internal static object GetMarqueeProperties(object c)
        {
            return ((MarqueeProgressBarControl)c).Properties;
        }

        /// <summary>
        /// Setting Stopped to true halts the marquee animation of the progress bar whose Properties
        /// came from GetMarqueeProperties; setting it to false restarts the animation.
        /// </summary>
        internal static void SetMarqueeStopped(object c, bool d)
        {
            ((RepositoryItemMarqueeProgressBar)c).Stopped = d;
        }

        internal static void ClearPrintBills(object c)
        {
            ((List<DrarelorPrintBillEntity>)c).Clear();
        }

        internal static int GetHashtableCount(object c)
        {
            return ((Hashtable)c).Count;
        }

        internal static object GetHashtableValues(object c)
        {
            return ((Hashtable)c).Values;
        }

        /// <summary>
        /// Enumerating a Hashtable's Values while ClearHashtable or another change modifies that
        /// table makes the enumerator throw InvalidOperationException on its next move.
        /// </summary>
        internal static object GetEnumeratorOf(object c)
        {
            return ((IEnumerable)c).GetEnumerator();
        }

        internal static object GetPrintMarkLooker(object c)
        {
            return ((LoadPrintMarkEntity)c).Looker;
        }

        internal static System.Threading.ThreadState GetThreadState(object c)
        {
            return ((System.Threading.Thread)c).ThreadState;
        }

        /// <summary>
        /// A thread blocked in Sleep, Join or a wait gets ThreadInterruptedException at once. A
        /// running thread gets it the next time it blocks.
        /// </summary>
        internal static void InterruptThread(object c)
        {
            ((System.Threading.Thread)c).Interrupt();
        }

        /// <summary>
        /// On .NET Framework this raises ThreadAbortException inside the target thread; on .NET
        /// Core and later it throws PlatformNotSupportedException.
        /// </summary>
        internal static void AbortThread(object c)
        {
            ((System.Threading.Thread)c).Abort();
        }

        internal static void ClearHashtable(object c)
        {
            ((Hashtable)c).Clear();
        }

        /// <summary>
        /// Process.Start with a bare string starts the file or command it names. It returns null
        /// when no new process is started, so callers must handle a null result.
        /// </summary>
        internal static object StartProcess(object c)
        {
            return System.Diagnostics.Process.Start((string)c);
        }

        /// <summary>
        /// 下载Excel导入模板
        /// </summary>
        internal static void DownloadExcelTemplate(object c)
        {
            DownloadTemplate.DownloadExcelTemplate((string)c);
        }

        /// <summary>
        /// Turns a runtime type handle back into its Type object, the same way typeof does.
        /// </summary>
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// Starts a batch of property changes that lasts until EndInit is called on the same
        /// object.
        /// </summary>
        internal static void BeginInitialize(object c)
        {
            ((ISupportInitialize)c).BeginInit();
        }

        internal static object GetCheckEditProperties(object c)
        {
            return ((CheckEdit)c).Properties;
        }

        /// <summary>
        /// Layout logic stays paused until ResumeLayout is called on the same control, so several
        /// position and size changes cost only one layout pass.
        /// </summary>
        internal static void SuspendControlLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        internal static object GetComboBoxEditProperties(object c)
        {
            return ((ComboBoxEdit)c).Properties;
        }

        internal static object GetTextEditProperties(object c)
        {
            return ((TextEdit)c).Properties;
        }

        internal static void SuspendFormLayout(object c)
        {
            ((XtraForm)c).SuspendLayout();
        }

        internal static void SetDock(object c, DockStyle d)
        {
            ((Control)c).Dock = d;
        }

        internal static void SetEditValue(object c, object d)
        {
            ((BaseEdit)c).EditValue = d;
        }

        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }

        internal static void SetMargin(object c, Padding d)
        {
            ((Control)c).Margin = d;
        }

        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        internal static void SetShowTitle(object c, bool d)
        {
            ((RepositoryItemBaseProgressBar)c).ShowTitle = d;
        }

        internal static void SetSize(object c, Size d)
        {
            ((Control)c).Size = d;
        }

        internal static void SetTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }

        internal static void SetAnchor(object c, AnchorStyles d)
        {
            ((Control)c).Anchor = d;
        }

        internal static void SetCheckEditCaption(object c, object d)
        {
            ((RepositoryItemCheckEdit)c).Caption = (string)d;
        }

        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }

        internal static void SetFont(object c, object d)
        {
            ((Control)c).Font = (Font)d;
        }

        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// Adding a control sets its Parent; a control that is already in another collection is
        /// moved out of it.
        /// </summary>
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        internal static void SetScrollBarSmallChange(object c, int d)
        {
            ((XtraScrollableControl)c).ScrollBarSmallChange = d;
        }

        internal static object GetEditorButtons(object c)
        {
            return ((RepositoryItemButtonEdit)c).Buttons;
        }

        /// <summary>
        /// The array is appended after any buttons the editor already has.
        /// </summary>
        internal static void AddEditorButtons(object c, object d)
        {
            ((EditorButtonCollection)c).AddRange((EditorButton[])d);
        }

        internal static void SetTextEditStyle(object c, TextEditStyles d)
        {
            ((RepositoryItemButtonEdit)c).TextEditStyle = d;
        }

        internal static void SetPanelBorderStyle(object c, System.Windows.Forms.BorderStyle d)
        {
            ((Panel)c).BorderStyle = d;
        }

        internal static void AddClickHandler(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }

        internal static object GetLabelAppearance(object c)
        {
            return ((LabelControl)c).Appearance;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetForeColor(object c, Color d)
        {
            ((AppearanceObject)c).ForeColor = d;
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetCursor(object c, object d)
        {
            ((Control)c).Cursor = (Cursor)d;
        }

        internal static void SetToolTipText(object c, object d)
        {
            ((ToolTipItem)c).Text = (string)d;
        }

        internal static void SetToolTipLeftIndent(object c, int d)
        {
            ((ToolTipItem)c).LeftIndent = d;
        }

        internal static object GetSuperToolTipItems(object c)
        {
            return ((SuperToolTip)c).Items;
        }

        /// <summary>
        /// Returns the index at which the item was placed in the SuperToolTip's item list.
        /// </summary>
        internal static int AddToolTipItem(object c, object d)
        {
            return ((ToolTipItemCollection)c).Add((BaseToolTipItem)d);
        }

        internal static void SetSuperTip(object c, object d)
        {
            ((DevExpress.XtraEditors.BaseControl)c).SuperTip = (SuperToolTip)d;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static object GetRepositoryItemAppearance(object c)
        {
            return ((RepositoryItem)c).Appearance;
        }

        internal static Color GetLemonChiffonColor()
        {
            return Color.LemonChiffon;
        }

        internal static void SetBackColor(object c, Color d)
        {
            ((AppearanceObject)c).BackColor = d;
        }

        internal static object GetAppearanceOptions(object c)
        {
            return ((AppearanceObject)c).Options;
        }

        /// <summary>
        /// A DevExpress appearance applies the BackColor set by SetBackColor only while this flag
        /// is true.
        /// </summary>
        internal static void SetUseBackColor(object c, bool d)
        {
            ((AppearanceOptions)c).UseBackColor = d;
        }

        internal static void SetMaxLength(object c, int d)
        {
            ((RepositoryItemTextEdit)c).MaxLength = d;
        }

        internal static void SetFocusRectStyle(object c, DrawFocusRectStyle d)
        {
            ((GridView)c).FocusRectStyle = d;
        }

        /// <summary>
        /// Ties the view to its grid control; SetMainView and AddViews below also register the view
        /// on the grid side.
        /// </summary>
        internal static void SetGridControl(object c, object d)
        {
            ((BaseView)c).GridControl = (GridControl)d;
        }

        internal static void SetIndicatorWidth(object c, int d)
        {
            ((GridView)c).IndicatorWidth = d;
        }

        internal static void SetViewName(object c, object d)
        {
            ((BaseView)c).Name = (string)d;
        }

        internal static object GetOptionsBehavior(object c)
        {
            return ((GridView)c).OptionsBehavior;
        }

        internal static void SetEditable(object c, bool d)
        {
            ((ColumnViewOptionsBehavior)c).Editable = d;
        }

        internal static object GetOptionsSelection(object c)
        {
            return ((GridView)c).OptionsSelection;
        }

        internal static void SetEnableAppearanceFocusedCell(object c, bool d)
        {
            ((GridOptionsSelection)c).EnableAppearanceFocusedCell = d;
        }

        internal static void SetMultiSelect(object c, bool d)
        {
            ((ColumnViewOptionsSelection)c).MultiSelect = d;
        }

        internal static void SetShowFooter(object c, bool d)
        {
            ((GridOptionsView)c).ShowFooter = d;
        }

        internal static void SetShowGroupPanel(object c, bool d)
        {
            ((GridOptionsView)c).ShowGroupPanel = d;
        }

        internal static object GetEmbeddedNavigator(object c)
        {
            return ((GridControl)c).EmbeddedNavigator;
        }

        /// <summary>
        /// The grid displays this view, and AddViews puts the same view into the grid's
        /// ViewCollection.
        /// </summary>
        internal static void SetMainView(object c, object d)
        {
            ((GridControl)c).MainView = (BaseView)d;
        }

        internal static object GetViewCollection(object c)
        {
            return ((GridControl)c).ViewCollection;
        }

        internal static void AddViews(object c, object d)
        {
            ((ViewRepositoryCollection)c).AddRange((BaseView[])d);
        }

        internal static void SetCheckStyle(object c, CheckStyles d)
        {
            ((RepositoryItemCheckEdit)c).CheckStyle = d;
        }

        /// <summary>
        /// Check editors that share the same non-negative group index behave as one radio group, so
        /// checking one unchecks the others.
        /// </summary>
        internal static void SetRadioGroupIndex(object c, int d)
        {
            ((RepositoryItemCheckEdit)c).RadioGroupIndex = d;
        }

        internal static object GetFormAppearance(object c)
        {
            return ((XtraForm)c).Appearance;
        }

        internal static void SetUseFont(object c, bool d)
        {
            ((AppearanceOptions)c).UseFont = d;
        }

        /// <summary>
        /// This is the baseline that automatic scaling compares against: in font mode, a runtime
        /// font cell of 7×16 against a baseline of 6×14 scales the form by about 1.17 horizontally
        /// and 1.14 vertically.
        /// </summary>
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }

        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl)c).AutoScaleMode = d;
        }

        /// <summary>
        /// ClientSize excludes the borders and title bar, so the outer Size of the form ends up
        /// larger than this value.
        /// </summary>
        internal static void SetClientSize(object c, Size d)
        {
            ((Form)c).ClientSize = d;
        }

        internal static object GetFormControls(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when the name is missing, and SetIcon then passes
        /// that null straight to Form.Icon.
        /// </summary>
        internal static object GetResourceObject(object c, object d)
        {
            return ((ResourceManager)c).GetObject((string)d);
        }

        internal static void SetIcon(object c, object d)
        {
            ((Form)c).Icon = (Icon)d;
        }

        internal static void SetFormMargin(object c, Padding d)
        {
            ((Form)c).Margin = d;
        }

        internal static void SetMaximizeBox(object c, bool d)
        {
            ((Form)c).MaximizeBox = d;
        }

        internal static void SetMinimizeBox(object c, bool d)
        {
            ((Form)c).MinimizeBox = d;
        }

        /// <summary>
        /// Casts to Control just like SetControlName, so it accepts any control, not only forms.
        /// </summary>
        internal static void SetFormName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }
    }
}
