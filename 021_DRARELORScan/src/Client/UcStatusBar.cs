/*
 * Provides the title strip at the top of a form. It shows a status text and a time label, offers
 * minimize, maximize/restore and close buttons, and can show or hide a navigation button. The
 * minimize and maximize/restore buttons act directly on ParentForm, while the close button only
 * raises Cus_Exit. Mouse presses and moves on the background panels and on the status label are
 * passed on through Cus_MoveDown and Cus_MoveMove, so the host form can drag itself. The device
 * number and server time are only stored by their setters, and clicking the status label copies
 * the stored device number to the clipboard.
 */
using System;
using DRARELOR.Scan.ClientData.Properties;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using System.Drawing;
using System.ComponentModel;

namespace DRARELOR.Scan.Client
{
    public partial class UcStatusBar : UserControl
    {
        public UcStatusBar()
        {
            InitializeComponent();
            // Replaces the designer fonts with one 9-point Font object that both labels then
            // share, so any later change to that object affects both labels.
            this.lbContent.Font = new Font("", 9f, FontStyle.Regular, GraphicsUnit.Point);
            this.lbTimeSpan.Font = this.lbContent.Font;
            this.toolTip1.SetToolTip(this.lbTimeSpan, "");
        }

        /// <summary>
        /// Replaces the whole status line, including the designer's default text. The text is not
        /// combined with the stored device number.
        /// </summary>
        public void SetLabel1Text(string txt, Color c)
        {
            this.lbContent.ForeColor = c;
            this.lbContent.Text = txt;
        }

        /// <summary>
        /// Only stores the number for the clipboard copy in label1_Click. The label text is not
        /// changed here.
        /// </summary>
        public void SetDeviceSn(string deviceSn)
        {
            deviceSN = deviceSn;
        }

        /// <summary>
        /// Only stores the value in serverDateTime. Nothing in this control reads it.
        /// </summary>
        public void SetServerTime(DateTime serverTime)
        {
            serverDateTime = serverTime;
        }

        public void SetTimespan(string timeSpan, Color color)
        {
            this.lbTimeSpan.Text = timeSpan;
            this.lbTimeSpan.ForeColor = color;
        }

        /// <summary>
        /// Raised by the close button instead of closing the form, so the host decides how to exit.
        /// </summary>
        [Description("退出单击事件")]
        public event Action Cus_Exit;
        [Description("退出单击事件")]
        /// <summary>
        /// 自定义按下属性，把它的父窗体传到父窗体
        /// </summary>
        public event Action<object, MouseEventArgs> Cus_MoveDown;
        /// <summary>
        /// 自定义移动属性，把它的父窗体传到父窗体
        /// </summary>
        public event Action<object, MouseEventArgs> Cus_MoveMove;

        private void pic_Min_Click(object sender, EventArgs e)
        {
            // Needs the control to sit on a Form, since ParentForm is used here and in
            // MaxNormalSwitch without a null check.
            this.ParentForm.WindowState = FormWindowState.Minimized;
        }

        private void pic_Max_Click(object sender, EventArgs e)
        {
            MaxNormalSwitch();
        }

        /// <summary>
        /// 还原或者最大化
        /// </summary>
        private void MaxNormalSwitch()
        {
            if (this.ParentForm.WindowState == FormWindowState.Maximized)
            {
                // The restored size is the working area divided by 1.2 and truncated. For example,
                // 1920 x 1040 gives 1600 x 866, and the form is then placed at (150, 50).
                this.ParentForm.Size = new Size((int)Math.Truncate(Screen.FromControl(this).WorkingArea.Width / 1.2), (int)Math.Truncate(Screen.FromControl(this).WorkingArea.Height / 1.2));
                this.ParentForm.WindowState = FormWindowState.Normal;
                this.ParentForm.Location = new Point(150, 50);
                // The button icon shows what the next click will do: the maximize image after
                // restoring, and the restore image after maximizing.
                pic_Max.Image = DRARELOR.Scan.ClientData.Properties.Resources.image_max;
            }
            else
            {
                // Size is set to the full working area of the screen that holds this control
                // before the state changes to Maximized.
                this.ParentForm.Size = new Size(Screen.FromControl(this).WorkingArea.Width, Screen.FromControl(this).WorkingArea.Height);
                this.ParentForm.WindowState = FormWindowState.Maximized;
                pic_Max.Image = DRARELOR.Scan.ClientData.Properties.Resources.image_restore;
            }
            this.Invalidate();
        }

        private void pic_Close_Click(object sender, EventArgs e)
        {
            // The event is raised only when something has subscribed; with no subscriber, a click
            // does nothing.
            if (Cus_Exit != null)
                Cus_Exit();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the original sender, so the host receives the panel that was pressed. The
            // designer wires the three background panels to this handler and the one below.
            if (Cus_MoveDown != null)
                Cus_MoveDown(sender, e);
        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cus_MoveDown != null)
                Cus_MoveDown(sender, e);
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cus_MoveDown != null)
                Cus_MoveDown(sender, e);
        }

        private void panel1_DoubleClick(object sender, EventArgs e)
        {
            MaxNormalSwitch();
        }

        private void label1_DoubleClick(object sender, EventArgs e)
        {
            MaxNormalSwitch();
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            MaxNormalSwitch();
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (Cus_MoveMove != null)
                Cus_MoveMove(sender, e);
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            if (Cus_MoveMove != null)
                Cus_MoveMove(sender, e);
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (Cus_MoveMove != null)
                Cus_MoveMove(sender, e);
        }

        private void pic_Min_MouseEnter(object sender, EventArgs e)
        {
            // A hand cursor on hover marks the image as clickable; the other two buttons do the
            // same.
            this.pic_Min.Cursor = Cursors.Hand;
        }

        private void pic_Min_MouseLeave(object sender, EventArgs e)
        {
            this.pic_Min.Cursor = Cursors.Default;
        }

        private void pic_Max_MouseEnter(object sender, EventArgs e)
        {
            this.pic_Max.Cursor = Cursors.Hand;
        }

        private void pic_Max_MouseLeave(object sender, EventArgs e)
        {
            this.pic_Max.Cursor = Cursors.Default;
        }

        private void pic_Close_MouseEnter(object sender, EventArgs e)
        {
            this.pic_Close.Cursor = Cursors.Hand;
        }

        private void pic_Close_MouseLeave(object sender, EventArgs e)
        {
            this.pic_Close.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 单击设备编号复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure from the clipboard or the message box, including a null deviceSN, is
                // swallowed without notice.
                Clipboard.SetDataObject(deviceSN);
                MessageBox.Show("设备编号:" + deviceSN + ",已复制到剪切板中", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
            }
        }

        public string deviceSN { get; private set; }
        public DateTime serverDateTime { get; private set; }

        public bool ShowFullBar { get; set; }
        public event EventHandler ShowMenu;
        private void picNave_Click(object sender, EventArgs e)
        {
            // The chained assignment hides the navigation panel and clears ShowFullBar together,
            // before the host is told to show its menu.
            this.ShowFullBar = this.panelNav.Visible = false;
            if (this.ShowMenu.IsNotNull())
            {
                this.ShowMenu(this, e);
            }
        }

        public void ShowNavButton()
        {
            // Reverses picNave_Click. ShowFullBar matches panelNav visibility only through these
            // two methods, since its setter is public.
            this.ShowFullBar = this.panelNav.Visible = true;
        }
    }

}
