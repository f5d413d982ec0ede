/*
 * Pairs a weight request carrying a bill package, scan site code and goods volume, all as text,
 * with its reply of message, result text, bool status and status code.
 */
namespace DRARELOR.Scan.Model
{
    public class WeightReturnValue
    {
        public string message { get; set; }
        public string result { get; set; }
        public bool status { get; set; }
        public string statusCode { get; set; }
    }

    public class WeightReqValue
    {
        public string billPackage { get; set; }
        public string scanSiteCode { get; set; }
        public string goodsVolume { get; set; }
    }
}
