/*
 * Translates goods-type byte codes 0 to 2 to display labels and back with two switches over the
 * same three constants.
 */
namespace DRARELOR.Scan.Business
{
    /**********************************************
     * * 物品类型
     * ************************************************/
    public class EnumGoodsType
    {
        /// <summary>
        /// Unlike EnumClassType and EnumFastType, codes start at 0, so Files shares its value with
        /// the default that GoodsTypeByShow returns.
        /// </summary>
        public const byte Files = 0;       // 文件
        public const byte Goods = 1;       // 物品
        public const byte Mix = 2;         // 混合

        /// <summary>
        /// 获取文本内容
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GoodsTypeShow(byte? type)
        {
            // GoodsTypeShow(0) returns "文件"; null or any byte above 2 matches nothing and gets
            // "未知".
            switch (type)
            {
                case Files:
                    {
                        return "文件";
                    }
                case Goods:
                    {
                        return "物品";
                    }
                case Mix:
                    {
                        return "混合";
                    }
            }
            return "未知";
        }

        /// <summary>
        /// 根据文本内容获取对应值
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte? GoodsTypeByShow(string content)
        {
            // Text matching no label, including null and "未知", leaves b at 0 and so returns the
            // same value as "文件", never null.
            byte b = 0;
            switch (content)
            {
                case "文件":
                    {
                        b = Files;
                        break;
                    }
                case "物品":
                    {
                        b = Goods;
                        break;
                    }
                case "混合":
                    {
                        b = Mix;
                        break;
                    }
            }
            return b;
        }
    }
}
