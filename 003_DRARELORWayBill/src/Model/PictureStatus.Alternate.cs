using System;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 签收单上传结果信息
    /// </summary>
    [global::System.Serializable]
    public class PictureStatus
    {
        /// <summary>
        /// 操作文件名
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        public string BILL_CODE { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public int AllCount { get; set; }

        /// <summary>
        /// 成功数
        /// </summary>
        public int SuccessCount { get; set; }

        /// <summary>
        /// 运单号重复或者不存在的
        /// </summary>
        public int BillCodeErrorCount { get; set; }

        /// <summary>
        /// 图片大小不符合规范
        /// </summary>
        public int PictureSizeErrorCount { get; set; }

        /// <summary>
        /// 远程验证失败或回单类型不对的
        /// </summary>
        public int CheckErrorCount { get; set; }

        /// <summary>
        /// 其他错误
        /// </summary>
        public int OtherErrorCount { get; set; }

        /// <summary>
        /// Strings start empty rather than null so callers can read or concatenate them without
        /// null checks. The int counters start at zero, and nothing here keeps AllCount equal to
        /// the sum of success and error counts.
        /// </summary>
        public PictureStatus()
        {
            // Only these three strings are set; every count keeps its default of zero until filled
            // in.
            this.Type = string.Empty;
            this.BILL_CODE = string.Empty;
            this.ID = string.Empty;
        }
    }
}
