namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 字符串扩展(已打印订单的查询条件)
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// 半角转全角：空格为全角空格，其余可见 ASCII 字符移到全角区
        /// </summary>
        public static string ToSBC(this string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                }
                else if (c[i] > 32 && c[i] < 127)
                {
                    c[i] = (char)(c[i] + 65248);
                }
            }
            return new string(c);
        }
    }
}
