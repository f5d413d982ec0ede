// Stand-in for DevExpress XtraEditors base controls (BaseControl, LabelControl, SimpleButton, PanelControl, GroupControl,
// SplitContainerControl, XtraScrollableControl, progress and track bars), written from this code's calls: plain painted WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control, ISupportInitialize
    {
        private static readonly ToolTip sharedTip = new ToolTip();
        private string toolTip, toolTipTitle;
        private SuperToolTip superTip;

        public BaseControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public string ToolTip { get { return toolTip; } set { toolTip = value; UpdateTip(); } }
        public string ToolTipTitle { get { return toolTipTitle; } set { toolTipTitle = value; UpdateTip(); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; UpdateTip(); } }
        public ToolTipController ToolTipController { get; set; }
        public bool ShowToolTips { get; set; } = true;
        public bool AllowHtmlTextInToolTip { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public virtual BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { OnEndInit(); }
        protected virtual void OnEndInit() { }

        private void UpdateTip()
        {
            string text = !string.IsNullOrEmpty(toolTip) ? toolTip : superTip?.ToString();
            if (!string.IsNullOrEmpty(toolTipTitle) && !string.IsNullOrEmpty(text)) text = toolTipTitle + Environment.NewLine + text;
            sharedTip.SetToolTip(this, text);
            foreach (Control c in Controls) sharedTip.SetToolTip(c, text);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!string.IsNullOrEmpty(toolTip) || superTip != null) UpdateTip();
        }
    }

    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected virtual void ApplyAppearance()
        {
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont) Font = Appearance.Font;
            Invalidate();
        }
    }

    /// <summary>A text label painted with its Appearance (alignment, colours, font).</summary>
    public class LabelControl : BaseStyleControl
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.Transparent;
            base.AutoSize = true;
        }

        public event ChangingEventHandler EditValueChanging;

        public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; base.AutoSize = value != LabelAutoSizeMode.None; AdjustSize(); } }
        public bool AllowHtmlString { get; set; }
        public ContentAlignment ImageAlignToText { get; set; }
        public Image Image { get { return Appearance.Image; } set { Appearance.Image = value; Invalidate(); } }
        public LineOrientation LineOrientation { get; set; }
        public bool LineVisible { get; set; }

        public override bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; AdjustSize(); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); AdjustSize(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AdjustSize(); }
        protected override void ApplyAppearance() { base.ApplyAppearance(); AdjustSize(); }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
                return TextRenderer.MeasureText(Text ?? "", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak) + new Size(0, 2);
            return TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, Font) + new Size(0, 1);
        }

        private void AdjustSize()
        {
            if (!base.AutoSize || autoSizeMode == LabelAutoSizeMode.None) return;
            Size s = GetPreferredSize(Size.Empty);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) Height = s.Height;
            else if (autoSizeMode == LabelAutoSizeMode.Horizontal) Width = s.Width;
            else Size = s;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var flags = TextFormatFlags.WordBreak;
            var h = Appearance.TextOptions.HAlignment;
            if (h == Utils.HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (h == Utils.HorzAlignment.Far) flags |= TextFormatFlags.Right;
            var v = Appearance.TextOptions.VAlignment;
            if (v == Utils.VertAlignment.Center) flags |= TextFormatFlags.VerticalCenter;
            else if (v == Utils.VertAlignment.Bottom) flags |= TextFormatFlags.Bottom;
            TextRenderer.DrawText(e.Graphics, Text ?? "", Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }

    public enum LineOrientation { Default, Horizontal, Vertical }

    /// <summary>A push button painted as a WinForms button; raises Click on mouse or Space/Enter, sets the form's DialogResult.</summary>
    /// <summary>The button base: the form result it sets and its border style.</summary>
    public class BaseButton : BaseStyleControl
    {
        public DialogResult DialogResult { get; set; }
        public BorderStyles ButtonStyle { get; set; }
    }

    public class SimpleButton : BaseButton, IButtonControl
    {
        private bool pressed, hot, isDefault;

        public SimpleButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            Size = new Size(75, 23);
        }

        public Image Image { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AutoWidthInLayoutControl { get; set; }
        public ButtonImageOptions ImageOptions { get; } = new ButtonImageOptions();

        public void NotifyDefault(bool value) { isDefault = value; Invalidate(); }

        public void PerformClick()
        {
            if (CanSelect || Visible && Enabled) OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) { pressed = true; if (AllowFocus) Focus(); Invalidate(); } base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }
        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Enter || base.IsInputKey(keyData); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)) { e.Handled = true; PerformClick(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var state = !Enabled ? ButtonState.Inactive : pressed ? ButtonState.Pushed : ButtonState.Normal;
            ControlPaint.DrawButton(e.Graphics, ClientRectangle, state);
            if (hot && Enabled && !pressed) using (var p = new Pen(SystemColors.Highlight)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            Image img = Image ?? ImageOptions.Image;
            Rectangle text = ClientRectangle;
            if (img != null)
            {
                int x = string.IsNullOrEmpty(Text) ? (Width - img.Width) / 2 : 4;
                e.Graphics.DrawImage(img, x, (Height - img.Height) / 2, img.Width, img.Height);
                if (!string.IsNullOrEmpty(Text)) text = new Rectangle(x + img.Width, 0, Width - x - img.Width, Height);
            }
            TextRenderer.DrawText(e.Graphics, Text ?? "", Font, text, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
            else if (isDefault) using (var p = new Pen(Color.Black)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }

    public class ButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageLocation Location { get; set; }
    }

    /// <summary>A container painted with a simple border.</summary>
    public class PanelControl : BaseStyleControl
    {
        public PanelControl()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        public bool AutoScroll { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public Image ContentImage { get; set; }

        public override Rectangle DisplayRectangle
        {
            get
            {
                int b = BorderStyle == BorderStyles.NoBorder ? 0 : 2;
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X + b + Padding.Left, r.Y + b + Padding.Top + CaptionHeight, Math.Max(0, r.Width - 2 * b - Padding.Horizontal), Math.Max(0, r.Height - 2 * b - Padding.Vertical - CaptionHeight));
            }
        }

        protected virtual int CaptionHeight { get { return 0; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ContentImage != null) e.Graphics.DrawImage(ContentImage, ClientRectangle);
            if (BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A panel with a caption bar showing Text.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl()
        {
            AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public Locations CaptionLocation { get; set; }
        public HorzAlignment CaptionImageLocation { get; set; }

        protected override int CaptionHeight { get { return ShowCaption ? CaptionFont.Height + 6 : 0; } }

        private Font CaptionFont { get { return AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font; } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption) return;
            var r = new Rectangle(1, 1, Width - 2, CaptionHeight);
            using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, r);
            TextRenderer.DrawText(e.Graphics, Text ?? "", CaptionFont, new Rectangle(6, 1, Width - 8, CaptionHeight), AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public class SplitGroupPanel : Panel
    {
        public bool ShowCaption { get; set; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }

    /// <summary>Two panels with a movable splitter (Horizontal: side by side).</summary>
    public class SplitContainerControl : BaseControl
    {
        private readonly Splitter splitter = new Splitter();
        private bool horizontal = true;
        private int position = 100;
        private SplitPanelVisibility visibility;
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;

        public SplitContainerControl()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.Selectable, false);
            Panel2.Dock = DockStyle.Fill;
            Controls.Add(Panel2);
            Controls.Add(splitter);
            Controls.Add(Panel1);
            splitter.SplitterMoved += (s, e) => position = horizontal ? Panel1.Width : Panel1.Height;
            Arrange();
        }

        public event EventHandler SplitterPositionChanged;

        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel { Name = "Panel1" };
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel { Name = "Panel2" };
        public bool Horizontal { get { return horizontal; } set { horizontal = value; Arrange(); } }
        public int SplitterPosition { get { return position; } set { position = value; Arrange(); SplitterPositionChanged?.Invoke(this, EventArgs.Empty); } }
        public SplitPanelVisibility PanelVisibility { get { return visibility; } set { visibility = value; Arrange(); } }
        public SplitFixedPanel FixedPanel { get { return fixedPanel; } set { fixedPanel = value; Arrange(); } }
        public bool IsSplitterFixed { get { return !splitter.Enabled; } set { splitter.Enabled = !value; } }
        public bool Collapsed { get; set; }
        public SplitCollapsePanel CollapsePanel { get; set; }
        public bool ShowCaption { get; set; }

        /// <summary>Lays the panels out once created: a designer's ResumeLayout(false) leaves them unarranged under Mono.</summary>
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }

        private void Arrange()
        {
            Panel1.Dock = horizontal ? DockStyle.Left : DockStyle.Top;
            splitter.Dock = Panel1.Dock;
            if (fixedPanel == SplitFixedPanel.Panel2 && Width > 0)
            {
                if (horizontal) Panel1.Width = Math.Max(0, Width - position - splitter.Width); else Panel1.Height = Math.Max(0, Height - position - splitter.Height);
            }
            else if (horizontal) Panel1.Width = position; else Panel1.Height = position;
            Panel1.Visible = visibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = visibility != SplitPanelVisibility.Panel1;
            splitter.Visible = visibility == SplitPanelVisibility.Both;
            if (visibility == SplitPanelVisibility.Panel1) Panel1.Dock = DockStyle.Fill;
        }
    }

    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool FireScrollEventOnMouseWheel { get; set; }
    }

    public class XtraPanel : Panel { }

    public class ProgressBarControl : ProgressBar, ISupportInitialize
    {
        public ProgressBarControl() { Properties.PropertiesChanged += (s, e) => { Minimum = Properties.Minimum; Maximum = Properties.Maximum; Step = Properties.Step; }; }
        public Repository.RepositoryItemProgressBar Properties { get; } = new Repository.RepositoryItemProgressBar();
        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public object EditValue { get { return Value; } set { Position = Convert.ToInt32(value ?? 0); } }
        public void Increment(int value) { Position = Position + value; }
        public void BeginInit() { }
        public void EndInit() { Minimum = Properties.Minimum; Maximum = Properties.Maximum; Step = Properties.Step; }
    }

    public class MarqueeProgressBarControl : ProgressBar, ISupportInitialize
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }
        public Repository.RepositoryItemMarqueeProgressBar Properties { get; } = new Repository.RepositoryItemMarqueeProgressBar();
        public object EditValue { get; set; }
        public void BeginInit() { }
        public void EndInit() { MarqueeAnimationSpeed = Properties.MarqueeAnimationSpeed; }
    }

    public class TrackBarControl : TrackBar, ISupportInitialize
    {
        public Repository.RepositoryItemTrackBar Properties { get; } = new Repository.RepositoryItemTrackBar();
        public object EditValue { get { return Value; } set { Value = Convert.ToInt32(value ?? 0); } }
        public event EventHandler EditValueChanged;
        // from the ValueChanged event: Mono's track bar raises it on a drag or key without calling OnValueChanged
        public TrackBarControl() { ValueChanged += (s, e) => EditValueChanged?.Invoke(this, e); }
        public void BeginInit() { }
        public void EndInit()
        {
            Minimum = Properties.Minimum; Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            SmallChange = Properties.SmallChange; LargeChange = Properties.LargeChange;
        }
    }

    public class ZoomTrackBarControl : TrackBarControl
    {
        public new Repository.RepositoryItemZoomTrackBar Properties { get; } = new Repository.RepositoryItemZoomTrackBar();
        public new void EndInit()
        {
            Minimum = Properties.Minimum; Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            SmallChange = Properties.SmallChange; LargeChange = Properties.LargeChange;
        }
    }
}
