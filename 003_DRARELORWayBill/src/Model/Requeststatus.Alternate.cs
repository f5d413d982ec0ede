/*
 * Plain result carrier holding a success flag, message text and string payload.
 */
namespace DRARELOR.WayBill.Model
{
    public class Requeststatus
    {
        public bool state { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
    }
}
