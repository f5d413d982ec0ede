/*
 * Shows one embedded Chromium browser at a time. Navigate stores the address, then removes and
 * disposes every CefWebBrowser control on the form. InitWebBrowser then creates a new browser with
 * its own settings, docks it to fill the form and sets the stored address as its start page.
 * Dispose releases the designer container before the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xilium.CefGlue.WindowsForms;
using Xilium.CefGlue;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    public class BrowserForm : BaseForm,IBaseBrowser
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 导航Url
        /// </summary>
        public string NavigateUrl { get; set; }
        
        /// <summary>
        /// 导航名称
        /// </summary>
        public string NavigateText { get; set; }

        /// <summary>
        /// 导航
        /// </summary>
        /// <param name="url"></param>
        public void Navigate(string url)
        {
            this.NavigateUrl = url;

            // Each call replaces any browser control already on the form with a new one.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                // Counting down from the last index means RemoveAt never shifts a control that has
                // not been checked yet.
                if (this.Controls[i] is CefWebBrowser)
                {
                    Control oldBrowser = this.Controls[i];
                    this.Controls.RemoveAt(i);
                    // Removing a control from Controls does not dispose it, so the old browser is
                    // disposed here.
                    oldBrowser.Dispose();
                }
            }
            // The stored NavigateUrl is passed on, so the property always matches the new
            // browser's start address.
            InitWebBrowser(NavigateUrl);
        }

        /// <summary>
        /// 实例化ChromeWebBrowser
        /// </summary>
        /// <param name="url"></param>
        private void InitWebBrowser(string url)
        {
            TabPage page = new TabPage();

            page.Padding = new Padding(0, 0, 0, 0);
            CefWebBrowser webBrowser = new CefWebBrowser();

            webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;

            CefBrowserSettings settings = new CefBrowserSettings();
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

            webBrowser.BrowserSettings = settings;

            webBrowser.StartUrl = url;

            // Adding the browser to Controls is how the next Navigate call finds it and removes
            // it.
            this.Controls.Add(webBrowser);

        }


      

        /// <summary>
        /// 销毁
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only if it holds anything.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        /// <summary>
        /// 初始化窗体内变量
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BrowserForm
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 604);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "BrowserForm";
            this.Text = "首页";
            this.ResumeLayout(false);

        }


    }
}
