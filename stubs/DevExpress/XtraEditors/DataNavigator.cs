// Stand-in for DevExpress XtraEditors.DataNavigator and its navigator buttons, written from this code's calls (016's
// PageCtrl pager): a strip of push buttons, the built-in ones and the custom ones, that raises ButtonClick with the button.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A navigator button: shown or not, enabled or not, its hint and tag.</summary>
    public class NavigatorButtonBase
    {
        private bool visible = true, enabled = true;
        internal Button View;
        internal Action Changed;

        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; if (View != null) View.Enabled = value; } }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public NavigatorButtonType ButtonType { get; internal set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class NavigatorCustomButton : NavigatorButtonBase
    {
        public NavigatorCustomButton() { ButtonType = NavigatorButtonType.Custom; }
        public NavigatorCustomButton(int index, int imageIndex, bool enabled, bool visible, string hint, object tag) : this()
        {
            Index = index;
            ImageIndex = imageIndex;
            Enabled = enabled;
            Visible = visible;
            Hint = hint;
            Tag = tag;
        }
        public int Index { get; set; }
    }

    public class NavigatorCustomButtons : List<NavigatorCustomButton>
    {
        internal Action Changed;
        public new void AddRange(IEnumerable<NavigatorCustomButton> buttons) { base.AddRange(buttons); Changed?.Invoke(); }
        public new void Add(NavigatorCustomButton button) { base.Add(button); Changed?.Invoke(); }
    }

    /// <summary>The navigator's built-in buttons, in their order on the strip, and its custom buttons.</summary>
    public class DataNavigatorButtons
    {
        internal DataNavigatorButtons()
        {
            First = Make(NavigatorButtonType.First); PrevPage = Make(NavigatorButtonType.PrevPage); Prev = Make(NavigatorButtonType.Prev);
            Next = Make(NavigatorButtonType.Next); NextPage = Make(NavigatorButtonType.NextPage); Last = Make(NavigatorButtonType.Last);
            Append = Make(NavigatorButtonType.Append); Remove = Make(NavigatorButtonType.Remove); Edit = Make(NavigatorButtonType.Edit);
            EndEdit = Make(NavigatorButtonType.EndEdit); CancelEdit = Make(NavigatorButtonType.CancelEdit);
        }

        private static NavigatorButtonBase Make(NavigatorButtonType type) { return new NavigatorButtonBase { ButtonType = type }; }

        public NavigatorButtonBase First { get; }
        public NavigatorButtonBase PrevPage { get; }
        public NavigatorButtonBase Prev { get; }
        public NavigatorButtonBase Next { get; }
        public NavigatorButtonBase NextPage { get; }
        public NavigatorButtonBase Last { get; }
        public NavigatorButtonBase Append { get; }
        public NavigatorButtonBase Remove { get; }
        public NavigatorButtonBase Edit { get; }
        public NavigatorButtonBase EndEdit { get; }
        public NavigatorButtonBase CancelEdit { get; }
        public NavigatorCustomButtons CustomButtons { get; } = new NavigatorCustomButtons();

        internal IEnumerable<NavigatorButtonBase> All()
        {
            yield return First; yield return PrevPage; yield return Prev; yield return Next; yield return NextPage; yield return Last;
            yield return Append; yield return Remove; yield return Edit; yield return EndEdit; yield return CancelEdit;
            foreach (var b in CustomButtons) yield return b;
        }
    }

    public class DataNavigator : Control
    {
        // Marks of the built-in buttons (First .. CancelEdit); a custom button shows the mark of its image index.
        private static readonly string[] Marks = { "|<", "<<", "<", ">", ">>", ">|", "+", "-", "...", "v", "x" };
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        private readonly ToolTip tips = new ToolTip();

        public DataNavigator()
        {
            Buttons = new DataNavigatorButtons();
            Buttons.CustomButtons.Changed = Rebuild;
            foreach (var b in Buttons.All()) b.Changed = Rebuild;
            Controls.Add(strip);
        }

        public DataNavigatorButtons Buttons { get; }
        public NavigatorCustomButtons CustomButtons { get { return Buttons.CustomButtons; } }
        public object DataSource { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick;

        protected override void OnCreateControl() { base.OnCreateControl(); Rebuild(); }

        private void Rebuild()
        {
            foreach (var b in Buttons.CustomButtons) b.Changed = Rebuild;
            strip.Controls.Clear();
            foreach (var b in Buttons.All())
            {
                if (!b.Visible) continue;
                int mark = b.ButtonType == NavigatorButtonType.Custom ? b.ImageIndex : (int)b.ButtonType - 1;
                string text = mark >= 0 && mark < Marks.Length ? Marks[mark] : Convert.ToString(b.Tag);
                var view = new Button { Text = text, Enabled = b.Enabled, Size = new Size(30, Math.Max(18, Height)), Margin = Padding.Empty, Font = new Font(Font.FontFamily, 7F) };
                var button = b;
                view.Click += (s, e) => ButtonClick?.Invoke(this, new NavigatorButtonClickEventArgs(button));
                tips.SetToolTip(view, string.IsNullOrEmpty(b.Hint) ? Convert.ToString(b.Tag) : b.Hint);
                b.View = view;
                strip.Controls.Add(view);
            }
        }
    }
}
