/*
 * Plain data holders: BasicDataModel carries an entry with ID, name, category, code and value, and
 * RegexDataModel pairs a name with a content string.
 */
namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 基础数据模型
    /// </summary>
    public class BasicDataModel
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public int Category { get; set; }

        public string Code { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// 正则表达式数据模型
    /// </summary>
    public class RegexDataModel
    {
        public string Name { get; set; }

        public string Content { get; set; }
    }
}
