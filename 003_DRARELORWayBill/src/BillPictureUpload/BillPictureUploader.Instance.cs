namespace BillPictureUpload
{
    internal sealed partial class BillPictureUploader
    {
        /// <summary>Per-instance start-up hook: the picture uploader holds no further state to prepare.</summary>
        private static void InitializeInstance(BillPictureUploader uploader)
        {
        }
    }
}
