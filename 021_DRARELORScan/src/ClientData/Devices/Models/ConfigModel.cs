/*
 * Pairs a name with its configuration text.
 */
using System;

namespace DRARELOR.Scan.ClientData.Devices.Models
{
    public class ConfigModel
    {
        public String Name { get; set; }
        public String Config { get; set; }
    }
}
