// Stand-in for Xilium.CefGlue (the embedded Chromium browser), written from DRARELOR.KDGJPrint's calls.
// A plain stand-in: no browser engine is rebuilt; the control shows the address it was asked to open.
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue
{
    public enum CefState
    {
        Default = 0,
        Enabled = 1,
        Disabled = 2,
    }

    public sealed class CefBrowserSettings
    {
        public CefState FileAccessFromFileUrls { get; set; }
        public CefState JavaScriptAccessClipboard { get; set; }
        public CefState WebSecurity { get; set; }
        public CefState UniversalAccessFromFileUrls { get; set; }
        public CefState ApplicationCache { get; set; }
        public CefState CaretBrowsing { get; set; }
        public CefState Databases { get; set; }
        public CefState AcceleratedCompositing { get; set; }
        public CefState LocalStorage { get; set; }
        public CefState WebGL { get; set; }
    }
}

namespace Xilium.CefGlue.WindowsForms
{
    /// <summary>Browser control: holds its settings and start address and shows the address as a link line.</summary>
    public class CefWebBrowser : Control
    {
        private readonly LinkLabel addressLabel = new LinkLabel();

        public CefWebBrowser()
        {
            addressLabel.Dock = DockStyle.Top;
            addressLabel.AutoSize = false;
            addressLabel.Height = 24;
            Controls.Add(addressLabel);
            BackColor = Color.White;
        }

        public CefBrowserSettings BrowserSettings { get; set; }

        public string StartUrl
        {
            get { return addressLabel.Text; }
            set { addressLabel.Text = value; }
        }
    }
}

