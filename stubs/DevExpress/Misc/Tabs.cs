// Stand-in for DevExpress XtraTab (XtraTabControl, XtraTabPage) and XtraTabbedMdi (XtraTabbedMdiManager), written from this
// code's calls: a WinForms TabControl; the MDI manager shows a tab per MDI child above the client area and activates it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }
    public enum TabButtonShowMode { Default, Always, Never, WhenNeeded }
    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabPageImagePosition { Near, Far, Center }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }
        internal XtraTabControl Owner { get; set; }
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; Owner?.SyncVisibility(this); } }
        public Image Image { get; set; }
        public DefaultBoolean ShowCloseButton { get; set; }
        public int TabPageWidth { get; set; }
        public string Tooltip { get; set; }
        public string TooltipTitle { get; set; }
        public ToolTipIconType TooltipIconType { get; set; }
        public PageAppearance Appearance { get; } = new PageAppearance();
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>The pages of an XtraTabControl, hidden ones included.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> All = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return All.Count; } }
        public XtraTabPage this[int index] { get { return All[index]; } }
        public XtraTabPage Add() { return Add(""); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page) { page.Owner = owner; All.Add(page); owner.SyncVisibility(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page) { page.Owner = owner; All.Insert(index, page); owner.SyncVisibility(page); }
        public void Remove(XtraTabPage page) { All.Remove(page); owner.BaseTabPages.Remove(page); }
        public void RemoveAt(int index) { Remove(All[index]); }
        public void Clear() { All.Clear(); owner.BaseTabPages.Clear(); }
        public bool Contains(XtraTabPage page) { return All.Contains(page); }
        public int IndexOf(XtraTabPage page) { return All.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return All.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return All.GetEnumerator(); }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage lastPage;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            base.Selecting += (s, e) =>
            {
                var args = new TabPageChangingEventArgs(lastPage, e.TabPage as XtraTabPage);
                SelectedPageChanging?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            base.SelectedIndexChanged += (s, e) =>
            {
                var prev = lastPage;
                lastPage = SelectedTabPage;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, lastPage));
            };
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;

        public new XtraTabPageCollection TabPages { get; }
        internal TabPageCollection BaseTabPages { get { return base.TabPages; } }
        public TabHeaderLocation HeaderLocation { get; set; }
        public TabOrientation HeaderOrientation { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public DefaultBoolean MultiLine2 { get; set; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public int TabPageWidth { get; set; }
        public object Images { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return base.SelectedTab as XtraTabPage; }
            set { if (value != null && base.TabPages.Contains(value)) base.SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            var info = new XtraTabHitInfo();
            for (int i = 0; i < base.TabPages.Count; i++)
                if (GetTabRect(i).Contains(point)) { info.HitTest = XtraTabHitTest.PageHeader; info.Page = base.TabPages[i] as XtraTabPage; return info; }
            info.HitTest = SelectedTab != null && SelectedTab.Bounds.Contains(point) ? XtraTabHitTest.PageClient : XtraTabHitTest.None;
            info.Page = SelectedTabPage;
            return info;
        }

        internal void SyncVisibility(XtraTabPage page)
        {
            bool shown = base.TabPages.Contains(page);
            if (page.PageVisible && !shown)
            {
                int at = 0;
                foreach (var p in TabPages.All) { if (p == page) break; if (base.TabPages.Contains(p)) at++; }
                base.TabPages.Insert(Math.Min(at, base.TabPages.Count), page);
            }
            else if (!page.PageVisible && shown) base.TabPages.Remove(page);
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageHeaderButtons, PageClient }

    public class XtraTabHitInfo
    {
        public XtraTabHitTest HitTest { get; set; }
        public XtraTabPage Page { get; set; }
        public bool IsValid { get { return HitTest != XtraTabHitTest.None; } }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabHitInfo
    {
        public XtraTabHitTest HitTest { get; set; }
        public XtraMdiTabPage Page { get; set; }
    }

    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form child) { MdiChild = child; }
        public Form MdiChild { get; }
        public string Text { get { return MdiChild.Text; } set { MdiChild.Text = value; } }
        public Image Image { get; set; }
        public DefaultBoolean ShowCloseButton { get; set; }
        public object Tag { get; set; }
        public DevExpress.XtraTab.PageAppearance Appearance { get; } = new DevExpress.XtraTab.PageAppearance();
    }

    public class XtraMdiTabPageCollection : List<XtraMdiTabPage>
    {
        public XtraMdiTabPage this[Form child] { get { return Find(p => p.MdiChild == child); } }
    }

    public class MdiTabPageEventArgs : EventArgs
    {
        public MdiTabPageEventArgs(XtraMdiTabPage page) { Page = page; }
        public XtraMdiTabPage Page { get; }
    }

    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    public class MdiTabPageCancelEventArgs : MdiTabPageEventArgs
    {
        public MdiTabPageCancelEventArgs(XtraMdiTabPage page) : base(page) { }
        public bool Cancel { get; set; }
    }

    /// <summary>Shows the parent's MDI children as tabs: a tab strip at the top of the client area, the active child maximized.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form mdiParent;
        private TabControl strip;
        private bool syncing;

        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler SelectedPageChanged;
        public event MdiTabPageEventHandler PageAdded;
        public event MdiTabPageEventHandler PageRemoved;
        public event EventHandler PageClosing;

        public XtraMdiTabPageCollection Pages { get; } = new XtraMdiTabPageCollection();
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public DevExpress.XtraTab.TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public DevExpress.XtraTab.TabButtons HeaderButtons { get; set; }
        public DevExpress.XtraTab.TabHeaderLocation HeaderLocation { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.XtraTab.PageAppearance AppearancePage { get; } = new DevExpress.XtraTab.PageAppearance();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public object Images { get; set; }
        public bool UseFormIconAsPageImage { get; set; }
        public bool SetNextMdiChildMode { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowToolTips { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
        public XtraMdiTabPage SelectedPage
        {
            get { var c = mdiParent?.ActiveMdiChild; return c == null ? null : Pages[c]; }
            set { if (value != null) value.MdiChild.Activate(); }
        }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent == value) return;
                if (mdiParent != null) mdiParent.MdiChildActivate -= OnMdiChildActivate;
                mdiParent = value;
                if (value == null) return;
                strip = new TabControl { Dock = DockStyle.Top, Height = 24 };
                strip.SelectedIndexChanged += (s, e) =>
                {
                    if (syncing || strip.SelectedIndex < 0 || strip.SelectedIndex >= Pages.Count) return;
                    Pages[strip.SelectedIndex].MdiChild.Activate();
                };
                strip.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
                strip.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
                value.Controls.Add(strip);
                strip.BringToFront();
                value.MdiChildActivate += OnMdiChildActivate;
            }
        }

        /// <summary>Which tab a point (in the tab strip's coordinates) falls on.</summary>
        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            var info = new XtraTabHitInfo();
            if (strip == null) return info;
            for (int i = 0; i < strip.TabCount && i < Pages.Count; i++)
                if (strip.GetTabRect(i).Contains(point)) { info.HitTest = XtraTabHitTest.PageHeader; info.Page = Pages[i]; return info; }
            return info;
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            var child = mdiParent.ActiveMdiChild;
            if (child != null && Pages[child] == null)
            {
                var page = new XtraMdiTabPage(child);
                Pages.Add(page);
                child.FormClosed += (s, a) => RemovePage(page);
                child.TextChanged += (s, a) => Sync();
                if (child.WindowState != FormWindowState.Maximized) child.WindowState = FormWindowState.Maximized;
                PageAdded?.Invoke(this, new MdiTabPageEventArgs(page));
            }
            Sync();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RemovePage(XtraMdiTabPage page)
        {
            Pages.Remove(page);
            Sync();
            PageRemoved?.Invoke(this, new MdiTabPageEventArgs(page));
        }

        private void Sync()
        {
            if (strip == null) return;
            syncing = true;
            try
            {
                while (strip.TabPages.Count > Pages.Count) strip.TabPages.RemoveAt(strip.TabPages.Count - 1);
                for (int i = 0; i < Pages.Count; i++)
                {
                    if (i >= strip.TabPages.Count) strip.TabPages.Add(new TabPage());
                    strip.TabPages[i].Text = Pages[i].Text;
                }
                var sel = SelectedPage;
                if (sel != null) strip.SelectedIndex = Pages.IndexOf(sel);
                strip.Visible = Pages.Count > 0;
                strip.BringToFront();
            }
            finally { syncing = false; }
        }
    }
}
