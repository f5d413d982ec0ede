/*
 * Gives a borderless form a rounded window region, animates it on show and hide, and rewrites
 * mouse messages so that a 5-pixel band at the edges resizes the window and any other left press
 * drags it. The region is rebuilt when the handle is created and on every size change, so the
 * rounded corners follow the current size. The companion SkinForm is created on the first runtime
 * show, owned by this form, and closed when this form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using WayBillSkinUi;
using JustLib.Controls;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public class SkinMain : Form
    {
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        private const int HTCAPTION = 2;
        private const int WM_NCHITTEST = 0x84;
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WS_MINIMIZEBOX = 0x20000;

        private IContainer components;
        /// <summary>
        /// Stays null until the form first becomes visible outside the designer; the null check
        /// means it is created at most once.
        /// </summary>
        SkinForm _fileNotifyIcon;

        public SkinMain()
        {
            InitializeComponent();
            // The form paints itself with double buffering, and UpdateStyles applies these flags
            // to the existing window.
            SetStyle(ControlStyles.UserPaint
                                                                | ControlStyles.ResizeRedraw
                                                                | ControlStyles.AllPaintingInWmPaint
                                                                | ControlStyles.DoubleBuffer
                                                                | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            AutoScaleMode = AutoScaleMode.None;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // SkinMain
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            ClientSize = new Size(284, 262);
            Name = "SkinMain";
            Text = "SkinMain";
            FormBorderStyle = FormBorderStyle.None;
            ResumeLayout(false);

        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                // Inside the designer, the animation and the companion window are both skipped.
                if (!DesignMode)
                {
                    Win32.AnimateWindow(this.Handle, 150, 0xA0000);
                    if (_fileNotifyIcon == null)
                    {
                        _fileNotifyIcon = new SkinForm(this);
                        _fileNotifyIcon.Show(this);
                    }
                }
                // When showing, the animation runs before the base handler; when hiding, the base
                // handler runs first.
                base.OnVisibleChanged(e);
            }
            else
            {
                base.OnVisibleChanged(e);
                Win32.AnimateWindow(this.Handle, 150, 0x90000);
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e.Cancel) return;
            if (_fileNotifyIcon != null)
            {
                _fileNotifyIcon.Close();
            }
            Win32.AnimateWindow(this.Handle, 150, 0x90000);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetRoundRegion();
        }

        private void SetRoundRegion()
        {
            // The path covers the whole window Size, not just the client area, with a corner
            // radius of 6.
            using (GraphicsPath gp = GraphicsPathHelper.CreatePath(new Rectangle(Point.Empty, this.Size), 6, RoundStyle.All, true))
            {
                Region region = new Region(gp);
                // Widening the path by the pen's stroke and merging it into the region keeps the
                // outline pixels inside the visible area.
                gp.Widen(Pens.White);
                region.Union(gp);
                this.Region = region;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetRoundRegion();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new FormBorderStyle FormBorderStyle
        {
            get { return base.FormBorderStyle; }
            // Any value that is assigned is discarded, so the border style always stays None.
            set { base.FormBorderStyle = FormBorderStyle.None; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the minimize-box style even though the form has no border.
                cp.Style |= WS_MINIMIZEBOX;
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void WndProc(ref Message m)//边框缩放、拖动移动窗体
        {
            int msg = m.Msg;
            if (msg == WM_NCHITTEST)
            {
                // The base class sets a default result first, and the middle of the window keeps
                // that result.
                base.WndProc(ref m);
                int lParam = unchecked((int)m.LParam.ToInt64());
                // Screen X is packed in the low word and Y in the high word. The short casts keep
                // negative coordinates, so low word 0x0064 and high word 0xFFF6 give (100, -10).
                Point point = new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF));
                point = this.PointToClient(point);//把屏幕坐标转换成本机坐标
                // With a 284x262 client, the point (3, 100) gives HTLEFT. The point (3, 257) fails
                // the Y < 257 test and gives HTBOTTOMLEFT.
                if (point.X <= 5)
                {
                    if (point.Y <= 5)
                    {
                        m.Result = (IntPtr)HTTOPLEFT;
                    }
                    else if (point.Y < this.ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)HTLEFT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HTBOTTOMLEFT;
                    }
                }
                else if (point.X >= this.ClientSize.Width - 5)
                {
                    if (point.Y <= 5)
                    {
                        m.Result = (IntPtr)HTTOPRIGHT;
                    }
                    else if (point.Y < this.ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)HTRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HTBOTTOMRIGHT;
                    }
                }
                else
                {
                    // In the middle columns, only the top and bottom bands are changed.
                    if (point.Y <= 5)
                    {
                        m.Result = (IntPtr)HTTOP;
                    }
                    else if (point.Y >= this.ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)HTBOTTOM;
                    }
                }
                return;
            }

            if (msg == WM_LBUTTONDOWN)
            {
                // The press is resent as a non-client press on the caption, so the system's own
                // move handling drags the window.
                m.Msg = WM_NCLBUTTONDOWN;
                m.LParam = IntPtr.Zero;
                m.WParam = new IntPtr(HTCAPTION);
                base.WndProc(ref m);
                return;
            }

            base.WndProc(ref m);//窗体类默认是把消息传给base 处理
        }
    }
}
