/*
 * Plain reply holder with status flag, status code, message and a string result.
 */
namespace DRARELOR.Scan.Manager
{
    public class ScanComponentResult
    {
        public string message { get; set; }

        public string result { get; set; }

        public string statusCode { get; set; }

        public bool status { get; set; }
    }

}
