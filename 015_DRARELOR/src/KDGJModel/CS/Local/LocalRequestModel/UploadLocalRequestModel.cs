/*
 * Holds the parameters of an upload request as settable properties with no logic of its own. Every
 * property except jdpResponse is a string, so IDs, status and times all travel as text.
 */
namespace DRARELOR.KDGJModel.CS.Local.LocalRequestModel
{
    /// <summary>
    /// 请求参数
    /// </summary>
    public class UploadLocalRequestModel
    {
        public string platformId { get; set; }

        public string tid { get; set; }
        public string status { get; set; }
        public string shopId { get; set; }
        /// <summary>
        /// createed and modifyed are plain strings, so no date format is checked or enforced here.
        /// </summary>
        public string createed { get; set; }
        public string modifyed { get; set; }
        public string type { get; set; }
        public jdpResponse jdpResponse { get; set; }
        public string createUserName { get; set; }
        public string createUserId { get; set; }
        public string orderSource { get; set; }
    }
}
