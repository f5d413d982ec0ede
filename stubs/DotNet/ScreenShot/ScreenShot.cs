// Stand-in for the DotNet.ScreenShot library, written from this code's calls: a screen-capture dialog, a global hot
// key and the routing-code ("big pen") lookup. The hot key is the host's (user32): registering is a plain stand-in that
// succeeds and does nothing. The routing-code engine can't be had: its stand-in finds no code (empty text).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DotNet.ScreenShot
{
    /// <summary>Captures the whole screen and shows it; OK keeps the picture in Image.</summary>
    public class CaptureImageTool : Form
    {
        private readonly PictureBox pictureBox;

        public CaptureImageTool()
        {
            this.Text = "截图";
            this.WindowState = FormWindowState.Maximized;
            pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            this.Controls.Add(pictureBox);
            this.Controls.Add(buttons);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Load += (s, e) => Capture();
        }

        public Image Image { get; private set; }

        private void Capture()
        {
            try
            {
                Rectangle bounds = Screen.PrimaryScreen.Bounds;
                var bitmap = new Bitmap(bounds.Width, bounds.Height);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                Image = bitmap;
                pictureBox.Image = bitmap;
            }
            catch (Exception exception)
            {
                DotNet.Utilities.LogUtil.WriteException(exception);
            }
        }
    }

    /// <summary>The routing-code library (LEXAPI).</summary>
    public static class LEXAPI
    {
        /// <summary>The routing code for the sender and receiver areas and addresses: the engine is not had, so none is found.</summary>
        public static string GetCoingAllString(string sendArea, string sendAddress, string receiveArea, string receiveAddress)
        {
            return string.Empty;
        }
    }
}

namespace DotNet.ScreenShot.Common
{
    internal static class NamespaceMarker { }
}

namespace DotNet.ScreenShot.HotKey
{
    /// <summary>Global hot keys: the host's (user32). Registering succeeds and does nothing here.</summary>
    public class HotKey
    {
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        public static bool RegisterHotKey(IntPtr handle, int id, KeyModifiers modifiers, Keys key)
        {
            return true;
        }

        public static bool UnregisterHotKey(IntPtr handle, int id)
        {
            return true;
        }
    }

    public static class HotKeyManager
    {
        public static bool RegisterHotKey(IntPtr handle, int id, HotKey.KeyModifiers modifiers, Keys key)
        {
            return HotKey.RegisterHotKey(handle, id, modifiers, key);
        }

        public static bool UnregisterHotKey(IntPtr handle, int id)
        {
            return HotKey.UnregisterHotKey(handle, id);
        }
    }
}
