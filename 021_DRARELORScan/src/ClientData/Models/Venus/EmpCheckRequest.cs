namespace DRARELOR.Scan.ClientData.Models.Venus
{
    /// <summary>
    /// 员工工号录入校验
    /// </summary>
    public class EmpCheckRequest
    {
        /// <summary>运单号</summary>
        public string billCode { get; set; }

        /// <summary>网点编码</summary>
        public string siteCode { get; set; }

    }
}
