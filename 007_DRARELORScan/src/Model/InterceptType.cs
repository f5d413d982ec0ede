namespace DRARELOR.Scan.Model
{
    /// <summary>
    /// 拦截件类型（拦截接口返回的 type）
    /// </summary>
    public enum InterceptType : short
    {
        /// <summary>
        /// 转单件
        /// </summary>
        转单件 = 1
    }
}
