namespace DRARELOR.KDGJUtil
{
    /// <summary>
    /// 电子面单账号信息
    /// </summary>
    public class DrarelorElecUserInfoEntity
    {
        /// <summary>
        /// 商家ID
        /// </summary>
        public string Kehuid { get; set; }
        /// <summary>
        /// 接口密钥
        /// </summary>
        public string Pwd { get; set; }
        /// <summary>
        /// 面单类型
        /// </summary>
        public string TypeId { get; set; }
        /// <summary>
        /// 接口类型
        /// </summary>
        public string InterfaceType { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        public string Userid { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 是否默认
        /// </summary>
        public string IsDefault { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName { get; set; }
    }
}
