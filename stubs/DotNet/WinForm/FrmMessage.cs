// Stand-in for DotNet.WinForm.FrmMessage, written from this code's calls: a small window that shows reminders and
// messages (ShowRemind, ShowMessageRead, DisplayString); it hides on closing unless the program is exiting.
using System;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public class FrmMessage : BaseForm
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
                if (e.CloseReason == CloseReason.UserClosing && !this.ExitApplication) { e.Cancel = true; this.Hide(); }
            };
        }

        public string MessageText
        {
            get { return txtMessage.Text; }
        }

        /// <summary>The text the window shows.</summary>
        public string DisplayString
        {
            get { return txtMessage.Text; }
            set { txtMessage.Text = value ?? string.Empty; }
        }

        /// <summary>Shows a notice.</summary>
        public void ShowRemind(string notice)
        {
            txtMessage.Text = notice ?? string.Empty;
            if (!string.IsNullOrEmpty(notice)) this.Show();
        }

        /// <summary>Shows one message to be read; true when there was one to show.</summary>
        public bool ShowMessageRead(string message)
        {
            txtMessage.Text = message ?? string.Empty;
            if (string.IsNullOrEmpty(message)) return false;
            this.Show();
            this.Activate();
            return true;
        }
    }
}
