namespace WayBillUpload
{
    internal sealed partial class BillUploader
    {
        /// <summary>Per-instance start-up hook: an uploader holds no instance state to prepare.</summary>
        private static void InitializeInstance(BillUploader uploader)
        {
        }
    }
}
