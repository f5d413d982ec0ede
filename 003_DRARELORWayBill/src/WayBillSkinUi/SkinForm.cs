/*
 * Keeps a borderless layered window five pixels beyond each edge of a SkinMain form and paints it
 * from a per-pixel-alpha bitmap. The constructor copies the parent's on-top state, icon and title,
 * and sizes itself ten pixels larger. It then subscribes to the parent's location, size and
 * visibility events, paints the window and marks it layered and click-through. Moving the parent
 * only shifts this window, while resizing also rebuilds the bitmap through UpdateLayeredBitmap,
 * which pushes it to the screen with UpdateLayeredWindow. The parent field is the only shared
 * state, so it must be set before any handler or paint runs.
 */
namespace WayBillSkinUi {
    using DRARELOR.WayBill;
    using DRARELOR.WayBill.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal class SkinForm : System.Windows.Forms.Form {
        // Methods
        public SkinForm(SkinMain father)
        {
            // This must come first, because every later line and every event handler reads parent.
            this.parent = father;
            this.InitializeComponent();
            this.TopMost = parent.TopMost;
            parent.BringToFront();
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            // A 5-pixel offset plus 10 extra pixels of size leaves a 5-pixel margin on every side;
            // a parent at (100,100) sized 400x300 gives a frame at (95,95) sized 410x310.
            this.Location = new Point(parent.Location.X - 5, parent.Location.Y - 5);
            this.Icon = parent.Icon;
            this.ShowIcon = parent.ShowIcon;
            this.Width = parent.Width + 10;
            this.Height = parent.Height + 10;
            this.Text = parent.Text;
            parent.LocationChanged += new EventHandler(this.SkinMain_LocationChanged);
            parent.SizeChanged += new EventHandler(this.SkinMain_SizeChanged);
            parent.VisibleChanged += new EventHandler(this.SkinMain_VisibleChanged);
            // Painting before Init works because CreateParams has already added the layered style
            // when the handle was created.
            UpdateLayeredBitmap();
            Init();
        }

        private void Init()
        {
            // Index -20 selects the extended style; setting WS_EX_LAYERED (0x80000) with
            // WS_EX_TRANSPARENT (0x20) lets mouse clicks pass through the frame to the windows
            // beneath.
            int exStyle = (int)Win32.GetWindowLong(this.Handle, (-20));
            Win32.SetWindowLong(this.Handle, (-20), (exStyle | 0x80000 | 0x20));
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adding WS_EX_LAYERED at creation lets UpdateLayeredWindow accept this handle,
                // including the call made from the constructor.
                cp.ExStyle |= 0x00080000;

                return cp;
            }
        }

        private void SkinMain_LocationChanged(object sender, EventArgs e)
        {
            this.Location = new Point(this.parent.Left - 5, this.parent.Top - 5);
        }

        private void SkinMain_SizeChanged(Object sender, EventArgs e)
        {
            this.Width = this.parent.Width + 10;
            this.Height = this.parent.Height + 10;
            // Only a size change rebuilds the bitmap; a move just relocates the already painted
            // window.
            this.UpdateLayeredBitmap();
        }

        private void SkinMain_VisibleChanged(Object sender, EventArgs e)
        {
            this.Visible = this.parent.Visible;
        }

        public void UpdateLayeredBitmap()
        {
            Bitmap FormGraphics = null;
            Rectangle rect = new Rectangle(20, 20, 20, 20);

            // The bitmap is sized from the parent, so it matches the width and height set on this
            // window just before.
            FormGraphics = new Bitmap(this.parent.Width + 10, this.parent.Height + 10);
            using (Graphics graphics = Graphics.FromImage(FormGraphics))
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                ImageDrawRect.DrawRect(graphics, DRARELOR.WayBill.Properties.Resources.main_light_bkg_top123, this.ClientRectangle, Rectangle.FromLTRB(rect.X, rect.Y, rect.Width, rect.Height), 1, 1);

            }

