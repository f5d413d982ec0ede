using System.Windows.Forms;

namespace DRARELOR.Scan.HKSDK
{
    /// <summary>
    /// 视觉扫描（SDK）：视觉设备识别出的单号交给订阅 billCodeEvent 的扫描窗体
    /// </summary>
    public class FrmSDKScan : Form
    {
        public delegate void DelegateBillCode(string billCode);

        public event DelegateBillCode billCodeEvent;

        private readonly TextBox txtBillCode;

        public FrmSDKScan()
        {
            Text = "视觉扫描";
            Name = "FrmSDKScan";
            ClientSize = new System.Drawing.Size(320, 60);
            txtBillCode = new TextBox { Dock = DockStyle.Top, ReadOnly = true };
            Controls.Add(txtBillCode);
        }

        /// <summary>
        /// 设备识别出一个单号
        /// </summary>
        public void OnBillCode(string billCode)
        {
            if (string.IsNullOrWhiteSpace(billCode))
            {
                return;
            }
            txtBillCode.Text = billCode;
            billCodeEvent?.Invoke(billCode.Trim());
        }
    }
}
