/*
 * Holds an end center's code and name as two plain string properties over private backing fields,
 * and the setters store any value, including null, without checks.
 */
namespace DRARELOR.Scan.ClientData.Models.Venus
{
    public class NewAutoTargetSiteModel
    {
        private string endCenterCodeValue;
        private string endCenterNameValue;
        public string endCenterCode {
            get {
                return this.endCenterCodeValue;
            }
            set {
                this.endCenterCodeValue = value;
            }
        }

        public string endCenterName {
            get {
                return this.endCenterNameValue;
            }
            set {
                this.endCenterNameValue = value;
            }
        }
    }
}
