/*
 * Holds a response with a message, a success flag, a status code and a nested result payload.
 */
namespace DRARELOR.KDGJUtil.KDGJ.DRARELOR
{
    public class DRARELORRemaikeResult
    {
        public string message { get; set; }
        public bool status { get; set; }
        public string statusCode { get; set; }
        public DRARELORRemaikeResultData result { get; set; }
    }
}
