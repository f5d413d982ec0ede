using System.Windows.Forms;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 网络断开提示（脱机扫描）
    /// </summary>
    public class FrmNetworkStatus : Form
    {
        public FrmNetworkStatus()
        {
            Text = "网络状态";
            Name = "FrmNetworkStatus";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 80);
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "网络已经断开，软件将进入脱机扫描状态。" });
        }
    }
}
