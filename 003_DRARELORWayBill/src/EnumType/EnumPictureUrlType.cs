/*
 * Defines byte codes for the picture upload destination and maps each code to its place-name label
 * and back again.
 */
namespace DRARELOR.WayBill.EnumType
{
    /// <summary>
    ///上传类型
    /// </summary>
    public class EnumPictureUrlType
    {

        /// <summary>
        /// 上海
        /// </summary>
        public const byte Cloud1 = 0;

        /// <summary>
        /// 上海2
        /// </summary>
        public const byte Cloud2 = 1;

        /// <summary>
        /// 湖州
        /// </summary>
        public const byte PDA = 2;
  

        /// <summary>
        /// 上传类型名称显示
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public static string PictureUrlTypeShow(byte? type)
        {
            // Null and any value above 2 match no case and return "未知".
            switch (type)
            {
           
                case PDA:
                    return "湖州";
                case Cloud1:
                    return "上海";
                case Cloud2:
                    return "上海2";
             
                default:
                    return "未知";
            }
        }

        /// <summary>
        /// 根据显示名称获取上传类型
        /// </summary>
        /// <param name="content">显示名称</param>
        /// <returns></returns>
        public static byte? PictureUrlTypeByShow(string content)
        {
            // Text that matches no case, or is null, leaves index at 0, which equals Cloud1. An
            // unknown label therefore reads back as "上海".
            byte? index = 0;

            switch (content)
            {

                case "湖州":
                    index = PDA;
                    break;
                    case "上海":
                    index = Cloud1;
                    break;
                    case "上海2":
                    index = Cloud2;
                    break;
            }



            return index;
        }
    }
}
