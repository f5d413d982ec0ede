/*
 * Shapes a customer information query reply: status, code and message, plus matching entries with
 * name, address and region.
 */
using System.Collections.Generic;

namespace DRARELOR.WayBill.Utilities
{
    public class QueryUserInfoResultEntity
    {
        /// <summary>
        /// A field rather than a property, so it is null until filled.
        /// </summary>
        public List<result> result;
        public string message { get; set; }
        public bool status { get; set; }
        public string statusCode { get; set; }
    }
    public class result
    {
        public string uuid { get; set; }
        public string filterName { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string filterAddress { get; set; }
    }
}
