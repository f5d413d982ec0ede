namespace DRARELOR.Platform.API
{
    /// <summary>
    /// Checks request parameters in Validate(); a failure becomes a DrarelorParamException, which
    /// ConnectApi turns into a response with Status false.
    /// </summary>
    public static class ParamValidator
    {
        /// <summary>
        /// 必填参数校验
        /// </summary>
        public static void Required(string name, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new DrarelorParamException("400", name + "不能为空");
            }
        }
    }
}
