// Stand-in for the CxFlatUI flat WinForms controls, written from the scan client's calls:
// each control is the plain System.Windows.Forms control it draws, with the members the code sets and reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CxFlatUI
{
    public enum ButtonType { Default, Primary, Success, Info, Warning, Waring, Danger, Stroke, Customized, Customize, Custom, High, Ellipse, Assist, Square, Normal, Main, Light, Clean, Blue }

    public enum Orientation { Horizontal, Vertical }

    public class CxFlatTextBox : TextBox
    {
        /// <summary>Placeholder text (not drawn by the stand-in).</summary>
        public string Hint { get; set; }
        public AutoCompleteMode AutoCompletedMode { get => AutoCompleteMode; set => AutoCompleteMode = value; }
        public object DataSource { get; set; }
    }

    public class CxFlatTextArea : TextBox
    {
        public CxFlatTextArea() { Multiline = true; }
        public string Hint { get; set; }
    }

    /// <summary>Text box whose suggestions are the values of BindingMaps (key = code, value = shown text).</summary>
    public class CxAutoCompleteTextBox : TextBox
    {
        private Dictionary<string, string> _maps;

        /// <summary>The designer gives it a transparent background (it is drawn flat over its panel).</summary>
        public CxAutoCompleteTextBox() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        public string Hint { get; set; }
        public AutoCompleteMode AutoCompletedMode { get => AutoCompleteMode; set => AutoCompleteMode = value; }
        public object DataSource { get; set; }
        public string SplitString { get; set; }
        public int CustomHeight { get; set; }
        public int CustomLeft { get; set; }
        public int MaxScrollHeight { get; set; }
        public int MinScrollHeight { get; set; }
        public int MinWidth { get; set; }

        public Dictionary<string, string> BindingMaps
        {
            get => _maps;
            set
            {
                _maps = value;
                var source = new AutoCompleteStringCollection();
                if (value != null) source.AddRange(value.Values.ToArray());
                AutoCompleteCustomSource = source;
                AutoCompleteSource = AutoCompleteSource.CustomSource;
                if (AutoCompleteMode == AutoCompleteMode.None) AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
        }
    }

    public class CxFlatCheckBox : CheckBox { }

    public class CxFlatComboBox : ComboBox { }

    public class CxFlatSwitch : CheckBox { }

    public class CxFlatTabControl : TabControl
    {
        public Color ThemeColor { get; set; }
        public Color TabRightColor { get; set; }
    }
}

namespace CxFlatUI.Controls
{
    public class CxFlatButton : Button
    {
        public CxFlatUI.ButtonType ButtonType { get; set; }
        public Color CustomizedColor { get => BackColor; set { if (!value.IsEmpty) BackColor = value; } }
        public Color TextColor { get => ForeColor; set => ForeColor = value; }
        public int Radius { get; set; }
    }

    public class CXListView : ListView
    {
        /// <summary>Sets a column to width tenths of an equal share of the list's width, plus value pixels.</summary>
        public void SetLvColumnWidth(ColumnHeader column, int width, int value = 0)
        {
            double share = (double)Width / Columns.Count;
            column.Width = Convert.ToInt32(share * width / 10) + value;
        }
    }

    public class CXTrackBar : ProgressBar
    {
        public int L_Minimum { get => Minimum; set => Minimum = value; }
        public int L_Maximum { get => Maximum; set => Maximum = value; }
        public int L_Value { get => Value; set => Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public CxFlatUI.Orientation L_Orientation { get; set; }
        public Color L_BarColor { get; set; }
        public Color L_SliderColor { get; set; }
        public int L_BarSize { get; set; }
        public bool L_IsRound { get; set; }
    }

    /// <summary>Signal lamp: one bar per colour of LampColor.</summary>
    public class CXSignalLamp : Control
    {
        private Color[] _colors = new Color[0];

        public bool IsShowBorder { get; set; }

        public Color[] LampColor { get => _colors; set { _colors = value ?? new Color[0]; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_colors.Length == 0) return;
            var w = Width / _colors.Length;
            for (var i = 0; i < _colors.Length; i++)
            {
                var h = Height * (i + 1) / _colors.Length;
                using (var b = new SolidBrush(_colors[i])) e.Graphics.FillRectangle(b, i * w + 1, Height - h, w - 2, h);
            }
        }
    }
}
