using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>手机归属地: where a mobile number is registered (MobileHelper).</summary>
    public class FrmMobileInfo : DotNet.WinForm.BaseForm
    {
        private readonly TextEdit MobileEdit = new TextEdit { Location = new Point(12, 12), Size = new Size(180, 22) };
        private readonly SimpleButton QueryButton = new SimpleButton { Text = "查询", Location = new Point(200, 11), Size = new Size(70, 24) };
        private readonly LabelControl ResultLabel = new LabelControl { Location = new Point(12, 48), AutoSizeMode = LabelAutoSizeMode.None, Size = new Size(260, 80) };

        public FrmMobileInfo()
        {
            Text = "手机归属地查询";
            ClientSize = new Size(290, 140);
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { MobileEdit, QueryButton, ResultLabel });
            QueryButton.Click += delegate { Query(); };
        }

        public FrmMobileInfo(string mobile) : this()
        {
            MobileEdit.Text = mobile;
            Load += delegate { Query(); };
        }

        private void Query()
        {
            MobileBelongInfo info = MobileHelper.GetMobileInfo((MobileEdit.Text ?? string.Empty).Trim());
            ResultLabel.Text = info == null || !info.QueryResult ? "查询失败"
                : string.Format("{0} {1}\r\n{2}\r\n区号 {3} 邮编 {4}", info.Province, info.City, info.Corp, info.AreaCode, info.PostCode);
        }
    }

    /// <summary>网络检测: pings a host and shows the answer times.</summary>
    public class FrmPing : DotNet.WinForm.BaseForm
    {
        private readonly TextEdit HostEdit = new TextEdit { Location = new Point(12, 12), Size = new Size(220, 22) };
        private readonly SimpleButton PingButton = new SimpleButton { Text = "Ping", Location = new Point(240, 11), Size = new Size(70, 24) };
        private readonly MemoEdit ResultMemo = new MemoEdit { Location = new Point(12, 44), Size = new Size(298, 160) };

        public FrmPing()
        {
            Text = "网络检测";
            ClientSize = new Size(322, 216);
            StartPosition = FormStartPosition.CenterParent;
            HostEdit.Text = new Uri(DrarelorInterfaceUrlUtil.PdaUrl).Host;
            Controls.AddRange(new Control[] { HostEdit, PingButton, ResultMemo });
            PingButton.Click += delegate { PingHost(); };
        }

        private void PingHost()
        {
            var text = new System.Text.StringBuilder();
            using (var ping = new Ping())
            {
                for (int i = 0; i < 4; i++)
                {
                    try
                    {
                        PingReply reply = ping.Send(HostEdit.Text.Trim(), 1000);
                        text.AppendLine(reply.Status == IPStatus.Success ? string.Format("来自 {0} 的回复: 时间={1}ms", reply.Address, reply.RoundtripTime) : reply.Status.ToString());
                    }
                    catch (Exception ex)
                    {
                        text.AppendLine(ex.Message);
                    }
                }
            }
            ResultMemo.Text = text.ToString();
        }
    }

    /// <summary>意见反馈: the clerk's remark, written to the client log for the support staff.</summary>
    public class FrmFeedBack : DotNet.WinForm.BaseForm
    {
        private readonly MemoEdit ContentMemo = new MemoEdit { Location = new Point(12, 12), Size = new Size(360, 150) };
        private readonly SimpleButton SendButton = new SimpleButton { Text = "提交", Location = new Point(302, 170), Size = new Size(70, 24) };

        public FrmFeedBack()
        {
            Text = "意见反馈";
            ClientSize = new Size(384, 206);
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { ContentMemo, SendButton });
            SendButton.Click += delegate
            {
                if (string.IsNullOrWhiteSpace(ContentMemo.Text))
                {
                    XtraMessageBox.Show("请填写反馈内容", AppMessage.MSG0000);
                    return;
                }
                LogUtil.WriteLog("意见反馈 " + BaseSystemInfo.UserInfo.Code + ": " + ContentMemo.Text);
                DialogResult = DialogResult.OK;
            };
        }
    }

    /// <summary>录单统计: bills entered per day (DRARELOR_ENTER_BILL_LOG).</summary>
    public class FrmEnterBillChart : DotNet.WinForm.BaseForm
    {
        private readonly GridControl CountGrid = new GridControl { Dock = DockStyle.Fill };

        public FrmEnterBillChart()
        {
            CountGrid.MainView = new GridView(CountGrid);
            Text = "录单统计";
            ClientSize = new Size(420, 360);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(CountGrid);
            Load += delegate
            {
                using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
                {
                    CountGrid.DataSource = helper.Fill("SELECT ENTER_DATE, SUM(ENTER_COUNT) AS ENTER_COUNT FROM DRARELOR_ENTER_BILL_LOG GROUP BY ENTER_DATE ORDER BY ENTER_DATE DESC");
                }
            };
        }
    }

    /// <summary>打印条码: prints the typed bill codes, one label a page, code text under a bar pattern.</summary>
    public class FrmPrintBarCode : DotNet.WinForm.BaseForm
    {
        private readonly MemoEdit CodesMemo = new MemoEdit { Location = new Point(12, 12), Size = new Size(240, 160) };
        private readonly SimpleButton PrintButton = new SimpleButton { Text = "打印", Location = new Point(182, 180), Size = new Size(70, 24) };
        private string[] codes = new string[0];
        private int next;

        public FrmPrintBarCode()
        {
            Text = "打印条码";
            ClientSize = new Size(264, 216);
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { CodesMemo, PrintButton });
            PrintButton.Click += delegate
            {
                codes = CodesMemo.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (codes.Length == 0) return;
                next = 0;
                using (var document = new PrintDocument())
                {
                    document.PrintPage += OnPrintPage;
                    try
                    {
                        document.Print();
                    }
                    catch (InvalidPrinterException ex)
                    {
                        // A machine without a printer (the host's) is told so instead of closing the program.
                        MessageBox.Show(this, ex.Message, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            };
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            string code = codes[next++].Trim();
            int x = e.MarginBounds.Left, y = e.MarginBounds.Top;
            foreach (char c in code)
            {
                // Each character gives a bar of its own width pattern (a printable stand-in for the label printer's barcode).
                for (int bit = 0; bit < 4; bit++)
                {
                    int w = ((c >> bit) & 1) == 1 ? 3 : 1;
                    e.Graphics.FillRectangle(Brushes.Black, x, y, w, 60);
                    x += w + 2;
                }
            }
            using (var font = new Font("宋体", 12f))
            {
                e.Graphics.DrawString(code, font, Brushes.Black, e.MarginBounds.Left, y + 66);
            }
            e.HasMorePages = next < codes.Length;
        }
    }
}

namespace DRARELOR.BillPrint
{
    /// <summary>运单打印: the bills to print in a grid; 打印 sends them to the printer (autoPrint prints at once).</summary>
    public class FrmBillPrintView : DotNet.WinForm.BaseForm
    {
        private readonly GridControl BillGrid = new GridControl { Dock = DockStyle.Fill };
        private readonly SimpleButton PrintButton = new SimpleButton { Text = "打印", Dock = DockStyle.Bottom };

        public FrmBillPrintView(DataTable bills, bool autoPrint)
        {
            BillGrid.MainView = new GridView(BillGrid);
            BillGrid.DataSource = bills;
            Text = "运单打印";
            ClientSize = new Size(820, 480);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(BillGrid);
            Controls.Add(PrintButton);
            PrintButton.Click += delegate { BillGrid.Print(); };
            if (autoPrint)
            {
                Load += delegate { BillGrid.Print(); Close(); };
            }
        }
    }
}
