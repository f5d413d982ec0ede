using System.Windows.Forms;
using DRARELOR.KDGJPrint.Utilities;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>The main window's tabbed pages (run under an X display).</summary>
    public class PrintListTests
    {
        /// <summary>A web page opened in the main window is laid out once and then left alone, so the window keeps redrawing.</summary>
        [Fact]
        public void PageOpenedInMainWindowSettles()
        {
            var main = new Form { IsMdiContainer = true, Width = 800, Height = 600 };
            int resizes = 0;
            main.Shown += (s, e) =>
            {
                Form page = ChildFormManagementHelper.Navigate(main, "http://127.0.0.1/KDGJIndex/html/index.htm", " 首 页 ");
                page.SizeChanged += (a, b) => resizes++;
                var timer = new Timer { Interval = 1500 };
                timer.Tick += (a, b) => { timer.Stop(); main.Close(); };
                timer.Start();
            };
            Application.Run(main);
            Assert.True(resizes < 10, resizes + " resizes");
        }
    }
}
