/*
 * Builds a lookup URL for the number, fetches it through HttpClientHelper, unwraps the JSONP reply
 * and deserializes it into MobileBelongInfo; an empty reply yields null.
 */
using Newtonsoft.Json;
using System;

namespace DRARELOR.WayBill.Utilities
{
    public class MobileHelper
    {
        public static MobileBelongInfo GetMobileInfo(string mobile)
        {
            // The current tick count is appended so each request URL differs.
            string result = HttpClientHelper.Get( string.Format("http://v.showji.com/Locating/showji.com20150416273007.aspx?m={0}&output=json&callback=querycallback&timestamp={1}", mobile, DateTime.Now.Ticks));
            if (!string.IsNullOrEmpty(result))
            {
                // Turns querycallback({...}); into {...} so the JSON parser sees a bare object.
                result = result.Replace("querycallback(", "").Replace(");","");
                return JsonConvert.DeserializeObject<MobileBelongInfo>(result);
            }
            else
                return null;
        }


    }

    public class MobileBelongInfo
    {
        public bool QueryResult { set; get; }
        public string Mobile { set; get; }
        public string Province { set; get; }
        public string City { set; get; }
        public string AreaCode { set; get; }
        public string PostCode { set; get; }
        public string Corp { set; get; }
        public string Card { set; get; }
    }
}
