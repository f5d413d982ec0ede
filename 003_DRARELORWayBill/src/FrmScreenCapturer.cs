using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// Full-screen capture: takes a picture of the screen when shown; a click or Enter keeps it
    /// (DialogResult.OK, CapturedImage), Escape drops it.
    /// </summary>
    public class FrmScreenCapturer : Form
    {
        /// <summary>The picture taken when the window was shown.</summary>
        public Image CapturedImage { get; private set; }

        public FrmScreenCapturer()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            var bitmap = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            CapturedImage = bitmap;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = bounds;
            this.BackgroundImage = bitmap;
            this.Cursor = Cursors.Cross;
            this.KeyPreview = true;
            this.MouseClick += delegate { DialogResult = DialogResult.OK; };
            this.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return) DialogResult = DialogResult.OK;
                else if (e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel;
            };
        }
    }
}
