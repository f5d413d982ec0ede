using DotNet.WinForm;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 提示（FrmRibbonMain 打开的对话框；代码中没有更多内容可依据：只有标题的空白窗体，可用“关闭”或 Esc 关闭）
    /// </summary>
    public class FrmPrompt : BaseForm
    {
        public FrmPrompt()
        {
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrompt";
            System.Windows.Forms.Button btnClose = new System.Windows.Forms.Button();
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(300, 160);
            btnClose.Name = "btnClose";
            btnClose.Text = "关闭";
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
        }
    }
}
