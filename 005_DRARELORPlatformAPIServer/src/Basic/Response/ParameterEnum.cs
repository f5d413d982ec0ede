namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// 运单参数表模型
    /// </summary>
    public enum ParameterEnum
    {
        /// <summary>
        /// 基础参数
        /// </summary>
        BaseParameter,

        /// <summary>
        /// 系统参数
        /// </summary>
        SystemParameter
    }
}
