/*
 * Most of these static helpers take their target as object, cast it to a concrete type, and then
 * read one property, set one property or make one call, so an argument of the wrong type fails at
 * the cast with InvalidCastException. They fall into groups: reading address parts from address
 * and bill entities, running delegates on a control's UI thread, handling a Hashtable, a bill list
 * and worker threads, and a long run of layout and appearance setters in the shape of a form's
 * designer setup. That setup depends on SuspendLayout and BeginInit each being closed by
 * ResumeLayout and EndInit. Every method carries NoInlining, so the JIT keeps each one as a real
 * call. Two nested classes hold a bill entity and a path back to the form, and write a "loading"
 * status line built from the entity's address parts into a control's Text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DotNet.Utilities;
using System.Runtime.CompilerServices;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportLocalRetailExcel : BaseForm
    {
        /// <summary>
        /// Casts c to AddressComponent2 and returns its Province as object; a null c throws
        /// NullReferenceException on the property read. The City and District getters below work
        /// the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddressProvince(object c )
        {
            return ((DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2) c).Province;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddressCity(object c )
        {
            return ((DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2) c).City;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddressDistrict(object c )
        {
            return ((DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2) c).District;
        }

        /// <summary>
        /// Queues delegate d to run on the thread that owns control c and returns the IAsyncResult
        /// at once, without waiting; the control's handle must already exist or BeginInvoke throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeControl(object c, object d )
        {
            return ((Control) c).BeginInvoke((Delegate) d);
        }

        /// <summary>
        /// Only the Message text comes back, so the exception's type and stack trace are not part
        /// of the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c )
        {
            return ((Exception) c).Message;
        }

        /// <summary>
        /// These are the sender-side address parts of a bill; SendAddressClosure reads the same
        /// three properties through its own copies of these getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendProvince(object c )
        {
            return ((DrarelorPrintBillEntity) c).SendProvince;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendCity(object c )
        {
            return ((DrarelorPrintBillEntity) c).SendCity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendCounty(object c )
        {
            return ((DrarelorPrintBillEntity) c).SendCounty;
        }

        /// <summary>
        /// Reads Code from a LoadPrintMarkEntity; GetMarkLooker further down reads Looker from the
        /// same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMarkCode(object c )
        {
            return ((LoadPrintMarkEntity) c).Code;
        }

        /// <summary>
        /// Runs delegate d synchronously on c's UI thread, with array e as its arguments, and
        /// blocks the calling thread until it finishes; it returns the delegate's return value, and
        /// an exception thrown inside the delegate is rethrown here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeControl(object c, object d, object e )
        {
            return ((Control) c).Invoke((Delegate) d, (object[]) e);
        }

        /// <summary>
        /// The Properties of a MarqueeProgressBarControl is a RepositoryItemMarqueeProgressBar, the
        /// type SetMarqueeStopped casts to, so the two chain: get Properties, then set Stopped on
        /// the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMarqueeProperties(object c )
        {
            return ((MarqueeProgressBarControl) c).Properties;
        }

        /// <summary>
        /// True halts the marquee animation and false lets it run again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMarqueeStopped(object c, bool d )
        {
            ((RepositoryItemMarqueeProgressBar) c).Stopped = d;
        }

        /// <summary>
        /// Empties the list in place, so every holder of the same list reference sees it empty
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearBillList(object c )
        {
            ((List<DrarelorPrintBillEntity>) c).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHashtableCount(object c )
        {
            return ((Hashtable) c).Count;
        }

        /// <summary>
        /// Values is a live view over the table, not a snapshot; walk it through GetEnumeratorOf,
        /// and don't change the table during the walk or MoveNext throws InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableValues(object c )
        {
            return ((Hashtable) c).Values;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object c )
        {
            return ((IEnumerable) c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMarkLooker(object c )
        {
            return ((LoadPrintMarkEntity) c).Looker;
        }

        /// <summary>
        /// ThreadState is a flags value, so a thread can be Background and WaitSleepJoin at once;
        /// test individual bits rather than comparing for equality.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ThreadState GetThreadState(object c )
        {
            return ((Thread) c).ThreadState;
        }

        /// <summary>
        /// Interrupt takes effect only when the target thread is blocked in Sleep, Wait or Join, or
        /// the next time it enters one, where ThreadInterruptedException is thrown in that thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InterruptThread(object c )
        {
            ((Thread) c).Interrupt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AbortThread(object c )
        {
            ((Thread) c).Abort();
        }

        /// <summary>
        /// Removes every entry, so GetHashtableCount returns 0 afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearHashtable(object c )
        {
            ((Hashtable) c).Clear();
        }

        /// <summary>
        /// Process.Start with a single string hands the string to the shell, so a document path or
        /// URL opens in its associated program; the result can be null when no new process is
        /// started.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object c )
        {
            return System.Diagnostics.Process.Start((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DownloadExcelTemplate(object c )
        {
            DownloadTemplate.DownloadExcelTemplate((string) c);
        }

        /// <summary>
        /// Passes the integer token to a resolver in another type and returns the RuntimeTypeHandle
        /// it yields; GetTypeFromHandle below turns such a handle into a Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token )
        {
            return jZSaPTBS28fd1LdOHS.NBwh9DXw2RAjWwa59D.WQZd81OaweKAJ(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c )
        {
            return System.Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// Each SuspendLayout must be matched by ResumeControlLayout on the same control, or layout
        /// stays suspended; calls nest by count, so two suspends need two resumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c )
        {
            ((Control) c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object c )
        {
            return ((TextEdit) c).Properties;
        }

        /// <summary>
        /// Pair this with EndInitComponent on the same object; between the two calls the component
        /// can defer work that depends on several properties being set together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object c )
        {
            ((ISupportInitialize) c).BeginInit();
        }

        /// <summary>
        /// For each DevExpress editor, Properties returns its repository item, which is the object
        /// the Set helpers below cast to RepositoryItemCheckEdit, RepositoryItemTextEdit,
        /// RepositoryItemPictureEdit and so on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object c )
        {
            return ((CheckEdit) c).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxEditProperties(object c )
        {
            return ((ComboBoxEdit) c).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureEditProperties(object c )
        {
            return ((PictureEdit) c).Properties;
        }

        /// <summary>
        /// Does the same as SuspendControlLayout, but the cast is to XtraForm, so only a DevExpress
        /// form is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object c )
        {
            ((XtraForm) c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object c, BorderStyle d )
        {
            ((Panel) c).BorderStyle = d;
        }

        /// <summary>
        /// The collection returned here is what AddControl expects as c, with the child passed as
        /// d; GetFormControls does the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c )
        {
            return ((Control) c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d )
        {
            ((Control.ControlCollection) c).Add((Control) d);
        }

        /// <summary>
        /// Location is in the parent's client coordinates; while Dock is anything other than None,
        /// docking decides the position instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d )
        {
            ((Control) c).Location = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, Padding d )
        {
            ((Control) c).Margin = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d )
        {
            ((Control) c).Name = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size d )
        {
            ((Control) c).Size = d;
        }

        /// <summary>
        /// TabIndex orders keyboard Tab movement among sibling controls; equal values are allowed,
        /// and then z-order breaks the tie.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d )
        {
            ((Control) c).TabIndex = d;
        }

        /// <summary>
        /// Adds the handler rather than replacing it, so registering the same handler twice makes
        /// it run twice on each click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d )
        {
            ((Control) c).Click += (EventHandler) d;
        }

        /// <summary>
        /// An anchored side keeps a fixed distance to the parent's matching edge when the parent
        /// resizes; Anchor is ignored while Dock is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles d )
        {
            ((Control) c).Anchor = d;
        }

        /// <summary>
        /// A LabelControl's Appearance is an AppearanceObject, the type that SetAppearanceFont,
        /// SetAppearanceForeColor and SetAppearanceBackColor cast to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelAppearance(object c )
        {
            return ((LabelControl) c).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object c, object d )
        {
            ((DevExpress.Utils.AppearanceObject) c).Font = (Font) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object c, Color d )
        {
            ((DevExpress.Utils.AppearanceObject) c).ForeColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return System.Windows.Forms.Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object c, object d )
        {
            ((Control) c).Cursor = (Cursor) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object c, object d )
        {
            ((DevExpress.Utils.ToolTipItem) c).Text = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipLeftIndent(object c, int d )
        {
            ((DevExpress.Utils.ToolTipItem) c).LeftIndent = d;
        }

        /// <summary>
        /// Items of a SuperToolTip takes ToolTipItem objects through AddToolTipItem, and
        /// SetSuperTip attaches the whole tooltip to a DevExpress control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object c )
        {
            return ((DevExpress.Utils.SuperToolTip) c).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object c, object d )
        {
            return ((DevExpress.Utils.ToolTipItemCollection) c).Add((DevExpress.Utils.BaseToolTipItem) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object c, object d )
        {
            ((DevExpress.XtraEditors.BaseControl) c).SuperTip = (DevExpress.Utils.SuperToolTip) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object c )
        {
            return ((RepositoryItem) c).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLemonChiffonColor()
        {
            return Color.LemonChiffon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object c, Color d )
        {
            ((DevExpress.Utils.AppearanceObject) c).BackColor = d;
        }

        /// <summary>
        /// Options is the AppearanceOptions that SetUseBackColor and SetUseFont cast to; its Use
        /// flags decide whether the matching appearance value is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object c )
        {
            return ((DevExpress.Utils.AppearanceObject) c).Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object c, bool d )
        {
            ((DevExpress.Utils.AppearanceOptions) c).UseBackColor = d;
        }

        /// <summary>
        /// A MaxLength of 0 puts no limit on the number of characters typed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditMaxLength(object c, int d )
        {
            ((RepositoryItemTextEdit) c).MaxLength = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d )
        {
            ((Control) c).AutoSize = d;
        }

        /// <summary>
        /// Dock attaches the control to one edge of its parent or fills the parent, and overrides
        /// both Location and Anchor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, DockStyle d )
        {
            ((Control) c).Dock = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object d )
        {
            ((Control) c).Font = (Font) d;
        }

        /// <summary>
        /// Sets how far one arrow click scrolls the scrollable control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBarSmallChange(object c, int d )
        {
            ((XtraScrollableControl) c).ScrollBarSmallChange = d;
        }

        /// <summary>
        /// EditValue receives d exactly as given, with no conversion in this helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object c, object d )
        {
            ((BaseEdit) c).EditValue = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object c, object d )
        {
            ((RepositoryItemCheckEdit) c).Caption = (string) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckStyle(object c, DevExpress.XtraEditors.Controls.CheckStyles d )
        {
            ((RepositoryItemCheckEdit) c).CheckStyle = d;
        }

        /// <summary>
        /// Check editors that share the same RadioGroupIndex of 0 or more act as one radio group,
        /// where checking one unchecks the rest; -1 leaves an editor ungrouped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupIndex(object c, int d )
        {
            ((RepositoryItemCheckEdit) c).RadioGroupIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonEditButtons(object c )
        {
            return ((RepositoryItemButtonEdit) c).Buttons;
        }

        /// <summary>
        /// AddRange appends the buttons in array order after any buttons already in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object c, object d )
        {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection) c).AddRange((DevExpress.XtraEditors.Controls.EditorButton[]) d);
        }

        /// <summary>
        /// TextEditStyle chooses among a normal editable text box, a text area that can't be
        /// edited, or a hidden text area that leaves only the buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object c, DevExpress.XtraEditors.Controls.TextEditStyles d )
        {
            ((RepositoryItemButtonEdit) c).TextEditStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressBarShowTitle(object c, bool d )
        {
            ((RepositoryItemBaseProgressBar) c).ShowTitle = d;
        }

        /// <summary>
        /// GetObject returns null when no resource has that name, so a caller casting the result,
        /// for example to Icon for SetFormIcon, receives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object c, object d )
        {
            return ((System.Resources.ResourceManager) c).GetObject((string) d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object c, DevExpress.XtraEditors.Controls.PictureSizeMode d )
        {
            ((RepositoryItemPictureEdit) c).SizeMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormAppearance(object c )
        {
            return ((XtraForm) c).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object c, bool d )
        {
            ((DevExpress.Utils.AppearanceOptions) c).UseFont = d;
        }

        /// <summary>
        /// AutoScaleDimensions records the size the form was designed at; WinForms scales by the
        /// ratio of the current size to this value under AutoScaleMode, so a design size of 6x13
        /// against a current 12x26 doubles control sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d )
        {
            ((ContainerControl) c).AutoScaleDimensions = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d )
        {
            ((ContainerControl) c).AutoScaleMode = d;
        }

        /// <summary>
        /// ClientSize excludes the borders and the title bar, so the form's outer Size ends up
        /// larger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size d )
        {
            ((Form) c).ClientSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object c )
        {
            return ((Control) c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object c, object d )
        {
            ((Form) c).Icon = (Icon) d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMargin(object c, Padding d )
        {
            ((Form) c).Margin = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object c, bool d )
        {
            ((Form) c).MaximizeBox = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object c, bool d )
        {
            ((Form) c).MinimizeBox = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object d )
        {
            ((Control) c).Name = (string) d;
        }

        /// <summary>
        /// Load fires once, before the form is first shown; like AddClickHandler, this appends the
        /// handler rather than replacing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d )
        {
            ((Form) c).Load += (EventHandler) d;
        }

        /// <summary>
        /// ResumeLayout(false) ends a suspension without an immediate layout pass;
        /// PerformControlLayout then forces one pass, the usual ending after children have been
        /// added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d )
        {
            ((Control) c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c )
        {
            ((Control) c).PerformLayout();
        }

        /// <summary>
        /// Must follow BeginInitComponent on the same object, or the component stays in its
        /// initializing state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitComponent(object c )
        {
            ((ISupportInitialize) c).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object c, bool d )
        {
            ((XtraForm) c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object c)
        {
            ((Control) c).PerformLayout();
        }

        /// <summary>
        /// Holds a bill entity and the owning form, so the parameterless ShowSendAddressStatus can
        /// read both later; owner and entity_ must be assigned before that call, or it throws
        /// NullReferenceException.
        /// </summary>
        private sealed class SendAddressClosure
        {
            public DrarelorPrintBillEntity entity_;
            public FrmImportLocalRetailExcel owner;

            /// <summary>
            /// Calls InitializeRuntime before handing the new instance to a helper.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SendAddressClosure()
            {
                InitializeRuntime();
                HoX4yvSvVsGmbQcYnk93(this);
            }

            /// <summary>
            /// Its void, parameterless shape lets it be wrapped as a delegate for
            /// BeginInvokeControl or InvokeControl, which matters because the Text it sets belongs
            /// to a control on the UI thread.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ShowSendAddressStatus()
            {
                // Builds a status line that reads "fetching province/city/district (...), data
                // loading, please wait"; with SendProvince "P", SendCity "C" and SendCounty "D",
                // the brackets hold "PCD", and the line is written to the form's j0tcafRWf
                // control.
                SetText(owner.j0tcafRWf, FormatText("正在获取省市区({0}),数据加载中,请稍后...", ConcatAddress(GetProvince(entity_), GetCity(entity_), GetCounty(entity_))));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime() => p7iEhL480qZYPBYBIa.bsItKR0DHRTTmxM2oG.c67d81qzrmJE0();

            /// <summary>
            /// These return fixed values, and NoInlining keeps them as real calls instead of
            /// constants folded in by the JIT.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsTrue() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsFalse() => false;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetProvince(object c ) => ((DrarelorPrintBillEntity) c).SendProvince;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetCity(object c ) => ((DrarelorPrintBillEntity) c).SendCity;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetCounty(object c ) => ((DrarelorPrintBillEntity) c).SendCounty;

            /// <summary>
            /// String concatenation treats a null part as empty and adds no separator, so "A", "B"
            /// and null give "AB".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatAddress(object c, object d, object e ) => (string) c + (string) d + (string) e;

            /// <summary>
            /// This binds to the single-argument overload, so d fills {0}; any higher placeholder
            /// in c would throw FormatException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FormatText(object c, object d ) => string.Format((string) c, d);

            /// <summary>
            /// Setting Text must happen on the thread that owns c; from a worker thread, route it
            /// through BeginInvokeControl or InvokeControl.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetText(object c, object d )
            {
                ((Control) c).Text = (string) d;
            }
        }

        private sealed partial class ReceiveAddressClosure
        {
            /// <summary>
            /// entity supplies the three values in the recipient message; sendClosure links to the
            /// SendAddressClosure whose owner is the form, and both must be non-null before
            /// ShowReceiveAddressStatus runs.
            /// </summary>
            public DrarelorPrintBillEntity entity;
            public SendAddressClosure sendClosure;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReceiveAddressClosure()
            {
                InitializeRuntime();
                ro5bpxSvBQ8Hmu9lupYC(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ShowReceiveAddressStatus()
            {
                // Fills three hyphen-separated placeholders in a "fetching recipient
                // province/city/district" message, so the values "P", "C" and "D" show as
                // "(P-C-D)"; it writes to the same j0tcafRWf control as the sender message, so
                // whichever runs last is the one shown.
                IjwDD9SvHuMJMrk0BHhV(sendClosure.owner.j0tcafRWf, A1lkkNSvTvTa13rB4DhH("正在获取收件人省市区({0}-{1}-{2}),数据加载中,请稍后...", dwh(entity), qUByKpSvmo2AIPhD1f5E(entity), sub8T8Sv0XiHFaKTC3II(entity)));
            }

            /// <summary>
            /// Uses the same initializer call as SendAddressClosure and runs first in the
            /// constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime() => p7iEhL480qZYPBYBIa.bsItKR0DHRTTmxM2oG.c67d81qzrmJE0();
        }
    }
}
