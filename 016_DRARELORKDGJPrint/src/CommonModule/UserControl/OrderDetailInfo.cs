/*
 * Shows a web page inside a DevExpress user control by hosting a CefGlue browser that fills its
 * area. Navigate records the URL in NavigateUrl and then builds a fresh browser: any existing
 * CefWebBrowser children are removed and disposed, and a new one is configured, given the URL as
 * its start address, docked to fill and brought to the front.
 */
using System.Windows.Forms;

using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.KDGJPrint.Utilities;

using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;




namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    /// <summary>
    /// 展示WEB地址
    /// </summary>
    public partial class OrderDetailInfo : DevExpress.XtraEditors.XtraUserControl, IBaseBrowser
    {

        #region 属性

        //导航地址
        
        public string NavigateUrl { get; set; }

        //导航文字
        
        public string NavigateText{ get; set; }

        #endregion


        

        /// <summary>
        /// 浏览URL
        /// </summary>
        public void Navigate(string url)
        {
            // Stored first, so NavigateUrl always holds the latest requested address.
            NavigateUrl = url;
            NavigateCefWebBrowser(NavigateUrl);

        }



        /// <summary>
        /// 系统初始化
        /// </summary>
        public OrderDetailInfo()
        {
            // Only sets name and an 800x170 size; no browser exists until Navigate is called.
            InitializeComponent();



            
        }

        #region NavigateCefWebBrowser 打开文件


        /// <summary>
        /// 打开Web页面
        /// </summary>
        private void NavigateCefWebBrowser(string aUrl)
        {
            TabPage aTabPage = new TabPage();
            aTabPage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);

            // Each call removes and disposes earlier browser controls before adding a new one.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                // Walking from the last index down keeps the indices of not-yet-checked controls
                // valid after RemoveAt.
                if (this.Controls[i] is CefWebBrowser)
                {
                    Control oldBrowser = this.Controls[i];
                    this.Controls.RemoveAt(i);
                    // Disposing releases the old browser instead of leaving it alive off-screen.
                    oldBrowser.Dispose();
                }
            }
            CefWebBrowser aCefWebBrowser = new CefWebBrowser();
            // 浏览器设置
            var settings = new Xilium.CefGlue.CefBrowserSettings();

            // File pages may read other file URLs, while universal access stays disabled and web
            // security stays on.
            settings.FileAccessFromFileUrls = CefState.Enabled;
            settings.JavaScriptAccessClipboard = CefState.Enabled;
            settings.WebSecurity = CefState.Enabled;
            settings.UniversalAccessFromFileUrls = CefState.Disabled;
            settings.ApplicationCache = CefState.Enabled;
            settings.CaretBrowsing = CefState.Enabled;
            settings.Databases = CefState.Enabled;
            settings.AcceleratedCompositing = CefState.Enabled;
            settings.LocalStorage = CefState.Enabled;
            settings.WebGL = CefState.Enabled; 

            
            aCefWebBrowser.BrowserSettings = settings;
            
            // The page loads via StartUrl, so each navigation needs a new control.
            aCefWebBrowser.StartUrl = aUrl;
            aCefWebBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(aCefWebBrowser);
            // Moves it to the top of the z-order above any other children.
            aCefWebBrowser.BringToFront();
        }
        #endregion

    }
}
