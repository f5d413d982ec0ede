namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// 参数类型编码枚举
    /// </summary>
    public enum EnumParameterCodeType
    {
        /// <summary>
        /// 万能单规则
        /// </summary>
        AllBillRule,

        /// <summary>
        /// 袋单
        /// </summary>
        BagBill,

        /// <summary>
        /// 袋单规则
        /// </summary>
        BagRule,

        /// <summary>
        /// 手机揽件单
        /// </summary>
        BillMobile,
        BillPhone,
        BillRule,
        CarBillRule,

        /// <summary>
        /// 快寄费单
        /// </summary>
        DispatchFee,
        EMS,

        /// <summary>
        /// 电子面单
        /// </summary>
        ElecBill,

        /// <summary>
        /// 货到付款
        /// </summary>
        GoodsPay,

        /// <summary>
        /// 智能物流规则
        /// </summary>
        IntelFeeBillRule,

        /// <summary>
        /// 国际件
        /// </summary>
        IntlBill,

        /// <summary>
        /// 在线预约
        /// </summary>
        OnLineElecBill,

        /// <summary>
        /// PDA运单
        /// </summary>
        PDABill,
        ReturnBillRule,
        SpeedDispBill,
        SubBillRule,

        /// <summary>
        /// 增值服务
        /// </summary>
        SupValueOne,
        SupValueTwo,
        ToBillRule,

        DangDangBill,
    }
}
