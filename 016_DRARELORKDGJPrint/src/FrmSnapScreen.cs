/*
 * Shows a borderless, half-transparent, topmost window over the whole screen and lets the user
 * drag out a rectangle of it. Mouse down records the start point, and mouse move repaints the
 * selection. Mouse up copies that screen region into a bitmap. The bitmap is put on the clipboard
 * and, if a rich edit control was passed in, inserted at its caret before the form closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint
{
    public class FrmSnapScreen : Form
    {
        private int startX;
        private int startY;
        private int endX;
        private int endY;
        private int selectWidth;
        private int selectHeight;
        private bool isSelecting;
        private Graphics graphics;
        /// <summary>
        /// Static, so every instance shares it. The first constructor sets it, and it is cleared
        /// after one insert.
        /// </summary>
        private static DevExpress.XtraRichEdit.RichEditControl richEdit;
        private System.ComponentModel.IContainer components = null;

        public FrmSnapScreen(DevExpress.XtraRichEdit.RichEditControl rich)
        {
            InitializeComponent();
            richEdit = rich;
        }

        public FrmSnapScreen()
        {
            InitializeComponent();
        }

        private void FrmSnapScreen_MouseMove(object sender, MouseEventArgs e)
        {
            if (isSelecting)
            {
                // Uses screen coordinates from Control.MousePosition, the same source the
                // mouse-down handler used for startX and startY.
                selectWidth = Math.Abs(Control.MousePosition.X - startX);
                selectHeight = Math.Abs(Control.MousePosition.Y - startY);
                graphics = CreateGraphics();
                graphics.Clear(BackColor);
                // CornflowerBlue is the form's TransparencyKey, so the filled area shows the
                // screen through it. Taking the smaller coordinate gives the top-left corner: a
                // start of 50 and a cursor at 20 give x = 20.
                graphics.FillRectangle(Brushes.CornflowerBlue,
                    startX < Control.MousePosition.X ? startX : Control.MousePosition.X,
                    startY < Control.MousePosition.Y ? startY : Control.MousePosition.Y,
                    selectWidth + 1,
                    selectHeight + 1);
                // A new Graphics is created for each move, so it is disposed here each time.
                graphics.Dispose();
            }
        }

        private void FrmSnapScreen_MouseDown(object sender, MouseEventArgs e)
        {
            startX = Control.MousePosition.X;
            startY = Control.MousePosition.Y;
            isSelecting = true;
        }

        private void FrmSnapScreen_MouseUp(object sender, MouseEventArgs e)
        {
            // The +1 on the width and height includes the pixel under the cursor. A drag from 10 to
            // 19 gives a width of 10.
            endX = Control.MousePosition.X;
            endY = Control.MousePosition.Y;
            Image image = Snap(startX < endX ? startX : endX,
                startY < endY ? startY : endY,
                Math.Abs(endX - startX) + 1,
                Math.Abs(endY - startY) + 1);
            Clipboard.SetImage(image);
            if (richEdit != null)
            {
                richEdit.Document.InsertImage(richEdit.Document.CaretPosition,
                    DevExpress.XtraRichEdit.API.Native.DocumentImageSource.FromImage(image));
                // Clearing the field keeps a later instance from inserting into this control
                // again.
                richEdit = null;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        public Image Snap(int x1, int y1, int width1, int height1)
        {
            // The caller owns the returned bitmap. The mouse-up handler's +1 keeps the width and
            // height at least 1.
            Bitmap c = new Bitmap(width1, height1);
            using (Graphics d = Graphics.FromImage(c))
            {
                d.CopyFromScreen(x1, y1, 0, 0, new Size(width1, height1));
            }
            return c;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(277, 220);
            Cursor = Cursors.Cross;
            FormBorderStyle = FormBorderStyle.None;
            MinimizeBox = false;
            Name = "FrmSnapScreen";
            Opacity = 0.5D;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "截图";
            TopMost = true;
            TransparencyKey = Color.CornflowerBlue;
            WindowState = FormWindowState.Maximized;
            MouseDown += new MouseEventHandler(FrmSnapScreen_MouseDown);
            MouseMove += new MouseEventHandler(FrmSnapScreen_MouseMove);
            MouseUp += new MouseEventHandler(FrmSnapScreen_MouseUp);
            ResumeLayout(false);
        }
    }
}
