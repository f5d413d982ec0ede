/*
 * Static helpers on FrmMain. Most take weakly typed object arguments, cast each one to a concrete
 * WinForms, DevExpress, reflection or string type, and then make exactly one call or member
 * access. The helpers share no state. Their only contract is the runtime cast: an argument of the
 * wrong type throws InvalidCastException, while a null passes the cast and then usually fails at
 * the member access. Several are built to be chained. GetExecutingAssembly, GetAssemblyName and
 * GetAssemblyVersion together give a version. GetControlHandle supplies the handle for
 * RegisterHotKey and UnregisterHotKey. The ribbon getters supply the collections that the
 * Add*Range helpers fill. The NoInlining attribute on every helper stops the JIT from inlining it,
 * so each stays its own call frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.ScreenShot;
using DotNet.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// Sets the tray icon's tooltip text. NotifyIcon throws ArgumentException when the string
        /// exceeds its tooltip length limit, so long captions must be shortened before this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNotifyIconText(object notifyIcon, object text)
        {
            ((System.Windows.Forms.NotifyIcon)notifyIcon).Text = (string)text;
        }
        /// <summary>
        /// Joins two strings. The casts reject non-string objects, but a null string is treated as
        /// empty, so ("v", null) gives "v".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        /// <summary>
        /// Starts a WinForms timer, whose Tick events then fire on the UI thread at its Interval.
        /// Calling Start on a timer that is already running leaves it running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartTimer(object timer)
        {
            ((System.Windows.Forms.Timer)timer).Start();
        }
        /// <summary>
        /// Returns the assembly that contains this method. Because the helper is never inlined,
        /// that is always the assembly defining FrmMain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExecutingAssembly()
        {
            return System.Reflection.Assembly.GetExecutingAssembly();
        }
        /// <summary>
        /// Takes the Assembly returned by GetExecutingAssembly and returns its AssemblyName, the
        /// input GetAssemblyVersion expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyName(object assembly)
        {
            return ((System.Reflection.Assembly)assembly).GetName();
        }
        /// <summary>
        /// Reads the Version from an AssemblyName. Chained after GetExecutingAssembly and
        /// GetAssemblyName, it yields this program's version object, for example 1.2.3.4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyVersion(object assemblyName)
        {
            return ((System.Reflection.AssemblyName)assemblyName).Version;
        }
        /// <summary>
        /// Formats with two arguments, so "{0}.{1}" with "1" and "2" gives "1.2". A placeholder
        /// such as {2} throws FormatException, and a null format throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }
        /// <summary>
        /// Sets a control's Text. On a Form this is the window caption, and on most other controls
        /// it is the visible label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }
        /// <summary>
        /// Shows the form modally. The call blocks until the form closes and returns the
        /// DialogResult it closed with, for example OK or Cancel. A form shown this way is not
        /// disposed on close, so the caller owns its disposal, for example through DisposeObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }
        /// <summary>
        /// Makes a control visible without blocking, equivalent to setting Visible to true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }
        /// <summary>
        /// Shows the form modelessly with an owner. The owner can be any IWin32Window, unlike
        /// SetFormOwner, which requires a Form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowFormWithOwner(object form, object owner)
        {
            ((System.Windows.Forms.Form)form).Show((System.Windows.Forms.IWin32Window)owner);
        }
        /// <summary>
        /// Forwards the URL to ToolHelper.OpenBrowserUrl. The only work done here is the cast to
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OpenBrowserUrl(object url)
        {
            DRARELOR.KDGJPrint.Utilities.ToolHelper.OpenBrowserUrl((string)url);
        }
        /// <summary>
        /// Assigns the owner form. An owned form stays above its owner and is minimized and closed
        /// together with it. The owner must be a real Form, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormOwner(object form, object owner)
        {
            ((System.Windows.Forms.Form)form).Owner = (System.Windows.Forms.Form)owner;
        }
        /// <summary>
        /// Shows the form modally in the same way as ShowFormDialog. An owner assigned earlier
        /// through SetFormOwner remains on the form's Owner property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowOwnedFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }
        /// <summary>
        /// Returns the form's MDI children as a Form array, which is empty when there are none.
        /// Callers can scan it with GetControlName to find an already open child.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMdiChildren(object form)
        {
            return ((System.Windows.Forms.Form)form).MdiChildren;
        }
        /// <summary>
        /// Reads a control's Name, the identifier set through SetControlName rather than its
        /// displayed Text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlName(object control)
        {
            return ((System.Windows.Forms.Control)control).Name;
        }
        /// <summary>
        /// Compares two strings by value, ordinal and case-sensitive. "Ab" and "ab" are unequal,
        /// and two nulls compare equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }
        /// <summary>
        /// Shows a DevExpress-styled message box and blocks until the user answers. It returns the
        /// button pressed, for example Yes or No when buttons is YesNo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBox(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }
        /// <summary>
        /// Reads the current BaseSystemInfo.TokenSign each time it is called. Nothing is cached
        /// here, so later changes to that value are seen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTokenSign()
        {
            return DotNet.Utilities.BaseSystemInfo.TokenSign;
        }
        /// <summary>
        /// Joins three strings. A null piece contributes nothing, so ("a", null, "c") gives "ac".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        /// <summary>
        /// Reads BaseSystemInfo.CurrentUserName at call time, without caching.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentUserName()
        {
            return DotNet.Utilities.BaseSystemInfo.CurrentUserName;
        }
        /// <summary>
        /// Strips leading and trailing whitespace, so "  a " becomes "a". A null input throws
        /// NullReferenceException, so check it with IsNullOrEmpty first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object value)
        {
            return ((string)value).Trim();
        }
        /// <summary>
        /// Returns true for null and for "". A string of only spaces, such as " ", gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }
        /// <summary>
        /// Casts the template argument to string and passes it to
        /// DownloadHelper.DownloadPrintTemplate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DownloadPrintTemplate(object template)
        {
            DRARELOR.KDGJPrint.Utilities.Helper.DownloadHelper.DownloadPrintTemplate((string)template);
        }
        /// <summary>
        /// Sets Cancel on the event arguments. Setting it to true in a FormClosing handler, for
        /// example, keeps the form open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancel(object eventArgs, bool cancel)
        {
            ((System.ComponentModel.CancelEventArgs)eventArgs).Cancel = cancel;
        }
        /// <summary>
        /// Returns the window handle. Reading Handle creates the handle if it does not exist yet,
        /// which GetIsHandleCreated avoids when only a check is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.IntPtr GetControlHandle(object control)
        {
            return ((System.Windows.Forms.Control)control).Handle;
        }
        /// <summary>
        /// Registers a global hotkey against the window handle with the given id, modifiers and
        /// key, and returns whether registration succeeded. The same handle and id are later needed
        /// by UnregisterHotKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RegisterHotKey(System.IntPtr handle, int id, DotNet.ScreenShot.HotKey.KeyModifiers modifiers, System.Windows.Forms.Keys key)
        {
            return DotNet.ScreenShot.HotKey.RegisterHotKey(handle, id, modifiers, key);
        }
        /// <summary>
        /// Releases the hotkey that was registered under this exact handle and id pair, and returns
        /// whether that succeeded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UnregisterHotKey(System.IntPtr handle, int id)
        {
            return DotNet.ScreenShot.HotKey.UnregisterHotKey(handle, id);
        }
        /// <summary>
        /// Reads the Image held by a CaptureImageTool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCaptureImage(object captureTool)
        {
            return ((DotNet.ScreenShot.CaptureImageTool)captureTool).Image;
        }
        /// <summary>
        /// Puts the image on the clipboard. Clipboard calls need an STA thread, typically the UI
        /// thread, and a null image throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClipboardImage(object image)
        {
            System.Windows.Forms.Clipboard.SetImage((System.Drawing.Image)image);
        }
        /// <summary>
        /// Reports whether the control already has a window handle, without creating one as
        /// GetControlHandle would.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsHandleCreated(object control)
        {
            return ((System.Windows.Forms.Control)control).IsHandleCreated;
        }
        /// <summary>
        /// Closes the form. This raises FormClosing, which SetCancel can veto, and a closed
        /// modeless form is disposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((System.Windows.Forms.Form)form).Close();
        }
        /// <summary>
        /// Returns which mouse button raised the event, for example Right for a right-click on the
        /// tray icon. The value is a flags enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.MouseButtons GetMouseButton(object eventArgs)
        {
            return ((System.Windows.Forms.MouseEventArgs)eventArgs).Button;
        }
        /// <summary>
        /// Ends the message loop on the calling thread only. Loops on other threads keep running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExitApplicationThread()
        {
            System.Windows.Forms.Application.ExitThread();
        }
        /// <summary>
        /// Tells every message loop in the application to end and then closes all of the
        /// application's windows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            System.Windows.Forms.Application.Exit();
        }
        /// <summary>
        /// Shows or hides a control through its Visible property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((System.Windows.Forms.Control)control).Visible = visible;
        }
        /// <summary>
        /// Passes the callback to TimerTokenHelper.GetNewTokenTime. It must be exactly a
        /// System.Action: a delegate of any other type throws InvalidCastException, even if its
        /// signature matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GetNewTokenTime(object callback)
        {
            DRARELOR.KDGJPrint.Utilities.TimerTokenHelper.GetNewTokenTime((System.Action)callback);
        }
        /// <summary>
        /// Starts a task that was created but not yet started. A task that is already running, or
        /// one from Task.Run, throws InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartTask(object task)
        {
            ((System.Threading.Tasks.Task)task).Start();
        }
        /// <summary>
        /// Disposes any IDisposable, such as a form shown through ShowFormDialog once its result
        /// has been read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }
        /// <summary>
        /// Resolves a RuntimeTypeHandle to its System.Type object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// Opens an ISupportInitialize batch on the component. The component expects a matching
        /// EndInit before its settings take effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }
        /// <summary>
        /// Suspends layout on a control. Calls nest by count, so each call needs a matching
        /// ResumeLayout before layout runs again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        /// <summary>
        /// Suspends layout like SuspendControlLayout, but the cast requires an XtraForm, so a plain
        /// Form throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object form)
        {
            ((DevExpress.XtraEditors.XtraForm)form).SuspendLayout();
        }
        /// <summary>
        /// Sets the caption text a bar or ribbon item displays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemCaption(object item, object caption)
        {
            ((DevExpress.XtraBars.BarItem)item).Caption = (string)caption;
        }
        /// <summary>
        /// Assigns the bar item's numeric Id, which must be unique among the ribbon's items. New
        /// ids are handed out from the value set by SetRibbonMaxItemId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemId(object item, int id)
        {
            ((DevExpress.XtraBars.BarItem)item).Id = id;
        }
        /// <summary>
        /// Sets the bar item's Name identifier, which is separate from its Caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemName(object item, object name)
        {
            ((DevExpress.XtraBars.BarItem)item).Name = (string)name;
        }
        /// <summary>
        /// Subscribes a click handler with +=. Subscribing the same handler twice makes it run
        /// twice per click. The handler must be an ItemClickEventHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBarItemClickHandler(object item, object handler)
        {
            ((DevExpress.XtraBars.BarItem)item).ItemClick += (DevExpress.XtraBars.ItemClickEventHandler)handler;
        }
        /// <summary>
        /// Returns the current Windows theme color for control surfaces, read at call time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlSystemColor()
        {
            return System.Drawing.SystemColors.Control;
        }
        /// <summary>
        /// Sets a control's background color, for example to the value from GetControlSystemColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }
        /// <summary>
        /// Returns the ribbon's built-in expand and collapse item, so it can be configured like any
        /// other bar item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonExpandCollapseItem(object ribbon)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).ExpandCollapseItem;
        }
        /// <summary>
        /// Sets whether clicking the bar item first validates the focused editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemCausesValidation(object item, bool value)
        {
            ((DevExpress.XtraBars.BarItem)item).CausesValidation = value;
        }
        /// <summary>
        /// Sets whether clicking this button closes the radial menu it belongs to. The cast
        /// requires a BarButtonItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCloseRadialMenuOnItemClick(object item, bool value)
        {
            ((DevExpress.XtraBars.BarButtonItem)item).CloseRadialMenuOnItemClick = value;
        }
        /// <summary>
        /// Returns the ribbon's item collection, which AddBarItemsRange fills.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonItems(object ribbon)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).Items;
        }
        /// <summary>
        /// Adds an array of items in one call. Array covariance lets a BarButtonItem array pass the
        /// BarItem-array cast, but a List throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBarItemsRange(object items, object range)
        {
            ((DevExpress.XtraBars.BarItems)items).AddRange((DevExpress.XtraBars.BarItem[])range);
        }
        /// <summary>
        /// Sets a control's position relative to its container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }
        /// <summary>
        /// Sets a control's outer margin, which containers with automatic layout respect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object control, System.Windows.Forms.Padding margin)
        {
            ((System.Windows.Forms.Control)control).Margin = margin;
        }
        /// <summary>
        /// Sets the ribbon's next-id counter. It should exceed every Id given through SetBarItemId
        /// so that new items do not collide.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRibbonMaxItemId(object ribbon, int maxItemId)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).MaxItemId = maxItemId;
        }
        /// <summary>
        /// Returns the ribbon's mini-toolbar collection for use with AddMiniToolbar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonMiniToolbars(object ribbon)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).MiniToolbars;
        }
        /// <summary>
        /// Adds a mini-toolbar to the collection and returns the index it was stored at.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddMiniToolbar(object collection, object toolbar)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonMiniToolbarCollection)collection).Add((DevExpress.XtraBars.Ribbon.RibbonMiniToolbar)toolbar);
        }
        /// <summary>
        /// Sets a control's Name, which GetControlName later reads back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }
        /// <summary>
        /// Returns the links shown in the ribbon's page-header area, which AddBarItemLink extends.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonPageHeaderItemLinks(object ribbon)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).PageHeaderItemLinks;
        }
        /// <summary>
        /// Adds a link to an existing bar item and returns the new link object. The item itself
        /// must already be among the ribbon's items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddBarItemLink(object links, object item)
        {
            return ((DevExpress.XtraBars.BarItemLinkCollection)links).Add((DevExpress.XtraBars.BarItem)item);
        }
        /// <summary>
        /// Returns the ribbon's page collection for use with AddRibbonPagesRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonPages(object ribbon)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).Pages;
        }
        /// <summary>
        /// Adds ribbon pages from an array, in array order. A RibbonPage array is required.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRibbonPagesRange(object pages, object range)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonPageCollection)pages).AddRange((DevExpress.XtraBars.Ribbon.RibbonPage[])range);
        }
        /// <summary>
        /// Returns the ribbon's repository of shared in-place editors, filled by
        /// AddRepositoryItemsRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonRepositoryItems(object ribbon)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).RepositoryItems;
        }
        /// <summary>
        /// Registers repository editors in bulk. The editors must be stored here before
        /// SetBarEditItemEdit points items at them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItemsRange(object items, object range)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCollection)items).AddRange((DevExpress.XtraEditors.Repository.RepositoryItem[])range);
        }
        /// <summary>
        /// Sets the ribbon's visual style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRibbonStyle(object ribbon, DevExpress.XtraBars.Ribbon.RibbonControlStyle style)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).RibbonStyle = style;
        }
        /// <summary>
        /// Controls when the page tab headers are shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRibbonShowPageHeadersMode(object ribbon, DevExpress.XtraBars.Ribbon.ShowPageHeadersMode mode)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).ShowPageHeadersMode = mode;
        }
        /// <summary>
        /// Sets whether the ribbon offers its quick-access toolbar customization item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRibbonShowToolbarCustomizeItem(object ribbon, bool value)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).ShowToolbarCustomizeItem = value;
        }
        /// <summary>
        /// Sets a control's width and height together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }
        /// <summary>
        /// Returns the ribbon's quick-access toolbar, whose own settings
        /// SetToolbarShowCustomizeItem changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonToolbar(object ribbon)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).Toolbar;
        }
        /// <summary>
        /// Sets ShowCustomizeItem on the toolbar object rather than on the ribbon. The ribbon-level
        /// counterpart is SetRibbonShowToolbarCustomizeItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolbarShowCustomizeItem(object toolbar, bool value)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbar)toolbar).ShowCustomizeItem = value;
        }
        /// <summary>
        /// Places the quick-access toolbar, for example above or below the ribbon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRibbonToolbarLocation(object ribbon, DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation location)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).ToolbarLocation = location;
        }
        /// <summary>
        /// Looks a resource up by name for the current UI culture. It returns null when no entry
        /// has that name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }
        /// <summary>
        /// Sets the item's small image. A null from GetResourceObject passes the cast and clears
        /// the image, while a non-image object throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemGlyph(object item, object image)
        {
            ((DevExpress.XtraBars.BarItem)item).Glyph = (System.Drawing.Image)image;
        }
        /// <summary>
        /// Sets the large image that ribbon items show in their large layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemLargeGlyph(object item, object image)
        {
            ((DevExpress.XtraBars.BarItem)item).LargeGlyph = (System.Drawing.Image)image;
        }
        /// <summary>
        /// Sets the text of a tooltip entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object toolTipItem, object text)
        {
            ((DevExpress.Utils.ToolTipItem)toolTipItem).Text = (string)text;
        }
        /// <summary>
        /// Indents a tooltip entry's text by the given number of pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemLeftIndent(object toolTipItem, int indent)
        {
            ((DevExpress.Utils.ToolTipItem)toolTipItem).LeftIndent = indent;
        }
        /// <summary>
        /// Returns a SuperToolTip's item collection, which AddToolTipItem fills.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object superToolTip)
        {
            return ((DevExpress.Utils.SuperToolTip)superToolTip).Items;
        }
        /// <summary>
        /// Appends a tooltip entry and returns its index. Any BaseToolTipItem is accepted, so
        /// separators work as well as text items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object collection, object toolTipItem)
        {
            return ((DevExpress.Utils.ToolTipItemCollection)collection).Add((DevExpress.Utils.BaseToolTipItem)toolTipItem);
        }
        /// <summary>
        /// Attaches a built SuperToolTip to the bar item. Items are filled in through
        /// AddToolTipItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemSuperTip(object item, object superToolTip)
        {
            ((DevExpress.XtraBars.BarItem)item).SuperTip = (DevExpress.Utils.SuperToolTip)superToolTip;
        }
        /// <summary>
        /// Aligns a static item's text using Near, Center or Far. The item must be a BarStaticItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStaticItemTextAlignment(object item, System.Drawing.StringAlignment alignment)
        {
            ((DevExpress.XtraBars.BarStaticItem)item).TextAlignment = alignment;
        }
        /// <summary>
        /// Sets the repository editor that a BarEditItem uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarEditItemEdit(object item, object repositoryItem)
        {
            ((DevExpress.XtraBars.BarEditItem)item).Edit = (DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem;
        }
        /// <summary>
        /// Sets whether the editor sizes its height to its content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemAutoHeight(object repositoryItem, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem).AutoHeight = value;
        }
        /// <summary>
        /// Returns the buttons of a button-edit repository item. Derived editor types also pass the
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonEditButtons(object buttonEdit)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)buttonEdit).Buttons;
        }
        /// <summary>
        /// Adds editor buttons from an EditorButton array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditorButtonsRange(object buttons, object range)
        {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection)buttons).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])range);
        }
        /// <summary>
        /// Names a repository editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object repositoryItem, object name)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem).Name = (string)name;
        }
        /// <summary>
        /// Sets how a bar button behaves, for example as a check or drop-down button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarButtonStyle(object item, DevExpress.XtraBars.BarButtonStyle style)
        {
            ((DevExpress.XtraBars.BarBaseButtonItem)item).ButtonStyle = style;
        }
        /// <summary>
        /// Sets the image shown while the item is disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemGlyphDisabled(object item, object image)
        {
            ((DevExpress.XtraBars.BarItem)item).GlyphDisabled = (System.Drawing.Image)image;
        }
        /// <summary>
        /// Chooses whether the item draws its caption, its glyph or both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemPaintStyle(object item, DevExpress.XtraBars.BarItemPaintStyle style)
        {
            ((DevExpress.XtraBars.BarItem)item).PaintStyle = style;
        }
        /// <summary>
        /// Returns the yellow_close image from the project's resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYellowCloseImage()
        {
            return DRARELOR.KDGJPrint.Properties.Resources.yellow_close;
        }
        /// <summary>
        /// Enables or disables a bar item. A disabled item shows any image set through
        /// SetBarItemGlyphDisabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemEnabled(object item, bool enabled)
        {
            ((DevExpress.XtraBars.BarItem)item).Enabled = enabled;
        }
        /// <summary>
        /// Gives check-style buttons a shared group index, so that checking one button in the group
        /// unchecks the others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarButtonGroupIndex(object item, int groupIndex)
        {
            ((DevExpress.XtraBars.BarBaseButtonItem)item).GroupIndex = groupIndex;
        }
        /// <summary>
        /// Sets whether the mini-toolbar may appear while a popup is already open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMiniToolbarAllowShowingWhenPopupIsOpen(object toolbar, bool value)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonMiniToolbar)toolbar).AllowShowingWhenPopupIsOpen = value;
        }
        /// <summary>
        /// Returns a ribbon page's group collection for use with AddRibbonPageGroupsRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonPageGroups(object page)
        {
            return ((DevExpress.XtraBars.Ribbon.RibbonPage)page).Groups;
        }
        /// <summary>
        /// Adds groups to a ribbon page from a RibbonPageGroup array, in array order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRibbonPageGroupsRange(object groups, object range)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonPageGroupCollection)groups).AddRange((DevExpress.XtraBars.Ribbon.RibbonPageGroup[])range);
        }
        /// <summary>
        /// Sets a ribbon page's Name identifier, which is separate from its displayed text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRibbonPageName(object page, object name)
        {
            ((DevExpress.XtraBars.Ribbon.RibbonPage)page).Name = (string)name;
        }
    }
}
