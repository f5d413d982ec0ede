/*
 * Holds one API call's action, token, data, timestamp, sign and version as plain strings, with no
 * logic or validation.
 */
namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// ApiInfo
    /// </summary>
    public class DrarelorApiInfo
    {
        public string action { get; set; }
        public string token { get; set; }
        public string data { get; set; }
        /// <summary>
        /// Kept as text, so no timestamp format or range is enforced here.
        /// </summary>
        public string timeStamp { get; set; }
        public string sign { get; set; }
        public string version { get; set; }
    }
}
