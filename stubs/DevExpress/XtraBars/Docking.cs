// Stand-in for DevExpress XtraBars.Docking (DockManager, DockPanel) and XtraBars.Alerter (AlertControl), written from this
// code's calls: dock panels are WinForms panels docked to the form's edges; an alert is a small window at the screen's corner.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = System.Windows.Forms.DockStyle.Fill; }
    }

    public class AutoHideContainer : Panel
    {
        public new DockStyle Dock { get { return base.Dock; } set { base.Dock = value; } }
    }

    public class AutoHideContainerCollection : List<AutoHideContainer>
    {
        public void AddRange(AutoHideContainer[] cs) { base.AddRange(cs); }
    }

    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
    }

    /// <summary>A panel with a caption docked to a form edge; its ControlContainer holds the content.</summary>
    public class DockPanel : Panel
    {
        private DockingStyle dock = DockingStyle.Left;
        private DockVisibility visibility;
        private readonly Label caption = new Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };

        public DockPanel()
        {
            ControlContainer = new ControlContainer();
            Controls.Add(ControlContainer);
            Controls.Add(caption);
            base.Dock = System.Windows.Forms.DockStyle.Left;
        }

        /// <summary>A container the designer adds takes the place of the default one.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer c && c != ControlContainer)
            {
                var old = ControlContainer;
                ControlContainer = c;
                if (old != null && old.Controls.Count == 0) { Controls.Remove(old); old.Dispose(); }
                caption.SendToBack();
            }
        }

        public DockPanel(DockManager manager, DockingStyle dock) : this() { DockManager = manager; Dock = dock; }

        public event EventHandler ClosingPanel;
        public event EventHandler ClosedPanel;
        public event EventHandler VisibilityChanged;

        public Guid ID { get; set; } = Guid.NewGuid();
        public DockManager DockManager { get; internal set; }
        public ControlContainer ControlContainer { get; private set; }
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanel SavedParent { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public bool FloatVertical { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Image Image { get; set; }
        public string Hint { get; set; }
        public int Index { get; set; }
        public string Header { get; set; }
        public string TabText { get; set; }
        public string Tooltip { get; set; }

        public override string Text { get { return base.Text; } set { base.Text = value; caption.Text = value; } }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom :
                    value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill :
                    value == DockingStyle.Left ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.None;
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Visible = value != DockVisibility.Hidden; VisibilityChanged?.Invoke(this, EventArgs.Empty); }
        }

        private int hiddenWidth = -1;

        /// <summary>Shows an auto-hidden panel by widening its container; HideSliding narrows it again.</summary>
        public void ShowSliding()
        {
            Visible = true;
            if (Parent is AutoHideContainer c && hiddenWidth < 0)
            {
                hiddenWidth = c.Width;
                c.Width = Math.Max(c.Width, OriginalSize.Width > 0 ? OriginalSize.Width : 200);
                c.BringToFront();
            }
            BringToFront();
        }

        public void HideSliding()
        {
            if (Parent is AutoHideContainer c && hiddenWidth >= 0) { c.Width = hiddenWidth; hiddenWidth = -1; }
        }
        public new void Show() { Visibility = DockVisibility.Visible; }
        public new void Hide() { Visibility = DockVisibility.Hidden; }
        public void Close() { ClosingPanel?.Invoke(this, EventArgs.Empty); Visibility = DockVisibility.Hidden; ClosedPanel?.Invoke(this, EventArgs.Empty); }
        public void DockTo(DockingStyle style) { Dock = style; }
        public void MakeFloat() { }
        public void Restore() { Show(); }
    }

    public class DockPanelCollection : List<DockPanel>
    {
        internal Action<DockPanel> Added;
        public new void Add(DockPanel p) { base.Add(p); Added?.Invoke(p); }
        public void AddRange(DockPanel[] ps) { foreach (var p in ps) Add(p); }
        public DockPanel this[string name] { get { return Find(p => p.Name == name || p.Text == name); } }
    }

    public class DockingOptions
    {
        public bool ShowCaptionImage { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool HideImmediatelyOnAutoHide { get; set; }
        public bool AllowDockToCenter { get; set; }
    }

    public class DockManager : Component, ISupportInitialize
    {
        private ContainerControl form;

        public DockManager() { RootPanels.Added = Attach; }
        public DockManager(IContainer container) : this() { container?.Add(this); }

        public event EventHandler ActivePanelChanged;
        public event EventHandler ClosingPanel;

        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public DockPanelCollection Panels { get; } = new DockPanelCollection();
        public AutoHideContainerCollection AutoHideContainers { get; } = new AutoHideContainerCollection();
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public Helpers.StringUniqueCollection TopZIndexControls { get; } = new Helpers.StringUniqueCollection();
        public object Images { get; set; }
        public BarAndDockingController Controller { get; set; }
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public DockPanel ActivePanel { get; set; }

        public ContainerControl Form
        {
            get { return form; }
            set { form = value; foreach (var p in RootPanels) Attach(p); }
        }

        public void BeginInit() { }
        public void EndInit() { foreach (var p in RootPanels) Attach(p); }

        public DockPanel AddPanel(DockingStyle dock)
        {
            var p = new DockPanel(this, dock) { Size = new Size(200, 200) };
            RootPanels.Add(p);
            return p;
        }

        public void RemovePanel(DockPanel panel) { RootPanels.Remove(panel); Panels.Remove(panel); panel.Parent?.Controls.Remove(panel); }

        private void Attach(DockPanel p)
        {
            p.DockManager = this;
            if (!Panels.Contains(p)) Panels.Add(p);
            if (form != null && p.Parent == null) form.Controls.Add(p);
        }
    }

    public class BarAndDockingController : Component
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    public class StringUniqueCollection : List<string>
    {
        public void AddRange(string[] items) { foreach (var i in items) if (!Contains(i)) Add(i); }
    }
}

