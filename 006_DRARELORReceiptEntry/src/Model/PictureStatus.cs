/*
 * Holds a per-upload-run summary of picture upload outcomes: an ID, a BILL_CODE and a Type string,
 * plus integer counters for the total, the successes and each failure category. All counters start
 * at 0 and the strings start empty. The class has no methods, so callers must increment each
 * counter themselves. Nothing here keeps AllCount equal to the sum of the other counts.
 */
namespace DRARELOR.ReceiptEntry.Model
{
    public class PictureStatus
    {
        /// <summary>
        /// ID
        /// </summary>
        private string iD = string.Empty;
        /// <summary>
        /// 图片文件名称
        /// </summary>
        private string bILL_CODE = string.Empty;
        /// <summary>
        /// 上传状态
        /// </summary>
        private string type = string.Empty;
        /// <summary>
        /// 总上传数量
        /// </summary>
        private int allCount = 0;
        /// <summary>
        /// 上传成功数量
        /// </summary>
        private int successCount = 0;
        /// <summary>
        /// 不符合命名规则数量
        /// </summary>
        private int billCodeErrorCount = 0;
        /// <summary>
        /// 图片大小大于60kb
        /// </summary>
        private int pictureSizeErrorCount = 0;
        /// <summary>
        /// 服务器验证图片错误
        /// </summary>
        private int checkErrorCount = 0;
        /// <summary>
        /// 单号系统中不存在
        /// </summary>
        private int billCodeReturnCount = 0;
        /// <summary>
        /// 服务器异常
        /// </summary>
        private int otherErrorCount = 0;

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
            }
        }
        /// <summary>
        /// 图片文件名称
        /// </summary>
        public string BILL_CODE
        {
            // Returns the stored string, which is string.Empty until assigned.
            get
            {
                return this.bILL_CODE;
            }
            set
            {
                this.bILL_CODE = value;
            }
        }

        /// <summary>
        /// 上传状态
        /// </summary>
        public string Type
        {
            // Type is a free-form string with no fixed set of values enforced here, and it is
            // empty by default.
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// 总上传数量
        /// </summary>
        public int AllCount
        {
            // A plain counter starting at 0. Setting it does not adjust any of the category
            // counts.
            get { return this.allCount; }
            set { this.allCount = value; }
        }

        /// <summary>
        /// 上传成功数量
        /// </summary>
        public int SuccessCount
        {
            // Counts successful uploads, independently of AllCount.
            get { return this.successCount; }
            set { this.successCount = value; }
        }

        /// <summary>
        /// 文件名称不符合图片规则数量
        /// </summary>
        public int BillCodeErrorCount
        {
            // Counts files whose names failed the naming rule.
            get { return this.billCodeErrorCount; }
            set { this.billCodeErrorCount = value; }
        }

        /// <summary>
        /// 图片大小大于60k数量
        /// </summary>
        public int PictureSizeErrorCount
        {
            // Counts pictures rejected for size. The limit itself is not checked in this class.
            get { return this.pictureSizeErrorCount; }
            set { this.pictureSizeErrorCount = value; }
        }

        /// <summary>
        /// 图片类型及签收形式匹配错误数量
        /// </summary>
        public int CheckErrorCount
        {
            // Counts server-side checks that failed on picture type or sign type.
            get { return this.checkErrorCount; }
            set { this.checkErrorCount = value; }
        }

        /// <summary>
        /// 单号系统中不存在
        /// </summary>
        public int BillCodeReturnCount
        {
            // Counts bill codes the server reported as not existing.
            get { return this.billCodeReturnCount; }
            set { this.billCodeReturnCount = value; }
        }

        /// <summary>
        /// 服务器异常
        /// </summary>
        public int OtherErrorCount
        {
            // Counts uploads that failed for server-side errors.
            get { return this.otherErrorCount; }
            set { this.otherErrorCount = value; }
        }
    }
}
