namespace DRARELOR.Scan
{
    /// <summary>
    /// 等待窗体（FrmImportExcel 导入时显示）
    /// </summary>
    public class FrmWait : DevExpress.XtraWaitForm.WaitForm
    {
        public FrmWait()
        {
            this.ClientSize = new System.Drawing.Size(246, 73);
            this.Name = "FrmWait";
            this.Text = "请稍候...";
        }
    }
}
