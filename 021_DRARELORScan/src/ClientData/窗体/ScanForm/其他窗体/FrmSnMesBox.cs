using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    /// <summary>
    /// 设备序列号提示框：显示校验失败的消息，刷新按钮重新校验。
    /// </summary>
    public class FrmSnMesBox : Form
    {
        private Label lblMsg;
        private Button btnRefresh;

        /// <summary>提示内容</summary>
        public string Mesg { get; set; }

        /// <summary>键</summary>
        public string Key { get; set; }

        /// <summary>已经显示过</summary>
        public bool FormShowed { get; private set; }

        /// <summary>点击刷新</summary>
        public Action RefreshAction { get; set; }

        public FrmSnMesBox(string mesg, string key, bool modal)
        {
            Mesg = mesg;
            Key = key;
            Text = "提示";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 160);
            lblMsg = new Label { Location = new Point(12, 12), Size = new Size(396, 100) };
            btnRefresh = new Button { Text = "刷新", Location = new Point(333, 120), Size = new Size(75, 28) };
            btnRefresh.Click += (s, e) => RefreshAction?.Invoke();
            Controls.Add(lblMsg);
            Controls.Add(btnRefresh);
            Shown += (s, e) => FormShowed = true;
            SetMsg();
        }

        /// <summary>非模态的提示框关闭时只隐藏：调用方留着它，下次再显示（FormShowed 时置 Visible）</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!Modal && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>显示当前消息</summary>
        public void SetMsg() => lblMsg.Text = Mesg;
    }
}
