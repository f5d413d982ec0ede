/*
 * Pairs a site code with a dictionary of menu entries keyed and valued by strings, returning
 * exactly what was last assigned.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models.Venus
{
    public class VenusConfigMenu
    {
        /// <summary>
        /// Stays null until Menus is set, and the setter keeps the caller's dictionary reference
        /// rather than a copy.
        /// </summary>
        private Dictionary<string, string> menus;
        private string siteCode;
        public Dictionary<string, string> Menus {
            get
            {
                return this.menus;
            }
            set
            {
                this.menus = value;
            }
        }

        public string SiteCode {
            get {
                return this.siteCode;
            }
            set {
                this.siteCode = value;
            }
        }
    }
}
