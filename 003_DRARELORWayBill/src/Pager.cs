using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
    /// <summary>Handler of a page change of the Pager.</summary>
    public delegate void PageChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Paging bar under a grid: first / previous / next / last page and the page count; raises PageChanged
    /// after PageIndex changes so the owner loads that page and calls InitPageInfo with the new RecordCount.
    /// </summary>
    public class Pager : System.Windows.Forms.UserControl
    {
        private readonly Button firstButton = new Button { Text = "首页", Width = 50 };
        private readonly Button previousButton = new Button { Text = "上一页", Width = 60 };
        private readonly Button nextButton = new Button { Text = "下一页", Width = 60 };
        private readonly Button lastButton = new Button { Text = "末页", Width = 50 };
        private readonly Label infoLabel = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };

        public event PageChangedEventHandler PageChanged;

        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 20;
        public int RecordCount { get; set; }

        /// <summary>Number of pages for RecordCount (at least 1).</summary>
        public int PageCount
        {
            get { return PageSize <= 0 ? 1 : Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        public Pager()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.AddRange(new Control[] { firstButton, previousButton, nextButton, lastButton, infoLabel });
            Controls.Add(panel);
            firstButton.Click += delegate { GoTo(1); };
            previousButton.Click += delegate { GoTo(PageIndex - 1); };
            nextButton.Click += delegate { GoTo(PageIndex + 1); };
            lastButton.Click += delegate { GoTo(PageCount); };
        }

        /// <summary>Shows the page position for the current RecordCount and enables the buttons that lead somewhere.</summary>
        public void InitPageInfo()
        {
            if (PageIndex > PageCount) PageIndex = PageCount;
            infoLabel.Text = string.Format("第{0}/{1}页 共{2}条", PageIndex, PageCount, RecordCount);
            firstButton.Enabled = previousButton.Enabled = PageIndex > 1;
            nextButton.Enabled = lastButton.Enabled = PageIndex < PageCount;
        }

        private void GoTo(int page)
        {
            page = Math.Max(1, Math.Min(PageCount, page));
            if (page == PageIndex) return;
            PageIndex = page;
            PageChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
