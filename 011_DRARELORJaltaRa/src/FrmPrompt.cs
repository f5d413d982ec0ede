using DotNet.WinForm;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 提示（FrmRibbonMain 打开的对话框；代码中没有更多内容可依据：只有标题的空白窗体）
    /// </summary>
    public class FrmPrompt : BaseForm
    {
        public FrmPrompt()
        {
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
        }
    }
}
