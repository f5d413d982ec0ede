namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// One organisation node in a tree; ParentId links it to its parent.
    /// </summary>
    public class BaseOrganizeDTO
    {
        /// <summary>
        /// 主键值
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// 全称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 父节点主键
        /// </summary>
        public string ParentId { get; set; }

        /// <summary>
        /// 父节点名称
        /// </summary>
        public string ParentName { get; set; }
    }
}
