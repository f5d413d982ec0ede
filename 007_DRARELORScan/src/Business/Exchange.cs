/*
 * Converts code strings between two schemes with static, stateless string switches: scan type,
 * goods type, delivery speed, cargo class and four port settings (baud rate, data bits, stop bits,
 * parity). Each method matches the whole input exactly, so "1" and "01" are different keys, and a
 * null input falls to the default branch. The first four methods return an empty string for any
 * input without a case. The four setting methods fall back to a fixed value instead, so they
 * always return a non-empty code.
 */
namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// 转换单号、物品类型、快件类型、时效
    /// </summary>
    public class Exchange
    {
        /// <summary>
        /// Passes "01" through "09" back unchanged and folds "10" into "02". Every other value,
        /// including a one-digit "1", yields an empty string.
        /// </summary>
        public static string ChangeScanType(string oldValue)
        {
            // Starts empty so that the default branch, which assigns nothing, returns an empty
            // string.
            string newValue = string.Empty;

            switch (oldValue)
            {
                case "01":     //收件扫描
                    newValue = "01";
                    break;
                case "02":     //发件扫描
                    newValue = "02";
                    break;
                case "03":     //到件扫描
                    newValue = "03";
                    break;
                case "04":     //派件扫描
                    newValue = "04";
                    break;
                case "05":     //签收扫描
                    newValue = "05";
                    break;
                case "06":     //装袋扫描
                    newValue = "06";
                    break;
                case "07":     //拆袋扫描
                    newValue = "07";
                    break;
                case "08":     //问题件扫描
                    newValue = "08";
                    break;
                case "09":     //自提件扫描
                    newValue = "09";
                    break;
                // This case is not an identity: input "10" returns "02", the same result as case
                // "02".
                case "10":     //留仓扫描
                    newValue = "02";
                    break;
                default:
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Identity mapping for "0", "1" and "2"; anything else, for example "3", returns an empty
        /// string.
        /// </summary>
        public static string ChangeGoodsType(string oldValue)
        {
            string newValue = string.Empty;

            switch (oldValue)
            {
                case "0":     //快件
                    newValue = "0";
                    break;
                case "1":     //文件
                    newValue = "1";
                    break;
                case "2":     //物品
                    newValue = "2";
                    break;
                default:
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Only "1", "2" and "3" come back unchanged. Cases "0", "4", "5", "6" and "7" explicitly
        /// return an empty string, so their result is the same as that of an unknown input such as
        /// "8".
        /// </summary>
        public static string ChangeFastType(string oldValue)
        {
            string newValue = string.Empty;

            switch (oldValue)
            {
                case "0":     //普通
                    newValue = "";
                    break;
                case "1":     //次晨达
                    newValue = "1";
                    break;
                case "2":     //标准快递
                    newValue = "2";
                    break;
                case "3":     //陆地件
                    newValue = "3";
                    break;
                case "4":     //当天件
                    newValue = "";
                    break;
                case "5":     //海外件
                    newValue = "";
                    break;
                case "6":     //大票零担
                    newValue = "";
                    break;
                case "7":     //回单
                    newValue = "";
                    break;
                default:
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Returns "1" to "6" unchanged and an empty string for anything else, such as "0" or "7".
        /// </summary>
        public static string ChangeClass(string oldValue)
        {
            string newValue = string.Empty;

            switch (oldValue)
            {
                case "1":     //工厂货
                    newValue = "1";
                    break;
                case "2":     //笨重货物
                    newValue = "2";
                    break;
                case "3":     //昂贵货物
                    newValue = "3";
                    break;
                case "4":     //特货
                    newValue = "4";
                    break;
                case "5":     //磁悬浮
                    newValue = "5";
                    break;
                case "6":     //记账
                    newValue = "6";
                    break;
                default:
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Turns a baud rate into its position in the ascending list 1200, 2400, 4800, 9600, 19200,
        /// so "9600" gives "3". A rate not in the list, such as "38400" or an empty string, falls
        /// to the default and gets "4", the same as 19200.
        /// </summary>
        public static string ChangeBaudRate(string oldValue)
        {
            // The initial empty value never survives in this method and the three below, because
            // every branch, default included, assigns newValue.
            string newValue = string.Empty;

            switch (oldValue)
            {
                case "1200":     //1200
                    newValue = "0";
                    break;
                case "2400":     //2400
                    newValue = "1";
                    break;
                case "4800":     //4800
                    newValue = "2";
                    break;
                case "9600":    //9600
                    newValue = "3";
                    break;
                case "19200":   //19200
                    newValue = "4";
                    break;
                default:
                    newValue = "4";
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Encodes 8 data bits as "0" and 7 as "1"; any other input, such as "5", is treated like 8
        /// and gives "0".
        /// </summary>
        public static string ChangeDataBits(string oldValue)
        {
            string newValue = string.Empty;

            switch (oldValue)
            {
                case "8":     //数据位： 8
                    newValue = "0";
                    break;
                case "7":     //数据位： 7
                    newValue = "1";
                    break;
                default:
                    newValue = "0";
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Stop-bit counts "1" and "2" come back unchanged; anything else, such as "1.5", defaults
        /// to "1".
        /// </summary>
        public static string ChangeStopBit(string oldValue)
        {
            string newValue = string.Empty;

            switch (oldValue)
            {
                case "1":     //1位停止位
                    newValue = "1";
                    break;
                case "2":     //2位停止位
                    newValue = "2";
                    break;
                default:
                    newValue = "1";
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Matches only the single characters 无, 偶 and 奇 and returns "0", "1" or "2". Any other
        /// text, including a longer label such as 无校验, defaults to "0".
        /// </summary>
        public static string ChangeParity(string oldValue)
        {
            string newValue = string.Empty;

            switch (oldValue)
            {
                case "无":    //无校验
                    newValue = "0";
                    break;
                case "偶":    //偶校验
                    newValue = "1";
                    break;
                case "奇":   //奇校验
                    newValue = "2";
                    break;
                default:
                    newValue = "0";
                    break;
            }
            return newValue;
        }
    }
}
