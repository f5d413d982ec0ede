namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Administrative region depth, from Province (1) down to Town (4). None (0) means no level.
    /// </summary>
    public enum LevelEnum
    {
        None = 0,
        Province = 1,
        City = 2,
        County = 3,
        Town = 4,

    }

    public enum DataSource
    {
        /// <summary>
        /// 缓存
        /// </summary>
        Cache = 0,
        /// <summary>
        /// db
        /// </summary>
        DB = 1
    }

    /// <summary>
    /// 1.0 2.0生效过滤参数
    /// </summary>
    public enum CompanyFilterEnum
    {
        /// <summary>
        /// 包含下级
        /// </summary>
        ContainsChildren = 0,
        /// <summary>
        /// 仅本级
        /// </summary>
        OnlyCurrent = 1
    }

    public enum OrderField
    {
        /// <summary>
        /// 编码
        /// </summary>
        Code,
        /// <summary>
        /// 名称
        /// </summary>
        FullName,
        /// <summary>
        /// ID
        /// </summary>
        ID
    }

    public enum OrderType
    {
        /// <summary>
        /// 升序
        /// </summary>
        Asc,
        /// <summary>
        /// 降序
        /// </summary>
        Desc
    }

    /// <summary>
    /// False is 0. Ignore (2) means the delete flag is not filtered on.
    /// </summary>
    public enum DeleteStatus
    {
        False = 0,
        True = 1,
        Ignore = 2
    }

    /// <summary>
    /// The numbering runs opposite to DeleteStatus: True is 0 and False is 1. Ignore (2) means the
    /// flag is not filtered on.
    /// </summary>
    public enum EnableStatus
    {
        True = 0,
        False = 1,
        Ignore = 2
    }

    /// <summary>
    /// The numbering is the reverse of EnableStatus: here Enable is 1.
    /// </summary>
    public enum EnableEnum
    {
        /// <summary>
        /// 禁用
        /// </summary>
        Disable = 0,

        /// <summary>
        /// 启用
        /// </summary>
        Enable = 1,
    }
}
