/*
 * Static helpers that each cast their untyped arguments to one concrete WinForms, DevExpress or
 * model type and make a single call, so callers can work with plain object values. Because every
 * parameter is cast first, a value of the wrong type throws InvalidCastException, and a null
 * receiver throws NullReferenceException when its member is used. They form a few groups: ribbon
 * building (images, items, pages, gallery groups, tooltips), MDI window handling, dialogs, reading
 * the signed-in user's details, posting form data and starting processes. Posting is a chain:
 * AddNameValuePair fills a NameValueCollection, UploadFormValues sends it and returns the response
 * bytes, and DecodeBytesToString with GetUtf8Encoding turns those bytes into text. No helper keeps
 * state, so each call depends only on its arguments.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTabbedMdi;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 主窗口的代码
    /// </summary>
    public partial class FrmRibbonMain : DevExpress.XtraBars.Ribbon.RibbonForm, IBaseMainForm
    {
        /// <summary>
        /// The comparison is strict, so two equal times return false. DateTime comparison uses
        /// ticks only and ignores Kind, so a local time and a UTC time with the same clock reading
        /// count as equal.
        /// </summary>
        internal static bool IsEarlierThan(DateTime first, DateTime second)
        {
            return first < second;
        }

        /// <summary>
        /// Returns whatever object was stored in the item's Tag, or null if none was set. This lets
        /// a click handler find the data attached to the item that raised it.
        /// </summary>
        internal static object GetItemTag(object item)
        {
            return ((BarItem)item).Tag;
        }

        /// <summary>
        /// The assembly and type are passed as strings, so the child form's class is named at run
        /// time. The result is whatever ChildFormManagement.LoadMdiForm returns for that parent.
        /// </summary>
        internal static object OpenMdiChildForm(object parentForm, object assemblyName, object typeName)
        {
            return ChildFormManagement.LoadMdiForm((Form)parentForm, (string)assemblyName, (string)typeName);
        }

        internal static object GetModuleAssemblyName(object module)
        {
            return ((BaseModuleEntity)module).AssemblyName;
        }

        internal static object GetModuleNavigateUrl(object module)
        {
            return ((BaseModuleEntity)module).NavigateUrl;
        }

        internal static object BuildUserUrl(object userInfo, object url, bool flag)
        {
            return ((BaseUserInfo)userInfo).GetUrl((string)url, flag);
        }

        internal static object GetModuleTarget(object module)
        {
            return ((BaseModuleEntity)module).Target;
        }

        /// <summary>
        /// ToLower() uses the current culture's casing rules, so the same text can lower-case
        /// differently on machines with different regional settings.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }

        internal static void SetFormTopMost(object form, bool topMost)
        {
            ((Form)form).TopMost = topMost;
        }

        internal static void SetFormWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        internal static void ActivateForm(object form)
        {
            ((Form)form).Activate();
        }

        internal static object GetControlName(object control)
        {
            return ((Control)control).Name;
        }

        /// <summary>
        /// Both values are cast to string before ==, so the string operator compares contents.
        /// Comparing the object values directly would compare references instead. Two nulls are
        /// equal, and null never equals an empty string.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void NavigateBrowser(object browser, object url)
        {
            ((IBaseBrowser)browser).Navigate((string)url);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetMdiParentForm(object form, object parentForm)
        {
            ((Form)form).MdiParent = (Form)parentForm;
        }

        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        internal static object GetMdiTabText(object page)
        {
            return ((XtraMdiTabPage)page).Text;
        }

        internal static void SetMdiTabShowCloseButton(object page, DefaultBoolean show)
        {
            ((XtraMdiTabPage)page).ShowCloseButton = show;
        }

        /// <summary>
        /// Blocks until the user closes the box and returns the button they chose. The
        /// default-button argument decides which button Enter presses.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// When these are FormClosing arguments, setting Cancel to true keeps the form open.
        /// Leaving it false lets the close go ahead.
        /// </summary>
        internal static void SetClosingCancel(object args, bool cancel)
        {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        internal static object GetWebHost()
        {
            return BaseSystemInfo.WebHost;
        }

        /// <summary>
        /// Add appends rather than replaces, so adding a name twice keeps both values under that
        /// name.
        /// </summary>
        internal static void AddNameValuePair(object collection, object name, object value)
        {
            ((NameValueCollection)collection).Add((string)name, (string)value);
        }

        internal static object GetUserMacAddress(object userInfo)
        {
            return ((BaseUserInfo)userInfo).MACAddress;
        }

        /// <summary>
        /// WebClient.UploadValues sends the collection as an HTTP POST with URL-encoded form fields
        /// and returns the raw response body. A network or HTTP error status throws WebException
        /// instead of returning.
        /// </summary>
        internal static object UploadFormValues(object webClient, object address, object values)
        {
            return ((WebClient)webClient).UploadValues((string)address, (NameValueCollection)values);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// Decodes the whole byte array. With Encoding.UTF8, invalid byte sequences become
        /// replacement characters instead of throwing.
        /// </summary>
        internal static object DecodeBytesToString(object encoding, object bytes)
        {
            return ((Encoding)encoding).GetString((byte[])bytes);
        }

        internal static void SetProcessFileName(object startInfo, object fileName)
        {
            ((ProcessStartInfo)startInfo).FileName = (string)fileName;
        }

        /// <summary>
        /// Returns a new Process component for this program, which holds handles until it is
        /// disposed, for example through DisposeComponent.
        /// </summary>
        internal static object GetCurrentProcessInfo()
        {
            return Process.GetCurrentProcess();
        }

        internal static object GetProcessName(object process)
        {
            return ((Process)process).ProcessName;
        }

        internal static void SetProcessArguments(object startInfo, object arguments)
        {
            ((ProcessStartInfo)startInfo).Arguments = (string)arguments;
        }

        /// <summary>
        /// Process.Start can return null when no new process is created, such as when the shell
        /// hands a document to an application that is already running. Callers must not assume a
        /// Process comes back.
        /// </summary>
        internal static object StartProcess(object startInfo)
        {
            return Process.Start((ProcessStartInfo)startInfo);
        }

        internal static void DisposeComponent(object component)
        {
            ((Component)component).Dispose();
        }

        internal static void SaveUserConfig()
        {
            UserConfigHelper.SaveConfig();
        }

        /// <summary>
        /// Setting this to false inside a ShowCustomizationMenu handler stops the ribbon from
        /// showing its right-click customization menu.
        /// </summary>
        internal static void SetShowCustomizationMenu(object args, bool show)
        {
            ((RibbonCustomizationMenuEventArgs)args).ShowCustomizationMenu = show;
        }

        /// <summary>
        /// string.Concat treats null parts as empty, so a missing piece drops out of the result
        /// instead of throwing.
        /// </summary>
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Blocks the calling thread, so calling this on the UI thread freezes the window for that
        /// time. Zero only gives up the rest of the time slice, and negative values other than -1
        /// throw.
        /// </summary>
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        internal static object GetProblemMessage(object remind)
        {
            return ((Remind)remind).GetProblemMessage();
        }

        internal static object GetIrregularExpressText(object remind)
        {
            return ((Remind)remind).GetIrregularExpress();
        }

        internal static object SerializeUserInfo(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Serialize();
        }

        internal static DialogResult ShowXtraMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static bool IsControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        internal static object GetUserCompanyCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyCode;
        }

        internal static object GetUserCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Code;
        }

        internal static object ComputeMd5Hash(object text)
        {
            return SecretUtil.md5((string)text);
        }

        /// <summary>
        /// Null elements of the array count as empty strings, but a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        internal static object GetUserParameterValue(object userInfo, object key, object defaultValue)
        {
            return ((BaseUserInfo)userInfo).GetUserParameter((string)key, (string)defaultValue);
        }

        internal static object GetEnterBillForm()
        {
            return DRARELOR.WayBill.FrmEnterBill.GetInstance();
        }

        internal static object GetEnterImageBillForm()
        {
            return DRARELOR.WayBill.FrmEnterImageBill.GetInstance();
        }

        internal static object GetBigGoodsForm()
        {
            return DRARELOR.WayBill.FrmBigGoods.GetInstance();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// This is the run-time form of typeof: it turns a type handle back into its Type object.
        /// </summary>
        internal static Type GetTypeFromRuntimeHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Changes made to the control after BeginInit are applied together when the matching
        /// EndInit is called.
        /// </summary>
        internal static void BeginInitControl(object control)
        {
            ((ISupportInitialize)control).BeginInit();
        }

        internal static void SetRibbonApplicationDropDown(object ribbon, object dropDown)
        {
            ((RibbonControl)ribbon).ApplicationButtonDropDownControl = dropDown;
        }

        internal static void SetRibbonApplicationButtonText(object ribbon, object text)
        {
            ((RibbonControl)ribbon).ApplicationButtonText = (string)text;
        }

        internal static object GetRibbonExpandCollapseItem(object ribbon)
        {
            return ((RibbonControl)ribbon).ExpandCollapseItem;
        }

        /// <summary>
        /// Each bar item needs an Id that is unique within its ribbon. MaxItemId, set through
        /// SetRibbonMaxItemId, must stay above every Id in use so newly created items do not reuse
        /// one.
        /// </summary>
        internal static void SetBarItemId(object item, int id)
        {
            ((BarItem)item).Id = id;
        }

        /// <summary>
        /// Images and LargeImages take an untyped image source, so no cast is made here. ImageIndex
        /// and LargeImageIndex on the items refer into these lists.
        /// </summary>
        internal static void SetRibbonImages(object ribbon, object images)
        {
            ((RibbonControl)ribbon).Images = images;
        }

        internal static object GetRibbonItems(object ribbon)
        {
            return ((RibbonControl)ribbon).Items;
        }

        internal static void AddBarItemsRange(object items, object range)
        {
            ((BarItems)items).AddRange((BarItem[])range);
        }

        internal static void SetRibbonLargeImages(object ribbon, object images)
        {
            ((RibbonControl)ribbon).LargeImages = images;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void SetRibbonMaxItemId(object ribbon, int maxItemId)
        {
            ((RibbonControl)ribbon).MaxItemId = maxItemId;
        }

        internal static object GetRibbonPageHeaderItemLinks(object ribbon)
        {
            return ((RibbonControl)ribbon).PageHeaderItemLinks;
        }

        /// <summary>
        /// When beginGroup is true, the ribbon draws a separator before the new link. Returns the
        /// link that was created for the item.
        /// </summary>
        internal static object AddBarItemLink(object links, object item, bool beginGroup)
        {
            return ((BarItemLinkCollection)links).Add((BarItem)item, beginGroup);
        }

        internal static object GetRibbonPages(object ribbon)
        {
            return ((RibbonControl)ribbon).Pages;
        }

        internal static void AddRibbonPagesRange(object pages, object range)
        {
            ((RibbonPageCollection)pages).AddRange((RibbonPage[])range);
        }

        internal static object GetRibbonRepositoryItems(object ribbon)
        {
            return ((RibbonControl)ribbon).RepositoryItems;
        }

        internal static void AddRepositoryItemsRange(object items, object range)
        {
            ((RepositoryItemCollection)items).AddRange((RepositoryItem[])range);
        }

        internal static void SetRibbonStyle(object ribbon, RibbonControlStyle style)
        {
            ((RibbonControl)ribbon).RibbonStyle = style;
        }

        internal static void SetRibbonShowPageHeadersMode(object ribbon, ShowPageHeadersMode mode)
        {
            ((RibbonControl)ribbon).ShowPageHeadersMode = mode;
        }

        internal static void SetRibbonShowToolbarCustomizeItem(object ribbon, bool show)
        {
            ((RibbonControl)ribbon).ShowToolbarCustomizeItem = show;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetRibbonStatusBar(object ribbon, object statusBar)
        {
            ((RibbonControl)ribbon).StatusBar = (RibbonStatusBar)statusBar;
        }

        internal static void SetQuickAccessShowCustomizeItem(object toolbar, bool show)
        {
            ((RibbonQuickAccessToolbar)toolbar).ShowCustomizeItem = show;
        }

        /// <summary>
        /// The handler is added, not replaced, so calling this twice runs the handler twice for
        /// each menu request.
        /// </summary>
        internal static void AddShowCustomizationMenuHandler(object ribbon, object handler)
        {
            ((RibbonControl)ribbon).ShowCustomizationMenu += (RibbonCustomizationMenuEventHandler)handler;
        }

        internal static object GetPopupMenuItemLinks(object menu)
        {
            return ((PopupMenuBase)menu).ItemLinks;
        }

        internal static void SetPopupMenuName(object menu, object name)
        {
            ((PopupMenuBase)menu).Name = (string)name;
        }

        internal static void SetPopupMenuRibbon(object menu, object ribbon)
        {
            ((PopupMenuBase)menu).Ribbon = (RibbonControl)ribbon;
        }

        internal static void SetBarItemImageIndex(object item, int imageIndex)
        {
            ((BarItem)item).ImageIndex = imageIndex;
        }

        internal static void SetBarItemName(object item, object name)
        {
            ((BarItem)item).Name = (string)name;
        }

        internal static void AddBarItemClickHandler(object item, object handler)
        {
            ((BarItem)item).ItemClick += (ItemClickEventHandler)handler;
        }

        internal static void SetImageCollectionSize(object images, Size size)
        {
            ((ImageCollection)images).ImageSize = size;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has this name. That null casts
        /// through SetImageCollectionStream without error.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        /// <summary>
        /// Loads the images stored in a serialized image stream, usually one read with
        /// GetResourceObject. Keys are then given to them by index with SetImageKeyName.
        /// </summary>
        internal static void SetImageCollectionStream(object images, object stream)
        {
            ((ImageCollection)images).ImageStream = (ImageCollectionStreamer)stream;
        }

        internal static object GetImageCollectionImages(object images)
        {
            return ((ImageCollection)images).Images;
        }

        /// <summary>
        /// The index must refer to an image that is already in the collection, so the stream has to
        /// be loaded first.
        /// </summary>
        internal static void SetImageKeyName(object images, int index, object keyName)
        {
            ((DevExpress.Utils.Images)images).SetKeyName(index, (string)keyName);
        }

        internal static void SetGalleryItemGroupCaption(object group, object caption)
        {
            ((GalleryItemGroup)group).Caption = (string)caption;
        }

        internal static object GetGalleryBarItemGallery(object item)
        {
            return ((RibbonGalleryBarItem)item).Gallery;
        }

        internal static object GetGalleryGroups(object gallery)
        {
            return ((BaseGallery)gallery).Groups;
        }

        internal static void AddGalleryItemGroupsRange(object groups, object range)
        {
            ((GalleryItemGroupCollection)groups).AddRange((GalleryItemGroup[])range);
        }

        internal static void SetBarItemLargeImageIndex(object item, int imageIndex)
        {
            ((BarItem)item).LargeImageIndex = imageIndex;
        }

        /// <summary>
        /// The repository item decides which editor the bar item shows. It is normally also added
        /// to the ribbon's RepositoryItems so the ribbon owns it.
        /// </summary>
        internal static void SetBarEditItemEdit(object item, object edit)
        {
            ((BarEditItem)item).Edit = (RepositoryItem)edit;
        }

        internal static void SetBarItemWidth(object item, int width)
        {
            ((BarItem)item).Width = width;
        }

        internal static void SetBarItemTag(object item, object tag)
        {
            ((BarItem)item).Tag = tag;
        }

        /// <summary>
        /// When false, the item shows its editor's value but the user cannot open the editor in
        /// place.
        /// </summary>
        internal static void SetBarEditItemCanOpenEdit(object item, bool canOpenEdit)
        {
            ((BarEditItem)item).CanOpenEdit = canOpenEdit;
        }

        internal static void SetToolTipItemText(object toolTipItem, object text)
        {
            ((ToolTipItem)toolTipItem).Text = (string)text;
        }

        internal static object GetSuperToolTipItems(object superToolTip)
        {
            return ((SuperToolTip)superToolTip).Items;
        }

        /// <summary>
        /// Returns the index at which the tooltip item was added. Items appear in the order they
        /// are added.
        /// </summary>
        internal static int AddToolTipItem(object items, object item)
        {
            return ((ToolTipItemCollection)items).Add((BaseToolTipItem)item);
        }

        internal static void SetBarItemSuperTip(object item, object superTip)
        {
            ((BarItem)item).SuperTip = (SuperToolTip)superTip;
        }
    }
}