            // Both checks throw unless the format is canonical and carries alpha; new Bitmap(w, h)
            // is 32bpp ARGB, so the bitmap created above passes.
            if (!System.Drawing.Image.IsCanonicalPixelFormat(FormGraphics.PixelFormat))
                throw new ApplicationException("图片必须是32位带Alhpa通道的图片。");


            if (!System.Drawing.Image.IsAlphaPixelFormat(FormGraphics.PixelFormat))
                throw new ApplicationException("图片必须是32位带Alhpa通道的图片。");

            IntPtr Oldbits = IntPtr.Zero;
            IntPtr Screendc = Win32.GetDC(IntPtr.Zero);
            IntPtr hBmp = IntPtr.Zero;
            IntPtr MemDc = Win32.CreateCompatibleDC(Screendc);

            try
            {
                // A fully transparent background colour keeps the bitmap's alpha values in the GDI
                // bitmap.
                hBmp = FormGraphics.GetHbitmap(Color.FromArgb(0));
                int DrawTop = 0;

                // The window's current screen position is the destination, so this call also
                // places the window.
                DrawTop = this.Top;
                int DrawLeft = 0;

                DrawLeft = this.Left;
                Win32.Point TopLoc = new Win32.Point(DrawLeft, DrawTop);

                Win32.Size bitMapSize = new Win32.Size(this.Width, this.Height);
                Win32.BLENDFUNCTION blendfunc = new Win32.BLENDFUNCTION();
                Win32.Point srcLoc = new Win32.Point(0, 0);
                Oldbits = Win32.SelectObject(MemDc, hBmp);
                // A SourceConstantAlpha of 255 leaves per-pixel alpha unscaled, and AlphaFormat 1
                // (AC_SRC_ALPHA) says the bitmap holds per-pixel alpha.
                blendfunc.BlendOp = 0;
                blendfunc.BlendFlags = 0;
                blendfunc.SourceConstantAlpha = byte.Parse("255");
                blendfunc.AlphaFormat = 1;

                // Flag 2 is ULW_ALPHA, which blends with blendfunc rather than with the colour key
                // passed as 0.
                Win32.UpdateLayeredWindow(this.Handle, Screendc, ref TopLoc, ref bitMapSize, MemDc, ref srcLoc, 0, ref blendfunc,
                    2);
            }
            finally
            {
                // The old bitmap is reselected before hBmp is deleted, because a GDI bitmap still
                // selected into a DC cannot be deleted; both DCs are freed even if GetHbitmap
                // throws.
                if (hBmp != IntPtr.Zero)
                {
                    Win32.SelectObject(MemDc, Oldbits);
                    Win32.DeleteObject(hBmp);
                }

                Win32.ReleaseDC(IntPtr.Zero, Screendc);
                Win32.DeleteDC(MemDc);
                FormGraphics.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 271);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SkinForm";
            this.Text = "SkinForm";
            this.ResumeLayout(false);
        }

        // Fields
        private IContainer components;
        private SkinMain parent;

        // Nested Types

        public class NativeMethods
        {
            // Fields
            public const int LayeredStyleFlag = 524288;
            public const int ExStyleExtraFlag = 131072;


            /// <summary>
            /// Reads the value at index -16 and writes it back with both constants ORed in, so
            /// existing bits are kept.
            /// </summary>
            public static void SetLayeredStyle(Control c)
            {
                int windowLong = GetWindowLong(new System.Runtime.InteropServices.HandleRef(c, c.Handle), -16);
                SetWindowLong(new System.Runtime.InteropServices.HandleRef(c, c.Handle), -16, windowLong | LayeredStyleFlag | ExStyleExtraFlag);
            }


            [DllImport("User32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
            private static extern int GetWindowLong(HandleRef hWnd, int nIndex);

            [DllImport("User32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
            private static extern IntPtr SetWindowLong(HandleRef hwnd, int nIndex, int dwNewLong);

        }
    }
}
