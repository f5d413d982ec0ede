/*
 * Carries the outcome of one order modification back to callers as three string properties, with
 * no logic or validation of its own.
 */
namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 查询订单修改状态
    /// </summary>
    public class DrarelorQueryUpdateInfo
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderId
        {
            set;
            get;
        }

        /// <summary>
        /// 修改状态返回错误信息，修改成功返回空
        /// </summary>
        public string errorMessage
        {
            set;
            get;
        }

        /// <summary>
        /// Holds a tid string alongside orderId; nothing here links or checks the two.
        /// </summary>
        public string tid
        {
            set;
            get;
        }
    }
}
