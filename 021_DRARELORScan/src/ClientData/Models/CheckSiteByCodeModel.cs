/*
 * Carries the result of checking a site by its code as three strings: result, message and the site
 * code, with lowercase names as written.
 */
using System.Net.Sockets;
using DRARELOR.Scan.Models;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.ClientData.Models
{
    public class CheckSiteByCodeModel
    {
        public string checkResult { get; set; }

        public string message { get; set; }

        public string siteCode { get; set; }
    }
}
