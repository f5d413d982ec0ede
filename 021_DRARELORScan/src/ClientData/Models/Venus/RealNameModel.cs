namespace DRARELOR.Scan.ClientData.Models.Venus
{
    /// <summary>
    /// 获取寄件人实名认证信息
    /// </summary>
    public class RealNameModel
    {
        /// <summary>运单号</summary>
        public string billCode { get; set; }

        /// <summary>实名是否认证(true认证 false 未认证 null 运单不存在)</summary>
        public bool? realName { get; set; }
    }
}
