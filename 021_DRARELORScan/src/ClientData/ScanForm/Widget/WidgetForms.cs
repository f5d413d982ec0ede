using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using NewLife.Log;

namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    /// <summary>下载进度：把 url 下载到 fileName，完成 OK，失败 No（LastError 为原因），取消 Cancel</summary>
    public class FrmProcess : Form
    {
        private readonly string _url;
        private readonly string _fileName;
        private Label lblName;
        private ProgressBar progressBar;
        private Button btnCancel;
        private WebClient _client;

        /// <summary>失败原因</summary>
        public string LastError { get; private set; }

        public FrmProcess(string name, string url, string fileName)
        {
            _url = url;
            _fileName = fileName;
            lblName = new Label { Text = "正在下载 " + name, Location = new Point(12, 12), Size = new Size(360, 24) };
            progressBar = new ProgressBar { Location = new Point(12, 44), Size = new Size(360, 24) };
            btnCancel = new Button { Text = "取消", Location = new Point(297, 80), Size = new Size(75, 28) };
            btnCancel.Click += (s, e) => { _client?.CancelAsync(); DialogResult = DialogResult.Cancel; };
            Text = "下载";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(384, 120);
            Controls.AddRange(new Control[] { lblName, progressBar, btnCancel });
            Shown += (s, e) => Start();
        }

        private void Start()
        {
            try
            {
                var dir = Path.GetDirectoryName(Path.GetFullPath(_fileName));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                _client = new WebClient();
                _client.DownloadProgressChanged += (s, e) => progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
                _client.DownloadFileCompleted += (s, e) =>
                {
                    if (e.Cancelled) return;
                    if (e.Error != null)
                    {
                        LastError = e.Error.Message;
                        XTrace.WriteException(e.Error);
                        DialogResult = DialogResult.No;
                        return;
                    }
                    DialogResult = DialogResult.OK;
                };
                _client.DownloadFileAsync(new Uri(_url), _fileName);
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                DialogResult = DialogResult.No;
            }
        }
    }

    /// <summary>提示：本地数据恢复耗时较长</summary>
    public class FrmWarning : Form
    {
        private Label lblMessage;
        private Button btnOk;

        public FrmWarning()
        {
            lblMessage = new Label { Text = "本地扫描数据较多，加载耗时较长。\r\n请确认网络正常，待数据上传完成后再继续扫描。", Location = new Point(12, 12), Size = new Size(360, 60) };
            btnOk = new Button { Text = "确定", Location = new Point(297, 80), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            Text = "提示";
            AcceptButton = btnOk;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(384, 120);
            Controls.AddRange(new Control[] { lblMessage, btnOk });
        }
    }
}
