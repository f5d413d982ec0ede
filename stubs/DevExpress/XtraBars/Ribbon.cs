// Stand-in for DevExpress XtraBars.Ribbon (RibbonForm, RibbonControl, pages, groups, status bar, gallery), written from this
// code's calls: the ribbon is a WinForms TabControl with one ToolStrip of large items per page, groups split by separators.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, Office2019, OfficeUniversal, TabletOffice }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonVisibility { Auto, Visible, Hidden }

    public class RibbonForm : XtraEditors.XtraForm
    {
        private RibbonControl ribbon;
        public RibbonControl Ribbon { get { return ribbon; } set { ribbon = value; } }
        public RibbonStatusBar StatusBar { get; set; }
        public bool AllowFormGlass { get; set; }
        public RibbonVisibility RibbonVisibility { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this); ItemLinks.Changed = () => Page?.Ribbon?.Rebuild(); }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public object Tag { get; set; }
        public Image Glyph { get; set; }
        public RibbonPage Page { get; internal set; }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonPageGroupItemsLayout ItemsLayout { get; set; }
        public event EventHandler CaptionButtonClick;
    }

    public enum RibbonPageGroupItemsLayout { Default, OneRow, TwoRows, ThreeRows }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        private readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public new void Add(RibbonPageGroup g) { g.Page = page; base.Add(g); page.Ribbon?.Rebuild(); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) { g.Page = page; base.Add(g); } page.Ribbon?.Rebuild(); }
        public RibbonPageGroup this[string text] { get { return Find(g => g.Text == text || g.Name == text); } }
    }

    public class RibbonPage : Component
    {
        private bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public object Tag { get; set; }
        public Image Image { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Ribbon?.Rebuild(); } }
        public RibbonPageGroupCollection Groups { get; }
        public RibbonControl Ribbon { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        private readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public new void Add(RibbonPage p) { p.Ribbon = ribbon; base.Add(p); ribbon.Rebuild(); }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) { p.Ribbon = ribbon; base.Add(p); } ribbon.Rebuild(); }
        public RibbonPage this[string text] { get { return Find(p => p.Text == text || p.Name == text); } }
    }

    public class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page) { Page = page; }
        public RibbonPage Page { get; }
    }

    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(PopupMenu menu, BarItemLink link) { CustomizationMenu = menu; Link = link; }
        public PopupMenu CustomizationMenu { get; }
        public BarItemLink Link { get; }
        public bool ShowCustomizationMenu { get; set; } = true;
        public object HitInfo { get; set; }
    }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar() { ItemLinks = new BarItemLinkCollection(this); }
        public BarItemLinkCollection ItemLinks { get; }
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public class RibbonMiniToolbar : Component, ISupportInitialize
    {
        public RibbonMiniToolbar() { ItemLinks = new BarItemLinkCollection(this); }
        public RibbonMiniToolbar(IContainer container) : this() { container?.Add(this); }
        public BarItemLinkCollection ItemLinks { get; }
        public Control ParentControl { get; set; }
        public int Alignment { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public void Show(Point p) { }
        public void Hide() { }
    }

    public class RibbonMiniToolbarCollection : List<RibbonMiniToolbar> { }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        public bool ShowRightPane { get; set; }
        public Control RightPaneControlContainer { get; set; }
        public Control BottomPaneControlContainer { get; set; }
    }

    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
    }

    public class GalleryItemCollection : List<GalleryItem>
    {
        public void AddRange(GalleryItem[] items) { base.AddRange(items); }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryItemGroupCollection : List<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) { base.AddRange(groups); }
    }

    /// <summary>A gallery: its groups of items.</summary>
    public class BaseGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
    }

    public class RibbonGalleryItemGallery : BaseGallery
    {
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public bool AllowHoverImages { get; set; }
        public bool ShowItemText { get; set; }
        public object Images { get; set; }
        public object HoverImages { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event GalleryItemClickEventHandler ItemClick;
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    /// <summary>The ribbon: a tab per visible page, each holding one ToolStrip with its groups' items.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private bool initializing;
        private RibbonPage selectedPage;
        private bool minimized;
        private TabPage shownPage;   // the page a click on its header shows below a minimised ribbon

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            Items = new RibbonBarItems(this);
            PageHeaderItemLinks = new BarItemLinkCollection(this);
            Dock = DockStyle.Top;
            Height = 110;
            Controls.Add(tabs);
            tabs.Selecting += (s, e) =>
            {
                var page = e.TabPage?.Tag as RibbonPage;
                if (page == null || building) return;
                var args = new RibbonPageChangingEventArgs(page);
                SelectedPageChanging?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (building) return;
                selectedPage = tabs.SelectedTab?.Tag as RibbonPage;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
                Height = FullHeight;
            };
            tabs.MouseClick += (s, e) =>
            {
                if (!minimized) return;
                shownPage = shownPage == tabs.SelectedTab ? null : tabs.SelectedTab;
                Height = FullHeight;
            };
            ExpandCollapseItem = new BarButtonItem();
        }

        /// <summary>The page headers, plus (unless minimised) the selected page, as tall as its items need when they wrap.</summary>
        private int FullHeight
        {
            get
            {
                int header = tabs.ItemSize.Height + 6;
                if (minimized && shownPage == null) return header;
                var strip = tabs.SelectedTab != null && tabs.SelectedTab.Controls.Count > 0 ? tabs.SelectedTab.Controls[0] as ToolStrip : null;
                int body = strip == null ? 0 : strip.GetPreferredSize(new Size(Math.Max(tabs.DisplayRectangle.Width - 24, 100), 0)).Height;
                int chrome = Math.Max(header, tabs.Height - tabs.DisplayRectangle.Height);
                return chrome + Math.Max(80, body + 6);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (!building && Height != FullHeight) Height = FullHeight;
        }

        private bool building;

        public event ItemClickEventHandler ItemClick;
        public event RibbonPageChangingEventHandler SelectedPageChanging;
        public event EventHandler SelectedPageChanged;
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;
        public event EventHandler ApplicationButtonClick;

        public RibbonPageCollection Pages { get; }
        public RibbonBarItems Items { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonMiniToolbarCollection MiniToolbars { get; } = new RibbonMiniToolbarCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarItem ExpandCollapseItem { get; }
        public BarItem SearchEditItem { get; } = new BarButtonItem();
        public int MaxItemId { get; set; }
        public string ApplicationButtonText { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public Image ApplicationIcon { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool ShowApplicationButton { get; set; } = true;
        public bool ShowExpandCollapseButton { get; set; } = true;
        public bool ShowCategoryInCaption { get; set; } = true;
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool AutoSizeItems { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public BarManager Manager { get { return null; } }
        public bool Minimized { get { return minimized; } set { minimized = value; shownPage = null; Height = FullHeight; } }

        public RibbonPage SelectedPage
        {
            get { return selectedPage ?? (Pages.Count > 0 ? Pages[0] : null); }
            set
            {
                selectedPage = value;
                foreach (TabPage t in tabs.TabPages) if (t.Tag == value) tabs.SelectedTab = t;
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }
        public void ForceInitialize() { Rebuild(); }
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }

        internal void Rebuild()
        {
            if (initializing) return;
            building = true;
            try
            {
                var current = SelectedPage;
                foreach (TabPage t in tabs.TabPages) foreach (Control c in t.Controls) c.Dispose();
                tabs.TabPages.Clear();
                foreach (var page in Pages)
                {
                    if (!page.Visible) continue;
                    var tab = new TabPage(page.Text) { Tag = page };
                    var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32), LayoutStyle = ToolStripLayoutStyle.Flow };
                    strip.ItemClicked += (s, e) => { if (shownPage != null) { shownPage = null; Height = FullHeight; } };
                    foreach (var group in page.Groups)
                    {
                        if (!group.Visible) continue;
                        if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                        BarManager.FillItems(strip.Items, group.ItemLinks, false, true);
                    }
                    tab.Controls.Add(strip);
                    tabs.TabPages.Add(tab);
                    if (page == current) tabs.SelectedTab = tab;
                }
            }
            finally { building = false; }
            Height = FullHeight;
        }
    }

    public class RibbonBarItems : List<BarItem>
    {
        private readonly RibbonControl ribbon;
        internal RibbonBarItems(RibbonControl ribbon) { this.ribbon = ribbon; }
        public new void Add(BarItem item) { item.Ribbon = ribbon; base.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] { get { return Find(i => i.Name == name); } }
        public BarItem FindById(int id) { return Find(i => i.Id == id); }
    }

    /// <summary>The ribbon form's status bar: a StatusStrip of its item links.</summary>
    public class RibbonStatusBar : Control
    {
        private readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        private RibbonControl ribbon;

        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed = Rebuild;
            Dock = DockStyle.Bottom;
            Height = 24;
            Controls.Add(strip);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get { return ribbon; } set { ribbon = value; if (value != null) value.StatusBar = this; } }

        private void Rebuild()
        {
            strip.Items.Clear();
            BarManager.FillItems(strip.Items, ItemLinks, false, false);
        }
    }

    public class BackstageViewControl : Control { }

    public class RadialMenu : PopupMenu
    {
        public RadialMenu() { }
        public RadialMenu(BarManager manager) : base(manager) { }
        public bool AutoExpand { get; set; }
        public Color MenuColor { get; set; }
        public int InnerRadius { get; set; }
        public bool CollapseOnOuterMouseClick { get; set; } = true;
        public void ShowPopup(Point p, bool expanded) { ShowPopup(p); }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
}
