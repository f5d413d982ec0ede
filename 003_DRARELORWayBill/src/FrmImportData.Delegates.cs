namespace DRARELOR.WayBill
{
    public partial class FrmImportData
    {
        /// <summary>Shows a caption and a description (the notice box's frmTitleValues).</summary>
        public delegate void ActionInvoker(string caption, string description);
    }
}
