namespace DRARELOR.Scan.ClientData.Models.Venus
{
    /// <summary>
    /// 订单客服信息
    /// </summary>
    public class OrderClerkModel
    {
        /// <summary>运单号</summary>
        public string billCode { get; set; }

        /// <summary>订单客服ID</summary>
        public string empId { get; set; }

        /// <summary> 订单客服code</summary>
        public string empCode { get; set; }

        /// <summary>订单客服姓名</summary>
        public string empName { get; set; }

        /// <summary>是否欠费</summary>
        public bool isArrearage { get; set; }
    }

}
