/*
 * Holds the nine upload scan-type codes "01" to "09" and converts each to a short label and back.
 * The codes equal the first nine of EnumScanType, but the labels omit the 扫描 suffix, so labels
 * from one table are not accepted by the other.
 */
namespace DRARELOR.Scan.Business
{
    /**********************************************
     * * 扫描上传类型
     * ************************************************/
    public class EnumScanUploadType
    {
        /// <summary>
        /// There is no "10" here, so EnumScanUploadShow("10") falls through to "未知".
        /// </summary>
        public const string Receive = "01";          //收件扫描
        public const string Send = "02";             //发件扫描
        public const string Come = "03";             //到件扫描
        public const string Disp = "04";             //派件扫描
        public const string Bagging = "05";          //装袋扫描
        public const string OpenBag = "06";          //拆袋扫描
        public const string Problem = "07";          //问题件扫描
        public const string Other = "08";            //留仓扫描
        public const string Self = "09";             //自提件扫描

        /// <summary>
        /// 获取扫描上传类型文本内容
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string EnumScanUploadShow(string type)
        {
            // Exact string equality decides the case: EnumScanUploadShow("08") returns "留仓", while
            // null, "8" or any code not listed returns "未知".
            switch (type)
            {
                case Receive:
                    {
                        return "收件";
                    }
                case Send:
                    {
                        return "发件";
                    }
                case Come:
                    {
                        return "到件";
                    }
                case Disp:
                    {
                        return "派件";
                    }
                case Bagging:
                    {
                        return "装袋";
                    }
                case OpenBag:
                    {
                        return "拆袋";
                    }
                case Problem:
                    {
                        return "问题件";
                    }
                case Other:
                    {
                        return "留仓";
                    }
                case Self:
                    {
                        return "自提件";
                    }
            }
            return "未知";
        }

        /// <summary>
        /// 通过扫描上传类型文本内容获取值
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string EnumScanUploadByShow(string content)
        {
            // Left empty when no label matches, so unmatched or null text, including "未知" itself,
            // returns string.Empty instead of a code.
            string type = string.Empty;
            // For example EnumScanUploadByShow("自提件") returns "09", but
            // EnumScanUploadByShow("自提件扫描") returns an empty string.
            switch (content)
            {
                case "收件":
                    {
                        type = Receive;
                        break;
                    }
                case "发件":
                    {
                        type = Send;
                        break;
                    }
                case "到件":
                    {
                        type = Come;
                        break;
                    }
                case "派件":
                    {
                        type = Disp;
                        break;
                    }
                case "装袋":
                    {
                        type = Bagging;
                        break;
                    }
                case "拆袋":
                    {
                        type = OpenBag;
                        break;
                    }
                case "问题件":
                    {
                        type = Problem;
                        break;
                    }
                case "留仓":
                    {
                        type = Other;
                        break;
                    }
                case "自提件":
                    {
                        type = Self;
                        break;
                    }
            }
            // An empty result is distinct from every match because each defined code is a
            // non-empty two-digit string.
            return type;
        }
    }
}
