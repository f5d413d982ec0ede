/*
 * Describes environment settings as an EnvSwap number plus a list of entries, each pairing a
 * config name with a test address, a release address and a description.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.Model
{
    public class EnvConfig
    {
        public int EnvSwap { get; set; }
        public List<EnvConfigUrl> EnvConfigUrls { get; set; }
    }

    public class EnvConfigUrl
    {
        public string ConfigName { get; set; }
        public string TestUrl { get; set; }
        public string ReleaseUrl { get; set; }
        public string Describe { get; set; }
    }
}
