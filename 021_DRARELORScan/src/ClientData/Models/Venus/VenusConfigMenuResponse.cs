/*
 * Carries a VenusConfigMenu as Result alongside whatever members it inherits from CommonModel, and
 * Result is null until assigned.
 */
using DRARELOR.Scan.ClientData;

namespace DRARELOR.Scan.ClientData.Models.Venus
{
    public class VenusConfigMenuResponse : CommonModel
    {
        private VenusConfigMenu result;
        public VenusConfigMenu Result {
            get {
                return this.result;
            }
            set {
                this.result = value;
            }
        }
    }
}
