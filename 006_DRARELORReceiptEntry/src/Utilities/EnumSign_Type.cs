/*
 * Two sign types, entry by hand and by picture, with lookups between each byte code and its
 * display text. A one-member enum aliases the manual code.
 */
namespace DRARELOR.ReceiptEntry.Utilities
{
    public class EnumSign_Type
    {
        public const byte Manual = 1;

        public const byte Scan = 2;

        public static string Sign_TypeShow(byte? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case EnumSign_Type.Manual:
                        return "签收录入";
                    case EnumSign_Type.Scan:
                        return "图片签收";
                    default:
                        break;
                }
            }
            return "未知";
        }

        public static byte? Sign_TypeByShow(string content)
        {
            // Unmatched text returns 0, which is neither type, and Sign_TypeShow turns 0 back into
            // "未知".
            byte? type = 0;
            switch (content)
            {
                case "签收录入":
                    type = EnumSign_Type.Manual;
                    break;
                case "图片签收":
                    type = EnumSign_Type.Scan;
                    break;
                default:
                    break;
            }
            return type;
        }
    }

    /// <summary>
    /// 签收件类型 1：快递员签收
    /// </summary>
    public enum SIGN_TYPE : byte
    {
        /// <summary>
        /// This is equal to Manual, so casting it to byte gives 1.
        /// </summary>
        SIGN_MAN = EnumSign_Type.Manual
    }
}
