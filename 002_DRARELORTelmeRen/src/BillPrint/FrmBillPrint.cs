using DotNet.WinForm;

namespace DRARELOR.BillPrint
{
    /// <summary>
    /// 运单打印（FrmRibbonMain 的“运单打印”按钮打开的对话框）。打印程序 DRARELOR.BillPrint 不在代码中：只有标题的空白窗体。
    /// </summary>
    public class FrmBillPrint : BaseForm
    {
        public FrmBillPrint()
        {
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBillPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "运单打印";
        }
    }
}
