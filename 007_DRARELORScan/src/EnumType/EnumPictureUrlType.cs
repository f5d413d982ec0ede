/*
 * Maps the three picture URL type codes, 0 to 2, to display place names and back through exact
 * string matches.
 */
namespace DRARELOR.Scan.EnumType
{
    public class EnumPictureUrlType
    {
        public const byte Cloud1 = 0;
        public const byte Cloud2 = 1;
        public const byte PDA = 2;


        /// <summary>
        /// A null or unlisted code is shown as 未知.
        /// </summary>
        public static string PictureUrlTypeShow(byte? type)
        {
            switch (type)
            {
                case PDA:
                    return "湖州";
               
                case Cloud1:
                    return "上海";
              
                case Cloud2:
                    return "上海2";
              
            }
            return "未知";
        }

        /// <summary>
        /// This never returns null: unmatched text, 未知 included, gives 0, which is Cloud1's code,
        /// so an unknown type comes back as 上海 after a round trip.
        /// </summary>
        public static byte? PictureUrlTypeByShow(string content)
        {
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
