/*
 * Pairs an upload's data string with the uploadKey that tags it.
 */
namespace DRARELOR.Scan.Model
{
    public class RequestData
    {
        public string data { get; set; }
        public string uploadKey { get; set; }
    }
}
