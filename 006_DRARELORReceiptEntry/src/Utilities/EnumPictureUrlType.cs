/*
 * Maps three byte codes for picture upload targets to their display texts and back.
 * PictureUrlTypeShow turns a code into its text, and PictureUrlTypeByShow turns a text back into a
 * code.
 */
#region 命名空间引用


#endregion

namespace DRARELOR.ReceiptEntry.Utilities
{
    public class EnumPictureUrlType
    {
        #region 请求URL类型
        /// <summary>
        /// 0:上海 1：上海2 2:湖州
        /// </summary>

        public const byte Cloud1 = 0; // 云存储 1
        public const byte Cloud2 = 1; // 云存储 2
        public const byte PDA = 2; // PDA 附件

        #endregion

        ///<summary>
        ///获取PictureUrlType的显示值
        ///</summary>
        ///<param name="type">指定PictureUrlType内容</param>
        ///<returns>返回指定PictureUrlType的显示值</returns>
        public static string PictureUrlTypeShow(byte? type)
        {
            // A null code skips the switch and gives "未知". Any byte outside 0 to 2 also falls
            // through to "未知".
            if (type != null)
            {
                switch ((byte)type)
                {
                    case PDA:
                        return "湖州";

                    case Cloud1:
                        return "上海";

                    case Cloud2:
                        return "上海2";

                    default:
                        break;
                }
            }
            return "未知";
        }

        ///<summary>
        ///依据显示值获取PictureUrlType
        ///</summary>
        ///<param name="content">指定PictureUrlType的显示值</param>
        ///<returns>返回指定PictureUrlType内容</returns>
        public static byte? PictureUrlTypeByShow(string content)
        {
            // Because type starts at 0, any unmatched text (null, "未知" or anything else) returns
            // 0, the same value as Cloud1. The nullable return is therefore never null.
            byte type = 0;
            switch (content)
            {
                case "湖州":
                    type = PDA;
                    break;
                case "上海":
                    type = Cloud1;
                    break;
                case "上海2":
                    type = Cloud2;
                    break;
            }
            return type;
        }

    }
}
