/*
 * Maps class-type byte codes 1 to 6 to display labels and back, through two switch methods that
 * use the same six constants, so ClassTypeByShow(ClassTypeShow(x)) returns x for every defined
 * code.
 */
namespace DRARELOR.Scan.Business
{
    /**********************************************
     * * 分拣类型
     * ************************************************/
    public class EnumClassType
    {
        /// <summary>
        /// Values run 1 to 6 with no gaps; 0 is left unused and serves as the not-found result of
        /// ClassTypeByShow.
        /// </summary>
        public const byte Flight = 1;        //航班
        public const byte Car = 2;           //班车
        public const byte EarlyFlight = 3;   //早航班
        public const byte NightFlight = 4;   //晚航班
        public const byte Railway = 5;        //铁路
        public const byte Competitor = 6;    //同行

        /// <summary>
        /// 获取文本内容
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string ClassTypeShow(byte? type)
        {
            // A null or undefined byte matches no case; for example ClassTypeShow(4) returns
            // "晚航班", while ClassTypeShow(7) or null drops through to the fallback below.
            switch (type)
            {
                case EnumClassType.Flight:
                    {
                        return "航班";
                    }
                case EnumClassType.Car:
                    {
                        return "班车";
                    }
                case EnumClassType.EarlyFlight:
                    {
                        return "早航班";
                    }
                case EnumClassType.NightFlight:
                    {
                        return "晚航班";
                    }
                case EnumClassType.Railway:
                    {
                        return "铁路";
                    }
                case EnumClassType.Competitor:
                    {
                        return "同行";
                    }
            }
            return "未知";
        }

        /// <summary>
        /// 根据文本内容获取对应值
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte? ClassTypeByShow(string content)
        {
            // b starts at 0, which no constant here uses, so text that matches no label, including
            // null, returns 0 rather than null.
            byte b = 0;
            // Matching is exact string equality, so a label with extra spaces, or the fallback
            // text "未知", is not recognised and also yields 0.
            switch (content)
            {
                case "航班":
                    {
                        b = Flight;
                        break;
                    }
                case "班车":
                    {
                        b = Car;
                        break;
                    }
                case "早航班":
                    {
                        b = EarlyFlight;
                        break;
                    }
                case "晚航班":
                    {
                        b = NightFlight;
                        break;
                    }
                case "铁路":
                    {
                        b = Railway;
                        break;
                    }
                case "同行":
                    {
                        b = Competitor;
                        break;
                    }
            }
            return b;
        }
    }
}
