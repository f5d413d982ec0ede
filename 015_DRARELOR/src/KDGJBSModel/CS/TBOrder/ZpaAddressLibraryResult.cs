namespace DRARELOR.KDGJBSModel.CS.TBOrder
{
    #region 淘宝快递返回物流实体

    /// <summary>
    /// 地址库查询结果实体
    /// </summary>
    public class ZpaAddressLibraryResult
    {
        /// <summary>
        /// 发件人姓名
        /// </summary>
     
        public string SenderName { get; set; }
        /// <summary>
        /// 发件人国家
        /// </summary>

        public string SenderCountry { get; set; }
        /// <summary>
        /// 发件城市
        /// </summary>

        public string SenderCity { get; set; }
        /// <summary>
        /// 发件人省份
        /// </summary>

        public string SenderProvince { get; set; }
        /// <summary>
        /// 发件人地址详细
        /// </summary>

        public string SenderAddr { get; set; }
        /// <summary>
        /// 发件人区镇
        /// </summary>

        public string SenderTown { get; set; }
        /// <summary>
        /// 发件人座机电话号码
        /// </summary>

        public string SenderPhone { get; set; }
        /// <summary>
        /// 发件人公司名称
        /// </summary>

        public string SenderCompany { get; set; }
        /// <summary>
        /// 发件人手机号码
        /// </summary>

        public string SenderMobilePhone { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>

        public string SingleSource { get; set; }
        /// <summary>
        /// 营业点编号
        /// </summary>

        public string BranchCode { get; set; }
    }
    #endregion
}
