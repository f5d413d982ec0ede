/*
 * Holds the paging, time-range and filter values for a weight query. The centre, site, insert type
 * and truck type filters are strings, not numbers.
 */
using System;

namespace DRARELOR.TruckWeight.Model
{
    public class WeightRequest
    {
        public WeightRequest()
        {
        }

        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string CenterId { get; set; }
        public string SiteId { get; set; }
        public string TruckNumber { get; set; }
        public string InserType { get; set; }
        public string TruckType { get; set; }
    }
}
