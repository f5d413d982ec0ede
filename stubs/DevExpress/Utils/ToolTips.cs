// Stand-in for DevExpress Utils tool tips (SuperToolTip, ToolTipController …) and ImageCollection, written from this code's calls:
// tips are shown through a WinForms ToolTip; with AllowHtmlText a <br> breaks the line, and a click on a shown tip goes to the control under it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipIconSize { Small, Large }

    public class BaseToolTipObject
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class BaseToolTipItem : BaseToolTipObject
    {
        public virtual string Text { get; set; } = "";
        public int LeftIndent { get; set; }
        public Image Image { get; set; }
        public bool AllowHtmlText { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public new int Add(BaseToolTipItem item) { base.Add(item); return Count - 1; }
        public void AddSeparator() { Add(new ToolTipSeparatorItem()); }
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public bool AllowHtmlText { get; set; }
        public int MaxWidth { get; set; }

        /// <summary>All item texts, one per line.</summary>
        public override string ToString()
        {
            var lines = new List<string>();
            foreach (var i in Items) if (!string.IsNullOrEmpty(i.Text)) lines.Add(i.Text);
            return string.Join(Environment.NewLine, lines);
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipIconType IconType { get; set; }
        public bool AutoHide { get; set; } = true;
        public bool ShowBeak { get; set; }
        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public bool Show { get; set; } = true;
        public int ToolTipIndent { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    public class ToolTipControllerEventArgsBase : EventArgs
    {
        public Control SelectedControl { get; protected set; }
        public object SelectedObject { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : ToolTipControllerEventArgsBase
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object obj, ToolTipControlInfo info, Point point)
        { SelectedControl = control; SelectedObject = obj; Info = info; ControlMousePosition = point; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Tool tips through a WinForms ToolTip: SetToolTip/SetTitle per control, ShowHint at a point or control.</summary>
    public class ToolTipController : Component, ISupportInitialize
    {
        private readonly ToolTip tip = new ToolTip();
        private readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();

        public ToolTipController()
        {
            // Mono's tip is a window of its own that would keep the click: hide it and give the click to the control under it.
            var window = typeof(ToolTip).GetField("tooltip_window", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(tip) as Control;
            if (window != null) window.MouseDown += (s, e) => ClickThrough(window, window.PointToScreen(e.Location));
        }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public static ToolTipController DefaultController { get; } = new ToolTipController();

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event EventHandler BeforeShow;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public int ReshowDelay { get { return tip.ReshowDelay; } set { tip.ReshowDelay = value; } }
        public bool Active { get { return tip.Active; } set { tip.Active = value; } }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipIconSize IconSize { get; set; }
        public ToolTipIconType IconType { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; }
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; }
        public bool Rounded { get; set; }
        public int RoundRadius { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool CloseOnClick { get; set; }
        public bool KeepWhileHovered { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
        public ToolTipControllerShowEventArgs CreateShowArgs() { return new ToolTipControllerShowEventArgs(); }

        public void SetToolTip(Control control, string text) { if (control != null) tip.SetToolTip(control, Lines(text)); }
        public string GetToolTip(Control control) { return control == null ? null : tip.GetToolTip(control); }
        public void SetTitle(Control control, string title) { if (control != null) titles[control] = title; }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { }
        public void SetSuperTip(Control control, SuperToolTip superTip) { SetToolTip(control, superTip?.ToString()); }
        public void SetAllowHtmlText(Control control, DefaultBoolean allow) { }

        public void ShowHint(string text) { ShowHint(text, null, Cursor.Position); }
        public void ShowHint(string text, Point location) { ShowHint(text, null, location); }

        public void ShowHint(string text, string title, Point screenPoint)
        {
            var owner = Form.ActiveForm;
            if (owner == null) return;
            tip.ToolTipTitle = title ?? "";
            shownOn = owner;
            tip.Show(Lines(text) ?? "", owner, owner.PointToClient(screenPoint), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }

        public void ShowHint(string text, string title, Control control, ToolTipLocation location)
        {
            if (control == null) return;
            tip.ToolTipTitle = title ?? "";
            shownOn = control;
            tip.Show(Lines(text) ?? "", control, 0, control.Height, AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }

        public void ShowHint(string text, Control control, ToolTipLocation location) { ShowHint(text, null, control, location); }

        public void ShowHint(ToolTipControllerShowEventArgs e)
        {
            BeforeShow?.Invoke(this, e);
            if (e.SelectedControl != null) ShowHint(e.ToolTip ?? e.SuperTip?.ToString(), e.Title, e.SelectedControl, e.ToolTipLocation);
            else ShowHint(e.ToolTip ?? e.SuperTip?.ToString(), e.Title, Cursor.Position);
        }

        public void ShowHint(ToolTipControllerShowEventArgs e, Control control)
        {
            BeforeShow?.Invoke(this, e);
            ShowHint(e.ToolTip ?? e.SuperTip?.ToString(), e.Title, control, e.ToolTipLocation);
        }

        public void ShowHint(ToolTipControllerShowEventArgs e, Point location)
        {
            BeforeShow?.Invoke(this, e);
            ShowHint(e.ToolTip ?? e.SuperTip?.ToString(), e.Title, location);
        }

        public void HideHint()
        {
            foreach (Form f in Application.OpenForms) tip.Hide(f);
        }

        /// <summary>Asks the handlers for the tip of the object under the mouse in a control and shows it.</summary>
        public void ShowActiveObjectInfo(Control control, Point point)
        {
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, point);
            GetActiveObjectInfo?.Invoke(this, e);
            if (e.Info != null) ShowHint(e.Info.Text, e.Info.Title, control.PointToScreen(point));
        }

        private Control shownOn;

        /// <summary>The text as shown: with AllowHtmlText its &lt;br&gt; tags (the only ones the code writes) break the line.</summary>
        private string Lines(string text) { return AllowHtmlText && text != null ? text.Replace("<br>", "\n") : text; }

        /// <summary>Hides the tip and clicks the control under the screen point in the shown tip's window.</summary>
        private void ClickThrough(Control window, Point screen)
        {
            tip.Hide(shownOn);
            Control target = shownOn?.FindForm() ?? shownOn, child;
            if (target == null || target.IsDisposed) return;
            while ((child = target.GetChildAtPoint(target.PointToClient(screen), GetChildAtPointSkip.Invisible | GetChildAtPointSkip.Disabled)) != null) target = child;
            var at = target.PointToClient(screen);
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (int msg in new[] { 0x201, 0x202 }) // WM_LBUTTONDOWN, WM_LBUTTONUP
                wndProc.Invoke(target, new object[] { Message.Create(target.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)((at.Y << 16) | (at.X & 0xFFFF))) });
        }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class ImageCollectionStreamer
    {
    }

    public class Images : List<Image>
    {
        public List<string> Keys { get; } = new List<string>();
        public void SetKeyName(int index, string name)
        {
            while (Keys.Count <= index) Keys.Add("");
            Keys[index] = name;
        }
    }

    /// <summary>A list of images (the designer's image stream has no pictures here).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Images Images { get; } = new Images();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public void AddImage(Image image) { Images.Add(image); }
    }
}

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager
    {
    }

    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public bool Checked { get; set; }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <summary>A WinForms context menu holding these items.</summary>
        public ContextMenuStrip ToContextMenu()
        {
            var m = new ContextMenuStrip();
            foreach (var i in Items)
            {
                if (!i.Visible) continue;
                if (i.BeginGroup && m.Items.Count > 0) m.Items.Add(new ToolStripSeparator());
                var item = i;
                var t = new ToolStripMenuItem(i.Caption, i.Image, (s, e) => item.PerformClick()) { Enabled = i.Enabled };
                m.Items.Add(t);
            }
            return m;
        }
    }
}
