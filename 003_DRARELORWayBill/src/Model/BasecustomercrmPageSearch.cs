namespace DRARELOR.WayBill.Model
{
    /// <summary>Paged customer search sent to the customer service (site, page, filters).</summary>
    public class BasecustomercrmPageSearch
    {
        /// <summary>站点编号</summary>
        public string SITEID { get; set; }
        /// <summary>当前页数</summary>
        public int CURPAGE { get; set; }
        /// <summary>每页显示条数</summary>
        public int PAGESIZE { get; set; }
        public string customer_name { get; set; }
        public string customer_code { get; set; }
        public string canotherse { get; set; }
    }
}
