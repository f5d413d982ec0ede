/*
 * Defines ten scan-status codes as two-digit strings from "01" to "10" and converts between a code
 * and its display label in both directions. Both methods switch over the same constants, so
 * EnumScanByShow(EnumScanShow(code)) gives back code for each defined code, while the fallbacks
 * differ: "未知" for an unknown code and an empty string for an unknown label.
 */
namespace DRARELOR.Scan.Business
{
    /**********************************************
     * * 扫描状态
     * ************************************************/
    public class EnumScanType
    {
        /// <summary>
        /// Codes are zero-padded strings, not numbers, so callers must pass "05" and not "5"; Sum
        /// ("10") has no counterpart in EnumScanUploadType.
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
        public const string Sum = "10";              //一票多件扫描

        /// <summary>
        /// 获取扫描状态文本内容
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string EnumScanShow(string type)
        {
            // The string switch compares by exact, case-sensitive equality; null matches no case,
            // so EnumScanShow(null) and EnumScanShow("5") both return "未知", while
            // EnumScanShow("05") returns "装袋扫描".
            switch (type)
            {
                case Receive:
                    {
                        return "收件扫描";
                    }
                case Send:
                    {
                        return "发件扫描";
                    }
                case Come:
                    {
                        return "到件扫描";
                    }
                case Disp:
                    {
                        return "派件扫描";
                    }
                case Bagging:
                    {
                        return "装袋扫描";
                    }
                case OpenBag:
                    {
                        return "拆袋扫描";
                    }
                case Problem:
                    {
                        return "问题件扫描";
                    }
                case Other:
                    {
                        return "留仓扫描";
                    }
                case Self:
                    {
                        return "自提件扫描";
                    }
                case Sum:
                    {
                        return "一票多件扫描";
                    }

            }
            return "未知";
        }

        /// <summary>
        /// 通过扫描状态文本内容获取值
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string EnumScanByShow(string content)
        {
            // Starting from string.Empty means text that matches no label, null included, returns
            // an empty string rather than null or a code.
            string type = string.Empty;
            // Labels here carry the 扫描 suffix, so EnumScanByShow("拆袋扫描") returns "06", but the
            // shorter upload label "拆袋" is not matched and returns empty.
            switch (content)
            {
                case "收件扫描":
                    {
                        type = Receive;
                        break;
                    }
                case "发件扫描":
                    {
                        type = Send;
                        break;
                    }
                case "到件扫描":
                    {
                        type = Come;
                        break;
                    }
                case "派件扫描":
                    {
                        type = Disp;
                        break;
                    }
                case "装袋扫描":
                    {
                        type = Bagging;
                        break;
                    }
                case "拆袋扫描":
                    {
                        type = OpenBag;
                        break;
                    }
                case "问题件扫描":
                    {
                        type = Problem;
                        break;
                    }
                case "留仓扫描":
                    {
                        type = Other;
                        break;
                    }
                case "自提件扫描":
                    {
                        type = Self;
                        break;
                    }
                case "一票多件扫描":
                    {
                        type = Sum;
                        break;
                    }
            }
            // An empty result can be told apart from a match, since no defined code is empty.
            return type;
        }
    }
}
