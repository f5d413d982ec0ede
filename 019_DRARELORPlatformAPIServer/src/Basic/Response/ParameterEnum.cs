namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Parameter groups, keyed 0, 1 and 2; 中台参数 is the base group under another name.
    /// </summary>
    public enum ParameterEnum
    {
        BaseParameter = 0,
        SystemParameter = 1,
        /// <summary>
        /// 中台参数 (基础参数)
        /// </summary>
        中台参数 = BaseParameter,
        /// <summary>
        /// 地磅防作弊参数
        /// </summary>
        地磅防作弊参数 = 2
    }
}
