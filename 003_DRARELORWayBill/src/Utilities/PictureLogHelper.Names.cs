namespace DRARELOR.WayBill.Utilities
{
    public partial class PictureLogHelper
    {
        /// <summary>Same as WriteLog.</summary>
        public void Log(string message) { WriteLog(message); }

        /// <summary>Same as WriteLog.</summary>
        public void WriteLogger(string message) { WriteLog(message); }
    }
}
