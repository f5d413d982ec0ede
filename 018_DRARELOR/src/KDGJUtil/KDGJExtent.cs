namespace DRARELOR.KDGJUtil
{
    /// <summary>
    /// 快递管家字符串扩展
    /// </summary>
    public static class KDGJExtent
    {
        /// <summary>
        /// 文本为 null 或空
        /// </summary>
        public static bool IsNullOrEmtpy(string text)
        {
            return string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// 按参数格式化文本(同 string.Format)
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
