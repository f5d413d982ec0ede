/*
 * Holds common bill-search criteria, a date range and paging values, which the Come, Disp, Rec and
 * Send search objects extend.
 */
namespace DRARELOR.Scan.Models
{
    using System;

    public class SearchBaseVO
    {
        public string Code { get; set; }

        public DateTime dt { get; set; }

        public string SiteCode { get; set; }

        public string ScanManCode { get; set; }

        public string ClassType { get; set; }

        public string GoodsKind { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int Pindex { get; set; }

        /// <summary>
        /// Psize starts at 20 unless set, and Pindex starts at 0.
        /// </summary>
        public int Psize { get; set; } = 20;
    }
}
