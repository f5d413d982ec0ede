namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    /// <summary>
    /// Explicit values start at 1, and 0 is not a defined member.
    /// </summary>
    public enum CategoryId
    {
        /// <summary>
        /// 揽件
        /// </summary>
        Delivery = 1,
        /// <summary>
        /// 派件
        /// </summary>
        Send = 2,
        /// <summary>
        /// 记录单
        /// </summary>
        RecordOrder = 3,
        /// <summary>
        /// 一部中转
        /// </summary>
        InnerCity = 4,
        /// <summary>
        /// 二部中转
        /// </summary>
        InnerProvince = 5,
        /// <summary>
        /// 省际中转
        /// </summary>
        Provincial = 6,
        /// <summary>
        /// 问题件
        /// </summary>
        ProblemOrder = 7,
        /// <summary>
        /// 订单
        /// </summary>
        Order = 8,
        /// <summary>
        /// 网点投诉单
        /// </summary>
        NetComplaintOrder = 9,
        /// <summary>
        /// 服务单
        /// </summary>
        OrderServiceOrder = 10,
        /// <summary>
        /// 客户投诉单
        /// </summary>
        CustomerComplaintOrder = 11,

        /// <summary>
        /// 管理网点
        /// </summary>
        ManagedOutlet = 12
    }
}
