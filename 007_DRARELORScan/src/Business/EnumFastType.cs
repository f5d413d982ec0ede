/*
 * Converts fast-type byte codes 1 to 3 to their display labels and back; both methods switch over
 * the same three constants, so a defined code survives a round trip.
 */
namespace DRARELOR.Scan.Business
{
    /**********************************************
    * * 快件类型
    * ************************************************/
    public class EnumFastType
    {
        /// <summary>
        /// 0 is not used by any constant because FastTypeByShow returns it as its not-found value.
        /// </summary>
        public const byte City = 1;        //市内件
        public const byte HotArea = 2;     //江浙件
        public const byte Flight = 3;      //航空件

        /// <summary>
        /// 获取文本内容
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string FastTypeShow(byte? type)
        {
            // Null or any byte outside 1 to 3 skips every case and returns "未知"; FastTypeShow(2),
            // for example, returns "江浙件".
            switch (type)
            {
                case EnumFastType.City:
                    {
                        return "市内件";
                    }
                case EnumFastType.HotArea:
                    {
                        return "江浙件";
                    }
                case EnumFastType.Flight:
                    {
                        return "航空件";
                    }

            }
            return "未知";
        }

        /// <summary>
        /// 根据文本内容获取对应值
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte? FastTypeByShow(string content)
        {
            // Defaulting to 0, which no constant uses, makes unmatched or null text return 0,
            // never null; FastTypeByShow("航空件") returns 3.
            byte b = 0;
            switch (content)
            {
                case "市内件":
                    {
                        b = City;
                        break;
                    }
                case "江浙件":
                    {
                        b = HotArea;
                        break;
                    }
                case "航空件":
                    {
                        b = Flight;
                        break;
                    }
            }
            return b;
        }
    }
}
