namespace DRARELOR.WayBill.Model
{
    /// <summary>One row of the bill status query: the bill and what the local store and the server say about it.</summary>
    public class DrarelorBillStatus
    {
        /// <summary>运单号</summary>
        public string BillCode { get; set; }
        /// <summary>是否已录单</summary>
        public string IsEnterBill { get; set; }
        /// <summary>是否淘宝单</summary>
        public string IsTaoBao { get; set; }
        /// <summary>是否签收</summary>
        public string IsSign { get; set; }
        /// <summary>是否问题件</summary>
        public string IsProblem { get; set; }
        /// <summary>问题原因</summary>
        public string ProblemReason { get; set; }
        /// <summary>问题件登记时间</summary>
        public string ProblemAddTime { get; set; }
        /// <summary>签收状态</summary>
        public string SignStatus { get; set; }
        /// <summary>运单状态</summary>
        public string BillStatus { get; set; }
    }
}
