using System.Collections.Generic;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 接口返回类
    /// </summary>
    public class DrarelorInterfaceReturnValue
    {
        /// <summary>
        /// 服务器已存在 订单返回类
        /// </summary>
        public class ExistServerBillReturn
        {
            /// <summary>
            /// 返回提示
            /// </summary>
            public string message { get; set; }

            /// <summary>
            /// 订单号列表
            /// </summary>
            public List<resultBillCode> result { get; set; }

            /// <summary>
            /// 状态
            /// </summary>
            public string status { get; set; }

            /// <summary>
            /// 状态码
            /// </summary>
            public string statusCode { get; set; }
        }
        /// <summary>
        ///订单号
        /// </summary>
        public class resultBillCode
        {
            /// <summary>
            /// 订单号
            /// </summary>
            public string billCode { get; set; }
            /// <summary>
            /// 是否存在
            /// </summary>
            public string flag { get; set; }
            /// <summary>
            /// 记录状态（0、3：未有记录）
            /// </summary>
            public string status { get; set; }
        }
    }
}
