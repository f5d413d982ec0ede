namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Values 1 and 2 are not defined. Only 0 and 3 to 5 exist.
    /// </summary>
    public enum CategoryIDEnum
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 网点总部窗口
        /// </summary>
        Window = 3,
        /// <summary>
        /// 网点职能部门
        /// </summary>
        FunctionalDepartment = 4,
        /// <summary>
        /// 网点车队
        /// </summary>
        Fleet = 5,
    }
}
