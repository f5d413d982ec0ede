/*
 * Holds one area record: its numeric ID, display name and path.
 */
namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 区域数据模型
    /// </summary>
    public class AreaModel
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }
    }
}
