/*
 * Plain data holder for a reply with status, status code and message, plus a nested result holding
 * site code, name and tip number.
 */
namespace DRARELOR.Scan.Manager
{
    public  class DispatchSiteResult
    {
        public result result { get; set; }
        public string message { get; set; }

        public string statusCode { get; set; }

        public bool status { get; set; }
    }
    public class result 
    {
       public string siteCode { get; set; }

        public string siteName { get; set; }

        public string tipNumber { get; set; }

         
    }
}
