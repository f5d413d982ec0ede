namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// 推广参数枚举
    /// </summary>
    public enum EnumParameterCodeType
    {
        /// <summary>
        /// 只允许所有电子单
        /// </summary>
        AllBillRule = 0,

        /// <summary>
        /// 包裹ID电子面单打印
        /// </summary>
        BagBill,

        /// <summary>
        /// 包裹区域配置
        /// </summary>
        BagRule,

        /// <summary>
        /// 快递员APP
        /// </summary>
        BillMobile,

        /// <summary>
        /// 手机可视化App
        /// </summary>
        BillPhone,

        /// <summary>
        /// 只允许打印电子面单
        /// </summary>
        BillRule,

        /// <summary>
        /// 是否允许打印车次号
        /// </summary>
        CarBillRule,

        /// <summary>
        /// 派件扣费
        /// </summary>
        DispatchFee,

        /// <summary>
        /// EMS电子单打印权限
        /// </summary>
        EMS,

        /// <summary>
        /// 可视化客户端可打印电子面单
        /// </summary>
        ElecBill,

        /// <summary>
        /// 到付件打印权限
        /// </summary>
        GoodsPay,

        /// <summary>
        /// 网压面单打印限制
        /// </summary>
        IntelFeeBillRule,

        /// <summary>
        /// 国际型产品是否允许打印电子单
        /// </summary>
        IntlBill,

        /// <summary>
        /// 线下面单是否使用线上面单样式
        /// </summary>
        OnLineElecBill,

        /// <summary>
        /// 服务型App电子单打印权限
        /// </summary>
        PDABill,

        /// <summary>
        /// 允许空打面单
        /// </summary>
        ReturnBillRule,
        
        /// <summary>
        /// 速递揽件面单
        /// </summary>
        SpeedDispBill,

        /// <summary>
        /// 是否允许打印尾单
        /// </summary>
        SubBillRule,

        /// <summary>
        /// 是否允许打印订单类型
        /// </summary>
        SupValueOne,

        /// <summary>
        /// 是否允许打印收件人手机号
        /// </summary>
        SupValueTwo,

        /// <summary>
        /// 是否允许打印头单
        /// </summary>
        ToBillRule,

        /// <summary>
        /// 当当面单
        /// </summary>
        DangDangBill,
    }
}
