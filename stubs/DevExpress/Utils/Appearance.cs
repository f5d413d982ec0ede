// Stand-in for DevExpress Utils appearance types (AppearanceObject, TextOptions, alignments, formats), written from this code's calls.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum DefaultBoolean { True, False, Default }
    public delegate void Action1<T>(T obj);
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public HotkeyPrefix HotkeyPrefix { get; set; }

        /// <summary>WinForms content alignment for these options.</summary>
        public ContentAlignment ToContentAlignment()
        {
            int col = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    public enum HotkeyPrefix { None, Show, Hide }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class AppearanceObject : IDisposable
    {
        private Font font;
        private Color foreColor = Color.Empty, backColor = Color.Empty;

        public static Font DefaultFont { get; set; } = new Font("Tahoma", 8.25F);

        public event EventHandler Changed;

        public AppearanceObject() : this(new AppearanceOptions()) { }
        protected AppearanceObject(AppearanceOptions options) { Options = options; }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; } = new TextOptions();

        public Font Font { get { return font ?? DefaultFont; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }

        public Brush GetForeBrush(object cache = null) { return new SolidBrush(foreColor.IsEmpty ? Color.Black : foreColor); }
        public Brush GetBackBrush(object cache = null) { return new SolidBrush(backColor.IsEmpty ? Color.White : backColor); }
        public Font GetFont() { return Font; }

        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap == WordWrap.NoWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var b = GetForeBrush())
            using (var f = GetStringFormat()) cache.Graphics.DrawString(text ?? "", Font, b, bounds, f);
        }

        public void DrawBackground(Drawing.GraphicsCache cache, Rectangle bounds)
        {
            using (var b = GetBackBrush()) cache.Graphics.FillRectangle(b, bounds);
        }

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            font = source.font; foreColor = source.foreColor; backColor = source.backColor; BorderColor = source.BorderColor;
            TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.WordWrap = source.TextOptions.WordWrap;
            OnChanged();
        }

        public void Reset() { font = null; foreColor = backColor = Color.Empty; OnChanged(); }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public void Dispose() { }
    }

    public class AppearanceObjectEx : AppearanceObject
    {
        public AppearanceObjectEx() : base(new AppearanceOptionsEx()) { }
        public new AppearanceOptionsEx Options { get { return (AppearanceOptionsEx)base.Options; } }
        public AppearanceOptionsEx OptionsEx { get { return Options; } }
    }

    public class AppearanceOptionsEx : AppearanceOptions
    {
        public bool HighPriority { get; set; }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }

        /// <summary>Formats a value by FormatString ("{0:...}" or a plain .NET format).</summary>
        public string GetDisplayText(object val)
        {
            if (val == null || val == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(val);
            try
            {
                if (FormatString.Contains("{")) return string.Format(FormatString, val);
                var f = val as IFormattable;
                if (f == null && FormatType == FormatType.DateTime && val is string && DateTime.TryParse((string)val, out DateTime d)) f = d;
                if (f == null && FormatType == FormatType.Numeric && val is string && decimal.TryParse((string)val, out decimal m)) f = m;
                return f != null ? f.ToString(FormatString, null) : Convert.ToString(val);
            }
            catch (FormatException)
            {
                return Convert.ToString(val);
            }
        }
    }

    public class PointFloat
    {
        public PointFloat() { }
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public struct KeyShortcut
    {
        public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; }
        public static KeyShortcut Empty { get { return new KeyShortcut(System.Windows.Forms.Keys.None); } }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(System.Windows.Forms.PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        public Brush GetSolidBrush(Color c) { return new SolidBrush(c); }
        public Pen GetPen(Color c) { return new Pen(c); }
        public Font GetFont(Font f, FontStyle style) { return new Font(f, style); }
        public void FillRectangle(Brush b, Rectangle r) { Graphics.FillRectangle(b, r); }
        public void FillRectangle(Color c, Rectangle r) { using (var b = new SolidBrush(c)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen p, Rectangle r) { Graphics.DrawRectangle(p, r); }
        public void DrawString(string s, Font f, Brush b, Rectangle r, StringFormat fmt) { Graphics.DrawString(s, f, b, r, fmt); }
        public void DrawString(string s, Font f, Brush b, RectangleF r, StringFormat fmt) { Graphics.DrawString(s, f, b, r, fmt); }
        public void DrawImage(Image i, Rectangle r) { Graphics.DrawImage(i, r); }
        public void DrawImage(Image i, int x, int y) { Graphics.DrawImage(i, x, y); }
        public void Dispose() { }
    }

    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache?.Graphics; } }
        public ObjectState State { get; set; }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }

    public class HeaderObjectInfoArgs : StyleObjectInfoArgs
    {
        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
        public System.Collections.Generic.List<object> InnerElements { get; } = new System.Collections.Generic.List<object>();
    }

    public class IndicatorObjectInfoArgs : StyleObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public string DisplayString { get { return DisplayText; } set { DisplayText = value; } }
        public int ImageIndex { get; set; } = -1;
        public bool IsRowIndicator { get; set; }
    }

    public class GraphicsInfoArgs : ObjectInfoArgs
    {
    }

    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e) { }
    }
}