namespace DevExpress.XtraBars
{
    public class BarAndDockingController : Docking.BarAndDockingController { }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum AlertFormDisplaySpeed { Slow, Moderate, Fast }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public AlertInfo(string caption, string text, Image image) : this(caption, text) { Image = image; }
        public AlertInfo(string caption, string text, string hotTrackedText) : this(caption, text) { HotTrackedText = hotTrackedText; }
        public AlertInfo(string caption, string text, string hotTrackedText, Image image) : this(caption, text, image) { HotTrackedText = hotTrackedText; }
        public AlertInfo(string caption, string text, string hotTrackedText, Image image, object tag) : this(caption, text, hotTrackedText, image) { Tag = tag; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public string HotTrackedText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info, Form alertForm) { Info = info; AlertForm = alertForm; }
        public AlertInfo Info { get; }
        public Form AlertForm { get; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public class AlertFormClosingEventArgs : EventArgs
    {
        public AlertFormClosingEventArgs(Form form) { AlertForm = form; }
        public Form AlertForm { get; }
    }

    public delegate void AlertFormClosingEventHandler(object sender, AlertFormClosingEventArgs e);

    public class AlertButtonCollection : List<object> { }

    /// <summary>Shows alerts as small windows at the bottom-right of the screen that close after AutoFormDelay.</summary>
    public class AlertControl : Component, ISupportInitialize
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }

        public event AlertClickEventHandler AlertClick;
        public event AlertFormClosingEventHandler FormClosing;
        public event EventHandler BeforeFormShow;

        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public AlertFormShowingEffect ShowingEffect { get { return FormShowingEffect; } set { FormShowingEffect = value; } }
        public AlertFormShowingEffect AlertFormShowingEffect { get { return FormShowingEffect; } set { FormShowingEffect = value; } }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; }
        public int AutoFormDelay { get; set; } = 7000;
        public bool AutoHeight { get; set; }
        public bool ShowPinButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowToolTips { get; set; } = true;
        public bool AllowHtmlText { get; set; }
        public int FormMaxCount { get; set; }
        public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotTrackedText { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public List<Form> AlertFormList { get; } = new List<Form>();

        public void BeginInit() { }
        public void EndInit() { }
        public void Show(Form owner, string caption, string text) { Show(owner, new AlertInfo(caption, text)); }
        public void Show(Form owner, string caption, string text, Image image) { Show(owner, new AlertInfo(caption, text, image)); }
        public void Show(Form owner, string caption, string text, string hotTrackedText) { Show(owner, new AlertInfo(caption, text, hotTrackedText)); }
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image) { Show(owner, new AlertInfo(caption, text, hotTrackedText, image)); }
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag) { Show(owner, new AlertInfo(caption, text, hotTrackedText, image, tag)); }

        public void Show(Form owner, AlertInfo info)
        {
            if (owner != null && owner.InvokeRequired) { owner.BeginInvoke(() => Show(owner, info)); return; }
            BeforeFormShow?.Invoke(this, EventArgs.Empty);
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual,
                Size = new Size(300, 120), Text = info.Caption ?? ""
            };
            var label = new Label { Dock = DockStyle.Fill, Text = info.Text ?? "", Padding = new Padding(6), Cursor = Cursors.Hand };
            if (AppearanceText.Options.UseFont) label.Font = AppearanceText.Font;
            form.Controls.Add(label);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int offset = AlertFormList.Count * (form.Height + 4);
            form.Location = FormLocation == AlertFormLocation.TopLeft ? new Point(area.Left, area.Top + offset) : FormLocation == AlertFormLocation.TopRight ? new Point(area.Right - form.Width, area.Top + offset)
                : FormLocation == AlertFormLocation.BottomLeft ? new Point(area.Left, area.Bottom - form.Height - offset) : new Point(area.Right - form.Width, area.Bottom - form.Height - offset);
            label.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info, form));
            var timer = new Timer { Interval = Math.Max(500, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Stop(); form.Close(); };
            form.FormClosed += (s, e) => { timer.Dispose(); AlertFormList.Remove(form); FormClosing?.Invoke(this, new AlertFormClosingEventArgs(form)); };
            AlertFormList.Add(form);
            form.Show();
            timer.Start();
        }
    }
}
