// Stand-in for DotNet.WinForm.FrmMessage, written from this code's calls: a small window that shows reminders and
// messages (ShowRemind, ShowMessageRead).
using System;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public class FrmMessage : Form
    {
        private readonly TextBox txtMessage;

        public FrmMessage()
        {
            this.Text = AppMessage.MSG0000;
            this.Size = new Size(360, 240);
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            var area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            txtMessage = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            this.Controls.Add(txtMessage);
            this.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; this.Hide(); }
            };
        }

        public string MessageText
        {
            get { return txtMessage.Text; }
        }

        /// <summary>Shows a notice.</summary>
        public void ShowRemind(string notice)
        {
            txtMessage.Text = notice ?? string.Empty;
            if (!string.IsNullOrEmpty(notice)) this.Show();
        }

        /// <summary>Shows one message to be read.</summary>
        public void ShowMessageRead(string message)
        {
            txtMessage.Text = message ?? string.Empty;
            this.Show();
            this.Activate();
        }
    }
}
