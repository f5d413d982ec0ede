/*
 * Two plain data holders typed with System.Drawing and Windows Forms types. SystemTrayParameter
 * gathers an icon, two texts, a time value and a mouse double-click handler, and SystemTrayMenu
 * holds one menu entry's text, icon and click handler. Neither type runs any logic; each only
 * stores what it is given.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using MenuItem = System.Windows.Forms.MenuItem;

namespace DRARELOR.Scan.Upload.Utils
{
    public class SystemTrayParameter
    {
        private System.Drawing.Icon icon;
        public System.Drawing.Icon Icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => icon;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => icon = value;
        }

        private string minText;
        public string MinText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => minText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => minText = value;
        }

        private string tipText;
        public string TipText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => tipText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => tipText = value;
        }

        /// <summary>
        /// Time has no unit or range check here and is stored exactly as passed.
        /// </summary>
        private int time;
        public int Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => time;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => time = value;
        }

        private MouseEventHandler dbClickAction;
        /// <summary>
        /// The handler is only stored here; nothing in this type subscribes it to an event.
        /// </summary>
        public MouseEventHandler dbClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => dbClickAction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => dbClickAction = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SystemTrayParameter(System.Drawing.Icon Icon, string MinText, string TipText, int Time, MouseEventHandler dbClick)
        {
            this.Icon = Icon;
            this.MinText = MinText;
            this.TipText = TipText;
            this.Time = Time;
            this.dbClick = dbClick;
        }
    }

    /// <summary>
    /// This class has no constructor of its own, so every field stays null until its property is
    /// set.
    /// </summary>
    public class SystemTrayMenu
    {
        private string txt;
        public string Txt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => txt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => txt = value;
        }

        private Icon icon;
        public Icon Icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => icon;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => icon = value;
        }

        private System.EventHandler click;
        public System.EventHandler Click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => click;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => click = value;
        }
    }
}
