// Stand-in for DevExpress XtraBars (BarManager, Bar, bar items, links, PopupMenu), written from this code's calls:
// each bar becomes a WinForms ToolStrip (MenuStrip for the main menu, StatusStrip for the status bar) in its dock control,
// each item link a ToolStrip item; clicking one raises ItemClick with e.Item, and Caption/Enabled/Visibility follow the item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16, DropDownKeyTip = 32, ButtonStyle = 64 }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemBorderStyle { Default, None, Single, Lowered, Raised }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command shown by its links on bars, menus and ribbon groups.</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility;
        private Image glyph, largeGlyph;
        private string hint;
        private SuperToolTip superTip;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        public event ItemClickEventHandler ItemDoubleClick;

        public BarItem() { }
        public BarItem(BarManager manager) { manager?.Items.Add(this); }
        public BarItem(BarManager manager, string caption) : this(manager) { Caption = caption; }

        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; internal set; }
        public string Name { get; set; } = "";
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public string ShortcutKeyDisplayString { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public int LargeWidth { get; set; }
        public int Width { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemBorderStyle Border { get; set; }
        public bool AllowRightClickInMenu { get; set; } = true;
        public bool CausesValidation { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject ItemAppearance { get { return Appearance; } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemLinkCollection Links { get; } = new BarItemLinkCollection(null);
        public object CategoryGuid { get; set; }
        public BarManagerCategory Category { get; set; }
        public string AccessibleName { get; set; }
        public bool IsLocked { get { return false; } }

        public string Caption { get { return caption; } set { caption = value ?? ""; UpdateViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateViews(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; UpdateViews(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; UpdateViews(); } }
        public string Hint { get { return hint; } set { hint = value; UpdateViews(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; UpdateViews(); } }

        /// <summary>Raises ItemClick (on the item and its manager or ribbon) as a click on the link does.</summary>
        public void PerformClick() { PerformClick(Links.Count > 0 ? Links[0] : null); }

        public virtual void PerformClick(BarItemLink link)
        {
            if (!enabled) return;
            var e = new ItemClickEventArgs(this, link);
            object sender = (object)Ribbon ?? Manager ?? (object)this;
            ItemPress?.Invoke(sender, e);
            ItemClick?.Invoke(sender, e);
            Manager?.RaiseItemClick(e);
            Ribbon?.RaiseItemClick(e);
        }

        public void Refresh() { UpdateViews(); }
        public void Reset() { }

        /// <summary>A ToolStrip item showing this item (menu style inside menus and drop-downs).</summary>
        internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
        {
            ToolStripItem v = inMenu ? new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => PerformClick(link);
            return Register(v, link, large);
        }

        protected ToolStripItem Register(ToolStripItem v, BarItemLink link, bool large)
        {
            v.Tag = link;
            if (large) v.TextImageRelation = TextImageRelation.ImageAboveText;
            Views.Add(v);
            v.Disposed += (s, e) => Views.Remove(v);
            ApplyTo(v);
            return v;
        }

        protected virtual void ApplyTo(ToolStripItem v)
        {
            var link = v.Tag as BarItemLink;
            bool large = v.TextImageRelation == TextImageRelation.ImageAboveText;
            v.Text = link != null && !string.IsNullOrEmpty(link.Caption) ? link.Caption : caption;
            v.Image = large ? (largeGlyph ?? glyph ?? ImageOptions.LargeImage ?? ImageOptions.Image) : (glyph ?? ImageOptions.Image);
            v.DisplayStyle = v.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            v.Enabled = enabled;
            v.Available = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing && (link == null || link.Visible);
            v.ToolTipText = !string.IsNullOrEmpty(hint) ? hint : superTip?.ToString();
            if (v is ToolStripMenuItem mi && !string.IsNullOrEmpty(ShortcutKeyDisplayString)) mi.ShortcutKeyDisplayString = ShortcutKeyDisplayString;
        }

        /// <summary>Shows the item's state on its views, each on its bar's thread (a change may come from another thread).</summary>
        protected void UpdateViews()
        {
            foreach (var v in Views.ToArray())
            {
                Control bar = v.Owner;
                if (bar != null && bar.IsHandleCreated && bar.InvokeRequired) bar.BeginInvoke(() => ApplyTo(v));
                else ApplyTo(v);
            }
        }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
    }

    public class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Keys key1, Keys key2) { Key = key1; }
        public Keys Key { get; }
        public static BarShortcut Empty { get { return new BarShortcut(); } }
    }

    public class BarManagerCategory
    {
        public BarManagerCategory() { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
    }

    public class BarBaseButtonItem : BarItem
    {
        private bool down;
        public event ItemClickEventHandler DownChanged;
        public BarButtonStyle ButtonStyle { get; set; }
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
        public bool Down
        {
            get { return down; }
            set
            {
                if (down == value) return;
                down = value;
                UpdateViews();
                DownChanged?.Invoke(Manager ?? (object)this, new ItemClickEventArgs(this, null));
            }
        }

        protected override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            if (v is ToolStripButton b) b.Checked = down;
            if (v is ToolStripMenuItem m) m.Checked = down;
        }

        public override void PerformClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = AllowAllUp || !Down || GroupIndex == 0 ? !Down : Down;
            base.PerformClick(link);
        }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base() { Caption = caption; manager?.Items.Add(this); }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public Control DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool RememberLastCommand { get; set; }
        public bool DropDownEnabled { get; set; } = true;
        public bool AllowDrawArrow { get; set; }
        public bool CloseRadialMenuOnItemClick { get; set; } = true;
        public int MinSize { get; set; }
    }

    public class BarLargeButtonItem : BarButtonItem
    {
        public int CaptionAlignment { get; set; }
        public int MinSize2 { get; set; }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        public BarCheckItem() { ButtonStyle = BarButtonStyle.Check; AllowAllUp = true; }
        public BarCheckItem(BarManager manager) : this() { manager?.Items.Add(this); }
        public BarCheckItem(BarManager manager, bool isChecked) : this(manager) { Checked = isChecked; }
        public event ItemClickEventHandler CheckedChanged { add { DownChanged += value; } remove { DownChanged -= value; } }
        public bool Checked { get { return Down; } set { Down = value; } }
        public bool BindableChecked { get { return Down; } set { Down = value; } }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        public CheckStyles CheckStyle { get; set; }
    }

    public enum CheckBoxVisibility { None, BeforeText, AfterText }
    public enum CheckStyles { Standard, Radio }

    public class BarToggleSwitchItem : BarCheckItem { }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public DevExpress.Utils.VertAlignment VertAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public bool AllowHtmlText { get; set; }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
        {
            var v = new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring };
            v.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            v.Click += (s, e) => PerformClick(link);
            return Register(v, link, large);
        }
    }

    public class BarHeaderItem : BarStaticItem { }

    /// <summary>An editor on a bar: a text or combo box holding EditValue.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private RepositoryItem edit;

        public BarEditItem() { }
        public BarEditItem(BarManager manager, RepositoryItem edit) { Edit = edit; manager?.Items.Add(this); }

        public event EventHandler EditValueChanged;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        public RepositoryItem Edit { get { return edit; } set { edit = value; } }
        public int EditWidth { get; set; }
        public int EditHeight { get; set; }
        public new int Width { get; set; } = 100;
        public bool CanOpenEdit { get; set; } = true;
        public bool AutoFillWidth { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var v in Views)
                {
                    if (v is ToolStripControlHost h && h.Control is CheckBox box) box.Checked = value is bool on && on;
                    else if (v.Text != Convert.ToString(value)) v.Text = Convert.ToString(value);
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                edit?.RaiseEditValueChanged(this);
            }
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
        {
            ToolStripItem v;
            if (edit is RepositoryItemComboBox cb)
            {
                var c = new ToolStripComboBox { Width = Math.Max(40, EditWidth > 0 ? EditWidth : Width) };
                foreach (var i in cb.Items) c.Items.Add(i);
                c.SelectedIndexChanged += (s, e) => EditValue = c.SelectedItem;
                v = c;
            }
            else if (edit is RepositoryItemCheckEdit)
            {
                // a check box holding a bool, its caption beside it (not AutoSize: Mono sizes that for the default font, too low
                // for the bar's, and then draws no caption)
                var box = new CheckBox { Text = Caption, BackColor = Color.Transparent, Checked = editValue is bool on && on };
                box.CheckedChanged += (s, e) => EditValue = box.Checked;
                return Register(new ToolStripControlHost(box), link, false);
            }
            else
            {
                var t = new ToolStripTextBox { Width = Math.Max(40, EditWidth > 0 ? EditWidth : Width) };
                v = t;
            }
            v.TextChanged += (s, e) => { if (v.Text != Convert.ToString(editValue)) EditValue = v.Text; };
            Register(v, link, false);
            v.Text = Convert.ToString(editValue);
            return v;
        }

        protected override void ApplyTo(ToolStripItem v)
        {
            v.Enabled = Enabled;
            v.Available = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
            v.ToolTipText = Caption;
        }
    }

    /// <summary>A container item with its drop-down menu's appearance.</summary>
    public class BarCustomContainerItem : BarItem
    {
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
    }

    /// <summary>Appearances of a container item's drop-down menu.</summary>
    public class MenuAppearance
    {
        public AppearanceObject MenuBar { get; } = new AppearanceObject();
    }

    /// <summary>An item that holds links to other items: a drop-down or sub-menu.</summary>
    public class BarLinkContainerItem : BarCustomContainerItem
    {
        public BarLinkContainerItem()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public MenuDrawing MenuDrawing { get; set; }
        public bool ShowNavigationHeader { get; set; }

        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
        {
            ToolStripDropDownItem v = inMenu ? new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownOpening += (s, e) =>
            {
                Popup?.Invoke(this, EventArgs.Empty);
                v.DropDownItems.Clear();
                BarManager.FillItems(v.DropDownItems, ItemLinks, true, false);
            };
            v.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            v.DropDownItems.Add(new ToolStripMenuItem(""));
            return Register(v, link, large);
        }
    }

    public enum MenuDrawing { Default, Office2000, Office2003 }

    public class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
        public BarSubItem(BarManager manager, string caption, BarItem[] items) : this(manager, caption) { AddItems(items); }
    }

    public class BarListItem : BarItem
    {
        public StringCollection Strings { get; } = new StringCollection();
        public int DataIndex { get; set; } = -1;
        public event ListItemClickEventHandler ListItemClick;
    }

    public class StringCollection : List<string>
    {
        public void AddRange(string[] items) { base.AddRange(items); }
    }

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(int index) { Index = index; }
        public int Index { get; }
    }

    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class BarDockingMenuItem : BarLinkContainerItem { }
    public class BarButtonGroup : BarLinkContainerItem { public int ButtonGroupsLayout { get; set; } }
    public class BarMdiChildrenListItem : BarLinkContainerItem { }
    public class BarToolbarsListItem : BarLinkContainerItem { }
    public class SkinBarSubItem : BarSubItem { }

    public class RibbonGalleryBarItem : BarItem
    {
        public Ribbon.RibbonGalleryItemGallery Gallery { get; } = new Ribbon.RibbonGalleryItemGallery();
        public event Ribbon.GalleryItemClickEventHandler GalleryItemClick;
    }

    /// <summary>One appearance of an item on a bar or menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkCollection Links { get; internal set; }
        public object Data { get; set; }
        public string KeyTip { get; set; }
        public Image Glyph { get; set; }
        public bool UserDefine { get; set; }
        public BarItemLinkCollection OwnerCollection { get { return Links; } }
        public void Focus() { }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        internal Action Changed;

        internal BarItemLinkCollection(object owner) { Owner = owner; }

        public object Owner { get; }
        public int Count { get { return links.Count; } }
        public BarItemLink this[int index] { get { return links[index]; } }

        public BarItemLink Add(BarItem item) { return Add(item, false); }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup) { Links = this };
            links.Add(link);
            item.Links.AddInfo(link);
            Changed?.Invoke();
            return link;
        }

        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip) { return Add(item, beginGroup); }
        public BarItemLink Add(BarItem item, string keyTip) { return Add(item, false); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItemLink Insert(int index, BarItem item) { var l = new BarItemLink(item, false) { Links = this }; links.Insert(Math.Min(index, links.Count), l); Changed?.Invoke(); return l; }
        public void Remove(BarItemLink link) { links.Remove(link); Changed?.Invoke(); }
        public void Remove(BarItem item) { links.RemoveAll(l => l.Item == item); Changed?.Invoke(); }
        public void RemoveAt(int index) { links.RemoveAt(index); Changed?.Invoke(); }
        public void Clear() { links.Clear(); Changed?.Invoke(); }
        public bool Contains(BarItem item) { return links.Exists(l => l.Item == item); }
        public int IndexOf(BarItemLink link) { return links.IndexOf(link); }

        internal void AddInfo(BarItemLink link) { if (Owner == null) links.Add(link); }

        public IEnumerator<BarItemLink> GetEnumerator() { return links.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return links.GetEnumerator(); }
    }

    public class BarItemLinkReadOnlyCollection : BarItemLinkCollection
    {
        internal BarItemLinkReadOnlyCollection(object owner) : base(owner) { }
    }

    /// <summary>How the designer lists a bar's links: item, begin-group and caption.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) : this(item, beginGroup) { }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup) : this(item, beginGroup) { Caption = caption; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(item, beginGroup) { Caption = caption; Visible = visible; Width = width; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
            : this(userDefine, item, caption, beginGroup, mostRecentlyUsed, visible, width, glyph, paintStyle) { }
        public LinkPersistInfo(BarItem item, bool beginGroup, bool mostRecentlyUsed) : this(item, beginGroup) { }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public string Caption { get; }
        public bool Visible { get; } = true;
        public int Width { get; }
        public BarItemPaintStyle PaintStyle { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }

        public new void Add(LinkPersistInfo info)
        {
            base.Add(info);
            var l = links.Add(info.Item, info.BeginGroup);
            l.Caption = string.IsNullOrEmpty(info.Caption) ? null : info.Caption;
            l.Visible = info.Visible;
            l.PaintStyle = info.PaintStyle;
        }

        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
    }

    public class BarOptions
    {
        public bool UseWholeRow { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool AllowDelete { get; set; }
        public bool AllowRename { get; set; }
        public bool AllowCollapse { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool Hidden { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
    }

    /// <summary>A toolbar, main menu or status bar of a BarManager.</summary>
    public class Bar : Component
    {
        private bool visible = true;

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed = () => Manager?.RebuildBar(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public Bar(BarManager manager) : this() { manager?.Bars.Add(this); }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int Offset { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public StateAppearances BarAppearance { get; } = new StateAppearances();
        public bool IsMainMenu { get { return Manager != null && Manager.MainMenu == this; } }
        public bool IsStatusBar { get { return Manager != null && Manager.StatusBar == this; } }
        internal ToolStrip Strip { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Strip != null) { Strip.Visible = value; (Strip.Parent as BarDockControl)?.Arrange(); } }
        }

        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
        public void ApplyDockRowCol() { }
        public void DockInfo() { }
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class Bars : List<Bar>
    {
        private readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public new void Add(Bar bar) { bar.Manager = manager; base.Add(bar); manager.RebuildBar(bar); }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public Bar this[string name] { get { return Find(b => b.BarName == name); } }
    }

    public class BarItems : List<BarItem>
    {
        private readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public new void Add(BarItem item) { item.Manager = manager; base.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] { get { return Find(i => i.Name == name); } }
        public BarItem FindById(int id) { return Find(i => i.Id == id); }
    }

    public class BarManagerCategoryCollection : List<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] items) { base.AddRange(items); }
    }

    /// <summary>A control at a form edge that holds the bars docked there.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { TabStop = false; SetStyle(ControlStyles.Selectable, false); }
        public BarManager Manager { get; set; }
        public UserLookAndFeel2 LookAndFeel { get; } = new UserLookAndFeel2();
        public BarDockStyle DockStyle { get { return Dock == System.Windows.Forms.DockStyle.Bottom ? BarDockStyle.Bottom : Dock == System.Windows.Forms.DockStyle.Left ? BarDockStyle.Left : Dock == System.Windows.Forms.DockStyle.Right ? BarDockStyle.Right : BarDockStyle.Top; } }

        internal void Arrange()
        {
            int h = 0, w = 0;
            foreach (Control c in Controls) if (!(c.Tag is Bar b) || b.Visible) { h += c.Height; w += c.Width; }
            if (Dock == System.Windows.Forms.DockStyle.Left || Dock == System.Windows.Forms.DockStyle.Right) Width = Controls.Count == 0 ? 0 : Math.Max(24, w);
            else Height = h;
        }

        /// <summary>A dock control docked after its manager built the bars takes the bars of its edge.</summary>
        protected override void OnDockChanged(EventArgs e) { base.OnDockChanged(e); Manager?.ForceInitialize(); }
    }

    public class UserLookAndFeel2 : DevExpress.LookAndFeel.UserLookAndFeel { }

    public class StandaloneBarDockControl : BarDockControl
    {
        public bool AutoSize2 { get; set; }
        public bool IsVertical { get; set; }
    }

    public class BarController : Component
    {
        public BarController() { }
        public BarController(IContainer container) { container?.Add(this); }
    }

    /// <summary>Holds the bars and items of a form; builds their ToolStrips once initialised.</summary>
    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private Control form;
        private bool initializing, built;
        private int maxItemId;

        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); DockControls = new Helpers.Docking.BarDockControls(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        public event EventHandler HighlightedLinkChanged;

        public Bars Bars { get; }
        public BarItems Items { get; }
        public Helpers.Docking.BarDockControls DockControls { get; }
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public object DockManager { get; set; }
        public BarController Controller { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public bool ShowShortcutInScreenTips { get; set; } = true;
        public bool CloseButtonAffectAllTabs { get; set; }
        public bool TransparentEditors { get; set; }
        public bool UseAltKeyForMenu { get; set; } = true;
        public ToolTipController ToolTipController { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public Control Form { get { return form; } set { form = value; if (!initializing) Build(); } }

        public int MaxItemId { get { return maxItemId; } set { maxItemId = value; } }
        public int GetNewItemId() { return ++maxItemId; }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Build(); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ForceInitialize() { Build(); }
        public void ForceLinkCreate() { Build(); }
        public void SetPopupContextMenu(Control control, PopupMenu menu) { if (control != null && menu != null) control.ContextMenuStrip = menu.CreateMenu(); }

        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); ItemPress?.Invoke(this, e); }

        internal void RebuildBar(Bar bar)
        {
            if (!built || initializing) return;
            if (bar.Strip == null) { Build(); return; }
            bar.Strip.Items.Clear();
            FillItems(bar.Strip.Items, bar.ItemLinks, bar.IsMainMenu, false);
        }

        /// <summary>Makes a strip per bar and puts it in the dock control of its edge (or the form).</summary>
        private void Build()
        {
            if (form == null || initializing) return;
            built = true;
            foreach (var bar in Bars)
            {
                if (bar.Strip != null) { bar.Strip.Parent?.Controls.Remove(bar.Strip); bar.Strip.Dispose(); bar.Strip = null; }
                ToolStrip strip = bar.IsMainMenu ? new MenuStrip() : bar.IsStatusBar ? new StatusStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                strip.Text = bar.Text;
                strip.Tag = bar;
                if (bar.BarAppearance.Normal.Options.UseFont) strip.Font = bar.BarAppearance.Normal.Font;
                if (bar.BarAppearance.Normal.Options.UseForeColor) strip.ForeColor = bar.BarAppearance.Normal.ForeColor;
                strip.Visible = bar.Visible;
                strip.Dock = DockStyle.Top;
                FillItems(strip.Items, bar.ItemLinks, bar.IsMainMenu, false);
                bar.Strip = strip;
                Control host = bar.StandaloneBarDockControl ?? FindDock(bar.DockStyle);
                if (host != null)
                {
                    host.Controls.Add(strip);
                    strip.BringToFront();
                    (host as BarDockControl)?.Arrange();
                }
                else
                {
                    strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                    form.Controls.Add(strip);
                }
            }
            foreach (var d in DockControls) d.Arrange();
        }

        private BarDockControl FindDock(BarDockStyle style)
        {
            DockStyle want = style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            foreach (var d in DockControls) if (d.Dock == want && !(d is StandaloneBarDockControl)) return d;
            return null;
        }

        internal static void FillItems(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool inMenu, bool large)
        {
            foreach (var link in links)
            {
                if (link.Item == null) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(link, inMenu, large));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var b in Bars) b.Strip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The menu base: its item links, name and ribbon.</summary>
    public class PopupMenuBase : Component
    {
        public Ribbon.RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; protected set; }
    }

    /// <summary>A context menu of item links.</summary>
    public class PopupMenu : PopupMenuBase, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu() { ItemLinks = new BarItemLinkCollection(this); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public event CancelEventHandler BeforePopup;

        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; }
        public MenuDrawing MenuDrawing { get; set; }
        public bool Visible { get { return menu != null && menu.Visible; } }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }

        internal ContextMenuStrip CreateMenu()
        {
            var m = new ContextMenuStrip();
            m.Opening += (s, e) =>
            {
                m.Items.Clear();
                BarManager.FillItems(m.Items, ItemLinks, true, false);
                Popup?.Invoke(this, EventArgs.Empty);
                e.Cancel = m.Items.Count == 0;
            };
            m.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return m;
        }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            var b = new CancelEventArgs();
            BeforePopup?.Invoke(this, b);
            if (b.Cancel) return;
            HidePopup();
            menu = CreateMenu();
            menu.Show(screenPoint);
        }

        public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }
        public void HidePopup() { menu?.Close(); }
    }

    public class ApplicationMenu2 : PopupMenu { }
}

namespace DevExpress.XtraBars.Helpers
{
    public static class SkinHelper
    {
        public static void InitSkinGallery(object galleryItem) { }
        public static void InitSkinGallery(object galleryItem, bool useDefaultCustomSkins) { }
        public static void InitSkinPopupMenu(object menu) { }
    }
}

namespace DevExpress.XtraBars.Helpers.Docking
{
    public class BarDockControls : List<DevExpress.XtraBars.BarDockControl>
    {
        private readonly DevExpress.XtraBars.BarManager manager;
        internal BarDockControls(DevExpress.XtraBars.BarManager manager) { this.manager = manager; }
        public new int Add(DevExpress.XtraBars.BarDockControl c) { c.Manager = manager; base.Add(c); return Count - 1; }
        public void AddRange(DevExpress.XtraBars.BarDockControl[] cs) { foreach (var c in cs) Add(c); }
    }

}

namespace DevExpress.XtraBars.Controls
{
}

namespace DevExpress.XtraBars.Utils
{
}
