/*
 * Sort spec holding a field name and an unchecked order string, used by UserQueryByRoleIdRequest.
 */
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 排序类
    /// </summary>
    public class OrderBy
    {
        public string FieldName { get; set; }

        public string Order { get; set; }
    }
}
