/*
 * Pairs a canBind flag with a message; it stores values and holds no logic.
 */
namespace DRARELOR.Scan.ClientData.Models.Device {
    public class DeviceCheckResult {

        public bool canBind {
            get;
            set;
        }
        
        public string message {
            get;
            set;
        }
        
    }
}
