/*
 * Holds the dispatch or delivery worker found for a waybill, with that worker's code and name and
 * an arrears flag, together with the request's success status and returned message.
 */
namespace DRARELOR.Scan.ClientData.Models.Venus
{
    /// <summary>
    /// 获取派件员/派送员信息
    /// </summary>
    public class SalesManModel
    {
        /// <summary>运单号</summary>
        public string billCode { get; set; }

        /// <summary>派件员/派送员工号</summary>
        public string disorsenManCode { get; set; }

        /// <summary>派件员/派送员姓名</summary>
        public string dispatchOrSendMan { get; set; }

        /// <summary>是否欠钱</summary>
        public bool isArrearage { get; set; }

        /// <summary>接口请求结果</summary>
        public bool status { get; set; }
        /// <summary>接口返回的消息</summary>
        public string message { get; set; }

        /// <summary>
        /// A separate text field from message, with no summary of its own.
        /// </summary>
        public string tips { get; set; }
    }
}
