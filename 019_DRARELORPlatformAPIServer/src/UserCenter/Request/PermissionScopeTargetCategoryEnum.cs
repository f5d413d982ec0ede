namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    ///     数据权限授权目标类型
    /// </summary>
    public enum PermissionScopeTargetCategoryEnum
    {
        /// <summary>
        ///     市
        /// </summary>
        City = 0,

        /// <summary>
        ///     区
        /// </summary>
        District = 1,

        /// <summary>
        ///     省
        /// </summary>
        Province = 2
    }
}
