namespace DRARELOR.Scan.ClientData.Common.SqlHelper
{
    /// <summary>
    ///     Sql排序方式
    /// </summary>
    public enum SqlOrderByTypes
    {
        /// <summary>
        ///     升序
        /// </summary>
        ASC,

        /// <summary>
        ///     降序
        /// </summary>
        DESC
    }
}
