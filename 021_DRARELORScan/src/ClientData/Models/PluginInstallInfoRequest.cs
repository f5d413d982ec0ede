/*
 * Reports one plugin install step: plugin id, success flag, action taken, version and install
 * path.
 */
namespace DRARELOR.Scan.ClientData.Models
{
    public class PluginInstallInfoRequest
    {
        public int plug_id { get; set; }
        public bool status { get; set; }
        public string action { get; set; }
        public string version { get; set; }
        public string path { get; set; }
    }
}
