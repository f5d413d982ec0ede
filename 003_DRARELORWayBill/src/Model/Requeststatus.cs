/*
 * Holds a success flag, a message and a string payload, all freely settable, with no defaults.
 */
namespace DRARELOR.WayBill.Model
{
    public class Requeststatus
    {
        public bool state
        {
            get;
            set;
        }
        public string Message
        {
            get;
            set;
        }

        public string data
        {
            get;
            set;
        }
    }
}
